/*
 * Loads this handler's configuration into a static dictionary through
 * ConfigurationSettings.GetSettingsForHandler and exposes each key as a typed property. Every
 * property reads through AppSettings, so the first read of any of them triggers the load.
 * RefreshAppSettings reloads the dictionary and passes the old and new logging levels to
 * XmlFunctions.ChangeLoggingLevel.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.Unexus
{
    internal  static class HandlerSettings
    {
        private static IDictionary<string, string> _settings = null;

        /// <summary>
        /// Lazily filled on first access and kept until RefreshAppSettings replaces it.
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
        }

        public static void FillSettings()
        {
            _settings = Dorneno.Kcs.Configuration.ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Phone.Unexus");
        }

        public static void RefreshAppSettings()
        {
            // The old level must be read before the settings are reloaded, because afterwards the
            // getter would already return the new value.
            LoggingLevel currentLevel = HandlerSettings.LoggingLevel;

            if (_settings == null)
            {
                return;
            }
            FillSettings();

            // Called on every reload, even when the level is unchanged.
            XmlFunctions.ChangeLoggingLevel(currentLevel,HandlerSettings.LoggingLevel);
        }

        #region Setting definitions

        internal static string ApiUrl
        {
            get
            {
                string res = AppSettings["APIURL"];
                
                if(!string.IsNullOrEmpty(res))
                {
                    // Every APIPath template starts with '/', so trailing slashes are removed to
                    // avoid a double slash when the two are joined; "base/" and "base//" both
                    // become "base".
                    res = res.TrimEnd('/');
                }
               

                return res;
            }
        }

        internal static string ApiKey
        {
            get
            {
                return AppSettings["APIKEY"];
            }
        }

        internal static int WebHookPortNumber
        {
            get
            {
                int number;
                // A null, empty or non-numeric value leaves number at 0.
                int.TryParse(AppSettings["WEBHOOKPORTNUMBER"], out number);
                return number;
            }
        }

        internal static string WebHookUniqueId
        {
            get
            {
                return AppSettings["WEBHOOKUID"];
            }
        }

        internal static string WebHookUrl
        {
            get
            {
                return AppSettings["WEBHOOKURL"];
            }
        }

        internal static bool EnablePhoneStatusMonitoring
        {
            get
            {
                // Always false; the value is not read from configuration.
                return false;
            }
        }

        internal static PhoneDeviceType DeviceType
        {
            get
            {
                PhoneDeviceType res = default(PhoneDeviceType);

                try
                {
                    // Convert.ToInt32 returns 0 for null, and a non-numeric value throws
                    // FormatException, which the empty catch turns into the enum default. Numbers
                    // are cast without a range check, so 99 yields an undefined PhoneDeviceType
                    // value.
                    res = (PhoneDeviceType)Convert.ToInt32(AppSettings["DEFAULTLOGINTYPE"]);
                }
                catch { }

                return res;
            }
        }


        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel res = default(LoggingLevel);

                try
                {
                    // Same conversion rules as DeviceType: null gives 0, a non-numeric string
                    // gives the default, and any other number is cast unchecked.
                    res = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }

                return res;
            }
        }

        #endregion 
    }
}
