/*
 * Exposes the handler's configuration values as typed static properties over one cached
 * dictionary. AppSettings loads that dictionary for the Dorneno.Kcs.Organizations.VelviVia handler
 * on first use, and FillSettings reloads it unconditionally. RefreshAppSettings reloads it and
 * passes the old and new logging levels to XmlFunctions.ChangeLoggingLevel. The string getters
 * wrap any exception from the lookup in BusinessException CE15061, and five of them also reject
 * empty values. IsHandlerEnabled, CanPerformAddOperation, ResultPerResponse, EnableHttpsOffloading
 * and LoggingLevel fall back to defaults instead.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Organizations.VelviVia
{
    internal static class HandlerSettings
    { 
        /// <summary>
        /// Dictionary of handler settings.
        /// </summary>
        private static IDictionary<string, string> _settings;
        /// <summary>
        /// Handler's configuration settings
        /// </summary>
        internal static IDictionary<string, string> AppSettings
        {
            get 
            {
                // Reads the field once into a local, so the value returned is the one just
                // checked. Two threads making the first read at the same time may each call the
                // loader, and the later store wins.
                IDictionary<string, string> settings = _settings;
                if (settings == null) 
                {
                    settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Organizations.VelviVia");
                    _settings = settings;
                } 
                return settings; 
            }
        }
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Organizations.VelviVia");
        }

        public static void RefreshAppSettings()
        {
            // Read before the cache is reloaded; this read loads the settings itself if they were
            // never loaded.
            LoggingLevel oldLogLevel = LoggingLevel;
            // True only when the load triggered by the read above returned null. In that case
            // nothing is reloaded, and the logging configuration is left alone.
            if (_settings == null)
                return;
            FillSettings();
            LoggingLevel newLogLevel = LoggingLevel;
            // Reached on every refresh that reloads, even when the old and new levels are equal.
            XmlFunctions.ChangeLoggingLevel(oldLogLevel, newLogLevel, "logging.config", "");
        }

        internal static string ConnectUrl
        {
            get
            {
                string url;
                try
                {
                    url = AppSettings["CONNECTURL"];
                    if (string.IsNullOrEmpty(url))
                    {
                        // The catch below wraps this exception again, so callers get a CE15061
                        // BusinessException whose inner exception is another CE15061. An exception
                        // from the lookup itself arrives directly as the inner exception.
                        throw new BusinessException("CE15061", new Exception());
                    }
                }
                catch (Exception exp)
                {
                    throw new BusinessException("CE15061", exp);
                }

                return url;
            }
        }

        internal static string ConnectSystemCode
        {
            get
            {
                try
                {
                    // Has no empty check, so an empty value is returned as it is; only a failed
                    // lookup becomes CE15061.
                    return AppSettings["CONNECTSYSTEMCODE"];
                }
                catch (Exception exp)
                {
                    throw new BusinessException("CE15061", exp);
                }
            }
        }

        internal static string ConnectPassword
        {
            get
            {
                try
                {
                    return AppSettings["CONNECTPASSWORD"]; 
                }
                catch (Exception exp)
                {
                    throw new BusinessException("CE15061", exp);
                }
            }
        }

        internal static string OrganizationCollectionIdentifiers
        {
            get
            {
                string collectionName;
                try
                {
                    // Follows the same pattern as ConnectUrl: a null or empty value raises a
                    // nested CE15061.
                    collectionName = AppSettings["ORGANIZATIONCOLLECTIONIDENTIFIERS"];
                    if (string.IsNullOrEmpty(collectionName))
                    {
                        throw new BusinessException("CE15061", new Exception());                        
                    }
                }
                catch (Exception exp)
                {
                    throw new BusinessException("CE15061", exp);
                }

                return collectionName;
            }
        }

        internal static string NewOrganizationCollectionIdentifier
        {
            get
            {
                string collectionName;
                try
                {
                    collectionName = AppSettings["NEWORGANIZATIONCOLLECTIONIDENTIFIER"];
                    if (string.IsNullOrEmpty(collectionName))
                    {
                        throw new BusinessException("CE15061", new Exception());
                    }
                }
                catch (Exception exp)
                {
                    throw new BusinessException("CE15061", exp);
                }

                return collectionName;
            }
        }
        internal static string NewContactPersonCollectionIdentifier
        {
            get
            {
                string collectionName;
                try
                {
                    collectionName = AppSettings["NEWCONTACTPERSONCOLLECTIONIDENTIFIER"];
                    if (string.IsNullOrEmpty(collectionName))
                    {
                        throw new BusinessException("CE15061", new Exception());
                    }
                }
                catch (Exception exp)
                {
                    throw new BusinessException("CE15061", exp);
                }

                return collectionName;
            }
        }

        
        internal static bool CanPerformAddPersonOpertion           
        {
            get
            {
                bool canPerformAddOperation = false;
                try
                {
                    // Reads the Persons handler's setting through GetHandlerSettingByKey on each
                    // call, bypassing the cached dictionary. A null or unparsable value gives
                    // false, and an exception from the lookup becomes CE15061.
                    if (!bool.TryParse(ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Persons.VelviVia", "IAMRESPONSIBLEFORADDOPERATION"), out canPerformAddOperation))
                    {
                        canPerformAddOperation = false;
                    }
                }
                catch(Exception exp)
                {
                    throw new BusinessException("CE15061", exp);
                }

                return canPerformAddOperation;
            }            
        }

        internal static string RelatedCollectionIdentifiers
        {
            get
            {
                string collectionName;
                try
                {
                    collectionName = AppSettings["RELATEDCOLLECTIONIDENTIFIERS"];
                    if (string.IsNullOrEmpty(collectionName))
                    {
                        throw new BusinessException("CE15061", new Exception());
                    }
                }
                catch (Exception exp)
                {
                    throw new BusinessException("CE15061", exp);
                }

                return collectionName;
            }
        }

        internal static int ApplySearchRecordLimit
        {
            get
            {
                int applySearchRecordLimit = 0;
                try
                {
                    // Text that does not parse, such as "abc" or an empty value, falls back to 50.
                    // "-1" parses and reaches GetFilter, which then sets no record bounds. An
                    // exception from the lookup becomes CE15061.
                    if (!Int32.TryParse(AppSettings["APPLYSEARCHRECORDLIMIT"], out applySearchRecordLimit))
                    {
                        applySearchRecordLimit = 50;
                    }
                }
                catch (Exception exp)
                {
                    throw new BusinessException("CE15061", exp);
                }
                return applySearchRecordLimit;
            }
        }

        internal static bool CanPerformAddOperation
        {
            get
            {
                // Unparsable text such as "yes" also yields false, and nothing in this getter is
                // wrapped in BusinessException.
                bool addOption = false;
                string addOptionValue;

                // A missing key counts as false.
                if(!AppSettings.TryGetValue("IAMRESPONSIBLEFORADDOPERATION", out addOptionValue) || !bool.TryParse(addOptionValue, out addOption))
                {
                    addOption = false;
                }
                return addOption;
            }
        }

        public static bool IsHandlerEnabled
        {
            get
            {
                bool isHandlerEnable = false;

                if (AppSettings.ContainsKey("HANDLERENABLED"))
                {
                    try
                    {
                        // The parse result is ignored because TryParse sets the out value to false
                        // on failure. So "TRUE" gives true and any unparsable text gives false.
                        bool.TryParse(AppSettings["HANDLERENABLED"], out isHandlerEnable);
                    }
                    catch (Exception exp)
                    {

                        throw new BusinessException("CE15061", exp);
                    }
                }

                return isHandlerEnable;
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                int resultPerResponse = 20; //Default value;
                try
                {
                    // When int.Parse fails on null or non-numeric text, the default 20 stays
                    // because the assignment never happens. For example, "abc" returns 20 and " 30
                    // " returns 30.
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {

                }           
                return resultPerResponse;
            }
        }

        internal static bool EnableHttpsOffloading
        {
            get
            {
                bool httpsOffloading = false;
                try
                {
                    // A lookup exception, a null value and unparsable text all end as false, and
                    // no exception leaves this getter.
                    if (!bool.TryParse(AppSettings["ENABLEHTTPSOFFLOADING"], out httpsOffloading))
                    {
                        httpsOffloading = false;
                    }
                }
                catch
                {
                }
                return httpsOffloading;
            }
        }

        internal static string ConnectViaUrl
        {
            get
            {
                try
                {
                    // Returned without an empty check, so FetchDetailHandler can pass an empty via
                    // URL to ConnectServiceConnection.
                    return AppSettings["CONNECTVIAURL"];
                }
                catch (Exception exp)
                {
                    throw new BusinessException("CE15061", exp);
                }
            }
        }       

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.Off;
                try
                {
                     // Reads the key "LoggingLevel" and casts the integer without a range check,
                     // so a number with no matching member still becomes a LoggingLevel value. A
                     // lookup exception or non-numeric text leaves Off, and Convert.ToInt32 turns
                     // null into 0.
                     loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }
                return loggingLevel;
            }
        }
    }
}
