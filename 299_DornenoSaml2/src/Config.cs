/*
 * Connects a web application to the SAML sign-in and logout endpoints under ~/Saml2, and reads its
 * settings through Setting's load events. Handlers attached through OnLoadSetting and
 * OnSaveSetting are added to Setting's own events, so both classes share one handler list and one
 * ApplicationContext. InitializePublicProperties copies loaded values into the static fields,
 * which SignInRedirectUrl and Logout read on each request. SignInRedirectUrl builds the sign-in
 * URL and may store the return URL in a cookie, and EnsureUserIsAuthenticated redirects to that
 * URL.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Security;

using Dorneno.ADFS;
using Dorneno.Saml2.Event;

namespace Dorneno.Saml2 {

    public class Config {

        /// <summary>
        /// App-relative logout endpoint; callers append the URL-encoded address to return to after
        /// logout.
        /// </summary>
        private const string _LogoutReturnUrl = "~/Saml2/Logout?ReturnUrl=";
        /// <summary>
        /// Subscribing here adds the handler to Setting.OnLoad, so it runs for every Setting.Load
        /// call, including those in InitializePublicProperties.
        /// </summary>
        public static event Dorneno.Saml2.Event.Config OnLoadSetting {
            add {
                Setting.OnLoad += value;
            }
            remove {
                Setting.OnLoad -= value;
            }
        }
        public static event Dorneno.Saml2.Event.Config OnSaveSetting {
            add {
                Setting.OnSave += value;
            }
            remove {
                Setting.OnSave -= value;
            }
        }

        /// <summary>
        /// Stays true until InitializePublicProperties loads a stored value; when false,
        /// SignInRedirectUrl never asks for sign-in and Logout skips the SAML logout redirect.
        /// </summary>
        public static bool Enabled { get; set; } = true;
        public static object ApplicationContext {
            get {
                return Setting.ApplicationContext;
            }
            set {
                Setting.ApplicationContext = value;
            }
        }
        public static string LogoutRedirectUrl;

        public static bool EnableProtocolLogging;
        public static string NameClaimType = null;

        /// <summary>
        /// Loaded again on every read with no caching; it is null when no load handler supplies a
        /// certificate.
        /// </summary>
        public static X509Certificate2 CustomSigningCertificate {
            get {
                return Setting.Load<X509Certificate2>(ConfigType.ServiceCertificate);
            }
        }

        /// <summary>
        /// Each setting is loaded with its current field value as the default, so a setting no
        /// handler fills keeps its value; call this after attaching handlers, because with no
        /// handler nothing changes.
        /// </summary>
        public static void InitializePublicProperties() {
            EnableProtocolLogging = Setting.Load<bool>(ConfigType.ProtocolLogging, null, EnableProtocolLogging);
            Enabled = Setting.Load<bool>(ConfigType.Enabled, null, Enabled);
            LogoutRedirectUrl = Setting.Load<string>(ConfigType.LogoutRedirectUrl, null, LogoutRedirectUrl);
            NameClaimType = Setting.Load<string>(ConfigType.NameClaimType, null, NameClaimType);
        }

        // call this at the start of application methods to ensure that the user is logged in - skip for user logout handling
        // basicly for HttpApplication, HttpModule, UserControl web page methods

        /// <summary>
        /// Check if user is authenticated and if not redirect to login page.
        /// </summary>
        /// <param name="forceAuthentication">
        /// If true, then redirects user to login page even if already authenticated, otherwise just verify user is authenticated.
        /// </param>

        public static void EnsureUserIsAuthenticated(bool forceAuthentication = false) {
            var sRedirectUrl = SignInRedirectUrl(forceAuthentication);
            if (!String.IsNullOrEmpty(sRedirectUrl))
                HttpContext.Current.Response.Redirect(sRedirectUrl);
        }

        /// <summary>
        /// Returns null when the user is authenticated and no re-authentication is forced, an empty
        /// string when sign-in is forced but disabled, and otherwise an app-relative sign-in URL
        /// carrying the encoded return URL.
        /// </summary>
        public static string SignInRedirectUrl(bool forceAuthentication = false, string returnUrl = null) {

            if (Enabled && (forceAuthentication || !HttpContext.Current.User.Identity.IsAuthenticated)) {

                var req = HttpContext.Current.Request;

                // With no explicit return URL, the current request's raw URL (path plus query) is
                // used.
                if (String.IsNullOrEmpty(returnUrl))
                    returnUrl = req.RawUrl;

                var baseUrl = req.ApplicationPath;

                // A bare name gets the application path put in front, e.g. ApplicationPath "/app"
                // and "page.aspx?id=3" give "/app/page.aspx?id=3".
                if (returnUrl.IndexOf('/') < 0)
                    returnUrl = baseUrl.TrimEnd('/') + "/" + returnUrl;

                // Only return URLs that have a query string and lie inside the application path
                // (compared case-insensitively) are stored in the cookie.
                if (returnUrl != null && returnUrl.IndexOf('?') > 0) {

                    // set/update returnUrl in cookie
                    if (returnUrl.StartsWith(baseUrl, StringComparison.OrdinalIgnoreCase))
                        SetSessionCookie("SamlReturnUrl", returnUrl);

                }

                var signInUrl = "~/Saml2/SignIn?ReturnUrl=" + HttpUtility.UrlEncode(returnUrl);

                if (forceAuthentication)
                    signInUrl += "&ForceAuthn=true";

                return signInUrl;

            } else
                return forceAuthentication ? string.Empty : null;

        }

        /// <summary>
        /// The cookie gets no expiry, so the browser drops it when the session ends; it is scoped
        /// to the application path and hidden from scripts. Any failure is only traced, so sign-in
        /// goes on without the cookie.
        /// </summary>
        private static void SetSessionCookie(string sName, string sValue) {

            // NOTE: We make the returnUrl available in a session cookie (not subject to 'normal' persistence).

            try {
                var c = HttpContext.Current.Response.Cookies[sName];
                c.Path = HttpContext.Current.Request.ApplicationPath;
                c.Value = sValue;
                c.HttpOnly = true;
                // Looked up by reflection so the code also runs where HttpCookie has no SameSite
                // property, in which case this step is skipped.
                var sameSite = typeof(HttpCookie).GetProperty("SameSite"); // set by name: Mono's System.Web has no SameSite
                sameSite?.SetValue(c, Enum.Parse(sameSite.PropertyType, "Lax"));
                if (AdfsCommon.IsSecureConnection(HttpContext.Current.Request))
                    c.Secure = true;
            } catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
            }

        }

        public static void Logout(string queryString = null) {
            HttpContext context = HttpContext.Current;
            var sLogoutRedirectUrl = LogoutRedirectUrl;
            // Request query strings start with "?", so a length of one or less means there is
            // nothing to forward.
            queryString = queryString ?? context.Request.Url.Query;
            if (queryString != null && queryString.Length > 1)
                sLogoutRedirectUrl += queryString;
            if (context.User.Identity.IsAuthenticated) {
                AdfsCommon.ResetCookie("ASP.NET_SessionId", context);
                // Forms-authenticated users are logged out locally: ticket, session and cookies
                // are cleared before the redirect goes straight to the target.
                if (context.User.Identity.AuthenticationType == "Forms") {
                    FormsAuthentication.SignOut();
                    if (context.Session != null) {
                        context.Session.Clear();
                        context.Session.Abandon();
                    }
                    AdfsCommon.ResetCookie(FormsAuthentication.FormsCookieName, context);
                    context.Response.Redirect(sLogoutRedirectUrl);
                    context.ApplicationInstance.CompleteRequest();
                } else if (Enabled) {
                    HttpContext.Current.Response.Redirect(_LogoutReturnUrl + HttpUtility.UrlEncode(sLogoutRedirectUrl));
                }
            } else if (String.Compare(context.Request.Url.AbsoluteUri, sLogoutRedirectUrl, true) != 0) {
                context.Response.Redirect(sLogoutRedirectUrl);
                context.ApplicationInstance.CompleteRequest();
            }
        }

        /// <summary>
        /// Builds the same URL as the SAML branch of Logout without redirecting, and does not fall
        /// back to the current request's query string.
        /// </summary>
        public static string GetLogoutRequestUrl(string queryString = null) {
            var sLogoutRedirectUrl = LogoutRedirectUrl;
            if (queryString != null && queryString.Length > 1)
                sLogoutRedirectUrl += queryString;
            return _LogoutReturnUrl + HttpUtility.UrlEncode(sLogoutRedirectUrl);
        }

        /// <summary>
        /// Joins the parts with exactly one slash and treats null as empty, e.g. "/app/" and
        /// "/Saml2" give "/app/Saml2".
        /// </summary>
        private static string AssembleUrl(string sBaseUrl, string sSubUrl) {
            if (sBaseUrl == null)
                sBaseUrl = String.Empty;
            if (sSubUrl == null)
                sSubUrl = String.Empty;
            return sBaseUrl.TrimEnd('/') + "/" + sSubUrl.TrimStart('/');
        }
    }

}
