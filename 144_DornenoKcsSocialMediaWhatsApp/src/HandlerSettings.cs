/*
 * Caches the WhatsApp handler's settings in static fields. They are loaded lazily from
 * ConfigurationSettings, by the handler's namespace, the first time AppSettings or
 * WhatsAppSettings is read. The typed properties parse the cached strings on every read, and most
 * fall back to a default when parsing fails. FillSettings reloads both caches. RefreshAppSettings
 * reloads them too and then passes the old and new logging levels to
 * XmlFunctions.ChangeLoggingLevel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    internal static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;
        private static WhatsAppSettings _whatsAppSettings;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // If loading returns null, _settings stays null and every later read tries to load
                // again.
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                int result = 20;
                try
                {
                    // A missing key, a non-numeric value or an unloaded cache throws here, and the
                    // catch keeps 20.
                    result = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                    // ignored.
                }

                return result;
            }
        }

        internal static int WebHookPortNumber
        {
            get
            {
                int result;
                // TryParse leaves 0 when the value is empty or not a number, so the empty default
                // yields port 0.
                int.TryParse(AppSettings["WEBHOOKPORTNUMBER"], out result);
                return result;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel result = LoggingLevel.None;
                try
                {
                    result = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                    // ignored.
                }
                return result;
            }
        }

        internal static string MediaStorageUrl
        {
            get
            {
                return AppSettings["MEDIASTORAGEURL"];
            }
        }

        internal static string MediaStorageContainer
        {
            get
            {
                return AppSettings["MEDIASTORAGECONTAINER"];
            }
        }

        internal static string MediaStorageConnectionString
        {
            get
            {
                return AppSettings["MEDIASTORAGECONNECTIONSTRING"];
            }
        }

        internal static DateTime StartWorkingHour
        {
            get
            {
                // ParseExact with a time-only format fills in today's date, so both the parsed
                // value and this fallback fall on today. "09:30:00" gives today at 09:30, and a
                // value that fails the exact pattern leaves 09:00 today.
                DateTime result = DateTime.Today.Add(new TimeSpan(9, 0, 0));
                try
                {
                    result = DateTime.ParseExact(AppSettings["WORKINGHOURSTARTTIME"], "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                }
                catch { }
                return result;
            }
        }


        internal static DateTime EndWorkingHour
        {
            get
            {
                // Parsed the same way as StartWorkingHour, with 18:00 today as the fallback.
                DateTime result = DateTime.Today.Add(new TimeSpan(18, 0, 0));
                try
                {
                    result = DateTime.ParseExact(AppSettings["WORKINGHOURENDTIME"], "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                }
                catch { }
                return result;
            }
        }

        internal static WhatsAppSettings WhatsAppSettings
        {
            get
            {
                // _whatsAppSettings is set only when the loaded settings are non-empty. With no
                // settings, this reloads on every read and returns null.
                if (_whatsAppSettings == null)
                {
                    FillSettings();
                }
                return _whatsAppSettings;
            }
        }

        internal static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.SocialMedia.WhatsApp");
            // On a null or empty result _settings is replaced, but _whatsAppSettings keeps
            // whatever it held before.
            if (_settings != null && _settings.Any() == true)
            {
                _whatsAppSettings = new WhatsAppSettings(_settings["CONFIGUREWHATSAPPACCOUNTS"]);
            }
        }

        internal static void RefreshAppSettings()
        {
            // The old level is read before the cache is reloaded, so the logging change can compare
            // old against new.
            var oldLoggingLevel = LoggingLevel;

            // If the cache was empty, reading the old level above already attempted a load. This
            // return is taken only when that attempt also produced nothing, and no logging change
            // is made.
            if (_settings == null)
            {
                return;
            }

            FillSettings();

            XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, LoggingLevel);
        }
    }
}
