/*
 * Keeps a static, lazily loaded dictionary of the settings stored for the SimOAuth handler
 * namespace, and exposes each key through a typed property. A failed lookup in any string property
 * becomes a BusinessException. LoggingLevel falls back to None instead of throwing.
 * ConfigurationUpdateReceiver calls RefreshAppSettings to reload the dictionary. SimOAuthHelper
 * reads the endpoint, credential and scope properties each time it fetches a token or builds a
 * form URL.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Prefill.SimOAuth
{
    /// <summary>
    /// HandlerSettings
    /// </summary>
    internal static class HandlerSettings
    {
        /// <summary>
        /// Lazily filled, and replaced only through RefreshAppSettings.
        /// </summary>
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// The first read loads the dictionary. Later reads return the cached instance until
        /// RefreshAppSettings or FillSettings replaces it.
        /// </summary>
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

        /// <summary>
        /// FillSettings
        /// </summary>
        public static void FillSettings()
        {
            // Swaps in a whole new dictionary instead of editing the old one. A caller still
            // holding the previous reference keeps seeing the old values.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Prefill.SimOAuth");
        }

        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel goes through AppSettings, so an empty cache is already loaded
            // here before the null check below.
            LoggingLevel loggingLevelPrevious = LoggingLevel;
            if (_settings != null)
            {
                // The level is read before and after the reload, and both values are handed on
                // with the logging.config file name. This lets a changed LOGGINGLEVEL setting take
                // effect without a restart.
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(loggingLevelPrevious, LoggingLevel,
                    "logging.config", "");
            }
        }

        /// <summary>
        /// ClientId
        /// </summary> 
        public static string ClientId
        {
            get
            {
                string clientId = "dorneno";
                try
                {
                    // A missing key throws KeyNotFoundException, which is wrapped in a
                    // BusinessException, so the "dorneno" default is never returned on failure.
                    clientId = AppSettings["CLIENTID"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15076", ex);
                }
                return clientId;
            }
        }

        /// <summary>
        /// ClientSecret
        /// </summary>
        public static string ClientSecret
        {
            get
            {
                string secret = "";
                try
                {
                    // A missing key makes the indexer throw, and the caller then gets the
                    // BusinessException instead of the empty default.
                    secret = (AppSettings["CLIENTSECRET"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15076", ex);
                }
                return secret;
            }
        }

        /// <summary>
        /// SimformEndpoint
        /// </summary>
        public static string SimformEndpoint
        {
            get
            {
                string simformEndpoint = "";
                try
                {
                    simformEndpoint = (AppSettings["SIMFORMENDPOINT"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15076", ex);
                }
                return simformEndpoint;
            }
        }

        /// <summary>
        /// SimidEndpoint
        /// </summary>
        public static string SimidEndpoint
        {
            get
            {
                string simidEndpoint = "";
                try
                {
                    simidEndpoint = (AppSettings["SIMIDENDPOINT"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15076", ex);
                }
                return simidEndpoint;
            }
        }

        /// <summary>
        /// GrantType
        /// </summary>
        public static string GrantType
        {
            get
            {
                string grantType = "";
                try
                {
                    grantType = (AppSettings["SIMGRANTTYPE"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15076", ex);
                }
                return grantType;
            }
        }

        /// <summary>
        /// Scope
        /// </summary>
        public static string Scope
        {
            get
            {
                string scope = "";
                try
                {
                    scope = (AppSettings["SIMSCOPE"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15076", ex);
                }
                return scope;
            }
        }

        /// <summary>
        /// RequiredPrefilledEntityFqdn - This setting is use to specify Types for 
        ///                               which the data needs to be prefilled.
        /// </summary>
        public static string RequiredPrefilledEntityFqdn
        {
            get
            {
                string requiredPrefilledEntityFqdn = string.Empty;
                try
                {
                    // The raw text is returned as stored. Any list format is left for the caller
                    // to interpret.
                    string setting = AppSettings["REQUIREDPREFILLEDENTITYFQDN"];
                    requiredPrefilledEntityFqdn = setting;
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15076", ex);
                }
                return requiredPrefilledEntityFqdn;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel returnValue = LoggingLevel.None;
                try
                {
                    // Convert.ToInt32 turns a null value into 0. Non-numeric text or a missing key
                    // throws, and the empty catch then leaves the result at LoggingLevel.None. For
                    // example, the stored default "0" becomes (LoggingLevel)0.
                    returnValue = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }
                return returnValue;
            }
        }
    }
}
