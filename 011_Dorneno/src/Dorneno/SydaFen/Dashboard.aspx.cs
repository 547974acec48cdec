/*
 * Code-behind for the personal dashboard, which is built on ASP.NET web parts. Each load checks
 * the desktop-editing right. GetSelectedMode then reads the postback event argument, switching
 * into edit mode or rate-limiting add requests, and UpdateDisplayMode hides the settings popup
 * whenever the manager is not in browse mode. The settings menu buttons switch the display mode or
 * restore the default layout. For administrators they can also save the current zones and parts as
 * XML into the global memo DEFAULT_WEBPARTS_CONFIG, through SaveWebparts, AddWebParts and
 * AppendControlSpecificProperties. Tablet users get no settings menu, and their visibility is
 * never changed.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.TorraDex;
using Dorneno.SydaFen;
using Dorneno.EvdaBex;
using System.Xml;
using System.Reflection;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using WAPL = Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
    public class Dashboard : TorraDex.DornenoBasePage
    {
        protected TorraDex.DornenoScriptManager ScriptManager1;
        protected HtmlGenericControl divWebPartSettings;
        protected System.Web.UI.WebControls.Panel popupPlaceHolder;
        protected AjaxControlToolkit.PopupControlExtender mnuWebPartSettings;
        protected System.Web.UI.WebControls.Panel pnlWebPartSettingMenu;
        protected HtmlGenericControl liProductionMode;
        protected System.Web.UI.WebControls.Button btnProductionMode;
        protected System.Web.UI.WebControls.Button btnAddParts;
        protected System.Web.UI.WebControls.Button btnEditParts;
        protected System.Web.UI.WebControls.Button btnDefaultLayout;
        protected HtmlGenericControl liSaveConfiguration;
        protected System.Web.UI.WebControls.Button btnSaveConfiguration;
        /// <summary>
        /// Wraps the WebPartManager; every display-mode change, the default-layout reset and the
        /// zone walk in SaveWebparts go through its Manager.
        /// </summary>
        protected global::WebPartManagerPanel WebPartManagerPanel1;
        protected HtmlInputHidden hdnWindowScrollY;
        protected HtmlInputHidden hdnWindowScrollX;

        /// <summary>
        /// Cached on first use and kept as a plain MasterPage, so both the SPA and the classic
        /// master fit.
        /// </summary>
        private MasterPage m_dm = null;
        private MasterPage MasterPage
        {
            get
            {
                if (m_dm == null) m_dm = this.Master;
                return m_dm;
            }
        }

        // Set the correct master page when the SPA-UI is configured.
        protected override void OnPreInit(EventArgs e)
        {
            if (Dorneno.TorraDex.Common.DornenoApp.Config.IsSpaAllowed(Dorneno.TorraDex.Common.DornenoApp.User.UserName))
            {
                Common.SetWaplMasterPage(this, typeof(TorraDex.DornenoSpaMaster));
            }
            else
            {
                Common.SetWaplMasterPage(this, typeof(Dorneno.TorraDex.DornenoMaster53));
            }
            base.OnPreInit(e);
        }

        /// <summary>
        /// The three client scripts are included only when CommonWeb.IsDuplicateSession reports no
        /// duplicate session for this app.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            if (!CommonWeb.IsDuplicateSession(this.DornenoApp, null))
            {
                Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
                Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
                Common.IncludeJSFile(Page, "Dorneno.TorraDex.Background.js");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The right is validated before GetSelectedMode, so it is checked before any mode
            // change or rate counting.
            DornenoCommon.ValidateFeaturePage(this.DornenoApp, DornenoUser.QuanoBexMenuRights.CANEDITDESKTOP);
            // Called for its side effects; the returned mode name is not used here.
            GetSelectedMode();
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Tablet users never see the settings; for everyone else the popup title and button
            // captions are loaded, and only administrators see Save Configuration.
            if (this.DornenoApp.User.CanViewTabletUI)
            {
                divWebPartSettings.Visible = false;
            }
            else
            {
                popupPlaceHolder.Attributes["title"] = DornenoApp.LoadString("DASHBOARD_SETTINGS");
                LoadWebPartSettingMenuResources();

                if (DornenoApp.User.IsAdminUser())
                {
                    liSaveConfiguration.Visible = true;
                }
            }

            // Only the classic master has a single margin panel to hide; the SPA master is left as
            // it is.
            if (MasterPage is DornenoMaster53)
            {
                (MasterPage as DornenoMaster53).SingleMarginPanel.Visible = false;
            }

            TorraDex.ItemFramesContext.ClearFramesContext();
        }

        private void LoadWebPartSettingMenuResources()
        {
            btnProductionMode.Text = GetResourceObject(string.Empty, "ModeProduction.Text");
            btnAddParts.Text = GetResourceObject(string.Empty, "ModeCatalog.Text");
            btnEditParts.Text = GetResourceObject(string.Empty, "ModeEdit.Text");
            btnDefaultLayout.Text = GetResourceObject(string.Empty, "DefaultButton.Text");
            btnSaveConfiguration.Text = GetResourceObject(string.Empty, "SaveConfiguration.Text");
        }

        #region Private Methods

        protected void OnWebPartSettingMenuButtonClick(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.Button btnMenu = sender as System.Web.UI.WebControls.Button;
            if (btnMenu != null)
            {
                // IDs are compared upper-cased, so the match ignores case; an unknown ID changes
                // nothing but still refreshes visibility.
                switch (btnMenu.ID.ToUpper())
                {
                    case "BTNPRODUCTIONMODE":
                        WebPartManagerPanel1.Manager.DisplayMode = WebPartManager.BrowseDisplayMode;
                        break;
                    case "BTNADDPARTS":
                        WebPartManagerPanel1.Manager.DisplayMode = WebPartManager.CatalogDisplayMode;
                        break;
                    case "BTNEDITPARTS":
                        WebPartManagerPanel1.Manager.DisplayMode = WebPartManager.EditDisplayMode;
                        break;
                    case "BTNDEFAULTLAYOUT":
                        WebPartManagerPanel1.ReturnToDefault();
                        break;
                    case "BTNSAVECONFIGURATION":
                        // Admin rights are checked again here, rather than relying only on
                        // liSaveConfiguration being hidden for other users.
                        if (DornenoApp.User.IsAdminUser())
                        {
                            this.SaveWebparts();
                        }
                        break;
                }

                // Refreshing visibility after the switch keeps the settings popup hidden in
                // catalog or edit mode and shows it again after a return to browse mode.
                this.UpdateDisplayMode();
            }
        }

        public string LastChangedWebPart
        {
            get
            {
                // Falls back to the raw posted hidden field when the panel reports an empty name;
                // the form key is the full unique ID, so it depends on the ctl00, MainContent and
                // WebPartManagerPanel1 naming chain.
                string sLastChagedWebPart = WebPartManagerPanel1.LastChangedWebPart;
                if (sLastChagedWebPart.Length == 0)
                {
                    string strFromReq = Request.Form["ctl00$MainContent$WebPartManagerPanel1$hdnLastChangedWebPart"];
                    if (!string.IsNullOrEmpty(strFromReq))
                    {
                        sLastChagedWebPart = strFromReq;
                    }
                }
                return sLastChagedWebPart;
            }
        }

        public WebPartManager WebPartManager
        {
            get
            {
                return WebPartManagerPanel1.Manager;
            }
        }


        /// <summary>
        /// On postback, an event argument starting with edit:wp switches to edit mode, and an add
        /// argument goes through the rate limit. Any exception is swallowed; for example, when no
        /// event argument is posted, StartsWith throws and both steps are skipped. Visibility is
        /// then updated and the mode is returned with a Mode prefix, for example ModeBrowse.
        /// </summary>
        private string GetSelectedMode()
        {
            try
            {
                if (IsPostBack)
                {
                    string sEventArgument = Request.Form["__EVENTARGUMENT"];
                    string sEventTarget = Request.Form["__EVENTTARGET"];
                    if (sEventArgument.StartsWith("edit:wp"))
                    {
                        WebPartManagerPanel1.Manager.DisplayMode = WebPartManager.EditDisplayMode;
                    }
                    RateLimitAddParts(sEventArgument);
                }
            }
            catch
            {
            }
            UpdateDisplayMode();
            return "Mode" + WebPartManagerPanel1.Manager.DisplayMode.Name;
        }

        /// <summary>
        /// Counts add requests per user name in an expiring cache entry, and each accepted request
        /// rewrites that entry with a fresh 30-second absolute expiry. Starting from a count of 0,
        /// the counts 0 to 3 pass and become 1 to 4, so four adds go through and the fifth inside
        /// the window gets a 429. Rejected requests do not renew the entry, so the window closes 30
        /// seconds after the last accepted add.
        /// </summary>
        private void RateLimitAddParts(string sEventArgument)
        {
            if (string.Compare(sEventArgument, "add", true) == 0)
            {
                // Rate limit the amount of changes to the portal's dashboard to prevent aggressive web part changes.
                int maxChanges = 3;
                string key = $"ADDPARTS_{DornenoApp.User.UserName}";

                var changes = DornenoGlobal.ConvertNullToInt32(DornenoApp.Cache.ExpiringCache[key]);
                if (changes <= maxChanges)
                {
                    DornenoApp.Cache.ExpiringCache.Insert(key, changes + 1, null, DateTime.Now.AddSeconds(30), System.Web.Caching.Cache.NoSlidingExpiration);
                }
                else
                {
                    // Too many changes to the dashboard configuration, return error
                    HttpContext.Current.Response.Clear();
                    // The response is cleared, given the 429 status and a plain message, and
                    // ended, so the page does not render.
                    HttpContext.Current.Response.StatusCode = 429; // Too many requests
                    HttpContext.Current.Response.Write("Too many requests, Please wait for some time.");
                    HttpContext.Current.Response.End();
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
            }
        }

        /// <summary>
        /// Browse mode shows the settings popup and div; catalog, edit or any other mode hides
        /// both.
        /// </summary>
        private void UpdateDisplayMode()
        {
            // Do not change the UI when using TabletUI
            if (!DornenoApp.User.CanViewTabletUI)
            {
                bool IsUserWantToMoveWebParts = (!(WebPartManagerPanel1.Manager.DisplayMode == WebPartManager.BrowseDisplayMode));

                popupPlaceHolder.Visible = !IsUserWantToMoveWebParts;
                divWebPartSettings.Visible = !IsUserWantToMoveWebParts;
            }
        }

        /// <summary>
        /// Reads local resources for an empty class name and global ones otherwise. Non-empty
        /// values that are not app-relative paths starting with ~/ go through ReplaceCustomNames
        /// for the user's language, while paths are returned unchanged. If the lookup or the
        /// replacement throws, the value held at that point is returned.
        /// </summary>
        private string GetResourceObject(string sClassName, string sResourceKey)
        {
            string sResourceValue = string.Empty;
            try
            {
                if (sClassName.Length == 0)
                {
                    sResourceValue = (string)GetLocalResourceObject(sResourceKey);
                }
                else
                {
                    sResourceValue = (string)GetGlobalResourceObject(sClassName, sResourceKey);
                }
                if (sResourceValue.Length > 0 && !sResourceValue.StartsWith("~/"))
                {
                    DornenoApp.AppId = "MIDETEC";
                    sResourceValue = DornenoApp.ReplaceCustomNames(sResourceValue, DornenoApp.User.Language);
                }
            }
            catch
            {
            }
            return sResourceValue;
        }

        /// <summary>
        /// Produces Configuration &gt; WebPartZone (ID) &gt; WebPart (ID, URL, Title and any
        /// non-empty listed properties); with no zones nothing is stored, and an exception before
        /// SetGlobalMemo leaves the stored configuration as it was.
        /// </summary>
        private void SaveWebparts()
        {
            XmlDocument xdConfig = new XmlDocument();
            XmlNode xnConfig = xdConfig.AppendChild(xdConfig.CreateElement("Configuration"));
            try
            {
                WebPartZoneCollection zones = this.WebPartManagerPanel1.Manager.Zones;

                if (zones != null && zones.Count > 0)
                {
                    XmlAttribute xaZone;
                    XmlNode xnZone;
                    string sConfig;

                    foreach (WebPartZone wpz in zones)
                    {
                        xnZone = xdConfig.CreateElement("WebPartZone");
                        xaZone = xdConfig.CreateAttribute("ID");
                        xaZone.Value = wpz.ID;
                        xnZone.Attributes.Append(xaZone);

                        // AddWebParts catches its own errors, so a zone whose parts failed midway
                        // is still appended with the parts built so far.
                        this.AddWebParts(xdConfig, xnZone, wpz);

                        xnConfig.AppendChild(xnZone);
                    }
                    sConfig = xdConfig.InnerXml;
                    this.DornenoApp.Config.SetGlobalMemo("DEFAULT_WEBPARTS_CONFIG", sConfig);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void AddWebParts(XmlDocument xd, XmlNode xnZone, WebPartZone wpz)
        {

            try
            {
                WebPartCollection wpc = wpz.WebParts;

                if (wpc != null && wpc.Count > 0)
                {
                    XmlNode xnPart;
                    XmlAttribute xaPart;
                    string sUrl = string.Empty;
                    foreach (WebPart wp in wpc)
                    {
                        xnPart = xd.CreateElement("WebPart");
                        xaPart = xd.CreateAttribute("ID");
                        xaPart.Value = wp.ID;
                        xnPart.Attributes.Append(xaPart);

                        xaPart = xd.CreateAttribute("URL");
                        sUrl = wp.WebBrowsableObject.ToString();
                        // The URL comes from the type name of the part's browsable object: for
                        // ASP.decosparts_news_ascx, stripping the prefix and turning underscores
                        // into dots gives news.ascx.
                        sUrl = sUrl.Replace("ASP.decosparts_", string.Empty).Replace("_", ".");
                        xaPart.Value = sUrl;
                        xnPart.Attributes.Append(xaPart);

                        xaPart = xd.CreateAttribute("Title");
                        xaPart.Value = wp.Title;
                        xnPart.Attributes.Append(xaPart);

                        AppendControlSpecificProperties(xd, xnPart, wp);

                        xnZone.AppendChild(xnPart);

                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

        }

        private void AppendControlSpecificProperties(XmlDocument xd, XmlNode xnPart, WebPart wp)
        {
            // Properties are read by name from the part's first child control; each name gets its
            // own try, so a failing read drops only that attribute, and empty values get no
            // attribute.
            string[] arrProperties = "ShowMenu|MaxColumns|MaxRows|SelectedItemKey|ShowLimitedEntryOnly|SelectedParentKey|Reportkey|DornenoMode|URL|LimitedEntry|LastPubDate|MaxRows|TotalItems".Split('|');

            if (arrProperties != null && arrProperties.Length > 0)
            {
                string sPropValue;
                XmlAttribute xaPart;
                foreach (string sPropName in arrProperties)
                {
                    try
                    {
                        sPropValue = DornenoGlobal.ConvertNullAndTrim(GetProperty(wp.Controls[0], sPropName));
                        if (!string.IsNullOrEmpty(sPropValue))
                        {
                            // Strip the user name in selection keys
                            if ("|SELECTEDITEMKEY|SELECTEDPARENTKEY|".IndexOf("|" + sPropName.ToUpper() + "|") >= 0)
                            {
                                // Only SelectedItemKey and SelectedParentKey, matched
                                // case-insensitively between pipes, have the saving user's name
                                // replaced by %USER%, so the stored default is not tied to that
                                // account.
                                sPropValue = sPropValue.Replace(DornenoApp.User.UserName, "%USER%");
                            }
                            xaPart = xd.CreateAttribute(sPropName);
                            xaPart.Value = sPropValue;
                            xnPart.Attributes.Append(xaPart);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the property by reflection; a missing property or a throwing getter yields null.
        /// </summary>
        private object GetProperty(object obj, string sPropName)
        {
            try
            {
                return obj.GetType().InvokeMember(sPropName, BindingFlags.GetProperty, null, obj, null);
            }
            catch (Exception)
            {
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Both messages are JS-encoded and quoted so they can be placed directly in client script.
        /// </summary>
        protected string SaveConfigurationMsg
        {
            get
            {
                return DornenoGlobal.JSEncodeQuoted(GetResourceObject(string.Empty, "SaveConfiguration.Msg"));
            }
        }

        protected string ConfirmDefaultLayout
        {
            get
            {
                return DornenoGlobal.JSEncodeQuoted(GetResourceObject(string.Empty, "DefaultButton.ConfirmationMessage"));
            }
        }

    }
}
