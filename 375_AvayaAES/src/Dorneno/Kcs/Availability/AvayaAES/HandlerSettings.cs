using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using System;


namespace Dorneno.Kcs.Availability.AvayaAES
{
    /// <summary>
    /// Holds the settings cache in a static field, loaded lazily on first access and shared by all
    /// handlers; no lock guards it.
    /// </summary>
    internal class HandlerSettings
    {
        static IDictionary<string, string> _settings;

        public static IDictionary<string, string> AppSettings
        {
            get
            {
                IDictionary<string, string> settings = _settings;
                if (settings == null)
                {
                    FillSettings();
                    settings = _settings;
                }
                return settings;
            }
        }
    
        /// <summary>
        /// This function retrieves the settings of the current namespace of the handler and loads this directly into the memory.
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Availability.AvayaAES");
        }

        /// <summary>
        /// This function is a public function that the handler can use to refresh the configuration, it will fetch the latest configuration and store it 
        /// in the memory by using the FillSettings function. After loading the new configuration from the database it also refreshes
        /// the in-memory setting.
        /// This function can be called after an update message has been received to load the new settings into memory
        /// </summary>
        public static void RefreshAppSettings()
        {
            // The old level is read first so that the logging config is changed from that level to
            // the newly loaded one.
            LoggingLevel loggingLevel = LoggingLevel;
            // Only a cache that has already been loaded is refreshed; before the first access this
            // call does nothing.
            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(loggingLevel, LoggingLevel, "logging.config", string.Empty);
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.Off;
                try
                {
                    // The lookup uses the key "LoggingLevel", while the default setting is named
                    // "LOGGINGLEVEL"; a missing key or a bad value throws, and the error is
                    // swallowed, leaving the level Off.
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
