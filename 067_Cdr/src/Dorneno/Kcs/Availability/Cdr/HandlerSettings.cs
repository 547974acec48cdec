/*
 * Holds this handler's settings as a lazily loaded, process-wide dictionary fetched by namespace
 * from ConfigurationSettings, and exposes typed reads with fallbacks. The first read of
 * AppSettings loads it. RefreshAppSettings reloads it when a configuration update arrives and
 * moves the logging configuration from the old level to the new one.
 */
using System;
using Dorneno.Kcs.Core.Exceptions;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.Cdr
{
    internal class HandlerSettings
    {
        /// <summary>
        /// Null until the first AppSettings read or FillSettings call; the AppSettings setter can
        /// also replace it directly.
        /// </summary>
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
            set
            {
                _settings = value;
            }
        }

        /// <summary>
        /// Fill the settings
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler(typeof(HandlerSettings).Namespace);
        }

        /// <summary>
        /// Refresh the default settings
        /// </summary>
        public static void RefreshAppSettings()
        {
            // The old level must be read before the cache is reloaded so the logging config can be
            // changed from the old level to the new one.
            LoggingLevel prevLoggingLevel = LoggingLevel;
            // Reading LoggingLevel above already loads an empty cache, so this branch is skipped
            // only when that load left the cache null.
            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(prevLoggingLevel, LoggingLevel, "logging.config", "");
            }
        }

       
        /// <summary>
        /// Status if Handler is Enabled
        /// </summary>
        internal static bool IsHandlerEnabled
        {
            get
            {
                bool isEnabled;
                // The indexer runs before TryParse, so TryParse only covers a value that is
                // present: "false" or "FALSE" gives false, while "yes" or null falls back to
                // enabled.
                if (!bool.TryParse(AppSettings["HANDLERENABLED"], out isEnabled))
                {
                    isEnabled = true; //Default it to Enabled
                }
                return isEnabled;
            }
        }

        /// <summary>
        /// Employee Availibility Status
        /// </summary>
        public static string EmployeeAvailabilityStatus
        {
            get
            {
                try
                {
                    return AppSettings["EMPLOYEESAVAILABILITYTATUS"];
                }
                catch (Exception ex)
                {
                    // Any failure of the lookup, such as a missing key, is wrapped in a
                    // BusinessException carrying this code.
                    throw new BusinessException("CE15065", ex);
                }
            }
        }

        public static string ScheduleTime
        {
            get
            {
                string scheduleTime = "06:00:00";
                try
                {
                    // If the lookup throws, the 06:00:00 default is kept; a stored null is
                    // returned as null.
                    scheduleTime = AppSettings["SCHEDULETIME"];
                }
                catch
                {
                }
                return scheduleTime;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.NotDefinedSettings;
                try
                {
                    // Convert.ToInt32 turns a null value into 0, and a non-numeric value throws
                    // and leaves NotDefinedSettings; so "2" gives level 2 and "abc" gives
                    // NotDefinedSettings.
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
