/*
 * Shows the signed-out page and, from it, the way back to sign-in. OnPreInit marks the page as not
 * needing authentication, asks the browser to clear its cache and writes the content security
 * policy before the base pre-init runs. Page_Load localizes the texts, then picks the message from
 * the logout reason in the query string. It then either starts re-creating an expired federated
 * session through the CreateAuthenticatedUser page method, or logs out and points the sign-in
 * button at the ADFS, OIDC or SAML entry point, tried in that order. Any error in Page_Load is
 * traced and the page renders with whatever text was set so far.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.ADFS;
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Microsoft.IdentityModel.Web;

namespace Dorneno.SydaFen
{
    public partial class LoggedOut : DornenoBasePage
    {
        protected override void OnPreInit(EventArgs e)
        {
            // Clear-Site-Data with "cache" tells the browser to drop cached responses for this
            // site, so pages seen before logout are not shown again from cache.
            Response.AddHeader("Clear-Site-Data", "\"cache\"");

            // Set before base.OnPreInit is called so the value is already in place while the base
            // pre-init runs.
            NeedsAuthentication = false;
            // The ADFS authority is handed to the policy only when ADFS is in use; otherwise an
            // empty string is passed.
            string sAdfsUrl = UseAdfs ? AdfsCommon.GetUrlAuthority(AdfsConfig.GlobalConfig.AdfsUrl) : string.Empty;
            CommonWeb.WriteContentSecurityPolicyHeader(Request, Response, sAdfsUrl); // no CSRF protection, that would be a logout denial of service
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            Dorneno.TorraDex.Common.IncludeJSFile(Page, "aspx.login.js");
            Dorneno.TorraDex.Common.WriteStandardHtmlHeaderTags();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.DornenoApp != null)
                {
                    // The language comes from the user's language cookie, with the configured
                    // default language given to the lookup; the thread culture is then set to
                    // match, so formatting below follows that language.
                    Resources.Language = QuanoBexGlobal.GetUserLanguageCookie(QuanoBexGlobal.Application.Config.DefaultLanguage).Value;
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(QuanoBexGlobal.GetLanguageForCulture(Resources.Language));
                    string sLanguage = Resources.Language;

                    title.InnerText = this.DornenoApp.LoadString("ADFS_LOGGEDOUT_TITLE", sLanguage);
                    header.InnerText = this.DornenoApp.Config.AppTitleLong;
                    submitADFS.InnerText = this.DornenoApp.LoadString("ADFS_SIGNIN_BTN", sLanguage);
                    submitForms.InnerText = this.DornenoApp.LoadString("ADFS_SIGNIN_FALLBACK", sLanguage);

                    // This is the default message; the logout reason handling below may replace
                    // it.
                    loginMessage.InnerText = this.DornenoApp.LoadString("ADFS_LOGGEDOUT", sLanguage);
                    // The forms fallback link is shown only when the ADFS configuration allows it;
                    // without a configuration its visibility stays as set in the markup.
                    if (AdfsConfig.GlobalConfig != null)
                    {
                        submitForms.Visible = AdfsConfig.GlobalConfig.AllowLoginFallback;
                    }

                    // lr is an out argument, so it is always assigned by the call below even when
                    // no reason is found, and it is read again after the switch.
                    LoginResult lr;
                    string returnUrl = null;
                    string username = null;
                    if (Dorneno.TorraDex.CommonShared.GetLogoutReasonFromQueryParam(out lr))
                    {
                        switch (lr)
                        {
                            // For a user who is not allowed in, the message is replaced and the
                            // sanitized RedirectUrl and the logged-out identity are kept for the
                            // ADFS sign-in URL built further down.
                            case LoginResult.NotDornenoUser:
                                loginMessage.InnerText = Resources.LoadString("LOGIN_ONLYADMINALLOWED", sLanguage);

                                returnUrl = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["RedirectUrl"]);
                                username = TorraDex.CommonShared.GetLoggedOutUserIdentity();
                                if (returnUrl != null)
                                {
                                    // Only a return to DestructionList.aspx with a known user gets
                                    // the personal re-login text. The name is then kept as a hint
                                    // only if it contains '@'; for example a plain name like user1
                                    // is shown in the message but set to null, so the sign-in URL
                                    // gets no user.
                                    if (returnUrl.StartsWith("DestructionList.aspx", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(username))
                                    {
                                        loginMessage.InnerText = string.Format(this.DornenoApp.LoadString("DISPOSAL_RELOGIN", sLanguage), username);
                                        if (username.IndexOf('@') < 0)
                                            username = null;
                                    }
                                    // An empty sanitized return URL is treated the same as none.
                                    if (returnUrl.Length == 0)
                                        returnUrl = null;
                                }
                                break;

                            case LoginResult.SessionExpired:
                                // A session that expired while the federated identity is still
                                // authenticated is checked against the application's users; if
                                // that check is not OK the form is hidden and a spinner shown
                                // while the account is created.
                                if (User.Identity.IsAuthenticated && this.DornenoApp.Config.UseAdfsOrSamlOrOidc)
                                {
                                    using (var idUser = new UserIdentity(this.DornenoApp.Config.Aad))
                                    {
                                        LoginResult lrUser = this.DornenoApp.User.IsAuthorizedUser(idUser.JoinUserName, lr);
                                        if (lrUser != LoginResult.OK)
                                        {
                                            loginMessage.InnerText = this.DornenoApp.LoadString("ADFS_CREATING_USER", sLanguage).Replace("%1", idUser.FullName);
                                            loginFormInnerDiv.Visible = false;
                                            waitspinner.Visible = true;
                                        }
                                    }

                                    // Page methods are enabled whenever this branch runs, so the
                                    // startup script registered below can call
                                    // CreateAuthenticatedUser.
                                    sm.EnablePageMethods = true;
                                }
                                break;

                                default:
                                {
                                   // Any other reason uses its own text when one exists; a null
                                   // text leaves the default logged-out message.
                                   string strLogoutMessage=CommonShared.LogoutReasonText(DornenoApp, lr, sLanguage);
                                   if (strLogoutMessage != null)
                                   {
                                       loginMessage.InnerText = strLogoutMessage;
                                   }
                                }
                                break;
                        }
                    }

                    if (UseAdfs)
                    {
                        string sHeaderImgUrl = AdfsConfig.GlobalConfig.AdfsIllustrationUrl;
                        if (sHeaderImgUrl != null)
                        {
                            branding.Style[HtmlTextWriterStyle.BackgroundImage] = string.Format("url({0})", sHeaderImgUrl);
                        }
                    }

                    // This first branch runs without logging out, since the client script will
                    // finish creating the user; only one of the branches below runs, and ADFS
                    // takes precedence over OIDC, which takes precedence over SAML.
                    if (this.DornenoApp.Config.UseAdfsOrSamlOrOidc && lr == LoginResult.SessionExpired && User.Identity.IsAuthenticated)
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "CreateAuthenticatedUser", "CreateAuthenticatedUser();", true);
                    }
                    else if (UseAdfs)
                    {
                        // The application session, the federated session and its token cookie are
                        // all ended, and the forms cookie is expired by dating it a year back.
                        QuanoBexGlobal.Logout();
                        FederatedAuthentication.SessionAuthenticationModule.SignOut();
                        FederatedAuthentication.SessionAuthenticationModule.DeleteSessionTokenCookie();
                        //remove authentication cookie
                        Response.Cookies[FormsAuthentication.FormsCookieName].Expires = DateTime.Now.AddYears(-1);

                        // The sign-in URL carries the return URL and user hint gathered above and
                        // is then wrapped to force ADFS to re-authenticate before being set as the
                        // button's navigation target.
                        string signinURL = AdfsConfig.GlobalConfig.SignInQueryString(returnUrl, username);
                        submitADFS.Attributes["onclick"] = string.Format("window.location.href={0};",
                            DornenoGlobal.JSEncodeQuoted(CommonWeb.ForceAdfsReauth(signinURL)));
                    }
                    else if (UseOidc)
                    {
                        // For OIDC the button starts a fresh authentication request; the return
                        // URL and user hint are not passed.
                        QuanoBexGlobal.Logout();
                        submitADFS.Attributes["onclick"] = string.Format("window.location.href={0};",
                            DornenoGlobal.JSEncodeQuoted(Dorneno.OidcClient.Client.Instance.GetAuthnReqUrl()));

                    }
                    else if (this.DornenoApp.Config.UseSaml)
                    {
                        // For SAML the button goes to the relative Saml2/SignIn path.
                        QuanoBexGlobal.Logout();
                        submitADFS.Attributes["onclick"] = string.Format("window.location.href={0};",
                            DornenoGlobal.JSEncodeQuoted("Saml2/SignIn"));
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Static page method called from the startup script registered in Page_Load; it only
        /// forwards to the shared user-creation routine and returns its result.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string CreateAuthenticatedUser()
        {
            return Dorneno.TorraDex.CommonShared.CreateAuthenticatedUser();
        }
    }
}
