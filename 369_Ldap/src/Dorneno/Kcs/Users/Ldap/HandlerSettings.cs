namespace Dorneno.Kcs.Users.Ldap
{
    using System;
    using System.Collections.Generic;

    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    /// The handler settings of this component (Fqdn <c>Dorneno.Kcs.Users.Ldap</c>), read once
    /// from the Native database and kept until a configuration update refreshes them.
    /// </summary>
    internal class HandlerSettings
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

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Users.Ldap");
        }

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

        /// <summary>Returns the setting, or null when it is not there.</summary>
        internal static string Get(string name)
        {
            string value;
            return AppSettings.TryGetValue(name, out value) ? value : null;
        }

        internal static int ResultPerResponse
        {
            get
            {
                int result;
                return int.TryParse(Get("RESULTPERRESPONSE"), out result) && result > 0 ? result : 2;
            }
        }

        internal static string ScheduleTime
        {
            get { return Get("SCHEDULETIME") ?? "19:00:00"; }
        }

        internal static string RequestDelayTime
        {
            get { return Get("REQUESTDELAYTIME"); }
        }

        internal static int PagingSize
        {
            get
            {
                int size;
                return int.TryParse(Get("PAGINGSIZE"), out size) ? size : 500;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel logLevel = default(LoggingLevel);
                try
                {
                    logLevel = (LoggingLevel)Convert.ToInt32(Get("LOGGINGLEVEL"));
                }
                catch
                {
                }
                return logLevel;
            }
        }
    }
}
