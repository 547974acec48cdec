/*
 * Data types a field can hold.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum FieldDataType
    {
        String = 0,
        MultilineText = 1,
        Boolean = 2,
        Numeric = 3,
        DateTime = 4,
        List = 5,
        ListMultiSelect = 6,
        Url = 7,
        Person = 8,
        Organization = 9,
        Handler = 10,
        ThirdParty = 11,
        Relations = 12,
        /// <summary>
        /// From Email onward the values are implicit, continuing at 13, 14, 15 and 16 after
        /// Relations.
        /// </summary>
        Email,
        PhoneNumber,
        Time,
        PersonAndOrganization
    }
}
