/*
 * Holds this handler's settings in a static dictionary, loaded lazily from ConfigurationSettings
 * under the handler name Dorneno.Kcs.Phone.Cisco, and exposes typed getters over its keys. The
 * first read of AppSettings loads the dictionary. RefreshAppSettings reloads it and passes the old
 * and new logging levels to XmlFunctions.ChangeLoggingLevel. The string getters turn any lookup
 * failure into a BusinessException, while the logging, heartbeat flag and interval getters swallow
 * errors and fall back to a default.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using log4net;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Phone.Cisco
{
    public static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// Loads on first read when nothing is stored. The setter replaces the dictionary outright,
        /// and setting it to null makes the next read load again.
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
            set
            {
                _settings = value;
            }
        }

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Phone.Cisco");
        }
        public static void RefreshAppSettings()
        {
            // Read before reloading so that both levels are known. This read goes through
            // AppSettings, which loads the settings first if none are loaded.
            LoggingLevel oldLevel = LoggingLevel;

            if (_settings == null)
            {
                return;
            }

            FillSettings();

            Dorneno.Kcs.Core.Global.XmlFunctions.ChangeLoggingLevel(oldLevel, LoggingLevel, "logging.config", "");
        }

        internal static string FinesseUrl
        {
            get
            {
                string url;
                try
                {
                    // Any exception from the lookup, such as a missing key in a Dictionary, is
                    // rethrown as a BusinessException with code CE15076, with the original as the
                    // inner exception. XmppDomainName and XmppServerName follow the same pattern.
                    url = AppSettings["FINESSEURL"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15076", e);
                }
                return url;
            }
        }

        internal static string XmppDomainName
        {
            get
            {
                string url;
                try
                {
                    url = AppSettings["XMPPDOMAINNAME"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15076", e);
                }
                return url;
            }
        }

        internal static string XmppServerName
        {
            get
            {
                string url;
                try
                {
                    url = AppSettings["XMPPSERVERNAME"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15076", e);
                }
                return url;
            }
        }
        
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel ll = LoggingLevel.Off;
                try
                {
                    // Any failure, including a missing or non-numeric value, leaves Off.
                    ll = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }
                return ll;
            }
        }

        internal static bool EnableHeartbeat
        {
            get
            {
                bool value = false;
                try
                {
                    // A missing, unreadable or non-boolean value gives false.
                    Boolean.TryParse(AppSettings["ENABLEHEARTBEAT"], out value);
                }
                catch { }
                return value;
            }
        }

        internal static int HeartbeatInterval
        {
            get
            {
                int value = 50;
                try
                {
                    // TryParse writes 0 on failure, so 50 is restored explicitly. A lookup
                    // exception skips TryParse and also leaves 50.
                    if (!int.TryParse(AppSettings["HEARTBEATINTERVAL"], out value))
                    {
                        value = 50;
                    }
                }
                catch { }
                return value;
            }
        }
    }
}
