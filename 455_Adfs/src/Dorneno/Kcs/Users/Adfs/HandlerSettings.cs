/*
 * Reads the handler's settings once into a shared static dictionary and exposes typed views of
 * them; each getter converts the raw string, and most fall back to a fixed value when the lookup
 * or the conversion fails. The dictionary is loaded lazily on first access through AppSettings and
 * replaced wholesale by FillSettings. RefreshAppSettings reloads it and then hands the old and new
 * logging levels to XmlFunctions.ChangeLoggingLevel for logging.config. AdfsConfig bundles three
 * of the values into the GraphConfig used to build the Graph client.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using System.Linq;
using Dorneno.Kcs.SupportClasses.GraphApi;

namespace Dorneno.Kcs.Users.Adfs
{
    class HandlerSettings
    {
        /// <summary>
        /// Shared by every getter; null until the first AppSettings read or FillSettings call.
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

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Users.Adfs");
        }

        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel goes through AppSettings, which loads the dictionary if needed,
            // so the old level comes from the settings in force before the reload replaces them.
            LoggingLevel nOldLogLevel = LoggingLevel;
            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(nOldLogLevel, LoggingLevel, "logging.config", "");
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                // Any exception from the lookup or from int.Parse, such as null or non-numeric
                // text, leaves 20.
                var resultPerResponse = 20;
                try
                {
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch { }
                return resultPerResponse;
            }
        }

        internal static bool CacheOnStartup
        {
            get
            {
                // There is no try here, so a lookup exception reaches the caller, while a value
                // that TryParse rejects yields false.
                bool cacheOnStartup;
                bool.TryParse(AppSettings["CACHEUSERONSTARTUP"],out cacheOnStartup);
                return cacheOnStartup;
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

        internal static GraphConfig AdfsConfig
        {
            get
            {
                var cfg = new GraphConfig
                    {
                        Url = ServerUrl,
                        ClientId = AadClientId,
                        ClientKey = AadKey
                    };
                return cfg;
            }
        }

        internal static List<string> SyncUserGroups
        {
            get
            {
                var syncUserGroups = new List<string>();
                var groupString = AppSettings["SYNCUSERGROUPS"];
                if (!string.IsNullOrEmpty(groupString))
                {
                    // Split keeps empty and untrimmed pieces: "A;;B " gives "A", "" and "B ", and
                    // GetAadUsers compares these to group names exactly.
                    syncUserGroups = groupString.Split(';').ToList();
                }
                return syncUserGroups;
            }
          
        }

        internal static string ScheduleTime
        {
            get
            {
                var scheduleTime = "19:00:00";
                try
                {
                    scheduleTime = AppSettings["SCHEDULETIME"];
                }
                catch{}
                return scheduleTime;
            }
        }

        internal static int RequestDelayTime
        {
            get
            {
                int requestDelayTime = 0;
                try
                {
                    // TryParse sets 0 on failure; the try only guards the dictionary lookup.
                    int.TryParse(AppSettings["REQUESTDELAYTIME"], out requestDelayTime);
                }
                catch { }
                return requestDelayTime;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var loggingLevel = LoggingLevel.NORMAL;
                try
                {
                    // Convert.ToInt32 accepts numeric text and turns null into 0. The cast keeps
                    // any integer even if LoggingLevel has no member for it. Any throw leaves
                    // NORMAL.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }
                return loggingLevel;
            }
        }

        internal static string LogonNameFormat
        {
            get
            {
                var logonNameFormat = "";
                try
                {
                    logonNameFormat = AppSettings["LOGONNAMEFORMAT"];
                }
                catch { }
                return logonNameFormat;
            }
        }

        internal static bool UPNAsLogonName
        {
            get
            {
                bool upnAsLogonName;
                bool.TryParse(AppSettings["UPNASLOGONNAME"], out upnAsLogonName);
                return upnAsLogonName;
            }
        }
    }
}
