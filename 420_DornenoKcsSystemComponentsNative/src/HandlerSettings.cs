using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SystemComponents.Native
{
	/// <summary>
	/// Specify the settings class.
	/// </summary>
	public static class HandlerSettings
	{
		static IDictionary<string, string> _settings;

		/// <summary>
		/// Settings of the supplier :AppSettings->clear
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
		/// Fills settings.
		/// Use settings int his method and refer to is to be dynamic:
		/// Only by refreshs the settings, we can access to new settings after the service initialisation.
		/// </summary>
		public static void FillSettings()
		{
			_settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.SystemComponents.Native");
		}

		/// <summary>
		/// Refreshesh the settings for apps.
		/// </summary>
		public static void RefreshAppSettings()
		{
			LoggingLevel tmpLoggingLevel = LoggingLevel;

			if (_settings != null)
			{
				FillSettings();

				XmlFunctions.ChangeLoggingLevel(tmpLoggingLevel, LoggingLevel, "logging.config", "");
			}
		}

		#region default settings

		/// <summary>
		/// Gets the time for which the scheduler must be successively activated.
		/// </summary>
        public static string ScheduleTime
        {
            get
            {
                string scheduletime = string.Empty;

                try
                {
                    scheduletime = AppSettings["SCHEDULETIME"];
                }
                catch
                {
                }

                return scheduletime;
            }
        }

		/// <summary>
		/// Gets the RebusSagaDataCleanupInterval in days.
		/// </summary>
		internal static int SagaDataCleanupInterval
		{
			get
			{
                int cleanupInterval = 30;

                try
                {
                    int parsedInterval;
                    if (int.TryParse(AppSettings["SAGADATACLEANUPINTERVAL"], out parsedInterval))
                    {
                        cleanupInterval = parsedInterval;
                    }
                }
                catch
                {
				}

                return cleanupInterval;
            }
		}

		/// <summary>
		/// Gets the time for which the scheduler must be activated to clean up the old files
		/// </summary>
		public static string ScheduleTimeForCleanupFile
		{
			get
			{
                string scheduleTimeForCleanupFile = string.Empty;

                try
                {
                    scheduleTimeForCleanupFile = AppSettings["SCHEDULETIMEFORCLEANUPFILE"];
                }
                catch
                {
                }

				return scheduleTimeForCleanupFile;
			}
		}

		/// <summary>
		/// Indicate Logging level.
		/// </summary>
		internal static LoggingLevel LoggingLevel
		{
			get
			{
				LoggingLevel loggingLevel = default(LoggingLevel);

				try
				{
					loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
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
