/*
 * Renders a paged list of a book's items as an ASP.NET user control, with filtering,
 * character-range selection, thumbnails and hierarchical book dropdowns. Page_Init loads the
 * client scripts, sizes the container, picks the visible pager and wires the button bar and the
 * hierarchical dropdown. Page_Load first applies any dropdown selection, because that can change
 * BookKey. It then restores the saved page number for that book, applies filters and loads the
 * data. Page_PreRender reloads the data again if a filter is active and then builds the table. The
 * page number, the book key, the item container in m_dic and the cached m_dsData are shared by all
 * three stages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using AjaxControlToolkit;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using static Dorneno.DornenoApp.App;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.Search.Enums;
using Dorneno.Search.Entities;
using JoinNow.Entities;
using Microsoft.Security.Application;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Summary description for DornenoBookTable.
    /// </summary>
    public partial class DornenoBookTable : System.Web.UI.UserControl
    {
        public bool UseListCount;
        const int EXHEIGHT = 6;
        const string BUTTONCELLWIDTH = "16px";
        const string CURRENTRECORDCELLWIDTH = "8px";
        const string OPENFILECELLWIDTH = "30px";
        const string FOLDERTABWIDTH = "150px";
        const int FOLDERTABINDEX = 2;

        private int m_iTableLevel;
        private LibrarySettings m_sSettings;

        private IGaltaNia m_dic;
        private GaltaNiaSelection m_dis;
        private GaltaNiaSelection m_ExtraSelectionItem;
        private IGaltaNiaContainer m_Book;

        private DataSet m_dsData;
        private String m_dsDataBookKey;
        private bool m_bIsExternalData;
        private bool m_bShowInLinkScreen;
        private bool m_bShowFolderTabInLink;
        private bool m_bShowOpenFile;
        private bool m_bShowCheckboxes;
        private bool m_bShowCurrentRecord;
        private bool m_bShowThumbnails;
        private bool m_bShowLimitedEntryOnly = false;
        private bool m_bShowFilterBar;
        private bool m_bPaginationAboveList;
        private bool m_bNonScrollingHeader = false;
        private bool m_bShowExtraItemRelButton;
        private bool m_bIncludeCharFilter;
        private int m_iTotalWidth;
        private int m_iNumberOfColumns;
        private ArrayList m_aFilterFields;
        private ArrayList m_aFilterConditions;

        private bool m_bHierarchyFilterBook;
        private bool m_bFilterIsCleared;
        private bool m_bRememberCheckboxes;
        private bool m_bDirtyPostback;
        private string m_sClientScriptID;
        private bool m_bAlwaysAllowView;
        private DornenoTabPanel m_dtp;
        private DornenoProfile m_ListFields;
        private BookListTypes m_ListType;

        /// <summary>
        /// Set to true by either dropdown selection handler as soon as a change event arrives, even
        /// when the handler then ignores the selection; nothing in this code sets it back to false.
        /// </summary>
        private bool m_bDropdownSelectionChangedEvent = false;

        /// <summary>
        /// Event called when there is a change in the hierarchical Book dropdown list.
        /// </summary>
        public DornenoHierarchicalBookDropDowns.BookSelectionChangedEvent OnHierarchicalBookChanged;
        /// <summary>
        /// Created once in Page_Init through CreateHierarchicalBookDropDown, kept hidden and added
        /// to this control's children; Page_Load either processes its postback or reads its stored
        /// web part selection.
        /// </summary>
        private DornenoHierarchicalBookDropDowns m_dhbDropDowns;
        /// <summary>
        /// Created only by CreateFolderDropDown, and only for an exclusive document root book that
        /// shows the hierarchical dropdown; it posts its selection through the hdnFolderDropDownSel
        /// form field.
        /// </summary>
        private DornenoHierarchicalBookDropDowns m_dhbFolderDropDowns;
        /// <summary>
        /// Holds the folder book last chosen, written either by OnFolderDropDownSelectionChanged or
        /// by the web part selection stored for the first, non-postback load.
        /// </summary>
        private string m_sFolderDropDownSelectedBook;

        private bool m_bFilterAndSortInitialized;
        private bool m_bShowDataAfterFilter;
        private bool m_bAllowRowClickForCheckbox;
        private bool m_bOnlyDocumentWithScans;
        private bool m_bOnlyScans;

        private bool m_bResizeColumns;

        protected System.Web.UI.HtmlControls.HtmlTable tdBookTable;
        protected System.Web.UI.HtmlControls.HtmlTableRow trTitleRow;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdToggleMenu;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdTitle;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divTitle;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdButtonBar;
        protected DornenoButtonBar dbb;
        protected DornenoPaginationControl dpcTop;
        protected System.Web.UI.HtmlControls.HtmlGenericControl tableContainer;
        protected DornenoThumbnailViewer dtvFileThumbnails;
        protected DornenoPaginationControl dpcBottom;

        protected System.Web.UI.WebControls.HiddenField hidLinkRole;
        protected System.Web.UI.WebControls.HiddenField hidUnchecked;
        protected System.Web.UI.WebControls.HiddenField hidHierarchicalRootBook;
        protected System.Web.UI.WebControls.HiddenField hidWebPartID;
        protected System.Web.UI.WebControls.HiddenField hdnArrangeCol;
        protected System.Web.UI.WebControls.HiddenField hdnTableLevel;
        protected System.Web.UI.WebControls.HiddenField hdnListFieldsProfileKey;
        protected System.Web.UI.WebControls.HiddenField hdnUpdateExclusiveDocBookDropDown;
        protected System.Web.UI.WebControls.HiddenField hdnExclusiveDocumentBook;

        protected AjaxControlToolkit.PopupControlExtender hovArrangeCols;
        protected System.Web.UI.WebControls.Panel pnlArrangeCols;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lstColumns;
        protected System.Web.UI.WebControls.Button btnRefresh;
        private const int MAXCOLSNOTSET = 1000;
        public event MenuEventHandler ButtonMenuClick;
        GaltaNiaFolderTab m_diFolderTab;
        private bool m_bShowBookFields;
        private const string CANCELBUBBLE = "javascript:if (cancelBubble) cancelBubble(event);";
        private XmlNode m_xnDuplicateItems;
        private bool m_bShownInListBody;
        private bool m_bExcludeExclusiveDocumentItems;
        private bool m_bExclusiveDocumentRootBook;
        private bool m_bShowExclusiveDocumentFolderBooksInLinkScreen = false;
        private bool m_bUseItemRights;

        private bool bSkipAssignedTo = false;
        private const string ASSIGNEDTO = "TEXT6";

        private DataSet m_dsRoles;
        private const string ROLECELL_WIDTH = "100px";
        private const string ROLEDDCELL_WIDTH = "100px";
        private bool m_bShowRolesTabInLink;

        private XmlDocument m_xdLinkRoleXML;
        private bool m_bIsTabletApp;
        private List<string> m_lsOpenFileMainItemKeys;
        private int m_iSkippedRecords;
        private int m_iFirstRow;
        private bool m_bBookChanged;
        private bool m_bPageNumberChanged;
        private bool m_bLastPage;
        private DataSet m_dsFolderTabs;
        private ButtonBarStyleType m_bbs;
        private ListDisplayMode m_eldMode;
        private bool m_bShowActivityDueTermDays;
        private bool m_bShowActionsDropdown;
        private const string ACTIVITYDUEDAYS = "ACTIVITYDUEDAYS";
        private string m_sGlobalFilterValue;
        private bool m_bShowOnlyManualActivities;
        private IDueDateCalculation m_DueDateCalculator;
        private bool m_bShowToggleMenuButton;
        private const string IMAGEDIR = "Images/JoinNow/";
        private bool m_bAttachFromMailClient;
        private bool m_bContainsAccessibleSubBooks;
        public event PostbackEventHandler Postback;
        public event InternalBookChangeEvent OnInternalBookChange;
        private DornenoFolderTabs m_dftFolderTabsFilter;
        private DornenoRoles m_drRolesFilter;
        private bool m_bSortArrowAdded;
        private bool m_bDecisionMakingLinkHandlers;
        private bool m_bInsideSetBookItemDataSet;
        /// <summary>
        /// Remembers the last book key that OnHierarchicalBookSelectionChanged accepted, so that a
        /// repeated event for the same key is ignored rather than reloading the book.
        /// </summary>
        private string m_sCurrentHierarchicalBookSelection;
        private DataView m_dvSelectedTabsValues;
        private bool m_bShowItemCountWithPreviousNext;
        private EditFormGlobal.EditFormDisplayMode m_efMode;
        private bool m_bFrameContextRestored;

        protected void Page_Init(object sender, System.EventArgs e)
        {
            // Read first because the actions-dropdown branch below depends on it.
            m_bIsTabletApp = m_App.User.CanViewTabletUI;
            // Adds the format-detection meta tag so mobile browsers do not turn numbers in the
            // list into telephone links; any failure here is swallowed so the rest of the
            // initialisation still runs.
            try
            {
                if (Page.Header != null)
                {
                    HtmlMeta hm = new HtmlMeta();
                    hm.Name = "format-detection";
                    hm.Content = "telephone=no";
                    Page.Header.Controls.Add(hm);
                }
            }
            catch
            { }
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(this.Page, "DornenoBookTable.js");
            CommonShared.IncludeJSFile(Page, "Dorneno.TorraDex.ResizeColumns.js", false);
            // The arrange-columns popup exists only with the actions dropdown outside the tablet
            // UI; jQuery is included only when the page has no master page.
            if (ShowActionsDropdown && !m_bIsTabletApp)
            {
                if (String.IsNullOrEmpty(Page.MasterPageFile)) {
                    Common.IncludeJSFile(this.Page, "jquery-3.7.1.js");
                }
                if (DisplayMode != ListDisplayMode.JoinNow)
                    Common.IncludeJSFile(this.Page, "jquery-ui-1.13.2.js");
                hovArrangeCols.Enabled = true;
                hovArrangeCols.BehaviorID = btnRefresh.ClientID + "Behaviour";
                // The client function gets the column list and button IDs, and its return value
                // decides whether the refresh button posts back; the panel starts hidden until the
                // popup extender shows it.
                btnRefresh.OnClientClick = "return refreshArrangedCols('" + lstColumns.ClientID + "', '" + btnRefresh.ClientID + "', null);";
                btnRefresh.Text = m_App.LoadString("REFRESH");
                pnlArrangeCols.Attributes.Add("style", "display:none;");
            }
            else
            {
                // Without the actions dropdown, the popup extender and its panel are taken out of
                // the control tree so they are neither rendered nor processed.
                this.Controls.Remove(hovArrangeCols);
                this.Controls.Remove(pnlArrangeCols);
            }
            if (!string.IsNullOrEmpty(PanelWidth))
            {
                tableContainer.Style[HtmlTextWriterStyle.Width] = PanelWidth;
            }
            if (!string.IsNullOrEmpty(PanelHeight))
            {
                tableContainer.Style[HtmlTextWriterStyle.Height] = PanelHeight;
            }
            // At most one pager is visible: the top one when pagination is above the list,
            // otherwise the bottom one, and neither of them in JoinNow mode.
            dpcTop.Visible = PaginationAboveList && DisplayMode != ListDisplayMode.JoinNow;
            dpcBottom.Visible = !PaginationAboveList && DisplayMode != ListDisplayMode.JoinNow;

            this.ButtonBar.ButtonMenuClick += new MenuEventHandler(this.ButtonBar_ButtonMenuClick);
            // Both pagers share the same client click script, so client-side paging behaves the
            // same whichever of them is shown.
            this.dpcTop.OnClientClick = OnPaginationClientClick;
            this.dpcBottom.OnClientClick = OnPaginationClientClick;
            // CreateHierarchicalBookDropDown returns true only when it has just built the
            // instance, so the handler is attached and the control added to the tree only once.
            if (CreateHierarchicalBookDropDown(ref m_dhbDropDowns))
            {
                m_dhbDropDowns.BookSelectionChanged += new DornenoHierarchicalBookDropDowns.BookSelectionChangedEvent(OnHierarchicalBookSelectionChanged);
                m_dhbDropDowns.Visible = false;

                m_dhbDropDowns.OnClientSelectionChanged = "return OnHierarchicalBookDropDownChanged(this, event);";

                this.Controls.Add(m_dhbDropDowns);
            }
            // True only in JoinNow app mode when the app type is one of the two mail client types.
            m_bAttachFromMailClient =  m_App.User.CurrentJoinNowAppMode == JoinNowAppMode.JoinNow &&
                        (m_App.User.CurrentJoinNowAppType == JoinNowAppType.MailClient || m_App.User.CurrentJoinNowAppType == JoinNowAppType.MailClientOnNasStorage);
            // The case-insensitive comparison returns zero only for a Layout value of
            // DecisionMaking; a missing Layout parameter leaves the flag false.
            m_bDecisionMakingLinkHandlers = String.Compare(Request.QueryString["Layout"], "DecisionMaking", true) == 0;
        }

        /// <summary>
        /// Builds a dropdown only when the referenced field is still null, giving it a horizontal
        /// layout, the current app and no automatic postback. It returns true to tell the caller to
        /// finish wiring it. If the field already holds an instance, it is left untouched and false
        /// is returned.
        /// </summary>
        private bool CreateHierarchicalBookDropDown(ref DornenoHierarchicalBookDropDowns dhb)
        {
            if (dhb == null)
            {
                dhb = CommonShared.InitWaplUserControl<DornenoHierarchicalBookDropDowns>(this.Page);
                dhb.Layout = BookDropDownsLayout.Horizontal;
                dhb.DornenoApp = m_App;
                dhb.AutoPostBack = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the folder dropdown for an exclusive document root book, using the same factory
        /// as the main dropdown and pointing it at the book's exclusive parent folder book. On a
        /// postback, the dropdown processes the posted selection. On a first load, its stored web
        /// part selection is copied into m_sFolderDropDownSelectedBook. Any exception is traced and
        /// swallowed, which leaves the dropdown partly set up or absent.
        /// </summary>
        private void CreateFolderDropDown()
        {
            try
            {
                if (IsHierarchicalBook && ShowHierarchicalBookDropDown && ExclusiveDocumentRootBook)
                {
                    if (CreateHierarchicalBookDropDown(ref m_dhbFolderDropDowns))
                    {
                        m_dhbFolderDropDowns.BookSelectionChanged += new DornenoHierarchicalBookDropDowns.BookSelectionChangedEvent(OnFolderDropDownSelectionChanged);

                        m_dhbFolderDropDowns.OnClientSelectionChanged = "return OnFolderDropDownChanged(this, event);";
                        m_dhbFolderDropDowns.Book = Book.ExclusiveParentFolderBook;
                        // InitDocumentTypeForSelectedCaseType reads the folder selection back from
                        // this form field name, so the two names must stay the same.
                        m_dhbFolderDropDowns.HiddenField = "hdnFolderDropDownSel";
                        if (IsPostBack)
                        {
                            m_dhbFolderDropDowns.ProcessPagePostBack();
                        }
                        else
                        {
                            string selectedFolderBok = m_dhbFolderDropDowns.GetSelectedHierarchicalBookForWebPart();
                            if (!String.IsNullOrEmpty(selectedFolderBok))
                            {
                                m_sFolderDropDownSelectedBook = selectedFolderBok;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Reacts to a hierarchical book selection. An empty key, the literal SELECTION and a
        /// repeat of the current key are all ignored. Exclusive document root books are routed to
        /// the document-type lookup, and other books replace BookKey. Errors are traced and
        /// swallowed.
        /// </summary>
        protected void OnHierarchicalBookSelectionChanged(object sender, BookSelectionChangedEventArgs e)
        {
            try
            {
                m_bDropdownSelectionChangedEvent = true;
                if (!string.IsNullOrEmpty(e.BookKey) && String.Compare(e.BookKey, "SELECTION") != 0)
                {
                    if (e.BookKey == m_sCurrentHierarchicalBookSelection)
                    {
                        //Same book selected ignore event
                        return;
                    }
                    m_sCurrentHierarchicalBookSelection = e.BookKey;
                    // When the config forces case document book selection, the chosen sub-book is
                    // stored per user under the root book key; this happens only for top-level
                    // selections, that is, when ChildType is empty.
                    if (m_App.Config.ForceCaseDocumentBookSelection && ExclusiveDocumentRootBook && m_dic != null && string.IsNullOrEmpty(e.ChildType))
                    {
                        m_App.User.SetUserVar("SELECTEDSUBBOOK_" + Book.HierarchicalRootBookKey, e.BookKey);
                    }
                    // FindControl returns null when the parent has no such hidden field, and each
                    // branch below checks for that before using it.
                    HiddenField hfCaseDocumentDropDownSelKey = (HiddenField)Parent.FindControl("hdnCaseDocumentDropDownSelKey");
                    // An exclusive root book whose filter bar is not always kept maps the case
                    // type to a document type. A non-exclusive book switches the list to the
                    // selected book. An exclusive root book that always keeps its filter bar falls
                    // through to the filter step only.
                    if (ExclusiveDocumentRootBook && m_App.Config.FilterBarBehaviourForExternalSearchEngine != FilterBarBehaviourForExternalSearchEngineType.ALWAYS_KEEP_FILTER_BAR)
                    {
                        InitDocumentTypeForSelectedCaseType(hfCaseDocumentDropDownSelKey, e);
                    }
                    else if (!ExclusiveDocumentRootBook)
                    {
                        if (hfCaseDocumentDropDownSelKey != null)
                        {
                            hfCaseDocumentDropDownSelKey.Value = string.Empty;
                        }
                        if (OnHierarchicalBookChanged != null)
                        {
                            // Subscribers are notified before BookKey is assigned, so during the
                            // event this control still reports the previous book.
                            OnHierarchicalBookChanged(this, e);
                        }
                        // Assigning BookKey reinitialises the item container for the new key; the
                        // title is cleared afterwards so it is rebuilt for the new book.
                        BookKey = e.BookKey;

                        if (Dorneno.DornenoApp.Config.IsJoinNow)
                        {
                            Session["JoinNowCurrentBookKey"] = BookKey;
                        }

                        m_sTitle = string.Empty;
                    }
                    // Applies to any accepted selection, whichever branch ran above.
                    if (e.ClearFilter)
                    {
                        ClearFilter(false);
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Works only on a postback with a folder selection posted in hdnFolderDropDownSel. The
        /// event's book key is taken as the parent folder name, and the exclusive sub-book keys are
        /// looked up for that folder and the posted selection. The first key is then stored in the
        /// hidden field and loaded into the item container. For example, "'K1', 'K2'" loses its
        /// spaces and quotes to become "K1,K2" and yields "K1". When the guard conditions fail, the
        /// hidden field is cleared instead.
        /// </summary>
        private void InitDocumentTypeForSelectedCaseType(HiddenField hfCaseDocumentDropdownSelKey, BookSelectionChangedEventArgs bscEventArgs)
        {
            try
            {
                if (ExclusiveDocumentRootBook && hfCaseDocumentDropdownSelKey != null && bscEventArgs != null && !string.IsNullOrEmpty(bscEventArgs.BookKey) && string.IsNullOrEmpty(bscEventArgs.ChildType))
                {
                    string parentFolderName = bscEventArgs.BookKey;
                    string folderDropDownSel = DornenoGlobal.ConvertNullAndTrim(Request.Form["hdnFolderDropDownSel"]);
                    if (IsPostBack && !string.IsNullOrEmpty(folderDropDownSel))
                    {
                        string keys = m_dic.GetExclusiveHierarchicalSubBookKeys(parentFolderName, folderDropDownSel, null);
                        if (!string.IsNullOrEmpty(keys))
                        {
                            string keyToSet = keys.Replace(" ", string.Empty).Replace("'", string.Empty).Split(',')[0];
                            if (!string.IsNullOrEmpty(keyToSet))
                            {
                                hfCaseDocumentDropdownSelKey.Value = keyToSet;
                                InitializeItemContainer(keyToSet, true);
                            }
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("Casetype: {0} doesn't have documenttype with name: {1}", folderDropDownSel, parentFolderName));
                        }
                    }
                }
                else
                {
                    hfCaseDocumentDropdownSelKey.Value = string.Empty;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Only records the newly chosen folder book and raises the shared flag; any reload happens
        /// later in the page cycle.
        /// </summary>
        private void OnFolderDropDownSelectionChanged(object sender, BookSelectionChangedEventArgs e)
        {
            m_bDropdownSelectionChangedEvent = true;

            m_sFolderDropDownSelectedBook = e.BookKey;
        }

        /// <summary>
        /// Re-raises button bar menu clicks with this control as the sender, so page code can
        /// subscribe here instead of on the inner button bar.
        /// </summary>
        protected void ButtonBar_ButtonMenuClick(object sender, System.Web.UI.WebControls.MenuEventArgs e)
        {
            if (this.ButtonMenuClick != null)
            {
                this.ButtonMenuClick(this, e);
            }
        }

        /// <summary>
        /// False whenever no item container exists, so callers do not need their own null check.
        /// </summary>
        private bool CountFullDataSetCount
        {
            get
            {
                return null != m_dic && m_dic.CountFullDataSetCount;
            }
        }

        /// <summary>
        /// Handles a page change from either pager. An unchanged page number does nothing. When the
        /// container counts the full data set, the requested slice is fetched at once, unless the
        /// call comes from inside SetBookItemDataSet itself. The new page is saved to the app
        /// status for the current book. Exceptions are traced and swallowed.
        /// </summary>
        protected void OnPageNumberChanged(object sender, int iNewPage)
        {
            try
            {
                if (m_iPageNumber != iNewPage)
                {
                    m_iPageNumber = iNewPage;
                    m_bPageNumberChanged = true;
                    if (CountFullDataSetCount && !m_bInsideSetBookItemDataSet)
                    {
                        int start = (m_iPageNumber - 1) * MaxRows;
                        // A page that starts at or past the end of the full count is pulled back
                        // to the last page. With 45 rows and MaxRows = 20, a request for page 4
                        // (start 60) becomes (45 - 1) / 20 + 1 = 3. A negative full count skips this
                        // clamp.
                        if (m_iPageNumber > 1 && m_dic.FullDataSetCount >= 0 && start >= m_dic.FullDataSetCount)
                        {
                            ////view last page
                            m_iPageNumber = (m_dic.FullDataSetCount - 1) / MaxRows + 1;
                        }
                        // The offset is derived from the page number after clamping; page 3 with
                        // MaxRows = 20 fetches 20 rows starting at row 40, and the result is
                        // cached in m_dsData.
                        SetBookItemDataSet((m_iPageNumber - 1) * MaxRows, MaxRows);
                        this.m_dsData = m_dic.ItemDataSet;
                    }
                    // Skipped while a frame context is being restored, so replaying a saved state
                    // does not overwrite the stored page; an empty book key is never saved.
                    if (m_sBookKey.Length > 0 && !FrameContextRestored)
                    {
                        ///save the new value to the app status table
                        AppStatus.SetPageNumber(ExtractAppStatusMenuKey(m_sBookKey), RelTypePrefix, m_iPageNumber);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Sets the page from code: it runs the same handler as a pager click, then sets both
        /// pagers to ignore control events before assigning their page numbers. The top pager's
        /// panel is shown when its layout includes the HiddenPanel flag. Both pagers receive
        /// iNewPage as passed in, not any value clamped by the handler.
        /// </summary>
        internal void SetPageNumber(int iNewPage)
        {
            try
            {
                OnPageNumberChanged(this, iNewPage);
                dpcTop.IgnoreControlEvents = true;
                dpcBottom.IgnoreControlEvents = true;

                if (dpcTop.PageNumber != iNewPage)
                {
                    dpcTop.PageNumber = iNewPage;
                    if ((dpcTop.Layout & DornenoPaginationControl.PaginationLayout.HiddenPanel) == DornenoPaginationControl.PaginationLayout.HiddenPanel)
                        dpcTop.PanelStyle[System.Web.UI.HtmlTextWriterStyle.Display] = "block";
                }

                dpcBottom.PageNumber = iNewPage;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// The order matters here. The dropdown selection and the settings key can change BookKey,
        /// and the saved page number is looked up by that key, so the page is restored only after
        /// those two steps. Filters and sorting are set before any data load, and the pagination
        /// controls are built last so they reflect the loaded rows.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (m_dhbDropDowns != null)
                {
                    if (IsPostBack)
                    {
                        m_dhbDropDowns.ProcessPagePostBack();
                    }
                    else
                    {
                        string selectedBok = m_dhbDropDowns.GetSelectedHierarchicalBookForWebPart();
                        if (!String.IsNullOrEmpty(selectedBok))
                        {
                            BookKey = selectedBok;
                        }
                    }
                }
                // D53 and JoinNow modes, or the explicit setting, use the item count with
                // previous/next buttons; otherwise the range layout applies only when the pager is
                // below the list.
                if (m_eldMode == ListDisplayMode.D53 || m_eldMode == ListDisplayMode.JoinNow || ShowItemCountWithPreviousNext)
                {
                    PaginationLayout = DornenoPaginationControl.PaginationLayout.ShowItemCountWithPreviousNext;
                }
                else if (!PaginationAboveList)
                {
                    PaginationLayout = DornenoPaginationControl.PaginationLayout.ShowRange;
                }
                string sEventTarget = DornenoGlobal.ConvertNullAndTrim(Request.Form["__EVENTTARGET"]);
                // The && binds tighter than ||, so the filter is cleared either for a
                // SETBOOKHIERARCHY postback, or on a first JoinNow load unless the session asks
                // for a filtered list.
                if (!String.IsNullOrEmpty(sEventTarget) && String.Compare(sEventTarget, "SETBOOKHIERARCHY") == 0 ||
                    m_eldMode == ListDisplayMode.JoinNow && !IsPostBack && !DornenoGlobal.ConvertNullToBool(Session["LoadFilteredList"]))
                {
                    ClearFilter(false);
                }

                // When a global variable is in use and the settings name a different book,
                // compared without case, the list switches to the settings book.
                if (m_sGlobalVar.Length > 0 &&
                    Settings != null && Settings.Key.Length > 0 && String.Compare(Settings.Key, m_sBookKey, true) != 0)
                {
                    BookKey = Settings.Key;
                }

                if (!String.IsNullOrEmpty(m_sBookKey))
                {
                    m_iPageNumber = AppStatus.GetPageNumber(ExtractAppStatusMenuKey(m_sBookKey), RelTypePrefix);
                }
                ProcessPagePostback();

                // With LinkingDoNotLoadData set, none of the filter, data or layout work below
                // runs.
                if (!LinkingDoNotLoadData)
                {
                    if (!IsPostBack && m_App.User.ListDocumentBrowseMode && ShowItemDocumentBrowseButton)
                        ClearFilter(false);

                    // D53 mode keeps the filter-bar choice per book, defaulting to false. Other
                    // modes use one global user variable, except on postbacks from the main edit
                    // form, where ShowFilterBar is left as it is.
                    if (DisplayMode == ListDisplayMode.D53)
                    {
                        string retreivedKey = "AdvanceSearchOption_" + BookKey;
                        ShowFilterBar = DornenoGlobal.ConvertNullToBool(m_App.User.GetUserVar(retreivedKey, "false"));
                    }
                    else if (sEventTarget.IndexOf("MAINEDITFORM", StringComparison.InvariantCultureIgnoreCase) < 0)
                    {
                        ShowFilterBar = DornenoGlobal.ConvertNullToBool(m_App.User.GetUserVar("AdvanceSearchOption"));
                    }

                    if (IsHierarchicalBook)
                    {
                        SetLastSelectedHierarchicalBook();
                    }

                    // The filter is cleared on a range change unless the book key starts with AB_
                    // and the book is not a CONTAINER. The new range is read from the posted value
                    // of the event target and saved only if it differs from the stored one.
                    bool bCharRangeIsChanging = CharRangeIsChanging;
                    if (bCharRangeIsChanging)
                    {
                        if ((!Book.ItemKey.StartsWith("AB_") || String.Compare(Book.ItemType2, "CONTAINER", true) == 0))
                            ClearFilter(false);
                        string currCharFilter = AppStatus.GetCharFilter(Book.ItemKey, Book.ItemType2);
                        string newCharFilter = Request.Params[sEventTarget];
                        if (string.Compare(currCharFilter, newCharFilter) != 0)
                        {
                            AppStatus.SetCharFilter(Book.ItemKey, newCharFilter);
                        }
                    }

                    if (!String.IsNullOrEmpty(ItemRelType))
                    {
                        InitProfileContainerProperties();
                    }

                    // Must run before the count flag and the loads below, because those read the
                    // container's filter and sort.
                    SetItemFilterAndSort();

                    // Full-count mode is switched on only off SQL Server and only where allowed:
                    // for full data set loads, for a relation type, or for a nested list of type
                    // TABLECON.
                    if (m_dic != null && !CannotUseFullDataSetCount && m_App.DataConn.DbType != DbProvider.SQLSERVER)
                    {
                        m_dic.CountFullDataSetCount = LoadFullItemDataSet ||
                            !String.IsNullOrEmpty(ItemRelType) ||
                                (m_iTableLevel > 0 && String.Compare(ItemType, "TABLECON", true) == 0);
                    }
                    bool bCalculateFullItemDataSet = m_App.Config.UseExternalSearchEngine && Book != null && Book.CheckBookProperty(BookProperty.CalculateFullItemDataSet) &&
                        m_bLastPage && m_App.Config.FilterBarBehaviourForExternalSearchEngine == FilterBarBehaviourForExternalSearchEngineType.HIDE_NO_RESULTS;//last page in row, this might be true when browsing the list so we need to reload data
                    // A character range change skips this reload, because the range was already
                    // stored above and the data is loaded again later in the cycle.
                    if (!bCharRangeIsChanging && (LoadFullItemDataSet || bCalculateFullItemDataSet))
                    {
                        InvalidateCharFilter();
                        LoadData();
                    }

                    // A first load that returns zero rows with the ClearFilterIfNoData query flag
                    // clears both this control's filter and the container's filter. It then resets
                    // the cache and loads again, so the user sees the unfiltered list.
                    if (DornenoGlobal.ConvertNullToBool(Request.QueryString["ClearFilterIfNoData"]) &&
                        m_dic != null && m_dic.ItemDataSet != null && m_dic.ItemDataSet.Tables != null && m_dic.ItemDataSet.Tables.Count > 0 &&
                        m_dic.ItemDataSet.Tables[0].Rows.Count == 0 && LoadFullItemDataSet && !Page.IsPostBack)
                    {
                        ClearFilter(false);
                        m_dic.Filter.ClearFilter();
                        ResetCache();
                        LoadData();
                    }

                    InitializePaginationControl();
                    // A saved page beyond the available pages is reset; for example, page 5 stored
                    // while the pager counts 3 pages.
                    if (m_iPageNumber > dpcBottom.PageCount)
                    {
                        InvalidatePageNumber();
                    }
                    // A non-scrolling header hides container overflow, both axes separately in
                    // JoinNow mode. The tablet D53 view lets content overflow. Otherwise the
                    // container scrolls vertically and, outside D53, horizontally too.
                    if (NonScrollingHeader)
                    {
                        if (DisplayMode == ListDisplayMode.JoinNow)
                        {
                            this.tableContainer.Style[HtmlTextWriterStyle.OverflowX] = "hidden";
                            this.tableContainer.Style[HtmlTextWriterStyle.OverflowY] = "hidden";
                        }
                        else
                        {
                            this.tableContainer.Style[HtmlTextWriterStyle.Overflow] = "hidden";
                        }
                    }
                    else if (m_bIsTabletApp && DisplayMode == ListDisplayMode.D53)
                    {
                        this.tableContainer.Style[HtmlTextWriterStyle.Overflow] = "visible";
                    }
                    else
                    {
                        if (DisplayMode == ListDisplayMode.D53)
                        {
                            this.tableContainer.Style[HtmlTextWriterStyle.OverflowX] = "hidden";
                        }
                        else
                        {
                            this.tableContainer.Style[HtmlTextWriterStyle.OverflowX] = "auto";
                        }
                        this.tableContainer.Style[HtmlTextWriterStyle.OverflowY] = "auto";
                    }
                    this.trTitleRow.Attributes["class"] = TabPanel == null ? "listtitlerow" : "editformlisttitlerow";
                    // BLOB lists show the thumbnail viewer for the container's main item, which is
                    // marked as being shown inside this table.
                    if (String.Compare(ItemType, "BLOB", true) == 0)
                    {
                        dtvFileThumbnails.Visible = true;
                        dtvFileThumbnails.MainItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_dic.ItemKey, m_App);
                        dtvFileThumbnails.MainItem.DisplayContext["ShownInDornenoBookTable"] = true;
                        dtvFileThumbnails.ShowInPopup = true;
                        dtvFileThumbnails.ShowInOpenFilePopup = true;
                        dtvFileThumbnails.ShowCheckBox = true;
                    }

                    ///if this list is a 'pending items list', show detail in this list,instead of clearing the pending items list,see DORNENO-650
                    if (this.PendingItemsList)
                    {
                        string tempItemKey0 = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
                        if (tempItemKey0 != null && tempItemKey0.Length == 32)
                            CurrentItemKey = tempItemKey0;

                    }

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// True when the postback target begins with this control's naming prefix and ends with
        /// ddlRanges$ddl. ClientID separators are replaced by the postback separator, so ClientID
        /// ctl00_list matches the target ctl00$list$ddlRanges$ddl.
        /// </summary>
        private bool CharRangeIsChanging
        {
            get
            {
                if (null != Request.Params)
                {
                    string requestEvent = Request.Params["__EVENTTARGET"];
                    if (requestEvent != null)
                    {
                        string myRequestEvent = ClientID.Replace(ClientIDSeparator, IdSeparator);
                        if (requestEvent.StartsWith(myRequestEvent) &&
                            requestEvent.EndsWith("ddlRanges$ddl"))
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Counts distinct DOCUMENT items directly under the current book that have at least one
        /// non-deleted BLOB child with BOL1 = '1'; deleted documents are excluded. The book key is
        /// passed through SqlEncode, and any failure is traced and returns 0.
        /// </summary>
        private int CountDocumentsWithScans()
        {
            int iCount = 0;
            try
            {
                string sql = "SELECT COUNT(DISTINCT(I.ITEM_KEY)) AS COUNT " +
                    "FROM ITEM I, ITEM R " +
                    "WHERE I.IT_PARENT_KEY = " + m_App.DataConn.SqlEncode(m_sBookKey) + " AND I.ITEMTYPE_KEY = 'DOCUMENT' " +
                        "AND I.ITEM_KEY = R.IT_PARENT_KEY AND R.ITEMTYPE_KEY='BLOB' AND R.BOL1='1' AND R.ITEM_DELETED IS NULL AND I.ITEM_DELETED IS NULL";

                iCount = m_App.DataConn.SqlFirstNum(sql, Dorneno.DornenoApp.Db.Index.IT_PARENT_KEY, "I");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return iCount;
        }

        /// <summary>
        /// The template book gets its own filter first. For hierarchical and special-filter books,
        /// an access key cached in the session under FilterCacheKey is added as an item key filter.
        /// A missing session, a missing entry or an empty value adds no filter at all.
        /// </summary>
        private void SetItemKeyFilter()
        {
            /*set filter to handle templates for DORNENO-27
             *  e.g. if book = company document template display only
             *  company templates and vice versa for personal
             */
            try
            {
                if (String.Compare(BookKey, "DOCUMENTTEMPLATE", true) == 0)
                {
                    SetItemKeyFilterForTemplates();
                }

                if (IsHierarchicalBook || IsSpecialFilter)
                {
                    string sAccessKeyCacheKey = FilterCacheKey;
                    if (System.Web.HttpContext.Current.Session != null && System.Web.HttpContext.Current.Session[sAccessKeyCacheKey] != null)
                    {
                        string sAccessKey = System.Web.HttpContext.Current.Session[sAccessKeyCacheKey].ToString();
                        if (sAccessKey.Length > 0)
                        {
                            m_dic.Filter.IsSpecialItemKeyFilter = IsSpecialFilter;
                            m_dic.Filter.AddItemKeyFilter(sAccessKey);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Joins the user name and menu key with an underscore; user u1 on menu M gives u1_M, so
        /// each user and menu pair keeps its own cached access key.
        /// </summary>
        private string FilterCacheKey
        {
            get
            {
                return m_App.User.UserName + "_" + MenuKey;
            }
        }

        /// <summary>
        /// An active filter, or a list that does not wait for a filter before showing data, is
        /// reloaded here and its pager rebuilt; for exclusive books with previous/next pagination,
        /// the cached m_dsData is dropped first. The table is then built, and a startup script
        /// keyed by ClientID is registered, so each instance on the page gets its own script.
        /// </summary>
        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            try
            {
                if (!LinkingDoNotLoadData)
                {
                    if (FilterActive || !ShowDataAfterFilter)
                    {
                        //Fix for Redmine#455929 - Reset cache for dropdown, Open Filter Setting & Select Column icon  as we don't store Item parent.
                        InvalidateCharFilter();
                        if (PrevNextPaginationForExclusiveBook())
                        {
                            this.m_dsData = null;
                        }
                        LoadData();
                        InitializePaginationControl();
                    }
                    UpdateTable();
                    ScriptManager.RegisterStartupScript(this, typeof(DornenoBookTable), "RESIZE" + this.ClientID, ClientScriptBlock, true);
                    UpdateToggleMenuButton();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Read lazily from the user variable on the first get; assigning null makes the next get
        /// read the user variable again.
        /// </summary>
        public string GlobalFilterValue
        {
            get
            {
                if (m_sGlobalFilterValue == null)
                {
                    m_sGlobalFilterValue = m_App.User.GetUserVar(m_sFilterVariabe);
                }
                return m_sGlobalFilterValue;
            }
            set
            {
                m_sGlobalFilterValue = value;
            }
        }

        /// <summary>
        /// Parses the merge memo stored for the current user on first use and keeps the first
        /// DUPLICATES element found anywhere in it. Setting XmlResolver to null stops external
        /// resources from being resolved while loading. An empty memo, or a memo without that
        /// element, leaves the field null, so the memo is read again on every get.
        /// </summary>
        public XmlNode XnDuplicateItems
        {
            get
            {
                if (m_xnDuplicateItems == null)
                {
                    string sMerge = m_App.Config.GetGlobalMemo("ADMINMERGE_" + Common.DornenoUser, true);
                    if (sMerge.Length > 0)
                    {
                        XmlDocument xdMerge = new XmlDocument();
                        xdMerge.XmlResolver = null;
                        xdMerge.LoadXml(sMerge);
                        if (xdMerge != null)
                        {
                            m_xnDuplicateItems = xdMerge.SelectSingleNode("//DUPLICATES");
                        }
                    }
                }
                return m_xnDuplicateItems;
            }
        }

        public string OnRowClick
        {
            get
            {
                return this.m_sRowClickFunction;
            }
            set
            {
                m_sRowClickFunction = value;
            }
        }

        public string MideTecUrl
        {
            get
            {
                return this.m_sMideTecUrl;
            }
            set
            {
                m_sMideTecUrl = value;
            }
        }
        public string GaltaNiaUrl
        {
            get
            {
                return this.m_sGaltaNiaUrl;
            }
            set
            {
                m_sGaltaNiaUrl = value;
            }
        }
        public string TableWidth
        {
            get
            {
                return this.m_sTableWidth;
            }
            set
            {
                m_sTableWidth = value;
            }
        }
        public DornenoButtonBar ButtonBar
        {
            get
            {
                return this.dbb;
            }
        }
        /// <summary>
        /// Changing the style moves the button bar from its current parent into the button bar
        /// cell, while assigning the current value does nothing; errors raised by the move are
        /// traced and swallowed.
        /// </summary>
        public DornenoBookTable.ButtonBarStyleType ButtonBarStyle
        {
            get
            {
                return m_bbs;
            }
            set
            {
                try
                {
                    if (m_bbs != value)
                    {
                        m_bbs = value;
                        this.dbb.Parent.Controls.Remove(dbb);
                        this.tdButtonBar.Controls.Add(dbb);
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                }
            }
        }

        /// <summary>
        /// Compared without case, so changing Contacts to CONTACTS keeps the current container,
        /// while a real change reinitialises the item container for the new key at once.
        /// </summary>
        public string BookKey
        {
            get
            {
                return m_sBookKey;
            }
            set
            {
                if (string.Compare(m_sBookKey, value, true) != 0)
                {
                    m_sBookKey = value;
                    InitializeItemContainer(value, true);
                }
            }
        }

        /// <summary>
        /// When false, Page_PreRender reloads the data on every request, even with no filter
        /// active.
        /// </summary>
        public bool ShowDataAfterFilter
        {
            get
            {
                return m_bShowDataAfterFilter;
            }
            set
            {
                m_bShowDataAfterFilter = value;
            }
        }

        public bool AllowRowClickForCheckbox
        {
            get
            {
                return m_bAllowRowClickForCheckbox;
            }
            set
            {
                m_bAllowRowClickForCheckbox = value;
            }
        }
    }
}
