/*
 * Reads this handler's settings from a dictionary that ConfigurationSettings.GetSettingsForHandler
 * returns for the class's namespace. The dictionary is loaded on first use and kept in a static
 * field until FillSettings or RefreshAppSettings loads it again. Each typed property reads one key
 * through AppSettings and follows one of two failure rules. Required strings and the health-check
 * switch turn a failure into a BusinessException with code CE15073, while the numeric settings,
 * the health-check query and the logging level fall back to a default. RefreshAppSettings reloads
 * the dictionary and passes the old and new logging levels to XmlFunctions.ChangeLoggingLevel.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;

using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Faqs.Typo3
{
    /// <summary>
    /// HandlerSettings class is used for reading the settings related to the Typo3 handler.
    /// </summary>
    class HandlerSettings
    {
        #region Properties

        /// <summary>
        /// For getting or setting AppSettings.
        /// </summary>
        private static IDictionary<string, string> _settings = null;

        /// <summary>
        /// For getting or setting AppSettings.
        /// </summary>
        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // The dictionary is loaded once and cached, and later reads return the same
                // instance until FillSettings replaces it.
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fill settings in IDictionary from database.
        /// </summary>
        public static void FillSettings()
        {
            // Replaces the whole cached dictionary; the lookup key is this class's namespace, so
            // settings stored under another handler's namespace are not seen.
            _settings = ConfigurationSettings.GetSettingsForHandler(typeof(HandlerSettings).Namespace);
        }

        /// <summary>
        /// Refresh AppSettings settings from database.
        /// </summary>
        public static void RefreshAppSettings()
        {
            // The old level is captured before reloading so both levels can be passed on. Reading
            // it goes through AppSettings, which loads the settings first if they were never
            // loaded, so the check below then passes unless the loader returned null.
            LoggingLevel loggingLevelOld = LoggingLevel;
            if (_settings != null)
            {
                FillSettings();
                // Receives the old level, the newly loaded level and the logging.config file name.
                XmlFunctions.ChangeLoggingLevel(loggingLevelOld, LoggingLevel, "logging.config", "");
            }
        }

        #endregion

        #region External Settings
        /// <summary>
        /// For getting OpenSearchUrl.
        /// </summary>
        public static string OpenSearchUrl
        {
            get
            {
                string strSetting = null;
                try
                {

                    // A missing key, an unloaded dictionary, or a null or empty value all throw
                    // inside the try. The catch wraps each of these, so callers only ever see a
                    // BusinessException with code CE15073; its inner exception is the first
                    // BusinessException when the value was empty.
                    strSetting = AppSettings["OPENSEARCHURL"];
                    if (string.IsNullOrEmpty(strSetting))
                    {
                        throw new BusinessException("CE15073", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073", ex);
                }
                return strSetting;
            }
        }
        /// <summary>
        /// For getting XmlUrl.
        /// </summary>
        public static string XmlUrl
        {
            get
            {
                string strSetting = null;
                try
                {
                    strSetting = AppSettings["XMLURL"];
                    if (string.IsNullOrEmpty(strSetting))
                    {
                        throw new BusinessException("CE15073", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073", ex);
                }
                return strSetting;
            }
        }
        /// <summary>
        /// For getting Xslt.
        /// </summary>
        public static string Xslt
        {
            get
            {
                string strSetting = null;
                try
                {
                    strSetting = AppSettings["XSLT"];
                    if (string.IsNullOrEmpty(strSetting))
                    {
                        throw new BusinessException("CE15073", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073", ex);
                }
                return strSetting;
            }
        }
        /// <summary>
        /// For getting InternalXslt.
        /// </summary>
        public static string InternalXslt
        {
            get
            {
                try
                {
                    // Unlike the three settings above, a null or empty value is returned as is;
                    // only a failed lookup is wrapped.
                    return AppSettings["INTERNALXSLT"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073", ex);
                }
            }
        }
        /// <summary>
        /// For getting BaseUrl.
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
                    throw new BusinessException("CE15073", ex);
                }
            }
        }
        /// <summary>
        /// True only when the stored text parses as a boolean true, such as "True" or "true". Other
        /// text, including "yes" or "1", gives false because TryParse leaves value false, while a
        /// missing key raises CE15073.
        /// </summary>
        internal static bool EnabledHealthCheck
        {
            get
            {
                bool value;
                try
                {
                    bool.TryParse(AppSettings["ENABLEHEALTHCHECK"], out value);
                    return value;
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073", ex);
                }
            }
        }

        internal static string SearchQueryForHealthCheck
        {
            get
            {
                // Starts empty and stays empty when the lookup throws; a key stored with a null
                // value still returns null.
                string value = string.Empty;
                try
                {
                    value = AppSettings["SEARCHQUERYFORHEALTHCHECK"];
                }
                catch
                {
                }
                return value;
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                // Falls back to 20 on any failure: a missing key, a null value, non-numeric text
                // or a number outside the int range. For example, "50" gives 50 and "abc" gives
                // 20.
                int value = 20;
                try
                {
                    value = int.Parse(AppSettings["RESULTPERRESPONSE"]);

                }
                catch { }
                return value;
            }
        }

        internal static int HealthCheckDeferTimeInMinutes
        {
            get
            {
                // Same fallback rule as ResultPerResponse with a default of 180;
                // HealthCheckHandler uses this value as its delay in minutes before the next run.
                int value = 180;
                try
                {
                    value = int.Parse(AppSettings["HEALTHCHECKDEFERTIMEINMINUTES"]);

                }
                catch { }
                return value;
            }
        }
        #endregion

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel value = default(LoggingLevel);
                try
                {
                    // Convert.ToInt32 turns a null value into 0 and throws on non-numeric text,
                    // which leaves the enum default. The cast does not check that the number is a
                    // defined LoggingLevel member, so an unlisted number such as 99 is returned as
                    // is.
                    value = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);

                }
                catch { }
                return value;
            }
        }
    }
}
