/*
 * Normalises phone numbers to E.164 using the PhoneNumbers port of libphonenumber. The default
 * region and area code are read from ApplicationSettings on first use and cached in static fields.
 * ParseNumber first tries the trimmed input as it is, then retries with spaces removed and a
 * leading "00" cut to "0", and then retries once more with the area code prefixed if the input is
 * short. Input that never yields a valid number is returned unchanged.
 */
using System;
using Dorneno.Kcs.Configuration;
using PhoneNumbers;
using log4net;

namespace Dorneno.Kcs.SupportClasses.Phone
{
    public static class PhoneNumberParser
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PhoneNumberParser));
        private static string _countryCode;
        private static string _areaCode;
        private static ApplicationSettings _appSetting = null;

        /// <summary>
        /// Input of this many characters or fewer after trimming, such as "1234", is returned
        /// exactly as passed and is never parsed.
        /// </summary>
        private const int INTERNALNUMBERMAXLENGTH = 4;

        private static ApplicationSettings AppSettings
        {
            get
            {
                if (_appSetting == null)
                {
                    _appSetting = new ApplicationSettings();
                }
                return _appSetting;
            }
        }

        /// <summary>
        /// The PhoneCountryCode setting holds a numeric calling code, which is mapped to a region
        /// code. An empty setting, or one that int.Parse rejects, falls back to "NL". Because only
        /// an empty cache triggers a reload, a resolved value is read just once.
        /// </summary>
        private static string CountryCode
        {
            get
            {
                if (string.IsNullOrEmpty(_countryCode))
                {
                    try
                    {
                        _countryCode = AppSettings.GetApplicationSetting("PhoneCountryCode");
                        if (string.IsNullOrEmpty(_countryCode))
                        {
                            _countryCode = "NL";
                        }
                        else
                        {
                            _countryCode = PhoneNumberUtil.GetInstance().GetRegionCodeForCountryCode(int.Parse(_countryCode));
                        }
                    }
                    catch
                    {
                        _countryCode = "NL";
                    }
                }

                return _countryCode;
            }
        }

        /// <summary>
        /// Unlike CountryCode, this getter does not catch failures when reading the setting; its
        /// only caller, ParseNumber, catches them and returns the input unchanged.
        /// </summary>
        private static string AreaCode
        {
            get
            {
                if (string.IsNullOrEmpty(_areaCode))
                {
                    _areaCode = AppSettings.GetApplicationSetting("PhoneAreaCode");
                    if (string.IsNullOrEmpty(_areaCode))
                    {
                        _areaCode = "071";
                    }
                }

                return _areaCode;
            }
        }

        public static string ParseNumber(string rawInput)
        {
            // This original, untrimmed value is what gets returned whenever no valid number is
            // found.
            string phoneNumber = rawInput;
            
            if (!string.IsNullOrEmpty(rawInput))
            {
                rawInput = rawInput.Trim();
                try
                {
                    if (!string.IsNullOrEmpty(rawInput) && rawInput.Length > PhoneNumberParser.INTERNALNUMBERMAXLENGTH)
                    {
                        PhoneNumberUtil phoneNumberUtil = PhoneNumberUtil.GetInstance();

                        var pn = phoneNumberUtil.Parse(rawInput, PhoneNumberParser.CountryCode);

                        // A successful Parse does not mean the number is valid, so validity is
                        // checked before any retry.
                        if (!phoneNumberUtil.IsValidNumber(pn))
                        {
                            rawInput = rawInput.Replace(" ", "");
                            if (rawInput.StartsWith("00", StringComparison.OrdinalIgnoreCase))
                            {
                                // Substring(1) drops one of the two zeros; for example, "00 12
                                // 345" becomes "0012345" once spaces are removed and then becomes
                                // "012345".
                                rawInput = rawInput.Substring(1);
                            }
                            pn = phoneNumberUtil.Parse(rawInput, PhoneNumberParser.CountryCode);
                            // Only input shorter than ten characters after spaces are removed gets
                            // the prefix; for example, "1234567" becomes AreaCode + "1234567".
                            if (!phoneNumberUtil.IsValidNumber(pn) && rawInput.Length < 10)
                            {
                                rawInput = PhoneNumberParser.AreaCode + rawInput;
                            }
                            // This parse runs whether or not the prefix was added, so the result
                            // of this last attempt decides the outcome.
                            pn = phoneNumberUtil.Parse(rawInput, PhoneNumberParser.CountryCode);
                        }
                        if (phoneNumberUtil.IsValidNumber(pn))
                        {
                            phoneNumber = phoneNumberUtil.Format(pn, PhoneNumberFormat.E164);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Parse throws for input it cannot read; the error is logged, and the original
                    // input is returned.
                    _logger.Error(e);
                }
            }

            return phoneNumber;
        }
    }
}
