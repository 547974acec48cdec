/*
 * Reads settings for the web layer from three places: web.config appSettings through
 * ConfigurationManager, the shared ApplicationSettings store, and the handler settings of the ADFS
 * authentication module. The string helper returns the given default when a key is missing or
 * empty. The upload lists come from pipe-separated settings, are returned lowercased, and are null
 * when the setting is unset, so callers must handle null. IsValidSessionToken asks the OData
 * service whether a session token with the given ID exists, and treats any failure as not valid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Authentication.Common;
using Newtonsoft.Json;
using log4net;
using System.Configuration;

namespace Dorneno.Kcs.Web
{
    public static class AppSettings
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(AppSettings));

        public static bool EnableSecureConnection
        {
            // Read again on every access, so a web.config change takes effect without a restart;
            // Application_BeginRequest uses it to send plain HTTP requests to HTTPS.
            get { return GetBooleanAppSetting("EnableSecureConnection", false); }
        }

        private static string GetAppSetting(string settingsKey, string defaultValue)
        {
            string result = ConfigurationManager.AppSettings[settingsKey];
            // An empty value counts as unset, so a key present as "" also yields defaultValue.
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }
            else
            {
                return defaultValue;
            }
        }

        private static bool GetBooleanAppSetting(string settingsKey, bool defaultValue)
        {
            bool result = defaultValue;
            try
            {
                // bool.TryParse ignores case, so "True", "TRUE" and "true" all give true.
                bool.TryParse(ConfigurationManager.AppSettings[settingsKey], out result);
            }
            catch
            {
            }
            return result;
        }

        public static string AldevikApplicationUrl
        {
            get { return ApplicationSettings.EnvironmentVariable.ApplicationUrl; }
        }

        public static string AdfsServerUrl
        {
            get
            {
                // Blocks until the environment variables are available before reading the handler
                // setting. Application_Start reads this property several times, and each read
                // waits and logs again.
                StringFunctions.WaitForEnvironmentVariables();
                string serverUrl = Dorneno.Kcs.Configuration.ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Users.Authentication.Adfs", "SERVERURL");
                _logger.Debug("Adfs server url: " + serverUrl);
                return serverUrl;
            }
        }

        /// <summary>
        /// Waits until the EDP environment variables are available.
        /// </summary>
        public static void SetEDPIntegrationConfigurations()
        {
            StringFunctions.WaitForEnvironmentVariables();
        }

        internal static bool IsValidSessionToken(string sessionTokenId)
        {
            bool result = false;
            try
            {
                IList<SessionToken> sessionTokens = null;
                using (KcsWebClient client = new KcsWebClient())
                {
                    // Single quotes are doubled to escape them inside the OData string literal,
                    // then the whole value is URL-escaped; null is treated as empty. For example,
                    // a'b becomes a''b and then a%27%27b.
                    string escapedSessionTokenId = Uri.EscapeDataString((sessionTokenId ?? string.Empty).Replace("'", "''"));
                    // Builds the filter ID eq '<id>' with the spaces and quotes already
                    // percent-encoded; callback=? asks for a JSONP-wrapped reply.
                    string requestUrl = string.Format("{0}SessionTokens?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, escapedSessionTokenId);
                    string response = client.DownloadString(requestUrl);

                    if (!string.IsNullOrEmpty(response))
                    {
                        // Strips the JSONP wrapper before parsing the array, so ?([{...}]);
                        // becomes [{...}].
                        sessionTokens = JsonConvert.DeserializeObject<SessionToken[]>(response.TrimStart('?', '(').TrimEnd(')', ';'));
                    }
                }

                // Any matching token makes the ID valid; a network or parse exception falls to the
                // empty catch and the result stays false.
                if (sessionTokens?.Any() == true)
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Gets the aldevik application URL from the application settings.
        /// </summary>
        internal static string GetApplicationUrl()
        {
            string result = string.Empty;
            using (ApplicationSettings appSettings = new ApplicationSettings())
            {
                result = appSettings.GetApplicationSetting("KcsApplicationUrl");

                if (!string.IsNullOrEmpty(result))
                {
                    // if URL has multiple urls then split by comma.
                    // And trim last special character like '/'
                    result = result.Split(',')[0].Trim().TrimEnd('/');
                }
            }
            return result;
        }

        internal static List<string> GetWhitelistedExtensions()
        {
            using (ApplicationSettings appSettings = new ApplicationSettings())
            {
                string extensions = appSettings.GetApplicationSetting("WhiteListedFileExtensionsForUpload");

                if (!string.IsNullOrEmpty(extensions))
                {
                    // No trimming is done, so "PDF|Docx" gives ["pdf","docx"], but "pdf| docx"
                    // keeps the leading space in " docx".
                    return extensions.Split('|').ToList().ConvertAll(d => d.ToLowerInvariant());
                }
            }
            // Null, not an empty list, when the setting is missing or empty; the two methods below
            // follow the same rule.
            return null;
        }

        internal static List<string> GetBlacklistedMimeTypes()
        {
            using (ApplicationSettings appSettings = new ApplicationSettings())
            {
                string mimeTypes = appSettings.GetApplicationSetting("BlacklistedMIMETypesForUpload");

                if (!string.IsNullOrEmpty(mimeTypes))
                {
                    return mimeTypes.Split('|').ToList().ConvertAll(d => d.ToLowerInvariant());
                }
            }
            return null;
        }

        internal static List<string> GetWhiteListedImageExtensions()
        {
            using (ApplicationSettings appSettings = new ApplicationSettings())
            {
                string extensions = appSettings.GetApplicationSetting("WhitelistedImageExtensionsForUpload");

                if (!string.IsNullOrEmpty(extensions))
                {
                    return extensions.Split('|').ToList().ConvertAll(d => d.ToLowerInvariant());
                }
            }
            return null;
        }
    }
}
