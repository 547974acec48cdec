/*
 * Runs the administrator login control: user name and password sign-in through the login form
 * events, then a one-time e-mail code step for users who are already authenticated. Page_Load runs
 * ProcessMFAFlow, which stores a step name and an error message in fields. OnPreRender later sets
 * the default texts and calls ShowHideControls, which reads those fields to choose the visible
 * panels, the button caption and the failure text. LoginForm_Authenticate checks credentials and
 * sends users with a pending code step to the MFA address, while LoginError and OnLoggedIn set the
 * failure text, the language and the password redirects.
 */
using Dorneno.ADFS;
using Dorneno.DornenoApp;
using Dorneno.TorraDex;
using WelteRia;
using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using System;
using System.Diagnostics;
using System.Security.Policy;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.UI;
using System.Threading;
using Resources = Dorneno.QuanoBex.Resources;

public partial class LoginControl : System.Web.UI.UserControl
{
    /// <summary>
    /// Filled on first use by the DornenoApp property; it stays null while the shared app is null,
    /// so each access tries again.
    /// </summary>
    private Dorneno.DornenoApp.App m_App;
    /// <summary>
    /// Three-way cache for UseAdfs: -1 means not read yet, 0 means off and 1 means on.
    /// </summary>
    private int m_iUseAdfs = -1;
    /// <summary>
    /// Set during Page_Load by ProcessMFAFlow and read later in PreRender, where a non-empty value
    /// replaces the failure text.
    /// </summary>
    private string m_sLastErrorMessage = string.Empty;
    /// <summary>
    /// Either "GETOTP", "VALIDATEOTP" or empty; ShowHideControls uses it to override the login
    /// button caption.
    /// </summary>
    private string m_sCurrentState = string.Empty;

    protected void Page_Load(object sender, EventArgs e)
    {
        ProcessMFAFlow();
    }

    /// <summary>
    /// Only runs for an authenticated postback, and it picks the code step from the two boxes. An
    /// empty e-mail means "GETOTP". An e-mail with no code means the address is checked and a code
    /// is sent. A code means it is validated and the user is redirected. Every early return leaves
    /// an error message for PreRender to show.
    /// </summary>
    private void ProcessMFAFlow()
    {
        try
        {
            if (Page.IsPostBack && Page.User.Identity.IsAuthenticated)
            {
                TextBox txtEmail = LoginForm.FindControl("txtEmail") as TextBox;
                TextBox txtOTP = LoginForm.FindControl("txtOTP") as TextBox;
                Literal FailureText = LoginForm.FindControl("FailureText") as Literal;

                // The resend button posts back through __EVENTTARGET, so a target name that
                // contains btnResendCode counts as a resend press.
                bool ResendPressed = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.Form["__EVENTTARGET"]).Length > 0 && Request.Form["__EVENTTARGET"].IndexOf("btnResendCode", StringComparison.InvariantCultureIgnoreCase) > -1;

                if (txtEmail != null && txtOTP != null)
                {

                    bool bIsSuperAdmin = DornenoApp.User.IsSuperAdmin();
                    if (!bIsSuperAdmin)
                    {
                        // For users who are not super admins, the box text is replaced on every
                        // postback with a form derived from their stored address, so typed input
                        // is ignored.
                        txtEmail.Text = Dorneno.DornenoApp.Email.AppEmail.ObfuscateEmail(DornenoApp.User.EmailAddress);
                    }


                    // Super admins use the address they typed, while everyone else uses the stored
                    // address, because their box holds only the derived display form.
                    string sEmail = bIsSuperAdmin ? txtEmail.Text : DornenoApp.User.EmailAddress;

                    if (ResendPressed)
                    {
                        // Clearing the code sends a resend down the "e-mail present, no code"
                        // branch, so a new code is generated instead of the old one being
                        // validated.
                        txtOTP.Text = string.Empty;
                    }


                    if (txtEmail.Text.Length == 0)
                    {

                        m_sCurrentState = "GETOTP";
                        txtOTP.Enabled = false;
                    }
                    else if (txtEmail.Text.Length > 0 && txtOTP.Text.Length == 0)
                    {

                        if (!Dorneno.DornenoApp.Email.AppEmail.ValidEmailAddress(sEmail))
                        {
                            m_sLastErrorMessage = FailureText.Text = DornenoApp.LoadString("OTP_EMAIL_INVALID");
                            LoginForm.FindControl("divOTP").Visible = false;

                            return;
                        }


                        if (DornenoApp.Config.EmailServiceIsDisabled)
                        {
                            m_sLastErrorMessage = FailureText.Text = DornenoApp.LoadString("OTP_EMAILSERVICE_DISABLED");
                            LoginForm.FindControl("divOTP").Visible = false;
                            return;
                        }


                        if (bIsSuperAdmin)
                        {
                            // When AD groups are configured, the typed address must pass the Azure
                            // AD check. When none are configured, it must pass the domain check
                            // instead.
                            if (DornenoApp.Config.MFAAllowedADGroups.Length > 0 && !DornenoApp.MultiFactorAuth.ValidateEmailInAzureAD(txtEmail.Text))
                            {
                                m_sLastErrorMessage = FailureText.Text = DornenoApp.LoadString("OTP_NOTALLOWED_SUPERADMIN");
                                m_sCurrentState = "GETOTP";
                                LoginForm.FindControl("divOTP").Visible = false;
                                return;
                            }
                            else if (DornenoApp.Config.MFAAllowedADGroups.Length == 0 && !DornenoApp.MultiFactorAuth.ValidateEmailDomain(txtEmail.Text))
                            {
                                m_sLastErrorMessage = FailureText.Text = DornenoApp.LoadString("OTP_EMAIL_DOMAIN_NOTWHITELISTED");
                                m_sCurrentState = "GETOTP";
                                LoginForm.FindControl("divOTP").Visible = false;
                                return;
                            }
                        }


                        SetCtlText("LoginButton", DornenoApp.LoadString("OTP_VALIDATE"));
                        m_sCurrentState = "VALIDATEOTP";

                        // The resend flag is passed through so GenerateAndSendOTP can tell a
                        // resend from a first request.
                        DornenoApp.MultiFactorAuth.GenerateAndSendOTP(sEmail, ResendPressed);
                    }
                    else if (txtOTP.Text.Length > 0)
                    {


                        if (DornenoApp.MultiFactorAuth.ValidateOTP(sEmail, txtOTP.Text))
                        {
                            // The return address comes from the MideTecUrl query value after HTML
                            // sanitizing and decoding. It is used only if IsLocalUrl accepts it.
                            string sRedirectUrl = HttpUtility.HtmlDecode(Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["MideTecUrl"]));

                            if (string.IsNullOrEmpty(sRedirectUrl) || !IsLocalUrl(sRedirectUrl))
                            {
                                sRedirectUrl = @"~/Default.aspx";
                            }
                            // Passing false and then calling CompleteRequest ends the request
                            // without the thread abort that a plain Redirect raises.
                            HttpContext.Current.Response.Redirect(sRedirectUrl, false);
                            HttpContext.Current.ApplicationInstance.CompleteRequest();
                        }
                        else
                        {
                            m_sLastErrorMessage = FailureText.Text = DornenoApp.LoadString("OTP_INVALID_CODE");
                        }
                    }
                }

            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
            // Any failure in the flow is shown as the generic login failure text through
            // PreRender.
            m_sLastErrorMessage = Resources.LoadString("LOGIN_FAILURETEXT");
        }

    }


    private static bool IsLocalUrl(string sUrl)
    {
        if (string.IsNullOrEmpty(sUrl))
            return false;
        foreach (char c in sUrl)
        {
            if (char.IsControl(c))
                return false;
        }
        if (sUrl.StartsWith("~/"))
            sUrl = sUrl.Substring(1);
        if (sUrl.StartsWith("\\") ||
            (sUrl.Length > 1 && sUrl[0] == '/' && (sUrl[1] == '/' || sUrl[1] == '\\')))
            return false;
        Uri uri;
        return Uri.TryCreate(sUrl, UriKind.Relative, out uri);
    }

    /// <summary>
    /// Runs from OnPreRender after Page_Load. It uses the query action to show either the user name
    /// and password panels or the e-mail and code panels. For authenticated users it also fills the
    /// e-mail box, sets the button and message texts, and applies the step and error that
    /// ProcessMFAFlow stored.
    /// </summary>
    void ShowHideControls()
    {
        try
        {
            if (string.Compare(Request.QueryString["action"], "SHOWOTP", true) == 0)
            {
                LoginForm.FindControl("divUserName").Visible = false;
                LoginForm.FindControl("divPassword").Visible = false;
                (LoginForm.FindControl("rfvEmail") as RequiredFieldValidator).Enabled = true;
                (LoginForm.FindControl("rfvOtp") as RequiredFieldValidator).Enabled = true;
            }
            else
            {
                LoginForm.FindControl("divEmail").Visible = false;
                LoginForm.FindControl("divOTP").Visible = false;
            }

            // Anonymous visitors only get the panel choice; everything below is the code step.
            if (!Page.User.Identity.IsAuthenticated)
            {
                return;
            }

            TextBox txtEmail = LoginForm.FindControl("txtEmail") as TextBox;
            TextBox txtOTP = LoginForm.FindControl("txtOTP") as TextBox;
            Literal FailureText = LoginForm.FindControl("FailureText") as Literal;

            LoginForm.FindControl("RememberMe").Visible = false;

            if (txtEmail != null && txtOTP != null)
            {
                if (!DornenoApp.User.IsSuperAdmin())
                {
                    txtEmail.Text = Dorneno.DornenoApp.Email.AppEmail.ObfuscateEmail(DornenoApp.User.EmailAddress);
                    txtEmail.Enabled = false;
                    // A code is sent here only on the first render for non-super-admins; postbacks
                    // send codes during Page_Load.
                    if (!Page.IsPostBack)
                        DornenoApp.MultiFactorAuth.GenerateAndSendOTP(DornenoApp.User.EmailAddress, false);
                }
                else
                {
                    // Super admins who use identity-provider MFA leave this page for MFA.aspx
                    // instead of getting an e-mailed code.
                    if (DornenoApp.User.UseIdpMFA)
                        Response.Redirect("MFA.aspx?state=MFA");
                }


                if (txtEmail.Text.Length == 0)
                {
                    SetCtlText("LoginButton", DornenoApp.LoadString("OTP_GETCODE"));
                    LoginForm.FindControl("divOTP").Visible = false;
                    FailureText.Text = DornenoApp.LoadString("OTP_NEEDMOREINFO");
                }
                else if (txtEmail.Text.Length > 0)
                {
                    SetCtlText("LoginButton", DornenoApp.LoadString("OTP_VALIDATE"));
                    FailureText.Text = DornenoApp.LoadString("OTP_ENTER_OTP_INEMAIL");
                    txtOTP.Enabled = true;
                }

                // The stored step wins over the caption chosen from the e-mail length above.
                switch (m_sCurrentState)
                {
                    case "GETOTP":
                        SetCtlText("LoginButton", DornenoApp.LoadString("OTP_GETCODE"));
                        break;
                    case "VALIDATEOTP":
                        SetCtlText("LoginButton", DornenoApp.LoadString("OTP_VALIDATE"));
                        break;
                }

                if (m_sLastErrorMessage.Length > 0)
                    FailureText.Text = m_sLastErrorMessage;
            }

        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }

    }


    /// <summary>
    /// Order matters here: default captions are set first, and ShowHideControls then overrides the
    /// login button for the code step. After that, missing app settings or a failed database
    /// connection for the entered user redirect to the error page, and autocomplete may be turned
    /// off.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        try
        {
            base.OnPreRender(e);
            SetCtlText("LoginButton", Resources.LoadString("LOGIN_LOGINBUTTONTEXT"));
            SetCtlText("UserNameLabel", Resources.LoadString("LOGIN_USERNAMELABELTEXT"));
            SetCtlText("PasswordLabel", Resources.LoadString("LOGIN_PASSWORDLABELTEXT"));
            SetCtlText("RememberMe", Resources.LoadString("LOGIN_REMEMBERMETEXT"));
            SetCtlText("UserNameRequired", Resources.LoadString("LOGIN_USERNAMEREQUIREDMESSAGE"));
            SetCtlText("PasswordRequired", Resources.LoadString("LOGIN_PASSWORDREQUIREDMESSAGE"));
            SetCtlText("EmailLabel", Resources.LoadString("LOGIN_EMAILOTPTEXT"));
            SetCtlText("OTPLabel", Resources.LoadString("LOGIN_OTPTEXT"));
            SetCtlText("BtnResendCode", Resources.LoadString("LOGIN_RESENDCODE"));
            ShowHideControls();

            // Check if a proper connection settings file is set
            if (!QuanoBexGlobal.IsAppSettingExist)
            {
                Response.Redirect("Error.aspx?id=NOAPPSETTINGS", false);
                return;
            }
            // Only a posted user name triggers the connection check, because the app and its data
            // connection are reached through that membership user.
            string sLoginName = LoginForm.UserName.Trim();
            if (sLoginName.Length > 0)
            {
                MembershipUser user = Membership.GetUser(sLoginName);
                if (user != null)
                {
                    DornenoMembershipUser dornenoUser = user as DornenoMembershipUser;
                    Dorneno.DornenoApp.App app = dornenoUser.DornenoApplication;
                    if (app.DataConn.DatabaseConnectionError)
                    {
                        Response.Redirect("Error.aspx?id=NODATABASECONNECTION&replace1=" + Server.UrlEncode(app.DataConn.DatabaseConnectionErrorMessage), false);
                        return;
                    }
                }
            }
            if (!QuanoBexGlobal.Application.Config.EnableLoginAutoComplete)
            {
                TextBox txtUsername = LoginForm.FindControl("UserName") as TextBox;
                if (txtUsername != null)
                {   // Disable client side auto complete
                    txtUsername.Attributes.Add("autocomplete", "off");
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.Write(ex);
        }
    }
    /// <summary>
    /// Does nothing when the control is not found. The first type test that matches decides which
    /// property receives the text.
    /// </summary>
    private void SetCtlText(string sControlName, string sText)
    {
        Control ctl = LoginForm.FindControl(sControlName);
        if (ctl != null)
        {
            if (ctl is ITextControl)
            {
                ((ITextControl)ctl).Text = sText;
            }
            else if (ctl is CheckBox)
            {
                ((CheckBox)ctl).Text = sText;
            }
            else if (ctl is IButtonControl)
            {
                ((IButtonControl)ctl).Text = sText;
            }
            else if (ctl is BaseValidator)
            {
                ((BaseValidator)ctl).ErrorMessage = sText;
            }
        }
    }

    /// <summary>
    /// Starts from the generic failure text and then refines it from the provider's last result.
    /// Any exception keeps whatever text was set before it.
    /// </summary>
    protected void LoginForm_LoginError(object sender, EventArgs e)
    {
        string sError = string.Empty;
        try
        {
            sError = Resources.LoadString("LOGIN_FAILURETEXT");
            DornenoMembershipProviderAdministrator provider = Membership.Provider as DornenoMembershipProviderAdministrator;
            if (provider != null)
            {
                switch (provider.LoginResult)
                {
                    case LoginResult.CooldownInProgress:
                        {

                            TimeSpan remaining = provider.CooldownPeriodRemaining;
                            if (remaining.TotalSeconds > 0)
                            {
                                // Whole minutes and zero-padded seconds: 125 seconds left gives
                                // floor(2.08)=2 and 5, shown as "2:05".
                                string sTimeString = string.Format("{0}:{1:00}", Math.Floor(remaining.TotalMinutes), remaining.Seconds);
                                sError = string.Format(DornenoApp.LoadString("COOLDOWNINPROGRESS"), sTimeString);
                            }
                            break;
                        }
                    case LoginResult.NotAllowedToLogin:
                        sError = Resources.LoadString("LOGIN_NOTALLOWEDTOLOGIN");
                        break;
                    // A user who is not an admin but has valid credentials gets the "only admins"
                    // message instead of the generic failure.
                    default:
                        MembershipUser user = Membership.GetUser(LoginForm.UserName.Trim());
                        if (user != null && user.ProviderUserKey.ToString().Length > 0 &&
                            !((DornenoMembershipUser)user).IsAdmin)
                        {
                            DornenoMembershipProvider p = Membership.Provider as DornenoMembershipProvider;
                            if (p != null && p.ValidateUser(LoginForm.UserName, LoginForm.Password, false))
                            {
                                sError = Resources.LoadString("LOGIN_ONLYADMINALLOWED");
                            }
                        }
                        break;
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
        LoginForm.FailureText = sError;


    }

    /// <summary>
    /// After a successful sign-in, stores the user's language when the app lists it, then handles
    /// an expired password or a blank one by redirecting to the matching change page.
    /// </summary>
    protected void LoginForm_OnLoggedIn(object sender, EventArgs e)
    {
        try
        {
            MembershipUser user = Membership.GetUser(LoginForm.UserName.Trim());
            if (user != null)
            {
                DornenoMembershipUser dornenoUser = user as DornenoMembershipUser;
                Dorneno.DornenoApp.App app = dornenoUser.DornenoApplication;
                string sUserLanguage = app.User.Language;

                // Languages is a "|"-separated list, and the user's language must match one entry
                // exactly before the cookie and the resources are switched.
                if (Array.IndexOf(app.Config.Languages.Split(new char[] { '|' }), sUserLanguage) >= 0)
                {
                    QuanoBexGlobal.SetCookie("D5AdminUserLanguage", sUserLanguage, false);
                    Resources.Language = sUserLanguage;
                    Resources.LanguageChanged = false;
                    app.User.Language = sUserLanguage;
                }

                if (((DornenoMembershipProvider)Membership.Provider).LoginResult == LoginResult.PasswordExpired)
                {
                    ((DornenoMembershipProvider)Membership.Provider).RedirectToPasswordChangePage();
                }
                else if (LoginForm.Password.Trim().Length == 0)
                {
                    // go to change empty password page
                    Response.Redirect("Member.aspx?action=CHANGEBLANKPWD");
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.Write(ex);
        }
    }

    /// <summary>
    /// Gets the DornenoApp
    /// </summary>
    protected Dorneno.DornenoApp.App DornenoApp {
        get {
            if (m_App == null)
            {
                m_App = CommonShared.DornenoApp;
            }
            return m_App;
        }
    }

    /// <summary>
    /// Check if ADFS is used for the web
    /// </summary>
    public bool UseAdfs {
        // The config is read once per control instance; if the app is null, the cache stays at -1
        // and the property returns false.
        get {
            if (m_iUseAdfs < 0 && DornenoApp != null)
            {
                m_iUseAdfs = DornenoApp.Config.UseAdfsOrSamlOrOidc ? 1 : 0;
            }
            return m_iUseAdfs > 0;
        }
    }

    /// <summary>
    /// Already authenticated users return at once, so e.Authenticated keeps its default. When ADFS
    /// is on without local login allowed, a known directory user is set up before the password
    /// check.
    /// </summary>
    protected void LoginForm_Authenticate(object sender, AuthenticateEventArgs e)
    {
        try
        {
            if (Page.User.Identity.IsAuthenticated)
            {
                return;
            }
            // Trimming here means validation, the cache key and later handlers all see the same
            // user name.
            LoginForm.UserName = LoginForm.UserName.Trim();

            if (UseAdfs && !DornenoApp.Config.AllowAdUserToUseLocalAuthenticationInAdmin)
            {
                string sFullUserName = UserIdentity.NormalizeJoinLoginName(LoginForm.UserName);
                string sLastKnownUserName;
                if (DornenoUser.FindUserByName(DornenoApp, sFullUserName, out sLastKnownUserName))
                {
                    DornenoApp.User.UseDDWEAuthentication(sLastKnownUserName, true);
                }
            }

            e.Authenticated = Membership.ValidateUser(LoginForm.UserName, LoginForm.Password);

            if(e.Authenticated)
            {
                DornenoMembershipProviderAdministrator provider = Membership.Provider as DornenoMembershipProviderAdministrator;
                if (provider != null && provider.LoginResult == LoginResult.PasswordExpired)
                {
                    Response.Redirect("Member.aspx?action=EXPIREPASSWORD&RedirectToAdminLoginPage=true");
                }

                // The expiring cache flag is keyed by the upper-case user name plus "SHOWOTP";
                // when it is set, the user goes to the MFA address for that name.
                if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(DornenoApp.Cache.ExpiringCache[LoginForm.UserName.ToUpper() + "SHOWOTP"]))
                {
                    Response.Redirect(DornenoApp.MultiFactorAuth.MFAUrl(LoginForm.UserName.ToUpper()));
                }
            }

        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

    protected void btnResendCode_Click(object sender, EventArgs e)
    {
        //Sleep two seconds to mimic a resend response of the server
        Thread.Sleep(2000);
    }
}
