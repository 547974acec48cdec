/*
 * Holds the handler's settings as a lazily loaded, process-wide dictionary and exposes typed views
 * of the entries the handler uses. AppSettings loads the dictionary on first read;
 * RefreshAppSettings reloads it and moves the logging configuration to the new level. Each
 * property reads the cached dictionary at call time, so a reload shows up on the next read.
 */
using log4net;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Phone.Hps
{
    internal static class HandlerSettings
    {
        /// <summary>
        /// Null until the first read through AppSettings or until FillSettings runs.
        /// </summary>
        static IDictionary<string, string> _settings;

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
            // Replaces the whole dictionary in one assignment; a caller that already holds the old
            // dictionary keeps using it.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Phone.Hps");
        }

        public static void RefreshAppSettings()
        {
            // Reads the old level before reloading the cache, so the logging config can be changed
            // from the old level to the new one.
            var loggingLevel = LoggingLevel;
            if (_settings == null)
            {
                return;
            }

            FillSettings();
            XmlFunctions.ChangeLoggingLevel(loggingLevel, LoggingLevel, "logging.config");
        }

        internal static string HpsIntegrationServer
        {
            get
            {
                try
                {
                    return AppSettings["HPSINTEGRATIONSERVER"];
                }
                catch (Exception ex)
                {
                    // Any lookup failure is rethrown as a BusinessException with code CE15069 and
                    // the original as inner exception; SendMessage catches it and returns false.
                    throw new BusinessException("CE15069", ex);
                }
            }
        }

        internal static int KcsHttpServerPortNumber
        {
            get
            {
                int kcsHttpServerPortNumber;
                try
                {
                    // The TryParse result is not checked: "8080" gives 8080 while "abc" gives 0;
                    // only the lookup itself can throw.
                    int.TryParse(AppSettings["KCSHTTPSERVERPORTNUMBER"], out kcsHttpServerPortNumber);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15069", ex);
                }
                return kcsHttpServerPortNumber;
            }
        }

        internal static bool EnablePhoneStatus
        {
            get
            {
                bool enablePhoneStatus;
                // No try here, so a lookup failure reaches the caller; bool.TryParse accepts True
                // or False in any letter case, and anything else, such as 1, gives false.
                bool.TryParse(AppSettings["ENABLEPHONESTATUS"], out enablePhoneStatus);
                return enablePhoneStatus;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.None;

                try
                {
                    // Any exception from the lookup or the conversion is swallowed and the level
                    // stays None; "2" gives (LoggingLevel)2, and with no range check an integer
                    // outside the enum is cast as it is.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                { }

                return loggingLevel;
            }
        }
    }
}
