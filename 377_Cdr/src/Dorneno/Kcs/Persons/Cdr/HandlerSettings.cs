namespace Dorneno.Kcs.Persons.Cdr
{
    using System;
    using System.Collections.Generic;
    using Configuration;
    using Core.Exceptions;
    using Core.Global;
    using log4net;

    /// <summary>
    /// Handlersettings class
    /// </summary>
    public static class HandlerSettings
    {
        /// <summary>
        /// Settings
        /// </summary>
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// Gets the application settings.
        /// </summary>
        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // Loaded lazily on first read; settings stay cached until RefreshAppSettings runs.
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        /// <summary>
        /// Fills the settings.
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Persons.Cdr");
        }

        /// <summary>
        /// Refreshes the application settings.
        /// </summary>
        public static void RefreshAppSettings()
        {
            // The old level is read before reloading so that the logging config can be changed
            // from old to new.
            var prevLogLevel = LoggingLevel;
            // A refresh before any first load does nothing; the next read loads the settings
            // instead.
            if (_settings == null)
            {
                return;

            }
            FillSettings();
            XmlFunctions.ChangeLoggingLevel(prevLogLevel, LoggingLevel, "logging.config", string.Empty);
        }

        #region Properties

        /// <summary>
        /// Gets the number of results to include in a query response
        /// </summary>
        public static int ResultPerResponse
        {
            get
            {
                // Defaults to 20 when the key is missing or is not an integer.
                var result = 20;
                try
                {
                    result = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch { }
                return result;
            }
        }

        /// <summary>
        /// Gets the flag to indicate if add is to be performed on cdr/ppa
        /// userTouchCount which lies as application property.
        /// </summary>
        public static bool CanPerformAddOperation
        {
            get
            {
                try
                {
                    return
                        bool.Parse(AppSettings["IAMRESPONSIBLEFORADDOPERATION"]);
                }
                catch (Exception ex)
                {
                    // Unlike the other settings, a missing or non-boolean value here is raised as
                    // a business exception instead of falling back to a default.
                    throw new BusinessException("CE15045", ex);
                }
            }
        }

        /// <summary>
        /// Gets the log level to control logging
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                // Falls back to normal when the key is missing or not numeric. Any integer is
                // cast, even one that matches no named level.
                var result = LoggingLevel.Error;
                try
                {
                    result =
                        (LoggingLevel)
                            Convert.ToInt32(
                                AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return result;
            }
        }
        #endregion
    }
}
