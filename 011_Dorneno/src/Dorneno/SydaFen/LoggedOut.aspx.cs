/*
 * Renders the signed-out page and prepares the next sign-in. PreInit drops the authentication
 * requirement and writes cache-clearing and content security policy headers. Init adds scripts
 * and, in JoinNow mode, either sends users without federated sign-in to Login.aspx or sets up the
 * desktop client scripts. Page_Load fills the localized texts, then either shows a message for the
 * logout reason in the query string or builds the sign-in URL for OIDC, SAML or ADFS, and decides
 * whether forms authentication must be reset. The static page method lets client script finish
 * creating a user whose federated sign-in is still pending.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using Dorneno.ADFS;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// The LoggedOut page.
    /// </summary>
    public partial class LoggedOut : DornenoBasePage
    {
        /// <summary>
        /// Prepare the logged out page for response.
        /// </summary>
        /// <param name="e">The standard <c>EventArgs</c> object provided by the Page.PreInit event.</param>
        protected override void OnPreInit(EventArgs e)
        {
            // Because this page is protected by the Forms authentication module,
            // you can't test for authentication before Page.Load and NeedsAuthentication = false
            // should be set in OnPreInit because pages controlling authentication processes should
            // be available regardless of the status of authentication and they should not try to
            // instantiate an App.
            // Don't do anything that potentially results in a new DornenoApp being instantiated,
            // because it will delete the APP_ERROR_MESSAGE from the session (see DornenoApp.DornenoApp).

            // To make sure that after Forms authentication cookies are deleted the browser won't use a cached version of the resources:
            Response.AddHeader("Clear-Site-Data", "\"cache\"");

            NeedsAuthentication = false;

            // The ADFS URL authority is passed to the content security policy only when ADFS is
            // used; otherwise an empty authority is passed.
            var authority = (UseAdfs) ? AdfsCommon.GetUrlAuthority(AdfsConfig.GlobalConfig.AdfsUrl) : string.Empty;
            CommonWeb.WriteContentSecurityPolicyHeader(Request, Response, authority);

            // Do this last:
            base.OnPreInit(e);
        }

        /// <summary>
        /// Include the page scripts and header tags and prepare the JoinNow specific parts.
        /// </summary>
        /// <param name="sender">The page.</param>
        /// <param name="e">The standard <c>EventArgs</c> provided by the Page.Init event.</param>
        protected void Page_Init(object sender, EventArgs e)
        {
            // Scripts and standard header tags are added before the JoinNow branch, which may end
            // the request with a redirect.
            Dorneno.TorraDex.Common.IncludeJSFile(this.Page, "aspx.login.js");
            Dorneno.TorraDex.Common.WriteStandardHtmlHeaderTags();

            if (Config.IsJoinNow)
            {
                // JoinNow without ADFS, SAML or OIDC has no federated sign-in to offer, so the
                // user is sent to the forms login and the rest of Init is skipped.
                if (!UseAdfs && !DornenoApp.Config.UseAdfsOrSamlOrOidc)
                {
                    HttpContext.Current.Response.Redirect("Login.aspx");
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                    return;
                }

                // In the desktop client the splash screen is hidden and the environment list is
                // shown and filled. Each script is registered once and checks with typeof that its
                // client function exists, so a page without that function raises no error.
                if (Config.IsJoinNowDesktopClient)
                {
                    if (!Page.ClientScript.IsStartupScriptRegistered("HideSplashScreenScript"))
                    {
                        String csname = "HideSplashScreenScript";
                        String csvalue = "if (typeof HideSplashScreen != 'undefined') HideSplashScreen();";
                        Page.ClientScript.RegisterStartupScript(GetType(), csname, csvalue, true);
                    }
                    divDDEnvironments.Visible = true;
                    if (!Page.ClientScript.IsStartupScriptRegistered("GetEnvironmentsScript"))
                    {
                        String csname = "GetEnvironmentsScript";
                        String csvalue = "if (typeof GetEnvironments != 'undefined') try {GetEnvironments();} catch(e){}";
                        Page.ClientScript.RegisterStartupScript(GetType(), csname, csvalue, true);
                    }
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Tracks whether forms sign-in has to be reset at the end; it stays false when no
                // app is available, which skips all page set-up.
                bool needsClickToSignIn = false;
                if (DornenoApp != null)
                {
                    string lang = Language;

                    // In JoinNow mode the return URL keeps the current app mode, so signing in
                    // returns to the same mode.
                    string returnUrl = Dorneno.TorraDex.Common.GetLoginRedirectUrl(null);
                    if (Config.IsJoinNow)
                    {
                        returnUrl = CommonShared.PreserveJoinNowAppMode(DornenoApp, returnUrl);
                    }

                    title.InnerText = DornenoApp.LoadString("ADFS_LOGGEDOUT_TITLE", lang);
                    header.InnerText = DornenoApp.Config.AppTitleLong;

                    submitADFS.InnerText = DornenoApp.LoadString("ADFS_SIGNIN_BTN", lang);
                    submitForms.InnerText = DornenoApp.LoadString("ADFS_SIGNIN_FALLBACK", lang);

                    loginMessage.InnerText = DornenoApp.LoadString("ADFS_LOGGEDOUT", lang);

                    // The forms fallback link is shown only if the ADFS configuration allows it;
                    // without that configuration its visibility is not touched.
                    if (AdfsConfig.GlobalConfig != null)
                    {
                        submitForms.Visible = AdfsConfig.GlobalConfig.AllowLoginFallback;
                    }

                    LoginResult resultCode;

                    // A logout reason in the query string selects the message. Without one, the
                    // sign-in links are built in the else branch, so the sign-in button gets its
                    // onclick handler only when no reason is given.
                    if (CommonShared.GetLogoutReasonFromQueryParam(out resultCode))
                    {
                        switch (resultCode)
                        {
                            case LoginResult.InsufficientPermissionsForTemplateEditor:
                                // if we are already logged in and try to access the Template Editor with insufficient rights, we get here:
                                if (DornenoGlobal.ConvertNullToBool(HttpContext.Current.Request.QueryString["TE"]))
                                {
                                    loginMessage.InnerText = DornenoApp.LoadString("TEMPLATEEDITOR_ONLYADMIN", lang);
                                }
                                else
                                {
                                    loginMessage.InnerText = DornenoApp.LoadString("LOGGEDOUT_ONLYADMINALLOWED", lang);
                                }
                                break;
                            case LoginResult.PendingAuthentication:
                                // For a federated user who is signed in but not yet authorized, a
                                // spinner and a message, with %1 replaced by the user's full name,
                                // take the place of the form. Page methods are enabled so the
                                // script registered further down can call CreateAuthenticatedUser.
                                if (User.Identity.IsAuthenticated && DornenoApp.Config.UseAdfsOrSamlOrOidc)
                                {
                                    using (Dorneno.ADFS.UserIdentity identity = new ADFS.UserIdentity(DornenoApp.Config.Aad))
                                    {
                                        if (DornenoApp.User.IsAuthorizedUser(identity.JoinUserName, resultCode) != LoginResult.Success)
                                        {
                                            loginMessage.InnerText = DornenoApp.LoadString("ADFS_CREATING_USER", lang).Replace("%1", identity.FullName);
                                            loginFormInnerDiv.Visible = false;
                                            waitspinner.Visible = true;
                                        }
                                    }
                                    // to allow SydaFen.DornenoApp to get at the Session:
                                    sm.EnablePageMethods = true;
                                }
                                break;
                            default:
                                // The reason text may be null, in which case the default
                                // logged-out message stays.
                                string msg = CommonShared.LogoutReasonText(DornenoApp, resultCode, lang);
                                if (msg != null)
                                {
                                    loginMessage.InnerText = msg;
                                }
                                needsClickToSignIn = true;
                                break;
                        }
                    }
                    else
                    {
                        if (Config.IsJoinNow)
                        {
                            // Only return URLs that start with JoinNowStartup.aspx, compared
                            // ignoring case, get the JoinNow login message.
                            if (returnUrl.StartsWith("JoinNowStartup.aspx", StringComparison.InvariantCultureIgnoreCase))
                            {
                                loginMessage.InnerText = DornenoApp.LoadString("ADFS_JOINNOW_LOGIN", lang);
                            }
                            lblDDEnvironment.Text = DornenoApp.LoadString("ADFS_JOINNOW_ENV", lang) + ":";
                        }

                        // The fallback link carries the return URL URL-encoded; an empty return
                        // URL leaves the link as it is and sends the sign-in button to
                        // Default.aspx instead.
                        if (!string.IsNullOrEmpty(returnUrl))
                        {
                            submitForms.HRef = "Login.aspx?ReturnUrl=" + HttpUtility.UrlEncode(returnUrl);
                        }
                        else
                        {
                            returnUrl = "Default.aspx";
                        }

                        // The return URL is wrapped for one sign-in method, checked in the order
                        // OIDC, SAML, ADFS. OIDC passes it URL-encoded in the state parameter,
                        // SAML strips a leading "~/" so the address is relative, and ADFS builds
                        // its sign-in query and passes it through ForceAdfsReauth.
                        if (UseOidc)
                        {
                            returnUrl = Dorneno.OidcClient.Client.Instance.GetAuthnReqUrl() + "&state=" + HttpUtility.UrlEncode(returnUrl);
                        }
                        else if (DornenoApp.Config.UseSaml)
                        {
                            returnUrl = Dorneno.Saml2.Config.SignInRedirectUrl(true, returnUrl);
                            if (returnUrl.StartsWith("~/")) returnUrl = returnUrl.Substring(2);
                        }
                        else if (UseAdfs)
                        {
                            returnUrl = CommonWeb.ForceAdfsReauth(AdfsConfig.GlobalConfig.SignInQueryString(returnUrl, null));
                        }

                        // The URL is JS-encoded as a quoted string before going into the onclick
                        // script.
                        submitADFS.Attributes["onclick"] = "window.location.href=" + DornenoGlobal.JSEncodeQuoted(returnUrl);
                    }

                    // Outside JoinNow the client script that clears the browser's authentication
                    // cache is registered.
                    if (!Config.IsJoinNow)
                    {
                        Page.ClientScript.RegisterStartupScript(GetType(), "ClearAuthIE", "ClearAuthenticationCacheInIE();", true);
                    }

                    if (UseAdfs)
                    {
                        var logonImage = AdfsConfig.GlobalConfig.AdfsIllustrationUrl;

                        // The ADFS illustration becomes the branding background only when one is
                        // configured.
                        if (logonImage != null)
                        {
                            branding.Style[HtmlTextWriterStyle.BackgroundImage] = string.Format("url({0})", logonImage);
                        }
                    }

                    // While federated sign-in is pending for an authenticated user, the sign-out
                    // frame is removed and the client starts creating the user. Otherwise, with
                    // ADFS, the frame loads the ADFS sign-out address.
                    if (DornenoApp.Config.UseAdfsOrSamlOrOidc && resultCode == LoginResult.PendingAuthentication && User.Identity.IsAuthenticated)
                    {
                        ifrForceSignout.Visible = false;
                        Page.ClientScript.RegisterStartupScript(GetType(), "CreateAuthenticatedUser", "CreateAuthenticatedUser();", true);
                    }
                    else if (UseAdfs)
                    {
                        ifrForceSignout.Attributes["src"] = AdfsConfig.GlobalConfig.SignOutQueryString;
                    }
                    // The final value follows the frame's visibility, which this method turns off
                    // only in the pending-authentication case above.
                    needsClickToSignIn = ifrForceSignout.Visible;
                }

                // reset forms authentication in case of Adfs error:
                if (needsClickToSignIn && !Config.IsJoinNow)
                {
                    // Outside JoinNow the app sign-out runs, and the forms cookie gets an expiry a
                    // year in the past so the browser deletes it and the next sign-in starts
                    // fresh.
                    DornenoCommon.SydaFenLogout(false, UseOidc);

                    //clear forms authentication cookie from browser
                    Response.Cookies[FormsAuthentication.FormsCookieName].Expires = DateTime.Now.AddYears(-1);
                }
            }
            catch (Exception ex)
            {
                // Errors are traced, and the page renders with whatever was set up before the
                // failure.
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Exposed as an ASP.NET page method; client script reaches it through the page method
        /// proxy that EnablePageMethods turns on in the pending-authentication case.
        /// </summary>
        [WebMethod()]
        public static string CreateAuthenticatedUser()
        {
            return CommonShared.CreateAuthenticatedUser();
        }
    }
}
