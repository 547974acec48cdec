/*
 * Keeps this handler's settings in a static dictionary that is loaded lazily on the first
 * AppSettings read and reloaded by RefreshAppSettings, which also passes any change of logging
 * level on to logging.config.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Authentication.Oidc
{
    class HandlerSettings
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

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Users.Authentication.Oidc");
        }

        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel goes through AppSettings, so this line itself loads the
            // settings when they are still null.
            var prevLoggingLevel = LoggingLevel;

            if (_settings == null)
            {
                //When no settings are made, don't do anything
                return;
            }

            FillSettings();

            // Both the old and the new level are passed, so the logging file is changed from one
            // level to the other.
            XmlFunctions.ChangeLoggingLevel(prevLoggingLevel, LoggingLevel, "logging.config", "");
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var settingValue = default(LoggingLevel);
                try
                {
                    // A missing or non-numeric value throws inside the try and leaves the enum's
                    // zero value.
                    settingValue = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return settingValue;
            }
        }
    }
}
