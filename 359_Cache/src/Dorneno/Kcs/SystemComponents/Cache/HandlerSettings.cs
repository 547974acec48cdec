/*
 * Holds the cache handlers' settings in a static dictionary that is loaded the first time
 * AppSettings is read and reloaded on refresh. The typed properties read single keys from that
 * dictionary and fall back to defaults. RefreshAppSettings compares the logging level before and
 * after a reload and passes both levels to XmlFunctions.ChangeLoggingLevel.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SystemComponents.Cache
{
    public static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        public static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null) FillSettings();
                return _settings;
            }
        }

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.SystemComponents.Cache");
        }

        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel goes through AppSettings, which loads the settings if they are
            // not loaded yet; this read has to come before FillSettings so that the old level is
            // captured.
            var oldLoggingLevel = LoggingLevel;
            if (_settings == null) return;
            FillSettings();
            XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, LoggingLevel, @"logging.config", "");
        }

        public static int CachePopularDeferTime
        {
            get
            {
                var value = 4;
                try
                {
                    // A missing key makes the indexer throw before TryParse runs, so the catch
                    // returns 4; text that does not parse, such as "abc", makes TryParse set the
                    // value to 0, which turns the popular-entity job off.
                    int.TryParse(AppSettings["CACHEPOPULARDEFERTIME"], out value);
                }
                catch
                {
                }

                return value;
            }
        }

        public static int CacheKewordPopularDeferTime
        {
            get
            {
                var value = 60;
                try
                {
                    // As with the popular defer time, a missing key keeps the default of 60, and
                    // text that does not parse gives 0.
                    int.TryParse(AppSettings["CACHEKEWORDPOPULARDEFERTIME"], out value);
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
                var value = Core.Global.LoggingLevel.Error;
                try
                {
                    // Any missing key or conversion failure leaves the level at Error.
                    value = (LoggingLevel)(System.Convert.ToInt32(AppSettings["LoggingLevel"]));
                }
                catch
                {
                }

                return value;
            }
        }
    }
}
