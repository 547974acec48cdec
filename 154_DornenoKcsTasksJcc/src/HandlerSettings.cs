/*
 * Caches this handler's settings in a static dictionary that is loaded from the configuration
 * store under the handler's namespace on the first read of AppSettings. Typed accessors read
 * single keys from it. RefreshAppSettings reloads the dictionary and hands
 * XmlFunctions.ChangeLoggingLevel the logging level read before and after the reload, for
 * logging.config. The URL, client id and secret accessors wrap any lookup failure in a
 * BusinessException with code CE15068. The scope and logging-level accessors fall back to defaults
 * instead.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tasks.Jcc
{
    internal static class HandlerSettings
    {
        static IDictionary<string, string> _settings;
        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // Loads lazily. If the store returns null, every later read tries to load again.
                if (_settings == null)
                {
                    FillSettings();
                }

                return _settings;
            }
        }

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Tasks.Jcc");
        }

        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel goes through AppSettings, which loads the settings when none
            // are cached. The check below therefore fails only if the store returned null, and a
            // first call loads twice.
            var fromLogger = LoggingLevel;
            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(fromLogger, LoggingLevel, "logging.config", string.Empty);
            }
        }

        internal static string JccWebApiUrl
        {
            get
            {
                string jccWebApiUrl = string.Empty;
                try
                {
                    // A missing key or a failed load throws here and is rethrown as the coded
                    // BusinessException, so callers never get an empty string for a missing key.
                    jccWebApiUrl = AppSettings["JCCWEBSERVICEURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15068", ex);
                }
                return jccWebApiUrl;
            }
        }

        internal static string JccWebApiClientId
        {
            get
            {
                string clientId = string.Empty;
                try
                {
                    clientId = AppSettings["JCCWEBAPICLIENTID"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15068", ex);
                }
                return clientId;
            }
        }

        internal static string JccWebApiClientSecret
        {
            get
            {
                string clientSecret = string.Empty;
                try
                {
                    clientSecret = AppSettings["JCCWEBAPICLIENTSECRET"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15068", ex);
                }
                return clientSecret;
            }
        }

        internal static string JccWebApiScope
        {
            get
            {
                // This default is kept only when the read throws. An existing key with any value,
                // even an empty one, replaces it.
                string jccWebApiScope = "warp-api";
                try
                {
                    jccWebApiScope = AppSettings["JCCWEBAPISCOPE"];
                }
                catch (Exception)
                {
                }
                return jccWebApiScope;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                // A missing, non-numeric or unreadable value yields LoggingLevel.Info instead of
                // an exception.
                LoggingLevel loggingLevel = LoggingLevel.Info;
                try
                {
                    // Convert.ToInt32 turns null into 0, and the cast does not check that the
                    // number is a defined LoggingLevel member.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return loggingLevel;
            }
        }
    }
}
