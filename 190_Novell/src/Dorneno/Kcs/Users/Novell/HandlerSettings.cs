namespace Dorneno.Kcs.Users.Novell
{
    using System;
    using System.Collections.Generic;

    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    /// Stores the settings of the handler.
    /// </summary>
    internal class HandlerSettings
    {
        /// <summary>
        /// The app settings
        /// </summary>
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// The app settings
        /// </summary>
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

        /// <summary>
        /// Fills the settings.
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Users.Novell");
        }

        /// <summary>
        /// Refreshes the application settings.
        /// </summary>
        public static void RefreshAppSettings()
        {
            LoggingLevel oldLoggingLevel = LoggingLevel;

            if (_settings == null)
            {
                return;
            }

            FillSettings();

            XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, LoggingLevel, "logging.config", "");
        }

        /// <summary>
        /// Gets the schedule time.
        /// </summary>
        /// <value>The schedule time.</value>
        internal static string ScheduleTime
        {
            get
            {
                string schedule = "19:00:00";
                try
                {
                    schedule = AppSettings["SCHEDULETIME"];
                }
                catch
                {
                }

                return schedule;
            }
        }

        /// <summary>
        /// Gets the logging level.
        /// </summary>
        /// <value>The logging level.</value>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel logLevel = default(LoggingLevel);
                try
                {
                    logLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }

                return logLevel;
            }
        }
    }
}
