/*
 * Builds a full-text search criteria page that hosts one search user control, runs the chosen
 * search and hands the outcome to the parent or top window through a registered script. On each
 * request the page may flip between advanced and catchword modes, reads a history selection from
 * the postback, copies that history entry into member fields, and then rebuilds the criteria panel
 * and the history dropdown from scratch. Search clicks from the hosted controls or from the page
 * button run GenerateSearchDataset. That method queries the engine, stores a result DataSet in
 * session under a key, and emits AddFullTextResults or RemoveFullTextResults. The selected mode is
 * read and written through Common.GetSelectedSearchMode and SetSelectedSearchMode rather than kept
 * on the page. m_sClientScript collects the one script block that gets registered per request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.TorraDex;
using System.Xml;
using System.Diagnostics;
using AjaxControlToolkit;
using System.Security.Cryptography;
using Dorneno.EvdaBex;
using System.Web.Security;
using System.Security.Principal;
using Dorneno.DornenoApp;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// The member fields below hold one request's state, so values read from history in
    /// SetSearchCriteria reach the controls that are built later in the same request.
    /// </summary>
    public class FullTextSearchCriteria : DornenoBasePage
    {
        /// <summary>
        /// The hosted controls are created anew on every request by the Add...Control methods. In
        /// simple mode the advanced control is the one created, so m_wpAdvancedSearch serves both
        /// the simple and the advanced mode.
        /// </summary>
        private DornenoAdvancedSearchControl m_wpAdvancedSearch;
        private DornenoSimpleSearchControl m_wpSimpleSearch;
        private DornenoCatchwordSearchControl m_wpCatchwordSearch;
        private string m_sSearchType = string.Empty;
        /// <summary>
        /// This is the key under which result DataSets are stored in session. It is assigned only
        /// through SessionStateKey, so each value passes SQLStrip.
        /// </summary>
        private string m_sSessionStateKey = string.Empty;
        /// <summary>
        /// Holds the JavaScript that AddClientScript emits. Several steps overwrite it or append to
        /// it before registration, and an empty value registers nothing.
        /// </summary>
        private string m_sClientScript = String.Empty;

        /// <summary>
        /// These criteria are copied from a history entry by SetSearchCriteria and applied to the
        /// hosted control when it is built. They stay at these defaults when no history entry is
        /// loaded.
        /// </summary>
        private string m_sQueryText = String.Empty;
        private string m_sFormula = String.Empty;
        private string m_sSearchItemTypes = String.Empty;
        private string m_sBookKeys = String.Empty;
        private bool m_bExcludeBlob = false;
        private bool m_bIncludeNarrowerTerms = false;
        private bool m_bIncludeRelatedTerms = false;
        private bool m_bMatchAll = false;

        /// <summary>
        /// Index of the history entry picked in the dropdown, or -1 when none is picked. It is set
        /// from the postback and put back to -1 when the engine returns no node for it.
        /// </summary>
        private int m_iSelectedHistory = -1;

        protected HtmlForm frmSearchCriteria;
        protected DornenoScriptManager smVisual;
        protected CollapsiblePanelExtender cpeHistory;
        protected Panel btnCpeSearchCriteria;
        protected ImageButton imgCpeSearchCriteria;
        protected Label lblCpeSearchCriteria;
        protected Localize Localize1;
        protected Panel pnlSearchCriteria;
        protected HiddenField hdSearchMode;
        protected HtmlTableCell trNoResults;
        protected Label lblNoResults;
        protected Button btnCatchWordSearch;
        protected HiddenField hdCatchWordClick;
        protected Button btnSearch;
        protected Panel pnlSearchHistory;

        protected void Page_Init(object sender, EventArgs e)
        {
            // The script file and the web fonts are added on every request, postbacks included.
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.FullText.js");
            Common.AddWebFonts(Page.Header);
        }
        /// <summary>
        /// Runs the per-request sequence, in which each step feeds the next one, as the step
        /// comments below describe.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {            
            // When this hidden field arrives as "true" (compared case-insensitively), the mode
            // flips between advanced and catchword. Simple mode is left unchanged.
            if (string.Compare(hdCatchWordClick.Value, "true", true) == 0)
            {
                switch (Common.GetSelectedSearchMode(null))
                {
                    case Common.SearchMode.AdvancedSearch:
                        Common.SetSelectedSearchMode(Common.SearchMode.CatchwordSearch);
                        break;
                    case Common.SearchMode.CatchwordSearch:
                        Common.SetSelectedSearchMode(Common.SearchMode.AdvancedSearch);
                        break;
                    default:
                        break;
                }
            }            
            // Resetting the field keeps the next postback from flipping the mode again unless the
            // field is set anew.
            hdCatchWordClick.Value = "false";
            // The history selection is read first, because SetSearchCriteria needs
            // m_iSelectedHistory and may change the mode that SetControlVisibility then builds.
            if (Page.IsPostBack)
            {
                ProcessPagePostBack();
                SetSearchCriteria();
            }
            // Controls are added dynamically, so they are rebuilt on every request, first load and
            // postback alike, for their events and posted values to be processed.
            SetControlVisibility();
            btnSearch.Text = DornenoApp.LoadString("EDITFORMBUTTON_SEARCH");
            // A picked history entry, or a pending direct search flagged in the user variables,
            // makes the client submit the criteria after a 1000 ms delay. The flag is cleared only
            // here, after AddAdvancedControl has already used it to preload the stored book keys.
            if (m_iSelectedHistory >= 0 || DornenoGlobal.ConvertNullToBool(DornenoApp.User.GetUserVar("DoDirectSearch", "0")))
            {                
                m_sClientScript += "window.setTimeout('SubmitFullTextCriteria()', 1000);";
                DornenoApp.User.SetUserVar("DoDirectSearch", "0");                
            }
            // ProcessCanceledSearch replaces m_sClientScript rather than appending to it.
            // AddClientScript registers only once per request, so a script registered here wins
            // over one set later by a click handler.
            ProcessCanceledSearch();
            AddClientScript();

            // The query-string key is run through the AntiXSS sanitizer before it is embedded into
            // the button's onclick script.
            string sKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["SessionStateKey"]);
            // The onclick script calls OnBeginFullTextSearchRequest only if the client defines it,
            // passing the progress text, the cancel text and the key. It then runs the tracking
            // script and returns true, so the normal postback goes ahead.
            btnSearch.Attributes.Add("onclick", String.Format("if(typeof OnBeginFullTextSearchRequest != 'undefined') OnBeginFullTextSearchRequest({0},{1},{2}); {3} return true;",
                                                                DornenoGlobal.JSEncodeQuoted((string)GetGlobalResourceObject("SydaFen", "UpdateProgress")),
                                                                DornenoGlobal.JSEncodeQuoted((string)GetGlobalResourceObject("SydaFen", "CancelSearch")),
                                                                DornenoGlobal.JSEncodeQuoted(sKey),                                                                
                                                                DornenoApp.Config.GetTrackEventScript("FullTextSearch", null)));
        }
        /// <summary>
        /// True once a history index is set. AddAdvancedControl, AddSimpleSearchControl and
        /// AddCatchwordControl use it to copy the stored criteria into their control.
        /// </summary>
        private bool LoadFromHistory
        {
            get
            {
                return (m_iSelectedHistory >= 0);
            }
        }

        /// <summary>
        /// Reads the selected history entry's XML node, copies its fields into member fields, and
        /// switches the mode to the one the entry was saved with. Missing child elements leave the
        /// defaults. If no node comes back, the index drops to -1 so the controls are built empty.
        /// Exceptions are only traced, so a node without a SearchMode attribute stops after
        /// QueryText has been read.
        /// </summary>
        private void SetSearchCriteria()
        {
            try
            {
                if (m_iSelectedHistory >= 0)
                {
                    XmlNode nWords;
                    XmlNode nSearchNode;
                    bool bReset = false;

                    // The index passed here is the same value the dropdown item carried.
                    nSearchNode = DornenoApp.SearchEngine.GetSearchNodeFromHistory(m_iSelectedHistory);

                    if (nSearchNode != null)
                    {
                        // Do all common stuff
                        nWords = nSearchNode.SelectSingleNode("QueryText");
                        if (nWords != null)
                        {
                            m_sQueryText = nWords.InnerText;
                        }

                        // Search mode that was used for this search
                        string sMode = nSearchNode.Attributes["SearchMode"].Value.ToUpper();
                        switch (sMode)
                        {
                            case "ADVANCEDSEARCH":
                                // bReset records whether loading this entry moves the mode away
                                // from the one the current controls were posted for.
                                bReset = Common.GetSelectedSearchMode(null) != Common.SearchMode.AdvancedSearch;
                                Common.SetSelectedSearchMode(Common.SearchMode.AdvancedSearch);
                                // Formula
                                nWords = nSearchNode.SelectSingleNode("Formula");
                                if (nWords != null)
                                {
                                    m_sFormula = nWords.InnerText;
                                }
                                // Item types
                                nWords = nSearchNode.SelectSingleNode("ItemTypes");
                                if (nWords != null)
                                {
                                    m_sSearchItemTypes = nWords.InnerText;
                                }
                                // Exclude blob
                                nWords = nSearchNode.SelectSingleNode("ExcludeBlob");
                                if (nWords != null)
                                {
                                    m_bExcludeBlob = DornenoGlobal.ConvertNullToBool(nWords.InnerText);
                                }
                                break;
                            case "CATCHWORDSEARCH":
                                bReset = Common.GetSelectedSearchMode(null) != Common.SearchMode.CatchwordSearch;
                                Common.SetSelectedSearchMode(Common.SearchMode.CatchwordSearch);
                                // NarrowerTerms
                                nWords = nSearchNode.SelectSingleNode("IncludeNarrowerTerms");
                                if (nWords != null)
                                {
                                    m_bIncludeNarrowerTerms = DornenoGlobal.ConvertNullToBool(nWords.InnerText);
                                }
                                // RelatedTerms
                                nWords = nSearchNode.SelectSingleNode("IncludeRelatedTerms");
                                if (nWords != null)
                                {
                                    m_bIncludeRelatedTerms = DornenoGlobal.ConvertNullToBool(nWords.InnerText);
                                }
                                // MatchAll
                                nWords = nSearchNode.SelectSingleNode("MatchAll");
                                if (nWords != null)
                                {
                                    m_bMatchAll = DornenoGlobal.ConvertNullToBool(nWords.InnerText);
                                }
                                break;
                            default:
                                bReset = Common.GetSelectedSearchMode(null) != Common.SearchMode.SimpleSearch;
                                Common.SetSelectedSearchMode(Common.SearchMode.SimpleSearch);
                                break;
                        }
                        // Selected books
                        nWords = nSearchNode.SelectSingleNode("BookKeys");
                        if (nWords != null)
                        {
                            m_sBookKeys = nWords.InnerText;
                        }
                        // After a mode change, the child state left over from the previous mode's
                        // controls is cleared, so the controls rebuilt by SetControlVisibility
                        // start without it.
                        if (bReset)
                        {
                            ClearChildViewState();
                            ClearChildControlState();
                            ClearChildState();
                        }
                    }
                    else
                    {
                        m_iSelectedHistory = -1;
                    }
                }
                return;
            }
            catch (Exception e)
            {               
                System.Diagnostics.Trace.WriteLine(e);
            }
        }
        /// <summary>
        /// Empties the criteria panel, adds the control for the current mode, and records the mode
        /// name in hdSearchMode. Simple mode reuses the advanced control with the history panel
        /// collapsed. The history dropdown is built last because it reads the ClientID of the
        /// control just added.
        /// </summary>
        private void SetControlVisibility()
        {
            // Clear controls
            try
            {
                pnlSearchCriteria.Controls.Clear();

                switch (Common.GetSelectedSearchMode(null))
                {
                    case Common.SearchMode.AdvancedSearch:
                        hdSearchMode.Value = "AdvancedSearch";
                        AddAdvancedControl();
                        break;
                    case Common.SearchMode.CatchwordSearch:
                        hdSearchMode.Value = "CatchwordSearch";
                        AddCatchwordControl();
                        break;
                    default:
                        hdSearchMode.Value = "SimpleSearch";
                        AddAdvancedControl();
                        cpeHistory.Collapsed = true;
                        break;
                }
                AddSearchHistoryControl();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }
        /// <summary>
        /// Creates the advanced control, adds it to the panel and hooks its search event. A history
        /// entry preloads all criteria. Without one, a pending direct search preloads only the book
        /// keys stored in SEARCHBOOKKEYS. The catchword toggle button shows only in advanced mode
        /// when catchword is enabled in config. In simple mode the button is hidden and the history
        /// panel collapsed.
        /// </summary>
        private void AddAdvancedControl()
        {
            try
            {
                m_wpAdvancedSearch = CommonShared.InitWaplUserControl<DornenoAdvancedSearchControl>(Page);
                pnlSearchCriteria.Controls.Add(m_wpAdvancedSearch);                

                m_wpAdvancedSearch.OnSearchClick += new DornenoAdvancedSearchControl.SearchClick(SearchControl_SearchClick);

                if (LoadFromHistory)
                {
                    m_wpAdvancedSearch.SearchItemTypes = m_sSearchItemTypes;
                    m_wpAdvancedSearch.QueryText = m_sQueryText;
                    m_wpAdvancedSearch.Formula = m_sFormula;
                    m_wpAdvancedSearch.ExcludeBlobs = m_bExcludeBlob;
                    m_wpAdvancedSearch.BookKeys = m_sBookKeys;
                }
                else if (DornenoGlobal.ConvertNullToBool(DornenoApp.User.GetUserVar("DoDirectSearch", "0"))) // set bookkeys for direct search
                {
                    // This runs before Page_Load clears DoDirectSearch, which is why the flag is
                    // still set here.
                    m_wpAdvancedSearch.BookKeys = DornenoApp.User.GetUserVar("SEARCHBOOKKEYS", string.Empty);
                }
                if (Common.GetSelectedSearchMode(null) == Common.SearchMode.AdvancedSearch)
                {
                    if (DornenoApp.Config.CatchwordEnabled)
                    {
                        btnCatchWordSearch.Style[HtmlTextWriterStyle.Display] = "block";
                    }
                    else
                    {
                        btnCatchWordSearch.Style[HtmlTextWriterStyle.Display] = "none";
                    }
                }
                else
                {
                    btnCatchWordSearch.Style[HtmlTextWriterStyle.Display] = "none";
                    cpeHistory.Collapsed = true;
                }
                // With the advanced control the collapsed history extender keeps 28 pixels
                // showing, against 0 in catchword mode.
                cpeHistory.CollapsedSize = 28;
                // The toggle button is labeled with the mode it switches to: catchword here,
                // advanced in AddCatchwordControl.
                btnCatchWordSearch.Text = (string)GetGlobalResourceObject("SydaFen", "CatchwordSearchButtonText");
                cpeHistory.ExpandedText = (string)GetGlobalResourceObject("SydaFen", "AdvancedSearchButtonText");
                cpeHistory.CollapsedText = (string)GetGlobalResourceObject("SydaFen", "Catchword_btnSearchText");
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }
        /// <summary>
        /// Builds the simple search control, restores the query text from history, and sets its
        /// localized labels. It is hooked to the same handler as the other controls.
        /// </summary>
        private void AddSimpleSearchControl()
        {
            try
            {
                m_wpSimpleSearch = CommonShared.InitWaplUserControl<DornenoSimpleSearchControl>(Page);
                pnlSearchCriteria.Controls.Add(m_wpSimpleSearch);
                if (LoadFromHistory)
                {
                    m_wpSimpleSearch.QueryText = m_sQueryText;
                }
                m_wpSimpleSearch.OnSearchClick += new DornenoSimpleSearchControl.SearchClick(SearchControl_SearchClick);
                m_wpSimpleSearch.ProgressText = (string)GetGlobalResourceObject("SydaFen", "UpdateProgress");
                m_wpSimpleSearch.SearchButtonText = DornenoApp.LoadString("EDITFORMBUTTON_SEARCH");
                m_wpSimpleSearch.CancelSearchText = (string)GetGlobalResourceObject("SydaFen", "CancelSearch");
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }
        /// <summary>
        /// Builds the catchword control and restores the history entry's terms, book keys and term
        /// options. It also sets ResetBookTree so the control resets its book tree.
        /// </summary>
        private void AddCatchwordControl()
        {
            try
            {
                m_wpCatchwordSearch = CommonShared.InitWaplUserControl<DornenoCatchwordSearchControl>(Page);
                pnlSearchCriteria.Controls.Add(m_wpCatchwordSearch);

                if (LoadFromHistory)
                {
                    // History stores catchword terms comma-separated, while the control takes them
                    // pipe-separated: "alpha,beta" becomes "alpha|beta".
                    m_wpCatchwordSearch.SetSelectedCatchwordTerms = m_sQueryText.Replace(',','|');
                    m_wpCatchwordSearch.BookItemKeys = m_sBookKeys;
                    m_wpCatchwordSearch.IncludeNarrowerTerms = m_bIncludeNarrowerTerms;
                    m_wpCatchwordSearch.IncludeRelatedTerms = m_bIncludeRelatedTerms;
                    m_wpCatchwordSearch.MatchAllTerms = m_bMatchAll;
                    m_wpCatchwordSearch.ResetBookTree = true;
                }
                m_wpCatchwordSearch.OnSearchClick += new DornenoCatchwordSearchControl.SearchClick(SearchControl_SearchClick);
                m_wpCatchwordSearch.SearchButtonText = DornenoApp.LoadString("EDITFORMBUTTON_SEARCH");
                m_wpCatchwordSearch.ClearButtonText = (string)GetGlobalResourceObject("SydaFen", "Catchword_btnClearText");
                m_wpCatchwordSearch.SearchCtwText = (string)GetGlobalResourceObject("SydaFen", "Catchword_lblSearchCtwText");
                m_wpCatchwordSearch.MatchAllText = (string)GetGlobalResourceObject("SydaFen", "Catchword_chkMatchAllText");
                m_wpCatchwordSearch.TreeViewExpandImageToolTip = (string)GetGlobalResourceObject("SydaFen", "Catchword_ExpandImageToolTip");
                m_wpCatchwordSearch.TreeViewCollapseImageToolTip = (string)GetGlobalResourceObject("SydaFen", "Catchword_CollapseImageToolTip");
                m_wpCatchwordSearch.SelectedCtwListToolTipText = (string)GetGlobalResourceObject("SydaFen", "CtwSelectedItemClick");
                m_wpCatchwordSearch.ProgressText = (string)GetGlobalResourceObject("SydaFen", "UpdateProgress");
                m_wpCatchwordSearch.CancelSearchText = (string)GetGlobalResourceObject("SydaFen", "CancelSearch");
                // In catchword mode the toggle button is always shown, labeled for switching back
                // to advanced search, and the collapsed history panel takes no height.
                cpeHistory.CollapsedSize = 0;
                btnCatchWordSearch.Style[HtmlTextWriterStyle.Display] = "block";
                btnCatchWordSearch.Text = (string)GetGlobalResourceObject("SydaFen", "AdvancedSearchButtonText");
                cpeHistory.ExpandedText = (string)GetGlobalResourceObject("SydaFen", "CatchwordSearchButtonText");
                cpeHistory.CollapsedText = (string)GetGlobalResourceObject("SydaFen", "");                
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }
        /// <summary>
        /// Rebuilds the history dropdown from the engine's history XML, with an item for each root
        /// child that has QueryText and a SearchMode. Items are listed from the last child to the
        /// first. Each item's value is its child index, which a postback returns to
        /// ProcessPagePostBack. The panel is cleared first because the method runs again after each
        /// search. On Android the panel is hidden and nothing is built.
        /// </summary>
        private void AddSearchHistoryControl()
        {
            try
            {
                if (Dorneno.DornenoApp.Config.IsAndroid)
                {
                    pnlSearchHistory.Visible = false;
                    return;
                }
                bool bExist = false;
                string sQueryText;
                string sSearchMode;
                string sItemTypes;
                string sItemTypeList;
                int iCatchWordCount = 0;
                int iIndex;

                XmlNode nNode;
                XmlNode nWords;
                XmlNode nTypes;

                XmlDocument xDocument = new XmlDocument();

                pnlSearchHistory.Controls.Clear();
                // A history string that fails to parse falls to the outer catch, which hides the
                // panel.
                xDocument.LoadXml(DornenoApp.SearchEngine.SearchHistory);
                string sCatchwordSearch = (string)GetGlobalResourceObject("SydaFen", "CatchwordSearchButtonText");
                if (xDocument != null && xDocument.DocumentElement != null && xDocument.DocumentElement.ChildNodes.Count > 0)
                {
                    DornenoDropDownList dlSearchHistory = CommonShared.InitWaplUserControl<DornenoDropDownList>(Page);
                    // ProcessPagePostBack compares __EVENTTARGET against the ID ddlSearchHistory.
                    // AutoPostBack makes a selection post back at once.
                    dlSearchHistory.ID = "ddlSearchHistory";
                    dlSearchHistory.AutoPostBack = true;
                    string sSearchClientId = string.Empty;
                    switch (Common.GetSelectedSearchMode(null))
                    {
                        case Common.SearchMode.AdvancedSearch:
                            sSearchClientId = m_wpAdvancedSearch.ClientID;
                            break;
                        case Common.SearchMode.CatchwordSearch:
                            sSearchClientId = m_wpCatchwordSearch.ClientID;
                            break;
                        default:
                            sSearchClientId = m_wpAdvancedSearch.ClientID;
                            break;
                    }
                    // The onChange script targets the current control's query textbox, whose
                    // client ID is the control's ClientID plus "_txtQuery".
                    dlSearchHistory.Attributes.Add("onChange", "SetQueryText(this," + DornenoGlobal.JSEncodeQuoted(sSearchClientId + "_txtQuery") + ");");
                    dlSearchHistory.Attributes.Add("class", "FullTextValue");

                    ListItem oHeader = new ListItem();
                    oHeader.Text = (string)GetGlobalResourceObject("SydaFen", "SelectSearchFromHistory"); ;
                    // The header item carries -1, the no-selection index, and is disabled. It is
                    // preselected only on first load; on later requests the entry matching
                    // m_iSelectedHistory is selected.
                    oHeader.Value = "-1";
                    oHeader.Attributes.Add("SearchMode", "NONE");
                    oHeader.Attributes.Add("disabled", "disabled");

                    if (!Page.IsPostBack)
                        oHeader.Selected = true;

                    dlSearchHistory.Items.Add(oHeader);
                    if (xDocument.DocumentElement.ChildNodes.Count == 0)
                    {
                        dlSearchHistory.Enabled = false;
                    }
                    // Walking from the last index down lists the last child first, while each item
                    // keeps its document index as its value.
                    for (int index = xDocument.DocumentElement.ChildNodes.Count - 1; index >= 0; index--)
                    {
                        // Errors in one entry are swallowed, so the remaining entries are still
                        // listed.
                        try
                        {
                            sQueryText = string.Empty;
                            sSearchMode = string.Empty;
                            sItemTypes = string.Empty;
                            sItemTypeList = string.Empty;
                            iIndex = -1;

                            nNode = xDocument.DocumentElement.ChildNodes[index];
                            nWords = nNode.SelectSingleNode("QueryText");
                            nTypes = nNode.SelectSingleNode("ItemTypes");
                            if (nWords != null)
                            {
                                sSearchMode = DornenoGlobal.GetAttributeValue(ref nNode, "SearchMode");
                                if (nTypes != null)
                                {
                                    sItemTypes = nTypes.InnerText;
                                }

                                // Catchword entries are labeled with the localized button text and
                                // a running number in list order. With three catchword entries,
                                // the topmost reads "<text> 1" and the lowest "<text> 3".
                                if (string.Compare(sSearchMode, Common.SearchMode.CatchwordSearch.ToString(), true) == 0)
                                {
                                    sQueryText = sCatchwordSearch + " " + ++iCatchWordCount;
                                }
                                else
                                {
                                    sQueryText = nWords.InnerText;
                                }

                                // Append itemtypes
                                if (sItemTypes != null && sItemTypes != "ALL")
                                {
                                    // Unless the types are "ALL", each pipe-separated type code is
                                    // mapped to its plural name, with '&' removed and the first
                                    // letter upper-cased. The names are joined by commas and
                                    // appended, so a query with two types shows as "query
                                    // [First,Second]".
                                    string[] arrTypes = sItemTypes.Split(new char[]{'|'});
                                    foreach (string sType in arrTypes)
                                    {
                                        string sItemType = DornenoGlobal.FirstUpper(DornenoApp.GetDornenoStringFromTable("ITEMTYPE", sType, "PLURAL").Replace("&", string.Empty));
                                        DornenoGlobal.AddStringToList(ref sItemTypeList, sItemType, ",");
                                    }
                                    if (sItemTypeList.Length > 0)
                                    {
                                        sQueryText = sQueryText + " [" + sItemTypeList + "]";
                                    }
                                }
                                // iIndex stays -1 for children without QueryText. Their text stays
                                // empty, which keeps them out of the list.
                                iIndex = index;
                            }
                            if (sQueryText.Length > 0 && sSearchMode.Length > 0)
                            {
                                ListItem oItem = new ListItem();
                                oItem.Text = sQueryText;
                                oItem.Value = iIndex.ToString();

                                if (iIndex == m_iSelectedHistory)
                                    oItem.Selected = true;

                                dlSearchHistory.Items.Add(oItem);
                                bExist = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                    // The dropdown is added only when at least one entry qualified; otherwise the
                    // panel's visibility is left as it was.
                    if (bExist)
                    {
                        pnlSearchHistory.Controls.Add(dlSearchHistory);
                        pnlSearchHistory.Visible = true;
                    }
                }
                else
                {
                    pnlSearchHistory.Visible = false;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
                pnlSearchHistory.Visible = false;
            }
        }
        /// <summary>
        /// Handles search clicks from each hosted control and from the page button. It runs the
        /// search, then rebuilds the history dropdown from the engine's history as it stands after
        /// the query.
        /// </summary>
        protected void SearchControl_SearchClick(object sender, string sQuery)
        {
            GenerateSearchDataset();
            AddSearchHistoryControl();
        }
        /// <summary>
        /// Every assignment goes through SQLStrip, and the getter returns the stripped value.
        /// </summary>
        public string SessionStateKey
        {
            get
            {
                return this.m_sSessionStateKey;
            }
            set
            {
                m_sSessionStateKey = DornenoGlobal.SQLStrip(value);
            }
        }
        /// <summary>
        /// Runs the search for the current mode against the hosted control, then routes the
        /// outcome. With an external engine the client is just told to add results. With results,
        /// the DataSet goes into session and the client gets its key. With none, a no-results
        /// message shows. A mode branch whose control is null leaves oResult null, which ends in
        /// the no-results branch unless an external engine is configured.
        /// </summary>
        private void GenerateSearchDataset()
        {
            BaseSearchResult oResult = null;
            DataSet dsSearchResults;
            bool bMergeResults = false;

            DornenoApp.App oApp = Common.DornenoApp;

            try
            {
                switch (Common.GetSelectedSearchMode(null))
                {
                    case Common.SearchMode.AdvancedSearch:
                        if (m_wpAdvancedSearch != null)
                        {
                            FullTextSearch oFTS = new FullTextSearch(oApp);
                            // GetAdvancedSearchConditions is called before the query reads the
                            // control's properties. MergeResults is also kept in bMergeResults for
                            // the session entry below.
                            m_wpAdvancedSearch.GetAdvancedSearchConditions();
                            oFTS.MergeResults = m_wpAdvancedSearch.MergeResults;
                            bMergeResults = m_wpAdvancedSearch.MergeResults;
                            oFTS.Query(m_wpAdvancedSearch.QueryText, m_wpAdvancedSearch.Formula, m_wpAdvancedSearch.SelectedSearchTypes, m_wpAdvancedSearch.ExcludeBlobs, m_wpAdvancedSearch.SelectedBookKeys, -1, -1);
                            oResult = oFTS;
                        }
                        break;
                    case Common.SearchMode.CatchwordSearch:
                        if (m_wpCatchwordSearch != null)
                        {
                            CatchwordSearch oCTWS = new CatchwordSearch(oApp);
                            m_wpCatchwordSearch.GetCatchwordSearchCriteria();                            
                            oCTWS.Query(m_wpCatchwordSearch.SelectedCatchWords, m_wpCatchwordSearch.IncludeNarrowerTerms, m_wpCatchwordSearch.IncludeRelatedTerms, m_wpCatchwordSearch.MatchAllTerms, m_wpCatchwordSearch.BookItemKeys);
                            oResult = oCTWS;
                        }
                        break;
                    case Common.SearchMode.SimpleSearch:
                        if (m_wpAdvancedSearch != null)
                        {
                            FullTextSearch oFTS = new FullTextSearch(oApp);
                            // With an external engine no query runs. The text is left in the
                            // FullTextQuery user variable, and the unqueried FullTextSearch still
                            // supplies oResult.
                            if (!oApp.Config.UseExternalSearchEngine)
                            {
                                oFTS.Query(m_wpAdvancedSearch.QueryText);
                            }
                            else
                            {
                                Common.DornenoApp.User.SetUserVar("FullTextQuery", m_wpAdvancedSearch.QueryText);
                            }
                            oResult = oFTS;
                        }
                        break;
                    // Any mode value not listed above is handled like simple search.
                    default:
                        if(m_wpAdvancedSearch != null)
                        {
                            FullTextSearch oFTS = new FullTextSearch(oApp);
                            if (!oApp.Config.UseExternalSearchEngine)
                            {
                                oFTS.Query(m_wpAdvancedSearch.QueryText);
                            }
                            else
                            {
                                Common.DornenoApp.User.SetUserVar("FullTextQuery", m_wpAdvancedSearch.QueryText);
                            }
                            oResult = oFTS;
                        }
                        break;
                }

                dsSearchResults = null;
                if(oResult != null)
                {
                    dsSearchResults = oResult.Results;
                    // The engine message is set first and may be replaced below by the no-results
                    // text.
                    lblNoResults.Text = DornenoGlobal.HtmlEncode(oResult.Message);
                }
                // For an external engine the client is told to add results with an empty key,
                // since no DataSet is stored in session. The response ends early if the client has
                // disconnected.
                if (oApp.Config.UseExternalSearchEngine)
                {
                    m_sClientScript = GetSearchResultsClientScript(true, false);
                    AddClientScript();
                    trNoResults.Visible = false;
                    cpeHistory.Collapsed = true;
                    cpeHistory.ClientState = "true";
                    btnCatchWordSearch.Style[HtmlTextWriterStyle.Display] = "none";
                    if (DornenoGlobal.HttpResponseIsDisconnected())
                    {
                        Response.End();
                    }
                }
                else
                {
                    // Only a first table with at least one row counts as results, and an EXCLUDE
                    // column is added to that table before it is stored.
                    if (dsSearchResults != null && dsSearchResults.Tables.Count > 0 && dsSearchResults.Tables[0].Rows.Count > 0)
                    {
                        dsSearchResults.Tables[0].Columns.Add("EXCLUDE");
                        if (HttpContext.Current.Session != null)
                        {
                            // The key comes from the query string when present, otherwise from a
                            // new UID. With key K, the DataSet is stored as Session[K]; for the
                            // TorraDex engine the merge flag and book keys go under K_MergeResults
                            // and K_SelectedBookKeys. Without a session nothing is stored, yet the
                            // client still gets AddFullTextResults with the current key.
                            SessionStateKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["SessionStateKey"]);
                            if (SessionStateKey.Length == 0)
                            {
                                SessionStateKey = DornenoGlobal.DornenoGetUID();
                            }
                            Session[SessionStateKey] = dsSearchResults;
                            if (DornenoApp.SearchEngine.EngineType == SearchEngine.SearchEngineType.TorraDex)
                            {
                                Session[SessionStateKey + "_MergeResults"] = bMergeResults;
                                if (m_wpAdvancedSearch != null)
                                {
                                    Session[SessionStateKey + "_SelectedBookKeys"] = m_wpAdvancedSearch.SelectedBookKeys;
                                }
                            }
                        }
                        m_sClientScript = GetSearchResultsClientScript(true, true);
                        AddClientScript();
                        trNoResults.Visible = false;
                        cpeHistory.Collapsed = true;
                        cpeHistory.ClientState = "true";
                        btnCatchWordSearch.Style[HtmlTextWriterStyle.Display] = "none";
                        if (DornenoGlobal.HttpResponseIsDisconnected())
                        {
                            Response.End();
                        }
                    }
                    else
                    {
                        m_sClientScript = GetSearchResultsClientScript(false, false);
                        AddClientScript();
                        // When MinutesWait is positive, the engine's message is shown; otherwise
                        // the localized no-results text is shown.
                        if (oResult != null && oResult.MinutesWait > 0)
                            lblNoResults.Text = DornenoGlobal.HtmlEncode(oResult.Message);
                        else
                            lblNoResults.Text = (string)GetGlobalResourceObject("SydaFen", "NoResultsLabel"); ;

                        trNoResults.Visible = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while searching is traced and handled like an empty result: the
                // client removes results and the no-results row shows.
                System.Diagnostics.Trace.WriteLine(e);
                m_sClientScript = GetSearchResultsClientScript(false, false);
                AddClientScript();
                lblNoResults.Text = (string)GetGlobalResourceObject("SydaFen", "NoResultsLabel");
                trNoResults.Visible = true;
            }
        }
        /// <summary>
        /// Runs only on a first load that has a referrer and Cancel=1 in the query string. It shows
        /// the aborted message, then tells the client to add results under the request's session
        /// key if one came, or to remove them otherwise. The script replaces anything already in
        /// m_sClientScript.
        /// </summary>
        private void ProcessCanceledSearch()
        {
            if (!Page.IsPostBack && Request.UrlReferrer != null && string.Compare(Request.QueryString["Cancel"],"1") == 0)
            {
                lblNoResults.Text = DornenoGlobal.HtmlEncode(DornenoApp.LoadString("FTSEARCH_ABORTED"));
                SessionStateKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["SessionStateKey"]);
                if(SessionStateKey.Length == 0)
                {
                    m_sClientScript = GetSearchResultsClientScript(false, false);
                }
                else
                {
                    m_sClientScript = GetSearchResultsClientScript(true, true);
                }
                trNoResults.Visible = true;
            }
        }
        /// <summary>
        /// Detects a postback raised by the history dropdown through __EVENTTARGET and takes the
        /// value posted under that name as the history index, so "3" selects the fourth child. The
        /// client is also told to remove the current results while the entry is loaded.
        /// </summary>
        private void ProcessPagePostBack()
        {
            string sTarget = Request.Params["__EVENTTARGET"];
            if (sTarget != null)
            {
                if (string.Compare(sTarget, "ddlSearchHistory") == 0)
                {                    
                    m_iSelectedHistory = DornenoGlobal.ConvertNullToInt32(Request.Params[sTarget]);                    
                    m_sClientScript = GetSearchResultsClientScript(false, false);
                }
            }
        }
        /// <summary>
        /// Builds a one-line call into the hosting window: parent for the tablet UI, otherwise top.
        /// bAddResults picks AddFullTextResults or RemoveFullTextResults. bUseSessionKey passes the
        /// quoted SessionStateKey instead of a quoted empty string. For example, (true, true) with
        /// key K on a tablet gives parent.AddFullTextResults(&lt;quoted K&gt;);.
        /// </summary>
        private string GetSearchResultsClientScript(bool bAddResults, bool bUseSessionKey)
        {
            return (DornenoApp.User.CanViewTabletUI ? "parent." : "top.") + (bAddResults ? "AddFullTextResults(" : "RemoveFullTextResults(") + DornenoGlobal.JSEncodeQuoted(bUseSessionKey ? SessionStateKey : string.Empty) + ");";
        }
        /// <summary>
        /// Registers under the fixed key PassResultSessionStateKey, so only the first non-empty
        /// script registered in a request reaches the page. Later calls, such as those after a
        /// search click, do nothing once a block is registered.
        /// </summary>
        private void AddClientScript()
        {
            if (m_sClientScript.Length > 0 &&
                !Page.ClientScript.IsClientScriptBlockRegistered("PassResultSessionStateKey"))
            {
                Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "PassResultSessionStateKey", m_sClientScript, true);
            }
        }
        /// <summary>
        /// Routes the page's own search button to the shared handler. Catchword mode passes an
        /// empty query; every other mode, simple included, passes the advanced control's text.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            switch (Common.GetSelectedSearchMode(null))
            {
                case Common.SearchMode.AdvancedSearch:
                    SearchControl_SearchClick(sender, m_wpAdvancedSearch.QueryText);
                    break;
                case Common.SearchMode.CatchwordSearch:
                    SearchControl_SearchClick(sender, string.Empty);
                    break;
                default:
                    SearchControl_SearchClick(sender, m_wpAdvancedSearch.QueryText);
                    break;
            }
        }
        
    }
}
