using Dorneno.Kcs.Configuration;
using KCSConfiguration = Dorneno.Kcs.Configuration;
using KCSCore = Dorneno.Kcs.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using KCSFaqsEntities = Dorneno.Kcs.Faqs.Entities;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Faqs.SduVind
{
    /// <summary>
    /// This contains applicationSettings of Handler embeded in ForeSIP Dispatcher's config
    /// </summary>
    public static class HandlerSettings
    {
        /// <summary>
        /// Null means not loaded yet. It is filled lazily on first access and reloaded by
        /// RefreshAppSettings.
        /// </summary>
        private static IDictionary<string, string> _settings;
        /// <summary>
        /// This methods gets and returns the AppSettings
        /// </summary>
        public static IDictionary<string, string> AppSettings { get { if (_settings == null) FillSettings(); return _settings; } }
        /// <summary>
        /// This method will be called to FillSettings from the HandlerConfiguration
        /// </summary>
        public static void FillSettings()
        {
            _settings = KCSConfiguration.ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Faqs.SduVind");
        }

        /// <summary>
        /// This Method is used to Refresh the AppSettings values from Database on change in Settings
        /// and also changes the LoggingLevel accordingly
        /// </summary>
        public static void RefreshAppSettings()
        {
            // The old level is read before the reload so the logging config can be switched from
            // the old value to the new one.
            LoggingLevel oldLoggingValue = LoggingLevel;

            // Settings that were never loaded are left alone, so the first refresh before any
            // access does nothing.
            if (_settings != null)
            {
                HandlerSettings.FillSettings();
                XmlFunctions.ChangeLoggingLevel(oldLoggingValue, LoggingLevel, "logging.config", "");
            }
        }

        /// <summary>
        /// This Property returns the FeedUrl.
        /// </summary>
        public static string FeedUrl
        {
            get
            {
                string feedUrl;
                try
                {
                    // A missing key makes the dictionary indexer throw. That case and an empty
                    // value both surface as BusinessException CE15041.
                    feedUrl = AppSettings["FEEDURL"];
                    if (string.IsNullOrEmpty(feedUrl))
                        throw new KCSCore.Exceptions.BusinessException("CE15041", new Exception());
                }
                catch (Exception ex)
                {
                    throw new KCSCore.Exceptions.BusinessException("CE15041", ex);
                }
                return feedUrl;
            }
        }

        /// <summary>
        /// This Property returns the BaseUrl.
        /// </summary>
        public static string BaseUrl
        {
            get
            {
                try
                {
                    // Unlike FeedUrl and Xslt, an empty value is returned as is. Only a missing
                    // key or a load failure throws.
                    return AppSettings["BASEURL"];
                }
                catch (Exception ex)
                {
                    throw new KCSCore.Exceptions.BusinessException("CE15041", ex);
                }
            }
        }

        /// <summary>
        /// This Property returns the Xslt.
        /// </summary>
        public static string Xslt
        {
            get
            {
                string xslt;
                try
                {
                    xslt = AppSettings["XSLT"];
                    if (string.IsNullOrEmpty(xslt))
                        throw new KCSCore.Exceptions.BusinessException("CE15041", new Exception());
                }
                catch (Exception ex)
                {
                    throw new KCSCore.Exceptions.BusinessException("CE15041", ex);
                }
                return xslt;
            }
        }

        /// <summary>
        /// This Property returns the InternalXslt.
        /// </summary>
        public static string InternalXslt
        {
            get
            {
                try
                {
                    // An empty value is allowed here. Only a missing key or a load failure raises
                    // CE15041.
                    return AppSettings["INTERNALXSLT"];
                }
                catch (Exception ex)
                {
                    throw new KCSCore.Exceptions.BusinessException("CE15041", ex);
                }
            }
        }

        /// <summary>
        /// This Property returns the Result Per Response.
        /// </summary>
        internal static int ResultPerResponse
        {
            get
            {
                // Defaults to 20 when the key is missing or the value does not parse as an
                // integer.
                int _resultPerResponse = 20;
                try
                {
                    _resultPerResponse = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                    _resultPerResponse = 20;
                }

                return _resultPerResponse;
            }
        }

        /// <summary>
        /// This Property returns the Logging Level.
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel _loggingLevel = LoggingLevel.Off;
                try
                {
                    // Convert.ToInt32 turns a null value into 0, and any integer is cast to the
                    // enum without a range check. Only an unparsable value falls back to
                    // InformationOff.
                    _loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                    _loggingLevel = LoggingLevel.Off;
                }

                return _loggingLevel;
            }
        }

        /// <summary>
        /// This Property returns the Search Method.
        /// </summary>
        internal static SearchMethod SearchMethod
        {
            get
            {
                SearchMethod searchMethod = SearchMethod.Url;
                try
                {
                    // A missing key gives a null value, and Convert turns that into 0. So the
                    // default here, Scratching, applies only when the key is absent from the
                    // dictionary or the value does not parse.
                    searchMethod = (SearchMethod)Convert.ToInt32(AppSettings["SEARCHMETHOD"]);
                }
                catch
                {
                    searchMethod = SearchMethod.Url;
                }

                return searchMethod;
            }
        }

        /// <summary>
        /// This Property returns Cache Schedule Time.
        /// </summary>
        public static int CacheScheduleTime
        {
            get
            {
                // Defaults to 7 when the key is missing or the value is not an integer.
                int value = 7;
                try
                {
                    value = Int32.Parse(AppSettings["CACHESCHEDULETIME"]);
                }
                catch
                {
                    value = 7;
                }

                return value;
            }
        }

        /// <summary>
        /// This Property Gets the Account Id for Rest Api.
        /// </summary>
        public static string AccountId
        {
            get
            {
                string accountId = string.Empty;
                try
                {
                    // A missing key or a load failure is swallowed, and the getter returns an
                    // empty string. A key present with a null value returns null.
                    accountId = AppSettings["ACCOUNT_ID"];
                }
                catch
                {
                }
                return accountId;
            }
        }

        /// <summary>
        /// This Property Gets the Collection Id for Rest Api.
        /// </summary>
        public static string CollectionId
        {
            get
            {
                string collectionId = string.Empty;
                try
                {
                    // This follows the same rule as AccountId: any failure yields an empty string
                    // rather than an exception.
                    collectionId = AppSettings["COLLECTION_ID"];
                }
                catch
                {
                }
                return collectionId;
            }
        }
    }
}
