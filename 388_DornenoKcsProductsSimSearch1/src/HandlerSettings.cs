using Dorneno.Kcs.Configuration;
using System;
using System.Collections;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;


namespace Dorneno.Kcs.Products.SimSearch1 { 
    /// <summary>
    /// This class fetches settings specific to this Handler
    /// </summary>
    internal static class HandlerSettings
    {
        private static IDictionary<string, string> _settings = null;
        /// <summary>
        /// Gets the application settings.
        /// </summary>
        /// <value>The application settings.</value>
        internal static IDictionary<string, string> AppSettings{ 
            get {
                // Loaded lazily on first use; concurrent first reads may each load the settings.
                if (_settings == null)
                    FillSettings();
                return _settings;
            }
        }
        /// <summary>
        /// Sets the app settings.
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Products.SimSearch1");
        }
        /// <summary>
        /// Refreshes the application settings.
        /// </summary>
        public static void RefreshAppSettings()
        {
            //get current logging level
            LoggingLevel currentLogginLevel = LoggingLevel;
            // Does nothing if settings were never loaded; the next read loads them fresh anyway.
            if (_settings == null)
                return;
            FillSettings();
            //change the logging to the new one
            XmlFunctions.ChangeLoggingLevel(currentLogginLevel, LoggingLevel, "logging.config", ""); 
        }
        /// <summary>
        /// Gets a value indicating whether [enabled health check].
        /// </summary>
        /// <value><c>true</c> if [enabled health check]; otherwise, <c>false</c>.</value>
        internal static bool EnabledHealthCheck
        {
            
            get
            {
                bool enabled;
                try
                {
                    // A missing or unparsable value leaves checks disabled; only a missing key
                    // ends up in the CE15072 exception.
                    bool.TryParse(AppSettings["ENABLEHEALTHCHECK"], out enabled);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15072", ex);
                }
                
                return enabled;
            }
        }
        /// <summary>
        /// Gets the health check defer time in minutes.
        /// </summary>
        /// <value>The health check defer time in minutes.</value>
        internal static int HealthCheckDeferTimeInMinutes
        {
            get {
                // 180 minutes is used when the setting is missing or not an integer.
                int time = 180;
                try
                {
                    time = Int32.Parse(AppSettings["HEALTHCHECKDEFERTIMEINMINUTES"]);
                }
                catch
                {
                }
                return time;
            }
        }
        /// <summary>
        /// Gets the logging level.
        /// </summary>
        /// <value>The logging level.</value>
         internal static LoggingLevel LoggingLevel
         {
             get
             {
                 // Falls back to Status when the value is missing or not numeric; numbers outside
                 // the enum are cast without checking.
                 LoggingLevel loggingLevel = LoggingLevel.Status;
                 try
                 {                     
                     loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                 }
                 catch
                 {
                 }
                 return loggingLevel;
             }
         }
    }
}
