/*
 * Defines string constants whose values are spelled exactly like their own names, covering contact
 * details, a postal address and a second set of visit-address parts that carry a Visit prefix.
 */
namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    /// <summary>
    /// Holds no state; the members are compile-time constants, so code that uses them embeds the
    /// string itself and any code that relies on matching text must use exactly these spellings.
    /// </summary>
    internal class Address
    {
        public const string EmailAddress = "EmailAddress";
        public const string PhoneNumber = "PhoneNumber";
        public const string SecondaryEmailAddress = "SecondaryEmailAddress";
        public const string SecondaryPhonenumber = "SecondaryPhonenumber";
        public const string ContactPersonName = "ContactPersonName";
        public const string HouseLetter = "HouseLetter";
        public const string HouseNumber = "HouseNumber";
        public const string HouseNumberAddition = "HouseNumberAddition";
        public const string Zipcode = "Zipcode";
        public const string StreetName = "StreetName";
        public const string City = "City";
        public const string MailAddress = "MailAddress";
        public const string ForeignAddress = "ForeignAddress";      
        public const string VisitZipcode = "VisitZipcode";
        public const string VisitStreetName = "VisitStreetName";
        public const string VisitHouseLetter = "VisitHouseLetter";
        public const string VisitHouseNumber = "VisitHouseNumber";
        public const string VisitHouseNumberAddition = "VisitHouseNumberAddition";
        public const string VisitMailAddress = "VisitMailAddress";
        public const string VisitCity = "VisitCity";     
    }
}
