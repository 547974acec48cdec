using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Products.PHPKB
{
    /// <summary>
    /// All Handler settings needed to execute are stored in the App.config file.
    /// They can have sections described as handler FQDN or in other words "Namespace.ClassName"
    /// Once read these settings are all written into an IDictionary so the handler code can reference them
    /// </summary>
    internal static class HandlerSettings
    {
        /// <summary>
        /// Null means not loaded yet; AppSettings fills it on first read.
        /// </summary>
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                    FillSettings();
                return _settings;
            }
        }

        /// <summary>
        /// Read the base url for the database file
        /// </summary>
        internal static string BaseUrl
        {
            get
            {
                try
                {
                    // A missing key throws inside the dictionary and is rethrown as
                    // BusinessException CE15041, as are the username and password below.
                    return AppSettings["BASEURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15041", ex);
                }
            }
        }

        /// <summary>
        /// Read the username
        /// </summary>
        internal static string Username
        {
            get
            {
                try
                {
                    return AppSettings["USERNAME"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15041", ex);
                }
            }
        }

        /// <summary>
        /// Read the password
        /// </summary>
        internal static string Password
        {
            get
            {
                try
                {
                    return AppSettings["PASSWORD"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15041", ex);
                }
            }
        }

        /// <summary>
        /// Read the setting whether or not to set the returned products score to 100 or 90%
        /// </summary>
        public static bool ShowFullScoreProducts
        {
            get
            {
                bool showFullScore = false;
                try
                {
                    // A missing or unparsable value gives false.
                    bool.TryParse(AppSettings["SHOWFULLSCOREPRODUCTS"], out showFullScore);
                }
                catch
                {
                    /* Do nothing */
                }
                return showFullScore;
            }
        }

        /// <summary>
        /// Read the maximum number of products needing to be returned every loop of the webservice
        /// </summary>
        internal static int ResultPerResponse
        {
            get
            {
                // A missing or invalid value falls back to 20 results.
                int result = 20;
                try
                {
                    result = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                    /* Do nothing */
                }
                return result;
            }
        }

        /// <summary>
        /// Read the location of the datasource
        /// </summary>
        public static string SourceLocation
        {
            get
            {
                var location = string.Empty;
                try
                {
                    location = AppSettings["SOURCELOCATION"];
                }
                catch
                {
                    /* Do nothing */
                }
                return location;
            }
        }

        /// <summary>
        /// Gets the logging level.
        /// </summary>
        /// <value>
        /// The logging level.
        /// </value>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var loggingLevel = LoggingLevel.Off;
                try
                {
                    // A missing or invalid value leaves logging disabled.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                    /* Do nothing */
                }
                return loggingLevel;
            }
        }

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Products.PHPKB");
        }

        /// <summary>
        /// Refresh AppSettings with new settings from database if anything has changed from last fetch
        /// </summary>
        public static void RefreshAppSettings()
        {
            // The current level is captured before the reload so the change can be applied
            // afterwards.
            var initialLoggingLevel = LoggingLevel;


            // Settings that were never loaded are not loaded here; the next read loads them
            // lazily.
            if (_settings == null)
            {
                return;
            }

            // Only refresh the settings when the settings have been read earlier, using the lazy instantiation
            FillSettings();

            Core.Global.XmlFunctions.ChangeLoggingLevel(initialLoggingLevel, LoggingLevel, "logging.config");
        }
    }
}
