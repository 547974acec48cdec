/*
 * Holds this handler's settings as a lazily loaded static dictionary keyed by setting name and
 * exposes typed, validated accessors over it. The first read of any accessor loads the dictionary
 * through ConfigurationSettings for this namespace. RefreshAppSettings reloads it after a
 * configuration change and updates the logging level in logging.config.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
namespace Dorneno.Kcs.News.WordPress
{
    public class HandlerSettings
    {
        /// <summary>
        /// Shared by all handlers in the process; it stays null until the first read of
        /// AppSettings.
        /// </summary>
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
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

        internal static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler(@"Dorneno.Kcs.News.WordPress");
        }

        internal static void RefreshAppSettings()
        {
            // The old level is read before reloading so that ChangeLoggingLevel receives both the
            // previous and the new value.
            LoggingLevel currentLoggingLevel = HandlerSettings.LoggingLevel;
            if (_settings == null)
                return;
            FillSettings();
            XmlFunctions.ChangeLoggingLevel(currentLoggingLevel, HandlerSettings.LoggingLevel, "logging.config", "");
        }

        internal static string OpenSearchUrl
        {
            get
            {
                try
                {
                    // A missing key throws from the dictionary indexer, and an empty value throws
                    // here; both end up in the catch below.
                    string openSearchUrl = AppSettings["OPENSEARCHURL"];
                    if (string.IsNullOrEmpty(openSearchUrl))
                    {
                        throw new BusinessException("CE15051", new Exception());
                    }
                    else
                    {
                        return openSearchUrl;
                    }
                }
                catch (Exception exception)
                {
                    // Because the catch also traps the BusinessException thrown for an empty
                    // value, callers receive a CE15051 BusinessException wrapping another CE15051
                    // in that case.
                    throw new BusinessException("CE15051", exception);
                }
            }
        }

        internal static string BaseUrl
        {
            get
            {
                try
                {
                    // Unlike the two URL properties, an empty BASEURL is returned as is; only a
                    // missing key or a failed load raises CE15051.
                    return AppSettings["BASEURL"];
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15051", exception);
                }
            }
        }

        internal static string XmlUrl
        {
            get
            {
                try
                {
                    string xmlUrl = AppSettings["XMLURL"];
                    if (string.IsNullOrEmpty(xmlUrl))
                    {
                        throw new BusinessException("CE15051", new Exception());
                    }
                    else
                    {
                        return xmlUrl;
                    }

                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15051", exception);
                }
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                int resultPerResponse = 20;
                try
                {
                    // Any failure, such as a missing key or non-numeric text, leaves the default
                    // of 20; a stored "0" or a negative number is returned unchanged.
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch { }
                return resultPerResponse;
            }
        }

        internal static string SourceLocation
        {
            get
            {
                string location = string.Empty;
                try
                {
                    // Any failure yields an empty string instead of an exception.
                    location = AppSettings["SOURCELOCATION"];
                }
                catch
                {
                }
                return location;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel level = LoggingLevel.Error;
                try
                {
                    // Convert.ToInt32 turns a null value into 0, while a missing key or unparsable
                    // text falls back to Error.
                    level = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                   
                }
                return level;
            }
        }
    }

}
