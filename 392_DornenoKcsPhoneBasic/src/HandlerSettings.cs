/*
 * Gives typed, read-only access to this handler's stored settings. The settings dictionary is
 * fetched on first use and cached. RefreshAppSettings reloads it and passes the old and new
 * logging levels to the logging configuration. Each property falls back to a fixed default when
 * the lookup or conversion fails.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.Basic
{
    internal static class HandlerSettings
    {
        /// <summary>
        /// Cache shared by all properties. It stays null until the first read of AppSettings.
        /// </summary>
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // If the fetch returns null, the cache stays null and the next read fetches again.
                if (_settings == null)
                {
                    FillSettings();
                }

                return _settings;
            }
        }

        internal static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Phone.Basic");
        }

        internal static void RefreshAppSettings()
        {
            // Read before reloading so the previous level can be handed to ChangeLoggingLevel
            // together with the new one.
            LoggingLevel loggingLevel = HandlerSettings.LoggingLevel;
            // If nothing has been loaded yet, there is nothing to refresh; the next read of
            // AppSettings loads fresh values anyway.
            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(loggingLevel, HandlerSettings.LoggingLevel, "logging.config", "");
            }

        }

        internal static string PortNumber
        {
            get
            {
                string value = "23456";

                // A missing key or a null dictionary throws here and is swallowed, leaving the
                // default. A key that holds null returns null.
                try
                {
                    value = AppSettings["PORTNUMBER"];
                }
                catch
                {
                }

                return value;
            }
        }

        internal static IntegrationType IntegrationType
        {
            get
            {
                IntegrationType value = IntegrationType.None;

                try
                {
                    // Convert.ToInt32(null) gives 0, which is then cast. Non-numeric text such as
                    // "abc" throws and leaves None.
                    value = (IntegrationType)Convert.ToInt32(AppSettings["INTEGRATIONTYPE"]);
                }
                catch
                {
                }

                return value;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                Dorneno.Kcs.Core.Global.LoggingLevel value = LoggingLevel.Off;

                try
                {
                    value = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }

                return value;
            }
        }

        internal static bool AllowCallFromExtension
        {
            get
            {

                bool value = true;

                try
                {
                    // "TRUE" or "true" parse. Other text, such as "yes", throws and keeps the
                    // default true, while a null value converts to false.
                    value = Convert.ToBoolean(AppSettings["ALLOWCALLFROMEXTENSION"]);
                }
                catch
                {
                }
                return value;
            }
        }

        internal static string IgnoreCallFromNumberStartWith
        {
            get
            {

                string value = "";

                try
                {
                    value = AppSettings["IGNORECALLFROMNUMBERSTARTWITH"];
                }
                catch
                {
                }

                return value;
            }
        }
    }
}
