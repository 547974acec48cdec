using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using System;

namespace Dorneno.Kcs.Availability.PCTime
{
    /// <summary>
    /// Class to handle settings.
    /// </summary>
    internal class HandlerSettings
    {
        /// <summary>
        /// A static cache shared by every caller. When it is null, the next read loads it again.
        /// </summary>
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// Gets all the settings stored.
        /// </summary>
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

        /// <summary>
        /// Function to Fill Settings.
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Availability.PCTime");
        }

        /// <summary>
        /// Function to Refresh AppSettings
        /// </summary>
        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel loads settings if they are not loaded yet, so the check below
            // returns only when loading gave null or threw. The old level is captured before the
            // reload so the logging configuration can be switched from it to the new one.
            LoggingLevel currentLogLevel = LoggingLevel;

            if (_settings == null)
            {
                return;
            }

            FillSettings();
            // Updates logging.config from the level captured before the reload to the newly loaded
            // one.
            Core.Global.XmlFunctions.ChangeLoggingLevel(currentLogLevel, LoggingLevel, "logging.config", "");
        }

        /// <summary>
        /// Gets Availability Type configured for this handler.
        /// </summary>
        public static AvailabilityType AvailabilityType
        {
            get
            {
                int availabilityTypeValue;
                // Missing or non-numeric text falls back to BookedTimeSpot.
                if (!int.TryParse(AppSettings["AVAILABILITYTYPE"], out availabilityTypeValue))
                {
                    availabilityTypeValue = (int)AvailabilityType.BookedTimeSpot;
                }

                return (AvailabilityType)Convert.ToInt32(availabilityTypeValue);
            }
        }

        /// <summary>
        /// Gets Connection String.
        /// </summary>
        public static string ConnectionString => AppSettings["CONNECTIONSTRING"];

        /// <summary>
        /// Gets Database Table Space.
        /// </summary>
        public static string DatabaseTableSpace => AppSettings["DATABASETABLESPACE"];

        /// <summary>
        /// Gets list of available signs.
        /// </summary>
        public static string AvailableSigns => AppSettings["AVAILABLESIGNS"];

        /// <summary>
        /// Gets Update Time Interval.
        /// </summary>
        public static int UpdateTimeInterval
        {
            get
            {
                // A value that does not parse gives 0. The caller treats the value as minutes.
                _ = int.TryParse(AppSettings["UPDATETIMEINTERVAL"], out int microSeconds);
                return microSeconds;
            }
        }

        /// <summary>
        /// Gets Availability Duration in Timespan.
        /// </summary>
        internal static int DurationTimeToFetchAvailability
        {
            get
            {
                int timeDuration = 60;
                // If the value does not parse, TryParse clears the out value, so 60 is set
                // again; an exception from the lookup keeps 60 too.
                try
                {
                    if (!int.TryParse(AppSettings["DurationTimeToFetchAvailability"], out timeDuration)) timeDuration = 60;
                }
                catch
                {
                }

                return timeDuration;
            }
        }

        /// <summary>
        /// This is the logging level which  is used to set the Logging
        /// instance in the xml file.
        /// </summary>
        internal static Core.Global.LoggingLevel LoggingLevel
        {
            get
            {
                Core.Global.LoggingLevel _logLevel = Core.Global.LoggingLevel.Info;
                try
                {
                    // A null value converts to 0. Text that does not parse keeps Info. The cast
                    // does not check that the number is a defined level.
                    _logLevel = (Core.Global.LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }

                return _logLevel;
            }
        }
    }
}
