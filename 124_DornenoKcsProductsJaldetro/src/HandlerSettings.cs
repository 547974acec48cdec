/*
 * Gives typed, on-demand access to this product handler's stored settings. AppSettings loads the
 * dictionary for the namespace on first read and keeps it in a static field shared by every
 * caller. It stays there until RefreshAppSettings reloads it or a caller assigns a new dictionary,
 * as FetchProductDetailHandler's second constructor does. Most getters wrap lookup failures in a
 * BusinessException. ResultPerResponse, SourceLocation, HealthCheckDeferTimeInMinutes and
 * LoggingLevel instead swallow the failure and return a fixed default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Products.Jaldetro
{
    public static class HandlerSettings
    {
        /// <summary>
        /// Null means the settings have not been loaded yet. Assigning null through the setter
        /// makes the next read load them again.
        /// </summary>
        static IDictionary<string, string> _settings = null;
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
            // Replaces the whole dictionary for every later read in the process, without loading
            // from configuration.
            set
            {
                _settings = value;
            }
        }
        /// <summary>
        /// Always overwrites _settings with the lookup for this fixed namespace string, which
        /// equals the NamespaceFqdn that DefaultConfigurationSettings stamps on its entries.
        /// </summary>
        public static void FillSettings()
        {
            _settings = Dorneno.Kcs.Configuration.ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Products.Jaldetro");
        }

        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel goes through AppSettings, so if nothing was loaded yet, this
            // read loads the settings and the old and new levels come out equal. The level must be
            // captured before FillSettings, or both arguments at the ChangeLoggingLevel call would
            // be the new level.
            LoggingLevel currLoggingLevel = LoggingLevel;
            // This is null here only if the lookup returned null, and in that case nothing is
            // reloaded.
            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(currLoggingLevel, LoggingLevel, "logging.config", "");
            }
        }

        public static string WebServiceUrl
        {
            get
            {
                string retVal;
                try
                {
                    // A missing key makes the IDictionary indexer throw KeyNotFoundException, and
                    // a null dictionary throws NullReferenceException. The catch below turns
                    // either one into CE15065.
                    retVal = AppSettings["WEBSERVICEURL"];
                    if (string.IsNullOrEmpty(retVal))
                        throw new BusinessException("CE15065", new Exception());
                }
                catch (Exception ex)
                {
                    // The BusinessException thrown for an empty value is also caught here, so it
                    // ends up as the inner exception of a second CE15065.
                    throw new BusinessException("CE15065", ex);
                }
                return retVal;
            }
        }

        public static string BaseUrl
        {
            get
            {
                try
                {
                    // Unlike WebServiceUrl, an empty or null stored value is returned as is.
                    return AppSettings["BASEURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15065", ex);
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
                catch (Exception ex)
                {
                    throw new BusinessException("CE15065", ex);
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
                catch (Exception ex)
                {
                    throw new BusinessException("CE15065", ex);
                }

            }
        }

        public static string ProductTabSettings
        {
            get
            {
                try
                {
                    return AppSettings["PRODUCTTABSETTINGS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15065", ex);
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
                catch (Exception ex)
                {
                    throw new BusinessException("CE15065", ex);
                }
            }
        }

        public static string Xslt
        {
            get
            {
                string retVal;
                try
                {
                    retVal = AppSettings["XSLT"];
                    if (string.IsNullOrEmpty(retVal))
                        throw new BusinessException("CE15065", new Exception());
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15065", ex);
                }
                return retVal;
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
                catch (Exception ex)
                {
                    throw new BusinessException("CE15065", ex);
                }
            }
        }

        public static bool ShowFullScoreProducts
        {
            get
            {
                bool retVal;
                try
                {
                    // TryParse ignores case and sets retVal to false on failure. For example,
                    // "True" gives true, while "yes" or null gives false.
                    bool.TryParse(AppSettings["SHOWFULLSCOREPRODUCTS"], out retVal);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15065", ex);
                }
                return retVal;
            }
        }


        public static string ProductGUID
        {
            get
            {
                try
                {
                    return AppSettings["PRODUCTGUID"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15065", ex);
                }
            }
        }

        internal static bool EnabledHealthCheck
        {

            get
            {
                bool retVal;
                try
                {
                    bool.TryParse(AppSettings["ENABLEHEALTHCHECK"], out retVal);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15072", ex);
                }

                return retVal;
            }
        }

        internal static int ResultPerResponse
        {

            get
            {
                int retVal = 20;
                try
                {
                    // A null value, non-numeric text or a number beyond int range all throw, and
                    // the empty catch keeps 20 in each case. "35" gives 35, and "-5" is accepted
                    // as -5.
                    retVal = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                }

                return retVal;
            }
        }

        public static string SourceLocation
        {
            get
            {
                string retVal = string.Empty;

                try
                {
                    retVal = AppSettings["SOURCELOCATION"];
                }
                catch { }

                return retVal;
            }
        }

        internal static int HealthCheckDeferTimeInMinutes
        {

            get
            {
                int retVal = 180;
                try
                {
                    // The parse and fallback rules are the same as in ResultPerResponse, with 180
                    // as the value kept on any failure.
                    retVal = int.Parse(AppSettings["HEALTHCHECKDEFERTIMEINMINUTES"]);
                }
                catch
                {
                }

                return retVal;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel retval = LoggingLevel.Error;
                try
                {
                    // Convert.ToInt32 turns null into 0. Any exception keeps level 0 (Error).
                    retval = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }
                // The cast does not check the range. A stored "7" yields LoggingLevel value 7 even
                // when no member has that value.
                return retval;
            }
        }

    }
}
