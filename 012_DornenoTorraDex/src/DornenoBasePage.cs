/*
 * Base page for the app's ASP.NET Web Forms pages. It works out the page language from a
 * language-button postback, cookies, the browser's Accept-Language header and the user's stored
 * setting, then applies it as the page culture. During OnInit it decides whether the page counts
 * as framed and sets X-Frame-Options from that. Before base.OnInit runs, it sends anonymous,
 * locked-out, deleted, 2FA-pending or weak-password users to the login, logged-out, MFA or
 * identity-provider (ADFS, SAML, OIDC) pages. Later lifecycle stages add header tags, CSS and
 * client scripts, and OnPreRender moves still-anonymous protected pages to a blank page. Helpers
 * keep an eight-entry search history in ViewState and a cookie, read referrer query values, check
 * app settings, detect repeated uploads and handle the identity-provider MFA callback.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using System.Text;
using System.Web.UI.WebControls;
using System.Security.Principal;
using System.Reflection;
using System.Collections.Generic;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using System.Web.Security;
using Dorneno.Saml2;
using Dorneno.ADFS;

using Microsoft.Security.Application;


using Dorneno.OidcClient;

namespace Dorneno.TorraDex
{
  /// <summary>
  /// base class for MideTec pages containing all common code
  /// </summary>
  public partial class DornenoBasePage : Page
  {
    /// <summary>
    /// Looked up from the current HttpContext through CommonWeb on every access and never cached
    /// here, so each use in this class makes a fresh call.
    /// </summary>
    public Dorneno.DornenoApp.App DornenoApp { get { return CommonWeb.GetDornenoApp(HttpContext.Current); } }

    /// <summary>
    /// The cookie holding the language in effect. Both the Language getter and the setter rewrite
    /// it on every call.
    /// </summary>
    private const string   sLanguageCookieName = "D5UserLanguage";
    /// <summary>
    /// The cookie holding an explicitly chosen language. SetLanguage writes it, and the Language
    /// setter reads it back in preference to its own argument.
    /// </summary>
    private const string   sLanguageSetCookie = "D5LanguageSet";
    private const string   CACHEMANIFESTATTRIBUTE = "manifest=\"cache.manifest\"";
    /// <summary>
    /// Created lazily by the Reservation property, so each page instance gets at most one.
    /// </summary>
    private Reservation       m_Reservation;
    /// <summary>
    /// Defaults to true. A derived page that clears it skips the MFA, weak-password, forced-logout
    /// and identity-provider checks in OnInit, as well as the blank-page transfer in OnPreRender.
    /// </summary>
    private bool      m_bNeedsAuthentication = true;
    /// <summary>
    /// A three-state cache for UseAdfs: -1 means not yet computed, 0 means off and 1 means on.
    /// </summary>
    private int m_iUseAdfs = -1;
    public List<string> IncludedJsFiles = new List<string>();

    public bool UseAdfs
    {
      get
      {
        // Computed only once DornenoApp exists. While DornenoApp is null the field stays -1, the
        // getter returns false, and the next access tries again.
        if (m_iUseAdfs < 0 && DornenoApp != null)
        {
          // && binds tighter than ?:, so the USEADFS app setting, the app's UseAdfs flag and a
          // valid ADFS config must all hold to store 1; anything else stores 0.
          m_iUseAdfs = DornenoGlobal.ConvertNullToBool(ConfigurationSettings.AppSettings["USEADFS"]) &&
            DornenoApp.Config.UseAdfs && DornenoApp.Config.Adfs.Valid ? 1 : 0;
        }
        return m_iUseAdfs > 0;
      }
    }

    public bool UseOidc
    {
      get
      {
        // Not cached, unlike UseAdfs: it is re-evaluated on each access and needs OIDC both
        // enabled and validly configured.
        return DornenoApp.Config.UseOidc && DornenoApp.Config.OidcValidConfiguration;
      }
    }

    public static string CacheManifestAttribute
    {
      get
      {
        if (Dorneno.DornenoApp.Config.IEMajorVersion > 0 || Dorneno.DornenoApp.Config.IsFacebookWebFrame) return string.Empty;
        return string.Empty;
      }
    }

    /// <summary>
    /// Language chosen explicitly during this request, by the setter or by a language-button
    /// postback. While it is empty, the getter falls back to cookies and the browser.
    /// </summary>
    private string m_sLanguageSet;

    public string Language
    {
      get
      {
        // An explicit choice is normalized against the configured default and allowed list before
        // use.
        if (!string.IsNullOrEmpty(m_sLanguageSet)) m_sLanguageSet = DornenoGlobal.NormalizeLanguage(m_sLanguageSet, DornenoApp.Config.DefaultLanguage, DornenoApp.Config.Languages);
        // A language-button postback overrides any earlier choice and is also saved on the user.
        // The check runs on every read of Language, so each read during such a postback repeats
        // the save.
        if (ProcessLanguageButtonPostback())
        {
          // Save language preference in db, for next login (language will then be the same as user selected now)...
          DornenoApp.User.Language = m_sLanguageSet;
        }
        string LanguageValue = m_sLanguageSet;
        // Fallback order: the language cookie, then the first browser language, then
        // normalization. For example, Accept-Language "de-DE,en" gives UserLanguages[0] = "de-DE",
        // which becomes "DE".
        if (string.IsNullOrEmpty(LanguageValue))
        {
          HttpCookie cookie = Request.Cookies[sLanguageCookieName];
          if (cookie != null)
          {
            LanguageValue = cookie.Value.ToUpper();
          }
          else
          {
            // In JoinNow mode the browser header is ignored. Without a cookie, LanguageValue
            // reaches normalization still empty.
            if (!Dorneno.DornenoApp.Config.IsJoinNow)
            {
              //Join_now shouldn't react on browser settings:
              string[] sUserLanguages = Request.UserLanguages;
              // The length check of at least two characters keeps Substring(0, 2) from throwing on
              // short or empty entries.
              if (sUserLanguages != null && sUserLanguages.Length > 0 && sUserLanguages[0].Length >= 2)
              {
                LanguageValue = sUserLanguages[0].Substring(0, 2).ToUpper();
              }
            }
          }
          LanguageValue = DornenoGlobal.NormalizeLanguage(LanguageValue, DornenoApp.Config.DefaultLanguage, DornenoApp.Config.Languages);
        }
        // When the configured Languages value itself passes IsAllowedLanguage, it replaces
        // whatever was chosen above, which pins every page to that one language.
        if (DornenoApp != null && DornenoGlobal.IsAllowedLanguage(DornenoApp.Config.Languages))
          LanguageValue = DornenoApp.Config.Languages;
        // Reading Language has side effects: both language cookies are rewritten on every read,
        // including the reads made from InitializeCulture.
        DornenoGlobal.SetCookie(sLanguageCookieName, LanguageValue, false);
        CommonWeb.SetCookie(sLanguageSetCookie, LanguageValue);

        return LanguageValue;
      }
      set
      {
        // The argument is only a provisional value: a non-empty language-set cookie, whether
        // written in this response or sent with the request, overrides it.
        m_sLanguageSet = value;

        // The response collection is checked first, so a cookie written earlier in this request
        // (as SetLanguage does) wins over the stale request cookie; the empty-value check also
        // covers a blank response cookie.
        HttpCookie cookie = Response.Cookies[sLanguageSetCookie];
        if (cookie == null || string.IsNullOrEmpty(cookie.Value))
        {
          cookie = Request.Cookies[sLanguageSetCookie];
        }
        if (cookie != null && !string.IsNullOrEmpty(cookie.Value))
        {
          m_sLanguageSet = cookie.Value;
        }
        m_sLanguageSet = DornenoGlobal.NormalizeLanguage(m_sLanguageSet, DornenoApp.Config.DefaultLanguage, DornenoApp.Config.Languages);

        DornenoGlobal.SetCookie(sLanguageCookieName, m_sLanguageSet, false);

        // With the address-book membership provider, the choice is neither saved on the user nor
        // reapplied as culture; only the cookie is set.
        if (Membership.Provider.ToString().IndexOf("DornenoMembershipProviderAddressBook") < 0)
        {
          DornenoApp.User.Language = m_sLanguageSet;

          // Refreshing the page will set the language for the page
          // (Needed if the language is not set in the master page.)
          InitializeCulture();
        }
      }
    }

    /// <summary>
    /// Returns sLanguage only if it is exactly two characters and appears in the fixed list. When
    /// the configured Languages string is five or more characters long, it must also appear there.
    /// Otherwise the default is returned. For example, with Languages "NL|EN", "EN" is kept and
    /// "FR" becomes sDefaultLanguage.
    /// </summary>
    private string NormalizeLanguage(string sLanguage, string sDefaultLanguage)
    {
      if (sLanguage == null || sLanguage.Length != 2 || "NL|EN|FR|DE|HI|ES".IndexOf(sLanguage) < 0 ||
         (DornenoApp.Config.Languages.Length >= 5 && DornenoApp.Config.Languages.IndexOf(sLanguage) < 0))
      {
        sLanguage = sDefaultLanguage;
      }
      return sLanguage;
    }

    /// <summary>
    /// Finds the control that caused the postback through the standard __EVENTTARGET form field
    /// (Page.postEventSourceID) and treats it as a language button if its ID contains "_Language".
    /// </summary>
    private bool ProcessLanguageButtonPostback()
    {
      try
      {
        if (Request.Form != null && Request.Form.HasKeys())
        {
          string id = Request.Form[postEventSourceID];
          if (id != null)
          {
            // For example, an ID of "ctl00_Bar_LanguageEN" gives the text after the last
            // "_Language", which is "EN". nPos > 0 requires at least one character before the
            // marker.
            int nPos = id.LastIndexOf("_Language");
            if (nPos > 0)
            {
              // Language item from Language button (DornenoButtonBar)...
              string sLanguageValue = id.Substring(nPos + "_Language".Length).ToUpper();
              if (DornenoGlobal.IsAllowedLanguage(sLanguageValue))
              {
                m_sLanguageSet = sLanguageValue;
                return true;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Any exception while reading the form is traced and swallowed, and the method then
        // reports no language postback.
        System.Diagnostics.Trace.Write(ex);
      }
      return false;
    }

    public void LanguageButtonClick(DornenoButtonBar ButtonBar, string sValue)
    {
      // Values of eight characters or fewer are ignored. Otherwise the first eight characters are
      // dropped, the remainder goes to SetLanguage, and the button bar marks the full value as
      // selected.
      if (sValue.Length > 8)
      {
        string sLanguage = sValue.Substring(8);
        SetLanguage(sLanguage);
        ButtonBar.SetButtonSelected("Language", sValue);
      }
    }

    public void SetLanguage(string sLanguage)
    {
      // Strip language prefix (joinnow: preset's language will have a prefix: as set in master page attribute)...
      if (sLanguage.Length > 2) sLanguage = sLanguage.Substring(2);

      // The cookie must be written before the Language assignment, because the setter reads
      // sLanguageSetCookie back from Response.Cookies and would otherwise fall back to the request
      // cookie.
      CommonWeb.SetCookie(sLanguageSetCookie, sLanguage);
      Language = sLanguage;
    }

    public void SyncUserLanguage()
    {
      SyncUserLanguage(null);
    }

    /// <summary>
    /// Sets view language as defined by the given user.
    /// Only applicable when the webpage uses Windows authentication, during logon
    /// View language (used to be) determined by the %D% server software.
    /// Pages that utilize user's language custom setting test the webclient language first.
    /// Own format languages are four letter codes, where the first two are the user's 
    /// preferred language 2-letter iso code, and the second 2-letters are always "_NL". 
    /// </summary>
    /// <param name="sUserName">The user the language to be used forview clients</param>
    public void SyncUserLanguage(string sUserName)
    {
      // Without a user name, the current user's stored language is used. With one, JoinNow reads
      // the user variable "LANGUAGE" (falling back to the configured default), while other modes
      // call GetLanguage. The name is upper-cased in both cases.
      string sLanguage = string.IsNullOrEmpty(sUserName) ? DornenoApp.User.Language :
        (Dorneno.DornenoApp.Config.IsJoinNow ? DornenoApp.User.GetUserVar(sUserName.ToUpper(), "LANGUAGE", DornenoApp.Config.DefaultLanguage, false) :
        DornenoApp.User.GetLanguage(sUserName.ToUpper()));
      SetLanguage(sLanguage);
    }

    protected bool NeedsAuthentication
    {
      get { return m_bNeedsAuthentication; }
      set { m_bNeedsAuthentication = value; }
    }

    protected override void InitializeCulture()
    {
      // The comparison ignores case, and a new culture is built only when the UI culture differs
      // from Language. For example, "NL" gives CreateSpecificCulture("nl") = "nl-NL", so UICulture
      // becomes "nl" and Culture becomes "nl-NL".
      if (string.Compare(UICulture, Language, true) != 0)
      {
        CultureInfo newCulture = CultureInfo.CreateSpecificCulture(Language.ToLower());
        UICulture = newCulture.TwoLetterISOLanguageName;
        Culture = newCulture.Name;
      }

      base.InitializeCulture();
    }

    protected override void OnUnload(EventArgs e)
    {
      try
      {
        // Exceptions from unloading are traced and swallowed instead of propagating.
        base.OnUnload(e);
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
    }

    protected override void OnPreInit(EventArgs e)
    {
      // When the request is redirected to HTTPS, the rest of PreInit, including base.OnPreInit, is
      // skipped.
      if (CommonWeb.RedirectHttpToHttps(DornenoApp))
      {
        return;
      }
      if (MasterPageFile != null && MasterPageFile.Contains("DornenoMaster53"))
      {
        CommonWeb.JSFileIsIncluded(Page, "Dorneno.TorraDex.Common.js");
        CommonWeb.JSFileIsIncluded(Page, "Dorneno.TorraDex.Event.js");
      }
      if (Dorneno.DornenoApp.Config.IsWebkit)
      {
        // "uplevel" makes ASP.NET render with uplevel browser capabilities regardless of the
        // detected browser.
        ClientTarget = "uplevel";
      }
      if (Dorneno.DornenoApp.Config.IsJoinNow)
      {
        // In JoinNow mode the detected browser capabilities are overwritten with fixed identity
        // and version values, so capability-based rendering treats every client the same way.
        Request.Browser.AddBrowser("Chrome");
        Request.Browser.Capabilities["Browser"] = "Chrome";
        Request.Browser.Capabilities["MajorVersion"] = "537";
        Request.Browser.Capabilities["MinorVersion"] = "36";
        Request.Browser.Capabilities["Version"] = "537.36";
      }
      base.OnPreInit(e);
    }

    private bool IsDefaultPage()
    {
      // A case-insensitive prefix match of the request path against
      // FormsAuthentication.DefaultUrl.
      return Request.Url.AbsolutePath.StartsWith(FormsAuthentication.DefaultUrl, StringComparison.InvariantCultureIgnoreCase);
    }

    /// <summary>
    /// avoid exceptions while in write header mode
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
      Common.WriteStandardHtmlHeaderTags();

      string sWebPageName = CommonShared.WebPageName;

      // A page counts as framed when it has no master page, uses a popup or SPA master, is a
      // pending item shown in frame mode, or is listed by name. The bars on both sides make the
      // list match whole names only, so "select.aspx" matches while "multiselect.aspx" does not.
      bool framedApp = MasterPageFile == null || MasterPageFile.Contains("Popup") || MasterPageFile.Contains("DornenoSpaMaster") ||
            (sWebPageName == "decospendingitem.aspx" && DornenoApp.User.ShowPendingTaskInFrameMode) ||
            "|unexpectederror.aspx|decosbackgroundstatusframe.aspx|admindata.aspx|metadata.aspx|select.aspx|"
            .IndexOf("|" + sWebPageName + "|") != -1;

      switch (sWebPageName)
      {
        case "joinnowstartup.aspx":
          // The startup page is always top-level. For anonymous users its raw URL is kept in a
          // persistent SamlReturnUrl cookie, so the identity-provider login can return to it.
          framedApp = false;
          //issue #61514 - handle open external url when not logged in:
          if (!User.Identity.IsAuthenticated)
          {
            Dorneno.EvdaBex.DornenoGlobal.SetCookie("SamlReturnUrl", HttpContext.Current.Request.RawUrl, persistent: true);
          }
          break;
      }

      if (Dorneno.DornenoApp.Config.TabletDetected)
      {
        // On tablets this replaces every earlier decision: only app.aspx stays unframed, and every
        // other page is treated as framed.
        framedApp = sWebPageName != "app.aspx";
      }

      if (DornenoApp.Config.UseAdfsOrSamlOrOidc)
      {
        // After an identity-provider login, only these top-level landing pages consume the saved
        // return URL.
        if ((!framedApp) && User.Identity.IsAuthenticated)
        {
          string samlReturnUrl = DornenoGlobal.GetCookie("SamlReturnUrl");
          if (!string.IsNullOrEmpty(samlReturnUrl))
          {
            switch (sWebPageName)
            {
              case "main.aspx": //default landing page for pre-IDP webpage
              case "oauth.aspx":
              case "pendingitems.aspx": //landing page for pending task items (see decosfavoritecommand.aspx)
              case "dashboard.aspx": //landing page for pending task items (see decosfavoritecommand.aspx)
              case "joinnowstartup.aspx":
              case "joinnowapp.aspx":
                CommonWeb.ProcessSamlReturnUrl(samlReturnUrl);
                break;
            }
          }
        }
      }

      if (NeedsAuthentication && User.Identity.IsAuthenticated && DornenoApp.User.Requires2FA)
      {
        if (!framedApp)
        {
          bool bShow2Fa = true;
          if (!DornenoGlobal.ConvertNullToBool(DornenoApp.Cache.ExpiringCache[User.Identity.Name.ToUpper() + "SHOWOTP"])) bShow2Fa = false;
          if (!bShow2Fa && string.IsNullOrEmpty(DornenoApp.User.PersonalEmail)) bShow2Fa = true;
          else if (!string.IsNullOrEmpty(DornenoApp.User.PersonalEmail)) bShow2Fa = false;
          if (bShow2Fa)
          {
            // The current path and query are passed URL-encoded as MidetecUrl so the MFA page can
            // send the user back. Response.Redirect ends the response here.
            Response.Redirect(DornenoApp.MultiFactorAuth.MFAUrl(User.Identity.Name.ToUpper()) + "&MidetecUrl=" + HttpUtility.UrlEncode(Request.Url.PathAndQuery));
          }
        }
      }

      // This cast requires the configured membership provider to be that provider type; it is
      // skipped for framed pages.
      if (NeedsAuthentication && !framedApp && DornenoApp.Config.PasswordChecker.UserShouldChangeWeakPassword(null))
      {
        ((WelteRia.DornenoMembershipProvider)Membership.Provider).RedirectToPasswordChangePage();
      }

      // Framed pages may be framed by same-origin pages only, while top-level pages refuse all
      // framing.
      HttpContext.Current.Response.AddHeader("X-Frame-Options", framedApp ? "SAMEORIGIN" : "DENY");

      DornenoApp.Config.ClientIP = DornenoGlobal.GetRemoteIP(HttpContext.Current);

      // handle log-out action from UserInfo.ascx
      if (NeedsAuthentication && User.Identity.IsAuthenticated)
      {
        // A logged-out flag turns the request into a 401. A forced logout ends OnInit without
        // calling base.OnInit.
        if (CommonWeb.IsLoggedOut)
        {
          throw new HttpException(401, "Unauthorized");
        }
        if (CommonWeb.ForceLogout(DornenoApp))
        {
          // Force immediate abort if forced logout...
          // note that all open-item tabs have invalidated system tokens in getMideTecAuthHeaders!!
          return;
        }
      }

      if (DornenoApp.Config.UseAdfsOrSamlOrOidc)
      {
        if (NeedsAuthentication)
        {
          if (User.Identity.IsAuthenticated)
          {
            // An authenticated identity with no matching user item, or with a deleted one, means
            // the login record was lost, so the reason is recovered from the "LR" cookie or from
            // AdfsSync.
            if (string.IsNullOrEmpty(DornenoApp.User.UserItemKey) || DornenoApp.User.UserItem.IsDeleted)
            {
              LoginResult loginResult = LoginResult.Nothing;
              HttpCookie cookie = Request.Cookies["LR"];
              // Enum.TryParse ignores case. If the cookie is missing or unparsable, AdfsSync
              // decides; when it asks for the logged-out page, the numeric LoginResult is passed
              // as "r".
              if (cookie == null || !Enum.TryParse<LoginResult>(cookie.Value, ignoreCase: true, out loginResult))
              {
                if (AdfsSync.ShouldRedirectToLoggedOutPage(User, DornenoApp, out loginResult))
                {
                  Response.Redirect("LoggedOut.aspx?r=" + (int)loginResult);
                  return;
                }
              }
              // ChallengeFailure and LogOff leave the session alone. Every other result resets
              // D5LoggedIn and signs out through ADFS, OIDC or SAML, tried in that order.
              switch (loginResult)
              {
                case LoginResult.ChallengeFailure:
                case LoginResult.LogOff:
                  //lost track of 'Authorized' login record for (session) user
                  break;
                default:
                  AdfsCommon.ResetCookie("D5LoggedIn");
                  if (UseAdfs)
                  {
                    AdfsConfig.GlobalConfig.SignOut(loginResult);
                  }
                  else if (UseOidc)
                  {
                    //for now just send to oidc disconnect endpoint.
                    Response.Redirect(OidcConfig.Instance.LogoutEndpoint);
                  }
                  else if (DornenoApp.Config.UseSaml)
                  {
                    Dorneno.Saml2.Config.Logout("?r=" + (int)loginResult + "&u=" + User.Identity.Name);
                  }
                  break;
              }
            }
            else if (!framedApp)
            {
              // For valid top-level requests, anti-forgery cookies are written and disabled users
              // are sent to the logged-out page with r=3 and their name.
              CommonShared.WriteAntiForgeryTokenCookies();

              if (!DornenoApp.User.UserItem.Enabled)
              {
                Response.Redirect("LoggedOut.aspx?r=3&u=" + HttpContext.Current.User.Identity.Name);
              }
            }
          }
          else
          {
            //issue #46162
            if (!(IsDefaultPage() && DornenoApp.Config.SkipAdfsLoggedOutPage))
            {
              // Anonymous requests redirect by default only when framed and either ADFS reports
              // logged out or this is the default page; the switch below can turn the redirect on
              // for top-level pages.
              bool redirect = framedApp && (AdfsLoggedOut || IsDefaultPage());
              string url = "LoggedOut.aspx";
              switch (sWebPageName)
              {
                case "item.aspx":
                case "dashboard.aspx":
                case "main.aspx":
                case "oauth.aspx":
                case "search.aspx":
                  // Top-level item, dashboard, main, oauth and search requests that are not item
                  // requests inside the application frame always redirect, and they carry
                  // ReturnUrl so the user comes back after logging in.
                  if (!ApplicationFrameItemRequest())
                  {
                    url += "?ReturnUrl=" + HttpUtility.UrlEncode(Request.RawUrl);
                    redirect = true;
                  }
                  break;
                case "notifications.aspx":
                  // work around because external email registrations do not allow a forced logout
                  if (redirect) return;
                  break;
                case "joinnowstartup.aspx":
                case "joinnowapp.aspx":
                  if (JoinNowLoginRedirect(sWebPageName)) return;
                  break;
              }
              if (redirect)
              {
                // If the logged-out page is to be skipped, or ADFS disallows login fallback, the
                // target becomes the active identity provider's sign-in URL, which carries the raw
                // URL back.
                if ((DornenoApp.Config.SkipAdfsLoggedOutPage || (AdfsConfig.GlobalConfig != null && !AdfsConfig.GlobalConfig.AllowLoginFallback)) &&
                  url.StartsWith("LoggedOut.aspx"))
                {
                  if (UseAdfs)
                  {
                    url = AdfsConfig.GlobalConfig.SignInQueryString(Request.RawUrl);
                  }
                  else if (this.UseOidc)
                  {
                    url = Client.Instance.GetAuthnReqUrl() + "&state=" + HttpUtility.UrlEncode(Request.RawUrl);
                  }
                  else if (DornenoApp.Config.UseSaml)
                  {
                    url = Dorneno.Saml2.Config.SignInRedirectUrl(false, Request.RawUrl);
                  }
                }
                // OnInit stops after issuing the redirect, so base.OnInit is not called.
                CommonShared.WriteTopRedirect(url);
                return;
              }
            }
          }

          // Reached by authenticated requests and by anonymous ones that did not redirect above:
          // JoinNow may still redirect, and SAML makes sure the user is authenticated.
          if (Dorneno.DornenoApp.Config.IsJoinNow && JoinNowLoginRedirect(sWebPageName)) return;
          if (DornenoApp.Config.UseSaml)
          {
            Dorneno.Saml2.Config.EnsureUserIsAuthenticated();
          }
        }
        else if (sWebPageName == "login.aspx")
        {
          //when user is logged out or just reintroduced on this login page, do not redirect (atleast for adfs)
          if (User.Identity.IsAuthenticated && 
              ! CommonWeb.SydaFenIsLoggedOut(DornenoApp.User.UserName) &&
              ! AdfsSync.ShouldRedirectToLoggedOutPage(User, DornenoApp, out LoginResult loginResult))
          {
            // Tablet users who are already signed in stay on the login page. The logged-in cookie
            // is reset and base initialization plus the common script run here, because the early
            // return skips the normal path.
            if (DornenoApp.User.CanViewTabletUI)
            {
              Dorneno.ADFS.AdfsCommon.ResetCookie("D5LoggedIn");
              base.OnInit(e);
              Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
              return;
            }
            else if (!DornenoApp.User.Requires2FA && !string.IsNullOrEmpty(DornenoApp.User.PersonalEmail))
            {
              // No 2FA. Go immediately to default page
              Response.Redirect(Common.GetLoginRedirectUrl(User.Identity.Name));
              HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
          }
          else if (UseAdfs && !AdfsConfig.GlobalConfig.AllowLoginFallback)
          {
            // make sure it's always forwarded to identityprovider for standalone login testing
            AdfsConfig.GlobalConfig.SignIn(Common.GetLoginRedirectUrl(null));
          }

          // joinnow: go back and forth when it is APP - default is a inner web page, skipped in JoinNowLoginRedirect
          // note that this breaks the possibility to start the joinNow directly with a default.aspx (user might be logged in as different user)
          if (Dorneno.DornenoApp.Config.IsJoinNow && JoinNowLoginRedirect(sWebPageName)) return;
        }
      }

      // The DIS query value is passed through the HTML sanitizer. Any non-empty result sends even
      // an authenticated user into the login branch below.
      string loginDisabled = Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["DIS"]);

      if (NeedsAuthentication && (!User.Identity.IsAuthenticated || loginDisabled.Length > 0))
      {
        // just in case the root login is not set to https:
        if (UseAdfs)
        {
          // With ADFS, anonymous or DIS requests are sent to the identity provider's sign-in.
          AdfsConfig.GlobalConfig.SignIn(Common.GetLoginRedirectUrl(null));
          HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        if (UseOidc)
        {
          RedirectToOidcLogin();
        }

        string sWorkstationUserName = string.Empty;
        string sWorkstationPassword = string.Empty;

        bool bWkSt = false;

        if (loginDisabled.Length > 0)
        {
          // A DIS request is checked against the workstation session. If the signed-in user
          // differs from the workstation user, the app's user is cleared.
          bWkSt = DornenoUser.IsValidWorkstationSession(HttpContext.Current, out sWorkstationUserName, out sWorkstationPassword);

          if (User.Identity.IsAuthenticated && string.Compare(DornenoApp.User.UserName, sWorkstationUserName, true) != 0)
          {
            DornenoApp.User = null;
          }
        }

        if (bWkSt)
        {
          // After the membership check passes, a forms-auth cookie is issued and the DIS parameter
          // and everything after it are cut off before redirecting. For example,
          // "/main.aspx?x=1&DIS=a&y=2" becomes "/main.aspx?x=1".
          if (Membership.ValidateUser(sWorkstationUserName, sWorkstationPassword))
          {
            DornenoGlobal.SetFormsAuthenticationCookie(sWorkstationUserName);
            string sLocation = Request.RawUrl;
            int nPos = sLocation.IndexOf("&DIS=");
            if (nPos > 0) sLocation = sLocation.Substring(0, nPos);

            CommonShared.Redirect(sLocation);
            return;
          }
        }
        else
        {
          // When cookie-based login fails, the request goes to the login page with the raw URL as
          // ReturnUrl, and the response ends.
          if (!Common.LoginWithDornenoCookies())
          {
            Response.Redirect("~/Login.aspx?ReturnUrl=" + Server.UrlEncode(Request.RawUrl), true);
          }
        }
      }
      else
      {
        // check for logged out...
        HttpCookie loggedOutCookie = Request.Cookies["D5LoggedOut"];

        // A logged-out cookie whose value equals the current identity's name, or an expired
        // password, counts as logged out.
        if (NeedsAuthentication &&
            (loggedOutCookie != null && loggedOutCookie.Value == HttpContext.Current.User.Identity.Name ||
             DornenoApp.User.PasswordExpired))
        {
          if (UseAdfs)
          {
            // Under ADFS only tablet users are signed out: forms auth, the session and the ADFS
            // cookies are cleared, and only the listed landing pages are then sent to the login
            // page.
            if (DornenoApp.User.CanViewTabletUI)
            {

              // transfer to login page
              DornenoGlobal.SetCookie("D5LoggedIn", null, true);

              FormsAuthentication.SignOut();
              CommonWeb.ClearSession();

              Common.MideTecForceLogout();
              Common.ClearTabletHistory(false);

              Dorneno.ADFS.AdfsCommon.ResetCookie("D5Aspx");
              Dorneno.ADFS.AdfsCommon.ResetCookie("D5LoggedIn");
              Dorneno.ADFS.AdfsCommon.ResetCookie("FedAuth");
              Dorneno.ADFS.AdfsCommon.ResetCookie("FedAuth1");

              if (sWebPageName == "main.aspx" || sWebPageName == "default.aspx" ||
                sWebPageName == "pendingitems.aspx" || sWebPageName == "frameset.aspx" ||
                sWebPageName == "treemenu.aspx" || sWebPageName == "dashboard.aspx")
              {
                Response.Redirect("~/Login.aspx", true);
              }
            }
          }
          else
          {
            // transfer to login page
            Response.Redirect("~/Login.aspx", true);
          }
        }
        else
        {
          // The SPA redirect is tried before base.OnInit, so legacy pages with an SPA route never
          // finish initializing.
          if (DornenoApp.Config.IsSpaAllowed())
          {
            RedirecttoCorrectSPAPage();
          }

          // Forward to ancestors
          base.OnInit(e);
          // Declares the download-limit and popup-blocker variables from FileOpenCheckScript ahead
          // of the page's other scripts.
          Page.ClientScript.RegisterClientScriptBlock(typeof(Common), "FileOpenChecks", FileOpenCheckScript, true);

          // JoinNow was not able to refresh la_Remember_Login_Name (by accessing login-page separately before aspx-page).
          // So la_Remember_Login_Name cookie gets refreshed by accessing this login page again when already logged in:
          if (UseAdfs && User.Identity.IsAuthenticated && Dorneno.DornenoApp.Config.IsMobileWebKit && sWebPageName != "login.aspx")
          {
            DornenoGlobal.SetCookie("D5LoggedIn", "1", true);
            CommonShared.JoinNowRememberLoggedInUser(HttpContext.Current.User.Identity.Name);
          }
        }
      }

      // Runs only when no earlier branch returned, so early exits skip the common script and DDC
      // detection.
      Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
      RegisterDetectDDCClientScript();
      if (Dorneno.DornenoApp.Config.IsJoinNow)
      {
        CommonShared.JoinNowRememberLoggedInUser(HttpContext.Current.User.Identity.Name);
      }
    }

    /// <summary>
    /// url of joinnow apps allows static login with multiple users
    /// </summary>
    /// <returns></returns>
    private bool JoinNowLoginRedirect(string sWebPageName)
    {
      // Acts only for anonymous users. It returns true once a redirect has been issued, and false
      // when it leaves the request alone or an exception is traced.
      try
      {
        if (!HttpContext.Current.User.Identity.IsAuthenticated)
        {
          string url;
          // When the logged-out page is shown on startup and login fallback is available (or ADFS
          // is off), the login page is left alone and other pages go to LoggedOut with the JoinNow
          // app mode preserved.
          if (DornenoApp.Config.JOINNowShowAdfsLoggedOutOnStartup)
          {
            if (!UseAdfs || AdfsConfig.GlobalConfig.AllowLoginFallback)
            {
              if (sWebPageName == "login.aspx")
              {
                return false;
              }
              url = CommonShared.PreserveJoinNowAppMode(DornenoApp, "LoggedOut.aspx");
            }
            else
            {
              // A start from login.aspx is replaced by JoinNowApp.aspx, so after identity-provider
              // sign-in the user lands in the app instead of back on the login page.
              if (sWebPageName == "login.aspx")
              {
                sWebPageName = "JoinNowApp.aspx";
              }
              url = CommonShared.PreserveJoinNowAppMode(DornenoApp, sWebPageName);
              if (UseAdfs)
              {
                url = AdfsConfig.GlobalConfig.SignInQueryString(url);
              }
              else if (this.UseOidc)
              {
                url = Client.Instance.GetAuthnReqUrl() + "&state=" + HttpUtility.UrlEncode(url);
              }
              else if (DornenoApp.Config.UseSaml)
              {
                url = Dorneno.Saml2.Config.SignInRedirectUrl(false, url);
              }
            }
          }
          else
          {
            if (sWebPageName == "login.aspx")
            {
              sWebPageName = "JoinNowApp.aspx";
            }
            url = CommonShared.PreserveJoinNowAppMode(DornenoApp, sWebPageName);
            if (UseAdfs)
            {
              url = AdfsConfig.GlobalConfig.SignInQueryString(url);
            }
            else if (this.UseOidc)
            {
              url = Client.Instance.GetAuthnReqUrl() + "&state=" + HttpUtility.UrlEncode(url);
            }
            else if (DornenoApp.Config.UseSaml)
            {
              url = Dorneno.Saml2.Config.SignInRedirectUrl(false, url);
            }
          }
          if (url != null)
          {
            Response.Redirect(url);
            return true;
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
      return false;
    }
    private void RedirectToOidcLogin()
    {
      // The return URL falls back to the raw URL. No redirect happens when that URL already
      // contains the authentication request URL, which would otherwise loop.
      string authnReqUrl = Client.Instance.GetAuthnReqUrl();
      string url = Common.GetLoginRedirectUrl(null);
      if (string.IsNullOrEmpty(url))
      {
        url = Request.RawUrl;
      }
      //prevent redirect loop
      if (url.IndexOf(authnReqUrl) < 0)
      {
        //sake of symmetry maintain state, not sure if used.
        Response.Redirect(authnReqUrl + "&state=" + HttpUtility.UrlEncode(url));
        HttpContext.Current.ApplicationInstance.CompleteRequest();
      }

    }
    private void RedirecttoCorrectSPAPage()
    {
      // Requests carrying an "inframe" value are left alone. Otherwise known legacy pages are
      // mapped onto SPA hash routes.
      if (DornenoGlobal.ConvertNullAndTrim(Request.QueryString["inframe"]).Length == 0)
      {
        // its not in an iframe performing the Atom RSS check or XDomain checks - performing navigation check
        string newLocation = "spa/#/";
        string currentPage = CommonShared.WebPageName;
        switch (currentPage)
        {
          case "main.aspx":
            newLocation = newLocation + "item";
            if (Request.UrlReferrer != null && Request.UrlReferrer.ToString().IndexOf("I=", StringComparison.InvariantCultureIgnoreCase) > 0)
            {
              // Replacing "?" with "&" lets ParseQueryString treat the whole referrer as a query.
              // For example, referrer ".../p?I=123" gives I = "123" and a target of
              // "spa/#/item/123".
              newLocation = newLocation + "/" + System.Web.HttpUtility.ParseQueryString(Request.UrlReferrer.ToString().Replace("?", "&"))["I"];
            }
            break;
          case "frameset.aspx":
            newLocation = newLocation + "item";
            break;
          case "default.aspx":
            // default.aspx becomes "spa/", which does not end in "#/", so it is redirected to the
            // SPA root.
            newLocation = newLocation.Replace("#/", "");
            break;
          case "pendingitems.aspx":
            newLocation = newLocation + "pendingitems";
            break;
          case "dashboard.aspx":
            newLocation = newLocation + "dashboard";
            break;
          case "decospendingitem.aspx":
            newLocation = newLocation + "pendingitems/" + Request.QueryString["I"];
            break;
          case "managementreport.aspx":
            newLocation = newLocation + "managementreport";
            break;
          case "activeusers.aspx":
          case "allnotifications.aspx":
            // For example, "activeusers.aspx" maps to "spa/#/aspxpage/activeusers".
            newLocation = newLocation + "aspxpage/" + currentPage.Replace(".aspx", "");
            break;
          case "search.aspx":
            newLocation = newLocation + "search/" + Request.QueryString["q"];
            break;
        }
        // Pages with no case keep "spa/#/" and are not redirected. Redirect(…, true) ends the
        // response.
        if (!newLocation.EndsWith("#/"))
        {
          Response.Redirect(newLocation, true);
        }
      }
    }

    private bool ApplicationFrameItemRequest()
    {
      // Allowed case 1: DornenoView
      // Allowed case 2: MideTec: main page (1) doc in item frame, (2) pathinfo with view- and/or item number, (2) iframe=0 in query
      return CommonWeb.ApplicationFrameItemRequest();
    }

    private bool AdfsLoggedOut
    {
      get
      {
        // True only when ADFS is in use, the app user is not logged in, and no ADFS authentication
        // cookie is present.
        return UseAdfs && !DornenoApp.User.LoggedIn &&
          !Dorneno.ADFS.AdfsCommon.HasAdfsAuthCookie(null);
      }
    }

    private void RegisterDetectDDCClientScript()
    {
      try
      {
        // Detection runs only when a DDC check is wanted, the config does not already report DDC,
        // and the browser is not WebKit. The script sets HasDDC=1 in the client's cookie when the
        // component is found.
        if (Common.AddCheckDDC && !DornenoApp.Config.HasDDC && !Common.BrowserIsWebkit)
        {
          StringBuilder DetectDDCScript = new StringBuilder();
          string sDDCCookie = "HasDDC=1";

          if (DornenoGlobal.IsSecureConnection(Request))
          {
            // On HTTPS connections the cookie set by script gets the secure flag.
            sDDCCookie += "; secure";
          }

          if (Common.BrowserTypeStartsWith("ie"))
          {
            // Browsers whose type starts with "ie" get a persistent cookie and probe by creating
            // the client control object; other browsers check for the registered MIME type and get
            // a session cookie.
            sDDCCookie += "; expires=Fri, 31 Dec 2099 23:59:59 GMT";
            DetectDDCScript.Append("<script type=\"text/javascript\" language=\"javascript\">\r\n");
            DetectDDCScript.Append("function CheckDDC() {\r\n");
            DetectDDCScript.Append("  try {\r\n");
            DetectDDCScript.Append("    var o = new ActiveXObject(\"EvdaBexumentControl.Document\")\r\n");
            DetectDDCScript.Append("    if (o) document.cookie=\"" + sDDCCookie + "\"\r\n");
            DetectDDCScript.Append("  } catch(e) { }\r\n");
            DetectDDCScript.Append("}\r\n");
            DetectDDCScript.Append("CheckDDC();\r\n");
          }
          else if (Common.CannotDetectDdc)
          {
            // for Save As dialog not needed
          }
          else
          {
            DetectDDCScript.Append("<script type=\"text/javascript\" language=\"javascript\">\r\n");
            DetectDDCScript.Append("if (navigator.mimeTypes && navigator.mimeTypes.length) {\r\n");
            DetectDDCScript.Append("  if (navigator.mimeTypes['application/DornenoDC'])\r\n");
            DetectDDCScript.Append("    document.cookie='" + sDDCCookie + "';\r\n");
            DetectDDCScript.Append("}\r\n");
          }
          // The CannotDetectDdc branch leaves the builder empty, so nothing is registered and no
          // unmatched closing tag is added.
          if (DetectDDCScript.Length > 0)
          {
            DetectDDCScript.Append("</script>\r\n");
            Page.ClientScript.RegisterStartupScript(GetType(), "RegisterDDC", DetectDDCScript.ToString(), false);
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
    }
    /// <summary>
    ///  add standard page header tags
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      // Header tags and tablet status are added before base.OnLoad raises the Load event.
      Common.AddStandardPageHeaderTags(this);

      CommonShared.IncludeTabletStatus(this.Page);

      base.OnLoad(e);
    }

    protected override void OnPreRender(EventArgs e)
    {
      if (NeedsAuthentication && !User.Identity.IsAuthenticated)
      {
        // Protected pages that are still anonymous at this stage render blank.aspx instead of
        // their own content.
        Server.Transfer("~/blank.aspx");
        HttpContext.Current.ApplicationInstance.CompleteRequest();
      }
      base.OnPreRender(e);
      // && binds tighter than ||: the CSS is included for tablet-UI users, or for mobile WebKit
      // clients on app.aspx.
      if (DornenoApp != null && DornenoApp.User.CanViewTabletUI ||
          Dorneno.DornenoApp.Config.IsMobileWebKit && string.Compare(CommonShared.WebPageName, "app.aspx", true) == 0)
      {
        Common.IncludeCSSFile(this.Page);
      }
    }

    /// <summary>
    /// The same name serves as the ViewState key and the cookie name for the search history.
    /// </summary>
    private const string sSearchHistoryCookieName = "DornenoLibviewSearchHistory";
    protected string GetSearchHistory()
    {
      // Friend Schema Version
      // <history>
      // 	<historyItem QueryText="corr" QueryType="ft"/>
      // 	<historyItem QueryText="one aap" QueryType="cw"/>
      // 	<historyItem QueryText="twee mies" QueryType="ft"/>
      // </history>
      // This function returns an Empty XML document if no history is found.

      string sRetValue = "<history />";
      // ViewState comes first, because AddToSearchHistory updates it within the same postback.
      // Next comes the cookie, URL-decoded because it is stored URL-encoded. An empty "<history
      // />" is the last resort.
      object objCache = ViewState[sSearchHistoryCookieName];

      if (objCache != null)
      {
        sRetValue = objCache.ToString();
      }
      else
      {
        HttpCookie cookieSearchHistory = Request.Cookies[sSearchHistoryCookieName];
        if (cookieSearchHistory != null)
        {
          sRetValue = Server.UrlDecode(cookieSearchHistory.Value);
        }
      }
      return sRetValue;
    }
    /// <summary>
    /// The history holds the newest query plus at most seven older entries.
    /// </summary>
    const int iSearchHistoryDepth = 8;
    protected string GetSearchHistory(out string sFirstQueryText, out string sFirstQueryType)
    {
      return GetSearchHistory(out sFirstQueryText, out sFirstQueryType, true);
    }

    protected string GetSearchHistory(out string sFirstQueryText, out string sFirstQueryType, bool bDecodeBackslash)
    {
      // Backslashes are stored doubled, and the decode step reverses that for display. A parse
      // error or a missing attribute leaves both outputs empty, while the raw XML is still
      // returned.
      string sRetValue = GetSearchHistory();
      sFirstQueryText = string.Empty;
      sFirstQueryType = string.Empty;

      try
      {
        XmlDocument xmlSearchHistory = new XmlDocument();
        xmlSearchHistory.LoadXml(sRetValue);

        XmlNode xnHistItems = xmlSearchHistory.DocumentElement.FirstChild;
        if (xnHistItems != null)
        {
          sFirstQueryText = xnHistItems.Attributes["QueryText"].Value;
          sFirstQueryType = xnHistItems.Attributes["QueryType"].Value;
          if (bDecodeBackslash)
          {
            sFirstQueryText = sFirstQueryText.Replace(@"\\", @"\");
            sFirstQueryType = sFirstQueryType.Replace(@"\\", @"\");
          }
        }
      }
      catch
      {
      }

      return sRetValue;
    }
    protected bool AddToSearchHistory(string sQueryText, string sQueryType)
    {
      // Empty query text leaves the history unchanged and returns false. An empty query type
      // defaults to "ft".
      bool bHistUpdated = false;
      try
      {
        if (sQueryText != null && sQueryText.Length > 0)
        {
          if (sQueryType == null || sQueryType.Length == 0) sQueryType = "ft";
          sQueryText = sQueryText.Replace(@"\", @"\\");
          sQueryType = sQueryType.Replace(@"\", @"\\");

          XmlDocument xmlSearchHistoryUpdated = new XmlDocument();
          xmlSearchHistoryUpdated.LoadXml("<history />");
          XmlNode xnHistoriesUpdated = xmlSearchHistoryUpdated.DocumentElement;

          XmlElement xeHistItemUpdated = xmlSearchHistoryUpdated.CreateElement("historyItem");

          XmlAttribute xaQueryTextUpdated = xmlSearchHistoryUpdated.CreateAttribute("QueryText");
          xaQueryTextUpdated.Value = sQueryText;
          xeHistItemUpdated.Attributes.Append(xaQueryTextUpdated);
          xaQueryTextUpdated = xmlSearchHistoryUpdated.CreateAttribute("QueryType");
          xaQueryTextUpdated.Value = sQueryType;
          xeHistItemUpdated.Attributes.Append(xaQueryTextUpdated);

          // The new query is always the first child, so GetSearchHistory reports it as the latest.
          xnHistoriesUpdated.AppendChild(xeHistItemUpdated);

          try
          {
            XmlDocument xmlSearchHistory = new XmlDocument();
            string sFirstQueryText, sFirstQueryType;
            xmlSearchHistory.LoadXml(GetSearchHistory(out sFirstQueryText, out sFirstQueryType, false));

            // Returns true when the new query differs, ignoring case, from the previous first
            // entry in text or type.
            bHistUpdated = (string.Compare(sQueryText, sFirstQueryText, true) != 0) || (string.Compare(sQueryType, sFirstQueryType, true) != 0);

            XmlNode xnHistItems = xmlSearchHistory.DocumentElement.FirstChild;
            int iHistoryCount = 1;
            // Older entries are copied in order, skipping any equal to the new query. The counter
            // also counts skipped entries, so adding an existing query can shorten the result
            // below eight; for example, re-adding the second of eight entries keeps the new one
            // plus six.
            while ((xnHistItems != null) && (iHistoryCount < iSearchHistoryDepth))
            {
              string sQueryTextOld = xnHistItems.Attributes["QueryText"].Value;
              string sQueryTypeOld = xnHistItems.Attributes["QueryType"].Value;
              if (string.Compare(sQueryText, sQueryTextOld, true) != 0 || string.Compare(sQueryType, sQueryTypeOld, true) != 0)
              {
                xeHistItemUpdated = xmlSearchHistoryUpdated.CreateElement("historyItem");

                xaQueryTextUpdated = xmlSearchHistoryUpdated.CreateAttribute("QueryText");
                xaQueryTextUpdated.Value = sQueryTextOld;
                xeHistItemUpdated.Attributes.Append(xaQueryTextUpdated);
                xaQueryTextUpdated = xmlSearchHistoryUpdated.CreateAttribute("QueryType");
                xaQueryTextUpdated.Value = sQueryTypeOld;
                xeHistItemUpdated.Attributes.Append(xaQueryTextUpdated);

                xnHistoriesUpdated.AppendChild(xeHistItemUpdated);
              }
              xnHistItems = xnHistItems.NextSibling;
              iHistoryCount++;
            }
          }
          catch
          {
          }

          // The history is saved to ViewState and to the cookie, URL-encoded.
          string sSearchHistoryUpdated = xmlSearchHistoryUpdated.InnerXml;
          ViewState[sSearchHistoryCookieName] = sSearchHistoryUpdated;
          DornenoGlobal.SetCookie(sSearchHistoryCookieName, Server.UrlEncode(sSearchHistoryUpdated), false);
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }

      return bHistUpdated;
    }

    //cannot use overloading here, causes an error on the binding with Login.aspx
    public string UrlReferrerQueryParam(string sParamName)
    {
      string sResult = string.Empty;
      try
      {
        if (Request.UrlReferrer != null)
        {
          string sQueryValue = Request.UrlReferrer.Query;
          sParamName += "=";
          // The match ignores case and must start with "?" or "&", and the value runs to the next
          // "&" without URL decoding. For example, query "?a=1&ID=42&b=2" and name "id" find
          // "&id=" at 4, so the value starts at 4+3+1 = 8 and is "42".
          int nPos = sQueryValue.ToLower().IndexOf("?" + sParamName.ToLower());
          if (nPos < 0) nPos = sQueryValue.ToLower().IndexOf("&" + sParamName.ToLower());
          if (nPos >= 0)
          {
            sResult = sQueryValue.Substring(nPos + sParamName.Length + 1);
            nPos = sResult.IndexOf('&');
            if (nPos >= 0) sResult = sResult.Substring(0, nPos);
          }
        }
      }
      catch
      { }

      return sResult;
    }

    public StateBag PageViewState { get { return ViewState; } }

    public Reservation Reservation
    {
      get
      {
        // Created on first access and reused for the rest of the page's life.
        if (m_Reservation == null) m_Reservation = new Reservation(this);
        return m_Reservation;
      }
    }

    public bool CheckAppSettings(out string sError)
    {
      sError = string.Empty;
      // Required keys: each missing or empty one is added to a comma-separated list.
      string[] appSettings = new[] { "DBTYPE" };

      bool appSettingsIn = true;
      bool ok = false;

      foreach (string item in appSettings)
      {
        string value = string.Empty;
        try
        {
          value = System.Configuration.ConfigurationManager.AppSettings.Get(item);
        }
        catch { }
        if (string.IsNullOrEmpty(value))
        {
          if (sError.Length > 0)
          {
            sError += ", ";
          }
          sError += item;
          appSettingsIn = false;
        }
      }

      try
      {
        // Any exception from the app's own settings check counts as a failure.
        ok = App.CheckAppSettings(System.Configuration.ConfigurationManager.AppSettings);
      }
      catch { }

      if (!appSettingsIn)
      {
        // For example, with DBTYPE missing and the database check failing, the message is "Missing
        // application setting(s): DBTYPE<br />" followed by the InvalidDatabaseConnection resource
        // text.
        sError = "Missing application setting(s): %1".Replace("%1", sError);
        if (!ok)
        {
          sError += "<br />";
        }
      }

      if (!ok)
      {
        sError += GetGlobalResourceObject("SydaFen", "InvalidDatabaseConnection");
      }


      // True only when every required key is present and the app's check passes.
      return appSettingsIn && ok;
    }

    public bool IsDuplicateFileUpload(App app, HttpRequest httpRequest, string sFileName)
    {
      try
      {
        // The key combines the referrer and the file name. A null referrer adds nothing, giving
        // "-name".
        var key = httpRequest.UrlReferrer?.ToString() + "-" + sFileName;
        if (app.Cache.ExpiringCache[key] == null)
        {
          // The first upload of a key within a 30-second absolute window inserts the marker and
          // returns false; repeats while the entry lives return true.
          app.Cache.ExpiringCache.Insert(key, true, null, System.DateTime.Now.AddSeconds(30), System.Web.Caching.Cache.NoSlidingExpiration);
          return false;
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }

      // Also returns true when the cache access throws.
      return true;
    }

    public string ProcessIDPMFA()
    {
      try
      {
        // Both callback parameters are sanitized. A code is processed by MultiFactorAuth, and an
        // error alone produces the not-licensed message.
        string code = Sanitizer.GetSafeHtmlFragment(Request.QueryString["code"]);
        string error = Sanitizer.GetSafeHtmlFragment(Request.QueryString["error"]);
        if (code.Length > 0 || error.Length > 0)
        {
          string sError = code.Length > 0 ? DornenoApp.MultiFactorAuth.ProcessAuthCode(code) : DornenoApp.LoadString("MFA_IDP_NOTLICENSED");
          // "OK", compared case-insensitively, leads to the default page; any other text is
          // returned to the caller for display.
          if (string.Compare(sError, "OK", true) == 0)
          {
            Response.Redirect("Default.aspx");
          }
          else
          {
            return sError;
          }
        }
        else if (HttpContext.Current.User.Identity.IsAuthenticated)
        {
          // Without callback parameters, signed-in users with a personal email go to the default
          // page, those without one are sent to the identity provider, and anonymous users go to
          // the login page.
          if (!string.IsNullOrEmpty(DornenoApp.User.PersonalEmail))
          {
            Response.Redirect("Default.aspx");
          }
          else
          {
            DornenoApp.MultiFactorAuth.RedirectToIDP();
          }
        }
        else
        {
          Response.Redirect("Login.aspx");
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
      // "OK" is returned whenever no error text was returned above, including after a traced
      // exception.
      return "OK";
    }

    private string FileOpenCheckScript
    {
      get
      {
        StringBuilder script = new StringBuilder();

        try
        {
          if (DornenoApp != null)
          {
            // The download-limit flag is true only when disk usage is measured and the daily
            // download limit is above zero.
            if (DornenoApp.Config.MeasureDiskUsage && DornenoApp.Config.DailyUsageLimitBandwidthDL > 0)
              script.Append("var m_bHasDownloadLimit = true;" + Environment.NewLine);
            else
              script.Append("var m_bHasDownloadLimit = false;" + Environment.NewLine);

            string sDomain = Request.Url.Scheme + "://" + Request.Url.Host;
            string sPopupBlockerMsg = DornenoApp.LoadString("POPUPBLOCKERMESSAGE").Replace("%1", sDomain);
            script.Append("var m_sPopupBlockerMsg = " + DornenoGlobal.JSEncodeQuoted(sPopupBlockerMsg) + ";" + Environment.NewLine);
          }
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.Write(ex);
        }

        return script.ToString();
      }
    }
  }
}
