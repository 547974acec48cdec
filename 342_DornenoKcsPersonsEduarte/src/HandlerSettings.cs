using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.Eduarte
{
    /// <summary>
    /// Implementation of <see cref="HandlerSettings"/> class
    /// </summary>
    internal static class HandlerSettings
    {
        /// <summary>
        /// Local variable storing application settings
        /// </summary>
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// Intended to initialize application settings from config file
        /// </summary>
        internal static IDictionary<string, string> AppSettings
        {
            // The null check is not locked, so concurrent first access can fill the settings more
            // than once.
            get
            {
                if (_settings == null)
                {
                    FillSettings();
                }

                return _settings;
            }
        }

        /// <summary>
        ///   Fills the application settings by retrieving the settings for this handler.
        /// </summary>
        internal static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Persons.Eduarte");
        }

        /// <summary>
        /// Refreshes the app settings.
        /// </summary>
        internal static void RefreshAppSettings()
        {
            // The old level is read first, which can itself load the settings before the null
            // check.
            var oldLoggingLevel = LoggingLevel;
            // Settings that were never loaded are not reloaded; they will load on first use
            // instead.
            if (_settings == null)
            {
                return;
            }
            FillSettings();

            // Applies a changed LOGGINGLEVEL to the logging configuration after the reload.
            XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, LoggingLevel, "logging.config", "");
        }

        /// <summary>
        /// Gets the APIURL.
        /// </summary>
        /// <value>
        /// The APIURL.
        /// </value>
        internal static string ApiUrl
        {
            // The dictionary indexer throws if the key is missing; unlike the other settings, this
            // one has no fallback.
            get { return AppSettings["APIURL"]; }
        }

        /// <summary>
        /// Gets the APIKEY.
        /// </summary>
        /// <value>
        /// The APIKEY.
        /// </value>
        internal static string ApiKey
        {
            get { return AppSettings["APIKEY"]; }
        }

        /// <summary>
        ///   Gets the Result Per Response
        /// </summary>
        internal static int ResultPerResponse
        {
            get
            {
                // Falls back to 20 when the setting is missing or not an integer.
                var resultPerResponse = 20;
                try
                {
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }catch { }

                return resultPerResponse;
            }
        }

        /// <summary>
        /// Gets the logging configured level.
        /// </summary>
        /// <value>
        /// The logging level.
        /// </value>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                // Falls back to Quiet when the setting is missing or not numeric.
                var loggingLevel = Core.Global.LoggingLevel.Off;

                try
                {
                    loggingLevel = (Core.Global.LoggingLevel)System.Convert.ToInt32(AppSettings["LOGGINGLEVEL"]);
                }
                catch
                {                    
                    //set default value for LoggingLevel
                }

                return loggingLevel;
            }
        }

        /// <summary>
        /// Gets the domain name where eduarte is hosted
        /// </summary>
        /// <value>
        /// The Eduarte Domain Name.
        /// </value>
        internal static string DomainAddress
        {
            get 
            {
                // Falls back to an empty string when the key is missing.
                string domainAddress = string.Empty;

                try
                {
                    domainAddress = AppSettings["DOMAINADDRESS"];
                }
                catch
                {
                    //set default value for DOMAINADDRESS
                }

                return domainAddress;
            }
        }
    }
}
