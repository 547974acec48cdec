/*
 * Field-key strings for citizen items. PersonMapper writes the parent, item type, identifier,
 * citizen service number, last name, initials and prefix keys from here. The address keys come
 * from AddressMapper's own literals.
 */
namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    internal class Person
    {
        public const string ParentKey = "ParentKey";
        public const string ItemtypeKey = "Itemtype_key";
        public const string Identifier = "Identifier";
        public const string CitizenServiceNumber = "CitizenServiceNumber";
        public const string LastName = "LastName";
        public const string FirstName = "FirstName";
        public const string Initials = "Initials";
        public const string EmailAddress = "EmailAddress";
        public const string PhoneNumber = "PhoneNumber";
        public const string Prefix = "Prefix";
        public const string City = "City";
    }
}
