/*
 * Keeps a static, lazily loaded dictionary of this handler's settings and exposes typed accessors
 * over it. The first read of AppSettings loads the dictionary through
 * ConfigurationSettings.GetSettingsForHandler for the handler's namespace. Later reads reuse it
 * until FillSettings or RefreshAppSettings replaces it. RefreshAppSettings reloads the settings
 * and passes the logging level from before and after the reload to XmlFunctions.ChangeLoggingLevel
 * for "logging.config".
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Lync
{
    internal class HandlerSettings
    {
        /// <summary>
        /// Stays null until the first load; a null value is what makes the AppSettings getter call
        /// FillSettings.
        /// </summary>
        private static IDictionary<string, string> _settings;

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
        /// Replaces the whole dictionary, so entries removed from the source disappear and are not
        /// merged with the old values.
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Employees.Lync");
        }


        public static void RefreshAppSettings()
        {
            // Read before the reload so the old level can be compared with the new one.
            var oldLogLevel = LoggingLevel;

            if (_settings == null)
            {
                return;
            }

            FillSettings();

            // LoggingLevel is read again here, after FillSettings, so the second argument reflects
            // the reloaded values.
            XmlFunctions.ChangeLoggingLevel(oldLogLevel, LoggingLevel, "logging.config", "");
        }

        public static bool IsHandlerEnabled
        {
            get
            {
                bool isHandlerEnabled;
                // bool.TryParse ignores case, so "FALSE" gives false. An empty or "0" value fails
                // to parse and falls through to true.
                if (!bool.TryParse(AppSettings["HANDLERENABLED"], out isHandlerEnabled))
                {
                    isHandlerEnabled = true;
                }
                return isHandlerEnabled;
            }
        }
        public static bool EmployeePicture
        {
            get
            {
                bool isEmployeePictureenabled;
                if (!bool.TryParse(AppSettings["EMPLOYEEPICTURE"], out isEmployeePictureenabled))
                {
                    isEmployeePictureenabled = true;
                }
                return isEmployeePictureenabled;
            }
        }

        public static string UserDomain
        {
            get { return AppSettings["USERDOMAIN"]; }
        }

        public static string UserName
        {
            get { return AppSettings["USERNAME"]; }
        }

        public static string Password
        {
            get { return AppSettings["PASSWORD"]; }
        }

        public static string Useruri
        {
            get { return AppSettings["USERURI"]; }
        }

        public static string Serverfqdn
        {
            get { return AppSettings["SERVERFQDN"]; }
        }

        public static int UpdateTimeInterval
        {
            get
            {
                int result;
                // When parsing fails, result keeps 0; for example "" or "2.5" both return 0.
                int.TryParse(AppSettings["UPDATETIMEINTERVAL"], out result);
                return result;
            }
        }
        public static string ScheduleTime
        {
            get { return AppSettings["SCHEDULETIME"]; }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var result = LoggingLevel.None;

                try
                {
                    // Convert.ToInt32 turns a null string into 0. A non-numeric string throws, and
                    // the empty catch leaves the result as None. The cast accepts any integer,
                    // including ones that are not named enum members.
                    result = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }

                return result;
            }
        }
    }
}
