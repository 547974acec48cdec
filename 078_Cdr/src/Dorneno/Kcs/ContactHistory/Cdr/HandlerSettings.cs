/*
 * Reads this handler's named settings from a dictionary that ConfigurationSettings loads, and
 * serves each one as a typed property. Every property reads through AppSettings, which fills the
 * cache on first use. RefreshAppSettings reloads the cache and passes the logging level from
 * before and after the reload to XmlFunctions.ChangeLoggingLevel. Properties treat bad values in
 * two ways: ResultPerResponse, SearchFilterOption, RssServicePortNumber and RSSDateTimeFormat fall
 * back to a default without a message, while the others wrap the failure in a BusinessException
 * with an error code.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
    /// <summary>
    /// Settings are loaded lazily once per process and cached until RefreshAppSettings replaces them;
    /// the cache uses no locking.
    /// </summary>
    internal static class HandlerSettings
    {

        /// <summary>
        /// Holds the whole settings dictionary for the handler. It is null until the first read and
        /// is replaced, not merged, by FillSettings.
        /// </summary>
        private static IDictionary<string, string> _settings;
        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // A null cache triggers the load, so no caller has to call FillSettings before the
                // first read.
                if (HandlerSettings._settings == null)
                {
                    HandlerSettings.FillSettings();
                }
                return HandlerSettings._settings;
            }
        }
        /// <summary>
        /// No of results per response.
        /// </summary>
        internal static int ResultPerResponse
        {
            get
            {
                // The value 20 is kept when the key lookup or the parse throws. For example, a
                // value of "abc" gives 20. Parsing uses the current culture.
                int resultPerResponse = 20;
                try
                {
                    resultPerResponse = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                }
                return resultPerResponse;
            }
        }

        /// <summary>
        /// Search filter option Start With/ Contains
        /// </summary>
        internal static SearchFilterOption SearchFilterOption
        {
            get
            {
                // A value that is missing or not numeric returns 0. The numeric value "1" is cast
                // and returned as (SearchFilterOption)1.
                int searchFilterOption = 0;
                try
                {
                    if (int.TryParse(AppSettings["SEARCHFILTER"], out searchFilterOption))
                    {
                        return (SearchFilterOption)searchFilterOption;
                    }
                }
                catch
                {
                }
                return 0;
            }
        }

        /// <summary>
        /// RSS service port number.
        /// </summary>
        internal static int RssServicePortNumber
        {
            get
            {
                int rssServicePortNumber = 0;
                try
                {
                    // The invariant culture makes parsing independent of the thread culture. Any
                    // failure yields port 0.
                    rssServicePortNumber = Int32.Parse(AppSettings["RSSSERVICEPORTNUMBER"], CultureInfo.InvariantCulture);
                }
                catch
                {
                    rssServicePortNumber = 0;
                }
                return rssServicePortNumber;
            }
        }

        /// <summary>
        /// To Boolean Flag indicating whether Handler is enabled or not.
        /// </summary>
        internal static bool IsHandlerEnabled
        {
            get
            {
                bool handlerEnabled = false;

                try
                {
                    // Boolean.Parse accepts only "true" or "false", in any letter case. Anything
                    // else, or a lookup failure, becomes BusinessException CE15045.
                    handlerEnabled = Boolean.Parse(AppSettings["HANDLERENABLED"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15045", ex);
                }
                return handlerEnabled;
            }
        }

        internal static string ContactQuestions
        {
            get
            {
                string contactQuestions = string.Empty;
                try
                {
                    // A failed lookup is rethrown as CE15045, the same code as IsHandlerEnabled.
                    // The value is returned unchanged, with no parsing.
                    contactQuestions = AppSettings["CONTACTQUESTIONS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15045", ex);
                }
                return contactQuestions;
            }
        }
        internal static string ContactAnswers
        {
            get
            {
                string contactQuestions = string.Empty;
                try
                {
                    contactQuestions = AppSettings["CONTACTANSWERS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15045", ex);
                }
                return contactQuestions;
            }
        }
        internal static string ContactQuestionAnswerRelationships
        {
            get
            {
                string contactQuestions = string.Empty;
                try
                {
                    contactQuestions = AppSettings["CONTACTQUESTIONANSWERRELATIONSHIPS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15045", ex);
                }
                return contactQuestions;
            }
        }
        /// <summary>
        /// RSS DateTime format.
        /// </summary>
        internal static string RSSDateTimeFormat
        {
            get
            {
                string format = "dd/MM/yyyy HH:mm:ss";
                try
                {
                    // The default applies only when the lookup throws. Any value that is present
                    // replaces it, and it is not checked as a date format.
                    format = AppSettings["RSSDATETIMEFORMAT"];
                }
                catch
                {
                }
                return format;
            }
        }

        /// <summary>
        /// Logging level.
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                try
                {
                    // Convert.ToInt32 turns a null string into 0, so a null value gives level 0. A
                    // non-numeric value is wrapped as CE15052.
                    return (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }
            }
        }
        internal static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.ContactHistory.Cdr");
        }
        /// <summary>
        /// Set the application settings to the new values.
        /// </summary>
        internal static void RefreshAppSettings()
        {
            // The old level must be read before the cache is reloaded, so that the logging change
            // can compare old with new.
            var logLevel = LoggingLevel;
            if (_settings == null)
            {
                return;
            }
            FillSettings();
            // The level read before the reload is compared with the value read from the fresh
            // cache, and logging.config is rewritten through XmlFunctions.
            XmlFunctions.ChangeLoggingLevel(logLevel, LoggingLevel, "logging.config", "");
        }
    }
}
