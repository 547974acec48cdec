/*
 * Exposes the handler's stored configuration as typed static properties. AppSettings loads the
 * name-to-text dictionary for the handler's namespace on first use and caches it in a static
 * field. Every property getter indexes that cache and converts the text. Getters fall back to a
 * fixed default when parsing fails, or, in those with a try block, when the lookup throws.
 * FillSettings reloads the cache unconditionally, and RefreshAppSettings reloads it and reports
 * the logging level before and after to XmlFunctions.ChangeLoggingLevel.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.Exchange
{
    class HandlerSettings
    {

        #region Core Settings
        /// <summary>
        /// Null until the first AppSettings read or FillSettings call. After that, all getters
        /// share this dictionary until FillSettings replaces it.
        /// </summary>
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // The field is copied once into a local, so the dictionary returned is the one
                // that was null-checked, even if FillSettings swaps the field in between.
                var settings = _settings;
                if (settings == null) _settings = settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Availability.Exchange");
                return settings;
            }
        }

        #endregion

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Availability.Exchange");
        }

        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel goes through AppSettings, which loads the cache if it is empty.
            // The check below fails only when that load yields null or throws inside the getter's
            // catch.
            LoggingLevel oldLevel = LoggingLevel;
            if (_settings != null)
            {
                FillSettings();
                // Passes both the level read before the reload and the level after it, so the
                // logging configuration follows the new value.
                XmlFunctions.ChangeLoggingLevel(oldLevel, LoggingLevel, "logging.config", "");
            }
        }

        internal static bool IgnoreSslErrors
        {
            // Returns true only when the text parses as true, and the parse ignores case. There is
            // no try block, so a missing key throws out of this getter.
            get { bool ignoreSSLErrors; return bool.TryParse(AppSettings["IGNORESSLERRORS"], out ignoreSSLErrors) && ignoreSSLErrors; }
        }

        internal static int UpdateTimeInterval
        {
            get
            {
                int interval;
                // A failed parse leaves 0: "15" gives 15, while "" or "abc" gives 0. A missing key
                // throws.
                int.TryParse(AppSettings["UPDATETIMEINTERVAL"], out interval);
                return interval;
            }
        }

        internal static AvailabilityType AvailabilityType
        {
            get
            {
                int _availabilitytype;
                if (!int.TryParse(AppSettings["AVAILABILITYTYPE"], out _availabilitytype))
                {
                    _availabilitytype = 0;
                }
                // A non-numeric value becomes 0 before the cast. Any other integer is cast without
                // a range check.
                return (AvailabilityType)Convert.ToInt32(_availabilitytype);
            }
        }

        public static string ImpersonationAccount
        {
            // Returned as stored, with no fallback. A missing key throws.
            get { return AppSettings["IMPERSONATIONACCOUNT"]; }
        }

        internal static ExchangeVersion ExchangeVersion
        {
            get
            {
                // Exchange2013 (the latest version named) is used when the key is absent or not numeric. Any other integer is
                // cast without a range check.
                ExchangeVersion exchangeversion = global::Dorneno.Kcs.Core.Global.ExchangeVersion.Exchange2013;
                int versionindex;

                if (AppSettings.ContainsKey("EXCHANGEVERSION") && int.TryParse(AppSettings["EXCHANGEVERSION"], out versionindex))
                {
                    exchangeversion = (ExchangeVersion)Convert.ToInt32(versionindex);
                }
                return exchangeversion;
            }
        }

        internal static bool EnableShowAsAvailabilityStatus
        {
            // Unparsable text gives false, because TryParse writes false into the out value.
            get { bool showAsAvailabilityStatus; bool.TryParse(AppSettings["ENABLESHOWASAVAILABILITYSTATUS"], out showAsAvailabilityStatus); return showAsAvailabilityStatus; }
        }

        internal static int ResultPerResponse
        {
            get
            {
                var resultPerResponse = 20;
                try
                {
                    // Int32.Parse throws on null or non-numeric text, and the empty catch keeps
                    // 20. For example, "50" gives 50 and "x" gives 20.
                    resultPerResponse = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch { }
                return resultPerResponse;
            }
        }

        internal static int DurationTimeToFetchAvailability
        {
            get
            {
                var durationTimeToFetchAvailability = 60;
                try
                {
                    // TryParse writes 0 into the out value on failure, so 60 is assigned again.
                    // The catch covers a lookup that throws.
                    if (!int.TryParse(AppSettings["DurationTimeToFetchAvailability"], out durationTimeToFetchAvailability)) durationTimeToFetchAvailability = 60;
                }
                catch { }
                return durationTimeToFetchAvailability;
            }
        }
        internal static int DurationToFetchEmployeeOutOfOffice
        {
            get
            {
                var durationTimeToFetchEmployeeOutOfOffice = 24;
                try
                {
                    // On a failed parse, TryParse writes 0 into the out parameter, so the
                    // initial value is set again.
                    if (!int.TryParse(AppSettings["DURATIONTOFETCHEMPLOYEEOUTOFOFFICE"], out durationTimeToFetchEmployeeOutOfOffice)) durationTimeToFetchEmployeeOutOfOffice = 24;
                }
                catch { }
                return durationTimeToFetchEmployeeOutOfOffice;
            }
        }

        internal static bool EnableOutOfOfficeStatus
        {
            get
            {
                bool outOfOfficeStatus; bool.TryParse(AppSettings["ENABLEOUTOFOFFICESTATUS"],
                out outOfOfficeStatus); return outOfOfficeStatus;
            }
        }

        internal static bool EnableFullAgendaDeatil
        {
            get { bool fullAgendaDeatil; bool.TryParse(AppSettings["ENABLEFULLAGENDADEATIL"], out fullAgendaDeatil); return fullAgendaDeatil; }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.OFF;
                try
                {
                    // Convert.ToInt32 returns 0 for a null string and throws on non-numeric text.
                    // When it throws, OFF is kept.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }
                return loggingLevel;
            }
        }

        internal static AuthenticationMode AuthenticationMode
        {
            get
            {
                AuthenticationMode authenticationMode = AuthenticationMode.Basic;
                try
                {
                    // Same conversion as LoggingLevel: null text gives 0, non-numeric text keeps
                    // Basic, and no range check is made.
                    authenticationMode = (AuthenticationMode)Convert.ToInt32(AppSettings["AUTHENTICATIONMODE"]);
                }
                catch { }
                return authenticationMode;
            }
        }
        internal static string OAuthApplicationId
        {
            get
            {
                var oAuthApplicationId = string.Empty;
                try
                {
                    // A failed lookup yields an empty string through the catch. A stored null is
                    // returned as null.
                    oAuthApplicationId = AppSettings["OAUTHAPPLICATIONID"];
                }
                catch { }
                return oAuthApplicationId;
            }
        }

        internal static string OAuthTenantId
        {
            get
            {
                var oAuthTenantId = string.Empty;
                try
                {
                    oAuthTenantId = AppSettings["OAUTHTENANTID"];
                }
                catch { }
                return oAuthTenantId;
            }
        }

        internal static string OAuthClientSecret
        {
            get
            {
                var oAuthClientSecret = string.Empty;
                try
                {
                    oAuthClientSecret = AppSettings["OAUTHCLIENTSECRET"];
                }
                catch { }
                return oAuthClientSecret;
            }
        }

        internal static string[] OAuthScopeUrls
        {
            get
            {
                string[] oAuthScopeUrls = new string[0];
                try
                {
                    string scopeUrlsValue = AppSettings["OAUTHSCOPEURLS"];
                    if (!string.IsNullOrEmpty(scopeUrlsValue))
                    {
                        // "a|b" gives two entries. Empty segments are kept, so "a||b" gives three,
                        // with an empty middle entry.
                        oAuthScopeUrls = scopeUrlsValue.Split('|');
                    }
                }
                catch { }
                return oAuthScopeUrls;
            }
        }
    }
}
