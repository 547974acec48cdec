/*
 * Exposes this handler's configuration values as typed properties read from a settings dictionary.
 * The dictionary is keyed by this namespace and loaded on first use. A malformed value either
 * raises a BusinessException or falls back to a default, depending on the property.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Sessions.Native
{
    public static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
        {
            // The first read fills the dictionary; later reads reuse it until FillSettings or
            // RefreshAppSettings reloads it.
            get { if (null == _settings) FillSettings(); return _settings; }
        }

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler(typeof(HandlerSettings).Namespace);
        }

        public static double DeleteOlderSessions
        {
            get
            {
                try
                {
                    double i = 0.00;
                    // Any lookup or parse failure, such as a missing key or text like "abc", is
                    // rethrown as BusinessException CE15050 with the original as its inner
                    // exception.
                    i = double.Parse(AppSettings["DELETEOLDERSESSIONS"]);

                    return i;

                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15050", ex);
                }
            }
        }
        public static bool isLocationBasedSessions
        {
            get
            {
                try
                {
                    var b = false;
                    // Unparseable text yields false; only a failing lookup reaches the catch.
                    bool.TryParse(AppSettings["LOCATIONBASEDSESSIONS"],out b);
                  
                    return b;

                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15050", ex);
                }
            }
        }
        internal static int ResultPerResponse
        {
            get
            {
                int resultPerResponse = 10;
                try
                {
                    // Falls back to 10 when the value is missing or is not an integer.
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch { }                

                return resultPerResponse;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.ERROR;
                try
                {
                    // Falls back to ERROR when the lookup or conversion throws; a null value
                    // converts to 0 and is cast as it is.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }

                return loggingLevel;
            }
        }
                
        public static void RefreshAppSettings()
        {
            // The level is read before reloading so the old and new levels can be compared. This
            // read also loads the settings if none are loaded yet, so the early return is taken
            // only when loading gave null.
            var currentLoggingLevel = LoggingLevel;
            if (null != _settings)
            {
                FillSettings();
            }
            else
            {
                return;
            }

            ///Here checking if something is changed in settings json then needs to update the config file as well.
            XmlFunctions.ChangeLoggingLevel(currentLoggingLevel, LoggingLevel, "logging.config");
        }



    }
}
