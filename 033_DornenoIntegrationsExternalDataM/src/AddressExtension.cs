using Dorneno.Integrations.ExternalData.Dtos;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
namespace Dorneno.Integrations.ExternalData.Mappers.Common
{
    /// <summary>
    /// Address related extensions
    /// </summary>
    public static class AddressExtension
    {
        #region Private Variables
        /// <summary>
        /// Spaces inside the postcode are allowed by the pattern, but the input is stripped of all
        /// whitespace before matching. The groups read, in order: four digits and two letters, up
        /// to five digits of house number, letters, an optional dash, then word characters. For
        /// example "1234AB12B-2" gives zipcode 1234AB, number 12, letter B and addition 2.
        /// </summary>
        private const string REGEX_ZIPCODEPATTERN = @"^(?<zipcode>\d{4}\s*[a-zA-Z]{2})(?<housenumber>\d{0,5})(?<houseletter>[a-zA-Z]*)(?<seperator>[-]?)(?<houseaddition>\w*)$";
        private static Dictionary<string, string> countrylist;
        /// <summary>
        /// Filled once from countrylist on the first lookup by name. Two first calls at the same
        /// time may each build a complete map; the last one assigned is kept.
        /// </summary>
        private static Dictionary<string, string> countryNameToCodeMap = new Dictionary<string, string>();
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AddressExtension));
        #endregion
        #region Private Method

        /// <summary>
        /// Loads the countryList document from the resources.
        /// </summary>
        private static void LoadCountryList()
        {
            Logger.Debug("Loading countryList");
            StringReader reader = new StringReader(Resources.StUBGCountryList);
            var doc = XDocument.Load(reader);
            // ToDictionary throws on a duplicate code attribute, and .Attribute("code").Value
            // throws when a country element has no code. Both errors end up in the callers' catch
            // blocks, which return an empty name or code.
            countrylist = doc.Elements("countries").Elements("country").ToDictionary(x => x.Attribute("code").Value, x => x.Value);
        }

        #endregion

        #region Public Method

        /// <summary>
        /// MailAddress is constructed based on HouseNumberIndication, Street, HouseNumber, HouseLetter and HouseNumberAddon.
        /// Example:
        /// Street -> De Kade
        /// HouseNumber -> 12
        /// HouseLetter -> B
        /// HouseNumberAddon -> 2
        /// 
        /// Constructed MailAddress -> De Kade 12B 2
        ///
        /// Scenario: Some addresses may have the provided address not recognized by the BAG,
        /// this will result in the addresses to have missing information which should be
        /// retrieved from the BAG. The BAG call however must be provided with an existing
        /// Street and HouseNumber combination and thus will have to be padded with extra space
        /// to match the combination in the BAG. To remove the extra space from this padding
        /// this is where MailAddress is constructed.
        /// The space before HouseNumberAddon is only added when HouseNumberAddon is provided,
        /// so an address with only a street and housenumber gets no trailing space.
        /// </summary>
        /// <param name="address"></param>
        public static void ConstructMailAddress(this AddressDto address)
        {
            if (address != null)
            {
                Logger.DebugFormat("Constructing using 'Street[{0}] and HouseNumber[{1}]'...", address.Street, address.HouseNumber);

                // Each part brings its own separator, so empty parts leave no double spaces. The
                // house letter is joined straight to the number ("12B"), and only the addon is set
                // off by a leading space.
                address.MailAddress = (!string.IsNullOrWhiteSpace(address.HouseNumberIndication) ? address.HouseNumberIndication + " " : "") +
                    (!string.IsNullOrWhiteSpace(address.Street) ? address.Street + " " : "") +
                    (!string.IsNullOrWhiteSpace(address.HouseNumber) ? address.HouseNumber : "") +
                    (!string.IsNullOrWhiteSpace(address.HouseLetter) ? address.HouseLetter : "") +
                    (!string.IsNullOrWhiteSpace(address.HouseNumberAddon) ? " " + address.HouseNumberAddon : "");

                Logger.DebugFormat("MailAddress={0}", address.MailAddress);
            }
        }

        /// <summary>
        /// Get and assigns the countryName of for the countryCode of the passed address.
        /// </summary>
        /// <param name="address"></param>
        public static void AssignCountryName(this AddressDto address)
        {
            try
            {
                //StUBG: Convert country 'code' to 'country name'
                address.CountryName = GetCountryName(address.CountryCode);
            }
            catch (Exception e)
            {
                // Any failure, including a null address, leaves CountryName empty (when the
                // address exists) instead of passing the exception on.
                address.CountryName = string.Empty;
                Logger.Error(e);
            }
        }

        /// <summary>
        /// Resolves the given country code to the corresponding country name
        /// </summary>
        /// <param name="countryCode"></param>
        /// <returns></returns>
        public static string GetCountryName(this string countryCode)
        {
            string countryName = string.Empty;

            try
            {
                // The list is loaded lazily on the first call. When loading throws, countrylist
                // stays null, so the next call tries again.
                if (countrylist == null)
                {
                    LoadCountryList();
                }

                // Lookup is case sensitive. An unknown, blank or null code gives an empty string,
                // never null.
                if (!string.IsNullOrWhiteSpace(countryCode) && countrylist != null && countrylist.ContainsKey(countryCode))
                {
                    countryName = countrylist[countryCode];
                    Logger.DebugFormat("CountryCode={0} CountryName={1}", countryCode, countryName);
                }
            }
            catch (Exception e)
            {
                countryName = string.Empty;
                Logger.Error(e);
            }

            return countryName;
        }

        /// <summary>
        /// Resolves the given country name to the corresponding country code
        /// </summary>
        /// <param name="countryName"></param>
        /// <returns></returns>
        public static string GetCodeByCountryName(string countryName)
        {
            string countryCode = string.Empty;

            try
            {
                if (string.IsNullOrWhiteSpace(countryName))
                {
                    return countryCode;
                }

                // Populate map on first call
                if (countryNameToCodeMap == null || !countryNameToCodeMap.Any())
                {
                    // This reloads countrylist even when GetCountryName already loaded it.
                    LoadCountryList();
                    if (countrylist != null)
                    {
                        var map = new Dictionary<string, string>();
                        foreach (var kvp in countrylist)
                        {
                            map[kvp.Value] = kvp.Key;
                        }
                        countryNameToCodeMap = map;
                    }
                }

                // Name matching is exact and case sensitive. A name that is not found returns an
                // empty string.
                if (countryNameToCodeMap != null && countryNameToCodeMap.ContainsKey(countryName))
                {
                    countryCode = countryNameToCodeMap[countryName];
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            Logger.DebugFormat("CountryCode={0} CountryName={1}", countryCode, countryName);
            return countryCode;
        }


        /// <summary>
        /// Drops what a postcode and house number can't hold (anything but letters, digits,
        /// white space and the dash) from a typed-in value; null stays null.
        /// </summary>
        public static string RemoveInvalidChar(this string value)
        {
            return value == null ? null : Regex.Replace(value, @"[^\w\s-]", string.Empty);
        }

        /// <summary>
        /// Returns false and an empty HouseZipcode when the input does not match. A null
        /// searchedValue makes Regex.Replace throw, and this method has no catch.
        /// </summary>
        public static bool TryParseZipCode(this string searchedValue, out HouseZipcode houseZipCode)
        {
             bool IsSucceeded = false;
            houseZipCode = new HouseZipcode();

            Logger.DebugFormat("Parsing combined zipcode [value={0}]...", searchedValue);
            searchedValue = Regex.Replace(searchedValue, @"\s", "");
            if (Regex.IsMatch(searchedValue, REGEX_ZIPCODEPATTERN))
            {
                // The pattern is anchored at both ends, so at most one match is possible. The loop
                // only copies the groups of that match.
                foreach (Match m in Regex.Matches(searchedValue, REGEX_ZIPCODEPATTERN))
                {
                    houseZipCode.Zipcode = m.Groups["zipcode"].Value;
                    houseZipCode.HouseNumber = m.Groups["housenumber"].Value;
                    houseZipCode.HouseLetter = m.Groups["houseletter"].Value;
                    houseZipCode.HouseNumberAddition = m.Groups["houseaddition"].Value;
                }

                IsSucceeded = true;

                Logger.DebugFormat("Parsed successfully. Zipcode={0} Housenumber={1} HouseLetter={2} HousenumberAddition={3}",
                    houseZipCode.Zipcode, houseZipCode.HouseNumber, houseZipCode.HouseLetter, houseZipCode.HouseNumberAddition);
            }
            else
            {
                Logger.ErrorFormat("Provided Search Criteria='{0}' is invalid for Zipcode ", searchedValue);
            }

            return IsSucceeded;
        }

        #endregion
    }
}
