/*
 * Keeps one settings dictionary that all handlers in the process share. It loads lazily under this
 * namespace's key, can be replaced or reloaded, and the logging level is read from its
 * LoggingLevel entry.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Products.DrupalCms
{
    public static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;
        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // Loads only while nothing is held, so this getter never overwrites a dictionary
                // assigned through the setter.
                if (_settings == null)
                    FillSettings();
                return _settings;
            }
            set
            {
                _settings = value;
            }
        }

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler($"{typeof(DefaultConfigurationSettings).Namespace}");
        }

        public static void RefreshAppSettings()
        {
            // Reading the old level goes through AppSettings, which already loads the settings if
            // none were loaded.
            LoggingLevel oldLogLevel = LoggingLevel;

            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(oldLogLevel, LoggingLevel, "logging.config", "");
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                // A missing key or a non-numeric value throws inside the try block, which leaves
                // the result at None.
                LoggingLevel ll = LoggingLevel.None;
                try
                {
                    ll = (LoggingLevel)System.Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }
                return ll;
            }
        }
    }

}
