/*
 * Reads this handler's key/value settings from shared configuration and exposes them as typed
 * static properties. The dictionary is loaded on first access and kept in `_settings`; every
 * property reads through `AppSettings`, and `RefreshAppSettings` replaces the whole dictionary.
 * Required strings (`OpenSearchUrl`, `CustomerId`, `Xslt`, `XmlUrl`) raise a `BusinessException`
 * when missing or empty. Optional strings are returned as stored. Numeric and logging settings
 * fall back to fixed defaults when their value cannot be parsed.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Products.SimSite
{
    /// <summary>
    /// Rebus reads handler settings from app Settings. Handler settings are mentioned in config file.
    /// This class reads the settings and return the the settings to application.
    /// </summary>
    internal static class HandlerSettings
    {
        #region Page wide declarations

        /// <summary>
        /// Cached settings, shared by every property. It stays null until the first read of
        /// `AppSettings` or a call to `FillSettings`.
        /// </summary>
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // Lazy load: only the first access, or any access after a load that produced null,
                // goes to configuration.
                if (_settings == null)
                {
                    FillSettings();
                }

                return _settings;
            }
        }

        /// <summary>
        /// Fills the Appsettings Dictionary
        /// </summary>
        public static void FillSettings()
        {
            // The lookup key is this class's namespace, so the settings come from the
            // configuration section named after this handler's namespace. Each call replaces the
            // cached dictionary outright rather than merging into it.
            _settings = ConfigurationSettings.GetSettingsForHandler(typeof(HandlerSettings).Namespace);
        }

        /// <summary>
        /// Refreshes the Appsettings Dictionary.
        /// </summary>
        public static void RefreshAppSettings()
        {
            // The old level must be captured before the reload so both old and new levels can be
            // passed on below. Reading `LoggingLevel` goes through `AppSettings`, which loads
            // `_settings` if it is still null.
            LoggingLevel logLevel = HandlerSettings.LoggingLevel;

            // Because of the read above, `_settings` has already been loaded by this point, so
            // this returns early only when that load itself produced null.
            if (_settings == null)
            {
                return;
            }

            FillSettings();

            // Passes the level from before the reload and the level after it, along with the
            // logging configuration file name.
            XmlFunctions.ChangeLoggingLevel(logLevel, HandlerSettings.LoggingLevel, "logging.config");
        }

        #endregion Page wide declarations

        #region Handler specific properties

        /// <summary>
        /// Gets the open search URL.
        /// </summary>
        /// <value>The open search URL.</value>
        public static string OpenSearchUrl
        {
            // Required setting. A null or empty value throws inside the try, and the catch wraps
            // it again. The caller therefore gets a `BusinessException` whose inner exception is
            // another `BusinessException`. A failed lookup, including one on a null dictionary, is
            // wrapped once.
            get
            {
                string openSearchUrl;
                try
                {
                    openSearchUrl = AppSettings["OPENSEARCHURL"];
                    if (string.IsNullOrEmpty(openSearchUrl))
                    {
                        throw new BusinessException("CE15042", new Exception());
                    }
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15042", e);
                }
                return openSearchUrl;
            }
        }

        /// <summary>
        /// Gets the view.
        /// </summary>

        public static string View
        {

            get
            {
                try
                {
                    // Optional setting: null or empty values are returned unchanged. Only a
                    // failure of the lookup itself becomes a `BusinessException`.
                    return AppSettings["VIEW"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15042", e);
                }
            }
        }

        /// <summary>
        /// Gets the CustomerId.
        /// </summary>

        public static string CustomerId
        {
            get
            {
                string customerId;
                try
                {
                    // Required in the same way as `OpenSearchUrl`: an empty value ends in a doubly
                    // wrapped `BusinessException`.
                    customerId = AppSettings["CUSTOMERID"];
                    if (string.IsNullOrEmpty(customerId))
                    {
                        throw new BusinessException("CE15042", new Exception());
                    }
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15042", e);
                }
                return customerId;
            }
        }

        /// <summary>
        /// Gets the xPath Query.
        /// </summary>
        public static string EformXpathQuery
        {
            get
            {
                try
                {
                    // Optional: returned as stored, with only lookup failures wrapped.
                    return AppSettings["EFORMXPATHQUERY"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15042", e);
                }
            }
        }

        /// <summary>
        /// Gets the XSLT.
        /// </summary>
        public static string Xslt
        {
            get
            {
                string xslt;
                try
                {
                    // Required: null or empty throws, and the exception is wrapped once more by
                    // the catch below.
                    xslt = AppSettings["XSLT"];
                    if (string.IsNullOrEmpty(xslt))
                    {
                        throw new BusinessException("CE15042", new Exception());
                    }
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15042", e);
                }
                return xslt;
            }
        }

        /// <summary>
        /// Gets the Internal XSLT.
        /// </summary>
        public static string InternalXslt
        {
            get
            {
                try
                {
                    // Optional: may come back null or empty without error.
                    return AppSettings["INTERNALXSLT"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15042", e);
                }
            }
        }

        /// <summary>
        /// Gets the BaseUrl.
        /// </summary>
        public static string BaseUrl
        {
            get
            {
                try
                {
                    // Optional: returned as stored.
                    return AppSettings["BASEURL"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15042", e);
                }
            }
        }

        /// <summary>
        /// Gets the XmlUrl.
        /// </summary>
        public static string XmlUrl
        {
            get
            {
                string xmlUrl;
                try
                {
                    // Required: an empty value raises a `BusinessException` rather than returning
                    // an empty URL.
                    xmlUrl = AppSettings["XMLURL"];
                    if (string.IsNullOrEmpty(xmlUrl))
                    {
                        throw new BusinessException("CE15042", new Exception());
                    }
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15042", e);
                }
                return xmlUrl;
            }
        }

        /// <summary>
        /// Gets the ShowFullScoreProducts.
        /// </summary>
        public static bool ShowFullScoreProducts
        {
            get
            {
                bool showFullScoreProducts;
                try
                {
                    // `TryParse` ignores case and yields false for null or unparsable text. So
                    // "True" gives true, while "yes" or a blank value gives false. Only the
                    // dictionary lookup can reach the catch.
                    bool.TryParse(AppSettings["SHOWFULLSCOREPRODUCTS"], out showFullScoreProducts);
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15042", e);
                }
                return showFullScoreProducts;
            }
        }

        /// <summary>
        /// Gets the ShowSynonymsResult.
        /// </summary>
        public static bool ShowSynonymsResult
        {
            get
            {
                bool showSynonymsResult;
                try
                {
                    // Same parsing as `ShowFullScoreProducts`: anything other than a
                    // case-insensitive "true" reads as false.
                    bool.TryParse(AppSettings["SHOWSYNONYMSRESULT"], out showSynonymsResult);
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15042", e);
                }
                return showSynonymsResult;
            }
        }

        /// <summary>
        /// Check Enabled health check
        /// </summary>
        internal static bool EnabledHealthCheck
        {
            get
            {
                bool healthCheck;
                try
                {
                    // Parsed like the other flags, but a lookup failure is reported with a
                    // different error code from the other properties.
                    bool.TryParse(AppSettings["ENABLEHEALTHCHECK"], out healthCheck);
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15072", e);
                }
                return healthCheck;
            }
        }

        /// <summary>
        /// Check Result Per Response
        /// </summary>
        internal static int ResultPerResponse
        {
            get
            {
                // Default chunk size, used when the value is missing or not an integer. For
                // example, "50" gives 50, while "abc" or a null value makes `int.Parse` throw, and
                // 20 is kept.
                var resultPerResponse = 20;
                try
                {
                    resultPerResponse = (int.Parse(AppSettings["RESULTPERRESPONSE"]));
                }
                catch
                {
                }
                return resultPerResponse;
            }
        }

        /// <summary>
        /// Gets the source location served by this handler.
        /// </summary>
        /// <value>The source location.</value>

        public static string SourceLocation
        {
            get
            {
                // Starts as empty, so any failure in the lookup yields an empty string rather than
                // an exception.
                string sourceLocation = string.Empty;
                try
                {
                    // Reads through AppSettings, which loads the settings on first access.
                    sourceLocation = AppSettings["SOURCELOCATION"];
                }
                catch
                {
                }
                return sourceLocation;
            }
        }

        /// <summary>
        /// Gets the Time Interval for reporting health and reporting the available content data
        /// </summary>
        /// <value>The Health report time interval</value>
        internal static int HealthCheckDeferTimeInMinutes
        {
            get
            {
                // A default of 180 minutes is returned when the setting is absent or `int.Parse`
                // rejects it.
                var healthCheckDeferTimeInMinutes = 180;
                try
                {
                    healthCheckDeferTimeInMinutes = (int.Parse(AppSettings["HEALTHCHECKDEFERTIMEINMINUTES"]));
                }
                catch
                {
                }
                return healthCheckDeferTimeInMinutes;
            }
        }

        /// <summary>
        /// Gets the Logging level. This is used while initializing logging module
        /// </summary>

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                // `ERROR` is kept when conversion throws, for example on "abc". A null value
                // converts to 0 rather than throwing, so it gives the enum member with value 0. A
                // numeric string such as "3" is cast directly to `(LoggingLevel)3`.
                LoggingLevel logLevel = LoggingLevel.ERROR;

                try
                {
                    logLevel = (LoggingLevel)(Convert.ToInt32(AppSettings["LoggingLevel"]));
                }
                catch
                {
                }
                return logLevel;
            }
        }

        #endregion

    }
}
