/*
 * Holds this handler's settings in a static cache that is loaded from the configuration store on
 * the first read of AppSettings and reloaded only by RefreshAppSettings. Each typed property reads
 * one key and swallows any exception. A missing or unreadable value therefore yields the
 * property's default: an empty string, "12345" for the port, or LoggingLevel.Off for the level.
 */
using System;
using System.Collections.Generic;

using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.Anywhere365
{
    internal static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;
        /// <summary>
        /// The first read fills the cache, and later reads return the same dictionary until
        /// FillSettings runs again.
        /// </summary>
        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                    FillSettings();
                return _settings;
            }
        }

        internal static void FillSettings()
        {
            // The namespace string equals DefaultConfigurationSettings' NamespaceFqdn, which ties
            // these settings to the defaults declared there.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Phone.Anywhere365");
        }

        internal static void RefreshAppSettings()
        {
            // The old level must be read before the cache is reloaded so the logging config can
            // change from it to the new one.
            LoggingLevel oldLogLevel = LoggingLevel;
            // Reading LoggingLevel goes through AppSettings, which loads the cache first if it is
            // empty. This guard then skips the reload only when that load produced no dictionary.
            if (_settings == null) return;

            FillSettings();
            XmlFunctions.ChangeLoggingLevel(oldLogLevel, LoggingLevel, "logging.config", "");
        }

        internal static string DomainName
        {
            get
            {
                string value = string.Empty;
                try
                {
                    value = AppSettings["DOMAINNAME"];
                }
                catch { }

                return value;
            }
        }

        internal static string ApiUrl
        {
            get
            {
                string value = string.Empty;
                try
                {
                    value = AppSettings["APIURL"];
                }
                catch { }

                return value;
            }
        }

        internal static string UserName
        {
            get
            {
                string value = string.Empty;
                try
                {
                    value = AppSettings["USERNAME"];
                }
                catch { }

                return value;
            }
        }
        internal static string Password
        {
            get
            {
                string value = string.Empty;
                try
                {
                    value = AppSettings["PASSWORD"];
                }
                catch { }

                return value;
            }
        }

        internal static string PortNumber
        {
            get
            {
                // Falls back to "12345", the same default that DefaultConfigurationSettings
                // declares.
                string value = "12345";
                try
                {
                    value = AppSettings["PORTNUMBER"];
                }
                catch { }

                return value;
            }
        }
        internal static string CallbackUrl
        {
            get
            {
                string value = string.Empty;
                try
                {
                    value = AppSettings["CALLBACKURL"];
                }
                catch { }

                return value;
            }
        }
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.Off;
                try
                {
                    // A missing key or a non-numeric value throws, and the catch below then leaves
                    // the level at Off.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }
                return loggingLevel;
            }
        }
    }
}
