/*
 * Reads this handler's configuration and exposes typed accessors over it. The settings sit in a
 * static dictionary that is loaded on first access from the handler-specific settings. Required
 * strings throw BusinessException CE15071 when missing or empty, optional strings may be empty,
 * and numeric values fall back to defaults. RefreshAppSettings reloads the dictionary and moves
 * the logging level to the new value.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Products.GXPublic
{
    public static class HandlerSettings
    {
        #region Properties

        // properties for the class
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// The first read through any accessor loads the settings. Later reads share the same
        /// dictionary until FillSettings replaces it.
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
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Replaces the cached dictionary with a fresh load. Code already holding the old
        /// dictionary reference keeps that old instance.
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Products.GXPublic");
        }

        /// <summary>
        /// Does nothing if settings were never loaded. The old level is read only after that check,
        /// so this call never triggers a first load; a reload only happens when settings are present.
        /// </summary>
        public static void RefreshAppSettings()
        {
            if (_settings == null)
            {
                return;
            }
            // Reading the level before and after the reload lets XmlFunctions change the logging
            // configuration from the old value to the new one.
            LoggingLevel exLevel = LoggingLevel;
            FillSettings();
            LoggingLevel newLevel = LoggingLevel;
            XmlFunctions.ChangeLoggingLevel(exLevel, newLevel, "logging.config", "");
        }

        /// <summary>
        /// Required setting. A missing key makes the dictionary indexer throw, and an empty value
        /// also raises BusinessException CE15071. The exception thrown for an empty value is caught
        /// by the catch below and wrapped again, so the caller sees a BusinessException whose inner
        /// exception is another BusinessException. XmlUrl and Xslt use the same pattern.
        /// </summary>
        public static string OpenSearchUrl
        {
            get
            {
                string openSearchUrl;
                try
                {
                    openSearchUrl = AppSettings["OPENSEARCHURL"];
                    if (string.IsNullOrEmpty(openSearchUrl))
                    {
                        throw new BusinessException("CE15071", new Exception());
                    }
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15071", exception);

                }
                return openSearchUrl;
            }
        }
        public static string XmlUrl
        {
            get
            {
                string xmlUrl;
                try
                {
                    xmlUrl = AppSettings["XMLURL"];
                    if (string.IsNullOrEmpty(xmlUrl))
                    {
                        throw new BusinessException("CE15071", new Exception());
                    }
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15071", exception);

                }
                return xmlUrl;
            }
        }

        public static string Xslt
        {
            get
            {
                string xsltUrl;
                try
                {
                    xsltUrl = AppSettings["XSLT"];
                    if (string.IsNullOrEmpty(xsltUrl))
                    {
                        throw new BusinessException("CE15071", new Exception());
                    }
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15071", exception);

                }
                return xsltUrl;
            }
        }

        /// <summary>
        /// Optional setting: an empty value is returned as is. Only a missing key or a load failure
        /// is wrapped in CE15071. BaseUrl and EformXpathQuery follow the same rule.
        /// </summary>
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
                    throw new BusinessException("CE15071", exception);

                }                
            }
        }

        public static string BaseUrl
        {
            get
            {                
                try
                {
                    return AppSettings["BASEURL"];                    
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15071", exception);

                }
            }
        }

        public static string EformXpathQuery
        {
            get
            {                
                try
                {
                    return AppSettings["EFORMXPATHQUERY"];                    
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15071", exception);

                }
            }
        }

        /// <summary>
        /// An unparseable value gives false, but a missing key still throws CE15071.
        /// </summary>
        public static bool ShowFullScoreProducts
        {
            get
            {
                bool showFullScoreProducts = false;
                try
                {
                    bool.TryParse(AppSettings["SHOWFULLSCOREPRODUCTS"], out showFullScoreProducts);
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15071", exception);
                }
                return showFullScoreProducts;
            }
        }

        /// <summary>
        /// Reads through AppSettings, so the settings are loaded when they were never loaded.
        /// </summary>
        public static string SourceLocation
        {
            get
            {
                // Unlike most accessors here, a missing key or load failure is ignored and an
                // empty string is returned.
                string sourceLocation = string.Empty;
                try
                {
                    sourceLocation = AppSettings["SOURCELOCATION"];
                }
                catch
                {
                    // ignored
                }
                return sourceLocation;
            }
        }

        /// <summary>
        /// Behaves like ShowFullScoreProducts, but failures use code CE15072.
        /// </summary>
        static internal bool EnabledHealthCheck
        {
            get
            {
                bool enabledHealthCheck = false;
                try
                {                    
                    Boolean.TryParse(AppSettings["ENABLEHEALTHCHECK"], out enabledHealthCheck);
                  
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15072", exception);
                }
                return enabledHealthCheck;
            }
        }

        /// <summary>
        /// Any failure, including a missing key or a non-numeric value, gives the default of 20.
        /// </summary>
        static internal int ResultPerResponse
        {
            get
            {
                int resultPerResponse = 20;
                try
                {
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);

                }
                catch
                {
                    // ignored
                }
                return resultPerResponse;
            }
        }

        /// <summary>
        /// Any failure gives the default of 180 minutes. This value is the interval between health
        /// checks.
        /// </summary>
        static internal int HealthCheckDeferTimeInMinutes
        {
            get
            {
                int healthCheckDeferTimeInMinutes = 180;
                try
                {
                    healthCheckDeferTimeInMinutes = int.Parse(AppSettings["HEALTHCHECKDEFERTIMEINMINUTES"]);
                }
                catch
                {
                    // ignored
                }
                return healthCheckDeferTimeInMinutes;
            }
        }

        /// <summary>
        /// Falls back to Error (level 0) when the setting is missing or not numeric.
        /// </summary>
        static internal LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.Error;
                try
                {
                    // The cast does not check the number against the enum, so an out-of-range
                    // value yields an undefined LoggingLevel.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                    // ignored
                }
                return loggingLevel;
            }
        }
        #endregion
    }
}
