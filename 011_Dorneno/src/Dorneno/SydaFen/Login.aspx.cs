/*
 * Serves the login page. It picks the master page and scripts from configuration, decides once per
 * page instance whether to embed the single logon iframe, and then takes the user through an email
 * step, a password step and, for users who need two-factor authentication, an emailed one-time
 * code. Page_Init and Page_Load set up the form and may redirect before it is used. On a postback,
 * the Login control's authenticate event validates the credentials through Membership and chooses
 * the destination page. enableLoginControls is called from both load and authenticate and switches
 * the form between its views; the message it stores in m_sLastErrorMessage is read back by the
 * authenticate handler later in the same request.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using WelteRia;
using Dorneno.ADFS;

namespace Dorneno.SydaFen
{
  public class Login : DornenoBasePage
  {
    protected Panel pnlLogin;
    protected System.Web.UI.WebControls.Login LoginForm;
    protected System.Web.UI.WebControls.Button btnHiddenSubmit;
    /// <summary>
    /// Cache for ShouldLoadSingleLogonIFrame: -1 means not yet computed, 0 false and 1 true, so the
    /// IP mask check runs at most once per page instance.
    /// </summary>
    int m_iShouldLoadSingleLogonIFrame = -1;
    /// <summary>
    /// Last message shown during the two-factor flow; while it is non-empty, the authenticate
    /// handler shows it instead of validating a password.
    /// </summary>
    string m_sLastErrorMessage = string.Empty;
    protected HtmlIframe ifrSingleLogon;

    /// <summary>
    /// Exposes the Login control's ClientID, which ASP.NET uses as the prefix of the client ids of
    /// the controls inside it, so page scripts can address them.
    /// </summary>
    public string ClientIdPrefix
    {
      get { return LoginForm.ClientID; }
    }

    public string LoginCaption
    {
      get { return DornenoApp.LoadString("LOGIN_LOGINBUTTONTEXT", Language); }
    }

    public string NextCaption
    {
      get { return DornenoApp.LoadString("LOGIN_NEXT", Language); }
    }

    /// <summary>
    /// A master page can only be set in PreInit, so the JoinNow or EnJoin layout and its scripts
    /// are chosen here, before base.OnPreInit runs.
    /// </summary>
    protected override void OnPreInit(EventArgs e)
    {
      NeedsAuthentication = false;
      if (Dorneno.DornenoApp.Config.IsJoinNow)
      {
        Common.SetWaplMasterPage(this, typeof(Dorneno.TorraDex.JoinNowLoginMaster));
        Common.IncludeJSFile(this.Page, "aspx.login.js");
      }
      else
      {
        Common.SetWaplMasterPage(this, typeof(Dorneno.TorraDex.EnJoinLoginMaster));
        Common.IncludeJSFile(this.Page, "jquery-3.7.1.js");
        Common.IncludeJSFile(this.Page, "aspx.enjoinlogin.js");
      }
      base.OnPreInit(e);
    }

    /// <summary>
    /// True only when the client is not mobile WebKit, the browser supports cookies, ADFS is off,
    /// single logon is enabled, and the client's IPv4 address matches one of the configured masks.
    /// </summary>
    private bool ShouldLoadSingleLogonIFrame
    {
      get
      {
        try
        {
          if (m_iShouldLoadSingleLogonIFrame < 0)
          {
            // Set to 0 before any check, so a check that throws and is caught below leaves the
            // cached answer false and is not retried.
            m_iShouldLoadSingleLogonIFrame = 0;

            if (!Dorneno.DornenoApp.Config.IsMobileWebKit && System.Web.Security.FormsAuthentication.CookiesSupported && !UseAdfs && base.DornenoApp.Config.SingleLogonEnabled)
            {
              // Check whether the IP address of the client is in the list of accepted IP adresses for Single Logon
              string sClientIpAddress = DornenoGlobal.GetIPv4Address(DornenoGlobal.GetRemoteIP(HttpContext.Current));
              // SINGLELOGONIPMASK holds '|'-separated IP masks. The first mask that matches the
              // client address enables single logon. An empty setting yields one empty mask.
              foreach (string sIpMask in base.DornenoApp.Config.S("SINGLELOGONIPMASK").Split('|'))
              {
                if (base.DornenoApp.CheckIPMask(sIpMask, sClientIpAddress, true))
                {
                  m_iShouldLoadSingleLogonIFrame = 1;
                  break;
                }              
              }
            }
          }
        }
        catch (Exception e)
        {
          // Exceptions are only traced; the getter then returns the cached value, which is false
          // unless a mask had already matched.
          System.Diagnostics.Trace.Write(e);
        }
        return (m_iShouldLoadSingleLogonIFrame > 0);
      }
    }

    /// <summary>
    /// Runs before Page_Load. Besides the title and iframe, it may send a tablet user who is logged
    /// in through cookies to the cookie login's redirect URL, and it turns any ReturnUrl request
    /// into a redirect before the form is used.
    /// </summary>
    protected void Page_Init(object sender, EventArgs e)
    {
      Common.WriteStandardHtmlHeaderTags();
      Label lblAppTitle = LoginForm.FindControl("lblAppTitle") as Label;
      // AppTitleLong is HTML-encoded because a Label renders its Text as raw markup.
      lblAppTitle.Text = DornenoGlobal.HtmlEncode(DornenoApp.Config.AppTitleLong);

      // If Single Logon is configured AND the Browser is IE AND the Client IP is within the configured Single Logon mask
      // then we will enforce a Logon using the Authorization header.
      if (ShouldLoadSingleLogonIFrame)
      {
        // The iframe receives this request's query string, or postback=1 on a postback, as built
        // by MyParams.
        ifrSingleLogon.Attributes["src"] = "SingleLogon.aspx?" + MyParams();
      }
      else
      {
        ifrSingleLogon.Visible = false;
        // In the EnJoin layout, a startup script clears the browser's cached authentication
        // whenever no single logon is attempted.
        if (!Dorneno.DornenoApp.Config.IsJoinNow)
          Page.ClientScript.RegisterStartupScript(GetType(), "ClearAuthIE", "ClearAuthenticationCacheInIE();", true);
      }

      string sLoginRedirectUrl;
      if (Dorneno.DornenoApp.Config.IsJoinNow)
      {
        if (Dorneno.DornenoApp.Config.IsJoinNowDesktopClient)
        {
          // Desktop client has delayed showing of its splash screen until the embedded browser 
          // reaches this login page. Hide the splash screen now, because we're here.
          // We can't do this in common Page_Load, because that method is also executed
          // well before this login page is shown, when desktop client is preparing
          // the embedded browser.
          string script;
          // The key check keeps the splash script from being registered twice.
          if (!Page.ClientScript.IsStartupScriptRegistered("HideSplashScreenScript")) 
          {
            script = "if (typeof HideSplashScreen != 'undefined') HideSplashScreen();";
            Page.ClientScript.RegisterStartupScript(GetType(), "HideSplashScreenScript", script, true);
          }

          HtmlGenericControl divEnvironments = LoginForm.FindControl("divDDEnvironments") as HtmlGenericControl;
          if (divEnvironments != null)
          {
            divEnvironments.Visible = true;
            if (!Page.ClientScript.IsStartupScriptRegistered("GetEnvironmentsScript"))
            {
              // The typeof test and try/catch let the page load even when the desktop client
              // defines no GetEnvironments or the function throws.
              script = "if (typeof GetEnvironments != 'undefined') try {GetEnvironments();} catch(e){}";
              Page.ClientScript.RegisterStartupScript(GetType(), "GetEnvironmentsScript", script, true);
            }
          }
        }
        Button btnLogin = LoginForm.FindControl("Login") as Button;
        if(btnLogin != null)
        {
          btnLogin.Style[HtmlTextWriterStyle.Margin] = "0px";
        }
        // Create login message if any
        LoginResult result;
        // A logout reason in the query string whose text resolves to non-null is shown in the
        // FailureText literal.
        if (CommonShared.GetLogoutReasonFromQueryParam(out result))
        {
          string sLogoutReasonText = CommonShared.LogoutReasonText(DornenoApp, result);
          if (sLogoutReasonText != null)
          {
            Literal ltErrorMessage = LoginForm.FindControl("FailureText") as Literal;
            if (ltErrorMessage != null)
            {
              ltErrorMessage.Text = sLogoutReasonText;
              ltErrorMessage.Visible = true;
            }
          }
        }

      }
      else
      {
        // FearEd font problems on Login page, we hide the rememberme field
        HtmlGenericControl divRememberMe = LoginForm.FindControl("divRememberMe") as HtmlGenericControl;
        if (divRememberMe != null)
        {
          divRememberMe.Visible = false;
        }
      }

#pragma warning disable CS0618
      // Using Common.LoginWithDornenoCookies it is provided to continue operation of scenario when run in IE8 in WOW64 mode - at
      // least for IIS6-migrated solutions. LoginWithDornenoCookies implements the old Corda implementation which communicates
      // with IIS7 based solutions properly. Currently we cannot take step back because casually new AuthCookie
      // is 2047 chars long, while IE8 supports 1024. And it solves WOW64 problem for Windows Integrated Security.
      if (Dorneno.DornenoApp.Config.TabletDetected && Common.LoginWithDornenoCookies(out sLoginRedirectUrl))
      {
        // When the cookie login succeeds, the user goes straight to its redirect URL and the rest
        // of Page_Init, including the ReturnUrl handling, is skipped.
        CommonShared.Redirect(sLoginRedirectUrl, null);
        return;
      }
#pragma warning restore CS0618

      // The Login control's remember-me option is turned on for every layout; in the EnJoin layout
      // its container div was hidden above.
      LoginForm.DisplayRememberMe = true;
      // This setting affects only the user name box; the password box gets autocomplete=off only
      // in the iOS case below.
      if (!DornenoApp.Config.EnableLoginAutoComplete)
      {
        TextBox tbUserName = LoginForm.FindControl("UserName") as TextBox;
        if (tbUserName != null)
          tbUserName.Attributes.Add("autocomplete", "off");
      }

      // There is a defect in IOS v7.0 up till v7.0.2 that displays the login page not correctly. 
      // Continously setting autocomplete=off is a wokaround
      // There is no defect for IOS versions lower than v7.0. 
      // At IOS8.x the defect is also solved.
      if (Dorneno.DornenoApp.Config.IsIPadNativeApp && Dorneno.DornenoApp.Config.IOSVersion.Length == 5 && string.Compare(Dorneno.DornenoApp.Config.IOSVersion, "7.0") >= 0 && string.Compare(Dorneno.DornenoApp.Config.IOSVersion, "7.0.2") <= 0)
      {
        // Only versions written with five characters, such as 7.0.1, pass the length test. The
        // string comparison then keeps 7.0.0 through 7.0.2, while 7.0.3 compares greater than
        // 7.0.2 and is left out.
        TextBox tbPassword = LoginForm.FindControl("Password") as TextBox;
        if (tbPassword != null)
          tbPassword.Attributes.Add("autocomplete", "off");
      }

      // sLoginRedirectUrl is reused here as the ReturnUrl value. Any ReturnUrl is converted into
      // Login.aspx?MidetecUrl=..., built from Common.GetLoginRedirectUrl rather than the raw
      // value.
      sLoginRedirectUrl = HttpContext.Current.Request.QueryString["ReturnUrl"];
      Common.ClearTabletHistory(true);
      if (!string.IsNullOrEmpty(sLoginRedirectUrl))
      {
        // The URL built from the user name is URL-encoded so that it travels as a single
        // MidetecUrl value, which Page_Load later parses for a username.
        CommonShared.Redirect("Login.aspx?MidetecUrl=" + HttpUtility.UrlEncode(Common.GetLoginRedirectUrl(LoginForm.UserName)), null);
      }
    }

    /// <summary>
    /// Prefills the form from MidetecUrl. On first load it decides whether to show the single logon
    /// panel instead of the form; otherwise it sets placeholders and focus.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      string sUserName = string.Empty;

      // A protocol handler has passed a username to the loginform
      string sMidetecUrl = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["MidetecUrl"]);
      // ConvertNullAndTrim turns a missing parameter into an empty string, so a missing value and
      // a blank one both skip the parse.
      if (sMidetecUrl.Length > 0)
      {
        // MidetecUrl is parsed as a query string only to read a "username" value for prefilling
        // the login form.
        NameValueCollection queryString = HttpUtility.ParseQueryString(sMidetecUrl);
        // Get returns null when there is no username key; enableLoginControls treats that like an
        // empty email and shows the email step.
        sUserName = queryString.Get("username");
      }

      // Same test as in Page_Init; the cached property answers without checking the masks again.
      if (!ShouldLoadSingleLogonIFrame)
        ifrSingleLogon.Visible = false;

      Common.AddLink(Page, "stylesheet", "text/css", null, "enjoinlogin.css", null, null);

      // Only the first GET can choose the single logon panel; postbacks always use the form.
      if (!Page.IsPostBack)
      {
        // enable controls.
        enableLoginControls(sUserName);
        string sRemoteIP = DornenoGlobal.GetRemoteIP(HttpContext.Current);
        // The IE test and MayUseSingleLogon are checked in addition to the conditions inside
        // ShouldLoadSingleLogonIFrame.
        if (Common.BrowserTypeStartsWith("ie")
            && DornenoApp.Config.MayUseSingleLogon(sRemoteIP)
            && System.Web.Security.FormsAuthentication.CookiesSupported
            && ShouldLoadSingleLogonIFrame)
        {
          // Show the Single logon IFrame
          LoginForm.FindControl("pnlSingleLogon").Visible = true;
          (LoginForm.FindControl("divLoginControls") as HtmlGenericControl).Style[HtmlTextWriterStyle.Display] = "none";
          // Returning here skips the provider, placeholder and focus setup, since the form is
          // hidden.
          return;
        }
        else
        {
          if (DornenoApp.Config.ErrorLogging)
            System.Diagnostics.Trace.WriteLine(string.Format("Single Login not allowed - IE: {0} \tClient IP: {1} MayUseSingleLogon: {2}",
                Common.BrowserTypeStartsWith("ie"),
                sRemoteIP,
                DornenoApp.Config.MayUseSingleLogon(sRemoteIP)));
        }
      }

      if (Dorneno.DornenoApp.Config.TabletDetected)
        Common.IncludeCSSFile(this.Page);

      LoginForm.MembershipProvider = "DornenoMembershipProvider";
      TextBox tbUserName = LoginForm.FindControl("UserName") as TextBox;

      if (tbUserName != null)
      {
        string emailPlaceholder = this.GetLocalResourceObject("EmailPlaceholderLabel.Text") as string;
        tbUserName.Attributes.Add("placeholder", emailPlaceholder);
      }
      TextBox txtPassword = LoginForm.FindControl("Password") as TextBox;
      if(txtPassword != null)
      {
        txtPassword.Attributes.Add("placeholder", this.GetLocalResourceObject("PasswordPlaceholderLabel.Text") as string);
      }
      if (!Dorneno.DornenoApp.Config.IsIOS && tbUserName != null )
      {
        // On a postback the typed email drives the view, so the password step stays shown after
        // Next is pressed. This and the focus call are skipped on iOS.
        if (Page.IsPostBack)  // in case of postback email address might be entered by user.
          enableLoginControls(tbUserName.Text);

        Page.SetFocus(tbUserName);
      }
    }

    /// <summary>
    /// Runs after the credentials are accepted. UserName already holds the account name if the user
    /// entered an email.
    /// </summary>
    protected void LoginForm_OnLoggedIn(object sender, EventArgs e)
    {
      // do some additional logging after user logged in
      if (Dorneno.DornenoApp.Config.IsJoinNow)
      {
        CommonShared.JoinNowRememberLoggedInUser(LoginForm.UserName, false);
      }

      CommonWeb.SetCookie("D5LoggedOut", ".");
      DornenoCommon.SydaFenOnLoggedIn(LoginForm.UserName, LoginForm.DestinationPageUrl);

      if (DornenoApp.User.CanViewTabletUI)
      {
        // We need to set a cookie that is read by embedded javascript functions in the html pages that the tablet UI will use        
        // The menu has a next href, and cookies make sure we restore the user at its page before logging in.
        // The default statpage needs to be restored by us, so we look it up and keep it in a cookie that is read by javascript.
        string s = " top.UpdateMainMenuState(top.NavMainMenu(" + DornenoGlobal.JSEncodeQuoted(DornenoApp.User.DefaultStartupPage) + ")); ";
        // DefaultStartupPage was JS-encoded and quoted above, so its characters can't end the
        // script's string literal early.
        Page.ClientScript.RegisterStartupScript(GetType(), "SetStartUpPageCookie", s, true);
      }
    }

    /// <summary>
    /// Ends at 23:59:59 UTC on the coming Sunday, never on today. On Wednesday (3) it adds 4 days,
    /// on Saturday 1 and on Sunday (0) 7, so the value lies between one and eight days ahead.
    /// </summary>
    DateTime AutoLoginExpiryDate
    {
      get
      {
        // 
        // Monday     = 1
        // Tuesday    = 2
        // Wednesday  = 3
        // Thursday   = 4
        // Friday     = 5
        // Saturday   = 6
        // Sunday     = 0.
        int iDaysUntilSunday = 7-(int)DateTime.UtcNow.DayOfWeek;
        return DateTime.UtcNow.AddDays(iDaysUntilSunday).Date.AddHours(23).AddMinutes(59).AddSeconds(59);
      }
    }

    /// <summary>
    /// True on Android, iOS or mobile WebKit; after a failed login on these, enableLoginControls
    /// runs again so the form shows the right step.
    /// </summary>
    public bool EnjoinMobileLoginPage
    {
      get
      {
        return (Dorneno.DornenoApp.Config.IsAndroid || Dorneno.DornenoApp.Config.IsIOS || Dorneno.DornenoApp.Config.IsMobileWebKit);
      }
    }
    /// <summary>
    /// Replaces the Login control's own check. It validates through Membership, maps the provider's
    /// LoginResult to a failure text or a destination page, and reports the outcome in
    /// e.Authenticated.
    /// </summary>
    protected void LoginForm_OnAuthenticate(Object sender, AuthenticateEventArgs e)
    {
      try
      {
        // During code entry the user is already authenticated, and a message set by
        // enableLoginControls earlier in this request is shown instead of checking a password.
        if (User.Identity.IsAuthenticated && DornenoApp.User.Requires2FA && m_sLastErrorMessage.Length > 0)
        {
          LoginForm.FailureText = m_sLastErrorMessage;
          return;
        }
        
        // Trimmed before the ADFS lookup and the validation, so that surrounding spaces don't
        // change which account is found.
        LoginForm.UserName = LoginForm.UserName.Trim();
        if (UseAdfs)
        {
          string sAdfsUser = UserIdentity.NormalizeJoinLoginName(LoginForm.UserName);
          string sFoundUser;
          //redirect to adfs ONLY if the user exits within join and the user does not use Dorneno DataWeb Authentication (active path of AD User) via LDAP
          if (EvdaBex.DornenoUser.FindUserByName(DornenoApp, sAdfsUser, out sFoundUser) && !DornenoApp.User.UseDDWEAuthentication(sFoundUser, true))
          {
            DornenoApp.Config.Adfs.SignIn(Request.QueryString["MidetecUrl"], LoginForm.UserName.Trim());
          }
          
        }
        // The cast assumes the configured provider is DornenoMembershipProvider. LoginResult and
        // the cooldown time are read from it after ValidateUser.
        e.Authenticated = Membership.ValidateUser(LoginForm.UserName, LoginForm.Password);
        // An InvalidCastException here is caught below, which rejects the login.
        DornenoMembershipProvider provider = (DornenoMembershipProvider)Membership.Provider;

        if (!e.Authenticated && EnjoinMobileLoginPage)
        {
          enableLoginControls(LoginForm.UserName);
        }

        if (e.Authenticated)
        {
          // An email address entered as the user name is replaced by the account name found for
          // that email, so later steps and OnLoggedIn use the account name.
          if (Dorneno.DornenoApp.Email.AppEmail.ValidEmailAddress(LoginForm.UserName))
          {
            LoginForm.UserName = DornenoUser.FindUserByEmail(DornenoApp, LoginForm.UserName);
          }

          // The checks run in this order, so an expired password takes precedence over a blank
          // one. The first two reject a login that the provider had accepted.
          if (provider.LoginResult == LoginResult.UserNameNotFoundOrNotActive)
          {
            e.Authenticated = false;
            LoginForm.FailureText = DornenoApp.LoadString("NODECOSDIRECTUSER");
            return;
          }
          else if (provider.LoginResult == LoginResult.LoginNotAllowed)
          {
            e.Authenticated = false;
            LoginForm.FailureText = DornenoApp.LoadString("NOTALLOWEDTOLOGIN");
            System.Diagnostics.Trace.WriteLine("Connect user is not allowed to login via UI", "ERROR");
            return;
          }
          else if (provider.LoginResult == LoginResult.InvalidAndAcceptPolicy)
          {
            LoginForm.DestinationPageUrl = "DornenoAcceptPolicy.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Common.GetLoginRedirectUrl(LoginForm.UserName));
          }
          else if (provider.LoginResult == LoginResult.PasswordExpired)
          {
            LoginForm.DestinationPageUrl = "Member.aspx?action=EXPIREPASSWORD";
          }
          else if (LoginForm.Password.Trim().Length == 0)
          {
            // Reached only when the provider reports none of the special results and the password
            // is empty or whitespace.
            LoginForm.DestinationPageUrl = "Member.aspx?action=CHANGEBLANKPWD";
          }
          else
          {
            LoginForm.DestinationPageUrl = Common.GetLoginRedirectUrl(LoginForm.UserName);
            // Add a timestamp
            if (Dorneno.DornenoApp.Config.IsJoinNow)
            {
              // Auto is added only once. The separator is ? when the URL ends in .aspx and has no
              // query, otherwise &: Default.aspx becomes Default.aspx?Auto=<timestamp>, and
              // Default.aspx?a=1 becomes Default.aspx?a=1&Auto=<timestamp>.
              if (LoginForm.DestinationPageUrl.IndexOf("Auto=") < 0)
                LoginForm.DestinationPageUrl += (LoginForm.DestinationPageUrl.EndsWith(".aspx") && LoginForm.DestinationPageUrl.IndexOf('?') < 0 ? "?" : "&") + "Auto=" + DornenoGlobal.TimestampString(AutoLoginExpiryDate);
            }
          }

          // Runs for every accepted login, including those sent to the policy or password pages
          // above.
          SyncUserLanguage(LoginForm.UserName);
        }
        else
        {
          if (provider.LoginResult == LoginResult.TabletDeniedRights)
          {
            // The placeholder %APPTITLE_SHORT% in the loaded text is replaced with the short
            // application title.
            LoginForm.FailureText = DornenoApp.LoadString("TABLET_APP_MODE_DENIED", Language).Replace("%APPTITLE_SHORT%", DornenoApp.Config.AppTitleShort);
          }
          else if (provider.LoginResult == LoginResult.CooldownLockout)
          {
            TimeSpan remaining = provider.CooldownPeriodRemaining;
            if (remaining.TotalSeconds > 0)
            {
              // Minutes are floored from TotalMinutes and seconds padded to two digits, so 125
              // seconds remaining gives 2:05. With no time left, no cooldown text is set.
              string message = String.Format(@"{0}:{1:00}", Math.Floor(remaining.TotalMinutes), remaining.Seconds);
              LoginForm.FailureText = String.Format(DornenoApp.LoadString("COOLDOWNINPROGRESS"), message);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Any exception rejects the login and is only traced, so a provider error looks like an
        // ordinary failed attempt.
        e.Authenticated = false;
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Builds the single logon iframe's query: postback=1 on a postback, otherwise this request's
    /// query string, or an empty string if either step throws.
    /// </summary>
    public String MyParams()
    {
      try
      {

        if (IsPostBack)
        {
          return "postback=1";
        }
        else
        {
          return Request.QueryString.ToString();
        }
      }
      catch
      { }

      return string.Empty;
    }

    /// <summary>
    /// Switches the form between its steps. For an authenticated user who needs two-factor
    /// authentication, it runs the one-time code flow and returns. Otherwise a non-empty email
    /// shows the password step, and an empty one resets to the email step.
    /// </summary>
    private void enableLoginControls(string email)
    {
      Label lbl = LoginForm.FindControl("lblEmail") as Label;
      Label lblOtp = LoginForm.FindControl("lblOtpEmail") as Label;
      TextBox txtEmail = LoginForm.FindControl("UserName") as TextBox;
      TextBox txtPWD = LoginForm.FindControl("Password") as TextBox;
      Button btnLogin = LoginForm.FindControl("Login") as Button;

      if (btnLogin != null)
      {
        btnLogin.Enabled = true;
      }
      if (User.Identity.IsAuthenticated && DornenoApp.User.Requires2FA)
      {
        // A resend is a postback whose __EVENTTARGET contains btnResendCode anywhere, compared
        // case-insensitively.
        bool resend = DornenoGlobal.ConvertNullAndTrim(Request.Form["__EVENTTARGET"]).Length > 0 && Request.Form["__EVENTTARGET"].IndexOf("btnResendCode", StringComparison.InvariantCultureIgnoreCase) > -1;
        var dornenoApp = DornenoApp;
        TextBox txtOTPEmail = LoginForm.FindControl("txtOTPEmail") as TextBox;
        TextBox txtOTP = LoginForm.FindControl("txtOTP") as TextBox;
        HtmlGenericControl divEmailOtp = LoginForm.FindControl("divOTPEmail") as HtmlGenericControl;
        HtmlGenericControl divHello = LoginForm.FindControl("divHello") as HtmlGenericControl;
        HtmlGenericControl divEnterOtp = LoginForm.FindControl("divEnterOTP") as HtmlGenericControl;
        LoginForm.FindControl("divEmail").Visible = false;
        LoginForm.FindControl("divPassword").Visible = false;
        // The email and password rows are hidden, and the OTP email row takes their place.
        LoginForm.FindControl("divOTPEmail").Visible = true;
        Literal fl = LoginForm.FindControl("FailureText") as Literal;
        if (fl != null)
        {
          // The prompt is also stored in m_sLastErrorMessage, so the authenticate handler shows it
          // instead of validating a password.
          m_sLastErrorMessage = fl.Text = dornenoApp.LoadString("OTP_NEEDMOREINFO");
          fl.Visible = true;
        }
        if (resend)
        {
          // Clearing the typed code makes the step below send a new code instead of validating the
          // old one.
          txtOTP.Text = string.Empty;
        }
        btnLogin.Text = NextCaption;
        (LoginForm.FindControl("ltHello") as Literal).Text = dornenoApp.LoadString("OTP_ENTEREMAIL");
        (LoginForm.FindControl("ltWelcome") as Literal).Text = "[" + User.Identity.Name + " | <a href='Logout.aspx'> " + dornenoApp.LoadString("EDITFORMBUTTON_LOGOUT") + "</a> ]";
        bool bIsSuperAdmin = dornenoApp.User.IsSuperAdmin();

        if (dornenoApp.User.UseIdpMFA)
        {
          // Response.Redirect with its default argument ends the response, so users with
          // identity-provider MFA never reach the emailed code steps.
          Response.Redirect("MFA.aspx?state=MFA");
        }

        // Non-super-admins can't choose the address. The code always goes to the account's stored
        // email, and without a valid one the flow stops with the login button hidden.
        if (!bIsSuperAdmin)
        {
          LoginForm.FindControl("imgBackButton").Visible = false;
          if (string.IsNullOrEmpty(dornenoApp.User.EmailAddress) || !Dorneno.DornenoApp.Email.AppEmail.ValidEmailAddress(dornenoApp.User.EmailAddress))
          {
            divEmailOtp.Attributes["class"] = "row loginrow hidden-enjoin fieldscontainer";
            m_sLastErrorMessage = fl.Text = dornenoApp.LoadString("OTP_EMAILNOTFOUND_OR_INVALID");
            btnLogin.Visible = false;
            return;
          }
          txtOTPEmail.Text = dornenoApp.User.EmailAddress;
        }

        // A code is generated and sent only while no code has been typed; once one is entered, the
        // same request validates it instead.
        if (txtOTP.Text.Length == 0 && txtOTPEmail.Text.Length > 0)
        {
          if (!Dorneno.DornenoApp.Email.AppEmail.ValidEmailAddress(txtOTPEmail.Text))
          {
            m_sLastErrorMessage = fl.Text = dornenoApp.LoadString("OTP_EMAIL_INVALID");
            return;
          }
          if (bIsSuperAdmin)
          {
            // A super admin may type any address. It must pass the Azure AD group check when
            // groups are configured, and the email domain check otherwise.
            if (dornenoApp.Config.MFAAllowedADGroups.Length > 0 && !dornenoApp.MultiFactorAuth.ValidateEmailInAzureAD(txtOTPEmail.Text))
            {
              m_sLastErrorMessage = fl.Text = dornenoApp.LoadString("OTP_NOTALLOWED_SUPERADMIN");
              return;
            }
            if (dornenoApp.Config.MFAAllowedADGroups.Length == 0 && !dornenoApp.MultiFactorAuth.ValidateEmailDomain(txtOTPEmail.Text))
            {
              m_sLastErrorMessage = fl.Text = dornenoApp.LoadString("OTP_EMAIL_DOMAIN_NOTWHITELISTED");
              return;
            }
          }
          if (dornenoApp.Config.EmailServiceIsDisabled)
          {
            m_sLastErrorMessage = fl.Text = dornenoApp.LoadString("OTP_EMAILSERVICE_DISABLED");
            return;
          }
          dornenoApp.MultiFactorAuth.GenerateAndSendOTP(txtOTPEmail.Text, resend);
        }

        // Super admins see the code step only after posting their address; other users see it at
        // once, because their address is already filled in.
        if (Page.IsPostBack || !bIsSuperAdmin)
        {
          if (txtOTPEmail.Text.Length > 0)
          {
            string sShownEmail = bIsSuperAdmin ? txtOTPEmail.Text : Dorneno.DornenoApp.Email.AppEmail.ObfuscateEmail(txtOTPEmail.Text);
            lblOtp.Text = DornenoGlobal.HtmlEncode(sShownEmail) + " | <a href='Logout.aspx'> Logout</a>";
            m_sLastErrorMessage = fl.Text = (resend ? dornenoApp.LoadString("OTP_ENTER_OTP_CODERESENT") : string.Empty) + dornenoApp.LoadString("OTP_ENTER_OTP_INEMAIL");
            divEmailOtp.Attributes["class"] = "row loginrow hidden-enjoin fieldscontainer";
            divHello.Attributes["class"] = "hidden-enjoin";
            divEnterOtp.Attributes["class"] = "enjoinHello display-enjoin fieldscontainer";
            LoginForm.FindControl("divOTP").Visible = true;
            btnLogin.Text = dornenoApp.LoadString("OTP_VALIDATE");
            if (!string.IsNullOrEmpty(txtOTP.Text))
            {
              if (dornenoApp.MultiFactorAuth.ValidateOTP(txtOTPEmail.Text, txtOTP.Text))
              {
                // The return URL is sanitized, HTML-decoded and must pass IsLocalRedirectUrl;
                // otherwise the user goes to ~/Default.aspx.
                string sMidetecUrl = HttpUtility.HtmlDecode(Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["MideTecUrl"]));
                if (string.IsNullOrEmpty(sMidetecUrl) || !IsLocalRedirectUrl(sMidetecUrl))
                {
                  sMidetecUrl = "~/Default.aspx";
                }
                // Redirect with false, followed by CompleteRequest, ends the request without the
                // thread abort that Response.Redirect(url) raises.
                HttpContext.Current.Response.Redirect(sMidetecUrl, false);
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
              }
              else
              {
                m_sLastErrorMessage = fl.Text = dornenoApp.LoadString("OTP_INVALID_CODE");
              }
            }
          }
        }
        return;
      }
      // On the plain path, a known email moves to the password step, and
      // showEmailAddressView(false) toggles the view in the browser.
      if (!string.IsNullOrEmpty(email))
      {
        btnLogin.Text = LoginCaption;
        txtEmail.Text = email;
        lbl.Text = DornenoGlobal.HtmlEncode(email);

        Page.ClientScript.RegisterStartupScript(GetType(), "disablecontrol", "showEmailAddressView(false);", true);
      }
      else
      {
        btnLogin.Text = NextCaption;
        // Both boxes are emptied, so nothing typed earlier carries into the email step.
        txtEmail.Text = txtPWD.Text = string.Empty;

        Page.ClientScript.RegisterStartupScript(GetType(), "enableControl", "showEmailAddressView(true);", true);
      }
    }

    private static bool IsLocalRedirectUrl(string url)
    {
      if (string.IsNullOrEmpty(url))
        return false;
      foreach (char c in url)
      {
        if (char.IsControl(c))
          return false;
      }
      string path = url.Trim();
      if (path.StartsWith("~/"))
        path = path.Substring(1);
      if (path.Length == 0 || path[0] == '\\')
        return false;
      if (path[0] == '/' && path.Length > 1 && (path[1] == '/' || path[1] == '\\'))
        return false;
      Uri absolute;
      if (Uri.TryCreate(path, UriKind.Absolute, out absolute))
        return false;
      return true;
    }

    /// <summary>
    /// Only delays the response by two seconds; enableLoginControls detects the resend through
    /// __EVENTTARGET and handles it.
    /// </summary>
    protected void btnResendCode_Click(object sender, EventArgs e)
    {
      System.Threading.Thread.Sleep(2000);
    }
  }
}
