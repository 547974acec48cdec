/*
 * Runs an OAuth authorization-code login against the API at ApiBaseUrl, then calls that API with
 * the bearer token it gets. GetAuthorizationUrl sends the browser to the authorize endpoint with a
 * callback built from the current request's base URL. GetToken exchanges the returned code, caches
 * the token under a new GUID and puts that GUID in the "Token" cookie. RefreshToken later renews
 * the cached token under the same key. The remaining methods put the token on the shared
 * httpService, then query the session, user, item and audit endpoints. Most of them log errors and
 * return null, false or an empty string.
 */
using Dorneno.Integrations.Admin.Dtos.RESTAPI;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Common.Caching;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Dorneno.Integrations.Admin.Services
{
    public class RestClientOAuth : RestClientBase, IRESTClientOAuth
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RestClientOAuth));
        /// <summary>
        /// The single HttpService instance keeps the authorization header between calls, so each
        /// token-based method sets the header itself right before its request.
        /// </summary>
        private IHttpService httpService;

        private string TokenUrl => ApiBaseUrl + "/api/v1/auth/token";
        private string SessionUrl => ApiBaseUrl + "/api/v1/session";

        /// <summary>
        /// Both constructors accept an injected HttpService and create a new one when none is
        /// passed; they differ only in what the base class is built from.
        /// </summary>
        public RestClientOAuth(ServiceContext context, HttpService httpService = null) : base(context)
        {
            this.httpService = httpService ?? new HttpService();
        }

        public RestClientOAuth(ConfigurationService service, HttpService httpService = null) : base(service)
        {
            this.httpService = httpService ?? new HttpService();
        }

        public string GetLogoutUrl(string relativeCallbackUrl)
        {
            string logoutUrl = string.Empty;
            try
            {
                string callbackUrl = GetCallbackUrl(relativeCallbackUrl);

                // The callback is appended to the query string as it is, and on any exception the
                // method returns an empty string.
                logoutUrl = $"{ApiBaseUrl}/LoggedOut.aspx?MidetecUrl=" + callbackUrl;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return logoutUrl;
        }

        public string GetAuthorizationUrl(string relativeCallbackUrl)
        {
            string authorizationUrl = string.Empty;
            try
            {
                string callbackUrl = GetCallbackUrl(relativeCallbackUrl);

                // The redirect_uri here must match the redirect_url that GetToken later sends for
                // the same relativeCallbackUrl; both come from GetCallbackUrl.
                authorizationUrl = $"{ApiBaseUrl}/api/v1/auth/authorize?client_id={ClientId}&redirect_uri={callbackUrl}&response_type=code&state=USELOCALJOINAUTH";
                Logger.DebugFormat("AuthorizationUrl:'{0}'", authorizationUrl);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Error while creating Authorization Url : {0}", ex);
            }

            return authorizationUrl;
        }

        /// <summary>
        /// Exchanges an authorization code for a token by POSTing a form-encoded body to TokenUrl.
        /// Returns the deserialized token on a success status. Returns null on a failed status
        /// (after logging the response body) or on any exception.
        /// </summary>
        public RESTToken GetToken(string code, string relativeCallbackUrl)
        {
            RESTToken token = null;
            try
            {
                string callbackUrl = GetCallbackUrl(relativeCallbackUrl);
                var body = new Dictionary<string, string>
                {
                    { "client_id", ClientId },
                    { "redirect_url", callbackUrl },
                    { "grant_type", "authorization_code" },
                    { "code", code }
                };
                // client_secret is sent only when one is configured; without it the request
                // carries only the client id, callback, grant type and code.
                if (!string.IsNullOrEmpty(ClientSecret))
                    body.Add("client_secret", ClientSecret);

                var form = new FormUrlEncodedContent(body);
                Logger.DebugFormat("Sending request to get access_token. TokenUrl:'{0}' client_id='{1}' redirect_url='{2}'", TokenUrl, ClientId, callbackUrl);
                HttpResponseMessage response = httpService.PostAsync(TokenUrl, form);
                if (response.IsSuccessStatusCode)
                {
                    Logger.Debug("Received access_token successfully.");
                    token = JsonConvert.DeserializeObject<RESTToken>(response.Content.ReadAsStringAsync().Result);
                    // The browser cookie holds only this random GUID. The token itself stays in
                    // CacheManager under that key, and RefreshToken receives the key back as
                    // localToken.
                    var instance = Guid.NewGuid().ToString();
                    CacheManager.Set(instance, token);
                    CookieService.SetCookie("Token", instance);                    
                }
                else
                {
                    Logger.Error("Failed to get access_token");
                    Logger.Error(response.Content.ReadAsStringAsync().Result);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Error occured while getting access_token : {0}", ex);
            }
            return token;
        }

        /// <summary>
        /// Looks up the cached token by its cookie key and POSTs its refresh_token with grant_type
        /// "refresh_token". If the lookup yields no token, reading refresh_token throws, the catch
        /// logs it and null is returned. A failed status also returns null and leaves the old cache
        /// entry in place.
        /// </summary>
        public RESTToken RefreshToken(string localToken, string callback_url)
        {
            RESTToken refreshedToken = null;
            try
            {
                RESTToken token = CacheManager.Get<RESTToken>(localToken);
                var body = new Dictionary<string, string>
                {
                    { "client_id", ClientId },
                    { "redirect_url", callback_url },
                    { "grant_type", "refresh_token" },
                    { "refresh_token", token.refresh_token },
                };
                var form = new FormUrlEncodedContent(body);
                Logger.Debug("Sending request to get refresh_token");
                HttpResponseMessage response = httpService.PostAsync(TokenUrl, form);
                if (response.IsSuccessStatusCode)
                {
                    Logger.Debug("Received refresh_token successfully.");
                    refreshedToken = JsonConvert.DeserializeObject<RESTToken>(response.Content.ReadAsStringAsync().Result);
                    // 1. store new data into CacheStore
                    // 2. also set local Token (it stays the same)
                    CacheManager.Set(localToken, refreshedToken);
                    CookieService.SetCookie("Token", localToken);
                }
                else
                {
                    Logger.Error("Failed to get refresh_token");
                    Logger.Error(response.Content.ReadAsStringAsync().Result);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Error occured while getting refresh_token : {0}", ex);
            }
            return refreshedToken;
        }

        /// <summary>
        /// Counts the token as valid only when the session endpoint answers with a success status.
        /// A null token, a failed status or an exception all give false.
        /// </summary>
        public bool VerifyAccessToken(RESTToken Token)
        {
            bool isValid = false;
            try
            {
                //call Session API to verify accesss_token.
                if (Token != null)
                {
                    httpService.SetOAuthHeader(Token.access_token);
                    HttpResponseMessage response = httpService.GetAsync(SessionUrl);
                    if (response.IsSuccessStatusCode)
                        isValid = true;
                }
            }
            catch (Exception ex)
            {
                isValid = false;
                Logger.ErrorFormat("Error while verifying access_token. : {0}", ex);
            }
            return isValid;
        }

        /// <summary>
        /// Makes two requests in order. The session endpoint gives userItemKey, and the user item
        /// at ItemsUrl + userItemKey is then read. Any failure along the way leaves the result
        /// false.
        /// </summary>
        public bool IsAdminUser(RESTToken Token)
        {
            Logger.Debug("Checking if user is administrator or not...");
            bool isAdmin = false;
            try
            {
                if (Token != null)
                {
                    Logger.Debug("Setting authentication header...");   
                    httpService.SetOAuthHeader(Token.access_token);
                    HttpResponseMessage response = httpService.GetAsync(SessionUrl);
                    if (response.IsSuccessStatusCode)
                    {
                        Session session = JsonConvert.DeserializeObject<Session>(response.Content.ReadAsStringAsync().Result);
                        // The user item key comes from the session response, so the session call
                        // must succeed before the user can be looked up.
                        string userUrl = ItemsUrl + session.userItemKey; 
                        Logger.DebugFormat("Sending request to get user details. userUrl:'{0}'", userUrl);

                        //fetch detail of the user using the user_itemKey (from session) and check if the user has any administrative rights i.e. bol1=true.
                        HttpResponseMessage userResponse = httpService.GetAsync(userUrl);
                        if (userResponse.IsSuccessStatusCode)
                        {
                            Logger.Debug("User found. Checking user's rights...");
                            User user = JsonConvert.DeserializeObject<User>(userResponse.Content.ReadAsStringAsync().Result);
                            // A null user, null fields or a false bol1 all count as not
                            // administrative.
                            if (user != null && user.fields != null && user.fields.bol1)
                            {
                                Logger.DebugFormat("User has administrative rights.");
                                isAdmin = true;
                            }
                            else
                            Logger.Debug("User don't have administrative rights.");
                        }
                        else
                        {
                            Logger.Error("Failed to fetch user details. Logged-in user might not have 'Users' accesss rights, verify rights in JOIN Admin.");
                            Logger.Error(userResponse.Content.ReadAsStringAsync().Result);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Error while checking if user is Administrator or not. {0}", ex);
            }
            return isAdmin;
        }

        /// <summary>
        /// Unlike the methods above there is no null check on Token, so a null token throws inside
        /// the try and the method returns null.
        /// </summary>
        public string GetCurrentUserName(RESTToken Token)
        {
            string userName = null;
            try
            {
                httpService.SetOAuthHeader(Token.access_token);
                HttpResponseMessage response = httpService.GetAsync(SessionUrl);
                if (response.IsSuccessStatusCode)
                {
                    Session session = JsonConvert.DeserializeObject<Session>(response.Content.ReadAsStringAsync().Result);
                    userName = session.fullName;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error while getting current user. : {0}", ex);
            }
            return userName;
        }

        /// <summary>
        /// Returns the raw response, so callers must check both for null, which an exception
        /// causes, and for the status code. For itemKey "A1" and relType "docs" the path is
        /// /api/v1/items/A1/docs.
        /// </summary>
        public HttpResponseMessage GetLinkedEntities(RESTToken Token, string itemKey, string relType)
        {
            HttpResponseMessage response = null;
            try
            {
                if (Token == null) throw new Exception("Token is empty");
                httpService.SetOAuthHeader(Token.access_token);
                //api/v1/items/{itemkey}/{relatedObjectListName}
                string url = $"{ApiBaseUrl}/api/v1/items/{itemKey}/{relType}";
                response = httpService.GetAsync(url);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Error while getting linked entities. {0}", ex);
            }
            return response;
        }

        /// <summary>
        /// Same contract as GetLinkedEntities, for a single item at /api/v1/items/{itemKey}.
        /// </summary>
        public HttpResponseMessage GetEntity(RESTToken Token, string itemKey)
        {
            HttpResponseMessage response = null;
            try
            {
                if (Token == null) throw new Exception("Token is empty");
                httpService.SetOAuthHeader(Token.access_token);
                string url = $"{ApiBaseUrl}/api/v1/items/{itemKey}";
                response = httpService.GetAsync(url);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Error while getting entity. {0}", ex);
            }
            return response;
        }

        /// <summary>
        /// Joins the current request's base URL and the relative path with one "/", so "cb" becomes
        /// "{base}/cb". Callers must not give a leading slash, or it doubles.
        /// </summary>
        private string GetCallbackUrl(string relativeUrl)
        {
            string baseUrl = httpService.GetBaseRequestUrl();
            return $"{baseUrl}/{relativeUrl}";
        }

        public string ZgwAuditUrl()
        {
            return ApiBaseUrl + "/api/v1/audit/zgw";
        }

        /// <summary>
        /// Has no outer try block. A null token and any transport error throw to the caller, and
        /// only JSON errors are caught. An empty body, a failed status and a parse failure all
        /// return an empty ZgwMessageResponseDto, so callers cannot tell these apart from a real
        /// empty result.
        /// </summary>
        public ZgwMessageResponseDto GetZgwAuditMessages(RESTToken Token, string zgwAuditUri) 
        {
            if (Token == null) throw new Exception("Token is empty");
            httpService.SetOAuthHeader(Token.access_token);
            Logger.DebugFormat("Calling ZGW audit API: {0}", zgwAuditUri);
            HttpResponseMessage response = httpService.GetAsync(zgwAuditUri);
            if (response.IsSuccessStatusCode)
            {
                string responseBody = response.Content.ReadAsStringAsync().Result;
                // Checking for a blank body first avoids deserializing it to null, so the caller
                // always gets a DTO on these paths.
                if (string.IsNullOrWhiteSpace(responseBody))
                {
                    Logger.Warn("ZGW audit API returned an empty response.");
                    return new ZgwMessageResponseDto();
                }
                try
                {
                    Logger.DebugFormat("Parse ZGW AUDIT API Response: Start");
                    var result = JsonConvert.DeserializeObject<ZgwMessageResponseDto>(responseBody);
                    Logger.DebugFormat("Parse ZGW AUDIT API Response: End");
                    return result;
                }
                catch (JsonException jex)
                {
                    Logger.ErrorFormat("Failed to parse/deserialize ZGW audit response. Error: {0} ResponseBody: {1}", jex, responseBody);
                    return new ZgwMessageResponseDto();
                }                
            }
            else
            {
                string errorBody = response.Content.ReadAsStringAsync().Result;
                Logger.ErrorFormat("ZGW audit API returned status {0}. Body: {1}", response.StatusCode, errorBody);
                return new ZgwMessageResponseDto();
            }
        }


    }
}
