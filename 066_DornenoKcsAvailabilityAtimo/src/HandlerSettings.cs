using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.Atimo
{
    /// <summary>
    /// Stores HandlerSettings for this service
    /// </summary>
    class HandlerSettings
    {
        //  static, dictionary of settings. One for all instances
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// Get the global Settings dictionary. If this is valid (not null)
        /// return the value else repopulate the dictionary
        /// </summary>
        internal static IDictionary<string, string> AppSettings
        {
            // Settings load lazily on first access and are then shared by every caller until
            // RefreshAppSettings replaces them.
            get
            {
                if (_settings == null)
                {
                    FillSettings();
                }

                return _settings;
            }
        }

        /// <summary>
        /// Fill the ConfigurationSettings
        /// </summary>
        public static void FillSettings()
        {
            // The handler name here must equal the namespace written as NamespaceFqdn in the
            // default settings, or no rows are found.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Availability.Atimo");
        }

        /// <summary>
        /// Refresh the AppSettings
        /// </summary>
        public static void RefreshAppSettings()
        {
            // Reading the old level also loads the settings if they were not yet loaded. In that
            // case the reload below compares the freshly loaded level with itself.
            LoggingLevel oldLoggingLevel = LoggingLevel;

            if (_settings != null)
            {
                FillSettings();
                // After a reload, the log configuration file is rewritten only through this call,
                // which moves it from the previous level to the new one.
                XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, LoggingLevel, "logging.config", string.Empty);
            }
        }

        #region Properties
        internal static bool IsHandlerEnabled
        {
            get
            {
                bool isHandlerEnabled;

                // A missing value or a non-boolean one leaves the handler enabled.
                if (!bool.TryParse(AppSettings["HANDLERENABLED"], out isHandlerEnabled))
                {
                    isHandlerEnabled = true;
                }

                return isHandlerEnabled;
            }
        }

        internal static AvailabilityType AvailabilityType
        {
            get
            {
                var newAvailabilityType = 0;

                // An unparsable value selects the enum member whose value is 0.
                if (!Int32.TryParse(AppSettings["AVAILABILITYTYPE"], out newAvailabilityType))
                {
                    newAvailabilityType = 0;
                }

                // Convert the int value to AvailabilityType enum 
                return (AvailabilityType)Convert.ToInt32(newAvailabilityType);
            }
        }

        internal static int UpdateTimeInterval
        {
            get
            {
                int timeInterval;
                // When parsing fails, TryParse leaves timeInterval at 0, so callers receive 0
                // rather than an error.
                Int32.TryParse(AppSettings["UPDATETIMEINTERVAL"], out timeInterval);
                return timeInterval;
            }
        }

        internal static string ConnectionString
        {
            get { return AppSettings["CONNECTION.CONNECTION_STRING"]; }
        }
        internal static int DurationTimeToFetchAvailability
        {
            get
            {
                var durationTimeToFetchAvailability = 60;
                // Any failure during lookup or parsing keeps the 60 default.
                try
                {
                    int parsedDuration;
                    if (Int32.TryParse(AppSettings[AvailabilityNames.DurationTimeToFetchAvailability.ToString()], out parsedDuration))
                    {
                        durationTimeToFetchAvailability = parsedDuration;
                    }

                }
                catch
                {

                }
                return durationTimeToFetchAvailability;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var loggingLevel = LoggingLevel.Verbose;
                try
                {
                    // Convert.ToInt32 of a null string gives 0. Text that is not a number throws,
                    // is caught, and keeps Verbose.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings[LogSettings.LoggingLevel.ToString()]);
                }
                catch
                {
                }

                return loggingLevel;
            }
        }
        #endregion

    }
}
