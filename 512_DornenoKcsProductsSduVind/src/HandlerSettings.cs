using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
namespace Dorneno.Kcs.Products.SduVind
{
    public static class HandlerSettings
    {
        /// <summary>
        /// Stays null until first read; every getter that goes through AppSettings fills it on
        /// demand.
        /// </summary>
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// Gets the handler settings from the database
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

        /// <summary>
        /// To fill the the settings from database
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Products.SduVind");
        }

        /// <summary>
        /// Refreshes the settings from database and updates the logging level
        /// </summary>
        public static void RefreshAppSettings()
        {
            // The level is read before the reload so the old and new levels can both be passed to
            // ChangeLoggingLevel.
            LoggingLevel loggingLevel = LoggingLevel;
            // Does nothing when settings were never loaded, so the logging config is left
            // untouched until something reads AppSettings first.
            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(loggingLevel, LoggingLevel, "logging.config", string.Empty);
            }
        }

        /// <summary>
        /// Get the BaseUrl
        /// </summary>
        public static string BaseUrl
        {
            get
            {
                try
                {

                    // A missing key makes the dictionary indexer throw, which is rewrapped as a
                    // BusinessException.
                    return AppSettings["BASEURL"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15041", e);
                }
            }
        }

        /// <summary>
        /// Get collection id
        /// </summary>
        public static string CollectionId
        {
            get
            {
                try
                {
                    return AppSettings["PRODUCT_COLLECTION_ID"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15041", e);
                }
            }
        }

        /// <summary>
        /// Get account id
        /// </summary>
        public static string AccountId
        {
            get
            {
                try
                {
                    return AppSettings["ACCOUNT_ID"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15041", e);
                }
            }
        }

        /// <summary>
        /// Get offset
        /// </summary>
        public static string Offset
        {
            get
            {
                try
                {
                    return AppSettings["OFFSET"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15041", e);
                }
            }
        }

        /// <summary>
        /// Get relative url
        /// </summary>
        public static string RelativeUrl
        {
            get
            {
                try
                {
                    return AppSettings["RELATIVEURL"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15041", e);
                }
            }
        }

        /// <summary>
        /// Get results per page
        /// </summary>
        public static string ResultsPerPage
        {
            get
            {
                try
                {
                    return AppSettings["RESULTSPERPAGE"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15041", e);
                }
            }
        }

        /// <summary>
        /// Get XSLT to Apply on results
        /// </summary>
        public static string Xslt
        {
            get
            {
                try
                {
                    string xsltVal = AppSettings["XSLT"];
                    if (string.IsNullOrEmpty(xsltVal))
                    {
                        // An empty or missing XSLT counts as a configuration error, unlike the
                        // other string settings, which may come back empty.
                        throw new BusinessException("CE15041", new Exception());
                    }

                    return xsltVal;
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15041", e);
                }
            }
        }

        /// <summary>
        /// Gets path of the internal XSLT
        /// </summary>
        public static string InternalXslt
        {
            get
            {
                try
                {
                    return AppSettings["INTERNALXSLT"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15041", e);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether to show full score products or
        /// only selected products in the results.
        /// </summary>
        public static bool ShowFullScoreProducts
        {
            get
            {
                bool showFullScoreProducts;
                try
                {
                    // A missing key throws and is rewrapped, but an unparsable value leaves the
                    // flag false without an error.
                    bool.TryParse(AppSettings["SHOWFULLSCOREPRODUCTS"], out showFullScoreProducts);
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15041", e);
                }

                return showFullScoreProducts;
            }
        }

        /// <summary>
        /// Gets a value indicating whether  EnabledHealthCheck
        /// </summary>
        internal static bool EnabledHealthCheck
        {
            get
            {
                bool enableHealthCheck;
                try
                {
                    // As with ShowFullScoreProducts, an unparsable value gives false; only a
                    // missing key raises CE15072.
                    bool.TryParse(AppSettings["ENABLEHEALTHCHECK"], out enableHealthCheck);
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15072", e);
                }

                return enableHealthCheck;
            }
        }

        /// <summary>
        /// Gets the number of results per search response
        /// </summary>
        internal static int ResultPerResponse
        {
            get
            {
                int resultPerResponse = 20;
                try
                {
                    // Any failure, missing key or non-numeric text, falls back to 20 results per
                    // response.
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                    resultPerResponse = 20;
                }

                return resultPerResponse;
            }
        }

        /// <summary>
        /// Gets the SourceLocation
        /// </summary>
        public static string SourceLocation
        {
            get
            {
                string sourceLocation = string.Empty;
                try
                {
                    // Reads through AppSettings, which loads the settings on first access; with
                    // the key absent, the empty string is returned.
                    sourceLocation = AppSettings["SOURCELOCATION"];
                }
                catch
                {
                }

                return sourceLocation;
            }
        }

        /// <summary>
        /// Gets the health check defer time in minutes
        /// </summary>
        internal static int HealthCheckDeferTimeInMinutes
        {
            get
            {
                int healthCheckTime = 180;
                try
                {
                    // Falls back to 180 minutes when the key is missing or not a number.
                    healthCheckTime = Int32.Parse(AppSettings["HEALTHCHECKDEFERTIMEINMINUTES"]);
                }
                catch
                {
                }

                return healthCheckTime;
            }
        }

        /// <summary>
        /// Gets the logging Level
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.Error;

                try
                {
                    // A missing key or non-numeric text keeps MOST_IMPORTANT_DIAGNOSTICS; a number
                    // is cast without checking that it names a defined level.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                    // If the handler fails when reading the parameter from the
                    // settings, then just use the default setting.
                }

                return loggingLevel;
            }
        }

        /// <summary>
        /// Gets the search method
        /// </summary>
        internal static SearchMethod SearchMethod
        {
            get
            {
                SearchMethod searchMethod = SearchMethod.Url;
                try
                {
                    // Falls back to BYQUERY on failure; any integer is cast without a range check.
                    searchMethod = (SearchMethod)Convert.ToInt32(AppSettings["SEARCHMETHOD"]);
                }
                catch
                {
                }

                return searchMethod;
            }
        }

        /// <summary>
        /// Gets the cache schedule time
        /// </summary>
        public static int CacheScheduleTime
        {
            get
            {
                int cacheScheduleTime = 7;
                try
                {
                    // Like SourceLocation, this reads through AppSettings, which loads the
                    // settings on first access.
                    cacheScheduleTime = Int32.Parse(AppSettings["CACHESCHEDULETIME"]);
                }
                catch
                {
                }

                return cacheScheduleTime;
            }
        }

    }
}
