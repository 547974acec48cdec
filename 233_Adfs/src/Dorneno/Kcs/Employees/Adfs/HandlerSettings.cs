/*
 * Gives typed access to the stored settings of the handler named Dorneno.Kcs.Employees.Adfs. The
 * dictionary is loaded on the first read of AppSettings and kept in a static field until
 * RefreshAppSettings reloads it. Every property reads AppSettings afresh, so each returns the new
 * values after a reload. The numeric, boolean and logging properties parse the stored text with a
 * fallback instead of throwing on bad text, while ServerUrl, AadClientId, AadKey and ScheduleTime
 * return the raw text.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration;
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.GraphApi;
using System;
using System.Linq;

namespace Dorneno.Kcs.Employees.Adfs
{
    internal static class HandlerSettings
    {
        /// <summary>
        /// Null until the first read, then shared by all callers in the process.
        /// </summary>
        private static IDictionary<string, string> _settings = null;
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
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Employees.Adfs");
        }

        internal static void RefreshAppSettings()
        {
            // Read before reloading so ChangeLoggingLevel receives both the old and the new level
            // for logging.config.
            var currentLogLevel = LoggingLevel;

            if (_settings == null)
            {
                return;
            }

            FillSettings();

            XmlFunctions.ChangeLoggingLevel(currentLogLevel, LoggingLevel, "logging.config", "");
        }

        internal static int ResultPerResponse
        {
            get
            {
                int result = 20;
                try
                {
                    // A missing key or non-numeric text is swallowed and leaves 20, the same value
                    // as the default entry.
                    result = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch { }

                return result;
            }
        }

        internal static bool CacheOnStartup
        {
            get
            {
                // bool.TryParse ignores case and surrounding whitespace and leaves false on
                // failure, so the defaults TRUE and FALSE both parse.
                bool.TryParse(AppSettings["CACHEEMPLOYEEONSTARTUP"], out bool result);
                return result;
            }
        }
        
        internal static string ServerUrl
        {
            get
            {
                return AppSettings["SERVERURL"];
            }
        }

        internal static string AadClientId
        {
            get
            {
                return AppSettings["AADCLIENTID"];
            }
        }

        internal static string AadKey
        {
            get
            {
                return AppSettings["AADKEY"];
            }
        }

        internal static bool UPNAsEmailAddress
        {
            get
            {
                bool.TryParse(AppSettings["UPNASEMAILADDRESS"], out bool result);
                return result;
            }
        }

        internal static GraphConfig AdfsConfig
        {
            get
            {
                // Built anew on each read, so after a refresh the next GraphClient gets the new
                // URL and credentials.
                return new GraphConfig() { Url = ServerUrl, ClientId = AadClientId, ClientKey = AadKey };
            }
        }

        internal static List<string> SyncUserGroups
        {
            get
            {
                List<string> strArr = new List<string>();
                if (!string.IsNullOrEmpty(AppSettings["SYNCUSERGROUPS"]))
                {
                    // Split on ';' without trimming, so A; B yields the entry " B" (with a leading
                    // space), which does not match a group named B.
                    strArr = AppSettings["SYNCUSERGROUPS"].Split(';').ToList();
                }
                return strArr;
            }
        }

        internal static List<string> NNPUserGroups
        {
            get
            {
                List<string> strArr = new List<string>();
                if (!string.IsNullOrEmpty(AppSettings["NNPUSERGROUPS"]))
                {
                    strArr = AppSettings["NNPUSERGROUPS"].Split(';').ToList();
                }
                return strArr;
            }
        }

        internal static int AllowNumberOfDigitsForExtension
        {
            get
            {
                // TryParse leaves 0 when the text is not a number, and 0 means extensions are not
                // trimmed.
                if (!int.TryParse(AppSettings["ALLOWNUMBEROFDIGITSFOREXTENSION"], out int result))
                {
                    return result;
                }
                return result;
            }
        }

        internal static string ScheduleTime
        {
            get
            {
                return AppSettings["SCHEDULETIME"];
            }
        }

        internal static int RequestDelayTime
        {
            get
            {
                int result = 0;
                try
                {
                    // Text that is not a whole number leaves 0.
                    int.TryParse(AppSettings["REQUESTDELAYTIME"], out result);
                }
                catch { }

                return result;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel result = LoggingLevel.Off;
                try
                {
                    // Convert.ToInt32 returns 0 for a null string and throws on non-numeric text,
                    // which the catch turns into Off.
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
