/*
 * Authorization filter for the API controllers that accepts either a browser session or a bearer
 * token. With a Token cookie, the cookie value must be a cache key for a RESTToken that the OAuth
 * client verifies; if verification fails, it tries once to refresh the token and verifies the
 * result. Without the cookie, the request needs an Authorization header with scheme Bearer, an
 * allowed client IP and a token that AuthService accepts. Each failure raises
 * UnauthorizedAccessException, which is caught and turned into a 401 response.
 */
using Dorneno.Integrations.Admin.Dtos.RESTAPI;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Common.Caching;
using log4net;
using System;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;


namespace Dorneno.Integration.Admin.Web.Filters
{
    public class ApiAuthorize : AuthorizeAttribute
    {
        static readonly ILog _logger = LogManager.GetLogger(typeof(ApiAuthorize));


        public override void OnAuthorization(HttpActionContext actionContext)
        {
            try
            {
                var accessToken = CookieService.GetCookie("Token");
                if(!string.IsNullOrWhiteSpace(accessToken))
                {
                    // Validate the token existence in the cache
                    var restToken = CacheManager.Get<RESTToken>(accessToken);
                    if (restToken == null)
                        throw new UnauthorizedAccessException("Token is null. Unauthorized");

                    using (var ctx = new ServiceContext())
                    {
                        IRESTClientOAuth client = new RestClientOAuth(ctx);
                        if (!client.VerifyAccessToken(restToken))
                        {
                            // The refresh callback keeps only the scheme, host and port of the
                            // current request and appends /DIAWeb/Login.aspx, so any path or query
                            // is dropped.
                            var redirectUrl = new Uri(HttpContext.Current.Request.Url.AbsoluteUri.ToString()).GetLeftPart(UriPartial.Authority).ToString();
                            redirectUrl += "/DIAWeb/Login.aspx";
                            var refreshedToken = client.RefreshToken(accessToken, redirectUrl);
                            if (refreshedToken == null || !client.VerifyAccessToken(refreshedToken))
                                throw new UnauthorizedAccessException("Unauthorized");
                        }
                    }

                } else //Use JWT
                {
                    // The scheme comparison is an exact, case-sensitive match, so a lowercase
                    // bearer is rejected.
                    if(actionContext.Request.Headers.Authorization?.Scheme?.Equals("Bearer") == true)
                    {
                        using(var ctx = new ServiceContext())
                        {
                            var authService = new AuthService(ctx);
                            // The client IP is checked before the token is even read.
                            string clientIP = GetClientIp();
                            var validIp = authService.ValidateClientIP(clientIP);
                            if (!validIp)
                                throw new UnauthorizedAccessException("ClientIP validation failed. Unauthorized");

                            var jwtToken = actionContext.Request.Headers.Authorization.Parameter;
                            if (string.IsNullOrWhiteSpace(jwtToken))
                                throw new UnauthorizedAccessException("JWTToken is empty. Unauthorized");
                            validIp = authService.ValidateToken(jwtToken);
                            if (!validIp)
                                throw new UnauthorizedAccessException("JWTToken is not valid. Unauthorized");
                        }
                    } else
                        throw new UnauthorizedAccessException("localToken is null. Unauthorized");
                }
            }catch (UnauthorizedAccessException ex) 
            {
                // Only UnauthorizedAccessException is handled here; any other exception from the
                // cache or the services escapes the filter.
                _logger.Error(ex);
                // Setting Response in OnAuthorization short-circuits the pipeline, so the action
                // never runs.
                actionContext.Response = actionContext.Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized access");
            }
        }


        private string GetClientIp()
        {
            var ipAddress = string.Empty;

            // REMOTE_ADDR is preferred, and UserHostAddress is used only when that variable is
            // absent; an empty string is returned when neither gives a value.
            if (HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"] != null)
            {
                ipAddress = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
            }
            else if (HttpContext.Current.Request.UserHostAddress.Length != 0)
            {
                ipAddress = HttpContext.Current.Request.UserHostAddress;
            }
            _logger.Debug($"ClientIp:'{ipAddress}'");
            return ipAddress;
        }
    }
}
