/*
 * Reads upload limits, allowed extensions, blocked MIME types and the application URL from the
 * application settings store, and turns each raw value into the form callers compare against. It
 * also checks a session token by querying an OData SessionTokens endpoint. Each method opens and
 * disposes its own ApplicationSettings instance, so the methods share no state and can be called
 * in any order. List settings are pipe-separated and lower-cased, and an empty or missing setting
 * yields null rather than an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Web.Api
{
    public static class AppSettings
    {
        /// <summary>
        /// Get Attachment Size Limit in bytes.
        /// </summary>
        /// <returns></returns>
        internal static int GetAttachmentSizeLimit()
        {
            // Holds megabytes until the final multiplication. A missing, non-numeric, zero or
            // negative setting falls back to 10. For example, a setting of "25" gives 25 * 1024 *
            // 1024 = 26214400 bytes.
            int SizeLimitForUploadFile = 0;
            using (var appSetting = new ApplicationSettings())
            {
                string sizeLimit = appSetting.GetApplicationSetting("SizeLimitForUploadFile");
                // TryParse leaves the value at 0 when parsing fails, and the check below treats 0
                // as unset.
                int.TryParse(sizeLimit, out SizeLimitForUploadFile);
            }
            if (SizeLimitForUploadFile <= 0)
            {
                SizeLimitForUploadFile = 10; // default value is 10 MB
            }
            SizeLimitForUploadFile = SizeLimitForUploadFile * 1024 * 1024;
            return SizeLimitForUploadFile;
        }

        /// <summary>
        /// Get WhiteListed Extensions
        /// </summary>
        /// <returns></returns>
        internal static List<string> GetWhitelistedExtensions()
        {
            using (var appSetting = new ApplicationSettings())
            {
                var whiteListedExtensions = appSetting.GetApplicationSetting("WhiteListedFileExtensionsForUpload");
                if (!string.IsNullOrEmpty(whiteListedExtensions))
                {
                    // A setting of "jpg|PNG" becomes ["jpg", "png"]. Entries are not trimmed, so a
                    // space next to a separator stays part of the entry, and "a||b" produces an
                    // empty-string entry.
                    var extensions = whiteListedExtensions.Split('|').ToList();
                    extensions = extensions.ConvertAll(d => d.ToLowerInvariant());
                    return extensions;
                }
            }

            return null;
        }

        /// <summary>
        /// Get Blacklisted mime types
        /// </summary>
        /// <returns></returns>
        internal static List<string> GetBlacklistedMimeTypes()
        {
            using (var appSetting = new ApplicationSettings())
            {
                var blackListedMimeTypes = appSetting.GetApplicationSetting("BlacklistedMIMETypesForUpload");
                if (!string.IsNullOrEmpty(blackListedMimeTypes))
                {
                    var mimeTypes = blackListedMimeTypes.Split('|').ToList();
                    mimeTypes = mimeTypes.ConvertAll(d => d.ToLowerInvariant());
                    return mimeTypes;
                }
            }

            return null;
        }

        /// <summary>
        /// Get White Listed Image Extensions
        /// </summary>
        /// <returns></returns>
        internal static List<string> GetWhiteListedImageExtensions()
        {
            using (var appSetting = new ApplicationSettings())
            {
                var whitelistedImageExtensions = appSetting.GetApplicationSetting("WhitelistedImageExtensionsForUpload");
                if (!string.IsNullOrEmpty(whitelistedImageExtensions))
                {
                    var extensions = whitelistedImageExtensions.Split('|').ToList();
                    extensions = extensions.ConvertAll(d => d.ToLowerInvariant());
                    return extensions;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true only when the OData query returns at least one SessionToken with the given
        /// ID. A null id is sent as an empty string, and any failure, such as a network error or
        /// unreadable JSON, is swallowed and reported as false.
        /// </summary>
        internal static bool IsValidSessionToken(string sessionTokenId)
        {
            bool validSessionToken = false;
            try
            {
                IList<Core.Global.SessionToken> sessionToken = null;
                using (var client = new Core.Global.KcsWebClient())
                {
                    // Single quotes are doubled so the value stays inside the OData string
                    // literal, and then the whole value is percent-encoded for the query string.
                    // For example, O'Brien becomes O''Brien and then O%27%27Brien.
                    string escapedSessionTokenId = Uri.EscapeDataString((sessionTokenId ?? string.Empty).Replace("'", "''"));
                    string urlBuilder = $"{Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL}SessionTokens?$filter=ID%20eq%20%27{escapedSessionTokenId}%27&callback=?";
                    var sessionTokenString = client.DownloadString(urlBuilder);
                    if (!string.IsNullOrEmpty(sessionTokenString))
                    {
                        // callback=? makes the service reply as JSONP. Trimming the leading '?'
                        // and '(' and the trailing ')' and ';' leaves the bare JSON array, so
                        // ?([...]); becomes [...].
                        sessionToken = JsonConvert.DeserializeObject<Core.Global.SessionToken[]>(sessionTokenString.TrimStart('?', '(').TrimEnd(')', ';'));
                    }
                }

                if (sessionToken != null && sessionToken.Any())
                {
                    validSessionToken = true;
                }
            }
            catch
            {
            }

            return validSessionToken;
        }

        /// <summary>
        /// A null setting is returned as null and an empty one as empty. Otherwise only the first
        /// comma-separated entry is kept, trimmed and without trailing slashes, so " host/app/
        /// ,other" becomes "host/app".
        /// </summary>
        internal static string GetApplicationUrl()
        {
            string applicationUrl = string.Empty;
            using (var appSetting = new ApplicationSettings())
            {
                applicationUrl = appSetting.GetApplicationSetting("KcsApplicationUrl");
                if (!string.IsNullOrEmpty(applicationUrl))
                {
                    var urls = applicationUrl.Split(',');
                    applicationUrl = urls[0].Trim().TrimEnd('/');
                }
            }
            return applicationUrl;
        }
    }
}
