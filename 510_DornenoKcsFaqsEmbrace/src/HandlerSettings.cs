using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Faqs.Embrace
{
    /// <summary>
    /// Helper class for reading the configuration setting of the current handler.
    /// </summary>
    class HandlerSettings
    {
        /// <summary>
        /// Stores the application configuration setting for the current handler.
        /// </summary>
        static IDictionary<string, string> _settings = null;

        /// <summary>
        /// Gets or sets the application configuration setting.
        /// </summary>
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
            set
            {
                _settings = value;
            }
        }

        /// <summary>
        /// retrieve all application settings for current handler from database and store in member variable.
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Faqs.Embrace");
        }

        /// <summary>
        /// Refresh all application settings for current handler from database and store in member variable.
        /// </summary>
        public static void RefreshAppSettings()
        {
            LoggingLevel prevLoggingLevel = LoggingLevel;
            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(prevLoggingLevel, LoggingLevel, "logging.config", "");
            }
        }

        #region Properties

        /// <summary>
        /// Gets the Embrace Search Api Url
        /// </summary>
        public static string OpenSearchUrl
        {
            get
            {
                string embracUrl;
                try
                {
                    embracUrl = AppSettings["OPENSEARCHURL"];
                    if (string.IsNullOrEmpty(embracUrl))
                    {
                        throw new BusinessException("CE15042", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15042", ex);
                }
                return embracUrl;
            }
        }

        /// <summary>
        /// Gets the search query used for the health check
        /// </summary>
        public static string SearchQueryForHealthCheck
        {
            get
            {
                string embracUrl = string.Empty;
                try
                {
                    embracUrl = AppSettings["SEARCHQUERYFORHEALTHCHECK"];
                   
                }
                catch { }
                return embracUrl;
            }
        }

        /// <summary>
        /// Gets the Embrace API Key
        /// </summary>
        public static string EmbraceApiKey
        {
            get
            {
                string embracApiKey;
                try
                {
                    embracApiKey = AppSettings["EMBRACEAPIKEY"];
                    if (string.IsNullOrEmpty(embracApiKey))
                    {
                        throw new BusinessException("CE15042",new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15042", ex);
                }
                return embracApiKey;
            }
        }

        /// <summary>
        /// Gets the BaseUrl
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
                    throw new BusinessException("CE15042", ex);
                }
                
            }
        }


        internal static bool EnabledHealthCheck
        {
            get
            {
                bool isEnabled;
                try                               
                {
                    bool.TryParse(AppSettings["ENABLEHEALTHCHECK"], out isEnabled);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15072", ex);
                }
                return isEnabled;
            }
        }

        /// <summary>
        /// Gets the defer time(in minutes) for health check request
        /// </summary>
        internal static int HealthCheckDeferTimeInMinutes
        {
            get
            {
                int deferTime = 180;
                try
                {
                    deferTime = Int32.Parse(AppSettings["HEALTHCHECKDEFERTIMEINMINUTES"]);

                }
                catch { }
                return deferTime;
            }
        }

        /// <summary>
        /// Gets the maximum number of results per response
        /// </summary> 
        internal static int ResultPerResoponse
        {
            get
            {
                int resultPerResponse = 20;
                try
                {
                    resultPerResponse = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);

                }
                catch { }
                return resultPerResponse;
            }
        }

        /// <summary>
        /// Gets the logging level(0 - Exception; 1 - Exception + Debug) 
        /// </summary> 
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var loggingLevel = LoggingLevel.Error;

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

        #endregion Properties
    }
}
