/*
 * Keeps this handler's configuration as a dictionary, loaded on first use by handler name through
 * ConfigurationSettings, and exposes each setting as a typed static getter. RefreshAppSettings
 * reloads the dictionary under a lock, then passes the old and new logging levels and
 * logging.config to XmlFunctions.ChangeLoggingLevel. Text getters return stored strings unchanged;
 * the number, flag and level getters fall back to 0, false or Off when parsing fails.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.GTConnect
{
    internal static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        private static readonly object SettingsLock = new object();

        /// <summary>
        /// The field is copied once into a local, so a refresh that nulls _settings on another
        /// thread cannot make this return null. The second check inside the lock keeps FillSettings
        /// to a single call when several threads find the field empty together.
        /// </summary>
        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                var settings = _settings;
                if (settings == null)
                {
                    lock (SettingsLock)
                    {
                        if (_settings == null)
                        {
                            FillSettings();
                        }

                        settings = _settings;
                    }
                }

                return settings;
            }
        }

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Phone.GTConnect");
        }

        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel goes through AppSettings, which loads _settings if it is still
            // null. So the check below returns early only if the loader itself produced null.
            LoggingLevel origLogLevel = LoggingLevel;

            if (_settings == null)
            {
                return;
            }

            lock (SettingsLock)
            {
                _settings = null;
                FillSettings();
            }

            XmlFunctions.ChangeLoggingLevel(origLogLevel, LoggingLevel, "logging.config", "");
        }

        internal static string ApiUrl
        {
            get { return AppSettings["APIURL"]; }
        }

        internal static string UserName
        {
            get { return AppSettings["USERNAME"]; }
        }

        internal static string Password
        {
            get { return AppSettings["PASSWORD"]; }
        }

        internal static string WebHookUrl
        {
            get { return AppSettings["WEBHOOKURL"]; }
        }

        internal static int WebHookPortNumber
        {
            get
            {
                int portNumber;

                // TryParse leaves 0 on failure: "8080" gives 8080, and the empty default gives 0.
                int.TryParse(AppSettings["WEBHOOKPORTNUMBER"], out portNumber);
                return portNumber;
            }
        }

        internal static string ClientName
        {
            get { return AppSettings["CLIENTNAME"]; }
        }

        internal static string ClientToken
        {
            get { return AppSettings["CLIENTTOKEN"]; }
        }

        internal static string AllowedExtensions
        {
            get { return AppSettings["ALLOWEDEXTENSIONS"]; }
        }

        internal static bool EnablePhoneStatusMonitoring
        {
            get
            {
                bool enablephonestatus;
                // bool.TryParse ignores case and yields false on failure, so "True" or "TRUE"
                // turns monitoring on and empty text leaves it off.
                bool.TryParse(AppSettings["ENABLEPHONESTATUS"], out enablephonestatus);

                return enablephonestatus;
            }
        }

        /// <summary>
        /// apps check time values, example: 19:00:00
        /// </summary>
        internal static string ScheduleTime
        {
            get
            {
                return AppSettings["SCHEDULETIME"];
            }
        }
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var level = LoggingLevel.Off;
                try
                {
                    // Convert.ToInt32 turns null into 0 and throws on non-numeric text; any
                    // exception from the lookup or the conversion leaves the level at Off.
                    level = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                    //Ignore, and return the default logging level
                }
                return level;
            }
        }
    }
}
