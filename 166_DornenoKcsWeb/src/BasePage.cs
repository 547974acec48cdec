/*
 * Base page that enforces sign-in according to the configured authentication mode. OnPreInit first
 * aligns Forms authentication's RequireSSL with the scheme of the current request. OnInit then
 * acts only when NeedsAuthentication is true. For signed-in users it checks the Forms fallback
 * and, in SAML2 mode, writes the SamlUser cookie. For anonymous users it starts ADFS, OIDC or
 * SAML2 sign-in, unless the query string carries IsAdmin; in that case it only sets an IsAdmin
 * cookie, which the Blank page checks. ApplicationRootUrl gives the site root with a single
 * trailing slash.
 */
using System;
using System.Reflection;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using Dorneno.ADFS;
using Dorneno.Kcs.Core.Global;
using log4net;
using Dorneno.Kcs.Users.Authentication.Common;

namespace Dorneno.Kcs.Web
{
    /// <summary>
    /// Summary description for BasePage.
    /// </summary>
    public class BasePage : Page
    {
        /// <summary>
        /// True by default; a derived page must set NeedsAuthentication to false before OnInit
        /// runs, for example in its constructor, to skip every sign-in check.
        /// </summary>
        private bool m_bNeedsAuthentication = true;
        private static ILog _logger = LogManager.GetLogger(typeof(BasePage));

        public BasePage()
        {
        }

        #region Protected Poperties
        protected bool NeedsAuthentication
        {
            get { return m_bNeedsAuthentication; }
            set { m_bNeedsAuthentication = value; }
        }
        #endregion Protected Poperties

        #region Protected Methods
        protected override void OnPreInit(EventArgs e)
        {
            // Runs before the base PreInit so that RequireSSL already matches the request by the
            // time the page's own PreInit handlers run.
            SetFormsAuthenticationRequireSSL();
            base.OnPreInit(e);
        }

        protected override void OnInit(EventArgs e)
        {
            if (NeedsAuthentication)
            {
                // Check for Adfs authenticated user.
                if (this.User.Identity.IsAuthenticated)
                {
                    _logger.DebugFormat("AuthenticationType: {0}", this.User.Identity.AuthenticationType);

                    // Check for fallback authentication.
                    if (this.User.Identity.AuthenticationType == "Forms")
                    {
                        // A Forms identity means the user came in through the fallback login
                        // rather than federated sign-in. When fallback is not allowed,
                        // Response.Redirect ends the request and sends the user to LoggedOut.aspx
                        // with the Fallbacked result code.
                        using (AdfsConfig ac = new AdfsConfig())
                        {
                            if (!ac.AllowLoginFallback)
                            {
                                this.Response.Redirect("LoggedOut.aspx?r=" + ((int)(LoginResult.Fallbacked)).ToString());
                            }
                        }
                    }

                    //Existing code for saml2
                    if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Saml2)
                    {
                        // Saml2 user is authenticated, setting username to cookie
                        string userName = HttpContext.Current.User.Identity.Name;
                        // The user name is only written to the log in encrypted form.
                        _logger.DebugFormat("userName: {0}", StringFunctions.Encrypt(userName));

                        if (!string.IsNullOrEmpty(userName))
                        {
                            // The stored value is the user name alone, or "name|sauth" when a
                            // non-empty SAuth cookie exists; for example "ann" with SAuth "x1"
                            // gives "ann|x1".
                            string userNameWithParentUserName = userName;

                            //Check for parent user seession
                            if (HttpContext.Current.Request.Cookies["SAuth"] != null)
                            {
                                _logger.Debug("SAuth cookie found");

                                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Cookies["SAuth"].Value))
                                {
                                    // passing loggedIn iss value along with parent user name
                                    userNameWithParentUserName = userNameWithParentUserName + "|" + HttpContext.Current.Request.Cookies["SAuth"].Value;
                                }

                                // SamlUser is only created or updated inside the SAuth check, so
                                // without an SAuth cookie no SamlUser cookie is written on this
                                // request.
                                HttpCookie cookieSaml2 = Request.Cookies["SamlUser"];
                                if (cookieSaml2 == null)
                                {
                                    _logger.Debug("Adding SamlUser cooking");

                                    // Add Saml2User cookies
                                    cookieSaml2 = new HttpCookie("SamlUser")
                                    {
                                        Path = HttpContext.Current.Request.ApplicationPath,
                                        Value = StringFunctions.Encrypt(userNameWithParentUserName),
                                        HttpOnly = true
                                    };
                                }
                                else
                                {
                                    _logger.Debug("Updating SamlUser cooking");

                                    // Update Saml2User cookies
                                    cookieSaml2.Value = StringFunctions.Encrypt(userNameWithParentUserName);
                                }

                                // Set replaces any SamlUser cookie already queued on the response.
                                // The encrypted value is what the Blank page returns for
                                // enablesaml2.
                                HttpContext.Current.Response.Cookies.Set(cookieSaml2);
                            }

                        }
                        else
                        {
                            _logger.Debug("Saml2 user is empty");
                        }
                    }
                }
                else
                {
                    // Reached for anonymous users. Without an IsAdmin query value, sign-in is
                    // delegated to the provider of the configured mode.
                    if (string.IsNullOrEmpty(Request.QueryString["IsAdmin"]))
                    {
                        // If Adfs is enabled, ADFS authentication will be performed
                        if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Adfs)
                        {
                            using (AdfsConfig ac = new AdfsConfig())
                            {
                                // A non-empty deep-link parameter "a" is passed on as the return
                                // address (path plus query), so the user comes back to it after
                                // ADFS sign-in; otherwise no return URL is given.
                                if (HttpContext.Current.Request.QueryString.Count > 0 && !string.IsNullOrEmpty(HttpContext.Current.Request.QueryString["a"]))
                                {
                                    ac.SignIn(HttpContext.Current.Request.Url.PathAndQuery, null);
                                }
                                else
                                {
                                    ac.SignIn(null, null);
                                }

                            }
                        }
                        // If Oidc is enabled, OIDC authentication will be performed.
                        else if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Oidc)
                        {
                            // save the requested URL in the state
                            string state = Request.RawUrl;
                            // The raw URL travels URL-encoded in the OIDC state parameter so that
                            // it can be restored after the callback; CompleteRequest then skips
                            // the remaining pipeline stages.
                            Response.Redirect(Dorneno.OidcClient.Client.Instance.GetAuthnReqUrl() + "&state=" + HttpUtility.UrlEncode(state));
                            HttpContext.Current.ApplicationInstance.CompleteRequest();
                        }

                        // If Saml2 is enabled, SAML authentication will be performed.
                        else if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Saml2)
                        {

                            // For SAML2 the deep link is kept in an HttpOnly DeeplinkUrl cookie
                            // scoped to the application path. The Index page reads it after
                            // sign-in and then expires it.
                            if (HttpContext.Current.Request.QueryString.Count > 0 && !string.IsNullOrEmpty(HttpContext.Current.Request.QueryString["a"]))
                            {
                                // added specific cookie to send back deeplinking url
                                HttpCookie deepLinkUrlCookie = new HttpCookie("DeeplinkUrl")
                                {
                                    Path = HttpContext.Current.Request.ApplicationPath,
                                    Value = HttpContext.Current.Request.QueryString["a"],
                                    HttpOnly = true
                                };
                                HttpContext.Current.Response.Cookies.Set(deepLinkUrlCookie);
                            }

                            // LoggedOut redirects with userState=logout, and that case passes true
                            // to the SAML2 check instead of false.
                            if (Request.QueryString["userState"] != null)
                            {
                                // If request is logged out
                                Dorneno.Saml2.Config.EnsureUserIsAuthenticated(true);
                            }
                            else
                            {
                                Dorneno.Saml2.Config.EnsureUserIsAuthenticated(false);
                            }
                        }
                    }
                    else
                    {
                        // Only the presence of this cookie is checked later: the Blank page leaves
                        // out the federated user names when it exists.
                        HttpContext.Current.Response.Cookies.Add(new HttpCookie("IsAdmin", "true"));
                    }
                }
            }

            base.OnInit(e);
        }
        #endregion Protected Methods

        public string ApplicationRootUrl
        {
            get
            {
                try
                {
                    string uri = new UriBuilder(new Uri(
                        HttpContext.Current.Request.Url,
                        HttpContext.Current.Request.RawUrl))
                    {
                        Path = HttpContext.Current.Request.ApplicationPath,
                        Query = null,
                        Fragment = null,
                    }.Uri.AbsoluteUri;

                    // A request under the /signalr path reports the root with that suffix removed,
                    // so it matches the root seen by ordinary pages.
                    if (uri.EndsWith("/signalr"))
                    {
                        uri = uri.Substring(0, uri.Length - "/signalr".Length);
                    }

                    return uri.TrimEnd('/') + "/";
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                }
                // An empty string is returned only after a failure, which is written to the trace.
                return string.Empty;
            }
        }

        /// <summary>
        /// Overrides the RequireSSL value by the current security setting of the user request. This prevents the authentication cookie from being downgraded when a LoginUrl with an absolute protocol to a straight HTTP link is provided setup in the Web.config configuration file.
        /// </summary>
        public static void SetFormsAuthenticationRequireSSL()
        {
            try
            {
                // The field is only written when the current request's scheme differs from the
                // current RequireSSL value.
                if (HttpContext.Current != null && HttpContext.Current.Request != null && HttpContext.Current.Request.IsSecureConnection != FormsAuthentication.RequireSSL)
                {
                    // RequireSSL has no setter, so its private static backing field is written
                    // through reflection. Being static, it is shared by the whole application, and
                    // each request sets it to its own scheme. If the field is not found, nothing
                    // changes.
                    FieldInfo fi = typeof(FormsAuthentication).GetField("_RequireSSL", BindingFlags.NonPublic | BindingFlags.Static);
                    if (fi != null)
                    {
                        fi.SetValue(null, HttpContext.Current.Request.IsSecureConnection);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }
    }
}
