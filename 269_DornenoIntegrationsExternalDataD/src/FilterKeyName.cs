namespace Dorneno.Integrations.ExternalData.Dtos
{
    /// <summary>
    /// The names of the filter conditions a person search understands.
    /// </summary>
    public static class FilterKeyName
    {
        public const string BsnNumber = "BsnNumber";
        public const string AdministrativeNumber = "AdministrativeNumber";
        public const string FirstName = "FirstName";
        public const string Initials = "Initials";
        public const string LastName = "LastName";
        public const string PartnerLastName = "PartnerLastName";
        public const string StreetName = "StreetName";
        public const string HouseNumber = "HouseNumber";
        public const string HouseLetter = "HouseLetter";
        public const string HouseNumberAddition = "HouseNumberAddition";
        public const string PostCode = "PostCode";
        public const string City = "City";
        public const string KeySender = "KeySender";
    }
}
