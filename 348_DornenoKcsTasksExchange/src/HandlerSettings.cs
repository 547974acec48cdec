using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Exchange
{
    /// <summary>
    /// Static access to the configuration of the Dorneno.Kcs.Tasks.Exchange handler, loaded lazily
    /// and cached.
    /// </summary>
    class HandlerSettings
    {
        #region Variables

        static IDictionary<string, string> _settings;
        #endregion

        public HandlerSettings() { }

        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // The check and the load are not synchronized. Concurrent first reads may each
                // call FillSettings, and the last one to finish wins.
                if (_settings == null)
                {
                    FillSettings();
                }

                return _settings;
            }
        }
        #region Public Methods
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Tasks.Exchange");
        }

        public static void RefreshAppSettings()
        {
            // Read before reloading, so the logging configuration can be moved from the old level
            // to the new one.
            Core.Global.LoggingLevel currentLoggingLevel = LoggingLevel;
            // Does nothing when settings were never loaded. The first read of AppSettings loads
            // them anyway.
            if (_settings != null)
            {
                FillSettings();
                Core.Global.XmlFunctions.ChangeLoggingLevel(currentLoggingLevel, LoggingLevel, "logging.config", "");
            }
        }


        /// <summary>
        /// Get exchange service server
        /// </summary>
        /// <exception cref="BusinessException">Exception is generated if exchange service server name is null</exception>
        public static string Server
        {
            get
            {
                string value;

                try
                {
                    // A missing key throws KeyNotFoundException. It is wrapped in the same CE15040
                    // code as an empty value.
                    value = AppSettings["EXCHANGESERVER"];
                    if (string.IsNullOrEmpty(value))
                    {
                        throw new BusinessException("CE15040", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15040", ex);
                }
                return value;
            }
        }

        /// <summary>
        /// Get exchange server login name
        /// </summary>
        /// <exception cref="BusinessException">Exception is generated if exchange logion is null</exception>
        public static string LogOnName
        {
            get
            {
                try
                {
                    // Unlike Server, an empty value is returned as is. Callers check it with
                    // IsNullOrEmpty.
                    return AppSettings["EXCHANGELOGONNAME"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15040", ex);
                }
            }
        }

        /// <summary>
        /// Get exchange server password
        /// </summary>
        /// <exception cref="BusinessException">Exception is generated if exchange server password is null</exception>
        public static string Password
        {
            get
            {
                try
                {
                    return AppSettings["EXCHANGEPASSWORD"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15040", ex);
                }
            }
        }

        /// <summary>
        /// Get HTTP mode setting
        /// </summary>
        /// <exception cref="BusinessException">Exception is generated if unable to get http mode</exception>
        public static string HttpMode
        {
            get
            {
                try
                {
                    return AppSettings["HTTPMODE"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15040", ex);
                }
            }
        }

        /// <summary>
        /// Get Bool value for ignoreSslErrors when certificate is Self-Signed.
        /// </summary>
        /// <exception cref="BusinessException">Exception is generated if unable to get ignoreSslErrors</exception>
        public static bool IgnoreSslErrors
        {
            get
            {
                bool value;

                try
                {
                    // A missing key still throws, and that becomes BusinessException. An
                    // unparsable value silently means false.
                    if (!Boolean.TryParse(AppSettings["IGNORESSLERRORS"], out value))
                        value = false;
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15040", ex);
                }

                return value;
            }
        }

        /// <summary>
        /// Get domain setting of the account.
        /// </summary>
        /// <exception cref="BusinessException">Exception is generated if exchange service is null</exception>
        public static string Domain
        {
            get
            {
                try
                {
                    return AppSettings["EXCHANGEDOMAIN"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15040", ex);
                }
            }
        }

        /// <summary>
        /// Gets the required task status.
        /// </summary>
        /// <value>
        /// The required task status.
        /// </value>
        /// <exception cref="BusinessException">Exception generated if unable to get required task status</exception>
        public static string RequiredTaskStatus
        {
            get
            {
                try
                {
                    // A semicolon-separated list of numeric task status values, split by
                    // FetchExchangeTasks.
                    return AppSettings["REQUIREDTASKSTATUS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15040", ex);
                }
            }
        }
        #endregion

        internal static Core.Global.LoggingLevel LoggingLevel
        {
            get
            {
                Core.Global.LoggingLevel value = Core.Global.LoggingLevel.None;
                try
                {
                    // Any failure, including a missing key or a non-numeric value, falls back to
                    // LoggingLevel.None without an error.
                    value = (Core.Global.LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }

                return value;
            }
        }

    }
}
