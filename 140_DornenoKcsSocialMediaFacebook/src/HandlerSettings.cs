 /*
  * Caches this handler's configuration in static fields, loading it on first use of AppSettings or
  * FacebookSettings, and exposes typed settings parsed from it with fallback values when a key is
  * missing or its text does not parse. RefreshAppSettings reloads the cache and passes the old and
  * new logging levels to XmlFunctions.ChangeLoggingLevel for the logging.config file.
  */
 namespace Dorneno.Kcs.SocialMedia.Facebook
{
    using System.Collections.Generic;
    using Configuration;
    using Core.Global;

    internal static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        private static FacebookSettings _facebookSettings;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // Loads on first access; FillSettings sets both cached fields, so this also fills
                // FacebookSettings when the settings are non-empty.
                if (_settings == null)
                {
                    FillSettings();
                }

                return _settings;
            }
        }

        internal static FacebookSettings FacebookSettings
        {
            get
            {
                if (_facebookSettings == null)
                {
                    // FacebookSettings stays null when the loaded settings are empty, so each
                    // later access loads again.
                    FillSettings();
                }

                return _facebookSettings;
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                // Defensive progrmmaing tip: Default Value if some exception occures
                int pageSize = 20;
                try
                {
                    // A missing key, null settings or bad text all throw here and leave 20.
                    pageSize = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }

                catch
                {
                }

                return pageSize;
            }
        }

        internal static int LastNoOfDays
        {
            get
            {
                // Defensive progrmmaing tip: Default Value if some exception occures
                int LastNoOfDay = 0;
                try
                {
                    int.TryParse(AppSettings["FETCHMESSAGEBYLASTNOOFDAYS"], out LastNoOfDay);
                }
                catch
                {
                }
                // Example: "12" gives 12, "40" gives 5, and unparseable text leaves 0 and so gives
                // 5.
                if (LastNoOfDay >= 35 || LastNoOfDay == 0)
                {
                    LastNoOfDay = 5;
                }
                return LastNoOfDay;
            }
        }

        internal static int LastNoOfDaysOfPublishedMessage
        {
            get
            {
                // Defensive progrmmaing tip: Default Value if some exception occures
                int LastNoOfDay = 0;
                try
                {
                    int.TryParse(AppSettings["FETCHPUBLISHEDMESSAGEBYLASTNOOFDAYS"], out LastNoOfDay);
                }

                catch
                {
                }
                // Same range rule as LastNoOfDays.
                if (LastNoOfDay >= 35 || LastNoOfDay == 0)
                {
                    LastNoOfDay = 5;
                }
                return LastNoOfDay;
            }
        }

        internal static int AutoUpdateTimeDuration
        {
            get
            {
                // Defensive progrmmaing tip: Default Value if some exception occures
                int duration = 0;
                try
                {
                    int.TryParse(AppSettings["AUTOUPDATETIMEDURATION"], out duration);
                }
                catch
                {
                }

                // Zero, negative or unparseable values give 30000.
                if (duration <= 0)
                {
                    duration = 30000;
                }

                return duration;
            }
        }

        internal static string ChatEndMessage
        {
            get
            {
                string chatEndMessage = string.Empty;
                try
                {
                    chatEndMessage = System.Convert.ToString(AppSettings["CHATENDMESSAGE"]);
                }
                catch
                {
                }
                return chatEndMessage;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                // Defensive progrmmaing tip: Default Value if some exception occures
                LoggingLevel logLevel = LoggingLevel.Off;
                try
                {
                    // The key read here is LoggingLevel; a missing key or a failed conversion
                    // leaves Off.
                    logLevel = (LoggingLevel)System.Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return logLevel;
            }
        }

        private static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.SocialMedia.Facebook");

            // Pages are built only from a non-empty settings dictionary.
            if (_settings != null && _settings.Count > 0)
            {
                _facebookSettings = new FacebookSettings(_settings["CONFIGUREFACEBOOKPAGES"]);
            }
        }

        internal static void RefreshAppSettings()
        {
            // Read before reloading so ChangeLoggingLevel gets the level in force before the
            // reload; this read goes through AppSettings, which loads the settings if they were
            // never loaded, so the null check below returns only when that load gave null or
            // failed.
            LoggingLevel tempLogLevel = LoggingLevel;

            if (_settings == null)
            {
                return;
            }

            FillSettings();

            XmlFunctions.ChangeLoggingLevel(tempLogLevel, LoggingLevel, "logging.config", "");
        }
    }
}
