/*
 * Loads the phone CSTA handler's key/value settings lazily and exposes them as typed properties.
 * FillSettings reads the handler's own section, then adds an ISAVAILABILITYCOMPONENTENABLED entry
 * copied from the Availability section's HANDLERENABLED value, defaulting to "False" when that
 * section or key is absent. Every property reads through AppSettings, so the first property access
 * triggers the load; RefreshAppSettings reloads only after that first load and reapplies the
 * logging level. Failure handling differs: PBX values wrap lookup errors in a BusinessException,
 * credentials and the license folder fall back to an empty string, and booleans parse to false
 * when the text is not a boolean.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;


namespace Dorneno.Kcs.Phone.Csta
{
    internal static class HandlerSettings
    {
        /// <summary>
        /// Null until FillSettings runs; the AppSettings getter uses null as the not-yet-loaded
        /// marker.
        /// </summary>
        private static IDictionary<string, string> _settings;
        #region Properties
        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                    FillSettings();
                return _settings; 
            } 
        }
        #endregion Properties
        #region Methods
        /// <summary>
        /// Sets _settings to what the configuration returns for this handler's section, then adds
        /// the derived availability flag to that same dictionary.
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Phone.Csta");
            var availabilitySettings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Availability.Csta");

            string handlerEnabled = "False";
            //Get availability component status
            if(availabilitySettings != null && availabilitySettings.ContainsKey("HANDLERENABLED"))
            {
                handlerEnabled = availabilitySettings["HANDLERENABLED"];
            }
            _settings.Add("ISAVAILABILITYCOMPONENTENABLED", handlerEnabled);
        }

        /// <summary>
        /// Does nothing before the first load. The level is read before reloading so
        /// ChangeLoggingLevel gets both values, e.g. old 2 and new 4 after the configured value
        /// changed.
        /// </summary>
        public static void RefreshAppSettings()
        {
            LoggingLevel oldLvl = LoggingLevel;
            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(oldLvl, LoggingLevel, "logging.config", "");
            }
        }
        #endregion Methods
        #region HandlerSpecificKeys
        internal static string PbxIPAddress
        {
            get
            {
                try
                {
                    return AppSettings["PBXIPADDRESS"];
                }
                catch (Exception ex)
                {

                    throw new BusinessException("CE15076", ex);
                }
            }
        }
        /// <summary>
        /// int.TryParse leaves port at 0 when PBXPORT is not a number, so such a value returns 0
        /// instead of throwing; only the lookup itself raises the BusinessException.
        /// </summary>
        internal static int PbxPort
        {
            get
            {
                int port;
                try
                {
                    int.TryParse(AppSettings["PBXPORT"], out port);
                    
                }
                catch (Exception ex)
                {

                    throw new BusinessException("CE15076", ex);
                }
                return port;
            }
        }
        internal static string PbxType
        {
            get
            {
                try
                {
                    return AppSettings["PBXTYPE"];

                }
                catch (Exception ex)
                {

                    throw new BusinessException("CE15076", ex);
                }
            }
        }

        /// <summary>
        /// bool.TryParse accepts "True" or "false" in any letter case; any other text yields false.
        /// </summary>
        internal static bool EnablePhoneStatusMonitoring
        {
            get
            {
                bool enablePhoneStatus;
                bool.TryParse(AppSettings["ENABLEPHONESTATUS"], out enablePhoneStatus);
                return enablePhoneStatus;
            }

        }

        /// <summary>
        /// Reads the entry FillSettings derived from the Availability section; without that section
        /// it holds "False", so this returns false.
        /// </summary>
        internal static bool IsAvailabilityComponentEnabled
        {
            get
            {
                bool handlerEnabled;
                bool.TryParse(AppSettings["ISAVAILABILITYCOMPONENTENABLED"], out handlerEnabled);
                return handlerEnabled;
            }
        }

        /// <summary>
        /// Splits the pipe-separated AGENTLIST value, e.g. "101|102" becomes ["101", "102"]; an
        /// empty or null value gives an empty list. A new list is built on every access.
        /// </summary>
        internal static List<string> AgentList
        {
            get
            {
                List<string> agentList = new List<string>();
                string agentListEntry = AppSettings["AGENTLIST"];
                if (!string.IsNullOrEmpty(agentListEntry))
                {
                    agentList = agentListEntry.Split(new char[] { '|' }).ToList();
                }

                return agentList;
            }

        }

        internal static string AgentBusyNumber
        {
            get
            {
                return AppSettings["AGENTBUSYNUMBER"];
            }
        }


        internal static string AgentAvailableNumber
        {
            get
            {
                return AppSettings["AGENTAVAILABLENUMBER"];
            }
        }

        internal static string ScheduleTime
        {
            get
            {
                return AppSettings["SCHEDULETIME"];
            }
        }

        /// <summary>
        /// Converts the stored text to an int and casts it to the enum; any failure, including a
        /// missing key, returns the enum's default value.
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel lvl = default(LoggingLevel);
                try
                {
                    lvl = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                { }
                return lvl;
            }
        }
        /// <summary>
        /// Any exception during the lookup is swallowed and the empty string is returned instead.
        /// </summary>
        internal static string ACSEAssociationUsername
        {
            get
            {
                string username = string.Empty;
                try
                {
                    username = AppSettings["ACSEASSOCIATIONUSERNAME"];
                }
                catch
                {

                }

                return username;
            }
        }
        internal static string ACSEAssociationPassword
        {
            get
            {
                string password = string.Empty;
                try
                {
                    password = AppSettings["ACSEASSOCIATIONPASSWORD"];
                }
                catch
                {

                }

                return password;
            }
        }
        /// <summary>
        /// As with the credentials, a failed lookup returns an empty string.
        /// </summary>
        internal static string LicenseFolder
        {
            get
            {
                string licensePath = string.Empty;
                try
                {
                    licensePath = AppSettings["LICENSEFILEFOLDER"];
                }
                catch
                {

                }

                return licensePath;
            }
        }

        /// <summary>
        /// Same pipe-separated parsing as AgentList; PhoneStatusHelper passes this list when
        /// choosing which extensions to monitor.
        /// </summary>
        internal static List<string> MonitoringAgentList
        {
            get
            {
                List<string> agentList = new List<string>();
                string agentListEntry = AppSettings["MONITORINGAGENTLIST"];
                if (!string.IsNullOrEmpty(agentListEntry))
                {
                    agentList = agentListEntry.Split(new char[] { '|' }).ToList();
                }

                return agentList;
            }

        }
        #endregion HandlerSpecificKeys
    }
}
