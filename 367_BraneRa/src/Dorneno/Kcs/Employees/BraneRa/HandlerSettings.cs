/*
 * Caches this handler's configuration as a static string dictionary, loaded lazily on first access
 * to AppSettings from GetSettingsForHandler for the "Dorneno.Kcs.Employees.BraneRa" namespace.
 * Typed properties read individual keys from that dictionary. RefreshAppSettings reloads it after
 * a configuration change and passes the old and new logging levels to
 * XmlFunctions.ChangeLoggingLevel for "logging.config".
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.BraneRa
{
    internal  class HandlerSettings
    {
        /// <summary>
        /// The field stays null until the first AppSettings read or FillSettings call. The field
        /// has no locking.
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
        }

        internal static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Employees.BraneRa");
        }

        internal static void RefreshAppSettings()
        {
            // The previous level is captured before reloading, because afterwards LoggingLevel
            // would already return the new value.
            LoggingLevel prevLevel = LoggingLevel;
            if (_settings == null)
            {
                return;
            }

            FillSettings();
            XmlFunctions.ChangeLoggingLevel(prevLevel, LoggingLevel,
                "logging.config", "");
        }

        internal static string BaseUrl
        {
            get { return AppSettings["BASEURL"]; }
        }

        internal static string FetchListUrl
        {
            get { return AppSettings["FETCHLISTURL"]; }
        }

        internal static string UserName
        {
            get { return AppSettings["USERNAME"]; }
        }
        internal static string Password
        {
            get { return AppSettings["PASSWORD"]; }
        }
        internal static string ScheduleTime
        {
            get { return AppSettings["SCHEDULETIME"]; }
        }
        internal static string StartupTime
        {
            get { return AppSettings["STARTUPTIME"]; }
        }
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel level = LoggingLevel.None;

                try
                {
                    // Any exception from the lookup or conversion leaves the level at None. A null
                    // value converts to 0.
                    level = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return level;
            }
        }




    }
}
