/*
 * Base page that enforces sign-in before a derived page runs, following the configured mode: ADFS,
 * OIDC or SAML2. OnPreInit first sets the forms-authentication SSL requirement to match the
 * current connection. OnInit then handles two cases. For a signed-in user it refuses forms logins
 * when fallback is off and, under SAML2, writes an encrypted SamlUser cookie, which the Blank page
 * later hands back. For an anonymous user it starts the sign-in for the active mode, unless the
 * IsAdmin query value is present, in which case it sets the IsAdmin cookie.
 */
using Dorneno.ADFS;
using Dorneno.Kcs.Core.Global;
using Dorneno.OidcClient;
using Dorneno.Saml2;
using log4net;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;

namespace Dorneno.Kcs.Web.ManagementConsole
{
    public class BasePage : System.Web.UI.Page
    {
        #region Properties

        private readonly static ILog _logger = LogManager.GetLogger(typeof(BasePage));

        #endregion Properties

        public BasePage()
        {
        }

        /// <summary>
        /// Defaults to true, so every derived page enforces authentication unless it clears this
        /// before OnInit runs.
        /// </summary>
        private Boolean m_bNeedsAuthentication = true;

        protected bool NeedsAuthentication
        {
            get { return m_bNeedsAuthentication; }
            set { m_bNeedsAuthentication = value; }
        }

        /// <summary>
        /// The SSL flag is set before base.OnPreInit so it is already correct when the rest of the
        /// page life cycle runs.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            SetFormsAuthenticationRequireSSL();
            base.OnPreInit(e);
        }

        protected override void OnInit(EventArgs e)
        {
            if (this.NeedsAuthentication)
            {
                if (User.Identity.IsAuthenticated)
                {
                    _logger.DebugFormat("AuthenticationType: {0}", User.Identity.AuthenticationType);
                    // "Forms" means the user came in through the forms fallback rather than the
                    // federated login. When AdfsConfig forbids that fallback, the user is sent to
                    // LoggedOut.aspx with the LoginFallbackFailedOnException code in the r query
                    // value.
                    if (User.Identity.AuthenticationType == "Forms")
                    {
                        using (AdfsConfig config = new AdfsConfig())
                        {
                            if (!config.AllowLoginFallback)
                            {
                                Response.Redirect("LoggedOut.aspx?r=" + ((int)LoginResult.LoginFallbackFailedOnException).ToString());
                            }
                        }
                    }

                    if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Saml2) //Saml2 Authentication
                    {
                        string userName = System.Web.HttpContext.Current.User.Identity.Name;
                        // The value starts as the plain user name and only becomes encrypted at
                        // the point where it is stored in the cookie.
                        string encryptedUserName = userName;
                        _logger.DebugFormat("userName: {0}", StringFunctions.Encrypt(userName));
                        if (!string.IsNullOrEmpty(encryptedUserName))
                        {
                            // The SamlUser cookie is created or refreshed only when an SAuth
                            // cookie exists. Without one, whatever SamlUser value the browser
                            // already holds stays as it is.
                            if (System.Web.HttpContext.Current.Request.Cookies["SAuth"] != null)
                            {
                                _logger.Debug("SAuth cookie found");

                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request.Cookies["SAuth"].Value))
                                {
                                    // When SAuth is not empty, the stored value becomes "name|sid"
                                    // before encryption, so a user "ann" with SAuth "42" gets
                                    // Encrypt("ann|42").
                                    encryptedUserName = encryptedUserName + "|" + System.Web.HttpContext.Current.Request.Cookies["SAuth"].Value;  //Appending sid value to UserName.
                                }

                                HttpCookie cookie = Request.Cookies["SamlUser"];
                                if (cookie == null)
                                {
                                    _logger.Debug("Adding SamlUser cooking");
                                    cookie = new HttpCookie("SamlUser");
                                    cookie.Path = System.Web.HttpContext.Current.Request.ApplicationPath;
                                    // HttpOnly is set only when the cookie is new. A cookie taken
                                    // from the request is updated in value and path and then set
                                    // on the response.
                                    cookie.Value = StringFunctions.Encrypt(encryptedUserName);
                                    cookie.HttpOnly = true;
                                }
                                else
                                {
                                    _logger.Debug("Updating SamlUser cooking");
                                    cookie.Value = StringFunctions.Encrypt(encryptedUserName);
                                    cookie.Path = System.Web.HttpContext.Current.Request.ApplicationPath;
                                }
                                System.Web.HttpContext.Current.Response.Cookies.Set(cookie);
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
                    // Without the IsAdmin query value an anonymous request starts the sign-in for
                    // the active mode. A mode not listed here starts nothing, and the page keeps
                    // loading.
                    if (string.IsNullOrEmpty(Request.QueryString["IsAdmin"]))
                    {
                        if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Adfs) //Adfs Authentication
                        {
                            using (AdfsConfig config = new AdfsConfig())
                            {
                                config.SignIn(null, null);
                            }
                        }
                        else if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Oidc) //Oidc Authentication
                        {
                            string url = Request.RawUrl;
                            // The current raw URL is sent URL-encoded as the OIDC state value, so
                            // the request can return to the same page after login.
                            Response.Redirect(Client.Instance.GetAuthnReqUrl() + "&state=" + HttpUtility.UrlEncode(url));
                            HttpContext.Current.ApplicationInstance.CompleteRequest();
                        }
                        else if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Saml2) //Saml2 Authentication
                        {
                            // A userState query value makes the SAML2 check run with true instead
                            // of false.
                            if (Request.QueryString["userState"] != null)
                            {
                                // DOO-15380: Support thick clients that authenticate via Saml2
                                // E.g. 'Database converter' that cannot authenticate.
                                Config.EnsureUserIsAuthenticated(true); //function does not return anything.
                            }
                            else
                            {
                                Config.EnsureUserIsAuthenticated(false); //function does not return anything.
                            }
                        }
                    }
                    else
                    {
                        // The cookie is added to the response, so the Blank page sees it only on
                        // later requests. While it is present, Blank stops returning the ADFS,
                        // OIDC and SAML2 user values.
                        HttpContext.Current.Response.Cookies.Add(new HttpCookie("IsAdmin", "true"));
                    }
                }
            }

            base.OnInit(e);

        }
        #region Properties

        public string ApplicationRootUrl
        {
            get
            {
                try
                {
                    Uri uri = new Uri(HttpContext.Current.Request.Url, HttpContext.Current.Request.RawUrl);
                    UriBuilder ub = new UriBuilder(uri);
                    ub.Path = HttpContext.Current.Request.ApplicationPath;
                    ub.Query = null;
                    ub.Fragment = null;
                    string uriString = ub.Uri.AbsoluteUri;
                    // A trailing "/signalr" is removed, so the root is the same when the
                    // application path ends in that segment.
                    if (uriString.EndsWith("/signalr"))
                    {
                        uriString = uriString.Substring(0, uriString.Length - ("/signalr".Length));
                    }
                    // Always ends in exactly one slash. Any exception is traced and gives an empty
                    // string.
                    return uriString.TrimEnd('/') + "/";
                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.Write(exc);
                }
                return string.Empty;
            }
        }

        #endregion Properties

        #region Public methods

        /// <summary>
        /// Uses reflection to set the private static _RequireSSL field of FormsAuthentication to
        /// whether the current request is HTTPS, and only when the two differ. Because that field
        /// is static, the value is shared by every request in the app domain. If the field is not
        /// found nothing changes, and all exceptions are only traced.
        /// </summary>
        public static void SetFormsAuthenticationRequireSSL()
        {
            try
            {
                if (HttpContext.Current != null &&
                    HttpContext.Current.Request != null &&
                    HttpContext.Current.Request.IsSecureConnection != FormsAuthentication.RequireSSL)
                {
                    Type type = typeof(FormsAuthentication);
                    FieldInfo requireSSL = type.GetField("_RequireSSL", BindingFlags.Static | BindingFlags.NonPublic);
                    if (requireSSL != null)
                    {
                        requireSSL.SetValue(null, HttpContext.Current.Request.IsSecureConnection);
                    }

                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }
        }

        #endregion Public methods
    }
}
