/*
 * Gives the management console its settings: a Boolean flag read from web.config, the application
 * URL from the environment, and the ADFS server URL from the ADFS handler settings. It also checks
 * session tokens against the OData service. FileUploader calls IsValidSessionToken and
 * AldevikApplicationUrl to accept uploads. Global.asax reads EnableSecureConnection for the HTTPS
 * redirect and AdfsServerUrl for the container ADFS setup.
 */
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using Dorneno.Kcs.Core.Global;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;


namespace Dorneno.Kcs.Web.ManagementConsole
{
    public static class AppSettings
    {
        #region Properties

        private readonly static ILog _logger = LogManager.GetLogger(typeof(AppSettings));

        /// <summary>
        /// A key that is missing or set to an empty string gives the default, so an empty value in
        /// web.config can't override it.
        /// </summary>
        private static string GetAppSetting(string settingsKey, string defaultValue)
        {
            string value = System.Configuration.ConfigurationManager.AppSettings[settingsKey];
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }

        public static bool EnableSecureConnection
        {
            get { return GetBooleanAppSetting("EnableSecureConnection", false); }
        }

        /// <summary>
        /// bool.TryParse accepts only "true" or "false", in any letter case and with surrounding
        /// whitespace, so a value such as "1" or "yes" is not read as true.
        /// </summary>
        private static bool GetBooleanAppSetting(string settingsKey, bool defaultValue)
        {
            bool val = defaultValue;
            try
            {
                string value = System.Configuration.ConfigurationManager.AppSettings[settingsKey];
                bool.TryParse(value, out val);
            }
            catch
            {
            }

            return val;
        }


        public static string AldevikApplicationUrl
        {
            get
            {
                return EnvironmentVariable.ApplicationUrl;
            }
        }

        /// <summary>
        /// Every read waits for the environment variables, looks up the setting again and writes a
        /// debug log line, so callers that read it several times pay that cost each time.
        /// </summary>
        public static string AdfsServerUrl
        {
            get
            {
                StringFunctions.WaitForEnvironmentVariables();

                string adfsServerUrl = Dorneno.Kcs.Configuration.ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Users.Authentication.Adfs", "SERVERURL");
                _logger.Debug("Adfs server url: " + adfsServerUrl);
                return adfsServerUrl;
            }
        }

        #endregion Properties

        #region Private methods

        /// <summary>
        /// Returns true only when the OData SessionTokens query finds at least one token with this
        /// exact ID. A null ID is queried as an empty string, and any exception from the download
        /// or the JSON parsing is logged and gives false.
        /// </summary>
        internal static Boolean IsValidSessionToken(String sessionTokenId)
        {
            Boolean result = false;
            try
            {
                IList<SessionToken> queryResult = null;

                using (var client = new KcsWebClient())
                {
                    // Single quotes are doubled, as OData string literals require, before the
                    // value is percent-encoded, so a quote in the token can't end the literal
                    // early. The callback parameter asks for a JSONP-style answer.
                    var webServiceResult = client.DownloadString(string.Format("{0}SessionTokens?$filter=ID%20eq%20%27{1}%27&callback=?", EnvironmentVariable.ODataBaseURL, Uri.EscapeDataString((sessionTokenId ?? string.Empty).Replace("'", "''"))));

                    if (!String.IsNullOrEmpty(webServiceResult))
                    {
                        // Removes the JSONP wrapper before parsing, so "?([...]);" becomes
                        // "[...]". The trims only drop those characters from the two ends, so a
                        // plain JSON array passes through unchanged.
                        queryResult = JsonConvert.DeserializeObject<SessionToken[]>(webServiceResult.TrimStart('?', '(').TrimEnd(')', ';'));
                    }
                }

                if (queryResult != null && queryResult.Any())
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Session token validation failed.", ex);
            }

            return result;
        }

        #endregion Private methods
    }
}
