using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.News.Rss
{
    /// <summary>Container for the settings of this handler</summary>
    internal static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        /// <summary>App settings, they need to be loaded via the FillSettings methiod</summary>
        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // Loaded lazily on first access; after that the cached dictionary is reused until
                // RefreshAppSettings replaces it.
                if (_settings == null)
                    FillSettings();
                return _settings;
            }
        }

        /// <summary>Url to the original NU.nl RSS feed</summary>
        public static string FeedUrls
        {
            get
            {
                string feedUrls = string.Empty;

                try
                {
                    // A missing key makes the dictionary throw, which is turned into business
                    // error CE15047.
                    feedUrls = AppSettings["FEEDURLS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15047", ex);
                }
                return feedUrls;
            }
        }


        public static string ConfiguredRssFeedUrls
        {
            get
            {
                string configuredfeedUrls = string.Empty;

                try
                {
                    configuredfeedUrls = AppSettings["CONFIGURERSSFEEDS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15047", ex);
                }
                return configuredfeedUrls;
            }
        }
       
        /// <summary>Internal function to get number of result per response</summary>
        internal static int ResultPerResponse
        {
            get
            {
                int ResultPerResponse = 20;

                try
                {
                    // Any parse failure or missing key keeps the default of 20.
                    ResultPerResponse = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                { }
                return ResultPerResponse;
            }
        }
        /// <summary>Internal function to get LoggingLevel</summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.NORMAL;

                try
                {
                    // Looks up "LoggingLevel" by this letter case; on any failure the level stays
                    // NORMAL.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                { }
                return loggingLevel;
            }
        }


        /// <summary>Fills the settings for this handler.</summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.News.Rss");

        }

        /// <summary>Called when Setting are updated</summary>
        public static void RefreshAppSettings()
        {
            // The old level is read before the reload so it can be compared with the new one
            // afterwards.
            LoggingLevel oldLoggingLevel = LoggingLevel;
            // Nothing is reloaded if the settings were never loaded; the first access will load
            // fresh values anyway.
            if (_settings != null)
            {
                FillSettings();
                // Update the Logging Level if requested
                XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, LoggingLevel, "logging.config", string.Empty);
            }
        }
    }
}
