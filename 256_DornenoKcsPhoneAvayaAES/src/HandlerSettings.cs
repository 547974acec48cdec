using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.AvayaAES
{
    /// <summary>
    /// Lazily loaded view of this handler's settings (the defaults in DefaultConfigurationSettings),
    /// as the sibling connectors read theirs.
    /// </summary>
    internal static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;
        private static Dictionary<string, string> _vdnNumbers;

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
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Phone.AvayaAES");
        }

        public static void RefreshAppSettings()
        {
            LoggingLevel currentLogSetting = LoggingLevel;
            if (_settings == null)
                return;

            _vdnNumbers = null;
            FillSettings();
            XmlFunctions.ChangeLoggingLevel(currentLogSetting, LoggingLevel, "logging.config", "");
        }

        /// <summary>The AES server (DMCC service) address and port.</summary>
        internal static string ServerIP
        {
            get { return AppSettings["SERVERIP"]; }
        }

        internal static int ServerPort
        {
            get
            {
                int port;
                int.TryParse(AppSettings["SERVERPORT"], out port);
                return port;
            }
        }

        internal static bool UseSsl
        {
            get
            {
                bool useSsl;
                bool.TryParse(AppSettings["USESSL"], out useSsl);
                return useSsl;
            }
        }

        internal static string ApplicationName
        {
            get { return AppSettings["APPLICATIONNAME"]; }
        }

        internal static string UserName
        {
            get { return AppSettings["USERNAME"]; }
        }

        internal static string UserPassword
        {
            get { return AppSettings["USERPASSWORD"]; }
        }

        internal static string ProtocolVersion
        {
            get { return AppSettings["PROTOCOLVERSION"]; }
        }

        internal static int SessionCleanupDelay
        {
            get
            {
                int delay;
                int.TryParse(AppSettings["SESSIONCLEANUPDELAY"], out delay);
                return delay;
            }
        }

        internal static int SessionDuration
        {
            get
            {
                int duration;
                int.TryParse(AppSettings["SESSIONDURATION"], out duration);
                return duration;
            }
        }

        /// <summary>The switch connection name that device ids carry (number:switch::0).</summary>
        internal static string SwitchName
        {
            get { return AppSettings["SWITCHNAME"]; }
        }

        internal static string AllowedExtensions
        {
            get { return AppSettings["ALLOWEDEXTENSIONS"]; }
        }

        internal static bool EnablePhoneStatusMonitoring
        {
            get
            {
                bool enablePhoneStatusMonitoring;
                bool.TryParse(AppSettings["ENABLEPHONESTATUS"], out enablePhoneStatusMonitoring);
                return enablePhoneStatusMonitoring;
            }
        }

        internal static bool IsAvailabilityComponentEnabled
        {
            get
            {
                bool enabled;
                bool.TryParse(AppSettings["ISAVAILABILITYCOMPONENTENABLED"], out enabled);
                return enabled;
            }
        }

        internal static string ScheduleTime
        {
            get { return AppSettings["SCHEDULETIME"]; }
        }

        internal static List<string> MonitoringAgentList
        {
            get
            {
                string agentList = AppSettings["MONITORINGAGENTLIST"];
                return string.IsNullOrEmpty(agentList) ? new List<string>() : agentList.Split('|').ToList();
            }
        }

        /// <summary>
        /// VDNNUMBERS holds one "name=number" a line; a called number is shown by its name.
        /// </summary>
        public static Dictionary<string, string> VDNNumbers
        {
            get
            {
                if (_vdnNumbers == null)
                {
                    _vdnNumbers = new Dictionary<string, string>();
                    string vdnNumbers = AppSettings["VDNNUMBERS"];
                    if (!string.IsNullOrEmpty(vdnNumbers))
                    {
                        foreach (string num in vdnNumbers.Split(Environment.NewLine.ToArray()))
                        {
                            var vdnEntry = num.Split('=');
                            if (vdnEntry.Length == 2)
                            {
                                _vdnNumbers[vdnEntry[1].Trim().ToLowerInvariant()] = vdnEntry[0].Trim();
                            }
                        }
                    }
                }

                return _vdnNumbers;
            }
        }

        public static string GetVDNName(string vdnNumber)
        {
            if (string.IsNullOrEmpty(vdnNumber))
                return vdnNumber;

            string vdnName;
            return VDNNumbers.TryGetValue(vdnNumber.Trim().ToLowerInvariant(), out vdnName) ? vdnName : vdnNumber.Trim();
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel logging = LoggingLevel.Info;
                try
                {
                    logging = (LoggingLevel)Convert.ToInt32(AppSettings["LOGGINGLEVEL"]);
                }
                catch
                {
                }

                return logging;
            }
        }
    }
}
