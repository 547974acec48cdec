using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SystemComponents.WebApi.Models;
using log4net;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace Dorneno.Kcs.SystemComponents.WebApi.Filters
{
    /// <summary>
    /// The token check of every OData call: the KCS components and the web API on this machine read
    /// the feeds without a session (they look the sessions up here); any other caller sends its
    /// session in the sessionToken header (or the sessionId query): the web API or system token, as
    /// the components send it, or an unexpired SESSIONTOKEN row. Otherwise the call is answered 401.
    /// </summary>
    public class TokenAuthorize : AuthorizationFilterAttribute
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(TokenAuthorize));

        public override void OnAuthorization(HttpActionContext actionContext)
        {
            var request = actionContext.Request;
            if (request.IsLocal() || IsValidSession(SessionOf(request)))
            {
                return;
            }
            actionContext.Response = request.CreateResponse(HttpStatusCode.Unauthorized);
        }

        private static string SessionOf(HttpRequestMessage request)
        {
            if (request.Headers.TryGetValues("sessionToken", out var values))
            {
                return values.FirstOrDefault();
            }
            return request.GetQueryNameValuePairs().Where(p => p.Key == "sessionId").Select(p => p.Value).FirstOrDefault();
        }

        private static bool IsValidSession(string sessionToken)
        {
            if (string.IsNullOrEmpty(sessionToken))
            {
                return false;
            }
            if (sessionToken == SessionTokenManager.StaticWebApiToken || sessionToken == SessionTokenManager.StaticSystemSessionId)
            {
                return true;
            }
            try
            {
                using (var db = new SessionTokenContext())
                {
                    var token = db.CachedSessionTokens.Where(t => t.ID == sessionToken).FirstOrDefault();
                    return token != null && token.EXPIRES > DateTime.UtcNow;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return false;
            }
        }
    }
}
