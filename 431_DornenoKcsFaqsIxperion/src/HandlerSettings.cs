/*
 * Exposes the handler's configuration values as typed properties over one key/value dictionary.
 * The dictionary is loaded on first access and cached in a static field. Every property reads
 * through AppSettings, so the first read of any of them triggers the load. RefreshAppSettings
 * reloads the dictionary and passes the old and new logging levels to
 * XmlFunctions.ChangeLoggingLevel. Required URL and XSLT values throw BusinessException CE15051
 * when missing, while numeric and health check values fall back to defaults or report errors in
 * their own way.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Faqs.Ixperion
{
    public static class HandlerSettings
    {
        /// <summary>
        /// Cached dictionary that all properties share. It stays null until the first read or
        /// FillSettings call, and a refresh replaces it as a whole rather than key by key.
        /// </summary>
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// Settings for Ixperion Handler.
        /// </summary>
        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // The load happens on first access only; later reads return the cached dictionary
                // until FillSettings runs again.
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        /// <summary>
        /// Replaces the cached dictionary with whatever the configuration store returns for this
        /// handler's key. There is no null check, so a null result makes the next AppSettings read
        /// load again.
        /// </summary>
        public static void FillSettings()
        {
            _settings =
                ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Faqs.Ixperion");
        }

        /// <summary>
        /// Refreshes the app settings, so that when the next time the AppSettings property is read it gets the new values.
        /// </summary>
        public static void RefreshAppSettings()
        {
            //local variable to store the current loglevel
            LoggingLevel currentLoggingLevel = LoggingLevel;
            //If the settings is null there is no need to refresh
            if (_settings == null)
            {
                return;
            }
            //Fillsettings again
            FillSettings();
            //Change the log4net loglevel to the new loglevel when it's different from the older loglevel.
            XmlFunctions.ChangeLoggingLevel(currentLoggingLevel, LoggingLevel, "logging.config", string.Empty);
        }

        /// <summary>
        /// Required search URL template; the helper replaces its %Q% placeholder with the escaped
        /// query. A failing lookup and an empty value both end as BusinessException CE15051.
        /// </summary>
        public static string OpenSearchUrl
        {
            get
            {
                string result;
                try
                {
                    result = AppSettings["OPENSEARCHURL"];
                    if (string.IsNullOrEmpty(result))
                    {
                        // This throw lands in the catch below, so callers receive a CE15051 that
                        // wraps this inner CE15051.
                        throw new BusinessException("CE15051", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15051", ex);
                }
                return result;
            }
        }

        /// <summary>
        /// Unlike OpenSearchUrl, an empty or null value is returned as it is; only a failing lookup
        /// becomes CE15051.
        /// </summary>
        public static string BaseUrl
        {
            get
            {
                try
                {
                    return AppSettings["BASEURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15051", ex);
                }
            }
        }

        /// <summary>
        /// Any failure while reading the key returns an empty string instead of throwing, and the
        /// health check then searches with that value as its query.
        /// </summary>
        public static string SearchQueryForHealthCheck
        {
            get
            {
                string result = string.Empty;
                try
                {
                    result = AppSettings["SEARCHQUERYFORHEALTHCHECK"];
                }
                catch
                {
                }
                return result;
            }
        }

        internal static bool EnabledHealthCheck
        {
            get
            {
                bool enabled;
                try
                {
                    // bool.TryParse ignores case, so "True" and "true" both enable the checks. A
                    // missing-value or non-boolean text such as "yes" leaves false, and only a
                    // failing lookup throws CE15073.
                    bool.TryParse(AppSettings["ENABLEHEALTHCHECK"], out enabled);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073", ex);
                }
                return enabled;
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                // The default of 20 survives a failing lookup or any value int.Parse rejects, such
                // as "abc" or an empty string.
                int resultPerResponse = 20;
                try
                {
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch { }
                return resultPerResponse;
            }
        }

        internal static int HealthCheckDeferTimeInMinutes
        {
            get
            {
                // Minutes between health check runs, which HealthCheckHandler passes to
                // TimeSpan.FromMinutes. 180 is kept when the value is missing or not an integer.
                int healthCheckDeferTimeInMinutes = 180;
                try
                {
                    healthCheckDeferTimeInMinutes = int.Parse(AppSettings["HEALTHCHECKDEFERTIMEINMINUTES"]);
                }
                catch { }
                return healthCheckDeferTimeInMinutes;
            }
        }

        /// <summary>
        /// Detail URL template; the helper replaces %ID% in it with the escaped FAQ id. It follows
        /// the same empty-value rule as OpenSearchUrl.
        /// </summary>
        public static string XmlUrl
        {
            get
            {
                string result;
                try
                {
                    result = AppSettings["XMLURL"];
                    if (string.IsNullOrEmpty(result))
                    {
                        throw new BusinessException("CE15051", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15051", ex);
                }
                return result;
            }
        }

        /// <summary>
        /// Required stylesheet, passed to StringFunctions.Transform with the detail response to
        /// produce the first answer's description.
        /// </summary>
        public static string Xslt
        {
            get
            {
                string result;
                try
                {
                    result = AppSettings["XSLT"];
                    if (string.IsNullOrEmpty(result))
                    {
                        throw new BusinessException("CE15051", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15051", ex);
                }
                return result;
            }
        }

        /// <summary>
        /// Optional: an empty value is returned without error, and the helper only adds the
        /// internal answer when its transform yields text.
        /// </summary>
        public static string InternalXslt
        {
            get
            {
                try
                {
                    return AppSettings["INTERNALXSLT"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15051", ex);
                }
            }
        }

        /// <summary>
        /// Decides if we want to set the log4net loglevel
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.Debug;
                try
                {
                    // A non-numeric value makes Convert.ToInt32 throw, which keeps Debug. Any
                    // integer is cast without a range check, so a number outside the enum's
                    // members still comes back as a LoggingLevel value.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }
                return loggingLevel;
            }
        }
    }
}
