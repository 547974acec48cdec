/*
 * Builds and runs an item edit form as an ASP.NET user control. The main item is loaded lazily
 * from m_Context, which holds its key, type, parent key and table level, and these values are
 * mirrored into hidden inputs so they survive postbacks. Page_Init builds the tabs. Page_Load
 * first decodes the postback target (a main tab click, a subtab link or a button-bar button), then
 * fills the active tab's update panel with the main form, the memo and notes area or a
 * related-item list, and finally builds the button bar. Related items are shown either as a paged
 * list or one at a time in form mode, using an array of keys cached in session state. The frames
 * context can be saved and restored so the same item, tab and related record reopen later.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.Adapters;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using IDecisionMakingWFLinkInstance = Dorneno.GaltaNias.IDecisionMakingWFLinkInstance;
using Microsoft.Security.Application;
using Dorneno.TorraDex.EditFormControls;
using Quill.NET;


namespace Dorneno.TorraDex
{
	///	<summary>
	///	The EditForm user control.
	///	</summary>
	public class EditForm : UserControl
    {
        /// <summary>
        /// Resolved from Common.DornenoApp on first use and then reused for the life of this
        /// control instance, so every member here works with the same application object.
        /// </summary>
        private Dorneno.DornenoApp.App DornenoApplication
        {
            get
            {
                if (m_App == null)
                {
                    m_App = Common.DornenoApp;
                }

                return m_App;
            }
        }

        #region Public properties

        /// <summary>
        /// The setter sanitizes the key and stores that sanitized text in inpMainItemKey. It then
        /// passes the text by reference to DecodeTableLevel: the returned number becomes
        /// m_Context.TableLevel, and whatever the call leaves in the string becomes
        /// m_Context.ItemKey. The hidden input can therefore hold a different string from ItemKey.
        /// Changing the key makes the Item getter reload on its next read, because the cached
        /// item's key no longer matches.
        /// </summary>
        public string ItemKey
        {
            get { return m_Context.ItemKey; }
            set {
                var safeValue = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(value);
                inpMainItemKey.Value = safeValue;
                m_Context.TableLevel = DornenoApplication.Item.DecodeTableLevel(ref safeValue);
                m_Context.ItemKey = safeValue;
            }
        }

        public string Barcode
        {
            get { return m_Context.Barcode; }
            set { m_Context.Barcode = value; }
        }

        public string ItemKeyToLink
        {
            get { return m_Context.ItemKeyToLink; }
            set { m_Context.ItemKeyToLink = value; }
        }

        /// <summary>
        /// When no type is set but a key is known, the getter asks the application for the key's
        /// type once, caches it in m_Context and copies it to inpMainItemType; later reads return
        /// the cached value. The setter stores the sanitized hidden-input value in m_Context, so
        /// both places hold the same text.
        /// </summary>
        public string ItemType
        {
            get
            {
                if (string.IsNullOrEmpty(m_Context.ItemType) && !string.IsNullOrEmpty(m_Context.ItemKey))
                {
                    m_Context.ItemType = DornenoApplication.Item.GetItemType(m_Context.ItemKey);
                    inpMainItemType.Value = m_Context.ItemType;
                }
                return m_Context.ItemType;
            }
            set { inpMainItemType.Value = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(value); m_Context.ItemType = inpMainItemType.Value; }
        }

        /// <summary>
        /// Computed only when m_Context has no parent key yet, a main key exists and Item loads.
        /// For ACTIVITY and WORKFLOWLINKINSTANCE items the parent is an action book found from the
        /// workflow user (column TEXT3 for link instances, TEXT8 for activities) together with the
        /// MARK column. Any other type uses Item.ParentItem. The result is cached in m_Context and
        /// inpMainParentKey. An empty result is recomputed on every read, because the guard tests
        /// for null or empty.
        /// </summary>
        public string ParentKey
        {
            get
            {
                string sParentKey = m_Context.ParentKey;

                if (string.IsNullOrEmpty(sParentKey) && !string.IsNullOrEmpty(m_Context.ItemKey) && this.Item != null)
                {
                    sParentKey = string.Empty;
                    if ("|ACTIVITY|WORKFLOWLINKINSTANCE|".IndexOf("|" + this.Item.ItemType + "|") >= 0)
                    {
                        string sWorkflowUser = string.Empty;
                        if (string.Compare(this.Item.ItemType, "WORKFLOWLINKINSTANCE") == 0)
                        {
                            if (this.Item.ItemDataRow.Table.Columns.Contains("TEXT3"))
                            {
                                sWorkflowUser = DornenoGlobal.ConvertNullAndTrim(this.Item.ItemDataRow["TEXT3"]);
                            }
                        }
                        else
                        {
                            if (this.Item.ItemDataRow.Table.Columns.Contains("TEXT8"))
                            {
                                sWorkflowUser = DornenoGlobal.ConvertNullAndTrim(this.Item.ItemDataRow["TEXT8"]);
                            }
                        }

                        // Without a workflow user, or when the row has no MARK column, the parent
                        // key stays empty.
                        if (sWorkflowUser.Length > 0)
                        {
                            string sUserName = string.Empty;
                            //user name can also be the full user's name
                            if (string.Compare(sWorkflowUser, this.DornenoApplication.User.FullName) == 0)
                            {
                                sUserName = this.DornenoApplication.User.UserName;
                            }
                            else
                            {
                                // A name other than the current user's full name is resolved in
                                // two lookups, first to the user's item key and then to a user
                                // name; the current user is matched directly.
                                string sUserKey = this.DornenoApplication.User.ItemKeyFromFullName(sWorkflowUser);
                                sUserName = this.DornenoApplication.User.UserNameFromItemKey(sUserKey);
                            }
                            if (this.Item.ItemDataRow.Table.Columns.Contains("MARK"))
                            {
                                string sMark = DornenoGlobal.ConvertNullAndTrim(this.Item.ItemDataRow["MARK"]);
                                sParentKey = this.Item.Application.WorkFlow.GetActionBookKey(sUserName, sMark);
                            }
                        }
                    }
                    else
                    {
                        sParentKey = this.Item.ParentItem;
                    }

                    m_Context.ParentKey = sParentKey;
                    inpMainParentKey.Value = m_Context.ParentKey;
                }

                return m_Context.ParentKey;
            }
            // The value is sanitized before it goes into both the hidden input and m_Context. When
            // an item is already loaded and the key is not empty, the item's ParentKey
            // display-context entry is refreshed with m_Context.BookKey, the same value the Item
            // getter writes on load.
            set
            {
                inpMainParentKey.Value = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(value); m_Context.ParentKey = inpMainParentKey.Value;

                if (!string.IsNullOrEmpty(m_Context.ParentKey) && m_di != null)
                    m_di.DisplayContext["ParentKey"] = m_Context.BookKey;
            }
        }

        #region IGaltaNia properties

        /// <summary>
        /// Returns the cached item while its key matches m_Context.ItemKey, ignoring case;
        /// otherwise it reloads. With no key, a blank item of ItemType is created. NOTIFICATION
        /// keys are loaded without a type hint, and other keys are loaded with ItemType. A reload
        /// also drops the cached display item. After loading, DisplayContext is filled from the
        /// context, the window name and the query string, and then rights are checked. The item is
        /// returned only when its key equals m_Context.ItemKey; otherwise, including after a failed
        /// load, the getter returns null.
        /// </summary>
        public IGaltaNia Item
        {
            get
            {
                // With a null ItemKey and an item already cached, no reload happens, even if the
                // cached item has a key.
                if ((m_di == null) || (m_Context.ItemKey != null && string.Compare(m_di.ItemKey, m_Context.ItemKey, true) != 0))
                {
                    m_diDisplayItem = null;
                    if (string.IsNullOrEmpty(m_Context.ItemKey))
                    {
                        // A new item has no key yet, so the instance is created from the type
                        // alone and is given the application explicitly.
                        m_di = GaltaNia.GaltaNia.GetIGaltaNiaFromType(this.ItemType);
                        m_di.Application = this.DornenoApplication;
                    }
                    else if (string.Compare(this.ItemType, "NOTIFICATION", true) == 0)
                    {
                        m_di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_Context.ItemKey, DornenoApplication);
                    }
                    else
                    {
                        m_di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_Context.ItemKey, this.DornenoApplication, this.ItemType);
                    }

                    if (m_di != null)
                    {
                        // If the parentkey is known then use this to retrieve the item from the database, because it is possible to have more than one record with the same key in our table containers.
                        // mind: Do not do this if the parent key is empty, because then you will no longer be able to retrieve records out of container W for example.
                        if (!string.IsNullOrEmpty(m_Context.ParentKey))
                        {
                            m_di.DisplayContext["ParentKey"] = m_Context.BookKey;
                        }

                        // Transfer window name
                        m_di.DisplayContext["WindowName"] = m_sWindowName;

                        if (!string.IsNullOrEmpty(m_Context.ItemKeyToLink))
                        {
                            m_di.DisplayContext["ExclusiveParentFolderItem"] = m_Context.ItemKeyToLink;
                        }

                        // If the scanviewer frame is on screen then set this flag
                        if (!string.IsNullOrEmpty(Request.QueryString["FramesetMode"]))
                        {
                            // The comparison ignores case, so any casing of ScanViewerFrameSet
                            // sets the flag.
                            if (string.Compare(Request.QueryString["FramesetMode"], "ScanViewerFrameSet", true) == 0)
                            {
                                m_di.DisplayContext["ShownInScanViewerFrame"] = true;
                            }
                        }

                        // If a pending items page requests data then we need the lists preview pdf
                        if (!string.IsNullOrEmpty(Request.QueryString["Page"]))
                        {
                            // Wrapping the value in pipes makes this match whole page names only:
                            // Page=PendingItems matches, while Page=Pending does not.
                            if ("|PendingItems|GaltaNiaDetails|".IndexOf("|" + Request.QueryString["Page"] + "|") >= 0)
                            {
                                m_di.DisplayContext["ShowItemThumbnail"] = true;
                            }
                        }

                        // The table level comes from the key decoded in the ItemKey setter. For a
                        // new item it can be replaced below by the level decoded from the parent
                        // key, but only when that level is above zero.
                        m_di.DetectMultiLevelTableKeys = true;
                        m_di.TableLevel = m_Context.TableLevel;
                        // always initialize these, so we'll know for sure that they're there when they're needed //
                        if (string.IsNullOrEmpty(m_Context.ItemKey))
                        {
                            // For a new item the parent key is decoded by reference, and the
                            // parent item receives the string as the decoding leaves it; the type
                            // is copied only when one was given.
                            if (!string.IsNullOrEmpty(m_Context.ParentKey))
                            {
                                string sParentKey = m_Context.ParentKey;
                                int iTableLevel = DornenoApplication.Item.DecodeTableLevel(ref sParentKey);
                                m_di.ParentItem = sParentKey;
                                if (iTableLevel > 0)
                                {
                                    m_di.TableLevel = iTableLevel;
                                }
                            }
                            if (!string.IsNullOrEmpty(m_Context.ItemType))
                            {
                                m_di.ItemType = m_Context.ItemType;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(m_Context.BookKey))
                            {
                                // For an existing item, only a book key beginning with AB_ACTIVE_
                                // replaces the parent item; any other book key leaves ParentItem
                                // as loaded.
                                if (m_Context.BookKey.StartsWith("AB_ACTIVE_"))
                                {
                                    m_di.ParentItem = m_Context.BookKey;
                                }
                            }
                        }

                        // Item container has optional profiles, the item could be the root container so setting this property could be mandatory
                        if (string.Compare(m_di.ItemType, "CONTAINER", true) == 0)
                        {
                            ((IGaltaNiaContainer)m_di).UseRootContainerProfile = true;
                        }

                        // Answer windows and requests with a source have elevated rights
                        if (!string.IsNullOrEmpty(Request.QueryString["SOURCE"]) || string.Compare(m_sWindowName, "Answer", true) == 0)
                        {
                            // Either a SOURCE query parameter or the window name Answer is enough;
                            // the window name is compared ignoring case.
                            m_di.DisplayContext["ELEVATERIGHTS"] = true;
                        }

                        // Check item rights
                        if (m_di.Rights.MayView)
                        {
                            // Only IGaltaNiaFavorites have the checkmarked BaseItem property
                            if (string.Compare(m_di.ItemType, "FAVORITES") == 0)
                            {
                                ((IGaltaNiaFavorite)m_di).UseBaseItemData = false;
                            }
                        }
                        else
                        {
                            // Without view rights the item is still cached and returned. Only this
                            // flag records the lack of rights, and AddTabs then adds just the
                            // first tab.
                            m_bNoAccess = true;
                        }
                    }
                }

                if (m_di != null && string.Compare(m_di.ItemKey, m_Context.ItemKey, true) == 0)
                {
                    return m_di;
                }
                else
                {
                    return null;
                }
            }
            // A null assignment is ignored. Otherwise the item is cached, and ItemKey and ItemType
            // are set through their setters, which sanitize the key and decode its level. If that
            // changes the key text, the next read of Item sees a mismatch and reloads instead of
            // returning this instance.
            set
            {
                if (value != null)
                {
                    m_di = value;
                    this.ItemKey = m_di.ItemKey;
                    this.ItemType = m_di.ItemType;
                    m_di.DisplayContext["WindowName"] = m_sWindowName;
                }
            }
        }

        /// <summary>
        /// Computed through GetEditFormDisplayItem and cached. The Item getter clears the cache on
        /// a reload, and HandleButtonClick replaces or clears it when browsing records or linking
        /// mailing codes. So the related record shown in form mode follows inpRelItemKey only at
        /// those points.
        /// </summary>
        public IGaltaNia DisplayItem
        {
            get
            {
                if (m_diDisplayItem == null)
                {
                    m_diDisplayItem = GetEditFormDisplayItem();
                }
                return m_diDisplayItem;
            }
        }

        #endregion IGaltaNia properties

        /// <summary>
        /// Read by Page_Load and GetEditFormDisplayMode, so it has to be set before Page_Load runs.
        /// </summary>
        public EditFormLayout Layout
        {
            get { return m_efl; }
            set { m_efl = value; }
        }

        #endregion Public Properties

        #region Private Fields

        /// <summary>
        /// Cached main item behind the Item property. Many methods read this field directly, so
        /// they depend on Item having been read earlier in the request, for example by AddTabs
        /// during Page_Init.
        /// </summary>
        Dorneno.GaltaNia.IGaltaNia m_di;
        /// <summary>
        /// Cached result of GetEditFormDisplayItem: either the main item or, in form mode, the
        /// related record being shown.
        /// </summary>
        Dorneno.GaltaNia.IGaltaNia m_diDisplayItem;
        /// <summary>
        /// Set by the Item getter when the user lacks view rights; AddTabs reads it.
        /// </summary>
        bool m_bNoAccess;
        /// <summary>
        /// Set by a SHOWLINKED_ADRCONTACTMAILINGCODE postback argument or by the
        /// SHOWLINKEDMAILINGCODES button. It makes DisplayItem and InitTabList take the
        /// related-record path even outside form mode.
        /// </summary>
        bool m_bLinkUnlinkAdrConMailingCode = false;
        /// <summary>
        /// Set when list paging changes the stored page number, so that InitTabList passes the new
        /// page to the grid later in the same request.
        /// </summary>
        bool m_bPageNumberChanged = false;
        /// <summary>
        /// Shared state for all members: keys, type, parent key, table level, active tab, reltype,
        /// related key and frame state. SaveFramesContext and RestoreFramesContext persist and
        /// reload this object.
        /// </summary>
        ItemFramesContext m_Context = new ItemFramesContext();
        /// <summary>
        /// Pipe-joined ids of the buttons already handled in this request, read and extended by
        /// ShouldHandleButtonClick.
        /// </summary>
        string m_sHandledButtonClickEvents = string.Empty;
        string m_sWindowName = string.Empty;
        /// <summary>
        /// Subtab chosen by a subtab-link postback. Page_Load resets it at the start, and
        /// RenderTabs and ShowButtons prefer it over a fresh lookup.
        /// </summary>
        DornenoTabPanel m_dtpActiveSubTab;
        /// <summary>
        /// True when the JN query value converts to true; a click on the second main tab then opens
        /// the MEMO subtab.
        /// </summary>
        bool m_bIsJoinNow = false;
        /// <summary>
        /// Marks a subtab-link postback, which changes the hfActiveTab value written for FOLDER
        /// subtabs.
        /// </summary>
        bool m_bPostbackFromSubTabClick = false;
        Dorneno.DornenoApp.App m_App = null;
        EditFormLayout m_efl = EditFormLayout.Default;
        /// <summary>
        /// Main form grid, created at most once per request by InitMainEditForm and hidden by
        /// InitTabList when a list takes its place.
        /// </summary>
        EditFormGrid m_efgMain = null;
        protected HtmlInputHidden inpMainItemKey;
        protected HtmlInputHidden inpMainItemType;
        protected HtmlInputHidden inpMainParentKey;
        protected HtmlInputHidden inpCurrentTab;
        protected HtmlInputHidden inpRelTypeKey;
        protected HtmlInputHidden inpRelItemViewMode;
        protected HtmlInputHidden inpUserLanguage;
        protected HtmlInputHidden inpEditFormAction;
        protected HtmlInputHidden inpDefaultSubTab;
        protected UpdatePanel updButtonBar;
        protected HtmlInputHidden inpRelItemKey;
        protected HtmlInputHidden inpRelItemKeys;
        protected HtmlTableCell tdEditFormActionButtonBar;
        protected DornenoButtonBar dbbEditForm;
        protected DornenoPaginationControl dpcEditForm;
        protected UpdatePanel updContent;
        protected AjaxControlToolkit.TabContainer tabMain;
        protected DornenoBookTable dbtTabList;
        protected UpdateProgress upProgress;
        protected WfItemNotes wpIc;
        protected HiddenField hdnCurrentRelItemKey;

        /// <summary>
        /// The aliases share the numeric values of earlier members, so any test or switch on Layout
        /// treats an alias exactly like its target. Hidden therefore behaves as Answer and
        /// SimpleNewWindow as NewWindow. SidePanel and QRSplitterPageDefaultValuesForm have no case
        /// in GetEditFormDisplayMode and fall to Default, but Page_Load still treats the QR
        /// splitter layout like the bulk layouts.
        /// </summary>
        public enum EditFormLayout
        {
            Default = 0,
            SidePanel = 1,
            Answer = 2,
            NewWindow = 3,
            ModifyBulkItem = 4,
            HandleBulkItem = 5,
            QRSplitterPageDefaultValuesForm = 6,
            MergeFilesFromCaseOverviewBulkItem = 7,
            // the management site's (395) names of the standard form (tabs as the item type defines them)
            tabbed = Default,
            EditFormTable = Default,
            // the MideTec site's (011) item page: its window "Answer" and "NewWindow"
            Normal = Default,
            Hidden = Answer,
            SimpleNewWindow = NewWindow
        }

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Runs before Page_Load. It reads the JN flag, registers the form's client script,
        /// refreshes the address type preference on postbacks and builds the tabs, which also loads
        /// the main item through AddTabs. The Quill scripts are registered only when no tablet is
        /// detected, which matches InitMemoField: it uses a plain text box on tablets and the Quill
        /// control otherwise.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            m_bIsJoinNow = DornenoGlobal.ConvertNullToBool(Request.QueryString["JN"]);

            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");

            // Update AddressTypePreference
            if (this.IsPostBack)
            {
                EditFormAddressTypeDropDown.UpdateAddressTypePreference();
            }

            InitializeItemAppearance();

            if (!Dorneno.DornenoApp.Config.TabletDetected)
            {
                Quill.NET.Quill.RegisterCommonStartupScripts(this.Page);
            }

            this.wpIc.NotesStyle = WfNotesStyle.Memo;
        }

        /// <summary>
        /// Order matters here. The postback is decoded first so that m_Context.ActiveTab,
        /// inpRelTypeKey and m_dtpActiveSubTab reflect the click before the MRU list, the tab
        /// content and the buttons are built from them. The bulk layouts and the QR splitter layout
        /// skip the tabs and put the main form directly into this control's own controls.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            inpUserLanguage.Value = this.DornenoApplication.User.Language;

            m_dtpActiveSubTab = null;

            //pre-renderer is too late to add controls to an AJAX update panel, so we must do it now
            if (this.IsPostBack)
            {
                ProcessPagePostback();
            }

            if (Dorneno.DornenoApp.Config.TabletDetected || Dorneno.DornenoApp.Config.IsIPad)
            {
                // On tablets and iPads the MRU list is fetched without a tab; elsewhere it is
                // fetched for the tab GetActiveTab returns.
                dbbEditForm.MRUList = AppStatus.GetFormButtonMRU();
            }
            else
            {
                dbbEditForm.MRUList = AppStatus.GetFormButtonMRU(GetActiveTab());
            }

            // Bulk item layouts show the main form only, without tabs and button bar
            if (Layout == EditFormLayout.HandleBulkItem ||
                Layout == EditFormLayout.ModifyBulkItem || 
                Layout == EditFormLayout.QRSplitterPageDefaultValuesForm ||
                Layout == EditFormLayout.MergeFilesFromCaseOverviewBulkItem)
            {
                dbbEditForm.Visible = false;
                InitMainEditForm(this.Controls);
            }
            else
            {
                RenderTabs();

                // initialize other control values based on the saved session data
                string sFolderTabKey = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["FOLDERTABKEY"]);
                // The FOLDERTABKEY value is trimmed first, so a blank value is ignored. For a
                // FOLDER item it turns folder tabs on and selects that tab before ShowButtons
                // runs.
                if (!string.IsNullOrEmpty(sFolderTabKey))
                {
                    // If a folder tab key is passed we know we need the folder tabs on screen
                    if (string.Compare(this.Item.ItemType, "FOLDER") == 0)
                    {
                        AppStatus.SetShowFolderTabs(this.Item.ItemKey, true);
                        AppStatus.SetSelectedFolderTab(this.Item.ItemKey, sFolderTabKey);
                    }
                }

                ShowButtons();
            }
        }

        /// <summary>
        /// Text for the update-progress indicator, read from the application's strings under
        /// UPDATEPROGRESS.
        /// </summary>
        public string ProgressText
        {
            get 
            {
                return this.DornenoApplication.LoadString("UPDATEPROGRESS");
            }
        }
        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Reads the standard __EVENTTARGET and __EVENTARGUMENT fields. Both the target and this
        /// control's ClientID are normalized from the '_' client separator to the '$' id separator,
        /// and only targets inside this control are handled. Each such target updates the tab
        /// state. A button-bar target such as MainEditForm$dbbEditForm$ButtonBar$NEXT is then cut
        /// after the '$ButtonBar$' marker to the id NEXT and handled. The prefix test expects this
        /// control to have the ID MainEditForm.
        /// </summary>
        private void ProcessPagePostback()
        {
            string sEventTarget = this.Page.Request.Params["__EVENTTARGET"];
            string sEventArgument = this.Page.Request.Params["__EVENTARGUMENT"];
            if (sEventTarget != null)
            {
                string sClientId = this.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator);
                string sTarget = sEventTarget.Replace(this.ClientIDSeparator, this.IdSeparator);
                if (sTarget.Contains(sClientId))
                {
                    InitTabstateFromPostback(sEventArgument, sTarget);

                    if (sTarget.StartsWith("MainEditForm" + IdSeparator + "dbbEditForm" + IdSeparator))
                    {
                        int iButtonBarPos = sTarget.IndexOf("$ButtonBar$");
                        // The marker must appear after the start of the target; a position of 0,
                        // or -1 when it is absent, skips the click.
                        if (iButtonBarPos > 0)
                        {
                            sTarget = sTarget.Substring(iButtonBarPos + "$ButtonBar$".Length);
                            HandleButtonClick(sTarget);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Derives the bar width from the parent width passed as pw. It subtracts 350 pixels when a
        /// related tab is active and 200 on the main form, and never goes below 0. For example,
        /// pw=1000 gives 650 on a related tab and 800 on the main form, while pw=300 on a tab gives
        /// max(-50, 0) = 0. A missing or non-positive pw returns -1, and any exception is traced
        /// and also yields -1.
        /// </summary>
        private int MaxButtonBarWidth()
        {
            int iMaxButtonBarWidth = -1;
            try
            {
                int iParentWidth = DornenoGlobal.ConvertNullToInt32(Request.QueryString["pw"]);

                if (iParentWidth > 0)
                {
                    iMaxButtonBarWidth = Math.Max(iParentWidth - (GetActiveTab().Length > 0 ? 350 : 200), 0);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return iMaxButtonBarWidth;
        }

        /// <summary>
        /// Sorts the postback into three cases. A target exactly equal to MainEditForm$tabMain is a
        /// main tab click, a target starting with that plus a separator is a link inside the tabs,
        /// and anything else reads the active tab and view mode back from the posted hidden fields.
        /// Afterwards it copies the active tab into inpCurrentTab, clears the list filter when a
        /// tab with a reltype was chosen, and lowers FORM to LIST for tabs that cannot show a
        /// related record as a form.
        /// </summary>
        private void InitTabstateFromPostback(string sPostbackEventArgs, string sPostbackClientID)
        {
            // For item forms we are checking the postback source id values
            // to see how the user wants to browse the item record
            string sRelType = string.Empty;
            bool bUseAction = false;

            if (string.Compare("MainEditForm" + this.IdSeparator + "tabMain", sPostbackClientID, true) == 0)
            {
                // new tab clicked
                inpRelTypeKey.Value = string.Empty;
                inpRelItemViewMode.Value = string.Empty;
                // The tab index is the text after the first ':' in the event argument, so an
                // argument ending in ':2' selects tab 2. Without a colon nothing changes.
                int iTabIndex = sPostbackEventArgs.IndexOf(':');
                if (iTabIndex >= 0)
                {
                    int iTab = (int)DornenoGlobal.ConvertStrToNum(sPostbackEventArgs.Substring(iTabIndex + 1));
                    // With JN set, the second main tab (index 1) is redirected to the MEMO subtab
                    // of the last tab, and the method returns early, skipping the shared steps
                    // below.
                    if (iTab == 1 && m_bIsJoinNow)
                    {
                        DornenoTabPanel dtp = this.GetTabPanelForOtherTab("MEMO");
                        if (dtp != null)
                        {
                            inpRelTypeKey.Value = "MEMO";
                            RenderActiveTab(dtp, "MEMO");
                            return;
                        }
                    }

                    // An out-of-range index is ignored and leaves ActiveTab unchanged.
                    if (this.tabMain.Tabs.Count > iTab)
                    {
                        DornenoTabPanel dtpClickedTab = (DornenoTabPanel)this.tabMain.Tabs[iTab];
                        m_Context.ActiveTab = dtpClickedTab.RelItemType;

                        // Save other data specific per tabtype
                        sRelType = dtpClickedTab.RelType;

                        bUseAction = true;
                    }
                }
            }

            else if (sPostbackClientID.StartsWith("MainEditForm" + this.IdSeparator + "tabMain" + this.IdSeparator))
            {
                // subtab-link clicked
                string[] sIdSplit = sPostbackClientID.Split(new char[] { this.IdSeparator });
                // Take the target MainEditForm$tabMain$tabBLOB$aDOCUMENT. Part 2 becomes the tab
                // id BLOB once every 'tab' is removed, and part 3, which starts with 'a', yields
                // the subtab reltype DOCUMENT.
                if (sIdSplit.Length >= 3)
                {
                    string sTabId = sIdSplit[2].Replace("tab", "");
                    if (sIdSplit.Length > 3 && sIdSplit[3].StartsWith("a"))
                    {
                        // Subtab link clicked
                        inpRelTypeKey.Value = sIdSplit[3].Substring(1);

                        bUseAction = true;
                        m_bPostbackFromSubTabClick = true;
                    }

                    // A reltype from the link, or one left in the hidden field, selects a subtab
                    // of the last tab. Otherwise the main tab whose related item type equals the
                    // tab id, ignoring case, becomes active.
                    if (!string.IsNullOrEmpty(inpRelTypeKey.Value))
                    {
                        m_dtpActiveSubTab = GetTabPanelForOtherTab(inpRelTypeKey.Value);
                        if (m_dtpActiveSubTab != null)
                        {
                            m_Context.ActiveTab = m_dtpActiveSubTab.RelItemType;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.tabMain.Tabs.Count; i++)
                        {
                            DornenoTabPanel dtpClickedTab = (DornenoTabPanel)this.tabMain.Tabs[i];
                            if (string.Compare(dtpClickedTab.RelItemType, sTabId, true) == 0)
                            {
                                sRelType = dtpClickedTab.RelType;
                                tabMain.ActiveTabIndex = i;
                                m_Context.ActiveTab = sTabId;
                                break;
                            }
                        }
                    }

                    // Only the exact argument SHOWLINKED_ADRCONTACTMAILINGCODE, compared ignoring
                    // case, turns linked mailing-code mode on; any other link argument turns it
                    // off.
                    m_bLinkUnlinkAdrConMailingCode = (string.Compare(sPostbackEventArgs, "SHOWLINKED_ADRCONTACTMAILINGCODE", true) == 0);
                }
            }
            else
            {
                // A null posted value becomes empty, which means the main form. The view mode is
                // taken from the post only when nothing set it earlier in this request.
                m_Context.ActiveTab = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.Params["MainEditForm" + this.IdSeparator + "inpCurrentTab"]);
                if (m_Context.ActiveTab == null)
                {
                    m_Context.ActiveTab = string.Empty;
                }
                if (inpRelItemViewMode.Value.Length == 0)
                {
                    inpRelItemViewMode.Value = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.Params["MainEditForm" + this.IdSeparator + "inpRelItemViewMode"]);
                }
                // A target containing 'ddlRoles|' after its first character carries the reltype
                // after that marker; a target containing SHOWCASERELATIONS carries it in the event
                // argument instead.
                if (sPostbackClientID.IndexOf("ddlRoles|") > 0)
                {
                    int iPos = sPostbackClientID.IndexOf("ddlRoles|") + "ddlRoles|".Length;

                    inpRelTypeKey.Value = sPostbackClientID.Substring(iPos);
                }
                if (sPostbackClientID.IndexOf("SHOWCASERELATIONS") > 0)
                {
                    inpRelTypeKey.Value = sPostbackEventArgs;
                }
            }

            // OTHER is not written back, so inpCurrentTab keeps whatever it already held.
            if (m_Context.ActiveTab != "OTHER")
            {
                inpCurrentTab.Value = m_Context.ActiveTab;
            }

            // The filter is cleared through m_di, so this step relies on the main item having been
            // loaded by an earlier read of Item.
            if (m_Context.ActiveTab.Length > 0 && sRelType.Length > 0)
            {
                inpRelTypeKey.Value = sRelType;
                AppStatus.ClearFilter(m_di.ItemKey, sRelType); //some things should be cleared when tab changes
            }

            // Only tab changes (bUseAction) are checked. The main form, MEMO, BLOB and
            // WORKFLOWINSTANCE keep FORM, CONTACT keeps it only under an ADDRESS main item, and
            // every other tab falls back to LIST.
            if (bUseAction && string.Compare(inpRelItemViewMode.Value, "FORM", true) == 0)
            {
                bool bIsFormViewMode = false;

                switch (m_Context.ActiveTab)
                {
                    case "":
                    case "MEMO":
                    case "BLOB":
                    case "WORKFLOWINSTANCE":
                        bIsFormViewMode = true;
                        break;
                    case "CONTACT":
                        bIsFormViewMode = string.Compare(m_di.ItemType, "ADDRESS", true) == 0;
                        break;
                }

                if (!bIsFormViewMode)
                {
                    inpRelItemViewMode.Value = "LIST";
                }
            }
        }

        /// <summary>
        /// Looks only at the subtabs of the last main tab. MEMO matches by related item type. A
        /// reltype with '|' splits into a name and a direction: DOCUMENT|1 matches the subtab with
        /// RelType DOCUMENT whose IsParent equals the converted second part. A plain reltype
        /// prefers the subtab of the currently active tab type and otherwise returns the first
        /// subtab with that RelType. The result is null when nothing matches, and an exception,
        /// such as one from an empty tab list, is traced and also gives null.
        /// </summary>
        private DornenoTabPanel GetTabPanelForOtherTab(string sRelType)
        {
            try
            {
                DornenoTabPanel dtpOtherTab = (DornenoTabPanel)tabMain.Tabs[this.tabMain.Tabs.Count - 1];

                if (string.Compare(sRelType, "MEMO", true) == 0)
                {
                    return dtpOtherTab.SubTabs.Find(delegate(DornenoTabPanel tp) { return tp.RelItemType.Equals("MEMO", StringComparison.InvariantCultureIgnoreCase); });
                }
                else
                {
                    if (sRelType.IndexOf("|") > 0)
                    {
                        //the full reltype - relation name and relType direction
                        string[] arrSplit = sRelType.Split(new char[] { '|' });

                        string sCurrentRelType = arrSplit[0];
                        bool bRelItemTypeIsParent = DornenoGlobal.ConvertNullToBool(arrSplit[1]);

                        return dtpOtherTab.SubTabs.Find(delegate(DornenoTabPanel tp) { return tp.RelType.Equals(sCurrentRelType, StringComparison.InvariantCultureIgnoreCase) && tp.IsParent == bRelItemTypeIsParent; });
                    }
                    else
                    {
                        string sActiveTab = GetActiveTab();
                        // This is a plain substring search of the whole query string, so any key
                        // or value containing TAB counts as a tab request, and with a non-empty
                        // reltype the active tab is then ignored.
                        if (Request.QueryString.ToString().Contains("TAB") || Request.QueryString.ToString().Contains("SELTAB"))
                        {
                            if (sRelType.Length > 0)
                            {
                                //a specific tab was requested by the query string, so don't use the currently active tab type
                                sActiveTab = string.Empty;
                            }
                        }
                        if (sActiveTab.Length > 0)
                        {
                            DornenoTabPanel dtpActiveTab = dtpOtherTab.SubTabs.Find(delegate(DornenoTabPanel tp) { return tp.RelItemType.Equals(sActiveTab, StringComparison.InvariantCultureIgnoreCase); });
                            if (dtpActiveTab != null)
                            {
                                return dtpActiveTab;
                            }
                        }
                        // if the active tab cannot be found then return the first tab of the reltype
                        return dtpOtherTab.SubTabs.Find(delegate(DornenoTabPanel tp) { return tp.RelType.Equals(sRelType, StringComparison.InvariantCultureIgnoreCase); });
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return null;
        }

        /// <summary>
        /// Initialize the tabs with the right appearance
        /// </summary>
        private void InitializeItemAppearance()
        {
            Dorneno.DornenoApp.App app = this.DornenoApplication;

            // The client function UpdateFormButtonMru runs before each button click, and the
            // number of default buttons comes from the user's setting.
            dbbEditForm.OnBeforeClientClick = "UpdateFormButtonMru";
            dbbEditForm.MaxDefaultButtons = app.User.MobileAppMaxFormButtons;
            CommonShared.AddD53CalendarStyle(this.Controls);

            // AddTabs reads Item, which loads and caches the main item if it is not cached yet.
            AddTabs();
        }

        /// <summary>
        /// When no tab is active, the first tab renders the main form. This includes a missing or
        /// non-viewable item, because GetActiveTab then returns empty. Otherwise the last tab,
        /// which holds the subtabs, is made active, and the subtab chosen by the postback (or else
        /// the one matching inpRelTypeKey) is rendered. When no subtab is found, nothing is
        /// rendered into a tab.
        /// </summary>
        private void RenderTabs()
        {
            // possible to have no tabs at all on a new container form
            if (tabMain != null && tabMain.Tabs.Count > 0)
            {
                dbtTabList.UseListCount = true;
                bool bContinueRender = true;
                string sActiveTab = GetActiveTab();

                tabMain.Tabs[tabMain.Tabs.Count - 1].FindControl("imgTabDropdown");
                
                // If there is no tab active then render the first one
                if (sActiveTab.Length == 0)
                {
                    DornenoTabPanel dtp = (DornenoTabPanel)tabMain.Tabs[0];
                    tabMain.ActiveTabIndex = 0;
                    RenderActiveTab(dtp, sActiveTab);
                    bContinueRender = false;
                }

                if (bContinueRender)
                {
                    tabMain.ActiveTabIndex = tabMain.Tabs.Count - 1;

                    if (m_dtpActiveSubTab == null)
                    {
                        m_dtpActiveSubTab = GetTabPanelForOtherTab(inpRelTypeKey.Value);
                    }

                    if (m_dtpActiveSubTab != null)
                    {
                        // For MEMO the list grid is not bound to the subtab, because InitMemoField
                        // shows no list.
                        if (string.Compare(sActiveTab, "MEMO", true) != 0)
                        {
                            dbtTabList.TabPanel = m_dtpActiveSubTab;
                        }
                        
                        RenderActiveTab(m_dtpActiveSubTab, sActiveTab);
                    }
                }
                
                if (tabMain.ActiveTabIndex < 0)
                {
                    tabMain.ActiveTabIndex = 0;
                }
                // Switches the active tab's paperclip image to its b variant.
                SetPaperClipState(tabMain.ActiveTabIndex, true);
            }
        }

        /// <summary>
        /// Fills each 'upTab' update panel of the owning main tab that is still empty. An empty tab
        /// name gets the main form, MEMO gets the memo area, and anything else gets the related
        /// list. Skipping panels that already have content stops a second call in the same request
        /// from adding controls twice. A hidden field hfActiveTab records 'tab|reltype|caption',
        /// for example BLOB|DOCUMENT|Documents. After a subtab click on a FOLDER subtab it records
        /// 'tab|reltype|direction|subtab caption' instead, with 1 or 0 taken from IsParent.
        /// </summary>
        private void RenderActiveTab(DornenoTabPanel dtp, string sActiveTab)
        {
            // dtp.MainTab != null only if the user has switched to a subtab
            DornenoTabPanel dtpMain = dtp;
            if (dtp.MainTab != null)
            {
                dtpMain = dtp.MainTab;
            }

            for (int iControl = 0; iControl < dtpMain.Controls.Count; iControl++)
            {
                Control c = dtpMain.Controls[iControl];
                if (c.ID != null && c.ID.StartsWith("upTab"))
                {
                    UpdatePanel up = (UpdatePanel)c;
                    if (up.ContentTemplateContainer.Controls.Count == 0)
                    {
                        ControlCollection cc = up.ContentTemplateContainer.Controls;
                        switch (sActiveTab)
                        {
                            case "":
                                InitMainEditForm(cc);
                                break;
                            case "MEMO":
                                InitMemoField(cc);
                                break;
                            default:
                                InitTabList(cc, dtp);
                                // During an async postback the content panel is refreshed when the
                                // main item's type is one IsCustomItemType reports.
                                if (IsPostBack && ScriptManager.GetCurrent(this.Page).IsInAsyncPostBack && m_di.Application.Item.IsCustomItemType(this.m_di.ItemType))
                                    updContent.Update();
                                break;
                        }
                        HiddenField hf = new HiddenField();
                        hf.ID = "hfActiveTab";
                        hf.Value = sActiveTab + "|" + dtp.RelType + "|" + dtp.Caption;

                        // With a new select of a folder we need the SELECTED TRUE version of this for a valid preview in the list.
                        if (m_bPostbackFromSubTabClick && string.Compare(dtp.RelItemType, "FOLDER") == 0)
                        {
                            hf.Value = sActiveTab + "|" + dtp.RelType + "|" + (dtp.IsParent ? "1" : "0") + "|" + dtp.SubTabCaption;
                        }
                        
                        cc.Add(hf);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces w.png or w.gif in the image source with b.png or b.gif, so paprclp18w.png
        /// becomes paprclp18b.png. A source already in the b form is unchanged, and a tab without
        /// the image is skipped.
        /// </summary>
        private void SetPaperClipState(int iTabIndex, bool bActive)
        {
            HtmlImage img = (HtmlImage)tabMain.Tabs[iTabIndex].FindControl("imgPaperClip");
            if (img != null)
            {
                img.Src = img.Src.Replace("w.png", "b.png").Replace("w.gif", "b.gif");
            }
        }

        /// <summary>
        /// Turns the active tab's control ID into a tab name by removing 'tab', so tabBLOB becomes
        /// BLOB. A missing active tab throws inside the try and leaves ActiveTab unchanged.
        /// </summary>
        protected void ActiveTabChanged(Object sender, EventArgs e)
        {
            try
            {
                m_Context.ActiveTab = ((Control)tabMain.ActiveTab).ID.Replace("tab", "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the button bar from EditFormButtonBar for the display item, the current subtab and
        /// the display mode. Menu items are added as buttons and other objects go straight into the
        /// bar's controls, in the order returned. Below the buttons it adds either list pagination
        /// or, when a previous-record button exists, a page indicator built from the related keys
        /// in session. Browse buttons are appended in frameset mode or for tablet UI users. Any
        /// exception is traced and leaves the bar as far as it was built.
        /// </summary>
        private void ShowButtons()
        {
            try
            {
                // BOOKDATA is an exception
                if ("|BOOKDATA|".IndexOf("|" + m_di.ItemType + "|") >= 0)
                {
                    dbbEditForm.Visible = false;
                    return;
                }

                DornenoTabPanel dtpActiveSubTab = (m_dtpActiveSubTab != null) ? m_dtpActiveSubTab : GetActiveTabPanel();
                Dorneno.DornenoApp.App app = this.DornenoApplication;
                bool bUseMobileAppLayoutEditForm = app.User.CanViewTabletUI;

                dbbEditForm.WorkflowIndicator = (this.Item != null && this.Item.IsWorkflowMainItemType);
                dbbEditForm.MaxWidth = this.MaxButtonBarWidth();
                EditFormGlobal.EditFormDisplayMode displayMode = GetEditFormDisplayMode();
                EditFormButtonBar efb = new EditFormButtonBar(this.DisplayItem, dtpActiveSubTab, displayMode, dbbEditForm.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator), this.IdSeparator.ToString(), this.ParentKey);
                efb.Page = this.Page;
                efb.OnBeforeCreateButton += new EditFormButtonBar.BeforeCreateButtonEvent(efb_OnBeforeCreateButton);

                bool bPreviousPageBrowserButtonExists = false;
                ArrayList arrButtons = efb.LoadButtons();
                if (arrButtons != null)
                {
                    for (int i = 0; i < arrButtons.Count; i++)
                    {
                        if (arrButtons[i].GetType() == typeof(MenuItem))
                        {
                            MenuItem mi = (MenuItem)arrButtons[i];
                            dbbEditForm.AddButton(mi);
                            if (string.Compare(mi.Value, "LPREV") == 0)
                            {
                                bPreviousPageBrowserButtonExists = true;
                            }
                        }
                        else
                        {
                            dbbEditForm.ButtonBar.Add(arrButtons[i]);
                        }
                    }
                }
                // A bar with no buttons gets a separator instead.
                if (dbbEditForm.ButtonCount == 0)
                {
                    dbbEditForm.AddSeparator();
                }

                // pagination controls on top of list
                if (displayMode == EditFormGlobal.EditFormDisplayMode.List && dtpActiveSubTab.RelItemCount > app.User.ListPageSize)
                {
                    // Pagination is added only when the related count exceeds one page, for
                    // example 45 items with a page size of 20.
                    dbtTabList.AddPaginationButtons(dbbEditForm, dtpActiveSubTab.RelItemCount);
                }
                else if (bPreviousPageBrowserButtonExists)
                {
                    string sRelItemFormKey = GetRelItemFormKey();
                    string[] arrItemKeys = GetRelItemKeys();
                    if (!string.IsNullOrEmpty(sRelItemFormKey) && arrItemKeys != null && arrItemKeys.Length > 0)
                    {
                        // With keys A, B and C and current key B, the indicator shows page 2 of 3
                        // and the hidden field gets A|B|C. A current key not in the array gives
                        // page 0.
                        this.dpcEditForm.Visible = true;
                        this.dpcEditForm.PageCount = arrItemKeys.Length;
                        this.dpcEditForm.PageNumber = Array.IndexOf<string>(arrItemKeys, sRelItemFormKey) + 1;
                        this.dpcEditForm.ShowPageNumbers();

                        // Persist the related item keys for browsing on the client
                        inpRelItemKeys.Value = string.Join("|", arrItemKeys);
                    }
                }
                // FrameState reads m_Context, so a SHOWFRAME or NOFRAME click handled earlier in
                // this request already takes effect here.
                if (FrameState == ItemFramesContext.ItemFrameState.FrameSet || bUseMobileAppLayoutEditForm)
                {
                    arrButtons = efb.LoadItemBrowseButtons();
                    if (arrButtons != null)
                    {
                        DornenoButtonBar bbLeft = dbbEditForm;
                        for (int i = 0; i < arrButtons.Count; i++)
                        {
                            if (arrButtons[i].GetType() == typeof(MenuItem))
                            {
                                bbLeft.AddButton((MenuItem)arrButtons[i]);
                            }
                            else
                            {
                                bbLeft.ButtonBar.Add(arrButtons[i]);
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
        /// Changes only the OPENFILE button of a BLOB item, whose client click becomes the script
        /// reference built for that blob; every other button keeps its default.
        /// </summary>
        private void efb_OnBeforeCreateButton(object sender, CreateButtonEventArgs e)
        {
            // Open file button of a blob item uses a client click function
            if (e.ButtonId == "OPENFILE" && string.Compare(e.Item.ItemType, "BLOB") == 0)
            {
                string sClientClickFunction = CommonShared.GetOpenFileRefForBlobWithJS(e.Item as IGaltaNiaBlob);
                
                e.ClientClickFunction = sClientClickFunction;
            }
        }

        /// <summary>
        /// On the main form or the MEMO tab the mode follows Layout: Answer, NewWindow and the
        /// three bulk layouts map to their own modes, and every other value maps to Default. On any
        /// other tab the mode is Form when inpRelItemViewMode holds FORM in any casing, and List
        /// otherwise, including when the field is empty.
        /// </summary>
        private EditFormGlobal.EditFormDisplayMode GetEditFormDisplayMode()
        {
            if (m_Context.ActiveTab == string.Empty || m_Context.ActiveTab == "MEMO")
            {
                switch (Layout)
                {
                    case EditFormLayout.Answer:
                        return EditFormGlobal.EditFormDisplayMode.Answer;
                    case EditFormLayout.NewWindow:
                        return EditFormGlobal.EditFormDisplayMode.NewWindow;
                    case EditFormLayout.HandleBulkItem:
                        return EditFormGlobal.EditFormDisplayMode.HandleBulkItem;
                    case EditFormLayout.ModifyBulkItem:
                        return EditFormGlobal.EditFormDisplayMode.ModifyBulkItem;
                    case EditFormLayout.MergeFilesFromCaseOverviewBulkItem:
                        return EditFormGlobal.EditFormDisplayMode.MergeFilesFromCaseOverviewBulkItem;
                    default:
                        return EditFormGlobal.EditFormDisplayMode.Default;
                }
            }
            else if (string.Compare(inpRelItemViewMode.Value, "FORM", true) == 0)
            {
                return EditFormGlobal.EditFormDisplayMode.Form;
            }
            else
            {
                return EditFormGlobal.EditFormDisplayMode.List;
            }
        }

        /// <summary>
        /// Builds the tabs for the loaded item with the current reltype and display mode, with
        /// MaxNumberOfTabs set to 1. Only the first tab is added when the user lacks view rights or
        /// the item is ADMINDATA or BOOKDATA. The default subtab returned is kept in
        /// inpDefaultSubTab. Nothing is added when Item is null, and exceptions are traced.
        /// </summary>
        private void AddTabs()
        {
            try
            {
                string sRelTypeKey = inpRelTypeKey.Value;
                if (this.Item != null)
                {
                    EditFormTabs efTabs = new EditFormTabs(tabMain, this.Item, sRelTypeKey, GetEditFormDisplayMode());
                    efTabs.MaxNumberOfTabs = 1;
                    if (m_bNoAccess || "|ADMINDATA|BOOKDATA|".IndexOf("|" + m_di.ItemType + "|") >= 0)
                    {
                        efTabs.AddOnlyFirstTab = true;
                    }

                    inpDefaultSubTab.Value = efTabs.AddTabs();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        protected void OnButtonMenuClick(Object sender, MenuEventArgs mi)
        {
            // When Active Button Menu Items such as (sort and filter) are clicked, we need to know wich 
            // menu item was clicked
            try
            {
                string sSelectedMenuItem = mi.Item.Value.ToUpper();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

        }

        #region HandleButtonClick

        private void HandleButtonClick(string sButtonId)
        {
            HandleButtonClick(sButtonId, null);
        }

        /// <summary>
        /// First binds the list grid to the active tab, when a tab is active and no panel is bound
        /// yet. Ids are upper-cased, and each id is processed at most once per request. Most
        /// commands only flip a flag stored in AppStatus or a user variable. The paging commands
        /// either move through the related keys in form mode or change the stored list page number.
        /// </summary>
        private void HandleButtonClick(string sButtonId, params object[] args)
        {
            if (!string.IsNullOrEmpty(m_Context.ActiveTab) && dbtTabList.TabPanel == null)
            {
                dbtTabList.TabPanel = (DornenoTabPanel)tabMain.ActiveTab;
            }

            sButtonId = sButtonId.ToUpper();

            if (ShouldHandleButtonClick(sButtonId))
            {
                switch (sButtonId)
                {
                    case "FORMMODE":
                    case "LISTMODE":
                        // The first four letters give the view mode: FORMMODE becomes FORM and
                        // LISTMODE becomes LIST.
                        inpRelItemViewMode.Value = sButtonId.Substring(0, 4);

                        // The mode is read after the new value is stored, so this branch runs when
                        // FORMMODE is pressed on a related tab whose display item is a CONTACT.
                        if (this.DisplayItem != null && string.Compare(this.DisplayItem.ItemType, "CONTACT", true) == 0 && GetEditFormDisplayMode() == EditFormGlobal.EditFormDisplayMode.Form)
                        {
                            // when leaving the form the mailinglink datacolumn must be removed - also in the relatedItem
                            m_bLinkUnlinkAdrConMailingCode = false;
                            AppStatus.SetShowLinkedMailingCodes(this.DisplayItem.ItemKey, false);
                        }
                        break;
                    case "WFACTIVEITEM":
                        // Toggles the user variable between 0 and 1; a missing value is read as 0
                        // and becomes 1.
                        string sWorkflowsForUser = (string.Compare(this.DornenoApplication.User.GetUserVar("WFACTIVEBUTTONTOGGLESTATE", "0"), "1", true) == 0) ? "0" : "1";
                        this.DornenoApplication.User.SetUserVar("WFACTIVEBUTTONTOGGLESTATE", sWorkflowsForUser);
                        break;
                    case "SHOWCONTACTS":
                        // These show and hide commands only store a flag for the main item's key
                        // in AppStatus.
                        AppStatus.SetShowContacts(this.Item.ItemKey, true);
                        break;
                    case "HIDECONTACTS":
                        AppStatus.SetShowContacts(this.Item.ItemKey, false);
                        break;
                    case "SHOWADDRESSES":
                        AppStatus.SetShowAddresses(this.Item.ItemKey, true);
                        break;
                    case "HIDEADDRESSES":
                        AppStatus.SetShowAddresses(this.Item.ItemKey, false);
                        break;
                    case "SHOWACTIVITIES":
                        AppStatus.SetShowActivities(this.Item.ItemKey, true);
                        break;
                    case "HIDEACTIVITIES":
                        AppStatus.SetShowActivities(this.Item.ItemKey, false);
                        break;
                    case "NEXT":
                    case "PREV":
                    case "FIRST":
                    case "LAST":
                        // The reltype can carry a direction: DOCUMENT|1 splits into DOCUMENT and
                        // the converted second part.
                        string sRelType = GetRelType(dbtTabList.TabPanel);
                        bool bRelTypeIsParent = false;

                        if (sRelType.IndexOf("|") > 0)
                        {
                            string[] arrSplit = sRelType.Split(new char[] { '|' });
                            sRelType = arrSplit[0];
                            bRelTypeIsParent = DornenoGlobal.ConvertNullToBool(arrSplit[1]);
                        }

                        int iCount = AppStatus.GetListCount(m_di.Application, m_di.ItemKey, sRelType);
                        // A negative stored count means no count is known. The count of the first
                        // subtab with the same reltype is used instead, with a matching direction
                        // when one was given, or the tab's own count when it has no subtabs.
                        if (iCount < 0 && dbtTabList.TabPanel.SubTabs != null && dbtTabList.TabPanel.SubTabs.Count > 0)
                        {
                            // Use the count of the matching subtab
                            foreach (DornenoTabPanel dtp in dbtTabList.TabPanel.SubTabs)
                            {
                                if (string.Compare(sRelType, dtp.RelType, true) == 0)
                                {
                                    if (bRelTypeIsParent == dtp.IsParent || GetRelType(dbtTabList.TabPanel).IndexOf('|') < 0)
                                    {
                                        iCount = dtp.RelItemCount;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (iCount < 0)
                        {
                            iCount = dbtTabList.TabPanel.RelItemCount;
                        }

                        int iPageNumber;

                        // Form mode pages through records, not pages: the current related key is
                        // found in the session array and replaced by its neighbour, the first key
                        // or the last key. Without a current key or a cached array nothing
                        // changes.
                        if (GetEditFormDisplayMode() == EditFormGlobal.EditFormDisplayMode.Form)
                        {
                            // Use the session data and the current position in the list to page through
                            string sRelItemFormKey = GetRelItemFormKey();
                            string[] arrItemKeys = GetRelItemKeys();

                            if (string.IsNullOrEmpty(sRelItemFormKey) || arrItemKeys == null || arrItemKeys.Length == 0)
                            {
                                break;
                            }

                            int iCurrentRecord = Array.IndexOf<string>(arrItemKeys, sRelItemFormKey);
                            int iNewRecord = -1;

                            // The current blob is not in the list yet, add it so paging will at least work
                            if (iCurrentRecord < 0 && arrItemKeys.Length < iCount && m_Context.ActiveTab == "BLOB")
                            {
                                // This runs only on the BLOB tab, when the array is shorter than
                                // the count. The sort column stored for the main item's parent
                                // under DOCUMENTTIFF decides the position, and an empty sort
                                // column counts as descending. The extended array is written back
                                // to session, so later requests see it.
                                ArrayList AL = new ArrayList(arrItemKeys);
                                string sSortColumn = AppStatus.GetSortColumn(this.Item.ParentItem, "DOCUMENTTIFF");
                                if (sSortColumn.Length == 0 || sSortColumn.EndsWith("SEQUENCE DESC"))
                                {
                                    // with descending sequence the missing object goes to position 0 in the array
                                    AL.Insert(0, sRelItemFormKey);
                                    iCurrentRecord = 0;
                                }
                                else
                                {
                                    // otherwise add it at the end
                                    AL.Add(sRelItemFormKey);
                                    iCurrentRecord = arrItemKeys.Length;
                                }
                                arrItemKeys = (string[])AL.ToArray(typeof(string));
                                System.Web.HttpContext.Current.Session[RelItemKeysSessionKey()] = arrItemKeys;
                            }

                            if (iCurrentRecord < 0)
                            {
                                break;
                            }

                            switch (sButtonId)
                            {
                                case "NEXT":
                                    iNewRecord = iCurrentRecord + 1;
                                    break;
                                case "PREV":
                                    iNewRecord = iCurrentRecord - 1;
                                    break;
                                case "FIRST":
                                    iNewRecord = 0;
                                    break;
                                case "LAST":
                                    iNewRecord = arrItemKeys.Length - 1;
                                    break;
                            }

                            // A move that would leave the array or stay on the same record is
                            // ignored. For example, NEXT on the last of three keys gives index 3
                            // and is dropped.
                            if (inpRelItemKey == null || iNewRecord < 0 || iNewRecord >= arrItemKeys.Length || iNewRecord == iCurrentRecord)
                            {
                                break;
                            }
                            else
                            {
                                // record found - assign to value
                                inpRelItemKey.Value = arrItemKeys[iNewRecord];
                                // request the displayitem again, with inpRelItemKey set this new record will be loaded
                                m_diDisplayItem = GetEditFormDisplayItem();
                            }
                        }
                        else
                        {
                            // Use the current count and pagenumber to request the next grid 
                            iPageNumber = AppStatus.GetPageNumber(m_di.ItemKey, sRelType);
                            // For 45 related items with a page size of 20 this gives ceil(2.25) =
                            // 3 pages. NEXT on page 3 stays 3, and PREV on page 1 stays 1.
                            int iMaxPageNumber = (int)Math.Ceiling(((double)iCount / (double)DornenoApplication.User.ListPageSize));
                            // For WORKFLOWINSTANCE the page count comes from a child count for the
                            // reltype plus '|' plus the item type and ARCHIVEWF, replacing the
                            // count found above.
                            if (string.Compare(ActiveTab, "WORKFLOWINSTANCE", true) == 0)// special for wfinstances, 'listcount' also counts in the archives
                            {
                                iMaxPageNumber = (int)Math.Ceiling(((double)m_di.Application.Item.CountChildren(m_di.ItemKey, ActiveTab, sRelType + "|" + ItemType + "ARCHIVEWF") / (double)DornenoApplication.User.ListPageSize));
                            }
                            switch (sButtonId)
                            {
                                case "NEXT":
                                    iPageNumber++;
                                    if (iPageNumber > iMaxPageNumber)
                                    {
                                        iPageNumber = iMaxPageNumber;
                                    }
                                    break;
                                case "PREV":
                                    iPageNumber--;
                                    if (iPageNumber < 1)
                                    {
                                        iPageNumber = 1;
                                    }
                                    break;
                                case "FIRST":
                                    iPageNumber = 1;
                                    break;
                                case "LAST":
                                    iPageNumber = iMaxPageNumber;
                                    break;
                            }

                            AppStatus.SetPageNumber(m_di.ItemKey, sRelType, iPageNumber);
                            // InitTabList reads this flag later in the request and passes the
                            // stored page number to the grid.
                            m_bPageNumberChanged = true;
                        }
                        break;
                    case "FILTER":
                        // Toggles the filter bar for the subtab found from inpRelTypeKey, after
                        // calling ClearFilter on the grid. Nothing happens when no subtab matches.
                        DornenoTabPanel dpt = GetTabPanelForOtherTab(inpRelTypeKey.Value);
                        if (dpt != null)
                        {
                            bool bShow = !AppStatus.GetShowRelItemFilter(m_di.ItemKey, dpt.RelType);

                            dbtTabList.MenuKey = m_di.ItemKey;
                            dbtTabList.ItemRelType = dbtTabList.TabPanel.RelType;
                            dbtTabList.ClearFilter(false);
                            AppStatus.SetShowRelItemFilter(m_di.ItemKey, dpt.RelType, bShow);
                        }
                        break;
                    case "SHOWFRAME":
                        // SHOWFRAME and NOFRAME change the frame state and save the whole context
                        // at once.
                        ShowFrames();
                        break;
                    case "NOFRAME":
                        HideFrames();
                        break;
                    case "SHOWLINKEDMAILINGCODES":

                        // On the CONTACT tab in list mode, the stored flag of the current related
                        // record is inverted. Turning it on sets link mode and drops the cached
                        // display item so that it is rebuilt; turning it off is stored right away.
                        // The flag is then stored for the display item, and the view becomes LIST
                        // when on and FORM when off. On any other tab the main item's flag is
                        // simply toggled.
                        bool bShowLinkedMailingCodes = false;
                        if (string.Compare(this.ActiveTab, "CONTACT", true) == 0)
                        {
                            if (GetEditFormDisplayMode() == EditFormGlobal.EditFormDisplayMode.List)
                            {
                                string sRelItemFormKey = GetRelItemFormKey();
                                bShowLinkedMailingCodes = !AppStatus.GetShowLinkedMailingCodes(sRelItemFormKey);

                                if (bShowLinkedMailingCodes)
                                {
                                    m_bLinkUnlinkAdrConMailingCode = true;
                                    m_diDisplayItem = null;
                                }
                                else
                                {
                                    AppStatus.SetShowLinkedMailingCodes(sRelItemFormKey, bShowLinkedMailingCodes);
                                }
                            }

                            // Stops without storing the flag for the display item when there is
                            // none or it is not a CONTACT.
                            if (this.DisplayItem == null || string.Compare(this.DisplayItem.ItemType, "CONTACT", true) != 0)
                            {
                                break;
                            }

                            AppStatus.SetShowLinkedMailingCodes(this.DisplayItem.ItemKey, bShowLinkedMailingCodes);

                            if (bShowLinkedMailingCodes)
                            {
                                inpRelItemViewMode.Value = "LIST";
                            }
                            else
                            {
                                inpRelItemViewMode.Value = "FORM";
                            }
                        }
                        else
                        {
                            bShowLinkedMailingCodes = !AppStatus.GetShowLinkedMailingCodes(m_di.ItemKey);
                            AppStatus.SetShowLinkedMailingCodes(m_di.ItemKey, bShowLinkedMailingCodes);
                        }
                        break;
                    case "SHOWFOLDERTABS":
                        // Toggles the stored folder-tab flag of the main item.
                        AppStatus.SetShowFolderTabs(m_di.ItemKey, !AppStatus.GetShowFolderTabs(m_di.ItemKey));
                        break;
                    case "SHOWROLES":
                        // Hiding roles also turns the date range off. inpRelTypeKey then takes the
                        // bound tab's reltype, when a tab is bound.
                        bool bShowRoles = !AppStatus.GetShowRoles(m_di.ItemKey, this.ActiveTab);
                        AppStatus.SetShowRoles(m_di.ItemKey, this.ActiveTab, bShowRoles);
                        if (!bShowRoles)
                        {
                            AppStatus.SetShowRolesDateRange(m_di.ItemKey, this.ActiveTab, bShowRoles);
                        }

                        if (dbtTabList.TabPanel == null)
                        {
                            break;
                        }
                        inpRelTypeKey.Value = dbtTabList.TabPanel.RelType;
                        break;
                    case "SHOWROLESDATERANGE":
                        AppStatus.SetShowRolesDateRange(m_di.ItemKey, this.ActiveTab, !AppStatus.GetShowRolesDateRange(m_di.ItemKey, this.ActiveTab));

                        if (dbtTabList.TabPanel == null)
                        {
                            break;
                        }
                        inpRelTypeKey.Value = dbtTabList.TabPanel.RelType;
                        break;
                    case "SHOWCASERELATIONS":
                        // Uses the same stored roles flag as SHOWROLES, so both buttons toggle one
                        // value per main item and active tab.
                        bool bShowRelations = !AppStatus.GetShowRoles(m_di.ItemKey, this.ActiveTab);
                        AppStatus.SetShowRoles(m_di.ItemKey, this.ActiveTab, bShowRelations);
                        break;
                }
            }
        }

        /// <summary>
        /// Records each handled id in m_sHandledButtonClickEvents and refuses ids already recorded,
        /// so a command runs once even when it is dispatched twice in a request. The test is a
        /// substring search of the pipe-joined text, so an id contained in one handled earlier is
        /// also refused.
        /// </summary>
        private bool ShouldHandleButtonClick(string sButtonId)
        {
            if (m_sHandledButtonClickEvents.Contains(sButtonId))
            {
                return false;
            }
            m_sHandledButtonClickEvents += "|" + sButtonId;
            return true;
        }

        #endregion HandleButtonClick

        /// <summary>
        /// Returns the active tab only for an existing item the user may view. Otherwise it returns
        /// empty, which callers treat as the main form.
        /// </summary>
        private string GetActiveTab()
        {
            if ((this.Item != null) && this.Item.Exists && this.Item.Rights.MayView)
            {
                return m_Context.ActiveTab;
            }
            else
            {
                return string.Empty;
            }
        }

        private void InitMainEditForm()
        {
            InitMainEditForm(null);
        }

        /// <summary>
        /// Places the main form grid in the given collection, or else in the first tab, or else in
        /// the page itself when there are no tabs. The grid is created once per request and gets
        /// Item, Barcode and the display mode only at creation. A checklist display item has the
        /// grid wrapped together with a checklist grid. The related list is hidden, and on
        /// postbacks the content panel is refreshed. Exceptions are traced.
        /// </summary>
        private void InitMainEditForm(ControlCollection cc)
        {
            try
            {
                // Add the main form to the first tabpanel
                if (cc == null)
                {
                    if (this.tabMain.Tabs.Count > 0)
                    {
                        cc = this.tabMain.Tabs[0].Controls;
                    }
                    else
                    {
                        cc = this.Page.Controls;
                        if (m_efgMain != null)
                        {
                            m_efgMain.Visible = false;
                        }
                    }
                }

                if (m_efgMain == null)
                {
                    m_efgMain = CommonShared.InitWaplUserControl<EditFormGrid>(this.Page);
                    m_efgMain.Item = this.Item;
                    m_efgMain.Barcode = Barcode;
                    m_efgMain.DisplayMode = GetEditFormDisplayMode();
                }

                if (DisplayItemIsChecklist)
                {
                    InitChecklistGrid(cc, m_efgMain);
                }
                else
                {
                    cc.Add(m_efgMain);
                }

                dbtTabList.Visible = false;

                if (this.IsPostBack)
                {
                    this.updContent.Update();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Builds the notes section and the shared memo section. Read-only mode applies without
        /// edit rights, when the memo field is read-only, or for e-mail items when their memo may
        /// not be edited. In read-only mode a section appears only when it has content: notes when
        /// at least one exists, the memo when its HTML converted to text is not empty. The memo is
        /// expanded when the configuration focuses shared notes, or when there are no notes but
        /// memo text exists. It is never expanded when notes exist and the memo text is empty.
        /// </summary>
        private void InitMemoField(ControlCollection cc)
        {
            // Show the notes button
            int iNotesCount = m_di.ItemNotes.Count;
            bool bNotesViewOnly = !this.Item.Rights.MayEdit || m_di.FormFields.MemoField.ReadOnly || (this.Item.IsEmailItem && !(this.Item.Application.Config.AllowEditEmailMemo));
            string sSharedMemo = this.m_di.Application.Item.GetMemoDataFromXml(this.m_di.ItemKey, Dorneno.DornenoApp.Item.MemoNode.MemoOutlookFormattedNode, m_di.Timestamp);
            string sSharedMemoText = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.HTMLToText(sSharedMemo, false));
            bool bNotesVisible = !bNotesViewOnly || iNotesCount > 0;
            // Consider a read-only item with 2 notes and empty memo text: the notes show, the memo
            // is hidden, and bFocusMemo is false, so the notes separator starts expanded.
            bool bMemoVisible = !bNotesViewOnly || sSharedMemoText.Length > 0;
            // focus on memo field only if has text and notes are empty or focus based on app settings value
            bool bFocusMemo = bMemoVisible && (m_di.Application.Config.FocusOnSharedNotes || (iNotesCount == 0 && sSharedMemoText.Length > 0));
            // corner case / if focus memo, but memo has no text and notes are not empty, then focus notes
            if (iNotesCount > 0 && sSharedMemoText.Length == 0)
            {
                bFocusMemo = false;
            }
            HtmlGenericControl hgc = null;

            if (bNotesVisible)
            {
                // Create separator bar for local notes
                hgc = AddMemoSeparator(cc, "sepNotes", "COMMENTSHEADER", bFocusMemo, false);

                // Add notes
                wpIc.Item = m_di;
                wpIc.Visible = true;
                cc.Add(wpIc);

                if (bFocusMemo)
                {
                    // When the memo is expanded, the notes container is hidden as well, matching
                    // its collapsed separator.
                    wpIc.HideWFNotesContainer();
                }
            }

            if (bMemoVisible)
            {
                // Create separator bar for memo field
                hgc = AddMemoSeparator(cc, "sepMemo", "SHAREDNOTESHEADER", !bFocusMemo, true);
                hgc.Style[HtmlTextWriterStyle.MarginTop] = "8px";

                // User memo field
                HtmlGenericControl hgcContent = new HtmlGenericControl("div");
                hgcContent.ID = "divMemo";
                if (!bFocusMemo)
                {
                    hgcContent.Style[HtmlTextWriterStyle.Display] = "none";
                }
                cc.Add(hgcContent);

                // Repeats the read-only test behind bNotesViewOnly. In that case the memo HTML is
                // shown with _fcksavedurl attributes turned into href, scripts removed, references
                // adjusted by FixHtmlReferences and links given target _blank.
                if (!this.Item.Rights.MayEdit || m_di.FormFields.MemoField.ReadOnly || (this.Item.IsEmailItem && !(this.Item.Application.Config.AllowEditEmailMemo)))
                {
                    // Add read-only htmlblock
                    HtmlGenericControl hgcEditableMemo = new HtmlGenericControl("div");
                    hgcEditableMemo.ID = "divReadOnlyMemo";
                    
                    hgcEditableMemo.InnerHtml = DornenoGlobal.FixTextLinks(DornenoGlobal.FixHtmlReferences(DornenoGlobal.RemoveScript(sSharedMemo.Replace(" _fcksavedurl=", " href="), true)), "target='_blank'");

                    hgcContent.Controls.Add(hgcEditableMemo);
                }
                else
                {
                    // Tablets get a plain multiline text box and a hidden label holding the
                    // HTML-encoded memo. Both ids come from the MEMO field's properties, the
                    // label's with the 'val' suffix. The MEMO field is added to the form fields
                    // first if it is missing, and a change calls EditFormFieldChanged('MEMO') on
                    // the client.
                    if (Dorneno.DornenoApp.Config.TabletDetected)
                    {
                        string memo = m_di.Memo;

                        // use datafield for rendering (performance tweak)
                        if (m_di.FormFields.FindField("MEMO") == null)
                        {
                            m_di.FormFields.AddField("MEMO");
                        }
                        DornenoField df = (DornenoField)m_di.FormFields["MEMO", true];
                        if (df != null)
                        {
                            EditFormFieldProperties efp = new EditFormFieldProperties(m_di, df);

                            // Add read-only version of memo as hidden field
                            Label hxContent = new Label();
                            hxContent.Style[HtmlTextWriterStyle.Display] = "none";
                            hxContent.Style[HtmlTextWriterStyle.Visibility] = "hidden";
                            hxContent.ID = EditFormGlobal.GetAspNetIdForField(efp, "val");
                            hxContent.Text = DornenoGlobal.HtmlEncode(memo);
                            hgcContent.Controls.Add(hxContent);

                            // Editable control
                            TextBox tb = new TextBox();
                            tb.TextMode = TextBoxMode.MultiLine;
                            tb.Style[HtmlTextWriterStyle.MarginLeft] = "50px";
                            tb.Style[HtmlTextWriterStyle.Width] = "90%";
                            tb.CssClass = "editformfield";
                            tb.Attributes.Add("onchange", "javascript:EditFormFieldChanged('MEMO');");
                            tb.ID = EditFormGlobal.GetAspNetIdForField(efp);
                            tb.Text = memo;
                            hgcContent.Controls.Add(tb);
                        }
                    }
                    else
                    {
                        // Elsewhere a Quill editor gets the raw shared memo HTML, the user's
                        // language in lower case and the item key; its scripts were registered in
                        // Page_Init.
                        QuillControl ql = new QuillControl();
                        ql.App = this.DornenoApplication;
                        ql.ID = "ql";
                        ql.Language = this.DornenoApplication.User.Language.ToLower();
                        ql.EditorStyle = EditorStyle.Memo;
                        ql.Text = sSharedMemo;
                        ql.ItemKey = m_di.ItemKey;
                        hgcContent.Controls.Add(ql);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a row that calls MemoSeparatorClick on the client and holds a group separator whose
        /// caption is the upper-cased localized string. The ids derive from the separator id, so
        /// sepMemo gives sepMemo_div and sepMemo_imgPaperclip. The memo row gets a hidden paperclip
        /// image, and the notes row gets a hidden count span such as sepNotes_count. The row is
        /// returned so the caller can style it.
        /// </summary>
        private HtmlGenericControl AddMemoSeparator(ControlCollection cc, string sSeparatorId, string sCaptionStringId, bool bInitiallyCollapsed, bool bAddPaperclipImage)
        {
            // The container with clickable content
            HtmlGenericControl hgc = new HtmlGenericControl("div");
            hgc.Attributes["class"] = "separatorrow";
            hgc.Style[HtmlTextWriterStyle.Cursor] = "pointer";
            hgc.ID = sSeparatorId + "_div";
            hgc.Attributes["onclick"] = "MemoSeparatorClick(this)";

            // Control with client-side expand/collapse
            EditFormGroupSeparator gs = CommonShared.InitWaplUserControl<EditFormGroupSeparator>(this.Page);
            gs.ID = sSeparatorId;
            gs.GroupLabel = m_di.Application.LoadString(sCaptionStringId).ToUpper();
            gs.Collapse = bInitiallyCollapsed;
            hgc.Controls.Add(gs);

            if (bAddPaperclipImage)
            {
                // Paperclip at the right
                HtmlImage hiPaperclip = new HtmlImage();
                hiPaperclip.ID = sSeparatorId + "_imgPaperclip";
                hiPaperclip.Src = "images/editform/paprclp18b.png";
                hiPaperclip.Attributes["class"] = "tabpaperclip";
                hiPaperclip.Style[HtmlTextWriterStyle.Display] = "none";

                hgc.Controls.Add(hiPaperclip);
            }
            else
            {
                // Count of wfnotes at the right
                HtmlGenericControl hgcNotesCount = new HtmlGenericControl("span");
                hgcNotesCount.ID = sSeparatorId + "_count";
                hgcNotesCount.Attributes["class"] = "wfnotescount";
                hgcNotesCount.Style[HtmlTextWriterStyle.Display] = "none";

                hgc.Controls.Add(hgcNotesCount);
            }

            cc.Add(hgc);

            return hgc;
        }

        /// <summary>
        /// Chooses between the clicked reltype in inpRelTypeKey and the tab's own RelType. The
        /// tab's value wins when the hidden field is empty, or when the tab has a plain non-empty
        /// reltype and the two values do not both start with DOC. So hidden DOCUMENT|1 with tab
        /// DOCUMENT keeps DOCUMENT|1, and hidden CONTACTMAIL1 with tab ADDRESSMAIL1 gives
        /// ADDRESSMAIL1. A tab whose RelType is empty or contains '|' keeps a non-empty hidden
        /// value.
        /// </summary>
        private string GetRelType(DornenoTabPanel dtp)
        {
            string sRelType = inpRelTypeKey.Value;

            // If the user clicks the maintabs, ignore inpRelTypeKey in favor of the predefined dtp.RelType
            if (sRelType.Length == 0 || (dtp.RelType.Length > 0 && dtp.RelType.IndexOf('|') < 0 && (!sRelType.StartsWith("DOC") || !dtp.RelType.StartsWith("DOC"))))
            {
                sRelType = dtp.RelType;
            }

            return sRelType;
        }

        /// <summary>
        /// Fills a tab with related items. In list mode, or in link mode, the list grid is
        /// configured and moved into the tab. In form mode the related keys are cached in session
        /// once and the display item is added as a form. The reltype from GetRelType can carry a
        /// direction after '|'; without one the tab's IsParent is used. UseItemRights is switched
        /// off for BLOB, workflow, ACTIVITY and CATCHWORD tabs. Exceptions are traced and can leave
        /// the tab partly filled.
        /// </summary>
        private void InitTabList(ControlCollection cc, DornenoTabPanel dtp)
        {
            try
            {
                if (cc == null)
                {
                    cc = dtp.Controls;
                }

                // hide any main form that might still be shown
                if (m_efgMain != null)
                {
                    m_efgMain.Visible = false;
                }

                string BookKey = m_di.ItemKey;
                string ItemType = dtp.RelItemType;
                string sRelType = GetRelType(dtp);

                bool bRelTypeIsParent = true;
                bool useItemRights = true;
                if (sRelType.IndexOf("|") > 0)
                {
                    string[] arrSplit = sRelType.Split(new char[] { '|' });
                    sRelType = arrSplit[0];
                    bRelTypeIsParent = DornenoGlobal.ConvertNullToBool(arrSplit[1]);
                }
                else
                {
                    bRelTypeIsParent = dtp.IsParent;
                }

                if ("|BLOB|WORKFLOWLINKINSTANCE|WORKFLOWINSTANCE|ACTIVITY|CATCHWORD|".IndexOf("|" + dtp.RelItemType + "|") >= 0)
                {
                    useItemRights = false;
                }

                // Required to add linked mailing codes or unlink list records (CONTACT or ADDRESS forms)
                EditFormGlobal.EditFormDisplayMode efdm = GetEditFormDisplayMode();
                if (efdm == EditFormGlobal.EditFormDisplayMode.List || m_bLinkUnlinkAdrConMailingCode)
                {
                    // Outside link mode, the CONTACT tab of an ADDRESS resets the stored
                    // mailing-code flag for the display item.
                    if (!m_bLinkUnlinkAdrConMailingCode && string.Compare(m_di.ItemType, "ADDRESS") == 0 && string.Compare(ItemType, "CONTACT") == 0)
                    {
                        AppStatus.SetShowLinkedMailingCodes(this.DisplayItem.ItemKey, false);
                    }

                    // Trigger mailinglinks (related list) request instead of address links (details view)
                    bool bShowLinkedMailingCodes = false;
                    IGaltaNia diDetailsItem = m_di;
                    Dorneno.DornenoApp.App app = m_di.Application;

                    // Two cases rewrite the list. On the ADDRESS tab of a main item type with the
                    // flag on, ADDRESS in the reltype is replaced by MAILINGA, so ADDRESSFOLD
                    // becomes MAILINGAFOLD. On the CONTACT tab of an ADDRESS in link mode,
                    // CONTACTMAIL1 is listed for the display item, whose key also becomes the book
                    // key.
                    if (app.MainItemTypes.IndexOf("|" + m_di.ItemType + "|") >= 0 && string.Compare(ItemType, "ADDRESS") == 0 && AppStatus.GetShowLinkedMailingCodes(m_di.ItemKey))
                    {
                        // Show linked mailing codes of the addresses
                        sRelType = sRelType.Replace(ItemType, "MAILINGA");
                        bShowLinkedMailingCodes = true;
                    }
                    else if ((this.DisplayItem != null) && (app.MainItemTypes.IndexOf("|" + this.DisplayItem.ItemType + "|") >= 0) && (string.Compare(m_di.ItemType, "ADDRESS") == 0) && (string.Compare(ItemType, "CONTACT") == 0) && (m_bLinkUnlinkAdrConMailingCode))
                    {
                        // Show all address-links in the contact
                        sRelType = "CONTACTMAIL1";

                        diDetailsItem = this.DisplayItem;
                        BookKey = this.DisplayItem.ItemKey;
                        bShowLinkedMailingCodes = true;
                    }

                    // Override values that point to ADDRESS table, other items are ok and can remain the same
                    if (bShowLinkedMailingCodes)
                    {
                        // In both cases the tab becomes a TABLECON tab with the new reltype, and
                        // its count is redone as children or parents of the details item,
                        // depending on the tab's direction.
                        ItemType = "TABLECON";
                        m_Context.ActiveTab = "TABLECON";
                        m_Context.RelType = sRelType;
                        dtp.RelType = sRelType;
                        dtp.RelItemType = ItemType;

                        if (dtp.IsParent)
                        {
                            dtp.RelItemCount = diDetailsItem.Application.Item.CountChildren(diDetailsItem.ItemKey, ItemType, sRelType);
                        }
                        else
                        {
                            dtp.RelItemCount = diDetailsItem.Application.Item.CountParents(diDetailsItem.ItemKey, ItemType, sRelType);
                        }
                    }

                    // The grid is configured only while it is hidden. Once it is set up it becomes
                    // visible, and later calls in the request leave it alone unless
                    // InitMainEditForm hides it again.
                    if (!dbtTabList.Visible)
                    {
                        dbtTabList.PaginationAboveList = true;
                        dbtTabList.PaginationLayout |= DornenoPaginationControl.PaginationLayout.RelItems;

                        // Special table connections between customer folders and mailingtable (target)                            
                        if (string.Compare(ItemType, "TABLECON", true) == 0 && "|MAILINGAFOLD|MAILINGADOC1|ADDRESSMAIL1|CONTACTMAIL2|".IndexOf("|" + sRelType + "|") >= 0)
                        {
                            // These four table-connection reltypes are always listed with
                            // UseItemRights off.
                            dbtTabList.UseItemRights = false;
                        }
                        else
                        {
                            dbtTabList.UseItemRights = useItemRights;
                        }

                        dbtTabList.Visible = true;
                        dbtTabList.ShowFilterBar = AppStatus.GetShowRelItemFilter(diDetailsItem.ItemKey, dbtTabList.TabPanel.RelType);
                        dbtTabList.MaxRows = app.User.ListPageSize;
                        dbtTabList.BookKey = BookKey;
                        dbtTabList.ItemType = ItemType;

                        // Tabs can have more than one reltype separated by the pipe character
                        if (dtp.ListRelTypes.IndexOf('|') > 0)
                        {
                            dbtTabList.ItemRelType = dtp.ListRelTypes;
                        }
                        else
                        {
                            dbtTabList.ItemRelType = sRelType;
                        }

                        // Make sure the list can find the current record and highlight it
                        if (!string.IsNullOrEmpty(dbtTabList.ItemRelType))
                        {
                            // The key in hdnCurrentRelItemKey marks the row to highlight.
                            dbtTabList.ShowCurrentRecord = true;
                            dbtTabList.CurrentItemKey = hdnCurrentRelItemKey.Value;
                        }

                        dbtTabList.BookKeyIsParent = bRelTypeIsParent;
                        dbtTabList.Title = GetRelItemBookTableTitle(dtp, bRelTypeIsParent);

                        if (m_bPageNumberChanged)
                        {
                            int iPageNumber = AppStatus.GetPageNumber(m_di.ItemKey, sRelType);
                            dbtTabList.SetPageNumber(iPageNumber);
                        }

                        if (dtp.RelItemType == "TABLECON")
                        {
                            dbtTabList.ShowExtraItemRelButton = true;
                        }

                        // Checkbox columns are shown for BLOB, workflow, ACTIVITY and related
                        // custom types. Workflow link instances and activities also get their own
                        // due-date calculator.
                        if ("|BLOB|WORKFLOWLINKINSTANCE|WORKFLOWINSTANCE|ACTIVITY|".IndexOf("|" + dtp.RelItemType + "|") >= 0 || m_di.Application.Item.IsRelatedCustomItemType(dtp.RelItemType))
                        {
                            dbtTabList.ShowCheckboxes = true;

                            if (string.Compare(ItemType, "WORKFLOWLINKINSTANCE") == 0)
                            {
                                dbtTabList.DueDateCalculator = new Dorneno.EvdaBex.WorkflowDueDateCalculator();
                            }
                            else if (string.Compare(ItemType, "ACTIVITY") == 0)
                            {
                                dbtTabList.DueDateCalculator = new Dorneno.EvdaBex.ActivityDueDateCalculator();
                            }
                        }
                        // Set the onclick client event for the rows of the grid
                        if (EditFormGlobal.RelFormViewPossible(m_Context.ItemKey, m_Context.ActiveTab))
                        {
                            // Rows open the related record in this form. The client handler also
                            // receives the encoded id built from the bar's client id, the
                            // separator and ButtonBar_FORMMODE, and the session key lets form mode
                            // browse the same keys.
                            dbtTabList.OnRowClick = "RelItemRowClickFormMode(%1, %2," + DornenoGlobal.JSEncodeQuoted(dbbEditForm.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator) + this.IdSeparator.ToString() + "ButtonBar_FORMMODE") + ");";

                            // Set the url in the item hyperlink control
                            dbtTabList.GaltaNiaUrl = "%1";

                            dbtTabList.ItemKeysSessionKey = RelItemKeysSessionKey();
                        }
                        else if (string.Compare(dtp.RelItemType, "CATCHWORD") == 0)
                        {
                            dbtTabList.OnRowClick = string.Empty; //catchwords are not accessible from form mode, so there's no click behavior for that
                        }
                        else
                        {
                            // Otherwise a row opens in a popup at the item page short URL followed
                            // by the key; only tablet UI users also get the session key list.
                            dbtTabList.OnRowClick = "RelItemRowClickPopup(%1,%2,%3);";
                            dbtTabList.GaltaNiaUrl = app.Config.ItemPageShortUrl + "%1";

                            if (app.User.CanViewTabletUI)
                            {
                                dbtTabList.ItemKeysSessionKey = RelItemKeysSessionKey();
                            }
                        }

                        // Role selection is mandatory only when the tab type is valid for roles
                        // and the container's book property requires it.
                        dbtTabList.AddressRoleSelectionMandatory = m_di.Application.Item.IsValidItemTypeForRole(dtp.RelItemType) && m_di.Container.CheckBookProperty(Dorneno.DornenoApp.App.BookProperty.AdressRoleSelectionMandatory);

                        // Add the display mode info of the bookview (list, form)
                        dbtTabList.EditFormDisplayMode = efdm;

                        // Add the grid to the tabcontrol
                        dbtTabList.Parent.Controls.Remove(dbtTabList);
                        // The grid moves from its place in the markup into this tab's panel.
                        cc.Add(dbtTabList);
                    }
                }
                else if (efdm == EditFormGlobal.EditFormDisplayMode.Form)
                {
                    // SessionState is disabled in combination with browser based pagenavigation
                    if (System.Web.HttpContext.Current.Session != null && System.Web.HttpContext.Current.Session[RelItemKeysSessionKey()] == null)
                    {
                        // The key list is computed from these grid settings only when session
                        // state exists and nothing is cached yet under RelItemKeysSessionKey, so
                        // browsing keeps the order first read.
                        dbtTabList.UseItemRights = useItemRights;
                        dbtTabList.BookKey = BookKey;
                        dbtTabList.ItemType = ItemType;
                        dbtTabList.ItemRelType = sRelType;
                        dbtTabList.BookKeyIsParent = bRelTypeIsParent;
                        System.Web.HttpContext.Current.Session[RelItemKeysSessionKey()] = dbtTabList.GetItemKeys();
                    }

                    // The related record is shown in a new form grid, wrapped with the checklist
                    // grid for checklist decisions.
                    if (this.DisplayItem != null)
                    {
                        EditFormGrid efgItem = CommonShared.InitWaplUserControl<EditFormGrid>(this.Page);
                        efgItem.Item = this.DisplayItem;

                        if (DisplayItemIsChecklist)
                        {
                            InitChecklistGrid(cc, efgItem);
                        }
                        else
                        {
                            cc.Add(efgItem);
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
        /// Builds 'Caption [subtab caption]' from the subtab whose RelType matches the grid's
        /// reltype, with a matching direction, or with any direction when ItemRelShouldBeDuplicated
        /// returns true for the reltype. With one subtab, or with no match, the title is empty. It
        /// reads dbtTabList.ItemRelType, so InitTabList sets that value before calling it.
        /// Exceptions are traced and also give an empty title.
        /// </summary>
        private string GetRelItemBookTableTitle(DornenoTabPanel dtp, bool bIsParent)
        {
            try
            {
                string sSubtabCaption = string.Empty;

                // If there is only one tab in a category then do not show subtabname
                if ((dtp.SubTabs != null) && (dtp.SubTabs.Count > 1))
                {
                    var relTypeName = dbtTabList.ItemRelType;

                    foreach (DornenoTabPanel subTabPanel in dtp.SubTabs)
                    {
                        if (string.Compare(relTypeName, subTabPanel.RelType, true) == 0)
                        {
                            if (subTabPanel.IsParent == bIsParent || DornenoGlobal.ItemRelShouldBeDuplicated(relTypeName))
                            {
                                sSubtabCaption = subTabPanel.SubTabCaption;
                                break;
                            }
                        }
                    }
                }

                if (sSubtabCaption.Length > 0)
                {

                    return DornenoGlobal.FirstUpper(dtp.Caption) + " [" + sSubtabCaption + "]";

                }
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.Write(exception);
            }

            return string.Empty;
        }
        
        /// <summary>
        /// Puts the checklist grid for the display item and the given form grid together in one
        /// CheckListGrid div, checklist first.
        /// </summary>
        private void InitChecklistGrid(ControlCollection cc, EditFormGrid efgItem)
        {
            HtmlGenericControl div = new HtmlGenericControl("div");
            div.ID = "divCheckListGrid";
            div.Attributes.Add("class", "CheckListGrid");

            DornenoChecklistGrid cgChecklist = CommonShared.InitWaplUserControl<DornenoChecklistGrid>(this.Page);
            cgChecklist.ID = "ChecksGrid";
            cgChecklist.DecisionLinkInstance = this.DisplayItem as IGaltaNiaDecisionLinkInstance;
            div.Controls.Add(cgChecklist);
            div.Controls.Add(efgItem);
            cc.Add(div);
        }

        /// <summary>
        /// True only when the display item is a decision link instance whose decision type is
        /// Checklist; reading it can compute DisplayItem.
        /// </summary>
        public bool DisplayItemIsChecklist
        {
            get 
            {
                bool bDisplayItemIsChecklist = false;
                
                if (this.DisplayItem != null)
                {
                    IGaltaNiaDecisionLinkInstance dlInstance = this.DisplayItem as IGaltaNiaDecisionLinkInstance;
                    if (dlInstance != null)
                    {
                        bDisplayItemIsChecklist = dlInstance.DecisionType == LinkDecisionType.Checklist;
                    }
                }

                return bDisplayItemIsChecklist;
            }
        }

        /// <summary>
        /// Starts from the main item and switches to the related record only in form mode or link
        /// mode, and only when a current related key exists. The key is copied back into
        /// inpRelItemKey, and the WORKFLOWINSTANCE tab loads its records as WORKFLOWLINKINSTANCE.
        /// The loaded item receives the main key, the window name and the active tab's direction.
        /// Deleted items are allowed only for workflow link instances, and decision-making link
        /// instances are flagged for frame mode. An exception is traced, and whatever di holds at
        /// that point is returned.
        /// </summary>
        private Dorneno.GaltaNia.IGaltaNia GetEditFormDisplayItem()
        {
            Dorneno.GaltaNia.IGaltaNia di = this.Item;

            try
            {
                if (GetEditFormDisplayMode() == EditFormGlobal.EditFormDisplayMode.Form || m_bLinkUnlinkAdrConMailingCode)
                {
                    string sRelItemFormKey = GetRelItemFormKey();
                    if (sRelItemFormKey.Length > 0)
                    {
                        string sTab = GetActiveTab();
                        if (inpRelItemKey != null)
                        {
                            inpRelItemKey.Value = sRelItemFormKey;
                        }
                        if (string.Compare(sTab, "WORKFLOWINSTANCE") == 0)
                        {
                            sTab = "WORKFLOWLINKINSTANCE";
                        }

                        di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sRelItemFormKey, this.DornenoApplication, sTab);
                        
                        // Pass the main item key so the item knows its relation to the main item
                        di.DisplayContext["MainItemKey"] = m_Context.ItemKey;

                        // Send window name to subforms, so they know how to open a particular child object on the same selection level in the same window
                        di.DisplayContext["WindowName"] = m_sWindowName;
                        if (tabMain.ActiveTabIndex >= 0 && tabMain.ActiveTabIndex < tabMain.Tabs.Count)
                        {
                            DornenoTabPanel dtp = (DornenoTabPanel)tabMain.Tabs[tabMain.ActiveTabIndex];
                            di.DisplayContext["MainItemIsParent"] = dtp.IsParent;

                            // Deleted WORKFLOWLINKINSTANCE items are allowed
                            di.AllowDeleted = string.Compare(sTab, "WORKFLOWLINKINSTANCE", true) == 0;

                            if (di is IDecisionMakingWFLinkInstance)
                            {
                                di.DisplayContext["DMActionInFrameMode"] = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return di;
        }

        /// <summary>
        /// Uses inpRelItemKey when it is set, otherwise the first key of the cached related list,
        /// otherwise an empty string.
        /// </summary>
        private string GetRelItemFormKey()
        {
            string sRelItemFormKey = string.Empty;

            // use current value
            if (inpRelItemKey != null)
            {
                sRelItemFormKey = inpRelItemKey.Value;
            }

            if (sRelItemFormKey.Length == 0)
            {
                // use the first item given in the list (if any)
                string[] arrItemKeys = GetRelItemKeys();
                if (arrItemKeys != null && arrItemKeys.Length > 0)
                {
                    sRelItemFormKey = arrItemKeys[0];
                }
            }

            return sRelItemFormKey;
        }

        /// <summary>
        /// Builds the session key for the cached related keys from the page (item.aspx itself, or
        /// else this control's ClientID), the main key, the active tab and the reltype. When the
        /// grid has no reltype, the application's reltype for the tab is used. So item.aspx with
        /// key K1, tab BLOB and reltype DOCUMENT gives item.aspx|K1|BLOB|DOCUMENT, and ACTIVITY,
        /// WORKFLOWINSTANCE and CONTACT tabs add |CURRENTRELSESSIONKEY. The key depends on the
        /// grid's reltype, so it can change once InitTabList sets that reltype.
        /// </summary>
        private string RelItemKeysSessionKey()
        {
            string sPageName = CommonShared.WebPageName;

            string sRelItemType = dbtTabList.ItemRelType;

            if (sRelItemType.Length == 0)
            {
                sRelItemType = this.Item.Application.Item.GetRelType(this.Item.ItemType, m_Context.ActiveTab);
            }
            string sSessionKey = (string.Compare(sPageName, "item.aspx") == 0 ? "item.aspx" : this.ClientID) + "|" + this.Item.ItemKey + "|" + m_Context.ActiveTab + "|" + sRelItemType;
            if ("|ACTIVITY|WORKFLOWINSTANCE|CONTACT|".IndexOf("|" + m_Context.ActiveTab + "|") >= 0)
            {
                sSessionKey += "|CURRENTRELSESSIONKEY";
            }
            return sSessionKey;
        }

        /// <summary>
        /// Returns null when session state is off or nothing is cached under the key; the stored
        /// object is cast to a string array.
        /// </summary>
        private string[] GetRelItemKeys()
        {
            if (System.Web.HttpContext.Current.Session != null)
            {
                string sSessionKey = RelItemKeysSessionKey();
                if (sSessionKey.Length > 0)
                {
                    return (string[])System.Web.HttpContext.Current.Session[sSessionKey];
                }
            }
            return null;
        }

        /// <summary>
        /// Writes a script call that passes the encoded client ids of the tab container, the
        /// progress panel and the current-tab field, followed by a line break; the three properties
        /// below differ only in the function name.
        /// </summary>
        private string ClientIdScript(string sJsFunctionName)
        {
            return sJsFunctionName + "(" + DornenoGlobal.JSEncodeQuoted(tabMain.ClientID) + "," + DornenoGlobal.JSEncodeQuoted(upProgress.ClientID) + "," + DornenoGlobal.JSEncodeQuoted(inpCurrentTab.ClientID) + ");\r\n";
        }

        public string ResizeScript
        {
            get
            {
                return ClientIdScript("EditFormResize");
            }
        }

        public string OnLoadScript
        {
            get
            {
                return ClientIdScript("EditFormOnLoad");
            }
        }

        public string OnBeginRequestScript
        {
            get
            {
                return ClientIdScript("EditFormOnBeginRequest");
            }
        }

        /// <summary>
        /// Scans the main tabs for one whose related type equals the active tab, and also visits
        /// tabOther. A reltype from inpRelTypeKey picks among several subtabs, compared with its
        /// direction digit when the key has one: DOCUMENT|1 matches a parent DOCUMENT subtab, and
        /// the match takes that full key as its RelType. tabOther is returned only through a
        /// matched subtab; otherwise scanning continues, and null is returned when nothing fits.
        /// </summary>
        private DornenoTabPanel GetActiveTabPanel()
        {
            if (tabMain != null)
            {
                string sActiveTab = GetActiveTab();

                // Loop through tabs
                for (int i = 0; i < tabMain.Tabs.Count; i++)
                {
                    string sRelTypeKey = string.Empty;
                    bool bContinue = false;

                    DornenoTabPanel dtp = (DornenoTabPanel)tabMain.Tabs[i];
                    {
                        // Match the tab type (wrapper) with the object type shown in the tab
                        if ((string.Compare(dtp.RelItemType, sActiveTab, true) == 0) || (string.Compare(dtp.ID, "tabOther", true) == 0))
                        {
                            // Set relationtype the user clicked on
                            if (inpRelTypeKey.Value.Length > 0)
                            {
                                if ((string.Compare(inpRelTypeKey.Value, dtp.RelType, true) != 0) || (sRelTypeKey.Length == 0))
                                {
                                    sRelTypeKey = inpRelTypeKey.Value;
                                }
                            }

                            // Show the table connection of the address with the document table
                            if (sRelTypeKey.StartsWith("ADDRESS") && string.Compare(sActiveTab, "TABLECON", true) == 0)
                            {
                                // On the TABLECON tab, a key starting with ADDRESS is looked up as
                                // MAILINGADOC1.
                                sRelTypeKey = "MAILINGADOC1";
                            }

                            // If there are several subtabs within a maintab then find the correct one
                            if (dtp.SubTabs.Count > 1)
                            {
                                string sTabRelType = string.Empty;
                                foreach (DornenoTabPanel stp in dtp.SubTabs)
                                {
                                    // Format the subtab reltypekey including the direction when needed
                                    if (sRelTypeKey.IndexOf('|') > 0)
                                    {
                                        sTabRelType = stp.RelType + "|" + (stp.IsParent ? "1" : "0");
                                    }
                                    else
                                    {
                                        sTabRelType = stp.RelType;
                                    }

                                    if (string.Compare(sRelTypeKey, sTabRelType) == 0)
                                    {
                                        dtp = stp;          //subtab assigned
                                        dtp.RelType = sRelTypeKey;
                                        bContinue = true;
                                        break;
                                    }
                                }
                            }
                            else if (sRelTypeKey.Length > 0)
                            {
                                // With at most one subtab, the hidden field is reset to the tab's
                                // own reltype.
                                inpRelTypeKey.Value = dtp.RelType;
                            }

                            if (bContinue || (string.Compare(dtp.ID, "tabOther", true) != 0))
                            {
                                return dtp;
                            }
                        }
                    }
                }
            }
            return null;
        }

        public string RelType
        {
            get { return m_Context.RelType; }
            set { m_Context.RelType = value; }
        }

        /// <summary>
        /// Setting a related key also writes it to the hidden input and switches the view to FORM;
        /// a null or empty key switches the view to LIST.
        /// </summary>
        public string RelItemKey
        {
            get
            {
                return m_Context.RelItemKey;
            }
            set
            {
                m_Context.RelItemKey = value;
                if (inpRelItemKey != null)
                {
                    inpRelItemKey.Value = m_Context.RelItemKey;
                }
                
                if (inpRelItemViewMode != null)
                {
                    inpRelItemViewMode.Value = (m_Context.RelItemKey != null && m_Context.RelItemKey.Length > 0) ? "FORM" : "LIST";
                }
            }
        }

        public string ActiveTab
        {
            get { return m_Context.ActiveTab; }
            set { m_Context.ActiveTab = value; }
        }

        #region Inler/Stacked frame execution mode

        /// <summary>
        /// Only ShowFrames, HideFrames and a restored context change this value, through m_Context.
        /// </summary>
        public ItemFramesContext.ItemFrameState FrameState
        {
            get { return m_Context.FrameState; }
        }

        private void ShowFrames()
        {
            m_Context.FrameState = ItemFramesContext.ItemFrameState.FrameSet;
            SaveFramesContext();
        }

        private void HideFrames()
        {
            // Return to stacked mode
            m_Context.FrameState = ItemFramesContext.ItemFrameState.Inline;
            SaveFramesContext();
        }

        /// <summary>
        /// Refreshes the parent key and type through their getters, so computed values are stored.
        /// When a related tab is active it also stores the panel's reltype, and in form mode the
        /// displayed key, before persisting m_Context. A failing panel lookup is traced, and the
        /// context is then saved without those values.
        /// </summary>
        private void SaveFramesContext()
        {
            // For multiuser items and restoration on page load
            // It is vital to save both the tab which contains the parent item and the reltype
            m_Context.ParentKey = this.ParentKey;
            m_Context.ItemType = this.ItemType;

            if (this.ActiveTab.Length > 0)
            {
                try
                {
                    // Note: This instruction can fail when the cursor is on the first tab
                    DornenoTabPanel activeTabPanel = GetActiveTabPanel();
                    m_Context.RelType = activeTabPanel.RelType;
                    if (GetEditFormDisplayMode() == EditFormGlobal.EditFormDisplayMode.Form)
                    {
                        if (this.DisplayItem != null)
                        {
                            m_Context.RelItemKey = this.DisplayItem.ItemKey;
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                }
            }

            m_Context.SaveFramesContext();
        }

        /// <summary>
        /// Loads the saved context and, when it holds a key, pushes every value back into the
        /// properties and hidden fields. The key goes only into the hidden field, with '|' and the
        /// table level appended when the level is not 0, so K1 at level 2 becomes K1|2. Setting
        /// RelItemKey also sets the view mode from whether a related key was saved. Returns false
        /// when nothing was restored or the key is empty.
        /// </summary>
        public bool RestoreFramesContext()
        {
            if (m_Context.RestoreFramesContext() && m_Context.ItemKey.Length > 0)
            {
                inpMainItemKey.Value = m_Context.ItemKey;
                if (m_Context.TableLevel != 0)
                {
                    inpMainItemKey.Value += "|" + m_Context.TableLevel;
                }
                this.ParentKey = m_Context.ParentKey;
                this.ItemType = m_Context.ItemType;
                this.ActiveTab = m_Context.ActiveTab;
                this.RelType = m_Context.RelType;
                if (inpRelTypeKey != null)
                {
                    inpRelTypeKey.Value = m_Context.RelType;
                }
                this.RelItemKey = m_Context.RelItemKey;
                if (inpRelItemKey != null)
                {
                    inpRelItemKey.Value = m_Context.RelItemKey;
                }
                return true;
            }
            return false;
        }

        #endregion Inler/Stacked frame execution mode

        /// <summary>
        /// Copied into the item's DisplayContext when Item loads or is assigned, and into related
        /// items in GetEditFormDisplayItem. An already cached item keeps the older value, so it has
        /// to be set before Item is first read. The value Answer also raises rights in the Item
        /// getter.
        /// </summary>
        public string WindowName
        {
            get
            {
                return m_sWindowName;
            }
            set
            {
                m_sWindowName = value;
            }
        }
        #endregion
    }
}
