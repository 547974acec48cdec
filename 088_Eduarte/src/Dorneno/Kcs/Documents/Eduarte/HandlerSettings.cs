/*
 * Holds this handler's configuration as a lazily loaded key/value dictionary and exposes typed
 * accessors for the keys defined in DefaultConfigurationSettings.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration.Dtos;

namespace Dorneno.Kcs.Documents.Eduarte
{
    internal static class HandlerSettings
    {

        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        internal static void FillSettings()
        {
            // The nameof parts join to "Dorneno.Kcs.Documents.Eduarte", which matches the
            // NamespaceFqdn of the default settings.
            _settings = ConfigurationSettings.GetSettingsForHandler(nameof(Dorneno) + "." + nameof(Kcs) + "." + nameof(Documents) + "." + nameof(Eduarte));

        }

        internal static void RefreshAppSettings()
        {
            // Captured before the reload so that ChangeLoggingLevel receives both the old level
            // and the new one.
            var currentLoggingLevel = LoggingLevel;
            if (_settings == null) return;
            FillSettings();
            XmlFunctions.ChangeLoggingLevel(currentLoggingLevel, LoggingLevel, "logging.config", "");
        }

        internal static string ApiUrl { get { return AppSettings["APIURL"]; } }

        internal static string ApiKey { get { return AppSettings["APIKEY"]; } }
        
        internal static int ResultPerResponse
        {
            get
            {
                var result = 20;
                try
                {
                    // A missing key or non-integer text is swallowed, and 20 is returned.
                    result = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch { }
                return result;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var result = LoggingLevel.Off;
                try
                {
                    // Any failure here yields Off. The number is cast to the enum without a range
                    // check, so an undefined value passes through.
                    result = (LoggingLevel)System.Convert.ToInt32(AppSettings["LOGGINGLEVEL"]);
                }
                catch { }
                return result;
            }
        }
    } //class
} //namespace
