/*
 * Gives the handlers typed access to this module's settings, which are loaded as a string
 * dictionary for the Dorneno.Kcs.Tasks.SmartCJM namespace. The dictionary is held in a static
 * field, so every handler reads the same cached values until RefreshAppSettings reloads them. Each
 * property looks up one key and either falls back to a default or wraps a lookup failure in a
 * BusinessException.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.SmartCJM
{
    internal static class HandlerSettings
    {
        /// <summary>
        /// A single static cache that FillSettings replaces as a whole rather than editing.
        /// </summary>
        private static IDictionary<string, string> _settings;
        /// <summary>
        /// Loaded lazily on first access, then cached until RefreshAppSettings replaces it.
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

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Tasks.SmartCJM");
        }

        public static void RefreshAppSettings()
        {
            // The old level must be read before FillSettings replaces the dictionary, so that
            // ChangeLoggingLevel receives both the previous and the new level. Reading it goes
            // through AppSettings, which loads the settings if none are cached yet.
            LoggingLevel oldLogLevel = LoggingLevel;
            if (_settings == null)
                return;

            FillSettings();
            XmlFunctions.ChangeLoggingLevel(oldLogLevel, LoggingLevel, "logging.config", "");
        }

        public static bool IsHandlerEnabled
        {
            get
            {
                // A missing HANDLERENABLED key means enabled. A value that bool.TryParse rejects,
                // such as 'yes', leaves the result false, while 'TRUE' or 'true' gives true.
                bool _isHandlerEnabled = true;
                if (AppSettings.ContainsKey("HANDLERENABLED"))
                {
                    try
                    {
                        bool.TryParse(AppSettings["HANDLERENABLED"], out _isHandlerEnabled);
                    }
                    catch (Exception ex)
                    {
                        throw new BusinessException("CE15074", ex);
                    }
                }
                return _isHandlerEnabled;
            }
        }

        internal static string ApiURL
        {
            get
            {
                string url = "";
                try
                {
                    // If the APIURL key is missing, the indexer throws, and the failure is
                    // rethrown as BusinessException CE15074.
                    url = AppSettings["APIURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15074", ex);
                }
                return url;
            }
        }

        internal static string ApiKey
        {
            get
            {
                string apiKey = "";
                try
                {
                    apiKey = AppSettings["APIKEY"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15074", ex);
                }
                return apiKey;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.Info;
                try
                {
                    // Looks up the key 'LoggingLevel' and casts its integer value, so '3' becomes
                    // (LoggingLevel)3. A failed lookup or a non-numeric value leaves the default,
                    // Info.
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
