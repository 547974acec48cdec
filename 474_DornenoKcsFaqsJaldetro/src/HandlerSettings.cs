/*
 * Exposes the handler's configuration as typed static properties over one dictionary that
 * ConfigurationSettings supplies for the handler name "Dorneno.Kcs.Faqs.Jaldetro". The dictionary
 * is loaded on first access to AppSettings and cached in a static field until FillSettings or
 * RefreshAppSettings replaces it. The string getters other than SearchQueryForHealthCheck wrap any
 * lookup failure in a BusinessException with code CE15065, and EnabledHealthCheck uses CE15073.
 * SearchQueryForHealthCheck and the numeric and logging getters swallow failures and return a
 * default. RefreshAppSettings also passes the old and new logging level and the file name
 * logging.config to XmlFunctions.ChangeLoggingLevel.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Faqs.Jaldetro
{
    public static class HandlerSettings
    {
        /// <summary>
        /// Null until the first load; every getter reads through AppSettings rather than this
        /// field, which is what makes the load lazy.
        /// </summary>
        private static IDictionary<string, string> _settings;



        /// <summary>
        /// Gets the configuration settings from app.config file.
        /// </summary>
        /// <value>
        /// The configuration settings.
        /// </value>
        public static IDictionary<string, string> AppSettings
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

        /// <summary>
        /// Replaces the cached dictionary outright; callers can force a reload this way without the
        /// logging-level step RefreshAppSettings adds.
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Faqs.Jaldetro");
        }

        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel goes through AppSettings, so settings not yet loaded are loaded
            // here; the null check below therefore only skips the reload when that load produced
            // null.
            var existingLoggingLevel = LoggingLevel;


            if (_settings != null)
            {
                FillSettings();

                // Runs after the reload, so LoggingLevel now reads the new dictionary, while the
                // captured value is the level in force before it.
                XmlFunctions.ChangeLoggingLevel(existingLoggingLevel, LoggingLevel, "logging.config");
            }
        }

        public static string WebServiceUrl
        {
            get
            {
                try
                {
                    string webserviceurl = AppSettings["WEBSERVICEURL"];
                    // A null or empty URL is rejected; the BusinessException thrown here is caught
                    // just below and wrapped in a second one with the same code.
                    if (string.IsNullOrEmpty(webserviceurl))
                        throw new BusinessException("CE15065", new Exception());

                    return webserviceurl;
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15065", exception);
                }
            }
        }

        public static string BaseUrl
        {
            get
            {
                try
                {
                    // Unlike WebServiceUrl, an empty or null value is returned as it is; only a
                    // failing lookup raises CE15065.
                    var returnValue = AppSettings["BASEURL"];

                    return returnValue; 
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15065", exception);
                }
            }
        }

        public static string UserName
        {
            get
            {
                try
                {
                    return AppSettings["USERNAME"];
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15065", exception);
                }
            }
        }

        public static string Password
        {
            get
            {
                try
                {
                    return AppSettings["PASSWORD"];
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15065", exception);
                }
            }
        }


        public static string ApplicationId
        {
            get
            {
                try
                {
                    return AppSettings["APPLICATIONID"];
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15065", exception);
                }
            }
        }


        public static string Xslt
        {
            get
            {
                try
                {
                    string xslt = AppSettings["XSLT"];
                    if (string.IsNullOrEmpty(xslt))
                        throw new BusinessException("CE15065", new Exception());

                    return xslt;
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15065", exception);
                }
            }
        }

        public static string InternalXslt
        {
            get
            {
                try
                {
                    return AppSettings["INTERNALXSLT"];
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15065", exception);
                }
            }
        }

        public static string SearchQueryForHealthCheck
        {
            get
            {
                // Starts as an empty string, which is what callers get whenever the lookup fails,
                // since this getter swallows every exception.
                string searchQueryForHealthCheck = string.Empty;
                try
                {
                    searchQueryForHealthCheck = AppSettings["SEARCHQUERYFORHEALTHCHECK"];
                }
                catch { }

                return searchQueryForHealthCheck;
            }
        }


        public static string FaqGUID
        {
            get
            {
                try
                {
                    return AppSettings["FAQGUID"];
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15065", exception);
                }
            }
        }

        internal static bool EnabledHealthCheck
        {
            get
            {
                try
                {
                    Boolean enabledHealthCheck;
                    // TryParse leaves false for a missing, null or unparsable value, so the check
                    // is on only for text such as "true" or "True"; the catch covers a failing
                    // lookup.
                    Boolean.TryParse(AppSettings["ENABLEHEALTHCHECK"], out enabledHealthCheck);
                    return enabledHealthCheck;
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15073", exception);
                }
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                // Falls back to 20 when the value is missing or not an integer, e.g. "abc" gives
                // 20 and "50" gives 50.
                int returnValue = 20;
                try
                {                   
                    returnValue = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch { }
                
                return returnValue;
            }
        }

        internal static int HealthCheckDeferTimeInMinutes
        {
            get
            {
                // Falls back to 180 minutes on any failure; HealthCheckHandler uses this as the
                // delay before the next health check.
                int returnValue = 180;
                try
                {
                    returnValue = int.Parse(AppSettings["HEALTHCHECKDEFERTIMEINMINUTES"]);
                }
                catch { }

                return returnValue;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.Off;
                try
                {
                    // Convert.ToInt32 turns a null setting into 0 without throwing, and the cast
                    // accepts any integer. Off is therefore returned only when the lookup or the
                    // conversion throws, e.g. for "high".
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }

                return loggingLevel;
            }
        }

    }
}
