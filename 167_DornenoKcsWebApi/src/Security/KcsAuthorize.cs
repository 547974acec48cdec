/*
 * Authorizes Web API actions by a session id taken from the sessionToken header, or from the
 * sessionId query parameter when the header is empty. The id is looked up through the OData
 * SessionTokens endpoint, and access is granted only if at least one matching token comes back. A
 * missing id or any exception during the lookup denies access.
 */
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;

namespace Dorneno.Kcs.Web.Api.Security
{
    public class KcsAuthorize : AuthorizeAttribute
    {
        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            bool allow = false;
            try
            {
                var sessionId = HttpContext.Current.Request.Headers["sessionToken"];
                if (string.IsNullOrEmpty(sessionId))
                {
                    sessionId = HttpContext.Current.Request.QueryString["sessionId"];
                }

                if (string.IsNullOrEmpty(sessionId))
                {
                    return false;
                }

                IList<SessionToken> sessionToken = null;
                using (var client = new KcsWebClient())
                {
                    // Runs the same query as AppSettings.IsValidSessionToken. Quotes are doubled
                    // for the OData literal and the result is percent-encoded, so a quote in the
                    // id cannot end the filter string.
                    string escapedSessionId = Uri.EscapeDataString(sessionId.Replace("'", "''"));
                    string urlBuilder = $"{Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL}SessionTokens?$filter=ID%20eq%20%27{escapedSessionId}%27&callback=?";
                    var sessionTokenString = client.DownloadString(urlBuilder);
                    if (!string.IsNullOrEmpty(sessionTokenString))
                    {
                        // Removes the JSONP wrapper that callback=? adds before the array is
                        // parsed.
                        sessionToken = JsonConvert.DeserializeObject<SessionToken[]>(sessionTokenString.TrimStart('?', '(').TrimEnd(')', ';'));
                    }
                }

                if (sessionToken != null && sessionToken.Any())
                {
                    allow = true;
                }
            }
            catch
            {
                return false;
            }

            return allow;
        }
    }
}
