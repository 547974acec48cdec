using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    /// <summary>
    /// Reads a postcode search value such as "1234 AB 12": the postcode (upper case) and, when the
    /// rest of the value is a number, the house number (else -1).
    /// </summary>
    public static class RegularExpressionHelper
    {
        public static bool ParseZipcodeWithHouseNumber(string textValue, out string zipcode, out int houseNumber)
        {
            houseNumber = -1;
            if (!SearchParser.ContainsZipCode(textValue, out zipcode))
            {
                zipcode = string.Empty;
                return false;
            }
            if (!int.TryParse(textValue.Replace(zipcode, string.Empty).Trim(), out houseNumber))
                houseNumber = -1;
            zipcode = zipcode.ToUpperInvariant();
            return true;
        }
    }
}
