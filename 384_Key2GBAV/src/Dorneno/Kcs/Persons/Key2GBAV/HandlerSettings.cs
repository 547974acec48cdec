/*
 * Holds one static, lazily loaded dictionary of Key2GBAV handler settings, which the message
 * handlers read and configuration updates reload, and derives the logging level from it.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.Key2GBAV
{
    public class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        public static IDictionary<string, string> AppSettings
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

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Persons.Key2GBAV");
        }

        public static void RefreshAppSettings()
        {
            // Read before reloading so the old and new levels can both reach ChangeLoggingLevel;
            // this read also loads the settings if they were not loaded yet.
            LoggingLevel currentLoggingLevel = HandlerSettings.LoggingLevel;

            if (_settings == null)
            {
                return;
            }

            FillSettings();
            XmlFunctions.ChangeLoggingLevel(currentLoggingLevel, HandlerSettings.LoggingLevel, "logging.config", "");
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = (LoggingLevel)0;
                try
                {
                    // Any exception here, for example from text like "abc", leaves the level at 0;
                    // "3" gives (LoggingLevel)3.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return loggingLevel;
            }
        }
    }
}
