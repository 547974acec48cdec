/*
 * Gives this handler's code typed access to its configuration values, held in one static
 * dictionary. The dictionary is loaded from ConfigurationSettings on first access or set directly
 * by a handler constructor. ResultPerResponse and LoggingLevel fall back on defaults when a value
 * is missing or bad. IsHandlerEnabled, and CanPerformAddOperation on a failed lookup, turn errors
 * into BusinessException CE15045. RefreshAppSettings reloads the dictionary and passes the old and
 * new logging levels on to the logging configuration.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Organizations.Cdr
{
    internal static class HandlerSettings
    {
        /// <summary>
        /// Static, so one set of values is shared by every handler in the process; assigning
        /// AppSettings skips the lazy load.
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
            set { _settings = value; }
        }

        internal static int ResultPerResponse
        {
            get
            {
                int maxResultsPerResponse = 20; // Default value
                try
                {
                    // A missing key or a non-integer value leaves 20; for example "50" gives 50
                    // and "abc" gives 20.
                    maxResultsPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                    // No error handling needed, default value is set when an error occurs during parsing)
                }
                return maxResultsPerResponse;
            }
        }
       
        internal static bool IsHandlerEnabled
        {
            get
            {
                bool isEnabled = false; // Default value
                try
                {
                    // Unlike the other values, a missing key or text other than true/false is not
                    // defaulted but raised as BusinessException CE15045.
                    isEnabled = bool.Parse(AppSettings["HANDLERENABLED"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15045", ex);
                }
                return isEnabled;
            }
        }
        internal static bool CanPerformAddOperation
        {
            get
            {
                bool IamResponsibleForAddOperation = false;
                try
                {
                    // Text that does not parse, such as "yes", yields false; only a failed lookup
                    // reaches the catch below.
                    if (!bool.TryParse(AppSettings["IAMRESPONSIBLEFORADDOPERATION"], out IamResponsibleForAddOperation))
                    {
                        IamResponsibleForAddOperation = false;
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15045", ex);
                }
                return IamResponsibleForAddOperation;
            }
        }
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.Error; // Default value
                try
                {
                    // A missing key or a non-numeric value falls back to LoggingLevel.Error.
                    // Convert.ToInt32(null) gives 0.
                    loggingLevel = (LoggingLevel)(Convert.ToInt32(AppSettings["LoggingLevel"]));
                }
                catch
                {
                    // No error handling needed, default value is set when an error occurs during parsing)
                }
                return loggingLevel;
            }
        }
        internal static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Organizations.Cdr");
        }
        internal static void RefreshAppSettings()
        {
            // The current level is read before reloading so the change can be applied from the old
            // level to the new one.
            LoggingLevel oldLogLevel = LoggingLevel;
            if (_settings == null)
                return;
            FillSettings();
            // Passes the previous and reloaded levels together with the logging.config file name.
            Dorneno.Kcs.Core.Global.XmlFunctions.ChangeLoggingLevel(oldLogLevel, LoggingLevel, "logging.config", "");
        }
    }
}
