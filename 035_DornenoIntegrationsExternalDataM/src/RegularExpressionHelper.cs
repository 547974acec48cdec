/*
 * Extracts a postcode of four digits and two letters, plus an optional house number, from free
 * text. ParseZipcodeWithHouseNumber calls ParseZipcode to find the postcode. It then treats
 * whatever remains, once that postcode is removed from the text, as the house number.
 */
using System;
using System.Text.RegularExpressions;
using log4net;

namespace Dorneno.Integrations.ExternalData.Mappers.Kcs
{
    public class RegularExpressionHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RegularExpressionHelper));
        /// <summary>
        /// Returns true whenever a postcode is found, even when no house number is. houseNumber is
        /// -1 both when no postcode is found and when the remainder does not parse. zipcode is
        /// empty when no postcode is found.
        /// </summary>
        public static bool ParseZipcodeWithHouseNumber(string textValue, out string zipcode, out int houseNumber)
        {
            Logger.DebugFormat("Parsing zipcode details [{0}] ....", textValue);
            houseNumber = -1;
            bool isSuccess = false;
            zipcode = string.Empty;
            if (!string.IsNullOrEmpty(textValue))
            {
                isSuccess = ParseZipcode(textValue, out zipcode);
                if (isSuccess)
                {
                    // The removal ignores case because the stored zipcode was uppercased. For
                    // example, "1234ab 12" yields zipcode "1234AB", leaves the remainder " 12",
                    // and gives house number 12.
                    var houseNumberString = Regex.Replace(textValue, Regex.Escape(zipcode), "", RegexOptions.IgnoreCase);
                    if (int.TryParse(houseNumberString.Trim(), out houseNumber))
                    {
                        Logger.DebugFormat("Parsed houseNumber = [{0}] ....", houseNumber);
                    }
                    else
                    {
                        houseNumber = -1;
                    }
                }
            }
            Logger.DebugFormat("Parsing zipcode completed. IsSuccessful={0}", isSuccess);
            return isSuccess;
        }

        private static bool ParseZipcode(string textValue, out string zipcode)
        {
            bool isSuccess = false;
            zipcode = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(textValue))
                {
                    // The first alternative needs four digits and two letters at the very start,
                    // with no space between them. The second finds four digits, one space and two
                    // letters anywhere in the text, so "Street 1234 AB" matches "1234 AB". Any
                    // exception leaves the result false and the zipcode empty.
                    var rgx = new Regex("^[0-9]{4}[a-z|A-Z]{2}|[0-9]{4}[ ][a-z|A-Z]{2}");
                    var match = rgx.Match(textValue);
                    if (match != null && match.Success)
                    {
                        Logger.DebugFormat("Parsed zipcode = [{0}] ....", match.Value);
                        zipcode = match.Value.ToUpper();
                        isSuccess = true;
                    }
                }
            }
            catch { }
            return isSuccess;
        }

    }

}
