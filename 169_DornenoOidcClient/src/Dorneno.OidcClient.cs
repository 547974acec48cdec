/*
 * Signs users in and out of an ASP.NET application against an OpenID Connect provider. On the
 * configured redirect page, OidcAuthenticationModule exchanges the authorization code through
 * Client and checks the id_token's RSA-SHA256 signature against a JWKS key cached in Application
 * state. It then builds a GenericPrincipal from the token payload plus userinfo claims, stores the
 * raw id_token in a "jwt" cookie and redirects to a local return URL taken from the state
 * parameter. On every other request the cookie is read back and checked again to restore the user.
 * LogoutHandler clears the session, forms and jwt cookies and redirects to the provider's
 * end-session endpoint or a logged-out page. Init must run first, because it sets the static
 * _client and CookieHandler that both classes use.
 */
namespace Dorneno.OidcClient
{
    using Dorneno.ADFS;
    using Newtonsoft. Json;
    using Newtonsoft. Json.Linq;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Security;
    using System.Security.Claims;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Principal;
    using System.Text;
    using System.Threading;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;

    /// <summary>
    /// Global class with extension methods
    /// </summary>
    internal static class Extensions
    {
        
        
        /// <summary>
        /// Returns a trimmed nonnull string representation of the object
        /// </summary>
        /// <param name="value">object to convert</param>
        /// <returns>trimmed string</returns>
        public static string ToStringWithNullCheck(this object value)
        {
            // Null gives an empty string instead of throwing; " abc " gives "abc".
            string sResult = string.Empty;
            if (value != null)
                sResult = value.ToString().Trim();
            return sResult;
        }
        /// <summary>
        /// Converts object value to DateTime
        /// </summary>
        /// <param name="value">The object containing the datetimestring</param>
        /// <returns>local datetime object</returns>
        public static DateTime ToLocalDateTime(this object value)
        {
            DateTime tmResult = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            tmResult = tmResult.AddSeconds(Convert.ToDouble(value)).ToLocalTime();
            return tmResult;
        }
        /// <summary>
        /// Appends a string that will be separated by ///  (slashes
        /// </summary>
        /// <param name="sUrl">the base url to extend</param>
        /// <param name="sPostfixUrl">the part to append</param>
        public static string AppendUrl(this string sUrl, string sPostfixUrl)
        {
            // Exactly one slash ends up between the parts: "a/" plus "/b" gives "a/b". If either
            // part is null or empty, the base is returned unchanged.
            if (!string.IsNullOrEmpty(sUrl) && !string.IsNullOrEmpty(sPostfixUrl))
                return sUrl.TrimEnd(new char[] { '/' }) + "/" + sPostfixUrl.TrimStart(new char[] { '/' });
            else
                return sUrl;
        }
    }
    /// <summary>
    /// Implements IRequiresSessionState so that the handler can read the stored id_token and
    /// abandon the session.
    /// </summary>
    public class LogoutHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Built lazily by the getter below; a setter call with null makes the next read rebuild
        /// the default.
        /// </summary>
        private static string m_sLogoutRedirectUrl;
        public bool IsReusable => true;
        public static string LogoutRedirectUrl
        {
            get
            {
                // Used only when OidcConfig.Instance.LogoutRedirectUrl is empty, as ProcessRequest
                // checks.
                if (m_sLogoutRedirectUrl == null)
                    m_sLogoutRedirectUrl = AdfsCommon.ApplicationRootUrl.TrimEnd(new char[] { '/' }) + "/LoggedOut.aspx";
                return m_sLogoutRedirectUrl;
            }
            set { m_sLogoutRedirectUrl = value; }
        }
        public void ProcessRequest(HttpContext context)
        {
            // Read before anything is cleared, because the sign-out branches below depend on how
            // the user was authenticated when the request arrived.
            AuthenticationType authType = UserIdentity.CurrentAuthenticationType;
            string tmpLogoutRedirectUrl = OidcConfig.Instance.LogoutRedirectUrl;
            if (string.IsNullOrEmpty(tmpLogoutRedirectUrl))
                tmpLogoutRedirectUrl = LogoutRedirectUrl;

            AdfsCommon.ResetCookie("ASP.NET_SessionId", context);

            string id_token = String.Empty;
            // The id_token is read here because Session is cleared further down, and the token is
            // needed afterwards as id_token_hint.
            if (context.Session["id_token"] != null)
            {
                id_token = context.Session["id_token"].ToString();
            }
            // Registered logout handlers run while the session and cookies still hold the user's
            // data.
            OidcAuthenticationModule.ExecuteLogOutEvent();
            // Forms sign-out is done only for users who did not come in through OIDC.
            if (authType != AuthenticationType.Oidc)
            {
                FormsAuthentication.SignOut();
                AdfsCommon.ResetCookie(FormsAuthentication.FormsCookieName, context);
            }
            if (context.Session != null)
            {
                context.Session.Clear();
                context.Session.Abandon();
            }
            // The configured path is applied before Delete, so the cookie removal uses that path.
            if (!string.IsNullOrEmpty(OidcConfig.Instance.CookieHandlerPath))
                OidcAuthenticationModule.CookieHandler.Path = OidcConfig.Instance.CookieHandlerPath;
            OidcAuthenticationModule.CookieHandler.Delete("jwt", context);
            // A global custom sign-off URL takes precedence over the provider logout; Redirect
            // with false does not end the response, so CompleteRequest skips the rest of the
            // pipeline.
            if (AdfsConfig.GlobalConfig != null && !string.IsNullOrEmpty(AdfsConfig.GlobalConfig.CustomSignOffUrl))
            {
                context.Response.Redirect(AdfsConfig.GlobalConfig.CustomSignOffUrl, false);
                context.ApplicationInstance.CompleteRequest();
            }
            else
            {
                if (authType == AuthenticationType.Oidc)
                {
                    // With an endpoint "idp/logout" the target becomes
                    // "idp/logout?id_token_hint=<token>&post_logout_redirect_uri=<local url>",
                    // both values URL-encoded; without a stored token the hint is empty.
                    string tmpLogoutEndpoint = OidcConfig.Instance.LogoutEndpoint;
                    if (!string.IsNullOrEmpty(tmpLogoutEndpoint))
                        tmpLogoutRedirectUrl = tmpLogoutEndpoint + "?id_token_hint=" + HttpUtility.UrlEncode(id_token)
                            + "&post_logout_redirect_uri=" + HttpUtility.UrlEncode(tmpLogoutRedirectUrl);
                }

                // No redirect is made when the request already ends with the target URL, which
                // keeps the logged-out page from redirecting to itself.
                if (!context.Request.Url.OriginalString.EndsWith(tmpLogoutRedirectUrl, StringComparison.OrdinalIgnoreCase))
                {
                    context.Response.Redirect(tmpLogoutRedirectUrl);
                    context.ApplicationInstance.CompleteRequest();
                }
            }
        }
    }
    /// <summary>
    /// OIDC login module
    /// </summary>
    public class OidcAuthenticationModule : IHttpModule
    {
        /// <summary>
        /// The access token used to request the API
        /// </summary>
        public string AccessToken
        {
            // Set from the token response's access_token on the redirect page and reset to null on
            // every other request, so the userinfo endpoint is called only during login.
            get;
            private set;
        }

        /// <summary>
        /// Static and therefore shared by all module instances; Init reassigns it for each
        /// HttpApplication.
        /// </summary>
        private static Client _client;

        /// <summary>
        /// Holds the decoded header and payload from the last IsJwtValid call on this instance;
        /// SetUserIdentityIfTokenIsValid reads it right after validation, so the two calls must
        /// stay in that order.
        /// </summary>
        private JObject id_token_obj;

        /// <summary>
        /// Delegate that is called when a user has logged in to a OIDC identity server
        /// by OpenIdConnectAuthenticationModule.
        /// </summary>
        /// <param name="sRedirectUrl">url for the page to redirect when this event is handled</param>
        /// <returns>DornenoBooleanString</returns>
        public delegate string LoggedIn(string sRedirectUrl);

        /// <summary>
        /// Delegate that is called when a user has logged out from a OIDC identity server
        /// </summary>
        public delegate void LoggedOut();

        private static bool m_bUsingIntegratedPipeline = false;
        /// <summary>
        /// Userinfo claims keyed by the "sub" claim; filled at login when an access token exists
        /// and read on later cookie-based requests, where no access token is available.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Dictionary<string, object>> _userInfoClaimsBySubject = new ConcurrentDictionary<string, Dictionary<string, object>>();

        /// <summary>
        /// Created in Init and also used by LogoutHandler to delete the jwt cookie.
        /// </summary>
        internal static CookieHandler CookieHandler;

        private static event LoggedIn m_OnLoggedIn = null;

        private static event LoggedOut m_OnLoggedOut = null;

        #region IHttpModule Implementation
        /// <summary>
        /// Garbage cleanup
        /// </summary>
        public void Dispose()
        {
        }
        /// <summary>
        /// Hooks into the ADFS library once per app domain, so that group and claim-list requests
        /// are answered from the OIDC identity.
        /// </summary>
        static OidcAuthenticationModule()
        {
            AdfsCommon.OnFillUserClaimsList += OnFillUserClaimsList;
            UserIdentity.OnAddGroupClaimsToUserIdentity += OnAddGroupClaimsToUserIdentity;
        }

        /// <summary>
        /// Replaces every claim whose type starts with "claims/groups" (any case) with one claim
        /// per group id; a null or empty list leaves the existing claims as they are.
        /// </summary>
        private static void OnAddGroupClaimsToUserIdentity(IList<UserGroup> groups)
        {
            if (groups != null && groups.Count > 0)
            {
                ClaimsIdentity identity = HttpContext.Current.User.Identity as ClaimsIdentity;
                if (identity != null)
                {
                    // ToList takes a snapshot, because claims are removed during the loop.
                    foreach (var claim in identity.Claims.ToList())
                    {
                        if (IsGroupsClaim(claim))
                            identity.TryRemoveClaim(claim);
                    }
                    foreach (UserGroup ug in groups)
                    {
                        try
                        {
                            // A failure to add one group is ignored, and the remaining groups are
                            // still added.
                            identity.AddClaim(new Claim("claims/groups", ug.Id));
                        }
                        catch { }
                    }
                }
            }
        }

        private static bool IsGroupsClaim(Claim claim)
        {
            return claim.Type != null && claim.Type.StartsWith("claims/groups", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Copies every claim of the current identity into the list, but only once Init has set
        /// _client. Exceptions are swallowed so that filling the list never fails the caller.
        /// </summary>
        private static void OnFillUserClaimsList(List<KeyValuePair<string, string>> list)
        {
            try
            {
                if (_client != null)
                {
                    ClaimsIdentity identity = HttpContext.Current.User.Identity as ClaimsIdentity;
                    if (identity != null)
                    {
                        foreach (var claim in identity.Claims)
                            AdfsCommon.AddToList(list, claim.Type, AdfsCommon.LdapPropToString(claim.Value), false);
                    }
                }
            }
            catch { };
        }

        /// <summary>
        /// Event that is fired after a user has successfully logged in.<br/>
        /// The event handlers too must return a dornenoBooleanString that contains  the OnLoggedIn returns URL
        /// </summary>
        public static event LoggedIn OnLoggedIn
        {
            add
            {
                // Only the first handler is stored; later adds are ignored until it is removed, so
                // there is at most one handler, whose returned URL is used as the redirect target.
                if (m_OnLoggedIn == null)
                    m_OnLoggedIn += value;
            }
            remove
            {
                m_OnLoggedIn -= value;
            }
        }
        /// <summary>
        /// Event that is fired after a user has logged out.
        /// </summary>
        public static event LoggedOut OnLoggedOut
        {
            add
            {
                // As with OnLoggedIn, only one handler is kept at a time.
                if (m_OnLoggedOut == null)
                    m_OnLoggedOut += value;
            }
            remove
            {
                m_OnLoggedOut -= value;
            }
        }

        public static void ExecuteLogOutEvent()
        {
            if (m_OnLoggedOut != null)
                m_OnLoggedOut();
        }

        /// <summary>
        /// Initializes HttpModule events / eventhandlers
        /// It also reads the FederationProvider from the web.config
        /// </summary>
        /// <param name="context">current HttpApplication context</param>
        public void Init(HttpApplication context)
        {
            // Init runs once per HttpApplication instance, so the static fields below are
            // overwritten with the same values each time.
            context.BeginRequest += new EventHandler(Context_BeginRequest);
            CookieHandler = new CookieHandler();
            m_bUsingIntegratedPipeline = System.Web.HttpRuntime.UsingIntegratedPipeline;
            _client = Client.Instance;
            // The issuer is kept per module instance and compared with each token's iss claim.
            issuer = OidcConfig.Instance.Issuer;
        }
        /// <summary>
        /// Handles the BeginRequest event of the HttpApplication instance 
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void Context_BeginRequest(Object sender, EventArgs e)
        {
            HttpContext context = HttpContext.Current;
            string tokenResponse = string.Empty;
            // Any path that contains the RedirectPage text is treated as the login callback.
            if (context.Request.Path.Contains(OidcConfig.Instance.RedirectPage))
            {
                // GetToken returns the token response JSON, which is parsed for access_token and
                // id_token; despite its name, the variable does not hold the code.
                string code = _client.GetToken(context.Request.QueryString["code"]);
                string state = context.Request.QueryString["state"].ToStringWithNullCheck();
                // The access token must be set before the identity is built, so that
                // AddUserInfoClaims can call the userinfo endpoint.
                SetAccessToken(code);
                // Validation exceptions are not caught on this path, unlike the cookie path below.
                SetUserIdentityIfTokenIsValid(code, context);

                if (m_OnLoggedIn != null)
                {
                    // The handler may replace the return URL, and a null result becomes empty; it
                    // is skipped inside a WinForms browser control.
                    if (!AdfsCommon.IsWindowsFormsWebBrowserControl(HttpContext.Current))
                        state = m_OnLoggedIn(state) ?? string.Empty;
                }
                if (state.StartsWith("~/"))
                    state = VirtualPathUtility.ToAbsolute(state);
                // An empty, malformed or off-site target falls back to
                // FormsAuthentication.DefaultUrl; "/app/page.aspx" is kept, while an absolute URL
                // for another host is replaced.
                if (string.IsNullOrEmpty(state) || !Uri.IsWellFormedUriString(state, UriKind.RelativeOrAbsolute)
                    || !IsLocalRedirect(state, context))
                    state = FormsAuthentication.DefaultUrl;
                // In the classic pipeline a folder URL gets a page appended: "/app/" becomes
                // "/app/Default.aspx".
                if (!m_bUsingIntegratedPipeline && state.EndsWith("/"))
                    state += "Default.aspx";
                context.Response.Redirect(state);
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            else
            {
                AccessToken = null;
                // The cookie holds the raw id_token, written as ASCII bytes during login.
                byte[] cookie = CookieHandler.Read("jwt");
                if (cookie != null && cookie.Length > 0)
                {
                    tokenResponse = Encoding.ASCII.GetString(cookie, 0, cookie.Length);
                    if (!string.IsNullOrEmpty(tokenResponse))
                    {
                        try
                        {
                            // false keeps the existing cookie and its expiry as they are; a
                            // rejected token leaves the request anonymous.
                            SetUserIdentityIfTokenIsValid(tokenResponse, context, false);
                        }
                        catch (JwtValidationException)
                        {
                            // token not accepted; request continues unauthenticated
                        }
                    }
                }
            }
        }

        private static bool IsLocalRedirect(string url, HttpContext context)
        {
            // "//host/x", "/\host" and "\host" are rejected, because browsers can resolve them to
            // another host.
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
                return false;
            Uri target;
            if (!Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out target))
                return false;
            if (!target.IsAbsoluteUri)
                return true;
            return (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps)
                && string.Equals(target.Authority, context.Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
        }

        private void SetAccessToken(string sTokenResponse)
        {
            // A missing access_token leaves AccessToken unchanged.
            JObject parsed = JObject.Parse(sTokenResponse);
            JToken tmpval = parsed.GetValue("access_token");
            if (tmpval != null)
            {
                AccessToken = tmpval.ToString();
            }
        }

        private bool SetUserIdentityIfTokenIsValid(string sTokenResponse, HttpContext context)
        {
            JObject parsed = JObject.Parse(sTokenResponse);
            // Returns false when the response has no id_token; otherwise the token is validated
            // and a cookie is set.
            JToken tmpval = parsed.GetValue("id_token");
            if (tmpval != null)
            {
                String id = tmpval.ToString();
                return SetUserIdentityIfTokenIsValid(id, context, true);
            }
            return false;
        }

        private bool SetUserIdentityIfTokenIsValid(string sIdToken, HttpContext context, bool bSetCookie)
        {
            if ((!string.IsNullOrEmpty(sIdToken)) && IsJwtValid(sIdToken))
            {
                // Reads the payload JSON that IsJwtValid stored just before.
                JToken tmpval = id_token_obj.GetValue("decoded_payload");
                var payload = JObject.Parse(((JValue)tmpval).Value.ToString()).ToObject<Dictionary<string, object>>();

                if (bSetCookie)
                {
                    //Set cookie
                    byte[] cookie = Encoding.ASCII.GetBytes(sIdToken.ToString());
                    // If there is no exp claim, Value is null, and the cookie expiry becomes the
                    // epoch in local time.
                    object expiryObj = payload.Where(c => c.Key == "exp").FirstOrDefault().Value;
                    CookieHandler.Write(cookie, "jwt", expiryObj.ToLocalDateTime(), context);
                }

                List<Claim> identityClaims = new List<Claim>();
                foreach (var kvp in payload)
                {
                    // Each payload entry becomes a claim with a translated type; arrays and
                    // objects become their JSON text.
                    identityClaims.Add(new Claim(translateOidcClaimName(kvp.Key), kvp.Value.ToStringWithNullCheck()));
                }
                // Userinfo values are added only for claim types the token does not already have.
                AddUserInfoClaims(identityClaims);

                //Try to determine a user name
                String userName =
                   identityClaims.Where(c => c.Type == "preferred_username").FirstOrDefault()?.Value; //Azure ADFS/Azure AD/B2C

                // The name is taken from preferred_username, then unique_name, then claims/email
                // (any case). If none is present, false is returned and no user is set, even
                // though the cookie may already have been written.
                if (string.IsNullOrEmpty(userName))
                    userName = identityClaims.Where(c => c.Type == "unique_name").FirstOrDefault()?.Value; //Dorneno ADFS

                if (string.IsNullOrEmpty(userName))
                    userName = identityClaims.Where(c => string.Compare(c.Type, "claims/email", true) == 0).FirstOrDefault()?.Value; //dorneno oidc

                if (!string.IsNullOrEmpty(userName))
                {
                    //Copy to dorneno identity:
                    GenericIdentity Identity = new GenericIdentity(userName, "JWT");
                    // GenericIdentity derives from ClaimsIdentity, so
                    // OnAddGroupClaimsToUserIdentity and OnFillUserClaimsList later find these
                    // claims through their cast.
                    Identity.AddClaims(identityClaims);
                    //Set user on context
                    context.User = new GenericPrincipal(Identity, null);
                    // The thread principal is set as well, so code that reads
                    // Thread.CurrentPrincipal sees the same user.
                    Thread.CurrentPrincipal = context.User;
                    return true;
                }
            }
            return false;
        }

        private void AddUserInfoClaims(List<Claim> identityClaims)
        {
            // With an access token, userinfo is fetched and cached under the subject; without one,
            // the cached copy for that subject is used, if there is one.
            string subject = identityClaims.Where(c => c.Type == "sub").FirstOrDefault()?.Value;
            Dictionary<string, object> userInfoClaims = null;
            if (!string.IsNullOrEmpty(AccessToken))
            {
                string userInfo = _client.GetUserInfo(AccessToken);
                if (!string.IsNullOrEmpty(userInfo))
                {
                    userInfoClaims = JObject.Parse(userInfo).ToObject<Dictionary<string, object>>();
                    if (!string.IsNullOrEmpty(subject))
                        _userInfoClaimsBySubject[subject] = userInfoClaims;
                }
            }
            else if (!string.IsNullOrEmpty(subject))
                _userInfoClaimsBySubject.TryGetValue(subject, out userInfoClaims);
            if (userInfoClaims != null)
            {
                foreach (var kvp in userInfoClaims)
                {
                    var translatedKey = translateOidcClaimName(kvp.Key);
                    // The match ignores case, so userinfo "email" (translated to "claims/email")
                    // is skipped when the token already carried email.
                    var claim = identityClaims.Where(c => string.Compare(c.Type, translatedKey, true) == 0).FirstOrDefault();
                    if (claim == null)
                        identityClaims.Add(new Claim(translatedKey, kvp.Value.ToStringWithNullCheck()));
                }
            }
        }

        /// <summary>
        /// Maps standard OIDC names to the "claims/" types used elsewhere; any other name is kept
        /// unchanged.
        /// </summary>
        static string translateOidcClaimName(string oidcClaimName)
        {
            switch (oidcClaimName)
            {
                case "name": return "claims/displayName";
                case "family_name": return "claims/surname";
                case "given_name": return "claims/givenName";
                case "email": return "claims/email";
                case "oid": return "claims/objectidentifier";
                default: return oidcClaimName;
            }

        }

        /// <summary>
        /// Empty until Init sets it from OidcConfig.
        /// </summary>
        string issuer = string.Empty;

        private string SafeDecodeBase64(string str)
        {
            var arrBytes = getPaddedBase64String(str);
            return Encoding.UTF8.GetString(arrBytes);
        }

        private byte[] getPaddedBase64String(string base64Url)
        {
            // Restores base64 padding: a length of 22 gets "==" appended and a length of 23 gets
            // "=".
            string paddedUrl = base64Url.Length % 4 == 0
                  ? base64Url : base64Url + "====".Substring(base64Url.Length % 4);
            // Turns base64url characters back into standard base64 before decoding.
            string base64 = paddedUrl.Replace("_", "/").Replace("-", "+");
            return Convert.FromBase64String(base64);
        }

        /// <summary>
        /// Returns true or throws JwtValidationException; it never returns false.
        /// </summary>
        private bool IsJwtValid(string jwt)
        {
            // Expects header.payload.signature segments.
            var parts = jwt.Split(new char[] { '.' });
            var headerJson = SafeDecodeBase64(parts[0]);
            var payloadJson = SafeDecodeBase64(parts[1]);

            // Stored before any check is made, so it reflects this token even when validation then
            // throws.
            id_token_obj = new JObject()
            {
                { "decoded_header", headerJson },
                { "decoded_payload", payloadJson }
            };

            JObject header = JObject.Parse(headerJson);
            string kid = ((JValue)header.GetValue("kid")).ToString();

            // Keys are cached in Application state under their kid and shared by all requests.
            JToken appKey = (JToken)HttpContext.Current.Application[kid];

            if (appKey == null)
            {
                appKey = FetchKeys(kid);

                if (appKey == null)
                {
                    throw new JwtValidationException("Key not found in JWKS endpoint or Application State");
                }
            }

            JObject payload = JObject.Parse(payloadJson);
            var iss = ((JValue)payload.GetValue("iss")).ToString();

            // Exact, case-sensitive match against the issuer configured in Init.
            if (!iss.Equals(issuer))
            {
                throw new JwtValidationException("Issuer not validated");
            }

            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

            // The public key is built from the JWK's base64url "n" modulus and "e" exponent.
            rsa.ImportParameters(new RSAParameters()
            {
                Modulus = getPaddedBase64String(((JValue)appKey["n"]).ToString()),
                Exponent = getPaddedBase64String(((JValue)appKey["e"]).ToString())
            });

            SHA256 sha256 = SHA256.Create();

            // The signed input is the first two segments exactly as received, joined by a dot.
            byte[] hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(parts[0] + "." + parts[1]));

            RSAPKCS1SignatureDeformatter rsaDeformatter = new RSAPKCS1SignatureDeformatter(rsa);
            rsaDeformatter.SetHashAlgorithm("SHA256");

            if (!rsaDeformatter.VerifySignature(hash, getPaddedBase64String(parts[2])))
            {
                throw new JwtValidationException("Could not validate signature of JWT");
            }
            else
            {
                return true;
            }
        }

        private JToken FetchKeys(string keyId)
        {
            // Fetches the key set and caches only the key whose kid matches, under an Application
            // lock. It throws when the key is absent or the endpoint returns nothing, so it never
            // returns null.
            string jwskData = _client.GetJwsk();
            if (!string.IsNullOrEmpty(jwskData))
            {
                foreach (var key in JObject.Parse(jwskData).GetValue("keys").ToArray())
                {
                    if (((JValue)key["kid"]).ToString().Equals(keyId))
                    {
                        HttpContext.Current.Application.Lock();
                        HttpContext.Current.Application[keyId] = key;
                        HttpContext.Current.Application.UnLock();
                        return key;
                    }
                }

                throw new JwtValidationException("Key not found in JWKS endpoint");
            }

            throw new JwtValidationException("Could not contact JWKS endpoint");

        }
        #endregion
    }
}
