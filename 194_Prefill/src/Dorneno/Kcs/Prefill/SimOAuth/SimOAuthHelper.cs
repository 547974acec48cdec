/*
 * Caches an OAuth client-credentials access token in static fields and renews it once it is older
 * than a lifetime derived from the token response. GetToken serializes the check-and-fetch under a
 * lock and calls FetchTokenFromEndpoint when needed. That method posts the grant type, client id,
 * client secret and scope from HandlerSettings to the configured id endpoint. BuildFormUrl puts
 * the current token and an entity query string onto a form link, resolving that link against the
 * configured form endpoint.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace Dorneno.Kcs.Prefill.SimOAuth
{
    /// <summary>
    /// SimOAuthHelper class
    /// </summary>
    public static class SimOAuthHelper
    {
        /// <summary>
        /// Guards token, lastRetrievalDateTime and expirySeconds so that only one thread at a time
        /// decides whether to fetch and then stores the result.
        /// </summary>
        private static object syncLock = new object();
        private static string token = string.Empty;
        private static DateTime lastRetrievalDateTime;
        /// <summary>
        /// Set only when a token response is parsed successfully, and zero until then.
        /// </summary>
        private static int expirySeconds;
        #region "Token Management"
        /// <summary>
        /// get the token by pinging the destination id endpoint service.
        /// </summary>
        /// <returns>string</returns>
        public static string GetToken()
        {
            string tkn = token;//get available static token

            lock (syncLock)
            {
                // A failed fetch returns an empty string and stores it, so the next call tries to
                // fetch again instead of keeping a bad token.
                if (string.IsNullOrEmpty(token))
                {
                    tkn = FetchTokenFromEndpoint();
                    token = tkn;
                    lastRetrievalDateTime = DateTime.Now;
                }
                else
                {
                    // The age is measured from the local time of the last fetch. With
                    // expirySeconds at 3000, a call 3001 seconds after a fetch gets a new token,
                    // while a call at 2999 seconds reuses the cached one.
                    if ((DateTime.Now - lastRetrievalDateTime).TotalSeconds > expirySeconds)
                    {
                        tkn = FetchTokenFromEndpoint();
                        token = tkn;
                        lastRetrievalDateTime = DateTime.Now;
                    }
                }
            }//lock

            return tkn;
        }//GetToken

        /// <summary>
        /// build form url
        /// </summary>
        /// <param name="fromUrl">fromUrl</param>
        /// <param name="entityid">entityid</param>
        /// <returns>string</returns>
        public static string BuildFormUrl(string fromUrl, string entityid)
        {
            string url = string.Empty;
            string tkn = GetToken();
            // The prefix test ignores case, so a link that already holds the full form endpoint is
            // not given the endpoint a second time.
            if (fromUrl.ToUpperInvariant().StartsWith(HandlerSettings.SimformEndpoint.ToUpperInvariant()))
            {
                // entityid is appended as given, so the caller supplies a ready key=value pair.
                // For example, "bsn=123" ends the URL with "&client_type=kcs&bsn=123".
                url = fromUrl + "?access_token=" + tkn + "&client_type=kcs&" + entityid;
            }
            else
            {
                // A relative link such as "intake" becomes the form endpoint, then "/intake", then
                // the token, client_type and entity query.
                url = HandlerSettings.SimformEndpoint + "/" + fromUrl + "?access_token=" + tkn + "&client_type=kcs&" + entityid;
            }
            return url;
        }

        //fetch token from endpoint using sim proposed way
        private static string FetchTokenFromEndpoint()
        {
            string token = string.Empty;
            string url = HandlerSettings.SimidEndpoint;
            HttpWebResponse response = null;
            try
            {
                var formFields = new StringBuilder();
                // Each value is escaped with Uri.EscapeDataString, so a space becomes %20 and an
                // '&' inside the secret cannot split the form body.
                formFields.Append("grant_type=" + Uri.EscapeDataString(HandlerSettings.GrantType));
                formFields.Append("&client_id=" + Uri.EscapeDataString(HandlerSettings.ClientId));
                formFields.Append("&client_secret=" + Uri.EscapeDataString(HandlerSettings.ClientSecret));
                formFields.Append("&scope=" + Uri.EscapeDataString(HandlerSettings.Scope));
                byte[] bytedata = Encoding.UTF8.GetBytes(formFields.ToString());

                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // ContentLength is the UTF-8 byte count, which differs from the character count
                // when the text has non-ASCII characters.
                request.ContentLength = bytedata.Length;

                using (var stream = request.GetRequestStream())
                {
                    stream.Write(bytedata, 0, bytedata.Length);
                }
                response = (HttpWebResponse)request.GetResponse();
                using (StreamReader reader = new StreamReader((response.GetResponseStream())))
                {
                    // The whole response is read, so the JSON may span several lines.
                    string result = reader.ReadToEnd();
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    // JavaScriptSerializer turns a JSON object into a Dictionary<string, object>.
                    // A null or empty result leaves the token empty and expirySeconds unchanged.
                    var dictionary = (Dictionary<string, object>)serializer.DeserializeObject(result);
                    if (dictionary != null && dictionary.Count > 0)
                    {
                        // A response without access_token or expires_in throws
                        // KeyNotFoundException. Only WebException is caught below, so that
                        // exception leaves GetToken.
                        token = dictionary["access_token"].ToString();
                        // For example, expires_in 3600 gives 3000. An expires_in of 600 or less is
                        // used without the margin.
                        int expiresIn = Convert.ToInt32(dictionary["expires_in"]);
                        expirySeconds = expiresIn > 600 ? expiresIn - 600 : expiresIn;//substract 10 minutes form expiry duration to make it effective in real time.
                    }
                }//using
            }//try
            catch (WebException webEx)
            {
                // An HTTP error status is written to the console and the empty token is returned.
                // A WebException without a response, such as a connection failure, returns the
                // empty token silently.
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        Console.WriteLine(
                            "The server returned '{0}' with the status code '{1} ({2:d})'.",
                            errorResponse.StatusDescription, errorResponse.StatusCode,
                            errorResponse.StatusCode);
                    }
                }
            }
            finally
            {
                // Closing the response in finally releases the connection on both the success path
                // and the error path.
                if (response != null)
                {
                    response.Close();
                }
            }//finally
            return token;
        }
        #endregion
    }//end
}
