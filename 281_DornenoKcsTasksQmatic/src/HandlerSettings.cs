/*
 * Loads this handler's configuration section once, caches it as a string dictionary in a static
 * field, and exposes typed values read from it. RefreshAppSettings reloads the dictionary and
 * passes the logging level from before and after the reload to XmlFunctions.ChangeLoggingLevel for
 * "logging.config".
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Qmatic
{
    internal static class HandlerSettings
    {
        static IDictionary<string, string> _settings;

        /// <summary>
        /// The settings load lazily on first access; any later read uses the cached dictionary
        /// until it is refilled.
        /// </summary>
        internal static IDictionary<string, string> AppSettings { get { if (_settings == null) { FillSettings(); } return _settings; } }

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Tasks.Qmatic");
        }

        /// <summary>
        /// Deletes _settings, forcing a reload the next time AppSettings is accessed
        /// </summary>
        public static void RefreshAppSettings()
        {
            // The old level is captured before the reload so that it can be compared with the new
            // one.
            LoggingLevel oldLevel = LoggingLevel;
            if (_settings == null)
                return; // nothing to update

            FillSettings();
            XmlFunctions.ChangeLoggingLevel(oldLevel, LoggingLevel, "logging.config", "");
        }

        public static bool IsHandlerEnabled
        {
            get
            {
                // A missing key leaves the handler enabled. Parsing ignores case, so "True" or
                // "true" enable it, while an unparsable value such as "yes" makes TryParse set the
                // result to false.
                bool result = true;
                if (AppSettings.ContainsKey("HANDLERENABLED"))
                {
                    try
                    {
                        bool.TryParse(AppSettings["HANDLERENABLED"], out result);
                    }
                    catch (Exception ex)
                    {
                        throw new BusinessException("CE15074", ex);
                    }
                }
                return result;
            }
        }

        internal static string QmaticWebserviceUrl
        {
            get
            {
                string qmaticUrl = "";
                try
                {
                    // If the key is absent, the dictionary indexer throws, and the exception is
                    // wrapped as business error CE15074.
                    qmaticUrl = AppSettings["QMATICWEBSERVICEURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15074", ex);
                }
                return qmaticUrl;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel logLevel = LoggingLevel.None;
                try
                {
                    // The stored integer is cast straight to the enum, for example "2" becomes
                    // (LoggingLevel)2. A missing or non-numeric value falls back to None.
                    logLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }
                return logLevel;
            }
        }
    }
}
