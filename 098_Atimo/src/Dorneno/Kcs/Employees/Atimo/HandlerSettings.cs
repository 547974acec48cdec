/**********************PURPOSE***********************************************
 * Summary:  This is a static class to get application settings.
 * **********************END***************************************************
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Atimo
{
    /// <summary>
    /// This is a static class to get application settings.
    /// </summary>
    class HandlerSettings
    {
        #region Class Constructor

        /// <summary>
        /// Null until first read; filled lazily and replaced as a whole on refresh.
        /// </summary>
        private static IDictionary<string, string> _settings = null; 

        /// <summary>
        /// Gets the settings of this handler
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

        #endregion

        #region Internal Methods

        /// <summary>
        /// This method will fill the setting
        /// </summary>
        internal static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Employees.Atimo");
        }

        /// <summary>
        /// This method will refresh all the settings values.
        /// </summary>
        internal static void RefreshAppSettings()
        {
            // The old level is read first, which also loads the settings if needed, so the log
            // config change can compare old and new.
            LoggingLevel oldLoggingLevel = HandlerSettings.LoggingLevel;
            // Returns when no settings were loaded, so an update arriving before any read changes
            // nothing.
            if (_settings == null)
            {
                return;
            }
            //Fill settigs again
            FillSettings();
            //Update the logging level
            XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, HandlerSettings.LoggingLevel, "logging.config", String.Empty);
        }

        #endregion

        #region Keys

        /// <summary>
        /// Is handler enabled
        /// </summary>
        internal static bool IsHandlerEnabled
        {
            get
            {                
                bool isHandlerEnabled = true;
                // Missing or non-boolean values count as enabled.
                if (!bool.TryParse(AppSettings["HANDLERENABLED"], out isHandlerEnabled))
                {
                    isHandlerEnabled = true; // setting default value if setting value is empty or non booleab type
                }
                return isHandlerEnabled;
            }
        }

        /// <summary>
        /// Connection string of the Atimo database
        /// </summary>
        internal static string ConnectionString
        {
            get
            {
                return AppSettings["CONNECTION.CONNECTION_STRING"];
            }
        }

        /// <summary>
        /// While updating the atimo employee details, which are the fields(EMAIL, PHONENUMBER, INDIVIDUAL MOBILE, EXPERTISE, OPENING HOURS) are updated
        /// </summary>
        internal static string SyncFields
        {
            get
            {
                return AppSettings["SYNCFIELDS"];
            }
        }

        /// <summary>
        /// Time at which the employee details are synchronized
        /// </summary>
        internal static string ScheduleTime
        {
            get
            {
                return AppSettings["SCHEDULETIME"];
            }
        }
       
        /// <summary>
        /// Gets the value of app setting key 'LoggingLevel'.
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                // By default logging level set to LoggingLevel.ErrorLog'
                LoggingLevel logLevel = LoggingLevel.ErrorLog;
                try
                {
                    // Looks up "LoggingLevel"; the default settings define "LOGGINGLEVEL", and any
                    // failure to read or convert keeps ErrorLog.
                    logLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                    // Do Nothing
                }
                return logLevel;
            }
        }      

        #endregion
    }
}
