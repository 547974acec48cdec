/*
 * Sets up a full-text search page: anonymous users are sent to the login page, and the rest get a
 * set of iframes (search criteria, visualizations, results) that all receive the same
 * SessionStateKey in their query strings. Page_Load reuses a key from a cancel round-trip or
 * creates a new one. If a Query parameter arrives on first load, it is stored as a user variable
 * and the search is started from client script. Whether the visualization and result frames get a
 * source depends on the user's tablet UI capability and the engine type, and clicks in the
 * master's button menu switch the selected search mode.
 */
using System;

namespace Dorneno.SydaFen
{
    #region Using ...
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Dorneno.EvdaBex;
    using Dorneno.EvdaBex.Ztc;
    using Dorneno.DornenoApp;
    using static Dorneno.DornenoApp.SearchEngine;
    using Dorneno.TorraDex;
    using Dorneno.TorraDex.EditFormControls;
    #endregion

    public class DornenoFullTextPage : DornenoBasePage
    {
        #region Variables ...
        string m_sSessionStateKey = string.Empty;
        /// <summary>
        /// Cache for the MasterPage property; null until the property is first read.
        /// </summary>
        private DornenoMaster53 m_dm;
        #endregion

        #region Controls ...
        protected DornenoScriptManager ScriptManager1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl frSearchCriteria;
        protected System.Web.UI.HtmlControls.HtmlTable tblResults;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdResultsLeft;
        protected System.Web.UI.HtmlControls.HtmlGenericControl frVisualizations;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdResultsRight;
        protected System.Web.UI.HtmlControls.HtmlGenericControl frSearchResults;
        #endregion
        
        #region Overrides ...
        protected override void OnPreInit(EventArgs e)
        {
            // The master page can only be swapped during PreInit, so it is set here before the
            // base handler runs.
            Common.SetWaplMasterPage(this, typeof(Dorneno.TorraDex.DornenoMaster53));
            base.OnPreInit(e);
        }
        #endregion

        #region Event handling ...
        protected void Page_Init(object sender, EventArgs e)
        {
            // Registered during Init, ahead of Page_Load, which adds onload attributes and a
            // startup script that call client functions by name.
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.FullText.js");
            Common.AddWebFonts(this.Header);
        }
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.User.Identity.IsAuthenticated)
            {
                // With endResponse true the response is ended here, so no frame setup runs for
                // anonymous users.
                Response.Redirect("~/Login.aspx", true);
                return;
            }

            // A missing CancelId becomes an empty string, so the Length test below is safe; the
            // value is passed through SQLStrip before it goes into a frame URL.
            string sCancelId = DornenoGlobal.SQLStrip(DornenoGlobal.ConvertNullAndTrim(Request.QueryString["CancelId"]));
            string sSessionStateKey = string.Empty;
            // The key is reused only on a first request whose referrer path contains
            // "cancelpostback.html?" in any case. For example, CancelId=abc with a referrer of
            // /CancelPostBack.html?x=1 gives the key abc and the criteria URL
            // FullTextSearchCriteria.aspx?Cancel=1&SessionStateKey=abc. Postbacks and other
            // referrers get a fresh key.
            if (sCancelId.Length > 0 && !IsPostBack && Request.UrlReferrer != null && Request.UrlReferrer.PathAndQuery.ToLower().IndexOf("cancelpostback.html?") >= 0)
            {
                sSessionStateKey = sCancelId;
                frSearchCriteria.Attributes["src"] = "FullTextSearchCriteria.aspx?Cancel=1&SessionStateKey=" + sCancelId;
            }
            else
            {
                // Create new SessionStateKey ...
                sSessionStateKey = DornenoGlobal.DornenoGetUID();

                // Open the search criteria ...
                frSearchCriteria.Attributes["src"] = "FullTextSearchCriteria.aspx?SessionStateKey=" + sSessionStateKey;

                string sQuery = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["Query"]);
                // The query is used only on the initial GET. It forces simple search mode, saves
                // the text as the FullTextQuery user variable and schedules StartFullTextSearch
                // for 1000 ms later with the criteria frame's client id and form name.
                if (sQuery.Length > 0 && !IsPostBack)
                {
                    Dorneno.TorraDex.Common.SetSelectedSearchMode(Dorneno.TorraDex.Common.SearchMode.SimpleDatabaseSearch);

                    this.DornenoApp.User.SetUserVar("FullTextQuery", sQuery);

                    Page.ClientScript.RegisterClientScriptBlock(typeof(Common), "startsearch",
                        "setTimeout(\"StartFullTextSearch(" + DornenoGlobal.JSEncodeQuoted(frSearchCriteria.ClientID) + ", 'frmSearchCriteria')\",1000);",
                        true);
                }
            }

            App oDornenoApp = this.DornenoApp;
            // Both conditions must hold: no tablet UI and an engine other than the file-system
            // engine. Otherwise the visualization and result frames get no src from this page.
            bool bIsFullTextSearchFrameVisible = (!oDornenoApp.User.CanViewTabletUI && oDornenoApp.SearchEngine.EngineType != SearchEngineType.FileSystemSearchEngine);
            if (bIsFullTextSearchFrameVisible)
            {
                // Open the visualization tool ...
                frVisualizations.Attributes["src"] = "VisualizationsPage.aspx?SessionStateKey=" + sSessionStateKey;
                // Open the result panel ...
                frSearchResults.Attributes["src"] = "SearchResults.aspx?SessionStateKey=" + sSessionStateKey;
            }
            
            // Load the button bar ...
            LoadButtonBar();
            // Synchronize searchengine user language with portal user language ...
            SyncUserLanguage();
            // Indicate in the menu which mode is active ...
            SetSelectedButton();
            // Register client events ...
            frSearchCriteria.Attributes.Add("onload", "AdjustFullTextFrameHeight(" + DornenoGlobal.JSEncodeQuoted(frSearchCriteria.ClientID) + ", 'frmSearchCriteria');");
            // The onload handlers differ by layout. With both panels, the results frame scales and
            // the visualization frame resizes. Without them, the left cell is not rendered and the
            // results frame does the resize.
            if (bIsFullTextSearchFrameVisible)
            {
                frSearchResults.Attributes.Add("onload", "ScaleFullTextResultsPanel(false)");
                frVisualizations.Attributes.Add("onload", "ResizeFullTextPanels(true)");
            }
            else
            {
                tdResultsLeft.Visible = false;
                frSearchResults.Attributes.Add("onload", "ResizeFullTextPanels(true)");
            }
        }
        
        protected void dmMaster_OnButtonMenuClick(object sender, System.Web.UI.WebControls.MenuEventArgs e)
        {
            string sItemValue = e.Item.Value;
            // Only the application button and the three mode buttons have an effect; any other
            // item value falls to default and nothing changes.
            switch (sItemValue)
            {
                case "DornenoApplicationButton":
                    Common.LoadApplication();
                    break;
                case "ModeAdvancedSearchButton":
                    Dorneno.TorraDex.Common.SetSelectedSearchMode(Dorneno.TorraDex.Common.SearchMode.AdvancedDatabaseSearch);
                    break;
                case "ModeCatchwordSearchButton":
                    Dorneno.TorraDex.Common.SetSelectedSearchMode(Dorneno.TorraDex.Common.SearchMode.CatchwordsSearch);
                    break;
                case "ModeSimpleSearchButton":
                    Dorneno.TorraDex.Common.SetSelectedSearchMode(Dorneno.TorraDex.Common.SearchMode.SimpleDatabaseSearch);
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region Properties ...
        /// <summary>
        /// Handle to the master page of this page.
        /// </summary>
        private DornenoMaster53 MasterPage
        {
            get
            {
                // The master page is cast once and cached; the cast throws if the master set in
                // OnPreInit is not an DornenoMaster53.
                if (m_dm == null)
                {
                    m_dm = (DornenoMaster53)this.Master;
                }

                return m_dm;
            }
        }
        #endregion

        private void LoadButtonBar()
        {
        }

        private void SetSelectedButton()
        {
        }

        /// <summary>
        /// Reads a local resource when sClassName is empty, otherwise a global resource for that
        /// class and key. Any exception is caught and the value sResult holds at that point is
        /// returned.
        /// </summary>
        private string GetResourceObject(string sClassName, string sResourceKey)
        {
            string sResult = string.Empty;

            try
            {
                if (sClassName.Length == 0)
                {
                    sResult = (string)GetLocalResourceObject(sResourceKey);
                }
                else
                {
                    sResult = (string)GetGlobalResourceObject(sClassName, sResourceKey);
                }

                // Values starting with "~/" are app-relative paths and stay as they are. Other
                // non-empty text has its custom names replaced for the user's language after AppId
                // is set.
                if (sResult.Length > 0 && !sResult.StartsWith("~/"))
                {
                    this.DornenoApp.AppId = "MIDETEC";
                    sResult = this.DornenoApp.ReplaceCustomNames(sResult, this.DornenoApp.User.Language);
                }
            }
            catch { ; }

            return sResult;
        }
    }
}
