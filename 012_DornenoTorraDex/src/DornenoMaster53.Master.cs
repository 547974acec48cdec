using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Newtonsoft.Json.Linq;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// This is the master page of the application.
    /// Most ASPX pages are hosted in this master page of the application.
    /// Contains functions for event handling.
    /// If any specific changes are required for a particular ASPX page, those can be controlled from the @page property 
    /// in the specific ASPX page.Refer Default.aspx for Master file content attribute in the page and see 
    /// the master page button click event.
    /// </summary>
    public partial class DornenoMaster53 : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Every request of this master page works on the shared application instance taken from
        /// Common when the page object is created.
        /// </summary>
        private App app = Common.DornenoApp;

        public static string CacheManifestAttribute
        {
            get
            {
                return DornenoBasePage.CacheManifestAttribute;
            }
        }

        /// <summary>
        /// Builds the page head and the navigation frame. Any exception is written to the trace and
        /// swallowed, so a failing step leaves the page rendered with the steps before it only.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            try
            {
                base.OnInit(e);

                if (app.Config.UserlaneElearningEnabled)
                {
                    Common.IncludeJSFile(this.Page, "JoinUserlane.js");

                    string sJoinUserCustomerName = app.Config.License.CompanyName;
                    // Settings for the Userlane start call. The text zoom level goes in as a
                    // string and the DLL version is included too.
                    JObject jObject = new JObject();
                    jObject.Add("JoinUserCustomerName", sJoinUserCustomerName);
                    jObject.Add("JoinUserLanguage", app.User.Language);
                    jObject.Add("ZoomLevel", app.User.PreferredTextSize.ToString());

                    jObject.Add("JoinVersion", app.Config.DllVersion);

                    // The user key and property ID go through JSEncodeQuoted so they reach the
                    // start call as quoted JavaScript strings; the settings object is added as raw
                    // JSON.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "InitJoinUserLane", "InitJoinUserLane("
                        + DornenoGlobal.JSEncodeQuoted(app.User.UserItemKey)
                        + ", " + DornenoGlobal.JSEncodeQuoted(app.Config.UserlanePropertyID)
                        + ", " + jObject.ToString() + ");", true);
                }

                Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.WebApp.js");
                Common.IncludeJSFile(this.Page, "aspx.search.js");
                Common.IncludeJSFile(this.Page, "jquery.toast.min.js");
                Common.IncludeJSFile(this.Page, "jquery.tooltip.js");
                if (app.Config.JoniAiEnabled)
                {
                    string preferedLanguage = DornenoGlobal.GetCookie("D5LanguageSet", false);
                    // A language cookie that differs from the user's language is dropped, so null
                    // is passed and the chat assistant picks the language itself.
                    if (preferedLanguage != null && preferedLanguage != app.User.Language)
                        preferedLanguage = null; // the specified cooke-language is not in line with the actual browser-languge, let Joni-Ai determine the language

                    Common.IncludeJSFile(this.Page, "JoinAI.js");
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "SetJoniChatOrigin", "setJoniChatOrigin(" + DornenoGlobal.JSEncodeQuoted(app.Config.JoniAiWebsite) + "); " +
                        "languageWasSet(" + DornenoGlobal.JSEncodeQuoted(preferedLanguage) + ");", true);
                }

                // Ordinal, case-sensitive match, so only the exact lower-case name
                // "unexpectederror.aspx" counts as the error page.
                bool bPageHasError = string.Compare(CommonShared.WebPageName, "unexpectederror.aspx") == 0;

                // The error page and the tablet UI both hide the header. The single margin panel
                // stays visible only on the error page.
                if (bPageHasError || app.User.CanViewTabletUI)
                {
                    headercontent.Visible = false;
                    // when error occurs hide the panel
                    pnlSingleMargin.Visible = bPageHasError;
                }
                else
                {
                    if( app.Config.EnableNotifications )
                    {
                        // With SignalR the hub scripts push the count; otherwise the client starts
                        // its own notification count.
                        if (Config.UseSignalR(HttpContext.Current))
                        {
                            Common.IncludeJSFile(this.Page, "jquery.signalR-2.4.1.js");
                            Common.IncludeJSFile(this.Page, "signalr/hubs");
                            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.NotificationHub.js");
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "InitNotificationCount", "InitNotificationCount();", true);
                        }
                    }
                    else
                    {
                        nm.Visible = false;
                    }
                    // The menu texts must be loaded before the visibility checks, because
                    // LoadNavigationBarResource may hide liEmail and VerifyMenuItemsVisibility may
                    // hide it again or hide mnuPendingItems.
                    txtGlobalFilterText.Visible = app.Config.EnableGlobalSearchBox;
                    LoadNavigationBarResource();
                    VerifyMenuItemsVisibility();

                    // When showing the login page, no navigation menu must be show.
                    String sAspxPage = CommonShared.AspxPageName;
                    // The match ignores case. On the policy page and member.aspx the navigation
                    // menu is hidden.
                    divNavigationMenu.Visible = (String.Compare(sAspxPage, "decosacceptpolicy.aspx", true) != 0) && (String.Compare(sAspxPage, "member.aspx", true) != 0);

                    String sClickCode = "ValidateClick(this, event, 'PendingItems.aspx', true);";
                    // In frame mode the pending items link opens the active root of the user in
                    // Main.aspx.
                    if (app.User.ShowPendingTaskInFrameMode)
                    {
                        sClickCode = "ValidateClick(this, event, 'Main.aspx?MENUCAT=AB_ROOT&PARENTKEY=AB_ACTIVE_" + app.User.UserKey18 + "&FASTMENU=1', true);";
                    }
                    else if( mnuPendingItems.Visible ) // Note: it is false for external users
                    {
                        // This relies on VerifyMenuItemsVisibility having already run: for
                        // external users mnuPendingItems is hidden, so the redirect URL is not set
                        // for them.
                        hlPendingItems.NavigateUrl = CommonShared.PendingItemsRedirectUrl;
                    }
                    hlPendingItems.Attributes.Add("onclick", sClickCode);
                }
                // Runs for every page, also the error page and the tablet UI, outside the branch
                // above.
                VerifyNewCaseButtonVisibility();

                // Configured but not in use means the search falls back to the database; the user
                // is warned with a toast.
                if ( app.Config.ExternalSearchEngineConfigured && !app.Config.UseExternalSearchEngine )
                {
                    // The key is a new GUID on every call, so this registration is never filtered
                    // out as a duplicate.
                    Page.ClientScript.RegisterStartupScript(
                        this.Page.GetType(), "toast_" + Guid.NewGuid().ToString(),
                        "showExternalSearchFallBackWarning(" + DornenoGlobal.JSEncodeQuoted(app.LoadString("FALLBACK_DB_AS_SEARCH_ENGINE_SERVICE_ERROR")) + ");", true);
                }

                Common.AddWebFonts(Head1);
            }
            catch (Exception oEx)
            {
                System.Diagnostics.Trace.WriteLine(oEx);
            }
        }

        /// <summary>
        /// Only the pending items page shows the New Case button, and only when the user may add to
        /// the case root book. Errors are traced, and the button keeps its markup default.
        /// </summary>
        private void VerifyNewCaseButtonVisibility()
        {
            try
            {
                // There is only one page that has NewCase function:
                if ( HttpContext.Current.Request.Path.ToLower().Contains("pendingitems.aspx") )
                {
                    IGaltaNia oIGaltaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(app.Config.ZtcRootBookKey, app, "CONTAINER");
                    if (oIGaltaNia != null && oIGaltaNia.Rights.MayAdd)
                    {
                        btnNewCase.Visible = true;
                        dvnewcasecontainer.Visible = true;
                        btnNewCase.Value = app.LoadString("JOINNOWNEWITEMCASE");
                        // The quoted root book key is passed with the button itself to
                        // ShowNewCaseWindow.
                        String sClick = "{return ShowNewCaseWindow(" + DornenoGlobal.JSEncodeQuoted(app.Config.ZtcRootBookKey) + ",this);}";
                        btnNewCase.Attributes.Add("onclick", sClick);
                    }
                }
            }
            catch(Exception oEx)
            {
                System.Diagnostics.Trace.WriteLine(oEx);
            }
        }

        /// <summary>
        /// Verifies visibility of the menu items based on the user rights for the special containers.
        /// The menu items are Dashboard, PendingItems, MyDocuments, Administration, Favorites and Email.
        /// </summary>
        private void VerifyMenuItemsVisibility()
        {
            // If the system is configured for no private document books 
            if (!app.Config.HasPersonalDocumentBooks)
            {
                // Then make MyDocuments invisible
                liMyDocuments.Visible = false;
            }

            // This reads app.User before the null check below, so a null user throws here.
            if (app.User.Mode == DornenoUser.UserMode.External)
            {
                // Hide pending items menu for external users
                mnuPendingItems.Visible = false;
            }

            // The checks on the special containers are only done for a user with a user item;
            // otherwise these menu items keep their markup visibility.
            if ((app.User != null) && (app.User.UserItem != null))
            {
                //// MyDirectRights for Email
                GaltaNiaContainer emailContainer = new GaltaNiaContainer("EMAIL", app);
                // The email entry is hidden here without any view right, and also by
                // LoadNavigationBarResource when the user has no email item key.
                if ((emailContainer != null) && (!(emailContainer as GaltaNia.GaltaNia).Rights.MayView))
                {
                    liEmail.Visible = false;
                }

                //// Rights for the special containers like Administration, Favorites and Dashboard.
                DornenoRights oDornenoRights = new DornenoRights(app);

                //// Rights for Beheer(Aministration menu)
                liAdministration.Visible = oDornenoRights.CalculateRightsForSpecialContainer("BEHEERMENU") != DornenoRightsSet.None;

                //// Rights for Favorites
                mnuFavorites.Visible = oDornenoRights.CalculateRightsForSpecialContainer("FAVORITES") != DornenoRightsSet.None;

                //// Rights for Overview
                mnuDefault.Visible = oDornenoRights.CalculateRightsForSpecialContainer("DASHBOARD") != DornenoRightsSet.None;
            }
        }

        /// <summary>
        /// Loads the texts and the click handlers of the navigation bar.
        /// </summary>
        private void LoadNavigationBarResource()
        {
            try
            {
                // The "~/" prefix is stripped so the start page is passed to ValidateClick as a
                // relative URL.
                btnHome.Attributes.Add("onClick", "ValidateClick(this, event, " + DornenoGlobal.JSEncodeQuoted(app.User.DefaultStartupPage.Replace("~/", string.Empty)) + ", true)");
                hlDefault.Text = app.LoadString("MENU_DASHBOARD");
                hlPendingItems.Text = app.LoadString("MENU_PENDINGITEMS").ToUpper();
                btnItems.Text = app.LoadString("MENU_REGISTRATION");
                btnFavorites.Text = app.LoadString("MENU_FAVORITE");
                lblMore.Text = app.LoadString("MENU_MORE");
                btnOverview.Value = app.LoadString("LS_MODULE_OVERVIEW");
                btnMyDocuments.Value = app.LoadString("SUBMENU_MYDOCUMENT");
                btnAdministration.Value = app.LoadString("SUBMENU_ADMINISTRATION");
                btnManagementReports.Value = app.LoadString("AUDIT_MANAGEMENTOVERVIEWS");

                if (app.Config.ShowFeedbackOption)
                {
                    liFeedbackOption.Visible = true;
                    liFeedbackOption.Attributes["title"] = app.LoadString("SUBMENU_FEEDBACK");
                }

                // Management reports need a case root book and must be enabled
                if (app.Config.ZtcRootBookKey.Length == 0)
                {
                    btnManagementReports.Visible = false;
                }
                if (!app.Config.EnableZtcManagmentReports)
                {
                    btnManagementReports.Visible = false;
                }

                btnEmail.Value = app.LoadString("EDITFORMBUTTON_EMAIL");
                txtGlobalFilterText.Attributes.Add("placeholder", app.LoadString("PENDINGITEM_LIST_SEARCH_WATERMARKTEXT"));
                txtGlobalFilterText.ToolTip = app.LoadString("GLOBAL_SEARCH_TOOLTIP");

                // The book key is URL-encoded first and then JS-encoded, because it sits inside a
                // quoted URL in JavaScript.
                btnMyDocuments.Attributes.Add("onclick", string.Format("HideMoreMenuPopup();ValidateClick(this, event,'Main.aspx?MENUCAT=ONDERHOUDMENU&PARENTKEY={0}&FASTMENU=1', true);",
                    DornenoGlobal.JSEncode(HttpUtility.UrlEncode(app.User.PersonalBookKey()))));

                string sEmailItemKey = string.Empty;
                if (app.User.UserItem != null)
                {
                    sEmailItemKey = app.User.UserItem.EmailItemKey;
                }

                // Without an email item key the email menu entry is hidden and no click handler is
                // set.
                if (string.IsNullOrEmpty(sEmailItemKey))
                {
                    liEmail.Visible = false;
                }
                else
                {
                    btnEmail.Attributes.Add("onclick", string.Format("HideMoreMenuPopup();TrackMainNavigation(this);return NavigateToUrl('Main.aspx?MENUCAT=EMAIL&PARENTKEY={0}&FASTMENU=1');",
                        DornenoGlobal.JSEncode(HttpUtility.UrlEncode(sEmailItemKey))));
                }
            }
            catch (Exception oEx)
            {
                System.Diagnostics.Trace.WriteLine(oEx);
            }
        }

        /// <summary>
        /// Gets the singleMarginPanel in Master53.Master page.
        /// </summary>
        /// <value>The single margin panel.</value>
        public Panel SingleMarginPanel
        {
            get
            {
                return pnlSingleMargin;
            }
        }

        public string GlobalFilterTextBoxClientId
        {
            get
            {
                return txtGlobalFilterText.ClientID;
            }
        }

        /// <summary>
        /// Gets the ASP WAP L DLL version.
        /// </summary>
        /// <returns></returns>
        private string GetDLLVersion()
        {
            string sVersion = string.Empty;
            try
            {
                PropertyInfo oPropertyInfo = app.Config.GetType().GetProperty("DllVersion");
                if (oPropertyInfo != null)
                {
                    object oValue = oPropertyInfo.GetValue(app.Config, null);
                    if (oValue != null && oValue is string)
                        sVersion = oValue as string;
                }
            }
            catch (Exception oEx)
            {
                System.Diagnostics.Trace.Write(oEx);
            }

            return sVersion;
        }

        /// <summary>
        /// Handles the Load event of the Page control.
        /// This is used to change the body overflow style to none to avoid double vertical scrolling in pendingitems
        /// and to hide the vertical and horizontal scrollbar for main page.
        /// This event occurs on any ASPX page loads.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //// Add the event handlers explictly with the master body in desktop and mobile maintenance.
            Master53Body.Attributes.Add("onload", "OnLoadMasterPage()");
            Master53Body.Attributes.Add("onunload", string.Empty);

            string sAspxFilename = CommonShared.AspxPageName;

            //// For pendingitems the state is kept on itemload
            if (!(sAspxFilename == "decospendingitem.aspx" && app.User.ShowPendingTaskInFrameMode))
            {
                Common.SetZoom(Page);
            }

            // Main.aspx hides the body scroll bars so only the inner frames scroll. The pending
            // item page clears the overflow styles so its own content scrolls.
            switch (sAspxFilename)
            {
                case "main.aspx":
                    // Body - no scroll bar must be shown in frameset, the scroll bar are for inner frames
                    Master53Body.Style.Add(HtmlTextWriterStyle.Overflow, "hidden");
                    break;
                case "decospendingitem.aspx":
                    // PendingItem- when there is more objects in pending task window then the vertical chunk yoke should be shown on Pendingitem.
                    Master53Body.Style.Add(HtmlTextWriterStyle.OverflowY, "");
                    Master53Body.Style.Add(
                        HtmlTextWriterStyle.OverflowX, string.Empty);
                    Master53Body.Style.Add(HtmlTextWriterStyle.Overflow, string.Empty);
                    break;
            }

            // On search.aspx the header filter box is hidden unless the small global search box
            // feature is on. On every other page it is filled with the current filter token.
            if (String.Compare(sAspxFilename, "search.aspx", true) == 0 && !Common.DornenoApp.Config.FeatureEnabled(Feature.SmallGlobalSearchbox, null))
                this.liFilterBox.Visible = false;
            else
            {
                //// Get the current filtertext value in the Search Text Box.
                this.liFilterBox.Visible = true;
                string sCurrentToken = Common.ProcessGlobalFilter(Page);
                this.txtGlobalFilterText.Text = sCurrentToken;
                SetGlobalFilterTextBoxProperties();
            }

            // The title is HTML-encoded before it goes into the literal.
            litPageTitle.Text = DornenoGlobal.HtmlEncode(app.Config.AppTitleLong);
        }


        #region Filter

        /// <summary>
        /// If the UseExternalSearchEngine flag is true, an autocompleteExtender is associated with the globalfiltertextbox
        /// Otherwise, associated attributes would be setted with the help of ASPX.Search.js
        /// </summary>
        private void SetGlobalFilterTextBoxProperties()
        {
            try
            {
                txtGlobalFilterText.Attributes.Add("onmouseup", "return ClearGlobalFilterOnEmpty(event);");
                if (this.app.Config.UseExternalSearchEngine)
                {
                    //Setting autocompleteextender control property
                    this.acetxtGlobalFilterText.CompletionInterval = 10;
                    this.acetxtGlobalFilterText.FirstRowSelected = false;
                    this.acetxtGlobalFilterText.ServicePath = "WebServices/BackgroundService.asmx";
                    this.acetxtGlobalFilterText.ServiceMethod = "WebSvcGetExternalSearchEngineSuggestions";
                    this.acetxtGlobalFilterText.MinimumPrefixLength = 2;
                    this.acetxtGlobalFilterText.CompletionListCssClass = "autocomplete_completionListElement";
                    this.acetxtGlobalFilterText.CompletionListItemCssClass = "autocomplete_listItem";
                    this.acetxtGlobalFilterText.CompletionListHighlightedItemCssClass = "autocomplete_highlightedListItem";
                    this.acetxtGlobalFilterText.UseContextKey = true;
                    this.acetxtGlobalFilterText.OnClientItemSelected = "searchselectedItem";
                }
                else
                {
                    this.acetxtGlobalFilterText.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                this.Trace.Write(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Handles the PreRender event of the Page control.
        /// This is used to highlight the menu category of the selected page.
        /// Event occurs on any ASPX page loading.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            string sCurrAspxFullName = HttpContext.Current.Request.Path;

            // Reduces the request path to the bare page name without ".aspx"; for example
            // "/app/Dashboard.aspx" becomes "Dashboard".
            if (sCurrAspxFullName.IndexOf('/') >= 0)
            {
                sCurrAspxFullName = sCurrAspxFullName.Substring(sCurrAspxFullName.LastIndexOf('/') + 1).Replace(".aspx", "");
            }

            if (string.Compare(sCurrAspxFullName, "Main", true) == 0)
            {
                // On Main.aspx the active menu category decides which menu entry is marked as
                // selected.
                switch (Common.ActiveMenuCategory)
                {
                    case "ONDERHOUDMENU":
                        this.btnItems.CssClass += " selectedtext";
                        break;
                    case "FAVORITES":
                        this.btnFavorites.CssClass += " selectedtext";
                        break;
                    case "AB_ROOT":
                        hlPendingItems.CssClass += " selectedtext";
                        break;
                }
            }
            else
            {
                // Other pages are matched to a hyperlink named "hl" plus the page name, with
                // Dashboard mapped to Default; for example "Dashboard" gives "hlDefault".
                string sHyperlinkId = "hl" + sCurrAspxFullName.Replace("Dashboard", "Default").Replace(".aspx", "");

                HyperLink oLink = this.FindControl(sHyperlinkId) as HyperLink;

                // on some pages the breadcrumbs are fired with other names then the actual page does contain
                // in course, these are small errors made in the development
                if (oLink == null && string.Compare(sHyperlinkId, "hlDornenoPendingItem", true) == 0)
                    oLink = this.FindControl(hlPendingItems.ID) as HyperLink;

                if (oLink != null)
                    oLink.CssClass += " selectedtext";
            }

            divJoinAI.Visible = app.Config.JoniAiEnabled;
        }

        protected string CustomMoreMenuItems
        {
            get
            {
                // Pickup more menu from configuration
                try
                {
                    // The cache is per language because the menu texts are in the user's language.
                    // An empty string is cached too, so an empty menu is not built again.
                    string sCacheKey = "MOREMENUITEMS-" + app.User.Language;
                    string sMenuItemTag = app.Cache.ExpiringCache[sCacheKey] as string;
                    if (sMenuItemTag == null)
                    {
                        sMenuItemTag = string.Empty;
                        List<CustomMenuItem> oCustomMenuItems = new List<CustomMenuItem>();
                        oCustomMenuItems = CommonShared.GetCustomMenuItems(app, "MOREMENU");
                        if (oCustomMenuItems != null && oCustomMenuItems.Count > 0)
                        {
                            string sMenuItemFormat = "<li id=\"li{0}\" class=\"submenu-item\"><input type=\"button\" id = \"btn{0}\" value=\"{1}\" class=\"menubutton\" onclick=\"HideMoreMenuPopup(); {2} \"/></li>";
                            foreach (CustomMenuItem oItem in oCustomMenuItems)
                            {
                                // The URL goes through JSEncodeQuoted. Id and Text go into the
                                // markup unchanged, and Text must have an entry for the lower-case
                                // user language, or the lookup throws and an empty string is
                                // returned.
                                string sClick = string.Format(oItem.NewWindow ? "window.open({0});" : "ValidateClick(this, event, {0}, true);", DornenoGlobal.JSEncodeQuoted(oItem.Url));
                                sMenuItemTag += string.Format(sMenuItemFormat, oItem.Id, oItem.Text[app.User.Language.ToLower()], sClick);
                            }
                        }
                        app.Cache.ExpiringCache.Insert(sCacheKey, sMenuItemTag);
                    }
                    return sMenuItemTag;
                }
                catch (Exception oEx)
                {
                    System.Diagnostics.Trace.WriteLine(oEx);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Called when [menu click] - to handle clicks from the controls in the dashboard used by theme0.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnMenuClick(object sender, EventArgs e)
        {
            try
            {
                // On the dashboard, menu clicks are ignored while the web part manager is in any
                // mode other than browse, for example during editing.
                if (string.Compare(CommonShared.WebPageName, "dashboard.aspx") == 0)
                {
                    WebPartManager oWpm = WebPartManager.GetCurrentWebPartManager(this.Page);
                    if (oWpm != null && oWpm.DisplayMode != WebPartManager.BrowseDisplayMode)
                        return;
                }

                Button oBtn = sender as Button;
                if (oBtn != null)
                {
                    Common.MenuRedirect(app, oBtn.ID);
                }
            }
            catch (Exception oEx)
            {
                System.Diagnostics.Trace.Write(oEx);
            }
        }

        /// <summary>
        /// Called when [LinkButton menu click] - to handle the clicks from the controls in the home-page.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void lnkbtnMenuClick(object sender, EventArgs e)
        {
            LinkButton oBtn = sender as LinkButton;
            if (oBtn != null)
            {
                Common.MenuRedirect(app, oBtn.ID);
            }
        }
    }
}
