using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    /// <summary>
    /// Static class that contains the settings for the Twitter Service.
    /// </summary>
    internal static class HandlerSettings
    {
        #region · Properties ·

        private static IDictionary<string, string> _settings;
        private static TwitterSettings _twitterSettings;

        /// <summary>
        /// Application settings for the Twitter Service.
        /// </summary>
        internal static IDictionary<string, string> AppSettings
        {
            get {
                // Lazy load on first access; if the handler has no settings this stays null and
                // later reads retry the load.
                if (_settings == null) FillSettings();
                return _settings;
            }
        }

        /// <summary>
        /// TwitterSettings
        /// </summary>
        internal static TwitterSettings TwitterSettings
        {
            get
            {
                if (_twitterSettings == null) FillSettings();
                return _twitterSettings;
            }
        }

        #endregion

        #region · Methods ·

        /// <summary>
        /// Reads in the settings
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.SocialMedia.Twitter");
            // On a null or empty result _twitterSettings keeps its previous value (null on first
            // load), so TwitterSettings will call FillSettings again on every access.
            if (_settings != null && _settings.Count > 0)
            {
                // The indexer throws KeyNotFoundException if CONFIGURETWITTERACCOUNTS is missing
                // while other keys exist; nothing here catches it.
                _twitterSettings = new TwitterSettings(_settings["CONFIGURETWITTERACCOUNTS"]);
            }
        }

        /// <summary>
        /// Refreshes changed settings (if any)
        /// </summary>
        public static void RefreshAppSettings()
        {
            // The level is read before the reload so the old and new values can both be passed to
            // ChangeLoggingLevel below.
            var pastLogging = LoggingLevel;

            // Only reloads if settings were loaded before; if nothing was ever read, the next
            // property access loads them lazily instead.
            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(pastLogging, LoggingLevel, "logging.config", "");
            }
        }

        /// <summary>
        /// The amount of results per response from Twitter.
        /// </summary>
        public static int ResultPerResponse
        {
            get {
                var result = 20;

                // A missing key, null settings or a non-numeric value all fall back to 20.
                try
                {
                    result = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch { }

                return result;
            }
        }

        /// <summary>
        ///The consumer key (API Key) of your Twitter application (https://apps.twitter.com/app/).
        /// </summary>
        internal static string ConsumerAPIKey
        {
            get
            {
                var result = string.Empty;

                // Any failure, including a missing key or null settings, yields an empty string
                // instead of an exception.
                try
                {
                    result = AppSettings["CONSUMERAPIKEY"];
                }
                catch { }

                return result;
            }

        }

        /// <summary>
        /// The consumer secret key (API secret) of your Twitter application.
        /// </summary>
        internal static string ConsumerAPISecret
        {
            get
            {
                var result = string.Empty;

                try
                {
                    result = AppSettings["CONSUMERAPISECRET"];
                }
                catch { }

                return result;
            }
        }

        /// <summary>
        /// THE Access token of your Twitter user that is needed.
        /// </summary>
        internal static string AccessToken
        {
            get
            {
                var result = string.Empty;

                try
                {
                    result = AppSettings["ACCESSTOKEN"];
                }
                catch { }

                return result;
            }
        }

        /// <summary>
        /// The Access token seceret of your Twitter user.
        /// </summary>
        internal static string AccessTokenSecret
        {
            get
            {
                var result = string.Empty;

                try
                {
                    result = AppSettings["ACCESSTOKENSECRET"];
                }
                catch { }

                return result;
            }
        }

        /// <summary>
        /// The screen name of the specific Twitter user
        /// </summary>
        internal static string ScreenName
        {
            get
            {
                var result = string.Empty;

                try
                {
                    result = AppSettings["SCREENNAME"];
                }
                catch { }

                return result;
            }

        }

        /// <summary>
        /// The URL for the Search twitter button
        /// </summary>
        internal static string PublicSearchUrl
        {
            get
            {
                var result = string.Empty;

                try
                {
                    result = AppSettings["PUBLICSEARCHURL"];
                }
                catch { }

                return result;
            }
        }       

        /// <summary>
        /// Get the message which is set as the end of the Twitter Chat window
        /// </summary>
        internal static string ChatEndMessage
        {
            get
            {
                var result = string.Empty;

                try
                {
                    result = AppSettings["CHATENDMESSAGE"];
                }
                catch { }

                return result;
            }
        }

        /// <summary>
        /// Get the LoggingLevel
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                // Used when the key is missing or the settings cannot be read.
                var result = LoggingLevel.LogAllErrors;

                try
                {
                    // Convert.ToInt32 returns 0 for null, and any integer is cast without checking
                    // that it is a defined LoggingLevel value.
                    result = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }

                return result;
            }
        }

        /// <summary>
        /// The amount of time to wait before collecting direct messages for same user
        /// </summary>
        internal static string DirectMessageCachingTime
        {
            get
            {
                var result = string.Empty;

                try
                {
                    // Returned as raw text; the caller parses it, and an empty string means no
                    // value was read.
                    result = AppSettings["DIRECTMESSAGECACHINGTIME"];
                }
                catch { }

                return result;
            }
        }

    }
    #endregion
}
