/*
 * Caches this namespace's handler settings in a static dictionary that is loaded on the first read
 * of AppSettings, and lets a configuration update reload that cache and adjust the logging
 * configuration. LoggingLevel reads through AppSettings, so reading it also triggers the first
 * load.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Organizations.StUF02041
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
        private static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler(typeof(HandlerSettings).Namespace);
        }
        internal static void RefreshAppSettings()
        {
            // The old level must be read before reloading the cache so the logging change can
            // compare old and new.
            LoggingLevel level = LoggingLevel;
            if (_settings == null)
            {
                return;
            }
            FillSettings();
            XmlFunctions.ChangeLoggingLevel(level, LoggingLevel, "logging.config", "");
        }
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = default(LoggingLevel);
                try
                {
                    // A missing key, a non-numeric value or any other exception is swallowed, so
                    // the result falls back to the enum's zero value; for example a stored value
                    // of "abc" yields default(LoggingLevel).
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
