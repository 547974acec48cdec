/*
 * Holds the VelviVia handler's configuration values in a static dictionary, loaded lazily on first
 * access and reloaded on demand, and exposes typed properties over its keys. The string properties
 * wrap any lookup failure in a BusinessException with code "CE15061". EnableHttpsOffloading and
 * LoggingLevel instead swallow failures and fall back to false and LoggingLevel.None.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Prefill.VelviVia
{
    internal static class HandlerSettings
    {
        /// <summary>
        /// Null until the first load. FillSettings replaces the whole reference rather than editing
        /// the dictionary.
        /// </summary>
        private static IDictionary<string, string> _settings = null;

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

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Prefill.VelviVia");
        }

        public static void RefreshAppSettings()
        {
            // Captured before the reload so the old level can be passed on below. Reading it goes
            // through AppSettings, so a first call already loads the settings. The null check then
            // returns only if that load left _settings null.
            LoggingLevel loggingLevel = LoggingLevel;

            if (_settings == null)
                return;

            FillSettings();

            // Passes the old level, the newly loaded level and the logging.config file name to
            // XmlFunctions.ChangeLoggingLevel.
            XmlFunctions.ChangeLoggingLevel(loggingLevel, LoggingLevel, "logging.config", "");
        }

        #region PropertyAccess
        public static string ConnectURL
        {
            get
            {
                string value = "";
                try
                {
                    // A missing key or a failed load is rethrown as BusinessException "CE15061",
                    // with the original exception inside. The other string properties follow the
                    // same pattern.
                    value = AppSettings["CONNECTURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
                return value;
            }
        }

        public static string ConnectSystemCode
        {
            get
            {
                string value = "";
                try
                {
                    value = AppSettings["CONNECTSYSTEMCODE"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
                return value;
            }
        }

        public static string ConnectPassword
        {
            get
            {
                string value = "";
                try
                {
                    value = AppSettings["CONNECTPASSWORD"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
                return value;
            }
        }

        public static string ProductCollectionIdentifiers
        {
            get
            {
                string value = "";
                try
                {
                    value = AppSettings["NEWPRODUCTCOLLECTIONIDETIFIERS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
                return value;
            }
        }

        internal static bool EnableHttpsOffloading
        {
            get
            {
                bool value = false;

                try
                {
                    // A missing key or any failure is swallowed. Text other than "true" or "false"
                    // in any case gives false, so only a stored true enables offloading.
                    if (!bool.TryParse(AppSettings["ENABLEHTTPSOFFLOADING"], out value))
                    {
                        value = false;
                    }
                }
                catch { }

                return value;
            }
        }

        internal static string ConnectViaUrl
        {
            get
            {
                try
                {
                    return AppSettings["CONNECTVIAURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel value = LoggingLevel.None;
                try
                {
                    // Convert.ToInt32 turns null into 0 and throws on non-numeric text, which
                    // falls back to None. "2" becomes (LoggingLevel)2 whether or not such a member
                    // is defined.
                    value = (LoggingLevel)Convert.ToInt32(AppSettings["LOGGINGLEVEL"]);
                }
                catch { }

                return value;
            }
        }
        #endregion
    }
}
