/*
 * Runs the approval page for a destruction list: it finds the list from the ITEM_KEY query value,
 * records a user's approval, and sends the user on. On init, a request that is already
 * authenticated and carries a valid auth token (auth and t) records the current user's approval
 * and redirects away. If the page renders, its form takes a login name. AD users get an external
 * sign-in URL through client script, and that URL returns here with a token. Other users log in
 * with a password, and their approval is stored through UpdateAuthenticationList. The list is
 * resolved once per request and shared through HttpContext.Items, so every handler on the page
 * sees the same instance.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex.Orm;
using Dorneno.ADFS;
using Dorneno.DornenoApp;
using System.Globalization;
using System.Threading;
using Microsoft.Security.Application;
using MideTec.Authentication;

namespace Dorneno.QuanoBex
{
    public partial class Approval : AdminBasePage
    {
        /// <summary>
        /// Key under which the resolved list is cached in HttpContext.Items for the rest of the
        /// current request.
        /// </summary>
        private const string DestructionListContextKey = "Approval.DestructionList";
        /// <summary>
        /// Returns the cached list if there is one. Otherwise it looks the list up only when
        /// ITEM_KEY is non-empty, the user is authenticated, and the referrer passes the check
        /// below. A null result is not cached, so each later access repeats the checks and the
        /// lookup.
        /// </summary>
        internal static IGaltaNiaDestructionList DestructionList
        {
            get
            {
                HttpContext httpContext = HttpContext.Current;
                IGaltaNiaDestructionList destructionList = httpContext.Items[DestructionListContextKey] as IGaltaNiaDestructionList;
                if (destructionList == null)
                {
                    HttpRequest httpRequest = httpContext.Request;
                    // The key goes through Sanitizer before it is used for the lookup. The same
                    // sanitized value is what ends up in the redirect URLs built from
                    // DestructionList.ItemKey.
                    string sItemKey = Sanitizer.GetSafeHtmlFragment(httpRequest.QueryString["ITEM_KEY"]);
                    // Ensure user is authenticated and an item key is available
                    // Bug 30480: Approval page requires some kind of authenticaton (currently only ADFS)
                    //            Check that the Approval.aspx is called from DestructionList.aspx
                    if (!string.IsNullOrEmpty(sItemKey) && httpContext.User.Identity.IsAuthenticated)
                    {
                        // A request with no referrer header passes. Otherwise the referrer must
                        // contain "DestructionList.aspx?" or "Approval.aspx?", so a post back to
                        // this page still resolves the list.
                        if (httpRequest.UrlReferrer == null || httpRequest.UrlReferrer.ToString().Contains("DestructionList.aspx?") || httpRequest.UrlReferrer.ToString().Contains("Approval.aspx?"))
                        {
                            // The as-cast yields null when the key resolves to an item that is not
                            // a destruction list, and that is treated the same as an unknown key.
                            destructionList = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, QuanoBexGlobal.Application, "DESTRUCTIONLIST") as IGaltaNiaDestructionList;
                            if (destructionList != null)
                            {
                                httpContext.Items[DestructionListContextKey] = destructionList;
                            }
                        }
                    }
                }

                return destructionList;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // Clears any list cached earlier in the same request, so that this page resolves it
            // again against its own query string and referrer.
            Context.Items.Remove(DestructionListContextKey);
            // Bug 32978: Do not redirect to the OIDC login page
            if (User.Identity.IsAuthenticated)
            {
                // auth and t are the token and its timestamp, which are checked together below.
                // email and viewlist are flags that decide where a non-admin user is sent after
                // approval.
                string sAuth = Request.QueryString["auth"];
                string sTimeMillis = Request.QueryString["t"];
                bool bEmailApprovalMethod = DornenoGlobal.ConvertNullToBool(Request.QueryString["email"]);
                bool bIsViewListUrl = DornenoGlobal.ConvertNullToBool(Request.QueryString["viewlist"]);
                // Bug 31263: The URL for Email Approval contains the AdminURL for the app that sends the approval request
                //            which forces the authentication method to be the one used by that app
                // Bug 30480: Approval.aspx can be called from within QuanoBex by a user with admin control, prevent
                //            accidental closure of admin session.
                if (CommonWeb.VerifyAdfsAuthToken(QuanoBexGlobal.Application, sAuth, sTimeMillis, false))
                {
                    // Bug 30481: Collect user details for destruction list reporting
                    //            Only register the approval if the user does not have admin access or the request doesn't come from AdminURL
                    // Bug 32391: If the approval is performed by the admin user make sure it is NOT logged out
                    if (!bIsViewListUrl)
                    {
                        // Records the approval for the signed-in user (empty name falls back to
                        // JoinLoginName). The result code is not checked here, and the redirect
                        // below happens regardless.
                        UpdateAuthenticationList();
                    }

                    // Repeated reads of DestructionList in this block come from the
                    // HttpContext.Items cache once the first read has succeeded.
                    if (DestructionList != null)
                    {
                        DornenoUser user = new DornenoUser(DestructionList.Application, UserIdentity.JoinLoginName);
                        string sUrl = string.Format("DestructionList.aspx?ITEM_KEY={0}&DlType=ACTIVE", DestructionList.ItemKey);
                        // Only a user who is an admin and may control the active disposal-list
                        // admin node keeps the DestructionList.aspx target. Everyone else is sent
                        // to ShowApproval or logged out.
                        if (!user.IsAdminUser() || !user.MayControlAdminNode("DISPOSALLIST|ACTIVE", "|ADMINROOTNODE|APPMGMT|DISPOSALLIST|"))
                        {
                            // Bug 30480: Close the modal dialog without leaving the admin session
                            if (bEmailApprovalMethod || bIsViewListUrl)
                            {
                                // The same auth token and timestamp are passed on, with the flags
                                // written as 1 or 0, e.g. email=1&viewlist=0.
                                sUrl = string.Format("ShowApproval.aspx?ITEM_KEY={0}&auth={1}&t={2}&email={3}&viewlist={4}", DestructionList.ItemKey, sAuth, sTimeMillis, bEmailApprovalMethod ? 1 : 0, bIsViewListUrl ? 1 : 0);
                            }
                            // Bug 31959: 'The page cannot be displayed because of event log'
                            //            Use JoinLoginName when checking with adfs user, and redirect to LoggedOut.aspx
                            else
                            {
                                // The session ends before the redirect. The intended URL is
                                // URL-encoded inside RedirectUrl: for ITEM_KEY K it becomes
                                // LoggedOut.aspx?r=13&RedirectUrl=DestructionList.aspx%3fITEM_KEY%3dK%26DlType%3dACTIVE.
                                QuanoBexGlobal.Logout();
                                sUrl = "LoggedOut.aspx?r=13&RedirectUrl=" + HttpUtility.UrlEncode(sUrl);
                                // cu is the click user that btnLogin_ServerClick writes into the
                                // landing-page URL. It is appended only when present.
                                string sUser = Sanitizer.GetSafeHtmlFragment(Request.QueryString["cu"]);
                                if (!string.IsNullOrEmpty(sUser))
                                {
                                    sUrl += "&u=" + HttpUtility.UrlEncode(sUser);
                                }
                            }
                        }

                        // Bug 30482: Redirect as the approval is gone
                        Response.Redirect(sUrl);
                    }
                }
            }

            // Response.Redirect(string) ends the response by throwing ThreadAbortException, so
            // this line is reached only when no redirect was issued above.
            base.OnInit(e);
        }

        /// <summary>
        /// With no resolvable list, the request is handed to Login.aspx through Server.Transfer.
        /// The browser URL stays on Approval.aspx.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (DestructionList != null)
            {
                if (!IsPostBack)
                {
                    // The language comes from the user's cookie, and the configured default
                    // language is passed in for when no cookie choice exists. LanguageChanged is
                    // set only when the value differs case-insensitively from the current
                    // Resources language.
                    HttpCookie cookie = QuanoBexGlobal.GetUserLanguageCookie(QuanoBexGlobal.Application.Config.DefaultLanguage);
                    if (string.Compare(Resources.Language, cookie.Value, true) != 0)
                    {
                        Resources.LanguageChanged = true;
                    }
                    Resources.Language = cookie.Value;
                    // The thread culture follows the chosen language, so formatting later in this
                    // request uses it.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(QuanoBexGlobal.GetLanguageForCulture(Resources.Language));
                    // The status label and icon start hidden on first load. SetLoginError and
                    // SetEmptyPasswordErrorMsg make them visible.
                    lblMsg.Visible = false;
                    imgStatus.Visible = false;
                }
                // Button captions are set on every request, including post backs, because they are
                // not carried over from the previous load here.
                btnLogin.Value = Resources.LoadString("LOGIN_APPROVE");
                btnCancel.Value = Resources.LoadString("CLOSE");
                btnEmail.Value = Resources.LoadString("EMAIL_APPROVAL");
                
                // Without ADFS, SAML or OIDC there is no external sign-in, so the AD login info
                // and the email-approval button are hidden.
                if (!QuanoBexGlobal.Application.Config.UseAdfsOrSamlOrOidc)
                { // Bug 31963: Hide unused controls
                    loginInfo.Visible = false;
                    btnEmail.Visible = false;
                }
            }
            else
            {
                // Bug 30483: Show the login dialog and display the wrong password/user error, and move away from possible dead links.
                Server.Transfer("Login.aspx");
            }
        }

        /// <summary>
        /// Handles the approve button. AD users get a redirect script to the external sign-in, and
        /// the approval is recorded later in OnInit when the browser returns with the token. Other
        /// users are checked by password here and their approval is recorded immediately. Any
        /// exception ends in the generic login-failure message.
        /// </summary>
        protected void btnLogin_ServerClick(object sender, EventArgs e)
        {
            string sLoginName = txtLoginName.Value;
            string sPassword = txtPassword.Value;

            try
            {
                // An empty login name or an unresolvable list makes the click do nothing.
                if (sLoginName.Length > 0 && DestructionList != null)
                {
                    // Bug 30953: First check if user is ADFS enabled - if so redirect to auth URL
                    // Bug 31146: Normalize short username/email with Domain or Default Domain before evaluating
                    DornenoUser user = new DornenoUser(DestructionList.Application, UserIdentity.NormalizeJoinLoginName(sLoginName));
                    if (CommonWeb.IsADUser(user))
                    {
                        string sRedirectURL = "0";
                        string sTimeMilliSecs;
                        // Creates a token for the entered user and returns its timestamp in
                        // sTimeMilliSecs. The pair is later checked by VerifyAdfsAuthToken in
                        // OnInit.
                        string sAuthToken = CommonWeb.AdfsAuthToken(user.UserName, out sTimeMilliSecs);

                        // Bug 30481: Collect user details for destruction list reporting
                        DornenoUser destListUser = new DornenoUser(DestructionList.Application, UserIdentity.JoinLoginName);
                        // The user currently signed in to this page is recorded as the click user:
                        // an AD user by email address, anyone else by user name.
                        string sClickUser = CommonWeb.IsADUser(destListUser) ? destListUser.EmailAddress : destListUser.UserName;

                        // Every value is URL-encoded, so the landing page brings back auth, t,
                        // ITEM_KEY and cu intact to OnInit, which then records the approval.
                        string sLandingPage = string.Format("Approval.aspx?auth={0}&t={1}&ITEM_KEY={2}&cu={3}", HttpUtility.UrlEncode(sAuthToken), HttpUtility.UrlEncode(sTimeMilliSecs), HttpUtility.UrlEncode(DestructionList.ItemKey), HttpUtility.UrlEncode(sClickUser));
                        // Bug 31266: As Email Address is being sent as required claim, continue with email
                        //            So we need to send the email address throught to ensure successful login.
                        string sUserEmail = sLoginName.IndexOf('@') > 0 ? sLoginName : user.EmailAddress;
                        sRedirectURL = CommonWeb.ApprovalAuthUrlForAD(user.Application, sLandingPage, true, sUserEmail);
                        // Bug 30953: Check if we are approving with a different user
                        string sUsernameMessage = string.Empty;
                        // The comparison ignores case. The notice is prepared only when the
                        // approver differs from the user currently signed in, and it uses the
                        // approver's first name.
                        if (string.Compare(user.UserName, UserIdentity.JoinLoginName, true) != 0)
                        {
                            sUsernameMessage = string.Format(user.Application.LoadString("DISPOSAL_ADFSMSG"), user.GetFullName("FIRSTNAME"));
                        }
                        // The notice is encoded with JSEncodeQuoted before it is placed into the
                        // onGetAuthenticationStatus call.
                        this.Page.ClientScript.RegisterClientScriptBlock(typeof(Approval), "OnAuthenticate",
                            string.Format("onGetAuthenticationStatus('{0}', {1});", sRedirectURL, DornenoGlobal.JSEncodeQuoted(sUsernameMessage)), true);
                    }
                    else
                    {
                        // Ensure password is provided
                        if (string.IsNullOrEmpty(sPassword))
                        {
                            // A non-AD user with no password gets an error and no login attempt is
                            // made.
                            SetEmptyPasswordErrorMsg();
                        }
                        else
                        {
                            // set approval status in database       
                            LoginResult result = user.Login(sLoginName, sPassword, true, null);
                            // Only a successful login records the approval. The typed login name
                            // is used, not the normalized one.
                            if (result == LoginResult.ResultOk)
                            {
                                UpdateAuthenticationListForUser(sLoginName);
                            }
                            else
                            {
                                // show error
                                string sImgPath = "~/images/DestructionList/check_error.png";
                                string sMsg = Resources.LoadString("LOGIN_FAILURETEXT");
                                SetLoginError(sMsg, sImgPath, false);
                            }
                        }
                    }
                }
            }
            // catch datebase connection error
            // catch other error
            catch (Exception exc)
            {
                // Exceptions are written to the trace output and replaced by the generic failure
                // text, so no exception details reach the page.
                System.Diagnostics.Trace.WriteLine(exc);
                SetLoginError(Resources.LoadString("LOGIN_FAILURETEXT"), "~/images/DestructionList/check_error.png", false);
            }
        }

        /// <summary>
        /// Sends an approval request by email to the entered user. This needs a login name, a
        /// stored email address and an account that is not locked. AD users get the email and a
        /// confirmation. Non-AD users get a client-side notice instead.
        /// </summary>
        protected void btnEmail_ServerClick(object sender, EventArgs e)
        {
            DornenoUser user = null;
            string sErr = null;
            if (!string.IsNullOrEmpty(txtLoginName.Value))
            {
                user = new DornenoUser(DestructionList.Application, UserIdentity.NormalizeJoinLoginName(txtLoginName.Value));
            }
            if (user != null && !string.IsNullOrEmpty(user.EmailAddress) && !user.IsAccountLocked())
            {
                if (CommonWeb.IsADUser(user))
                {
                    // The email is built in the page's current language. A false return leads to
                    // the error message below.
                    if (DestructionList.Application.Email.SendDisposalListApprovalRequest(DestructionList, user, Resources.Language))
                    {
                        string sText = string.Format(Resources.LoadString("APPROVAL_EMAIL_SENT"), user.GetFullName("FIRSTNAME"), user.EmailAddress);
                        this.Page.ClientScript.RegisterClientScriptBlock(typeof(Approval), "OnAuthenticate",
                            string.Format("onAuthRequestSent({0});", DornenoGlobal.JSEncodeQuoted(sText)), true);
                    }
                    else
                    {
                        sErr = Resources.LoadString("APPROVAL_EMAIL_ERR");
                    }
                }
                else
                {
                    // Non-AD users cannot complete the emailed sign-in, so they are shown a notice
                    // naming the entered login instead of being sent an email.
                    string sText = string.Format(Resources.LoadString("APPROVAL_EMAIL_NONADFS"), txtLoginName.Value);
                    this.Page.ClientScript.RegisterClientScriptBlock(typeof(Approval), "OnAuthenticate",
                        string.Format("onNonAdfsUser({0});", DornenoGlobal.JSEncodeQuoted(sText)), true);
                }
            }
            else
            {
                sErr = Resources.LoadString("APPROVAL_USER_ERR");
            }

            // sErr is set only on failure paths. The success paths register client script instead
            // of showing the status label.
            if (sErr != null)
            {
                string sImgPath = "~/images/DestructionList/check_error.png";
                SetLoginError(sErr, sImgPath, false);
            }
        }

        // Bug 30481: Collect user details for destruction list reporting
        public static int UpdateAuthenticationList(string sUserName = "")
        {
            // An empty or null name falls back to JoinLoginName. When no list can be resolved, the
            // result is ErrorNotAvailableAnymore instead of a call to AuthenticateList.
            if (DestructionList != null)
            {
                return DestructionList.AuthenticateList(string.IsNullOrEmpty(sUserName) ? UserIdentity.JoinLoginName : sUserName, ApprovalMethod.onlineApproval);
            }
            return (int)AuthenticationResult.ErrorNotAvailableAnymore;
        }

        /// <summary>
        /// Turns the AuthenticateList result into a status message and icon. 1 means the approval
        /// was recorded, 0 means it was already recorded, and ErrorNotAuthenticate has its own
        /// text. Any other code shows the generic login failure.
        /// </summary>
        private void UpdateAuthenticationListForUser(string sUserName)
        {
            int iResult = (int)AuthenticationResult.ErrorNo;
            // "Error!" is what the catch block shows if the call throws before a message has been
            // chosen.
            string sMsg = "Error!";
            string sImgPath;
            sImgPath = sImgPath = "~/images/DestructionList/check_error.png";
            bool bSetColor = false;

            try
            {
                iResult = UpdateAuthenticationList(sUserName);
                switch (iResult)
                {
                    case (int)AuthenticationResult.ErrorNotAuthenticate:
                        sMsg = Resources.LoadString("DISPOSALLIST_APPROVEPWD_NOTAUTHENTICATE");
                        sImgPath = "~/images/DestructionList/check_error.png";
                        break;
                    case 0:
                        sMsg = Resources.LoadString("DISPOSALLIST_APPROVEPWD_ALREADYAVAILABLE");
                        sImgPath = "~/images/DestructionList/check_error.png";
                        break;
                    case 1:
                        sMsg = Resources.LoadString("DISPOSALLIST_APPROVEPWD_AUTHENTICATE");
                        sImgPath = "~/images/DestructionList/check_ok.png";
                        bSetColor = true;
                        // The login name is cleared after a recorded approval, so the next
                        // approver starts with an empty field.
                        txtLoginName.Value = string.Empty;
                        break;
                    default:
                        sImgPath = "~/images/DestructionList/check_error.png";
                        sMsg = Resources.LoadString("LOGIN_FAILURETEXT");
                        break;
                }
                SetLoginError(sMsg, sImgPath, bSetColor);
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
                SetLoginError(sMsg, "~/images/DestructionList/check_error.png", false);
            }

            return;
        }

        /// <summary>
        /// The text is HTML-encoded before display. bSetColor true shows the message in black for
        /// success, and false shows it in red for errors.
        /// </summary>
        private void SetLoginError(string sMsg, string sImgPath, bool bSetColor)
        {
            if (bSetColor)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            else
                lblMsg.ForeColor = System.Drawing.Color.Red;

            lblMsg.Visible = true;
            lblMsg.Text = DornenoGlobal.HtmlEncode(sMsg);
            imgStatus.Visible = true;
            imgStatus.ImageUrl = sImgPath;
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing happens on the client: the registered script calls Close_Click.
            this.Page.ClientScript.RegisterClientScriptBlock(typeof(Approval), "OnClose", "Close_Click();", true);
        }

        private void SetEmptyPasswordErrorMsg()
        {
            string sImgPath;
            sImgPath = sImgPath = "~/images/DestructionList/check_error.png";
            // This text is fixed rather than loaded through Resources, so it does not follow the
            // selected language.
            string sMsg = "Enter the password";

            lblMsg.ForeColor = System.Drawing.Color.Red;
            lblMsg.Visible = true;
            lblMsg.Text = DornenoGlobal.HtmlEncode(sMsg);
            imgStatus.Visible = true;
            imgStatus.ImageUrl = sImgPath;
        }
    }
}
