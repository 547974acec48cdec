/*
 * Holds the configuration for the "Dorneno.Kcs.Organizations.Kvk" handler as a string dictionary.
 * It is read from ConfigurationSettings on first access and kept in a static field. Typed
 * properties read single keys from that dictionary. Each property falls back to a default when the
 * key is missing or its value fails to parse: an empty string, false, 20, or the zero
 * LoggingLevel. RefreshAppSettings reloads the dictionary and passes the old and new logging
 * levels to XmlFunctions.ChangeLoggingLevel for "logging.config".
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Organizations.Kvk
{
    internal static class HandlerSettings
    {
        /// <summary>
        /// Stays null until AppSettings is first read. If GetSettingsForHandler returns null, every
        /// later read calls it again.
        /// </summary>
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                    FillSettings();

                return _settings;
            }
        }

        #region Properties

        internal static string ApiUrl
        {
            get
            {
                var apiUrl = string.Empty;

                // A missing key makes the indexer throw, and a null dictionary throws as well.
                // Both are swallowed, so the caller gets an empty string rather than an exception;
                // the same pattern is used in ApiKey and SourceLocation.
                try
                {
                    apiUrl = AppSettings["APIURL"];
                }
                catch
                {
                    //Do Nothing
                }

                return apiUrl;
            }
        }

        internal static string ApiKey
        {
            get
            {
                var apiKey = string.Empty;

                try
                {
                    apiKey = AppSettings["APIKEY"];
                }
                catch
                {
                    //Do Nothing
                }

                return apiKey;
            }
        }

        internal static bool CanPerformAddOperation
        {
            get
            {
                bool doAdd;
                string doAddValue;

                // bool.TryParse ignores case, so "True" or "true" gives true. A missing key or a
                // value such as "yes" or "1" gives false.
                if (!AppSettings.TryGetValue("IAMRESPONSIBLEFORADDOPERATION", out doAddValue) || !bool.TryParse(doAddValue, out doAdd))
                    doAdd = false;

                return doAdd;
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                // Falls back to 20 when the key is missing or not an integer. For example, "50"
                // gives 50 and "abc" gives 20. Zero or negative values are accepted as written.
                var resultPerResponse = 20;

                try
                {
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                    //Do Nothing
                }

                return resultPerResponse;
            }
        }

        internal static string SourceLocation
        {
            get
            {
                var sourceLocation = string.Empty;

                try
                {
                    sourceLocation = AppSettings["SOURCELOCATION"];
                }
                catch
                {
                    //Do Nothing
                }

                return sourceLocation;
            } //Service source location. The default is empty string.
        }

        internal static LoggingLevel LoggingLevel //Service logging level settings.
        {
            get
            {
                LoggingLevel loggingLevel = default(LoggingLevel);

                try
                {
                    // A numeric string is cast straight to the enum, so "3" gives value 3 even if
                    // no member has that value. A missing key or a non-numeric value leaves the
                    // enum's zero value.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                    //Do Nothing
                }

                return loggingLevel;
            }
        }
        #endregion Properties

        #region Methods
        private static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Organizations.Kvk");
        }

        internal static void RefreshAppSettings()
        {
            // The old level is read before reloading. Reading it goes through AppSettings, which
            // loads the dictionary first if it is still empty.
            var oldLoggingLevel = LoggingLevel;

            if (_settings != null)
            {
                FillSettings();

                var newLoggingLevel = LoggingLevel;

                // The old and new levels are passed together, so logging.config is changed against
                // the previous setting.
                XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, newLoggingLevel, "logging.config", "");
            }
        }

        #endregion Methods
    }
}
