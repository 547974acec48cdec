/*
 * A master page that supplies the shared frame: page title, language switching, help link, button
 * bar, login texts and client-side detection script. OnInit includes the common script file and
 * sets up the button bar, adding language entries that route clicks to the content page. PreRender
 * decides which flag buttons are visible, marks the current language and shows a help PDF link for
 * it if one exists. Language changes are forwarded to the content page, which the casts require to
 * be a DornenoBasePage. Several properties write straight through to their controls, and the
 * script properties return text meant to be written into the page markup.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
  public class DornenoMaster : System.Web.UI.MasterPage
  {
    #region Controls
    protected Literal litPageTitle;
    protected HtmlForm frmTopLevel;
    protected HtmlGenericControl headercontent;
    protected HtmlGenericControl divD5Logo;
    protected HyperLink hlHomePage;
    protected Image imgSearchLogo;
    protected DornenoButtonBar dbb;
    protected Literal litAppTitle;
    protected Panel pnlLoginData;
    protected HyperLink hlMemberpage;
    protected LoginName lnmLoginName;
    protected LoginStatus lstLoginStatus;
    protected HtmlAnchor btnHelp;
    protected ContentPlaceHolder MainContent;
    protected HtmlGenericControl divInfoBar;
    #endregion

    #region Members
    /// <summary>
    /// Holds the title text worked out by the setter, not the raw value that was assigned.
    /// </summary>
    private string m_sDornenoPageTitle = string.Empty;
    /// <summary>
    /// Default texts until a page sets them; each setter also pushes its value into the matching
    /// control when it exists.
    /// </summary>
    private string m_sHomeButtonText = "Start page";
    private string m_sLoginText = "Login";
    private string m_sLogoutText = "Logout";
    #endregion

    #region Page event handlers

    protected void Page_Init(object sender, EventArgs e) {
      Common.WriteStandardHtmlHeaderTags();
    }

    protected void Page_Load(object sender, EventArgs e) {

    }

    /// <summary>
    /// Visibility comes first, then every flag is reset to its off image, then the current language
    /// gets its on image. Only that last call also sets up the help link.
    /// </summary>
    protected void Page_PreRender(object sender, EventArgs e) {
      ShowConfiguredLanguageButtons();
      foreach (string sLanguage in "NL|EN|DE|FR".Split('|'))
        SetLanguageButton(sLanguage, false);
      SetLanguageButton(((DornenoBasePage)Page).Language, true);
    }

    /// <summary>
    /// The command argument is the language code; assigning it to the page's Language property
    /// makes the switch.
    /// </summary>
    protected void btnLanguage_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e) {
      ((DornenoBasePage)Page).Language = e.CommandArgument.ToString();
    }

    /// <summary>
    /// Builds the flag image path from the code and state, for example EN with true gives
    /// ~/images/en1.gif. For the active language it looks for help-en.pdf in the help folder below
    /// the page's directory. When the file exists, the help anchor is shown with the HELP text in
    /// that language.
    /// </summary>
    private void SetLanguageButton(String sLanguage, Boolean bState) {
      ImageButton btnLanguage = (ImageButton)this.FindControl("btnLanguage" + sLanguage);
      if (btnLanguage != null)
        btnLanguage.ImageUrl = "~/images/" + sLanguage.ToLower() + (bState ? "1" : "0") + ".gif";

      if(bState) {
        try {
          string sFileName = "help-" + sLanguage.ToLower() + ".pdf";
          if(System.IO.File.Exists(DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(this.Page.Server.MapPath("."), "help"), sFileName))) {
            btnHelp.Visible = true;
            btnHelp.InnerText = Common.DornenoApp.LoadString("HELP", sLanguage.ToUpper());
            btnHelp.HRef = "help/" + sFileName;
          }
        }
        catch {
          //No code here       
        }
      }
    }

    /// <summary>
    /// Flags are visible only when the configured Languages string contains a "|" and the code
    /// appears in it as a substring. For example, "NL|EN" shows NL and EN and hides DE and FR,
    /// while "EN" alone hides all four.
    /// </summary>
    private void ShowConfiguredLanguageButtons() {
      string[] asLanguages = "NL|EN|DE|FR".Split('|');
      foreach (string sLanguage in asLanguages) {
        ImageButton btnLanguage = (ImageButton)this.FindControl("btnLanguage" + sLanguage);
        if (btnLanguage != null)
          btnLanguage.Visible = Common.DornenoApp.Config.Languages.Contains("|") && Common.DornenoApp.Config.Languages.Contains(sLanguage) ;
      }
    }

    public DornenoButtonBar DornenoButtonBar {
      get { return dbb; }
    }

    /// <summary>
    /// With the tablet UI, default.aspx, decosfulltextpage.aspx and member.aspx get fixed resource
    /// titles. In every other case, or when that resource is empty, the assigned value gets the
    /// company name filled in and is HTML-encoded. It is then shown with a prefix and stored
    /// without it, so the getter can return something other than what was assigned.
    /// </summary>
    public string DornenoPageTitle {
      get { return m_sDornenoPageTitle; }
      set {
        App oApp = Common.DornenoApp;
        String sTitleText = string.Empty;

        if (oApp.User.CanViewTabletUI) {
          switch (CommonShared.WebPageName) {
            case "default.aspx":
              sTitleText = oApp.LoadString("WEBAPP_HOMEPAGE_TITLE");
              break;
            case "decosfulltextpage.aspx":
              sTitleText = oApp.LoadString("EDITFORMBUTTON_SEARCH");
              break;
            case "member.aspx":
              sTitleText = oApp.LoadString("EDITFORMBUTTON_PASSWORD");
              break;
            default:
              break;
          }
        }
        if (sTitleText.Length > 0) {
          litPageTitle.Text = sTitleText;
        } else {
          string sCompanyName = Common.FillInCompanyName(value);
          sCompanyName = DornenoGlobal.HtmlEncode(sCompanyName);
          litPageTitle.Text = "JOIN - " + sCompanyName;
          sTitleText = sCompanyName;
        }
        m_sDornenoPageTitle = sTitleText;
      }
    }

    public string HomeButtonText {
      get { return m_sHomeButtonText; }
      set {
        m_sHomeButtonText = value;
        if (this.imgSearchLogo != null) {
          this.imgSearchLogo.AlternateText = value;
        }
      }
    }

    public string LoginText {
      get { return m_sLoginText; }
      set {
        m_sLoginText = value;
        if (lstLoginStatus != null)
          lstLoginStatus.LoginText = value;
      }
    }

    public string LogoutText {
      get { return m_sLogoutText; }
      set {
        m_sLogoutText = value;
        if (lstLoginStatus!=null)
          lstLoginStatus.LogoutText = value;
      }
    }

    public void ShowUserData(bool bShow) {
      if (pnlLoginData != null)
        pnlLoginData.Visible = bShow;
    }

    public void ShowAppTitle(bool bShow) {
      if (litAppTitle != null)
        litAppTitle.Visible = bShow;
    }

    public void ShowDornenoButtonBar(bool bShow) {
      if (dbb != null)
        dbb.Visible = bShow;
    }

    /// <summary>
    /// The button bar is set up during Init so its menu click handler is attached before postback
    /// events are raised.
    /// </summary>
    protected override void OnInit(EventArgs e) {
        base.OnInit(e);
        Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
        LoadButtonBar();
    }
    #endregion

    #region Handle ButtonBar

    /// <summary>
    /// Language entries are added only when the tablet UI is off and the page is not default.aspx.
    /// Several languages must be configured, and the default language must differ
    /// (case-insensitively) from the whole Languages string. Each configured code found in
    /// CommonShared.Languages takes the display name at the same index in LanguageNames; codes not
    /// found are skipped. For example, config "EN|FR" against "NL|EN|DE|FR" adds the names at
    /// indices 1 and 3, followed by a separator.
    /// </summary>
    private void LoadButtonBar() {
      try {
        if (DornenoButtonBar != null) {
          DornenoButtonBar.ButtonMenuClick += new MenuEventHandler(ButtonBar_OnButtonMenuClick);

          App oApp = Common.DornenoApp;
          if (oApp != null && !oApp.User.CanViewTabletUI && 
              string.Compare(DornenoButtonBar.WebPageName, "default.aspx") != 0 && 
              oApp.Config.Languages.Contains("|") && 
              string.Compare(oApp.Config.DefaultLanguage, oApp.Config.Languages, true) != 0) {

            String[] asConfigLanguages = oApp.Config.Languages.Split('|');
            List<String> listAppLanguages = new List<String>(CommonShared.Languages.Split('|'));
            String[] asAppLanguageNames = CommonShared.LanguageNames.Split('|');

            for (int i = 0; i < asConfigLanguages.Length; ++i) {
              int iIndex = listAppLanguages.IndexOf(asConfigLanguages[i]);
              if (iIndex >= 0) {
                // LanguageNames must list names in the same order as Languages; a shorter list
                // throws, and the catch ends the loop before the separator is added.
                DornenoButtonBar.AddLanguageButton(asAppLanguageNames[iIndex], asConfigLanguages[i]);
              }
            }
            DornenoButtonBar.AddSeparator();
          }
        }
      }
      catch(Exception ex) {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Only menu values beginning with "Language" are passed to the page; all other values are
    /// ignored here.
    /// </summary>
    protected void ButtonBar_OnButtonMenuClick(Object sender, MenuEventArgs e) {
      try {
        if(e.Item.Value.StartsWith("Language"))
          ((DornenoBasePage)Page).LanguageButtonClick(DornenoButtonBar, e.Item.Value);
      }
      catch {
        // No code here
      }
    }
    #endregion
    
    #region ExistingCode

    /// <summary>
    /// Matching on RawUrl is a substring test, so a query string containing default.aspx also
    /// triggers it. On default.aspx, IE-only script writes a hidden object element. If that object
    /// exposes a boolean VersionCheckDone, the script starts a 500 ms timer when the check image
    /// exists, then passes the page language and base URL. Otherwise it shows an error image and
    /// appends the install script.
    /// </summary>
    protected String VersionCheckScript {
      get {
          string sVmpScript = string.Empty;
          if (HttpContext.Current.Request.RawUrl.ToLower().Contains("default.aspx"))
          {
              sVmpScript += "if (IsIEBrowser()) {\r\n";
              sVmpScript +=
                  "  document.write(\"<object id='VERSION_CONTROL' name='VERSION_CONTROL' classid='clsid:6C270B41-B16C-11D4-8258-204C4F4F5020' style='visibility:hidden; display:none'></object>\");\r\n";
              sVmpScript += "  try {\r\n";
              sVmpScript += "    m_oVersionControl = document.getElementById('VERSION_CONTROL');\r\n";
              sVmpScript += "    m_oVersionCheckImg = document.getElementById('imgVersionCheck');\r\n";
              sVmpScript +=
                  "    if (m_oVersionControl && (typeof(m_oVersionControl.VersionCheckDone) == 'boolean')) {\r\n";
              sVmpScript +=
                  "      if (m_oVersionCheckImg) m_iVersionCheckTimer = window.setInterval('VersionCheckTimer()',500);\r\n";
              sVmpScript += "      m_oVersionControl.SetLanguage(" +
                            DornenoGlobal.JSEncodeQuoted(((DornenoBasePage)Page).Language) + ");\r\n";
              sVmpScript += "      m_oVersionControl.SetBaseURL(" + DornenoGlobal.JSEncodeQuoted(
                                DornenoGlobal.AssembleURL(Common.DornenoApp.Config.BaseUrl, string.Empty)) + ");\r\n";
              sVmpScript += "    } else if (m_oVersionCheckImg) {\r\n";
              sVmpScript += "      m_oVersionCheckImg.src = 'images/check_error.gif';\r\n";
              sVmpScript += "      m_oVersionCheckImg.title = 'Dorneno components not installed';\r\n";
              sVmpScript += "      m_oVersionCheckImg.style.visibility = 'visible';\r\n";
              sVmpScript += InstallDDActiveXScript;
              sVmpScript += "    }\r\n";
              sVmpScript += "  } catch(e) { }\r\n";
              sVmpScript += "}";
          }

          if (HttpContext.Current.Request.RawUrl.ToLower().Contains("login.aspx") ||
              HttpContext.Current.Request.RawUrl.ToLower().Contains("default.aspx"))
          {
              // This runs only when HasDDC is not set in the configuration. For IE it closes the
              // current script element and opens a VBScript block that sets the cookie if
              // CreateObject succeeds. Other browsers set the cookie when the mime type is
              // registered, so the returned text is meant to be written inside a script element.
              if (!Common.DornenoApp.Config.HasDDC)
              {
                  string sCookieValue = "HasDDC=1";
                  // The cookie gets the secure flag on secure connections; only the IE branch adds
                  // a fixed expiry, so other browsers get a session cookie.
                  if (DornenoGlobal.IsSecureConnection(this.Request)) sCookieValue += "; secure";
                  if (Common.BrowserTypeStartsWith("ie"))
                  {
                      sCookieValue += "; expires=Fri, 31 Dec 2099 23:59:59 GMT";
                      sVmpScript += "</script>\r\n";
                      sVmpScript += "<script type=\"text/vbscript\" language=\"vbscript\">\r\n";
                      sVmpScript += "Function CheckDDC()\r\n";
                      sVmpScript += "  On Error Resume Next\r\n";
                      sVmpScript += "  Err.Clear()\r\n";
                      sVmpScript += "  CreateObject(\"EvdaBexumentControl.Document\")\r\n";
                      sVmpScript += "  If Err.Number = 0 Then\r\n";
                      sVmpScript += "    document.cookie=\"" + sCookieValue + "\"\r\n";
                      sVmpScript += "  End If\r\n";
                      sVmpScript += "End Function\r\n";
                      sVmpScript += "CheckDDC\r\n";
                  }
                  else
                  {
                      sVmpScript += "if (navigator.mimeTypes && navigator.mimeTypes.length) {\r\n";
                      sVmpScript += "  if (navigator.mimeTypes['application/DornenoDC'])\r\n";
                      sVmpScript += "    document.cookie='" + sCookieValue + "';\r\n";
                      sVmpScript += "}\r\n";
                  }
              }
          }
          return sVmpScript;
      }
    }

    /// <summary>
    /// Returns lines that use m_oVersionCheckImg, so they only make sense inside the version-check
    /// branch above. The text is non-empty only when users may install client software or the app
    /// runs as SaaS; clicking the image then opens the client installer URL.
    /// </summary>
    protected string InstallDDActiveXScript {
      get {
        string sInstallDDActiveXScript = string.Empty;
        App oApp = Common.DornenoApp;
        if (oApp != null) {
          if (oApp.Config.UserMayInstallClientSoftware || ConfigDornenoOnline.DornenoAppIsSaaS(oApp)) {
            sInstallDDActiveXScript += "      m_oVersionCheckImg.style.cursor = 'pointer';\r\n";
            sInstallDDActiveXScript += "      m_oVersionCheckImg.onclick=function(){window.open(\"" + DornenoGlobal.AssembleURL(Common.BaseUrl, "D52Client.exe") + "\");};\r\n";
          }
        }
        return sInstallDDActiveXScript;
      }
    }

    /// <summary>
    /// The text is put into the title literal as-is, not encoded, and the info bar follows the same
    /// visibility. It returns false when anything throws, for example when litAppTitle is null.
    /// </summary>
    public bool SetInformationMessage(string sInnerHtml, bool bShow) {
      try {
        litAppTitle.Visible = bShow;
        if (divInfoBar != null)
          divInfoBar.Visible = bShow;
        litAppTitle.Text = sInnerHtml;
        return true;
      }
      catch (Exception ex) {
        System.Diagnostics.Trace.Write(ex);
      }
      return false;
    }

    public void AddLoadPageButton(App app, string sButtonId, string sImageUrl, string sPageUrl) {
      // The caption comes from the resource EDITFORMBUTTON_ plus the button id, and the click
      // script navigates to the JS-encoded page URL.
      DornenoButtonBar.AddButton(app.LoadString("EDITFORMBUTTON_" + sButtonId), sButtonId, sImageUrl, false, null, "return NavigateToUrl(" + DornenoGlobal.JSEncodeQuoted(sPageUrl) + ")", true, false);
    }

    #endregion
  }
}
