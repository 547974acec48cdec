/*
 * Provides the shared master page for the JoinNow pages. During init it includes scripts and
 * styles, sets up the file-description controls and registers client constants; outside the
 * desktop client it redirects to joinnowapp.aspx when the add-in configuration is disabled. On
 * load, for an authenticated user, it fills the buttons and the user label. On the first request
 * it builds the left menu from fixed entries plus readable books, cached per language. It then
 * selects the entry matching the session's current book key and step, and hooks the static site
 * map resolve event so the breadcrumb is rebuilt from the item's tree path. Session values such as
 * JoinNowCurrentBookKey, JoinNowCurrentStep and CurrentStep decide which entry is selected, how
 * the breadcrumb is shaped and whether links first ask for confirmation. Page_Unload detaches both
 * handlers.
 */
namespace Dorneno.TorraDex
{
  #region Namespaces
  
  using System;
  
  using System.Collections;
  
  using System.Collections.Generic;
  
  
  using System.IO;
  using System.Linq;
  using System.Text;
  using System.Web;
  using System.Web.Profile;
  using System.Web.Security;
  using System.Web.SessionState;
  
  using System.Web.UI;
  
  using System.Web.UI.HtmlControls;
  
  using System.Web.UI.WebControls;
  using System.Web.UI.WebControls.WebParts;
  using System.Xml;

  using Dorneno.DornenoApp;

  using Dorneno.EvdaBex;

  using Dorneno.GaltaNia;

  using Dorneno.Office.AddIn;

  using Ajax = AjaxControlToolkit;

  using Dorneno.ADFS;

  using Dorneno.Utils.JoinNow;

  using Microsoft.Security.Application;

  using JoinNow.Entities;

  using System.Diagnostics;

  #endregion


  /// <summary>
  /// Backing class for the joinnomaster.Master page that is the base page for all JoinNow pages
  /// </summary>
  public class JoinNowMaster : System.Web.UI.MasterPage
  {
    #region instance variables

    /// <summary>
    /// Filled by AddFixNavigationMenuItems and then by AddRightsBasedNavigationMenuItems, so the
    /// fixed entries always come before the book entries. LoadNavigationMenu copies it into
    /// mnuMenuList. It stays empty on postbacks because LoadNavigationMenu runs only on the first
    /// request.
    /// </summary>
    private List<JoinNowNavigationMenuItem> m_lstNavMenu = new List<JoinNowNavigationMenuItem>();
    /// <summary>
    /// Taken from Common.DornenoApp when the master page is constructed. FormatBreadCrumbNode reads
    /// it again from the same source before it builds nodes.
    /// </summary>
    Dorneno.DornenoApp.App m_App = Common.DornenoApp;
    /// <summary>
    /// Set in OnInit before any menu item is built. When true, FormatUrl wraps every menu link in a
    /// CancelClick confirmation, and Page_Load uses it to pick the new-item branch of
    /// GetUpdatedMenuSelectionKey.
    /// </summary>
    bool m_bNewItemShown;
    /// <summary>
    /// Set in OnInit from the session step. FormatUrl uses it to choose the
    /// delete-case-and-document confirmation text instead of the general navigation message.
    /// </summary>
    bool m_bNewCaseDocument;
    /// <summary>
    /// Starts as the sanitized BookKey or ITEMKEY query value. Page_Load replaces it with the
    /// resolved menu selection key and restores the query value only for ShowFile.aspx when the
    /// resolved key is empty.
    /// </summary>
    string m_sItemKey = string.Empty;
    /// <summary>
    /// Lazily filled by the CurrentPendingItemKey getter. An empty string means the key has not
    /// been resolved yet in this request.
    /// </summary>
    string m_sCurrentPendingItemKey = string.Empty;
    #endregion

    #region Constants

    /// <summary>
    /// AddFixNavigationMenuItems splits this on '|' and adds the entries in this order. PENDINGITEM
    /// is therefore the first menu item, which SetMenuSelected relies on for AB_ACTIVE keys.
    /// FAVORITES and PERSONAL are left out when their builders return null.
    /// </summary>
    private const string JOINNOWMENUITEMS = "PENDINGITEM|RECENT|FAVORITES|PERSONAL";
    private const string VALIDLASTOPENEDPAGES = "|JOINNOWBOOKLIST.ASPX|JOINNOWLISTITEMS.ASPX|JOINNOWRECENTITEMS.ASPX|";
    /// <summary>
    /// Root of the book tree. GetBooksAsXml loads the books under it, the menu cache key includes
    /// it, and the breadcrumb drops it from every tree path with a case-insensitive compare.
    /// </summary>
    private const string ROOTBOOKKEY = "ONDERHOUDMENU";
    /// <summary>
    /// Character budget for the breadcrumb. Titles are summed from the leaf upward, and once the
    /// running total reaches this value the nodes above that point are cut off.
    /// </summary>
    private const int MAXBREADCRUMBNODECHARCOUNT = 40;

    #endregion

    #region Controls


    protected System.Web.UI.HtmlControls.HtmlHead JoinNowHead;

    protected System.Web.UI.WebControls.ContentPlaceHolder HeadContent;

    protected System.Web.UI.HtmlControls.HtmlGenericControl JoinNowMasterBody;

    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected DornenoScriptManager smEditForm;

    protected System.Web.UI.UpdatePanel upBreadcrumb;

    protected System.Web.UI.WebControls.SiteMapPath smBreadCrumb;

    /// <summary>
    /// Shown only when the session's current book key starts with AB_ACTIVE; hidden otherwise.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlGenericControl divPendingItemContainer;

    protected System.Web.UI.HtmlControls.HtmlGenericControl mnuUserName;

    /// <summary>
    /// Shows the HTML-encoded user name. When the current book key starts with AB_ACTIVE, its text
    /// and tooltip are replaced by the delegated users and roles text.
    /// </summary>
    protected System.Web.UI.WebControls.Label lblUserName;

    /// <summary>
    /// Its InnerHtml receives the delegated users and roles markup built for the current pending
    /// item key.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlGenericControl pnlPendingItemContainers;

    protected Ajax.PopupControlExtender pcePendingItemContainers;

    protected System.Web.UI.HtmlControls.HtmlGenericControl divUserInfo;

    protected UserAccountMenu uam;

    protected System.Web.UI.UpdatePanel upLeftNavMenu;

    protected System.Web.UI.WebControls.Menu mnuMenuList;

    protected System.Web.UI.WebControls.HiddenField hdnCurrentJoinNowBookKey;

    protected System.Web.UI.WebControls.HiddenField hdnCurrentJoinNowStep;

    protected System.Web.UI.WebControls.HiddenField hdnSelectedItemKey;

    protected System.Web.UI.WebControls.HiddenField hdnSelectedFileToOpen;

    protected System.Web.UI.WebControls.HiddenField hdnLastNewCaseItemKey;

    protected System.Web.UI.WebControls.HiddenField hdnNextStepUrlForLastNewCase;

    protected System.Web.UI.WebControls.HiddenField hdnFileDescription;

    protected System.Web.UI.WebControls.HiddenField hdnSelectedTemplate;

    protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;

    protected System.Web.UI.UpdatePanel upFooter;

    protected System.Web.UI.WebControls.Label lblTemplates;

    protected System.Web.UI.HtmlControls.HtmlGenericControl divTemplates;

    protected System.Web.UI.WebControls.Label lblFileDescription;

    /// <summary>
    /// MaxLength comes from the used length of the TEXT1 field in the TIFFDEF profile, or 250 when
    /// that profile or field is not found.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtFileDescription;

    /// <summary>
    /// Its caption and onclick handler depend on the user's current JoinNow app mode and type; see
    /// SetSaveButtonProperties.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlInputButton btnSave;

    protected System.Web.UI.HtmlControls.HtmlInputButton btnCancel;

    #endregion

    #region Protected Methods

    #region Page_OnInit
    /// <summary>
    /// Page initializing event
    /// </summary>
    /// <param name="e">A EventArgs object that contains the event data</param>
    /// 
    protected override void OnInit(EventArgs e)
    {
      // Read once so that the add-in check, the o365 style sheet and Join365.js are all skipped
      // for the desktop client.
      bool bJoinNowDesktopClient = Dorneno.DornenoApp.Config.IsJoinNowDesktopClient;
      if (bJoinNowDesktopClient == false)
      {
        // Load the Management & Repository Addi-Ins configuration.
        using (Dorneno.Office.AddIn.Config config = new Dorneno.Office.AddIn.Config(m_App))
        {
          // Redirect is called with endResponse false, so no ThreadAbortException is raised.
          // CompleteRequest then ends the request, and the return skips base.OnInit and every
          // include and registration below. The original query string is carried over to
          // joinnowapp.aspx.
          if (config.Disabled == true)
          {
            //Redirect to joinnowapp
            HttpContext.Current.Response.Redirect("joinnowapp.aspx" + HttpContext.Current.Request.Url.Query, false);
            HttpContext.Current.ApplicationInstance.CompleteRequest();
            return;
          }

          //include JoinNow.js and set DisableJS() method for disabling form
          config.IncludeJs(this.Page);
        }

        //include the o365 style sheet
        Common.AddCssStyleSheet(this.Page, "css/o365.css");        
      }      

      // base.OnInit runs only after the add-in check has passed or been skipped. The script
      // includes follow it.
      base.OnInit(e);
      Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.WebApp.js");
      Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
      Common.IncludeJSFile(this.Page, "JoinNow.js");
      if (bJoinNowDesktopClient == false)
      {
        Common.IncludeJSFile(this.Page, "Join365.js");        
      }

      Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
      Common.IncludeJSFile(this.Page, "DornenoShowFile.js");

      // Web fonts are added to the page head control.
      Common.AddWebFonts(JoinNowHead);

      //Initializes the File Description Controls
      InitFileDescriptionControls();

      //attach the breadcrumb itemcreated event to hide the home node and the first sitemapseperator
      smBreadCrumb.ItemCreated += new SiteMapNodeItemEventHandler(smBreadCrumb_ItemCreated);

      //the item and showfile pages pass the BookKey querystring, all others the ITEMKEY
      string sKeyName = this.Request.Url.ToString().Contains("JoinNowItem.aspx") ||
        this.Request.Url.ToString().Contains("ShowFile.aspx") ? "BookKey" : "ITEMKEY";
      // The key is passed through the sanitizer's HTML fragment filter before it is stored.
      // Page_Load may replace it with a resolved selection key.
      m_sItemKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(this.Request.QueryString[sKeyName]);
      #region is NewItem?
      // Computed here, before Page_Load builds the menu, because FormatUrl reads m_bNewItemShown
      // for every menu link.
      m_bNewItemShown = NewItemIsShown(this.Session);
      #endregion



      #region is NewCaseDocument?

      // Also needed before the menu is built, since FormatUrl picks its confirmation text from
      // this flag.
      m_bNewCaseDocument = NewCaseDocumentIsShown(this.Session);

      #endregion


      //Set JS constants  
      this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "ButtonBusymsg", "sButtonBusymsg=" + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("JOINNOWBUSYBUTTONMESSAGE")) + ";", true);
      // Each block is registered under its own key, so registering it again in the same request
      // has no effect. JSEncodeQuoted supplies the quoted JavaScript literal for the assignment.
      this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "SingleFileName", "sSingleFileName=" + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("JOINNOWMESSAGECOUNTTEXTSINGLE")) + ";", true);
      this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "PluralFileName", "sPluralFileName=" + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("JOINNOWMESSAGECOUNTTEXTPLURAL")) + ";", true);            
    }

    #region smBreadCrumb_ItemCreated
    /// <summary>
    /// To hide first 2 nodes
    /// </summary>
    /// <param name="sender">object raising this event</param>
    /// <param name="e">SiteMapNodeItemEventArgs</param>
    void smBreadCrumb_ItemCreated(object sender, SiteMapNodeItemEventArgs e)
    {
      // Hides the item at index 0 and a path separator at index 1. Any other item at index 1 stays
      // visible.
      if (e.Item.ItemIndex == 0 ||
        (e.Item.ItemIndex == 1 && e.Item.ItemType == SiteMapNodeItemType.PathSeparator))
      {
        //hide the root and the first sitemapseperator nodes
        e.Item.Visible = false;
      }

      //when there is only two nodes , home and the second will be terminal node so make it visible
      //when there are more than 2 nodes , then the second node will be visible
      if (e.Item.ItemIndex == 1 &&
        e.Item.ItemType == SiteMapNodeItemType.Current)
      {
        //mark this css class for rootnode to apply different css for root and child nodes
        e.Item.CssClass = "activeRootNode";
      }
    }
    #endregion


    #region Page_Load
    /// <summary>
    /// Page Load event
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The EventArgs object that contains the event data.</param>
    protected void Page_Load(object sender, System.EventArgs e)
    {
      // Every failure below is only traced. The page then renders with whatever was set before the
      // exception.
      try
      {
        // Unauthenticated requests skip all menu, breadcrumb and script setup and only hide the
        // update panels.
        if (HttpContext.Current.User.Identity.IsAuthenticated)
        {
          btnCancel.Value = m_App.LoadString("JOINNOWCANCEL");
          // The Save properties are set before Disabled is checked, so the tooltip test sees the
          // button's current state.
          SetSaveButtonProperties();

          btnCancel.Attributes.Add("title", m_App.LoadString("JOINNOWCANCELTOOLTIP"));
          // The Save tooltip is added only while the button is disabled.
          if (btnSave.Disabled == true)
          {
            btnSave.Attributes.Add("title", m_App.LoadString("JOINNOWSAVETOOLTIP"));
          }

          #region Set Cookies
          // Both cookies carry the user's language but are written through different helpers.
          DornenoGlobal.SetCookie("D5UserLanguage", m_App.User.Language, false);
          CommonWeb.SetCookie("D5LanguageSet", m_App.User.Language);
          #endregion
          lblUserName.Text = DornenoGlobal.HtmlEncode(m_App.User.UserName);
          this.JoinNowMasterBody.Attributes.Add("onload", "OnLoadJoinNowMasterPage()");
          // The menu is built only on the first request. On postbacks the Menu control restores
          // its items from view state, and m_lstNavMenu stays empty.
          if (this.Page.IsPostBack == false)
          {
            LoadNavigationMenu();
          }

          IGaltaNiaFolder oExclusiveParentFolderItem;
          string sCaseKey;
          string sTmpItemKey = this.m_sItemKey;
          // Resolves which key the menu should treat as selected, starting from the session's
          // current book key. Its folder and case outputs are not used here; FormatBreadCrumbNode
          // makes the same call and uses them.
          this.m_sItemKey = GetUpdatedMenuSelectionKey(m_bNewItemShown, DornenoGlobal.ConvertNullAndTrim(Session["JoinNowCurrentBookKey"]), Session, out oExclusiveParentFolderItem, out sCaseKey);
          // A ShowFile.aspx request whose resolved key is empty keeps the key it read from the
          // query string.
          if (this.m_sItemKey.Length == 0 && this.Request.Url.ToString().Contains("ShowFile.aspx"))
          {
            this.m_sItemKey = sTmpItemKey;
          }
          // Builds the "bookkey|StepName" form that menu item values use. For example, a session
          // key FOLDER with the BookList step gives "FOLDER|BookList".
          SetMenuSelected(DornenoGlobal.ConvertNullAndTrim(Session["JoinNowCurrentBookKey"]) + "|" + ((JoinNowStep)DornenoGlobal.ConvertNullToInt32(Session["JoinNowCurrentStep"])).ToString());
          // SiteMapResolve is a static event, so this page instance stays subscribed until
          // Page_Unload removes the handler. Without that removal, FormatBreadCrumbNode would stay
          // attached beyond this request.
          System.Web.SiteMap.SiteMapResolve += new SiteMapResolveEventHandler(FormatBreadCrumbNode);

          // The cancel button calls CancelClick with the delete confirmation text and an empty
          // second argument.
          btnCancel.Attributes.Add("onclick", "CancelClick('" + DeleteConfirmMessage + "','');");

          // Publishes the enum names to the client, for example "AppType =
          // JoinNowAppType.InsertFromMyDocument;", together with the delete confirmation text.
          string sScript = "AppType = JoinNowAppType." + m_App.User.CurrentJoinNowAppType.ToString() + ";AppMode = JoinNowAppMode." + m_App.User.CurrentJoinNowAppMode.ToString() + ";sDeleteConfirmMsg='" + DeleteConfirmMessage + "';";
          this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "AppTypeAndAppMode", sScript, true);

          //Update these values into client side JS variables
          this.hdnLastNewCaseItemKey.Value = JoinNowGlobal.LastNewCaseItemKey;
          // The last new-case key and its next-step URL are copied into hidden fields, so client
          // script can read them.
          this.hdnNextStepUrlForLastNewCase.Value = JoinNowGlobal.NextStepUrlForLastNewCase;

          // Traces the current book key and, on the next line, the current step.
          System.Diagnostics.Trace.WriteLine("JoinNowMaster.Master.Page_Load Session[\"JoinNowCurrentBookKey\"])" + DornenoGlobal.ConvertNullAndTrim(Session["JoinNowCurrentBookKey"]));
          System.Diagnostics.Trace.WriteLine("JoinNowMaster.Master.Page_Load Session[\"JoinNowCurrentStep\"])" + DornenoGlobal.ConvertNullAndTrim(Session["JoinNowCurrentStep"]));
          
          //RegisterAppStartupScripts is set true while signout
          if (DornenoGlobal.ConvertNullToBool(Session["RegisterStatupScripts"]))
          {
          // The flag only changes the trace text. RegisterAppStartupScripts below runs on every
          // authenticated load either way.
          System.Diagnostics.Trace.WriteLine("RegisterAppStartupScripts is true");
          }
          else
          {
          System.Diagnostics.Trace.WriteLine("RegisterStatupScripts is false");
          }
          
          //Run after every Post back...
          RegisterAppStartupScripts(this.Page);

          // Until the user's registry settings are marked as copied, every load asks the client to
          // send them.
          if (m_App.User.JoinNowRegistrySettingsCopied == false)
          {
            //First initialization
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "GetJoinNowRegistryData", "GetJoinNowRegistryData();", true);
          }          
          // The typeof guard keeps pages that do not define this function from raising a script
          // error.
          this.Page.ClientScript.RegisterStartupScript(this.GetType(), "SetAddressesAndMetaDataFromClient", "if (typeof SetAddressesAndMetaDataFromClient != 'undefined') SetAddressesAndMetaDataFromClient();", true);

          // The upper-cased session key is tested, so a key such as "ab_active_x" also matches.
          if (DornenoGlobal.ConvertNullAndTrim(Session["JoinNowCurrentBookKey"]).ToUpper().StartsWith("AB_ACTIVE"))
          {
            string sDelegatedAndRoles = string.Empty;
            // Reading CurrentPendingItemKey here may resolve and cache it, and may store it in the
            // session.
            this.pnlPendingItemContainers.InnerHtml = CommonShared.AddDelegetedUsersandRolesforJoinNow(m_App, CurrentPendingItemKey, out sDelegatedAndRoles);
            this.lblUserName.Text = sDelegatedAndRoles;
            this.lblUserName.ToolTip = sDelegatedAndRoles;
            this.divPendingItemContainer.Visible = true;
          }
          else
          {
            this.divPendingItemContainer.Visible = false;
          }
        }
        else
        {
          // Unauthenticated users see neither the breadcrumb, the left menu nor the footer.
          this.upBreadcrumb.Visible = false;
          this.upLeftNavMenu.Visible = false;
          this.upBreadcrumb.Visible = false;
          this.upFooter.Visible = false;
        }

        // The page title is set for authenticated and unauthenticated requests alike, except in
        // the desktop client.
        if (Dorneno.DornenoApp.Config.IsJoinNowDesktopClient == false)
        {
          using (Dorneno.Office.AddIn.Config config = new Dorneno.Office.AddIn.Config(m_App))
          {
            this.JoinNowHead.Title = config.GetAddInPageTitle(m_App.User.CurrentJoinNowAppMode);
          }
        }
      }
      catch (System.Exception ex)
      {
        // The exception, its inner exception, message and stack trace are traced one after
        // another.
        System.Diagnostics.Trace.Write("Error in Master page... ");
        System.Diagnostics.Trace.Write(ex);
        System.Diagnostics.Trace.Write(ex.InnerException);
        System.Diagnostics.Trace.Write(ex.Message);
        System.Diagnostics.Trace.Write(ex.StackTrace);
      }
    }
    #endregion


    #region Page_Unload
    /// <summary>
    /// Function to handle the unload operation
    /// </summary>
    /// <param name="sender">object raising the event</param>
    /// <param name="e">EventArgs object</param>
    protected void Page_Unload(object sender, System.EventArgs e)
    {
      // The handler is removed only when the breadcrumb control exists.
      if (smBreadCrumb != null)
      {
        smBreadCrumb.ItemCreated -= new SiteMapNodeItemEventHandler(smBreadCrumb_ItemCreated);
      }
      
      // A new delegate instance removes the subscription because delegates compare equal by target
      // and method. This detaches the handler that Page_Load attached to the static event.
      System.Web.SiteMap.SiteMapResolve -= new SiteMapResolveEventHandler(FormatBreadCrumbNode);
    }
    #endregion
    #endregion


    #region RegisterAppStartupScripts
    /// <summary>
    /// Registers the App related Startup scripts (only when app type is JoinNow)
    /// </summary>
    /// <param name="webPage">System.Web.UI.Page object</param>
    public void RegisterAppStartupScripts(System.Web.UI.Page webPage)
    {
      // The user script is registered only in JoinNow mode for an authenticated identity, and only
      // once per page, because the key is checked first.
      if (Dorneno.DornenoApp.Config.IsJoinNow &&
        HttpContext.Current.User.Identity != null &&
        HttpContext.Current.User.Identity.IsAuthenticated &&
        (webPage.ClientScript.IsStartupScriptRegistered("SetJoinNowUserScript") == false))
      {
        // Falls back to "nl" when no application or user is available. Otherwise the culture's
        // two-letter ISO name is used.
        string sUserLanguage = "nl";
        if (m_App != null && m_App.User != null)
        {
          sUserLanguage = DornenoGlobal.GetCultureInfoFromLanguage(m_App.User.Language).TwoLetterISOLanguageName;
        }

        if (UserIdentity.JoinLoginName == null)
          System.Diagnostics.Trace.WriteLine("RegisterAppStartupScripts >> ADFS.UserIdentity.JoinLoginName is null");
        else
          System.Diagnostics.Trace.WriteLine("RegisterAppStartupScripts >> ADFS.UserIdentity.JoinLoginName is " + UserIdentity.JoinLoginName);

        // Passes the login name and language code to SetJoinNowUser when that function exists on
        // the client.
        string sSetJoinNowUserScript = "if (typeof SetJoinNowUser != 'undefined') SetJoinNowUser('" + UserIdentity.JoinLoginName + "','" + sUserLanguage + "');";

        // The JOINNowStartupType session value is turned into a tracking script and appended to
        // the user script in the same registration.
        string sJoinNowAppTypeSelectionType = DornenoGlobal.ConvertNullAndTrim(this.Session["JOINNowStartupType"]);
        string sTrackEvent = m_App.Config.GetTrackEventScript("JOINNowStartupType", sJoinNowAppTypeSelectionType);
        
        webPage.ClientScript.RegisterStartupScript(this.GetType(), "SetJoinNowUserScript", sSetJoinNowUserScript + sTrackEvent, true);
      }

      // The splash screen hide script is registered for every request, authenticated or not, and
      // only once per page.
      if (webPage.ClientScript.IsStartupScriptRegistered("HideSplashScreenScript") == false)
      {
        string sHideSplashScreenScript = "if (typeof HideSplashScreen != 'undefined') HideSplashScreen();";
     
        webPage.ClientScript.RegisterStartupScript(this.GetType(), "HideSplashScreenScript", sHideSplashScreenScript, true);
      }

      //JoinNow office add-In selection
      CommonShared.ParseJoinNowAppModeFromQueryParams(m_App);

      // The flag is only registered in Join Presentation layer LogOut, So that 
      // script is registered only after signout.      
      Session["RegisterStatupScripts"] = false;

    }
    #endregion
    #endregion


    #region Private Methods

    #region GetExclusiveParentFolderItem
    /// <summary>
    ///   Get the IGaltaNiaFolder for the Exclusive Parent Folder of the given document.
    ///   NULL is returned in case of error or no Exclusive Folder.
    /// </summary>
    /// <param name="sDocumentItemKey">Item key of document</param>
    /// <returns>The exclusive parent folder IGaltaNiaFolder</returns>
    private IGaltaNiaFolder GetExclusiveParentFolderItem(string sDocumentItemKey)
    {
      // Returns null when the key does not resolve to a document item.
      IGaltaNiaFolder oExclusiveParentFolderItem = null;

      // The "DOCUMENT" argument is passed as the type hint for the lookup.
      IGaltaNia oDocumentItem = GaltaNia.GetIGaltaNiaFromKey(sDocumentItemKey, m_App, "DOCUMENT");
      if (oDocumentItem is IGaltaNiaDocument)
      {
        oExclusiveParentFolderItem = ((IGaltaNiaDocument)oDocumentItem).ExclusiveParentFolderItem;
      }

      return oExclusiveParentFolderItem;
    }
    #endregion


    #region InitFileDescriptionControls
    /// <summary>
    /// Initializes the file description controls
    /// </summary>
    private void InitFileDescriptionControls()
    {
      // Any failure is only traced. The labels and the JavaScript flags registered later may then
      // be missing.
      try
      {
        // Defaults are: not mandatory, not enabled, and a maximum length of 250 when neither the
        // cache nor the TIFFDEF profile supplies values.
        bool bFDMand = false;
        string sFDMandCacheKey = "JOINNOWFILEDESCRIPTIONMANDATORY";
        string sFDEnabledCacheKey = "JOINNOWFILEDESCRIPTIONENABLED";
        bool bFDEna = false;
        string sFDLenCacheKey = "JOINNOWMAXFILEDESCLENGTH";
        int iFDLen = 250;
        // Only the mandatory key is tested. The three values are added together below, so its
        // presence is taken to mean that the length and enabled values are cached too.
        if (m_App.Cache.InMemoryCache.Contains(sFDMandCacheKey))
        {
          bFDMand = DornenoGlobal.ConvertNullToBool(m_App.Cache.InMemoryCache[sFDMandCacheKey]);
          iFDLen = DornenoGlobal.ConvertNullToInt32(m_App.Cache.InMemoryCache[sFDLenCacheKey]);
          bFDEna = DornenoGlobal.ConvertNullToBool(m_App.Cache.InMemoryCache[sFDEnabledCacheKey]);
        }
        else
        {
          // On a cache miss, the TEXT1 field of the TIFFDEF item profile supplies the mandatory
          // flag, the used length and the show-in-form flag.
          DornenoProfile oDefinition = new DornenoProfile(m_App, "TIFFDEF", DornenoProfile.ProfileType.Item);
          if ((oDefinition != null) && (oDefinition.ProfileLoaded()))
          {
            DornenoField oText1Field = oDefinition.FindField("TEXT1");
            if (oText1Field != null)
            {
              bFDMand = oText1Field.Mandatory;
              // UsedLen is cast to int before it is cached and later used as the text box
              // MaxLength.
              iFDLen = (int)oText1Field.UsedLen;
              bFDEna = oText1Field.ShowInForm;
            }
            // Add on an existing key may fail when requests run concurrently. The values already
            // read are then kept and the page setup below still runs.
            try
            {
              m_App.Cache.InMemoryCache.Add(sFDMandCacheKey, bFDMand);
              m_App.Cache.InMemoryCache.Add(sFDLenCacheKey, iFDLen);
              m_App.Cache.InMemoryCache.Add(sFDEnabledCacheKey, bFDEna);
            }
            catch (System.Exception exAdd)
            {
              System.Diagnostics.Trace.Write(exAdd);
            }
          }
        }
        // Lower-casing turns the booleans into JavaScript literals, for example
        // "bFileDescriptionMandatory=true; bFileDescriptionEnabled=false;".
        this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "FileDescriptionMandatory", "bFileDescriptionMandatory=" + bFDMand.ToString().ToLower() + "; bFileDescriptionEnabled=" + bFDEna.ToString().ToLower() + ";", true);
        this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "FileDescErrormsg", "sFileDescErrormsg=" + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("JOINNOWFILEDESCMANDATORYMSG")) + ";", true);
        lblTemplates.Text = m_App.LoadString("JOINNOWTEMPLATE");
        // Limits typing in the description box to the TEXT1 field length.
        txtFileDescription.MaxLength = iFDLen;
        string sFieldLabel = m_App.LoadString("JOINNOWFILEDESCRIPTIONLABEL");
        if (bFDMand)
        {
          // Marks a mandatory field by inserting an asterisk before every colon; for example
          // "Description:" becomes "Description* :".
          sFieldLabel = sFieldLabel.Replace(":", "* :");
        }
        // The label is HTML-encoded only after the asterisk has been added.
        lblFileDescription.Text = DornenoGlobal.HtmlEncode(sFieldLabel);
      }
      catch (System.Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
    }
    #endregion


    #region SetSaveButtonProperties
    /// <summary>
    /// Method to Set the Save Button properties based on the current step
    /// </summary>
    private void SetSaveButtonProperties()
    {
      //Set the Save properties
      if (m_App.User.CurrentJoinNowAppMode == JoinNowAppMode.EditDocument)
      {
        // Both insert app types show the insert caption and finish the wizard with the selected
        // files on click. Other edit-document types show the open caption and have no onclick set
        // here.
        if ((m_App.User.CurrentJoinNowAppType == JoinNowAppType.InsertFromMyDocument) ||
          (m_App.User.CurrentJoinNowAppType == JoinNowAppType.InsertFromScanBatch))
        {
          btnSave.Value = m_App.LoadString("JOINNOWINSERT");
          btnSave.Attributes.Add("onclick", "AddRecentItemAndFinishWizard('', CreateAttachSelectedFilesEventData(),this);");
        }
        else
        {
          btnSave.Value = m_App.LoadString("JOINNOWOPEN");
        }

        // Open-in-office is applied after the insert handler, so when both apply, the office
        // download handler is the onclick that remains.
        if (m_App.User.CurrentJoinNowModeIsOpenInOffice)
        {
          //To download file and open in office application
          btnSave.Attributes.Add("onclick", "GetFileAndOpenInOffice(this)");
        }
      }
      else
      {
        // Any mode other than EditDocument gets the save caption and no onclick from this method.
        btnSave.Value = m_App.LoadString("JOINNOWSAVETODECOS");
      }      
    }
    #endregion


    #region LoadNavigationMenu
    /// <summary>
    /// Loads the navigation menu.
    /// </summary>
    private void LoadNavigationMenu()
    {
      // A failure in either builder is traced, and whatever reached m_lstNavMenu is still added,
      // provided the failure happened inside that builder's own try.
      try
      {
        #region load Fix Menu Items
        AddFixNavigationMenuItems();
        #endregion

        #region Load Rights based Menu Items
        AddRightsBasedNavigationMenuItems();
        #endregion

        // Clears any items first, so the menu holds exactly the fixed entries followed by the book
        // entries.
        this.mnuMenuList.Items.Clear();
        foreach (JoinNowNavigationMenuItem oMenuItem in this.m_lstNavMenu)
        {
          // Each wrapper's underlying MenuItem is added in list order.
          this.mnuMenuList.Items.Add((System.Web.UI.WebControls.MenuItem)oMenuItem.MenuItem);
        }
      }
      catch (System.Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
    }
    #endregion


    #region AddRightsBasedNavigationMenuItems
    private void AddRightsBasedNavigationMenuItems()
    {
      // Any exception stops adding further books and is only traced. Books already added stay in
      // the list.
      try
      {
        #region Add Rights based Menu Items
        JoinNowNavigationMenuItem oMenuItem = null;

        //Get the books as xml
        string sBooks = GetBooksAsXml();
        // An empty or missing books XML adds no book entries.
        if (!string.IsNullOrEmpty(sBooks))
        {
          #region book access check 
          XmlDocument xDoc = new XmlDocument();
          xDoc.LoadXml(sBooks);
          string sBookKey = string.Empty;
          string sBookName = string.Empty;
          string sBookItemType = string.Empty;
          string sMenuItemText = string.Empty;
          //Iterate through first level child nodes Books
          foreach (XmlNode xNode in xDoc.SelectNodes("/BOOKS//BOOK"))
          {
            // Each BOOK element must have ITEM_KEY and TEXT1 children. A missing child throws, and
            // the outer catch ends the loop.
            if (xNode != null)
            {
              // Keys are upper-cased so they match the upper-case entries in FileMainItemTypes and
              // the literal "FOLDER".
              sBookKey = xNode.SelectSingleNode("ITEM_KEY").InnerText.ToUpper();
              sBookName = xNode.SelectSingleNode("TEXT1").InnerText;
              sBookItemType = m_App.Item.GetItemType2(sBookKey);
              // Only the text after the first comma is kept; for example "FAVORITES,FAVORITESBOOK"
              // becomes "FAVORITESBOOK".
              if (sBookItemType.Contains(","))
              {
                sBookItemType = sBookItemType.Substring(sBookItemType.IndexOf(',') + 1);
              }

              oMenuItem = null;

              //Assign the Book Item's ItemType2 to the ItemType2 variable.
              //Here we should use the ItemType2, because the API
              //returns all the types Example for "MYFAVORITE001" returns "FAVORITES,FAVORITESBOOK"

              if (m_App.FileMainItemTypes.Contains("|" + sBookKey + "|") || sBookKey.Equals("FOLDER"))
              {
                //Create menu item and Add menu item to the MenuItemCollection of this menu.
                sMenuItemText = m_App.LoadString("JOINNOW" + sBookKey);
                // When no JOINNOW<key> string is configured, the book's own TEXT1 name is used as
                // the menu text.
                if (sMenuItemText.Length == 0)
                {
                  sMenuItemText = sBookName;
                }
                oMenuItem = new JoinNowNavigationMenuItem { Text = sMenuItemText, Value = sBookKey };
              }
              else if (m_App.FileMainItemTypes.Contains("|" + sBookItemType + "|") || sBookItemType.Equals("FOLDER"))
              {
                // A book is also listed when its ItemType2 is a main file type or FOLDER. Such
                // entries always use the book's own name.
                oMenuItem = new JoinNowNavigationMenuItem { Text = sBookName, Value = sBookKey };
              }
              // Books that match neither test get no menu entry.
              if (oMenuItem != null)
              {
                // Appends the step, giving values such as "CASES|BookList" or "CASES|ItemList".
                // SetMenuSelected later searches for exactly this form.
                oMenuItem.Value = oMenuItem.Value + "|" + GetNavigationStep(sBookKey).ToString();
                //Format the navigation URL
                string sJsonString = JoinNowGlobal.GetJoinNowStepChangeJSON(new JoinNowStepChangedArgs() { BookKey = sBookKey, NewStep = GetNavigationStep(sBookKey), MetricId = "LEFTMENU" });
                // The step-change JSON is turned into a javascript: link by FormatUrl, which adds
                // a confirmation when a new item is shown.
                oMenuItem.NavigationUrl = FormatUrl(m_bNewItemShown, sJsonString, m_bNewCaseDocument);

                m_lstNavMenu.Add(oMenuItem);
              }
            }
          }
          #endregion
        }
        #endregion
      }
      catch (System.Exception eSaveFile)
      {
        // Traced only; the entries added before the failure are kept.
        System.Diagnostics.Trace.Write(eSaveFile);
      }
    }
    #endregion

    #region AddFixNavigationMenuItems
    private void AddFixNavigationMenuItems()
    {
      JoinNowNavigationMenuItem oMenuItem = null;
      try
      {
        // The names are processed in the order they appear in JOINNOWMENUITEMS.
        string[] arrFixMenus = JOINNOWMENUITEMS.Split(new char[] { '|' });        
        foreach (string sMenuItem in arrFixMenus)
        {
          oMenuItem = null;
          // Each fixed name has its own builder. The default branch covers any other name placed
          // in the constant and gives it only a text and a value.
          switch (sMenuItem)
          {
            case "PERSONAL":
              oMenuItem = AddPersonalDocumentBookNode(sMenuItem);
              break;

            case "RECENT":
              oMenuItem = AddRecentNode(sMenuItem);
              break;

            case "PENDINGITEM":
              oMenuItem = AddPendingItemNode(sMenuItem);              
              break;

            case "FAVORITES":
              oMenuItem = AddFavoritesNode(sMenuItem);
              break;

            default:
              oMenuItem = new JoinNowNavigationMenuItem { Text = m_App.LoadString("JOINNOW" + sMenuItem), Value = sMenuItem };
              break;
          }

          // The favorites and personal builders return null when there is nothing to show, and
          // those entries are then skipped.
          if (oMenuItem != null)
          {
            //Format the navigation URL
            oMenuItem.NavigationUrl = FormatUrl(m_bNewItemShown, oMenuItem.MenuItem.NavigateUrl, m_bNewCaseDocument);

            // The item's NavigateUrl has been replaced with the FormatUrl result before it is
            // added.
            m_lstNavMenu.Add(oMenuItem);
          }
        }
      }
      catch (System.Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
    }
    #endregion

    #region GetBooksAsXml
    /// <summary>
    /// Get books from the books XML stored in the App config cache with proper rights check 
    /// Used for HotLink Navigation, this gives only Book level refresh in case of Favorites and Recent items
    /// </summary>
    /// <returns></returns>
    private string GetBooksAsXml()
    {
      // The cache entry is looked up per user, under a key that contains the language, the root
      // key and the rights letter.
      string sBooksGettedFromCache = DornenoCache.Get(DornenoCacheKey(ROOTBOOKKEY), Common.DornenoUser);
      // On a miss, the books XML is built for the current user with the "R" rights filter and the
      // normal XML style.
      if (string.IsNullOrEmpty(sBooksGettedFromCache))
      {
        StringBuilder sbSubTreeXML = new StringBuilder();
        string sNeededRights = NeededRights();

        //To get within the context of the current User, Config and language
        m_App.Item.GetBooksAsXML(ROOTBOOKKEY, Common.DornenoUser, sNeededRights, ref sbSubTreeXML, Dorneno.DornenoApp.Item.BooksXmlStyle.Normal, true);
        sBooksGettedFromCache = sbSubTreeXML.ToString();
        // An empty result is not cached, so the books are queried again on the next request.
        if (!string.IsNullOrEmpty(sBooksGettedFromCache))
        {
          // The entry depends on the cache dependency of the root key, so resetting that
          // dependency forces a rebuild.
          DornenoCache.Add(sBooksGettedFromCache, DornenoCacheKey(ROOTBOOKKEY), DornenoCacheDepends(ROOTBOOKKEY), Common.DornenoUser);
        }
      }
      return sBooksGettedFromCache;
    }
    #endregion

    #region NeededRights
    /// <summary>
    /// The same "R" is used both as the rights filter for the books query and as the last part of
    /// the menu cache key.
    /// </summary>
    private string NeededRights()
    {
      //Rights will be used to check for Book. 
      return "R";
    }
    #endregion

    #region DornenoCache
    /// <summary>
    /// Gets the dorneno cache.
    /// </summary>
    /// <value>The dorneno cache.</value>
    private Dorneno.DornenoApp.AppCache DornenoCache
    {
      get { return m_App.Cache; }
    }
    #endregion

    #region DornenoCacheKey
    /// <summary>
    /// Get cachekey
    /// </summary>
    /// <param name="sItemKey">item/book key</param>
    /// <returns>string value containing cachekey</returns>
    string DornenoCacheKey(string sItemKey)
    {
      //If we want to add new Nav Menu list based on other RULES then those also 
      //need to be added to Cache KEY.
      return "JOINNOW_MENU_MainTree" + m_App.User.Language + "_" + sItemKey + NeededRights();
    }
    #endregion

    #region DornenoCacheDepends

    string DornenoCacheDepends(string sItemKey)
    {     
      // Delegates to the application cache's CacheDepends for the given key.
      return Common.DornenoApp.Cache.CacheDepends(sItemKey);
    }
    #endregion

    #region DornenoCacheReset publically available MAC
    /// <summary>
    /// Resets the menu cache entry for the given key and user. The key is built with the current
    /// request's language, so only that language's entry is targeted.
    /// </summary>
    public void DornenoCacheReset(string sItemKey, string sUserKey)
    {
      // An empty item key resets nothing.
      if (sItemKey.Length > 0)
      {
        string sCacheKey = DornenoCacheKey(sItemKey);
        Common.DornenoApp.Cache.CacheReset(sCacheKey, sUserKey, true);
      }
    }
    #endregion



    #region AddRecentNode
    /// <summary>
    /// Adds the recents node.
    /// </summary>
    /// <param name="sMenuItem"> The recent menu item type.</param>
    /// <returns> The recent menu item</returns>
    private JoinNowNavigationMenuItem AddRecentNode(string sMenuItem)
    {
      // The value is "RECENT|RecentList". NavigationUrl holds the raw step-change JSON, which
      // AddFixNavigationMenuItems later passes through FormatUrl.
      return new JoinNowNavigationMenuItem { Text = m_App.LoadString("JOINNOW" + sMenuItem),
         Value = sMenuItem + "|RecentList", 
         NavigationUrl = JoinNowGlobal.GetJoinNowStepChangeJSON(new JoinNowStepChangedArgs() { BookKey = sMenuItem, NewStep = JoinNowStep.RecentList, PreviousStep = JoinNowStep.ItemList, MetricId = "LEFTMENU" })};
    }
    #endregion


    #region AddPendingItemNode
    /// <summary>
    /// Adds the requests node.
    /// </summary>
    /// <param name="sMenuItem"> The requests item type.</param>
    /// <returns> The requests menu item</returns>
    private JoinNowNavigationMenuItem AddPendingItemNode(string sMenuItem)
    {
      // The value is the resolved pending container key followed by "|ItemList"; the link opens
      // that container's item list.
      return new JoinNowNavigationMenuItem { Text = m_App.LoadString("JOINNOW" + sMenuItem), 
        Value = CurrentPendingItemKey + "|ItemList",
        NavigationUrl = JoinNowGlobal.GetJoinNowStepChangeJSON(new JoinNowStepChangedArgs() { BookKey = CurrentPendingItemKey, NewStep = JoinNowStep.ItemList, PreviousStep = JoinNowStep.ItemList, MetricId = "LEFTMENU" })};
    }

    /// <summary>
    /// Resolved once per request. The first source is the per-user, per-mode, per-type
    /// "_PendingTask" session value, then the shared JoinNowCurrentPendingItemContainer value. A
    /// candidate is accepted as current only when it is a container whose ItemType2 is
    /// WORKFLOWLINKINSTANCE, compared case-insensitively.
    /// </summary>
    private string CurrentPendingItemKey
    {
      get
      {
        if (m_sCurrentPendingItemKey.Length == 0)
        {
          const string JOINNOWPENDINGITEMGROUP = "JoinNowCurrentPendingItemContainer";
          // Example session key: user "user1", mode EditDocument and type InsertFromMyDocument
          // give "user1_EditDocument_InsertFromMyDocument".
          string sSessionKey = m_App.User.UserName + "_" + m_App.User.CurrentJoinNowAppMode.ToString() + "_" + m_App.User.CurrentJoinNowAppType.ToString();
          
          //Get the pendingitemcontainer from session if it already exists
          string sPendingItemContainer = DornenoGlobal.ConvertNullAndTrim(this.Session[sSessionKey + "_PendingTask"]);

          if (sPendingItemContainer.Length == 0)
          {
            //Get the pendingitemcontainer stored in the session
            sPendingItemContainer = DornenoGlobal.ConvertNullAndTrim(this.Session[JOINNOWPENDINGITEMGROUP]);
          }

          //Check if it is a wfl                     
          IGaltaNia oItem = GaltaNia.GetIGaltaNiaFromKey(sPendingItemContainer, m_App);
          // An accepted workflow link container is remembered under the per-user session key, so
          // later requests find it first.
          if (oItem is IGaltaNiaContainer && string.Compare(oItem.ItemType2, "WORKFLOWLINKINSTANCE", true) == 0)
          {
            this.Session[sSessionKey + "_PendingTask"] = sPendingItemContainer;
            m_sCurrentPendingItemKey = sPendingItemContainer;
          }

          // When no workflow link container was accepted, the stored per-user value is used. When
          // that is empty too, the user's active book key is used with "_ROOT_" replaced; for
          // example "AB_ROOT_1" becomes "AB_ACTIVE_1".
          if (string.IsNullOrEmpty(m_sCurrentPendingItemKey))
          {
            m_sCurrentPendingItemKey = DornenoGlobal.ConvertNullAndTrim(this.Session[sSessionKey + "_PendingTask"]);
            if (m_sCurrentPendingItemKey.Length == 0)
            {
              m_sCurrentPendingItemKey = m_App.User.ActBookKey().Replace("_ROOT_", "_ACTIVE_");
            }
          }
        }
        return m_sCurrentPendingItemKey;
      }
      set
      {
        // Setting a non-empty value skips the session lookup on the next read.
        m_sCurrentPendingItemKey = value;
      }
    }
    #endregion

    #region AddPendingSiteMapNode
    private SiteMapNode AddPendingSiteMapNode()
    {
      // The parent has an empty title. The truncation loop in FormatBreadCrumbNode stops at such a
      // node, so it marks the top of the chain.
      return new SiteMapNode(SiteMap.Provider, "BOOK-")
      {
        Title = m_App.LoadString("JOINNOWPENDINGITEM"),
        ParentNode = new SiteMapNode(SiteMap.Provider, string.Empty)
      };
    }
    #endregion


    #region AddFavoriteBookSiteMapNode
    private SiteMapNode AddFavoritesBookSiteMapNode()
    {
      // Like the pending node, it ends in an empty-titled parent that terminates the breadcrumb
      // chain.
      return new SiteMapNode(SiteMap.Provider, "BOOK-")
      {
        Title = m_App.LoadString("JOINNOWFAVORITES"),
        ParentNode = new SiteMapNode(SiteMap.Provider, string.Empty)
      };
    }
    #endregion


    #region AddFavoritesNode
    /// <summary>
    /// Adds the favourites node.
    /// </summary>
    /// <param name="sMenuItem"> The favorite menu item type.</param>
    /// <returns> The favorite menu item</returns>
    private JoinNowNavigationMenuItem AddFavoritesNode(string sMenuItem)
    {
      // Favorites appear in the menu only when the user's favorites book has children. Otherwise
      // null is returned and the entry is skipped.
      string sFavoritesKey = m_App.User.FavoritesBookKey();
      if (m_App.Item.HasChildren(sFavoritesKey, "FAVORITES"))
      {
        return new JoinNowNavigationMenuItem { Text = m_App.LoadString("JOINNOW" + sMenuItem), Value = sFavoritesKey + "|BookList", NavigationUrl = JoinNowGlobal.GetJoinNowStepChangeJSON(new JoinNowStepChangedArgs() { BookKey = sFavoritesKey, NewStep = JoinNowStep.BookList, PreviousStep = JoinNowStep.ItemList, MetricId = "LEFTMENU" }) };
      }
      return null;
    }
    #endregion


    #region AddPersonalDocumentBookNode
    /// <summary>
    /// Adds the personal documents node.
    /// </summary>
    /// <param name="sMenuItem"> The personal menu item type.</param>
    /// <returns> The personal documents menu item</returns>
    private JoinNowNavigationMenuItem AddPersonalDocumentBookNode(string sMenuItem)
    {
      // The personal entry exists only when the configuration has personal document books. Its
      // value is the personal book key with "|ItemList".
      if (m_App.Config.HasPersonalDocumentBooks == true)
      {
        string sPersonalBookKey = m_App.User.PersonalBookKey();
        return new JoinNowNavigationMenuItem { Text = m_App.LoadString("SUBMENU_MYDOCUMENT"), Value = sPersonalBookKey + "|ItemList", NavigationUrl = JoinNowGlobal.GetJoinNowStepChangeJSON(new JoinNowStepChangedArgs() { BookKey = sPersonalBookKey, NewStep = JoinNowStep.ItemList, PreviousStep = JoinNowStep.ItemList, MetricId = "LEFTMENU" }) };
      }
      return null;
    }
    #endregion


    #region SetMenuSelected
    /// <summary>
    /// Expects the "key|Step" form. If the exact value is not a menu item, it tries the root of the
    /// key's tree path and then each ancestor.
    /// </summary>
    private void SetMenuSelected(string sSelectedItem)
    {
      // An empty selection defaults to the personal book key. Without personal books, it takes the
      // item at index 3 when more than four items exist.
      if (sSelectedItem.Length == 0)
      {//no selection: use the personal book, else the fourth menu item
        if (m_App.Config.HasPersonalDocumentBooks == true)
        {
          sSelectedItem = m_App.User.PersonalBookKey();
        }
        else
        {
          if (this.mnuMenuList.Items.Count > 4)
          {
            sSelectedItem = this.mnuMenuList.Items[3].Value;
          }
        }
      }

      // Any AB_ACTIVE selection maps to the first menu item, which is the pending-item entry
      // because PENDINGITEM comes first in JOINNOWMENUITEMS.
      if (sSelectedItem.StartsWith("AB_ACTIVE") && this.mnuMenuList.Items.Count > 0)
      {
        sSelectedItem = this.mnuMenuList.Items[0].Value;
      }
      MenuItem oMenuItem = this.mnuMenuList.FindItem(sSelectedItem);

      if (oMenuItem != null)
      {
        oMenuItem.Selected = true;
      }
      //Selected key was not present in Left nav menu, so check its container keys
      if (oMenuItem == null)
      {
        // Only the key part before the first '|' is used to look up the tree path.
        string[] sCaseKey = sSelectedItem.Split(new char[] { '|' });

        // The tree path lists keys separated by '|', with the root first. Its first entry's
        // ItemType2 plus "|BookList" is tried as a menu value.
        string[] sParentKeys = m_App.Item.GetTreePath(sCaseKey[0]).Split(new char[] { '|' });
        if (sParentKeys != null && sParentKeys.Length > 0)
        {
          oMenuItem = this.mnuMenuList.FindItem(m_App.Item.GetItemType2(sParentKeys[0]) + "|" + JoinNowStep.BookList.ToString());//"FOLDER|BookList"
          if (oMenuItem != null)
          {
            oMenuItem.Selected = true;
          }
        }
        if (oMenuItem == null)
        {
          // Reversed so the nearest ancestor is tried first. For a path "A|B|C", C is tried before
          // B and B before A.
          Array.Reverse(sParentKeys);
          //Search rest of the treeview selected parent node or parent's parent node selected node
          foreach (string sKey in sParentKeys)
          {
            // Each ancestor is tried as a bare value, then with "|BookList", then with
            // "|ItemList". The first match is selected and the search stops.
            oMenuItem = this.mnuMenuList.FindItem(sKey);
            if (oMenuItem == null)
            {
              oMenuItem = this.mnuMenuList.FindItem(sKey + "|BookList");
              if (oMenuItem == null)
              {
                oMenuItem = this.mnuMenuList.FindItem(sKey + "|ItemList");
              }
            }
            if (oMenuItem != null)
            {
              oMenuItem.Selected = true;
              break;
            }
          }
        }
      }
    }
    #endregion


    #region FormatBreadCrumbNode
    /// <summary>
    /// Event called for each sitenode that is being instantiated.
    /// </summary>
    /// <param name="sender">object raising the event;</param>
    /// <param name="e">A SiteMapResolveEventArgs object that contains the event data</param>
    /// <returns>A SiteMapNode that needs to be appended</returns>
    private SiteMapNode FormatBreadCrumbNode(object sender, SiteMapResolveEventArgs e)
    {
      // The fallback result is a clone of the provider's current node. It is returned when no key
      // is in session, and also when building fails. Null is returned when the provider has no
      // current node.
      SiteMapNode oCurrentNode = null;
      string finalnode = string.Empty;
      if (e.Provider.CurrentNode != null)
      {
        // Cloning with parents lets the fallback chain be returned without changing the provider's
        // own nodes.
        oCurrentNode = e.Provider.CurrentNode.Clone(true);

        try
        {
          // The step is compared as an integer with JoinNowStep.SelectFile. A missing session
          // value converts before the compare.
          bool bStepIsSelectFile = (((int)DornenoGlobal.ConvertNullToInt32(e.Context.Session["JoinNowCurrentStep"])) == (int)JoinNowStep.SelectFile);
          // A new item, or a navigation from the new-case step, reads the key from
          // JoinNowNewItemKey instead of JoinNowCurrentBookKey.
          bool bIsNewItem = string.Compare(DornenoGlobal.ConvertNullAndTrim(e.Context.Session["CurrentStep"]), "NewItem", true) == 0 || JoinNowGlobal.NavigatedFromNewCaseStep;
          string sSessionKey = bIsNewItem ? "JoinNowNewItemKey" : "JoinNowCurrentBookKey";
          string sMenuitem = DornenoGlobal.ConvertNullAndTrim(e.Context.Session[sSessionKey]);

          // The postback argument is parsed as step-change JSON only in the SelectFile step.
          // Invalid JSON throws, and the catch then returns the cloned current node.
          string sEventArgumentData = e.Context.Request.Params["__EVENTARGUMENT"];
          JoinNowStepChangedArgs oStepData = null;
          if (bStepIsSelectFile && !string.IsNullOrEmpty(sEventArgumentData))
          {
            oStepData = Newtonsoft.Json.JsonConvert.DeserializeObject<JoinNowStepChangedArgs>(sEventArgumentData);
          }          

          // Reloaded before any lookup, because the handler runs from the static site map event.
          m_App = Common.DornenoApp;

          #region Navigation UrlCode
          // Without a menu key in session, the cloned current node is returned unchanged.
          if (sMenuitem.Length > 0)
          {
            string steptext = DornenoGlobal.ConvertNullAndTrim(e.Context.Session["CurrentStep"]);
            bool bNewCaseDocument = NewCaseDocumentIsShown(e.Context.Session);
            #region Formatting finalnode before finding breadcrumb tree path, by defalt folder type has to be sent to finalnode url
            SiteMapNode oFolderNode = null;
            SiteMapNode oLinkedNode = null;
            IGaltaNiaFolder oExclusiveParentFolderItem = null;
            string sCaseKey = string.Empty;
            // Resolves the selection key. It also returns the exclusive parent folder for new
            // items and the case key for case-related steps; the folder-type branches below use
            // both.
            sMenuitem = GetUpdatedMenuSelectionKey(bIsNewItem, sMenuitem, e.Context.Session, out oExclusiveParentFolderItem, out sCaseKey);
            #endregion
            #region PendingItems
            // Keys starting with AB_ produce a one-node breadcrumb for pending items, and
            // FAVORITES_ keys a one-node favorites breadcrumb. Neither walks a tree path.
            if (sMenuitem.StartsWith("AB_"))
            {
              oFolderNode = AddPendingSiteMapNode();
            }
            #endregion
            #region FavoriteBooks
            else if (sMenuitem.StartsWith("FAVORITES_"))
            {
              oFolderNode = AddFavoritesBookSiteMapNode();
            }
            #endregion
            #region SubBooks
            else
            {
              // One argument object is reused for every node in the path. BookKey and NewStep are
              // overwritten per node, and PreviousStep is BookList only for a new case document.
              JoinNowStepChangedArgs oData = new JoinNowStepChangedArgs();
              oData.MetricId = "BREADCRUMB";
              if (bNewCaseDocument == true)
              {
                oData.PreviousStep = JoinNowStep.BookList;
              }
              string sTreePath = string.Empty;
              //if PreviousStep is SelectFile, instead of taking tree path of item (REQ,3) , we want to take tree path of its parent (verzamelingen,4,2 )
              if (bStepIsSelectFile && oStepData != null && oStepData.bExceededMaxFileCount && !string.IsNullOrEmpty(oStepData.sParentKey))
              {
                //here done assuming that linked documents are in subitem
                sTreePath = m_App.Item.GetTreePath(oStepData.sParentKey);
              }
              else
              {
                // The tree path lists the keys from the root to the item, separated by '|'. Each
                // key becomes one breadcrumb node linked under the one before it.
                sTreePath = m_App.Item.GetTreePath(sMenuitem);
              }

              //Adding the Breadcrumb Tree inside Rootbook
              foreach (string itemKey in sTreePath.Split(new char[] { '|' }))
              { //Check whether it is ROOTBOOK or not
                // The root book key is skipped with a case-insensitive compare.
                if (string.Compare(itemKey, ROOTBOOKKEY, true) != 0) //remove root node
                {
                  // Keys starting with PERSONAL_ are skipped, so the personal root never appears
                  // in the breadcrumb.
                  if (itemKey.StartsWith("PERSONAL_")) //remove top personal node
                  {
                    continue;
                  }
                  // Resets the title and URL for each key, so a node never inherits the previous
                  // node's link.
                  string nodeTextFromJoinNowConfig = finalnode = string.Empty;
                  SiteMapNode steNode = new SiteMapNode(SiteMap.Provider, "BOOK-" + itemKey);
                  #region FileMainItemTypes
                  // Main file types and FOLDER use the configured JOINNOW<key> text, or the book
                  // name, and link to the BookList step.
                  if (m_App.FileMainItemTypes.Contains("|" + itemKey + "|") || itemKey.Equals("FOLDER"))
                  {
                    nodeTextFromJoinNowConfig = m_App.LoadString("JOINNOW" + itemKey);
                    if (nodeTextFromJoinNowConfig.Length == 0)
                    {
                      nodeTextFromJoinNowConfig = DornenoGlobal.FirstUpper(m_App.Item.BookName(itemKey));                      
                    }
                    // These BookKey and NewStep values are serialized right away, so a later
                    // node's values cannot leak into this link.
                    oData.BookKey = itemKey;
                    oData.NewStep = JoinNowStep.BookList;
                    finalnode = FormatUrl(bIsNewItem, JoinNowGlobal.GetJoinNowStepChangeJSON(oData), bNewCaseDocument);
                  }
                  #endregion
                  #region folderType
                  else
                  {
                    //Get JoinNowData Bykey
                    IGaltaNia item = GaltaNia.GetIGaltaNiaFromKey(itemKey, m_App);
                    //if item exists in item table
                    if (item is IGaltaNiaContainer)
                    {
                      //Check if it is module else use key passed, so that  breadcrumb id getting created
                      string sItemKey = itemKey;
                      // The generic PERSONALBOOKS key is replaced by the user's own personal book
                      // key, so the link opens that user's book.
                      if (string.Compare(itemKey, "PERSONALBOOKS", true) == 0)
                      {
                        sItemKey = m_App.User.PersonalBookKey();
                      }
                      oData.BookKey = sItemKey;
                      oData.NewStep = JoinNowStep.ItemList;
                      finalnode = FormatUrl(bIsNewItem, JoinNowGlobal.GetJoinNowStepChangeJSON(oData), bNewCaseDocument);
                      // Containers use their own title and link to their item list.
                      nodeTextFromJoinNowConfig = ((IGaltaNiaContainer)item).Title;
                    }
                    #region UseFolderItem
                    else if (bIsNewItem == true && oExclusiveParentFolderItem != null)
                    {
                      #region Add Subcase node
                      // For a new item inside an exclusive folder, a folder node is inserted above
                      // this node. It is used only when a parent node already exists and the step
                      // is not LoadCase or NewCase.
                      SiteMapNode subNode = AddFolderItemSiteMapNode(bIsNewItem, oFolderNode, oExclusiveParentFolderItem, e);
                      if (subNode != null)
                      {
                        oFolderNode = subNode;
                      }
                      #endregion
                      // Nodes that are not containers take their title from the session's Title
                      // value.
                      nodeTextFromJoinNowConfig = DornenoGlobal.ConvertNullAndTrim(e.Context.Session["Title"]);
                    }
                    #endregion

                    #region GetParentFolderKey
                    //Case Folder process...
                    else if (!string.IsNullOrEmpty(sCaseKey))
                    {
                      // The case key is loaded as a folder. If it is not a folder, the cast gives
                      // null, no case node is added and the chain so far is kept.
                      IGaltaNiaFolder caseFolderItem = GaltaNia.GetIGaltaNiaFromKey(sCaseKey, m_App, "FOLDER") as IGaltaNiaFolder;
                      SiteMapNode subNode = AddFolderItemSiteMapNode(bIsNewItem, oFolderNode, caseFolderItem, e);
                      if (subNode != null)
                      {
                        oFolderNode = subNode;
                      }
                      nodeTextFromJoinNowConfig = DornenoGlobal.ConvertNullAndTrim(e.Context.Session["Title"]);
                    }
                    #endregion                      
                    //Everything not found
                    else
                    {
                      // Unresolved keys in the SelectFile step are titled with the select-file
                      // text. Other unresolved keys use the session's Title.
                      nodeTextFromJoinNowConfig = bStepIsSelectFile ? m_App.LoadString("JOINNOWSELECTFILE") : DornenoGlobal.ConvertNullAndTrim(e.Context.Session["Title"]);
                      if (bStepIsSelectFile)
                      {
                        // When the session flag ShowLinkedDocuments<itemKey> is true, a
                        // linked-documents node is built. Its link reopens this item's list with
                        // the ShowLinkedDocuments action.
                        if (HttpContext.Current != null &&
                            HttpContext.Current.Session != null &&
                            DornenoGlobal.ConvertNullToBool(HttpContext.Current.Session["ShowLinkedDocuments" + itemKey]) == true)//dont have case information, inject Linked Documents Breadcrumb
                        {
                          oLinkedNode = new SiteMapNode(SiteMap.Provider, string.Empty);
                          oData.BookKey = itemKey;
                          // The new and previous steps are both set to ItemList in one assignment.
                          oData.NewStep = oData.PreviousStep = JoinNowStep.ItemList;
                          oData.Title = oLinkedNode.Title = m_App.LoadString("JOINNOWLINKEDDOCUMENTS");
                          oData.Action = "ShowLinkedDocuments";
                          // Sets bExceededMaxFileCount on the linked-documents link, the same flag
                          // that makes the SelectFile branch above take the tree path of
                          // sParentKey.
                          oData.bExceededMaxFileCount = true;
                          oLinkedNode.Url = FormatUrl(bIsNewItem, JoinNowGlobal.GetJoinNowStepChangeJSON(oData), bNewCaseDocument);
                        }
                      }
                    }
                  }
                  #endregion
                  // Titles may be empty here, for example when the session has no Title.
                  steNode.Title = nodeTextFromJoinNowConfig; //sitemappath node title
                  // A node without a built link keeps whatever Url the new SiteMapNode starts
                  // with.
                  if (!string.IsNullOrEmpty(finalnode))
                  {
                    steNode.Url = finalnode;
                  }
                  #region Set ParentNode
                  // When a linked-documents node exists, it is placed between the chain built so
                  // far and this node.
                  if (oLinkedNode != null)
                  {
                    steNode.ParentNode = oLinkedNode;
                    oLinkedNode.ParentNode = oFolderNode;
                  }
                  else
                  {
                    // The first real node gets an empty-titled parent, which ends the chain for
                    // the truncation loop.
                    steNode.ParentNode = oFolderNode == null ? new SiteMapNode(SiteMap.Provider, string.Empty) : oFolderNode;
                  }
                  #endregion
                  // This node becomes the parent for the next key in the path, so the last key
                  // processed is the leaf.
                  oFolderNode = steNode;
                }
              }
            }
            #endregion

            //Breadcrumb is too long, so truncate it
            SiteMapNode oInterNode = oFolderNode;            
            // Holds the nodes counted from the leaf upward, so they can be relinked leaf-last.
            Stack<SiteMapNode> oTempNode = new Stack<SiteMapNode>();
            int nTotalLength = 0;
            // The walk stops at a node whose parent has an empty title, so the top real node is
            // never counted. Example: leaf 15 characters, parent 20 and grandparent 12 give totals
            // 15, 35 and 47. The walk stops at 47, and everything above the grandparent is
            // dropped. A null chain throws here, and the catch returns the cloned node.
            while (oInterNode.ParentNode.Title.Length > 0)
            {
              nTotalLength += oInterNode.Title.Length;
              oTempNode.Push(oInterNode);
              if (nTotalLength >= MAXBREADCRUMBNODECHARCOUNT)
              {
                break;
              }
              oInterNode = oInterNode.ParentNode;
            }
            // Below the limit, the chain is returned untouched, including its top node.
            if (nTotalLength >= MAXBREADCRUMBNODECHARCOUNT)
            {
              oFolderNode = null;
              oInterNode = null;
              while (oTempNode.Count > 0)
              {
                oInterNode = oTempNode.Pop();
                // Popping starts with the highest kept node, which gets a fresh empty-titled
                // parent; each later pop hangs below the previous one.
                oInterNode.ParentNode = oFolderNode == null ? new SiteMapNode(SiteMap.Provider, string.Empty) : oFolderNode;
                oFolderNode = oInterNode;
              }
            }
            // Returns the leaf of the rebuilt chain; the breadcrumb follows its parents upward.
            return oFolderNode;
          }
          #endregion
        }
        catch (System.Exception ex)
        {
          // Any failure is traced, and the cloned current node is returned.
          System.Diagnostics.Trace.Write(ex);
        }
      }
      return oCurrentNode;
    }
    #endregion


    #region AddFolderItemSiteMapNode
    /// <summary>
    /// Adds the selected item site map node.
    /// </summary>
    /// <param name="bNewItem">bool value for NewItem</param>
    /// <param name="smnItemNode">parent node of the node to add</param>
    /// <param name="oFolderItem">IGaltaNiaFolder that needs to be added as a node.</param>
    /// <param name="e">SiteMapResolveEventArgs object</param>
    private SiteMapNode AddFolderItemSiteMapNode(bool bNewItem, SiteMapNode smnItemNode, IGaltaNiaFolder oFolderItem, SiteMapResolveEventArgs e)
    {
      // Returns null when there is no parent node or no folder, or when the step is LoadCase or
      // NewCase, compared case-insensitively. Callers then keep their existing chain.
      SiteMapNode newNode = null;
      string step = DornenoGlobal.ConvertNullAndTrim(e.Context.Session["CurrentStep"]);
      //no navigation required here
      if (smnItemNode != null &&
        oFolderItem != null &&
        "|LoadCase|NewCase|".IndexOf("|" + step + "|", StringComparison.OrdinalIgnoreCase) == -1)
      {
        // The node key is the folder's item key prefixed with "PARENTFOLDER-".
        newNode = new SiteMapNode(SiteMap.Provider, "PARENTFOLDER-" + oFolderItem.ItemKey);
        // The title comes from the folder's data row, with the linked-documents text as the second
        // argument.
        string txt = JoinNowGlobal.GetCaseTitleForBreadChrumb(oFolderItem.ItemDataRow, oFolderItem.Application.LoadString("JOINNOWLINKEDDOCUMENTS"));
        newNode.Title = txt;
        newNode.ParentNode = smnItemNode;
        // After a navigation from the new-case step, the title and link come from the case item
        // URL.
        if (JoinNowGlobal.NavigatedFromNewCaseStep == true)
        {
          string caseNodeTitle = string.Empty;
          string sCaseItemUrl = JoinNowGlobal.GetCaseItemUrl(oFolderItem, out caseNodeTitle);
          newNode.Title = caseNodeTitle;
          newNode.Url = sCaseItemUrl;
          // In the NewCaseDocument step, the case link is replaced by a script that first asks the
          // user to confirm.
          if (String.Equals(step, "NewCaseDocument", StringComparison.OrdinalIgnoreCase))
          {
            //handle to show confirm dialog
            newNode.Url = GetUrlToDeleteLinkedDocuments(sCaseItemUrl);
          }
        }
        else
        {
          // Otherwise the node links to the case's linked documents. It is passed through
          // FormatUrl with no new-case-document message.
          newNode.Url = FormatUrl(bNewItem,JoinNowGlobal.GetCaseLinkedDocumentsUrl(oFolderItem, m_App),false );
        }
      }
      return newNode;
    }

    /// <summary>
    /// Accepts relative and absolute forms. A "javascript:" string may not pass, and it is only
    /// traced in any case.
    /// </summary>
    private bool IsValidUri(string uri) => Uri.IsWellFormedUriString(uri, UriKind.RelativeOrAbsolute);

    /// <summary>
    /// Gets the URL to delete linked documents.
    /// </summary>
    /// <param name="sNavigationUrl">The Url which needs to be navigationed</param>
    /// <returns>The formatted url to display confirm message before navigating </returns>
    private string GetUrlToDeleteLinkedDocuments(string sNavigationUrl)
    {
      string sUrl = sNavigationUrl;

      // A failed check is only traced; the URL is wrapped whatever the result.
      if (IsValidUri(sUrl) is false)
        System.Diagnostics.Trace.WriteLine("JoinNow Url validation failed, please check the url:" + sUrl);

      // Both the message and the target are JS-encoded and passed to SendItemEventToDeleteItem.
      sUrl = string.Format("javascript:SendItemEventToDeleteItem({0},{1});",DornenoGlobal.JSEncodeFormValue(m_App.LoadString("JOINNOWNAVIGATIONCONFIRM_MESSAGE")),DornenoGlobal.JSEncodeFormValue(sNavigationUrl));
      return sUrl;
    }
    #endregion

    #region GetUpdatedMenuSelectionKey
    /// <summary>
    /// The branches are tried in order: a favorite maps to its book key; a new-case navigation uses
    /// the last new-case key; a new item uses its exclusive parent folder or the linked case key;
    /// the BookSelection step uses CaseKeyToLink. Otherwise the input key is returned.
    /// </summary>
    private string GetUpdatedMenuSelectionKey(bool bNewItem, string sCurrentMenuSelectionKey, HttpSessionState oCurrentRequest, out IGaltaNiaFolder oExclusiveParentFolderItem, out string sCaseKey)
    {
      string sMenuSelectionKey = sCurrentMenuSelectionKey;
      sCaseKey = string.Empty;
      oExclusiveParentFolderItem = null;
      try
      {
        IGaltaNia oItem = GaltaNia.GetIGaltaNiaFromKey(sCurrentMenuSelectionKey, m_App);
        // Favorites are shortcuts, so the menu selects the book that the favorite points to.
        if (oItem != null && oItem is IGaltaNiaFavorite)
        {
          sMenuSelectionKey = ((IGaltaNiaFavorite)oItem).BookKey;
        }
        //Navigation is from newCaseStep then, sMenuSelectionKey should be sCaseKey
        else if (JoinNowGlobal.NavigatedFromNewCaseStep)
        {
          // Here the case key and the selection key are both the last new-case item key.
          sCaseKey = sMenuSelectionKey = JoinNowGlobal.LastNewCaseItemKey;
        }
        else if (bNewItem)//NewItem
        {
          // For a new item, the input key is treated as a document key and its exclusive parent
          // folder is looked up.
          oExclusiveParentFolderItem = GetExclusiveParentFolderItem(sCurrentMenuSelectionKey);
          if (oExclusiveParentFolderItem != null)
          {
            // e.g User clicks on a document which is in a exclusive subitem folder..
            // show the tree path of the mnuItemFolder and with a marker on the leaf node, to show where the user currently is in the menu tree...
            sMenuSelectionKey = oExclusiveParentFolderItem.ItemKey;
          }
          else if (DornenoGlobal.ConvertNullToBool(oCurrentRequest["ItemCreatedOnBookSelection"]) == true)
          {
            //User created item from BookSelection Substep i.e. LoadCase or NewCase step
            sCaseKey = sMenuSelectionKey = DornenoGlobal.ConvertNullAndTrim(oCurrentRequest["LinkedCaseKey"]);
          }
        }
        //if bookselection without newitem and with (LoadCase or NewCase) step then
        //update the sMenuSelectionKey with the case key to link
        else if (DornenoGlobal.ConvertNullAndTrim(oCurrentRequest["CurrentStep"]) == "BookSelection")
        {
          sCaseKey = sMenuSelectionKey = DornenoGlobal.ConvertNullAndTrim(oCurrentRequest["CaseKeyToLink"]);
        }
      }
      catch (Exception ex)
      {
        // The exception is traced. Any output already assigned is kept, and the selection key is
        // returned as far as it was computed.
        System.Diagnostics.Trace.WriteLine(ex);
      }
      return sMenuSelectionKey;
    }
    #endregion
    
    #region FormatUrl
    /// <summary>
    /// Formats the navigation url
    /// </summary>
    /// <param name="bNewItem">bool value for NewItem</param>
    /// <param name="sNavigationUrl">Raw navigation url</param>
    /// <returns>formatted navigation url</returns>
    private string FormatUrl(bool bNewItem, string sNavigationUrl, bool bNewCaseDocument)
    {      
      // Raw step JSON is wrapped, for example "{...}" becomes
      // "javascript:ShowJoinNowStep({...});". A URL that already starts with "javascript:" is kept
      // as is.
      string sUrl = sNavigationUrl;
      if (sUrl.StartsWith("javascript:") == false)
      {      
        sUrl = "javascript:" + "ShowJoinNowStep(" + sNavigationUrl + ");";      
      }
      #region NewItem
      // While a new item is shown, the link becomes "javascript:CancelClick(message, url);", so
      // the user is asked to confirm before leaving. The case-and-document message is used when a
      // new case document is shown.
      if (bNewItem)
      {
        //NewItem So give a navigation confirm message..
        string navigationMessage = bNewCaseDocument ? m_App.LoadString("JOINNOWDELETECASEANDDOCUMENT_CONFIRM") : m_App.LoadString("JOINNOWNAVIGATIONCONFIRM_MESSAGE");
        sUrl = string.Format("javascript:CancelClick({0},{1});", DornenoGlobal.JSEncodeFormValue(navigationMessage), DornenoGlobal.JSEncodeFormValue(sUrl));
      }
      #endregion
      return sUrl;
    }
    #endregion

    #region GetNavigationUrl
    /// <summary>
    /// Gets the navigation URL based on the book that has been clicked
    /// </summary>
    /// <param name="sBookKey">Book that is clicked</param>
    private string GetNavigationUrl(string sBookKey)
    {
      // Returns an empty string unless the container's NUM1 check or the root-type check calls for
      // the list items page.
      string sUrl = string.Empty;
      //if the book is not a CST based type like favourites and personal documents we have to use ListItems.aspx
      string sStep = string.Empty;
      IGaltaNiaContainer oContainer = null;
      try
      {
        if (!string.IsNullOrEmpty(sBookKey))
        {
          // A key that resolves to a non-container makes this cast throw. The catch then returns
          // the empty URL.
          oContainer = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromKey(sBookKey, m_App);
          if (oContainer != null)
          {
            //Check if JoinNow is disabled
            Int32 numData = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(oContainer.ItemDataRow != null ? Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oContainer.ItemDataRow["NUM1"]) : string.Empty);
            long lngNum1 = numData;
            // NUM1 is tested for bit 8192; for example NUM1 8200 sets it, since 8200 & 8192 =
            // 8192. A key not listed in RootItemTypes also takes this branch.
            if ((lngNum1 & 8192) == 8192 ||
              m_App.Item.RootItemTypes.Contains("|" + sBookKey + "|") == false)
            {
              // The book key is added to the query string unencoded, followed by the left-menu
              // metric id.
              sUrl = "JoinNowListItems.aspx?ITEMKEY=" + sBookKey + "&METRICID=leftmenu";
            }
          }
        }
      }
      catch (System.Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
      return sUrl;
    }
    #endregion


    #region GetNavigationStep
    /// <summary>
    /// Gets the navigation step based on the book that has been clicked
    /// </summary>
    /// <param name="sBookKey">Book that is clicked</param>
    private JoinNowStep GetNavigationStep(string sBookKey)
    {
      // BookList is returned unless the container check below selects ItemList. A failed lookup or
      // cast also leaves BookList.
      JoinNowStep step = JoinNowStep.BookList;
      //if the book is not a CST based type like favourites and personal documents we have to use the item list
      string sStep = string.Empty;
      IGaltaNiaContainer oContainer = null;
      try
      {
        if (!string.IsNullOrEmpty(sBookKey))
        {
          // The result is cast to a container. Any other item type throws, and the catch returns
          // BookList.
          oContainer = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromKey(sBookKey, m_App);
          if (oContainer != null)
          {
            //Check if JoinNow is disabled
            Int32 numData = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(oContainer.ItemDataRow != null ? Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oContainer.ItemDataRow["NUM1"]) : string.Empty);
            long lngNum1 = numData;
            // Example: NUM1 "8192" gives ItemList. NUM1 "0" gives BookList only when the key is
            // listed in RootItemTypes.
            if ((lngNum1 & 8192) == 8192 ||
              m_App.Item.RootItemTypes.Contains("|" + sBookKey + "|") == false)
            {
              step = JoinNowStep.ItemList; 
            }
          }
        }
      }
      catch (System.Exception ex)
      {
         System.Diagnostics.Trace.Write(ex);
      }
      return step;
    }
    #endregion


    #region NewItemIsShown
    private bool NewItemIsShown(HttpSessionState oSession)
    {
      bool bNewItemIsShown = false;
      if (oSession != null)
      {
         // True for the NewItem step, compared case-insensitively, or after a navigation from the
         // new-case step. A null session gives false.
         bNewItemIsShown = string.Equals(DornenoGlobal.ConvertNullAndTrim(oSession["CurrentStep"]), "NewItem", StringComparison.OrdinalIgnoreCase) || JoinNowGlobal.NavigatedFromNewCaseStep;
      }
      return bNewItemIsShown;
    }

    private bool NewCaseDocumentIsShown(HttpSessionState oSession)
    {
      bool bNewCaseDocumentIsShown = false;
      if (oSession != null)
      {
        // True only for the NewCaseDocument step, compared case-insensitively. A null session
        // gives false.
        bNewCaseDocumentIsShown = string.Equals(DornenoGlobal.ConvertNullAndTrim(oSession["CurrentStep"]), "NewCaseDocument", StringComparison.OrdinalIgnoreCase);
      }
      return bNewCaseDocumentIsShown;
    }
    #endregion


    #region GetSelectionBasedIcon
    /// <summary>
    /// Builds the icon CSS class for a menu item. The first column class and the selected or
    /// unselected prefix follow the item's Selected state. An empty string is returned on failure.
    /// </summary>
    public string GetSelectionBasedIcon(MenuItemTemplateContainer container)
    {
      string sIconClass = string.Empty;
      // The template's data item is cast to MenuItem before any check; a null item returns the
      // empty class.
      MenuItem oMenuItem = (MenuItem)container.DataItem;
      try
      {
        if (oMenuItem != null)
        {
          string sItemKey = DornenoGlobal.FirstUpper(oMenuItem.Value.ToLower());
          // Keeps only the key part before the first '|', so "RECENT|RecentList" is reduced to its
          // RECENT part.
          sItemKey = sItemKey.Split('|')[0];
          // Any AB_ key gets the pending-item icon. Other keys keep only the text before the first
          // '_', so a favorites book key gets the favorites icon.
          if (sItemKey.StartsWith("AB_", StringComparison.CurrentCultureIgnoreCase))
          {
            sItemKey = "Pendingitem";//Pending Items
          }
          else
          {
            sItemKey = sItemKey.Split('_')[0]; //For favorites
          }
          // The five fixed names use their own icon classes directly, without a lookup.
          if (sItemKey.ToUpper() == "PENDINGITEM" ||
            sItemKey.ToUpper() == "RECENT" ||
            sItemKey.ToUpper() == "FAVORITES" ||
            sItemKey.ToUpper() == "FOLDER" ||
            sItemKey.ToUpper() == "DOCUMENT")
          {
            sIconClass = oMenuItem.Selected == true ? string.Format("col_1 joinNowMenuSelected menuSelected{0}Icon", sItemKey) : string.Format("col_1 joinNowMenuNonSelected menuNonSelected{0}Icon", sItemKey);
          }
          else
          {
            // Other keys use their ItemType2 as the image name. A plain CONTAINER type falls back
            // to the key itself.
            string sImageName = DornenoGlobal.FirstUpper(m_App.Item.GetItemType2(sItemKey.ToUpper()).ToLower());
            if (string.Compare(sImageName, "CONTAINER", true) == 0)
            {
              sImageName = sItemKey;
            }
            // When the matching png is not found under the JoinNow theme images, the Document icon
            // is used.
            if (!Common.ImageFileExists(DornenoGlobal.AssembleURL("~/App_Themes/Dorneno/images/JoinNow", sImageName + ".png")))
            {
              sImageName = "Document";
            }
            sIconClass = oMenuItem.Selected == true ? string.Format("col_1 joinNowMenuSelected menuSelected{0}Icon", sImageName) : string.Format("col_1 joinNowMenuNonSelected menuNonSelected{0}Icon", sImageName);
          }
        }
      }
      catch (System.Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
      return sIconClass;
    }
    #endregion


    #region DeleteConfirmMessage
    /// <summary>
    /// The delete confirm message
    /// </summary>
    public string DeleteConfirmMessage
    {
      get
      {
        // The confirmation text is loaded on every access; it is not stored.
        return m_App.LoadString("JOINNOWDELETECONFIRM_MESSAGE");
      }
    }
    #endregion
    #endregion
  }
}
