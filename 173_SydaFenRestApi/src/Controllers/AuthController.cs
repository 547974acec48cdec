using Dorneno.EvdaBex;
using SydaFen.RestApi.Filters;
using SydaFen.RestApi.Model;
using SydaFen.RestApi.Services.Auth;
using JoniAi = SydaFen.RestApi.Services.Auth.JoniAi;
using Microsoft.Web.Http;
using Swashbuckle.Examples;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Http;
using DateTime = System.DateTime;
using Encoding = System.Text.Encoding;

namespace SydaFen.RestApi.Controllers
{
    [ApiVersion("1.0")]
    public class AuthController : BaseController
    {
        private IAuthService m_AuthSvc;
        /// <summary>
        /// The injected service is given this controller's App the first time it is used, because
        /// the service is constructed before the controller has one.
        /// </summary>
        private IAuthService AuthService
        {
            get
            {
                if (m_AuthSvc.App == null) m_AuthSvc.App = App;
                return m_AuthSvc;
            }
        }

        /// <summary>
        /// IoC for authorization service
        /// </summary>
        /// <param name="authService"> Injected authService from ninject</param>
        public AuthController(IAuthService authService)
        {
            m_AuthSvc = authService;
        }


        /// <summary>
        /// An endpoint to send login request to get authorization code. 
        /// This endpoint needs to be used in combination with <see cref="Token"/> endpoint
        /// to get the access token
        /// </summary>
        /// <remarks> 
        /// <para>The client application first need to acquire the authorization code. To obtain an authorization code, the client needs to make a request to this endpoint using the <em>GET</em> method </para>
        /// <para> This endpoint will use the <paramref name="AuthRequest"/> parameter to display the login form to end user and after successful login, </para>
        /// <para> request will be redirected to redirect_uri with authorization code in code query parameter and state parameter value having same value as passed in request</para>
        /// <para> Please  note api-version is mandatory parameter to be used with all routes </para>
        /// </remarks>
        /// <param name="AuthRequest"> Request to display login page and to get authorization code </param>
        /// <response code="500">Internal Server Error</response>
        /// <response code="400">Bad request</response>
        [HttpGet]
        [OverrideAuthorization]
        [Route("api/v{api-version:apiVersion}/auth/authorize")]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "Internal Server Error")]
        [SwaggerResponse(HttpStatusCode.BadRequest)]
        public IHttpActionResult Authorize([FromUri]AuthRequest AuthRequest)
        {
            bool bRedirectValidated = false;
            try
            {
                // Only invalid_client stops the request here; with a null secret, other results
                // from the client check are ignored.
                AuthRequestErrors oAuthRequestError = AuthService.ValidateClientApp(AuthRequest.client_id, null);
                if (oAuthRequestError == AuthRequestErrors.invalid_client)
                {
                    // The error kind is reported as invalid_request, so AuthErrorResponse answers
                    // with a JSON 400 instead of redirecting to an unchecked redirect_uri.
                    return AuthErrorResponse(AuthRequest, AuthRequestErrors.invalid_request, "Invalid client id");
                }
                if (!AuthService.ValidateRedirectURL(AuthRequest.redirect_uri, AuthRequest.client_id))
                {
                    return AuthErrorResponse(AuthRequest, AuthRequestErrors.invalid_request, "Invalid Redirect uri");
                }
                bRedirectValidated = true;
                // only authorization code flow is supported
                if (!string.Equals(AuthRequest.response_type, "code", StringComparison.OrdinalIgnoreCase))
                {
                    return AuthErrorResponse(AuthRequest, AuthRequestErrors.invalid_request, "Invalid response type");
                }
                // check for authorization token
                string sAuthToken = string.Empty;
                // A caller that already holds a valid bearer token gets 200 with no redirect, so
                // no login form is shown.
                if (Request.Headers.Authorization != null && string.Equals(Request.Headers.Authorization.Scheme, "Bearer", StringComparison.OrdinalIgnoreCase))
                {
                    sAuthToken = Request.Headers.Authorization.Parameter;
                    if (AuthService.IsValidAuthToken(sAuthToken, Request.Headers.Host))
                    {
                        return Ok();
                    }
                }

                // With ADFS enabled, the state value "USELOCALJOINAUTH" (in any letter case) sends
                // the user through the logged-out page.
                bool bRedirectThroughLoggedOutPage = App.Config.UseAdfs && AuthRequest.state != null && string.Equals(AuthRequest.state, "USELOCALJOINAUTH", StringComparison.OrdinalIgnoreCase);
                string sRedirect = AuthService.AuthRedirectUrl(bRedirectThroughLoggedOutPage);
                if (!string.IsNullOrEmpty(sRedirect))
                {
                    // The original query string is appended so the login page gets back client_id,
                    // redirect_uri and state; on the logged-out route it is URL-encoded as a
                    // whole, so it travels as one value.
                    sRedirect += bRedirectThroughLoggedOutPage ? DornenoGlobal.UrlEncode(Request.RequestUri.Query, true) : Request.RequestUri.Query;
                }
                // If the service returns no URL, this redirects to an empty location.
                return Redirect(sRedirect);
            }
            catch (Exception Ex)
            {
                System.Diagnostics.Trace.Write(Ex);
                if (!bRedirectValidated)
                {
                    return InternalServerError();
                }
                return AuthErrorResponse(AuthRequest, AuthRequestErrors.server_error, "Internal server error");
            }
        }

        /// <summary>
        /// Rules in order: with no redirect_uri and not in JSON mode, the answer is 400 "Invalid
        /// Redirect uri"; invalid_request and invalid_client give a JSON 400 body; other errors
        /// redirect with error, error_description and state; in JSON mode they give a plain 400.
        /// </summary>
        private IHttpActionResult AuthErrorResponse(AuthRequest authRequest,AuthRequestErrors ErrorType,string sErrorMessage,bool bJSONResponse = false)
        {
            if (string.IsNullOrEmpty(authRequest.redirect_uri) && !bJSONResponse)
            {
                return BadRequest("Invalid Redirect uri");
            }

            if (ErrorType == AuthRequestErrors.invalid_request || ErrorType == AuthRequestErrors.invalid_client)
            {
                var oResultMessage = new HttpResponseMessage(HttpStatusCode.BadRequest);
                AuthRequestError oAuthRequestError = new AuthRequestError();
                oAuthRequestError.error = ErrorType.ToString();
                oAuthRequestError.error_description = sErrorMessage;
                oResultMessage.Content = new StringContent(oAuthRequestError.ToJSON(), Encoding.UTF8, "application/json");
                return ResponseMessage(oResultMessage);
            }

            if (!bJSONResponse)
            {
                // Example: server_error becomes
                // "?error=server_error&error_description=Internal%20server%20error" plus
                // "&state=..." when a state was sent.
                string sErrorRedirectUrl = "?error="+ DornenoGlobal.UrlEncode(ErrorType.ToString()) + "&error_description="+DornenoGlobal.UrlEncode(sErrorMessage);
                if (!string.IsNullOrEmpty(authRequest.state))
                {
                    sErrorRedirectUrl += "&state=" + DornenoGlobal.UrlEncode(authRequest.state);
                }
                return Redirect(authRequest.redirect_uri + sErrorRedirectUrl);
            }

            return BadRequest("Invalid Request");
        }

        /// <summary>
        /// Returns user property values from login request
        /// </summary>
        /// <remarks> 
        /// <para> Endpoint to be used to get user properties like username, name, locale, email etc </para>
        /// <para> Please use bearer token obtained from <see cref="Token"/> endpoint for authentication </para>
        /// <para> Please  note api-version is mandatory parameter to be used with all routes </para>
        /// </remarks>
        /// <response code="500">Internal Server Error</response>
        /// <response code="401">Unauthorized</response>
        [HttpGet]
        [Route("api/v{api-version:apiVersion}/auth/userinfo")]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "Internal Server Error")]
        [SwaggerResponse(HttpStatusCode.Unauthorized)]

        public IHttpActionResult userInfo()
        {
            try
            {
                if (HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    Dictionary<string, string> oUserResult = new Dictionary<string, string>();
                    oUserResult.Add("sub", App.User.UserItemKey);
                    oUserResult.Add("id", HttpContext.Current.User.Identity.Name);
                    oUserResult.Add("name", App.User.FullName);
                    // Surname and first name are read straight from the user's data row; the
                    // ConvertNullAndTrim extension is applied to each value.
                    oUserResult.Add("family_name", ((App.User.UserItem.ItemDataRow["SURNAME"]).ConvertNullAndTrim()));
                    oUserResult.Add("given_name", ((App.User.UserItem.ItemDataRow["FIRSTNAME"]).ConvertNullAndTrim()));
                    oUserResult.Add("email", App.User.EmailAddress);
                    oUserResult.Add("preferred_username", App.User.UserName);
                    oUserResult.Add("locale", LanguageCodeToLocale(App.User.Language));
                    // The stored timestamp is re-formatted to ISO 8601, or sent as an empty string
                    // when it cannot be parsed.
                    oUserResult.Add("updated_at", TimestampToIso(App.User.UserItem.Timestamp));

                    if (App.Config.JoniAiEnabled)
                    {
                        oUserResult.Add("tenant_id", App.Config.JoniAiTenantId);
                    }
                    return Ok(oUserResult);
                }
                else
                {
                    return Unauthorized();
                }
            }
            catch (Exception Ex)
            {
                System.Diagnostics.Trace.Write(Ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Expects exactly "yyyyMMddHHmmss". For example, "20240131154500" becomes
        /// "2024-01-31T15:45:00.0000000" with the round-trip "o" format. A null or malformed value
        /// returns an empty string.
        /// </summary>
        private string TimestampToIso(string timestamp)
        {
            try
            {
                DateTime parsed = DateTime.ParseExact(timestamp, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
                return parsed.ToString("o");
            }
            catch (Exception Ex)
            {
                System.Diagnostics.Trace.WriteLine(Ex);
                // ignore conversion errors
            }

            return string.Empty;
        }

        /// <summary>
        /// The comparison is case-sensitive, so "en" falls through to the "nl-NL" default.
        /// </summary>
        private string LanguageCodeToLocale(string language)
        {
            // Language code "NL" will be used as default if there are no supported languages found

            if (string.Equals(language, "NL")) return "nl-NL";
            else if (string.Equals(language, "EN"))
            {
                // USLocale picks American or British English for the EN language code.
                if (App.Config.USLocale) return "en-US";
                else return "en-GB";
            }
            else if (string.Equals(language, "DE")) return "de-DE";
            else if (string.Equals(language, "FR")) return "fr-FR";
            else if (string.Equals(language, "ES")) return "es-ES";
            else if (string.Equals(language, "HI")) return "hi-IN";
            else
                return "nl-NL";
        }

        /// <summary>
        /// Returns Access and refresh token that needs to be used with subsequent requests
        /// </summary>
        /// <remarks> 
        /// <para> Endpoint which needs to be used to get the access token using the one time authorization code or client credentials or refresh token </para>
        /// <para> called with <paramref name="TokenRequest"/> parameter</para>
        /// <para> Please note that the access token has expiry date and client can use refresh token to get new access token </para>
        /// <para> Please  note api-version is mandatory parameter to be used with all routes </para>
        /// </remarks>
        /// <response code="200">Token returned from server</response>
        /// <response code="500">Internal Server Error</response>
        /// <response code="401">Unauthorized</response>
        [HttpPost]
        [OverrideAuthorization]
        [Route("api/v{api-version:apiVersion}/auth/token")]
        [SwaggerResponse(HttpStatusCode.OK, "Token returned from server", Type = typeof(AuthorizationResponse))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "Internal Server Error")]
        [SwaggerResponse(HttpStatusCode.Unauthorized)]
        [SwaggerRequestExample(typeof(TokenRequest), typeof(SwaggerExampleProvider.TokenRequestModelExample))]
        public IHttpActionResult Token([FromBody]TokenRequest TokenRequest)
        {
            AuthRequestErrors oRequestError = AuthRequestErrors.None;
            AuthorizationResponse oAuthorizationResponse = null;
            // Grant types are compared without regard to case; an unknown grant type gets a bare
            // 400.
            if (string.Equals(TokenRequest.grant_type, "authorization_code", StringComparison.OrdinalIgnoreCase))
            {
                oAuthorizationResponse = AuthService.GetAccessAndRefreshToken(TokenRequest, Request.Headers.Host, out oRequestError);
                if (oAuthorizationResponse != null)
                {
                    return Ok(oAuthorizationResponse);
                }
                return TokenErrorResponse(oRequestError);
            }

            if (string.Equals(TokenRequest.grant_type, "refresh_token", StringComparison.OrdinalIgnoreCase))
            {
                oAuthorizationResponse = AuthService.GetAccessToken(TokenRequest.refresh_token, TokenRequest.client_id, TokenRequest.client_secret, Request.Headers.Host, out oRequestError);
                if (oAuthorizationResponse != null)
                {
                    return Ok(oAuthorizationResponse);
                }
                return TokenErrorResponse(oRequestError);
            }

            if (string.Equals(TokenRequest.grant_type, "client_credentials", StringComparison.OrdinalIgnoreCase))
            {
                oAuthorizationResponse = AuthService.GetAccessTokenByClientSecret(TokenRequest, Request.Headers.Host, out oRequestError);
                if (oAuthorizationResponse != null)
                {
                    return Ok(oAuthorizationResponse);
                }
                return TokenErrorResponse(oRequestError);
            }

            return BadRequest();
        }

        /// <summary>
        /// invalid_client, invalid_request and unsupported_token_type become JSON 400 errors; every
        /// other result, including None, becomes 401.
        /// </summary>
        private IHttpActionResult TokenErrorResponse(AuthRequestErrors authRequestError)
        {
            if (authRequestError == AuthRequestErrors.invalid_client)
            {
                // The empty AuthRequest together with JSON mode keeps AuthErrorResponse from
                // trying to redirect.
                return AuthErrorResponse(new AuthRequest(),authRequestError, "Invalid client", true);
            }
            if (authRequestError == AuthRequestErrors.invalid_request)
            {
                return AuthErrorResponse(new AuthRequest(), authRequestError, "Invalid request", true);
            }

            if (authRequestError == AuthRequestErrors.unsupported_token_type)
            {
                return AuthErrorResponse(new AuthRequest(), authRequestError, "Unsupported token type", true);
            }

            return Unauthorized();
        }

        /// <summary>
        /// Returns the HTTP Response code
        /// </summary>
        /// <remarks> 
        /// <para> Endpoint which needs to be used to revoke access or refresh token </para>
        /// <para> called with <paramref name="TokenRevokeRequest"/> parameter</para>
        /// <para> if the token doesn't exist, HTTP response code would still be OK </para>
        /// <para> This endpoint accepts optional token_type_hint either as access_token of refresh_token</para>
        /// <para> Please  note api-version is mandatory parameter to be used with all routes </para>
        /// </remarks>
        /// <response code="200">OK</response>
        [HttpPost]
        [OverrideAuthorization]
        [Route("api/v{api-version:apiVersion}/auth/revoke")]
        [SwaggerResponse(HttpStatusCode.OK)]
        [SwaggerResponse(HttpStatusCode.BadRequest, "Unsupported token in token type hint")]
        [SwaggerRequestExample(typeof(TokenRevokeRequest), typeof(SwaggerExampleProvider.RevokeModelExample))]
        public IHttpActionResult Revoke([FromBody]TokenRevokeRequest TokenRevokeRequest)
        {
            // This always answers 200 unless the hint is unsupported, so callers cannot tell
            // whether a token existed; a missing client_id or token is a silent no-op.
            if (TokenRevokeRequest != null)
            {
                if (!string.IsNullOrEmpty(TokenRevokeRequest.token_type_hint))
                {
                    // The pipe delimiters force a whole-word match; for example, "access" alone is
                    // rejected. The hint is compared in lower case.
                    if ("|access_token|refresh_token|".IndexOf("|" + TokenRevokeRequest.token_type_hint.ToLower() + "|") == -1)
                    {
                        return TokenErrorResponse(AuthRequestErrors.unsupported_token_type);
                    }
                }
                if (!string.IsNullOrEmpty(TokenRevokeRequest.client_id) && !string.IsNullOrEmpty(TokenRevokeRequest.token))
                {
                    try
                    {
                        // Exceptions from revocation are only traced, so the answer stays 200.
                        AuthService.RevokeToken(TokenRevokeRequest, TokenRevokeRequest.client_id, TokenRevokeRequest.client_secret, Request.Headers.Host);
                    }
                    catch(Exception ex)
                    {
                        System.Diagnostics.Trace.Write(ex);
                    }
                }
            }
            return Ok();
        }

        /// <summary>
        /// The property name joinAccessToken is part of the JSON contract; renaming it changes the
        /// response shape.
        /// </summary>
        public sealed class JoniAiExchangeTokenResponse
        {
            public string token { get; set; }
            public string joinAccessToken { get; set; }
        }

        [HttpGet]
        [Route("api/v{api-version:apiVersion}/auth/joniaiexchangetoken")]
        [SwaggerResponse(HttpStatusCode.OK, "Joni exchange token", Type = typeof(JoniAiExchangeTokenResponse))]
        [SwaggerResponse(HttpStatusCode.Unauthorized)]
        [SwaggerResponse(HttpStatusCode.Forbidden)]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "Internal Server Error")]
        public IHttpActionResult JoniAiExchangeToken()
        {
            try
            {
                if (!HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    return Unauthorized();
                }

                if (!App.Config.JoniAiEnabled)
                {
                    // Explicitly forbidden
                    return ResponseMessage(new HttpResponseMessage(HttpStatusCode.Forbidden));
                }

                string joniAiToken = JoniAi.GenerateToken(App);

                string userName = App.User.UserName;
                string clientId = "Joni-chatbot";
                string hostName = HttpContext.Current.Request.Url.Host;
                string clientSecret = null;

                // The code is issued directly for the fixed chatbot client on behalf of the
                // signed-in user, with no login redirect.
                string authorizationCode = AuthService.GetAuthorizationCode(userName, clientId, hostName);
                if (string.IsNullOrWhiteSpace(authorizationCode))
                {
                    return InternalServerError();
                }

                // The code is Base64-encoded over its Windows-1252 bytes before going into the
                // token request; this assumes the token exchange expects that same encoding.
                string encodedAuthorizationCode = Convert.ToBase64String(Encoding.GetEncoding(1252).GetBytes(authorizationCode));

                TokenRequest getAccessTokenRequest = new TokenRequest
                {
                    grant_type = "authorization_code",
                    code = encodedAuthorizationCode,
                    client_id = clientId,
                    client_secret = clientSecret,
                    redirect_uri = null
                };

                AuthRequestErrors oRequestError;
                AuthorizationResponse oAuthorizationResponse = AuthService.GetAccessAndRefreshToken(getAccessTokenRequest, hostName, out oRequestError);
                if (oAuthorizationResponse == null || string.IsNullOrWhiteSpace(oAuthorizationResponse.access_token))
                {
                    return Unauthorized();
                }

                // The Ok result is run synchronously to get a response message whose headers can
                // be changed below.
                HttpResponseMessage httpResponseMessage = Ok(new JoniAiExchangeTokenResponse
                {
                    token = joniAiToken,
                    joinAccessToken = oAuthorizationResponse.access_token,
                }).ExecuteAsync(CancellationToken.None).Result;
                httpResponseMessage.Headers.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue
                {
                    NoStore = true,
                    NoCache = true,
                    MustRevalidate = true
                };
                httpResponseMessage.Headers.Pragma.ParseAdd("no-cache");
                httpResponseMessage.Content.Headers.Expires = DateTimeOffset.UtcNow;

                return ResponseMessage(httpResponseMessage);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return InternalServerError();
        }
    }
}
