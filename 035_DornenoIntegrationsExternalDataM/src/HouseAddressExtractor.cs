/*
 * Splits free-text address strings and house-number suffixes into the parts of a HouseAddress.
 * ExtractHouseAddress scans the space-separated tokens of a full address line from the end. It
 * treats the last token containing digits as the house number, everything before it as the street
 * name, and what follows as a letter or addition. ExtractHouseAdjunct sorts a separate suffix
 * string into a house letter, a numeric addition, or a letters-then-digits pair. Both return a new
 * HouseAddress and never null.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using log4net;

namespace Dorneno.Integrations.ExternalData.Mappers.Kcs
{
    public static class HouseAddressExtractor
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(HouseAddressExtractor));
        /// <summary>
        /// Examples: "Park Lane 12 B" gives street "Park Lane", number 12 and letter "B". "Park
        /// Lane 12a" gives letter "a". "Park Lane 12 hs" gives addition "hs", because the following
        /// token is longer than one character.
        /// </summary>
        public static HouseAddress ExtractHouseAddress(string mailAddress) 
        {
            HouseAddress addressParts = new HouseAddress();
            int i = 0;
            int outValue;
            string[] parts = new string[] { string.Empty };
            if (!string.IsNullOrEmpty(mailAddress) && mailAddress.Length > 0)
            {
                parts = mailAddress.Split(" ".ToCharArray());
                for (i = parts.Length - 1; i >= 0; i--)
                {
                    // Only the first run of digits in the token counts. A token with no digits
                    // yields an empty string, so TryParse fails and the scan moves one token left.
                    // A parsed 0 also keeps the scan going, since HouseNumber stays 0.
                    if (int.TryParse(Regex.Match(parts[i], @"\d+").ToString(), out outValue))
                    {
                        addressParts.HouseNumber = outValue;
                    }

                    if (addressParts.HouseNumber != 0)
                    {
                        addressParts.StreetName = string.Join(" ", parts, 0, i);
                        // Removing the number text leaves whatever was attached to it; for example
                        // "12a" leaves "a". A remainder longer than one character, such as "-bis",
                        // is moved to HouseNumberAddition just below.
                        addressParts.HouseLetter = parts[i].Replace(addressParts.HouseNumber.ToString(CultureInfo.InvariantCulture),"");

                        if (addressParts.HouseLetter.Length > 1)
                        {
                            addressParts.HouseNumberAddition = addressParts.HouseLetter;
                            addressParts.HouseLetter = string.Empty;
                        }

                        // A lone one-character token right after the number becomes the house
                        // letter, and any tokens after that are joined into the addition.
                        if (i < parts.Length - 1 && addressParts.HouseLetter.Length == 0 && parts[i + 1].Length == 1)
                        {
                            addressParts.HouseLetter = parts[i + 1];
                            if (i < parts.Length - 2)
                            {
                                addressParts.HouseNumberAddition = string.Join(" ", parts, (i + 2), parts.Length - i - 2);
                            }
                            break;
                        }  

                        if (i >= parts.Length - 1)
                        {
                            break;
                        }

                        addressParts.HouseNumberAddition = string.Join(" ", parts, (i + 1), parts.Length - i - 1);
                        break;
                    }
                }

                // When no token produced a nonzero number, the whole input is kept as the street
                // name.
                if (string.IsNullOrEmpty(addressParts.StreetName) && string.IsNullOrEmpty(addressParts.HouseLetter) && string.IsNullOrEmpty(addressParts.HouseNumberAddition) && (addressParts.HouseNumber == 0))
                {
                    addressParts.StreetName = mailAddress;
                }
            }            
            return addressParts;
        }

        /// <summary>
        /// Examples: "b" gives letter "b", and "12" gives addition "12". "ab3" gives letter "ab"
        /// and addition "3". The third pattern is not anchored, so the first letters-then-digits
        /// run anywhere in the value is used. A value matching none of the patterns, such as "bis",
        /// leaves both parts unset.
        /// </summary>
        public static HouseAddress ExtractHouseAdjunct(string value)
        {
            Logger.DebugFormat("Parsing HouseNumberAdjunct details '{0}' ....", value);
            HouseAddress houseAddress = new HouseAddress();
            if(!string.IsNullOrWhiteSpace(value))
            {
                value = value.Trim();

                // handle alphabetical data (= letter)
                if(Regex.IsMatch(value, "^[a-zA-Z]$"))
                {
                    houseAddress.HouseLetter = value;
                }
                else if(Regex.IsMatch(value, "^[0-9]+$"))
                {
                    houseAddress.HouseNumberAddition = value;
                }
                else if(Regex.IsMatch(value, @"([a-zA-Z]+)(\d+)"))
                {
                    var regex = new Regex(@"([a-zA-Z]+)(\d+)");
                    var match = regex.Match(value);
                    houseAddress.HouseLetter = match.Groups[1].Value;
                    houseAddress.HouseNumberAddition = match.Groups[2].Value;
                }
            }
            Logger.DebugFormat("Parsed HouseNumberAdjunct. HouseLetter='{0}' HouseNumberAddition='{1}'", houseAddress.HouseLetter, houseAddress.HouseNumberAddition);
            return houseAddress;
        }
    }
}
