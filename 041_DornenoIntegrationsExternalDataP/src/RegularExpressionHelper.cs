using System;
using System.Text.RegularExpressions;

namespace Dorneno.Integrations.ExternalData.Provider
{
    /// <summary>
    /// Holds methods/logic related regular expression.
    /// </summary>
    public class RegularExpressionHelper
    {
        /// <summary>
        /// Parses the zipcode and housenumber.
        /// </summary>
        /// <param name="textValue">The value.</param>
        /// <param name="zipcode">The zipcode.</param>
        /// <param name="houseNumber">The housenumber.</param>
        /// <returns>A value indicating whether the value was successfully parsed or not.</returns>
        public static Boolean ParseZipcodeWithHouseNumber(String textValue, out String zipcode, out Int32 houseNumber)
        {
            // Callers get -1 as the house number and false for null or empty input.
            houseNumber = -1;
            Boolean successfullyParsed = false;
            zipcode = String.Empty;
            if (!String.IsNullOrEmpty(textValue))
            {
                successfullyParsed = ParseZipcode(textValue, out zipcode);
                // Removes the matched postcode text and parses the rest, so "1234AB 56" gives
                // houseNumber 56. A postcode with no number, or one with trailing letters such as
                // "12a", resets houseNumber to -1 while still returning true.
                if (successfullyParsed && !Int32.TryParse(textValue.Replace(zipcode, "").Trim(), out houseNumber))
                {
                    houseNumber = -1;
                }
            }
            return successfullyParsed;
        }

        /// <summary>
        /// Parse the zipcode value.
        /// </summary>
        /// <param name="textValue">The value.</param>
        /// <param name="zipcode">The zipcode.</param>
        /// <returns>A value indicating whether the value was successfully parsed or not.</returns>
        private static Boolean ParseZipcode(String textValue, out String zipcode)
        {
            Boolean successfullyParsed = false;
            zipcode = String.Empty;
            try
            {
                if (!String.IsNullOrEmpty(textValue))
                {
                    // The first alternative is anchored to the start of the input, but the spaced
                    // form "1234 AB" can match anywhere in the text. The '|' inside the brackets
                    // also counts as a letter.
                    Regex zipRegex = new Regex("^[0-9]{4}[a-z|A-Z]{2}|[0-9]{4}[ ][a-z|A-Z]{2}");
                    Match zipMatch = zipRegex.Match(textValue);
                    if (zipMatch.Success)
                    {
                        // Keeps the postcode exactly as matched, space included, so that the
                        // Replace in ParseZipcodeWithHouseNumber strips the same text.
                        zipcode = zipMatch.Value;
                        successfullyParsed = true;
                    }
                }
            }
            catch
            {
                // Ignored.
            }
            
            return successfullyParsed;
        }
    }
}
