using System;
using System.Diagnostics;
using System.Web;
using Dorneno.QuanoBex;
using Dorneno.TorraDex;
using Dorneno.ADFS;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using WelteRia;
using Dorneno.OidcClient;
using System.Web.UI;
using Microsoft.IdentityModel.Web;
using System.Web.Security;

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// Base class for normal pages
    /// </summary>
    public class AdminBasePage : Page
    {
        /// <summary>
        /// Set by the derived class; indicates whether or not one must be authenticated to use the page
        /// </summary>
        protected bool NeedsAuthentication { get { return m_bNeedsAuthentication; } set { m_bNeedsAuthentication = value; } }
        /// <summary>
        /// True by default; pages that must work without sign-in, such as LoggedOut, set it false
        /// in OnPreInit before calling base.
        /// </summary>
        private bool m_bNeedsAuthentication = true;
        /// <summary>
        /// Returns the DornenoApp object, marked as admin application.
        /// This object should not be cached locally; ASP.NET cached pages can exist in multiple sessions at the same time
        /// </summary>
        protected App DornenoApp
        {
            get
            {
                // Cached only per page instance; IsAdminApp is set on the shared app object each
                // time it is fetched.
                if (m_App == null)
                {
                    m_App = CommonShared.DornenoApp;
                    if (m_App != null)
                    {
                        m_App.IsAdminApp = true;
                    }
                }
                return m_App;
            }
        }
        private App m_App = null;

        /// <summary>
        /// -1 means not yet computed. Worked once, it stays 0 or 1 for this page instance, but if
        /// DornenoApp is null it is checked again on each read.
        /// </summary>
        private int m_iUseAdfs = -1;
        public bool UseAdfs
        {
            get
            {
                if (m_iUseAdfs < 0 && DornenoApp != null)
                    m_iUseAdfs = (DornenoGlobal.ConvertNullToBool(
                        System.Configuration.ConfigurationSettings.AppSettings["USEADFS"]) &&
                        DornenoApp.Config.UseAdfs
                        && AdfsConfig.GlobalConfig.Valid)
                        ? 1 : 0;
                return m_iUseAdfs > 0;
            }
        }

        public bool UseOidc
        {
            get { return DornenoApp.Config.UseOidc && this.DornenoApp.Config.OidcValidConfiguration; }
        }

        /// <summary>
        /// Handle some events before the defined load order
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            // When an HTTP to HTTPS redirect has started, nothing else runs, not even
            // base.OnPreInit.
            if (CommonWeb.RedirectHttpToHttps(DornenoApp))
                return;

            if (NeedsAuthentication && User.Identity.IsAuthenticated && DornenoApp.User.Requires2FA)
            {
                bool directToAuth = true;

                // The OTP step applies only when the expiring cache holds the user's upper-cased
                // name plus "SHOWOTP".
                if (!DornenoGlobal.ConvertNullToBool(DornenoApp.Cache.ExpiringCache[User.Identity.Name.ToUpper() +
                    @"SHOWOTP"]))
                    directToAuth = false;
                
                //To mantain support for users with ADFS enable even when the share setting is active
                if (!directToAuth && string.IsNullOrEmpty(DornenoApp.User.PersonalEmail))
                {
                    directToAuth = true;
                }
                else if (!string.IsNullOrEmpty(DornenoApp.User.PersonalEmail))
                {
                    directToAuth = false;
                }

                if (directToAuth)
                    Response.Redirect(DornenoApp.MultiFactorAuth.MFAUrl(User.Identity.Name.ToUpper()) + "&MidetecUrl=" + HttpUtility.UrlEncode(Request.Url.PathAndQuery));
            }


            if (NeedsAuthentication && DornenoApp.Config.PasswordChecker.UserShouldChangeWeakPassword(DornenoApp.User.UserName))
                ((DornenoMembershipProvider)Membership.Provider).RedirectToPasswordChangePage();

            base.OnPreInit(e);
        }

        /// <summary>
        /// Execute common initialization of all pages.
        /// All pages (not only fully authenticated ones) check if the user is still authenticated; this to catch expired sessions.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            try
            {
                Common.WriteStandardHtmlHeaderTags();
                string sWebPageName = CommonShared.WebPageName;
                // The pipe-delimited list matches whole page names; only these pages keep view
                // state and allow same-origin framing, and all others get DENY.
                bool embedOnlySelf = "|showfile.aspx|mergeaddressframe.aspx|approval.aspx|entitydefinitioninfo.aspx|fieldmappings.aspx|destructionadjustments.aspx|approval.aspx|error.aspx|"
                    .IndexOf("|" + sWebPageName + "|") != -1;
                if (!embedOnlySelf)
                    this.Page.EnableViewState = false;

                if (Dorneno.DornenoApp.Config.TabletDetected)
                {
                    // On tablets every page except app.aspx may be framed by the same origin,
                    // overriding the list; view state was already decided above.
                    embedOnlySelf = CommonShared.WebPageName != "app.aspx";
                }

                var sXFrame = embedOnlySelf ? "SAMEORIGIN" : "DENY";
                HttpContext.Current.Response.AddHeader("X-Frame-Options", sXFrame);

                if (this.NeedsAuthentication)
                {
                    if (CommonWeb.ForceLogout(this.DornenoApp))
                        return;

                    if (DornenoApp.Config.UseSaml)
                    {
                        if (sWebPageName == @"default.aspx" && !User.Identity.IsAuthenticated && !DornenoApp.Config.SkipAdfsLoggedOutPage)
                            Response.Redirect(@"LoggedOut.aspx");

                        if (User.Identity.IsAuthenticated)
                        {
                            string sRedirectToAfterLogout = DornenoGlobal.GetCookie("SamlReturnUrl", false);
                            if (!string.IsNullOrEmpty(sRedirectToAfterLogout) && sWebPageName.EndsWith(".aspx"))
                                CommonWeb.ProcessSamlReturnUrl(sRedirectToAfterLogout);
                        }
                        else
                        {
                            Dorneno.Saml2.Config.EnsureUserIsAuthenticated(false);
                        }
                    }

                    if (DornenoApp.Config.UseAdfsOrSamlOrOidc && User.Identity.IsAuthenticated)
                    {
                        // A federated user with no user item key, or one who is not an admin, is
                        // signed out.
                        bool bLogout =  string.IsNullOrEmpty(DornenoApp.User.UserItemKey) // user not OK
                            || !DornenoApp.User.IsAdminUser(); // user OK but not admin
                        if (bLogout)
                        {
                            LoginResult lr;
                            HttpCookie cookie = Request.Cookies["LR"];
                            // A valid "LR" cookie gives the reason; otherwise one is inferred from
                            // the user's state.
                            if (cookie == null || !Enum.TryParse<LoginResult>(cookie.Value, true, out lr))
                            {
                                if (!string.IsNullOrEmpty(DornenoApp.User.UserItemKey) && !DornenoApp.User.IsAdminUser())
                                {
                                    lr = LoginResult.NotDornenoUser;
                                    Trace.WriteLine(string.Format("LogoutUserNotAdmin: {0} [{1}]",
                                        DornenoApp.User.UserName, DornenoApp.User.UserItemKey));
                                }
                                else
                                {
                                    lr = LoginResult.NoAdfsLogin;
                                }
                            }

                            QuanoBexGlobal.LogoutAndRedirect(lr);
                        }
                    }

                    if (UseAdfs)
                    {
                        if (!User.Identity.IsAuthenticated)
                        {
                            AdfsConfig.GlobalConfig.SignIn(null, null);
                        }
                    }
                    else if (UseOidc && !User.Identity.IsAuthenticated)
                    { 
                        string _rurl = Common.GetLoginRedirectUrl(null);
                        if (string.IsNullOrEmpty(_rurl))
                        {
                            _rurl = Request.RawUrl;
                        }

                        // The return URL goes in the state parameter, URL-encoded.
                        string authURL = Client.Instance.GetAuthnReqUrl() + "&state=" + HttpUtility.UrlEncode(_rurl);
                        Response.Redirect(authURL);

                        HttpContext.Current.ApplicationInstance.CompleteRequest();
                    }  // ... back to normal EvdaBex authentication and log out leftover (if-else chain) ...
                    else if (!User.Identity.IsAuthenticated)
                    {
                        string loginUrl = FormsAuthentication.LoginUrl;
                        // ReturnUrl is left off when the request is for the start of the default
                        // URL, which keeps the login address short.
                        if (!FormsAuthentication.DefaultUrl.StartsWith(Request.RawUrl, StringComparison.InvariantCultureIgnoreCase))
                            loginUrl += @"?ReturnUrl=" + Server.UrlEncode(Request.RawUrl);

                        Response.Redirect(loginUrl);
                        HttpContext.Current.ApplicationInstance.CompleteRequest();
                    }
                }
                else if (UseAdfs && sWebPageName == @"login.aspx" && !User.Identity.IsAuthenticated && !AdfsConfig.GlobalConfig.AllowLoginFallback)
                {
                    // adfs only login page, but fallback to forms disallowed
                    AdfsConfig.GlobalConfig.SignIn(null, null);
                }
            }
            catch (Exception ex)
            {
                // Any failure here is traced; a page that needs authentication stops loading,
                // others carry on.
                System.Diagnostics.Trace.Write(ex);
                if (NeedsAuthentication)
                    throw;
            }

            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            Common.InsertIEMetaTag(this);

            base.OnLoad(e);
        }

        /// <summary>
        /// Verify the user is still authenticated
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (NeedsAuthentication && !User.Identity.IsAuthenticated)
            {
                // A last check: an unauthenticated request on a protected page gets a blank page
                // instead of its content.
                Server.Transfer("~/blank.aspx");
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }

            base.OnPreRender(e);
        }
    }
}
