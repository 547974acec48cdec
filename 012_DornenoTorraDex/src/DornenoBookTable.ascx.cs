/*
 * Displays a book (an item container) as a list inside a user control, and keeps its filter,
 * paging and list-column state across requests. InitializeItemContainer resolves the container
 * m_dic from a book key. Book, ListFields and the filter lists are then derived from m_dic on
 * first use and held in fields. Filter fields and their values are kept as two parallel
 * ArrayLists, and any change to them invalidates the favorite, the character filter and the page
 * number. Cache keys in HttpRuntime.Cache and AppStatus entries, built from the user, menu key and
 * book key, let later requests reuse or drop the loaded data set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using static Dorneno.TorraDex.Common;
using Dorneno.DornenoApp;
using Dorneno.Search.Entities;
using JoinNow.Entities;

namespace Dorneno.TorraDex
{
    public partial class DornenoBookTable : System.Web.UI.UserControl
    {
        #region --------------------- PUBLIC PROPERTIES ----------------------
        public string RequiredRight
        {
            get { return m_sRequiredRight; }
            set { m_sRequiredRight = value; }
        }


        /// <summary>
        /// True when item rights are in use and the list is a global report, an Excel report, a
        /// container list or an empty placeholder book; AppendItemKeysToArrayList skips its per-row
        /// rights check in that case.
        /// </summary>
        private bool FilterByItemRights
        {
            get
            {
                return (this.UseItemRights &&
                    (string.Compare(this.MenuKey, "RPTGLOBAL") == 0 ||
                        string.Compare(this.MenuKey, "RPTEXCEL") == 0 ||
                        string.Compare(this.ItemType, "CONTAINER") == 0 ||
                        (this.Book != null && this.Book.IsEmptyPlaceHolderBook)));
            }
        }


        public bool ShowFolderTabInLink
        {
            get { return this.m_bShowFolderTabInLink; }
            set { this.m_bShowFolderTabInLink = value; }
        }

        public bool ShowRolesTabInLink
        {
            get { return this.m_bShowRolesTabInLink; }
            set { this.m_bShowRolesTabInLink = value; }
        }

        public XmlDocument LinkRolesXML
        {
            get { return this.m_xdLinkRoleXML; }
            set { this.m_xdLinkRoleXML = value; }
        }

        public bool ShowInLinkScreen
        {
            get { return this.m_bShowInLinkScreen; }
            set { this.m_bShowInLinkScreen = value; }
        }

        public string EditAction
        {
            get { return this.m_sEditAction; }
            set { this.m_sEditAction = value; }
        }
        
        public bool IsEmptyPlaceHolderBook { get { return ((Book != null) && Book.IsEmptyPlaceHolderBook); } }

        public string BookLinkURL
        {
            get { return this.m_sBookLinkURL; }
            set { this.m_sBookLinkURL = value; }
        }

        /// <summary>
        /// The setter also pushes the value into the container when one is loaded, so a list type
        /// set after InitializeItemContainer still reaches m_dic; InitializeItemContainer copies it
        /// across for containers created later.
        /// </summary>
        public DornenoApp.App.BookListTypes BookListType
        {
            get { return this.m_ListType; }
            set
            {
                this.m_ListType = value;
                if (m_dic != null)
                {
                    m_dic.BookListType = value;
                }
            }
        }

        public string RelatedBookKeyToFilter
        {
            get { return this.m_sRelatedBookKeyToFilter; }
            // Writes the key into the book's DisplayContext as well, so Book must resolve to a
            // container before this is set or the cast and indexer fail.
            set
            {
                this.m_sRelatedBookKeyToFilter = value;
                ((IGaltaNia)this.Book).DisplayContext["RelatedBookKeyToFilter"] = m_sRelatedBookKeyToFilter;
            }
        }

        public bool ShowSearchInHierarchicalBooks
        {
            get { return this.m_bSearchHierarchicalBooks; }
            set { this.m_bSearchHierarchicalBooks = value; }
        }

        public bool ShowOnlyManualActivities
        {
            get { return this.m_bShowOnlyManualActivities; }
            set { this.m_bShowOnlyManualActivities = value; }
        }

        public bool ShowToggleMenuButton
        {
            get { return this.m_bShowToggleMenuButton; }
            set { this.m_bShowToggleMenuButton = value; }
        }
        /// <summary>
        /// Shows the toggle-menu cell only when the property asks for it, the user's frameset mode
        /// is left-top and the frameset columns can be set from script; a button is added only when
        /// the loaded caption is longer than one character. Otherwise the cell is hidden and the
        /// title cell widens to two columns to fill the gap. Any exception is traced and the layout
        /// is left as it was at that point.
        /// </summary>
        private void UpdateToggleMenuButton()
        {
            try
            {
                DornenoApp.App dornenoApp = this.m_App;

                if (this.ShowToggleMenuButton && dornenoApp.User.CurrentFramesetMode == Dorneno.EvdaBex.DornenoUser.FrameSetMode.FrameLeftTop
                   && CommonShared.CanSetFramesetColsFromJavascript)
                {
                    this.tdToggleMenu.Visible = true;
                    string sCaption = dornenoApp.LoadString("LIST_TOGGLEMENU");
                    if (sCaption.Length > 1)
                    {
                        MenuItem buttonItem = Dorneno.TorraDex.EditFormControls.EditFormButtonBar.CreateButton(sCaption, "Expand", "~/images/tlbbtn_togglemenu.png", false, string.Empty, "javascript:return onToggleTreeMenuButtonClick();");
                        this.ButtonBar.AddMenuItem(buttonItem, this.tdToggleMenu);
                    }
                }
                else
                {
                    this.tdToggleMenu.Visible = false;
                    this.tdTitle.ColSpan = 2;
                }
            }
            catch (Exception E)
            {
                System.Diagnostics.Trace.Write(E);
            }

        }

        public string SelectedItemFromHierarchicalBook
        {
            get { return this.m_sSelectedItemFromHierarchicalBook; }
            set { this.m_sSelectedItemFromHierarchicalBook = value; }
        }

        public string SelectedExclusiveItemKey
        {
            get { return m_sSelectedExclusiveItemKey; }
            set { m_sSelectedExclusiveItemKey = value; }
        }

        public JoinNow.Entities.JoinNowCaseData JoinNowSelectedCaseTypeData { get; set; }
        
        public bool ShowExclusiveDocumentFolderBooksInLinkScreen
        {
            get { return this.m_bShowExclusiveDocumentFolderBooksInLinkScreen; }
            set { this.m_bShowExclusiveDocumentFolderBooksInLinkScreen = value; }
        }

        private bool IsAutomaticMergeItem { get { return m_ListType == DornenoApp.App.BookListTypes.AutomaticMerge; } }
        private GaltaNiaSelection ExtraSelectionItem { get { return m_ExtraSelectionItem; } }
        /// <summary>
        /// Loaded lazily by LoadFilter on first access; FilterConditions is loaded the same way,
        /// and both lists are indexed together, so entry i of one belongs to entry i of the other.
        /// </summary>
        internal ArrayList FilterFields
        {
            get
            {
                if (this.m_aFilterFields == null)
                {
                    LoadFilter();
                }
                return this.m_aFilterFields;
            }
        }
        internal ArrayList FilterConditions
        {
            get 
            {
                if (this.m_aFilterConditions == null)
                {
                    LoadFilter();
                }
                return this.m_aFilterConditions; 
            }
        }

        /// <summary>
        /// Built once from the global variable and item type; if the constructor throws, the
        /// exception is swallowed and null is returned, and a later call tries again.
        /// </summary>
        private LibrarySettings Settings
        {
            get
            {
                try
                {
                    if (this.m_sSettings == null)
                    {
                        this.m_sSettings = new LibrarySettings(this.m_sGlobalVar, this.ItemType);
                    }
                }
                catch
                {
                }
                return this.m_sSettings;
            }
        }


        /// <summary>
        /// Re-resolved whenever no book is held yet or the held book's key differs from MenuKey. A
        /// favorite yields its base item, and a container of type CONTAINER is used directly. For
        /// any other item type the previous m_Book is kept, which can be null. Errors are traced
        /// and the current value is returned.
        /// </summary>
        public IGaltaNiaContainer Book
        {
            get
            {
                try
                {
                    if (this.m_dic != null)
                    {
                        if (m_Book == null || string.Compare(m_Book.ItemKey, this.MenuKey) != 0)
                        {
                            if (this.IsFavorite)
                            {
                                this.m_Book = ((IGaltaNiaFavorite)this.m_dic).BaseItem;
                            }
                            else if (string.Compare(this.m_dic.ItemType, "CONTAINER") == 0)
                            {
                                this.m_Book = (IGaltaNiaContainer)this.m_dic;
                            }
                        }
                    }
                }
                catch (Exception E)
                {
                    System.Diagnostics.Trace.Write(E);
                }
                return this.m_Book;
            }
        }

        public bool ExclusiveDocumentRootBook
        {
            get { return this.m_bExclusiveDocumentRootBook; }
            set { this.m_bExclusiveDocumentRootBook = value; }
        }
        #endregion

        #region ------------------------ PRIVATE PROPERTIES

        /// <summary>
        /// Includes the user name, book key, sort column and container timestamp, e.g.
        /// "DATASET_u1_BOOK7_NAME_&lt;timestamp&gt;", so a change to any of them gives a new key
        /// and misses the old cache entry; without a container the literal "null" takes the key's
        /// place and no timestamp is added.
        /// </summary>
        private string BookCacheKey
        {
            get
            {
                if (this.m_dic == null)
                {
                    return "DATASET_" + this.m_App.User.UserName + "_" + "null" + "_" + this.SortColumn;
                }
                else
                {
                    return "DATASET_" + this.m_App.User.UserName + "_" + this.m_dic.ItemKey + "_" + this.SortColumn + "_" + m_dic.Timestamp;
                }
            }
        }

        private string FilterFieldsCacheKey
        {
            get { return AppStatus.GetFilterFieldsCacheKey(MenuKey); }
        }

        private string FilterValuesCacheKey
        {
            get { return AppStatus.GetFilterValuesCacheKey(MenuKey); }
        }

        /// <summary>
        /// Chooses and caches the column profile for the list, by item type first and then by
        /// relation type. Workflow types get a workflow or link-instance profile, activities,
        /// catchwords, destruction lists and mail relations get fixed profiles, and a standard
        /// route keeps only six named columns. Other relations use the linked profile of the
        /// container, and plain books use the container's own list fields. The result is held in
        /// m_ListFields, so later calls return the same profile.
        /// </summary>
        private DornenoProfile ListFields
        {
            get
            {
                if (this.m_ListFields == null)
                {
                    if (this.m_dic != null)
                    {
                        // The item type is looked for inside the pipe-delimited string; for
                        // WORKFLOW or WORKFLOWINSTANCE the screen mode decides between the
                        // workflow definition profile and the link-instance profile.
                        if ("|WORKFLOW|WORKFLOWINSTANCE|".IndexOf(ItemType) >= 0)
                        {
                            if (this.ShowInLinkScreen)
                            {
                                this.m_ListFields = new DornenoProfile(m_App, "WORKFLOW", DornenoProfile.ProfileType.List);
                                GaltaNiaWorkFlow di = new GaltaNiaWorkFlow();
                                di.Application = m_App;
                                di.ItemType = "WORKFLOW";
                                m_ListFields.SetMainItem(di);
                            }
                            else
                            {
                                m_ListFields = new DornenoProfile(m_App, "WORKFLOWLINKINSTANCE", DornenoProfile.ProfileType.List);
                                GaltaNiaGeneralLinkInstance di = new GaltaNiaGeneralLinkInstance(string.Empty, m_App);
                                this.m_ListFields.SetMainItem(di);
                            }
                            this.m_ListFields.Load();
                        }
                        else if (string.Compare(this.ItemType, "ACTIVITY") == 0)
                        {
                            this.m_ListFields = new DornenoProfile(m_App, "ACTIVITYDEF", DornenoProfile.ProfileType.List);
                            GaltaNiaActivity di = new GaltaNiaActivity(string.Empty, m_App);
                            // The activity item takes over the container's display context, so the
                            // profile sees the same context values as the book.
                            di.DisplayContext.CopyFrom(m_dic.DisplayContext);
                            this.m_ListFields.SetMainItem(di);
                            this.m_ListFields.Load();
                        }
                        else if (string.Compare(this.ItemType, "CATCHWORD") == 0)
                        {
                            this.m_ListFields = new DornenoProfile(m_App, "CATCHWORDDEF", DornenoProfile.ProfileType.List);
                            this.m_ListFields.Load();
                        }
                        else if ("|DESTRUCTIONLIST|SELECTED|RETAINED|".IndexOf("|" + this.ItemRelType + "|") > -1)
                        {
                            this.m_ListFields = new DornenoDestructionListProfile(m_App, this.BookKey, DornenoProfile.ProfileType.List);
                            this.m_ListFields.Load();
                        }
                        else if (string.Compare("STDROUTEACT", this.ItemRelType) == 0)
                        {
                            // NeverStoreChanges keeps the hiding done below from being saved into
                            // the container's stored profile.
                            this.m_ListFields = m_dic.ListFields;
                            this.m_ListFields.NeverStoreChanges = true;
                            this.m_ListFields.AllowBookFields = true;
                            m_ListFields.Load();
                            string sLibraryFields = "|SEQUENCE|TEXT7|TEXT8|TEXT5|SUBJECT1|SEX|";
                            for (int iField = 0; iField < this.m_ListFields.Count; iField++)
                            {
                                // In a standard-route list, only the fields in this list stay
                                // visible. The field name is matched with pipes around it.
                                if (sLibraryFields.IndexOf("|" + this.m_ListFields[iField].Field + "|") == -1)
                                {
                                    this.m_ListFields[iField].Hide();
                                }
                            }
                        }
                        else if (this.ItemRelType.EndsWith("MAIL"))
                        {
                            this.m_ListFields = new DornenoProfile(m_App, "EMAILDOC", DornenoProfile.ProfileType.List);
                            this.m_ListFields.Load();
                        }
                        else if (this.ItemRelType.StartsWith("MAIL") && string.Compare(this.ItemType, "TABLECON") == 0)
                        {
                            this.m_ListFields = new DornenoProfile(m_App, "MAILINGCODEDEF", DornenoProfile.ProfileType.List);
                            this.m_ListFields.Load();
                        }
                        else
                        {
                            if (this.ItemRelType.Length > 0)
                            {
                                string sParentKey = string.Empty;
                                // The parent key is the ITEM_KEY of the first row of the
                                // container's data set; with no data set, tables or rows it stays
                                // empty.
                                if (m_dic.ItemDataSet != null && m_dic.ItemDataSet.Tables.Count > 0 && m_dic.ItemDataSet.Tables[0].Rows.Count > 0)
                                {
                                    sParentKey = DornenoGlobal.ConvertNullAndTrim(this.m_dic.ItemDataSet.Tables[0].Rows[0]["ITEM_KEY"]);
                                }
                                // If no linked profile is found and the container's type differs
                                // from the listed item type, the type's default profile is used;
                                // if that name is also empty, the container's own list fields are
                                // used.
                                string profileName = m_dic.SetLinkedProfile(this.m_dic.ChildType, sParentKey);
                                if (profileName.Length == 0 && string.Compare(m_dic.ItemType, ItemType) != 0)
                                {
                                    profileName = DornenoProfile.GetDefaultProfileByType(this.ItemType);
                                }
                                if (profileName.Length > 0)
                                {
                                    this.m_ListFields = new DornenoProfile(m_App, profileName, DornenoProfile.ProfileType.List);
                                }
                                else
                                {
                                    this.m_ListFields = m_dic.ListFields;
                                }
                            }
                            else
                            {
                                if (this.HierarchyFilterBook)
                                {

                                    // For a hierarchy filter book whose container has no metadata
                                    // book, the SEQUENCE column is removed from the container's
                                    // list fields themselves, not from a copy.
                                    if (((IGaltaNiaContainer)this.m_dic).MetaDataBook == null && m_dic.ListFields.IndexOf("SEQUENCE") != -1)
                                    {
                                        m_dic.ListFields.RemoveAt(m_dic.ListFields.IndexOf("SEQUENCE"));
                                    }
                                }
                                this.m_ListFields = m_dic.ListFields;
                            }
                        }

                        // Relation lists that do not yet allow book fields get the container
                        // properties set first, and are then loaded with the true argument.
                        if (this.ItemRelType.Length > 0 && !this.m_ListFields.AllowBookFields)
                        {
                            this.InitProfileContainerProperties();
                            this.m_ListFields.Load(true);
                        }
                    }
                    else if (this.m_sItemProfileKey.Length > 0)
                    {
                        this.m_ListFields = new DornenoProfile(m_App, this.m_sItemProfileKey, DornenoProfile.ProfileType.List);
                        this.m_ListFields.Load();
                    }

                    if (this.m_ListFields != null)
                    {
                        // Deze velden van de lijst (kolommen) niet tonen:
                        if (this.HideListFields.Length > 0)
                        {
                            // A field is hidden when its name occurs anywhere within
                            // HideListFields, as a plain substring match.
                            string sFieldsToHide = this.HideListFields;
                            foreach (DornenoField F in this.m_ListFields)
                            {
                                if (sFieldsToHide.IndexOf(F.Field) >= 0)
                                {
                                    F.Hide();
                                }
                            }
                        }
                        // The chosen profile key is put into the hidden field so the page carries
                        // it to the client.
                        this.hdnListFieldsProfileKey.Value = this.m_ListFields.ProfileKey;
                        // A per-user stored order, read with ListFieldsOrderUserKey, rearranges
                        // the columns after the profile has loaded.
                        string customSortOrder = m_App.User.GetUserVar(ListFieldsOrderUserKey);
                        if (!string.IsNullOrEmpty(customSortOrder))
                        {
                            m_ListFields.OrderFieldsByCustomSortOrder(customSortOrder);
                        }
                    }
                }
                return this.m_ListFields;
            }
            set { }
        }

        /// <summary>
        /// For root item types and CDECISION, matched with pipes around the item type, book fields
        /// are added to the list and the container becomes the profile's main item; mail relations
        /// and DSPDSPITEMS (case-insensitive) are left out. MainItemIsParent is written to the
        /// display context whenever a container exists, whether or not the type matched.
        /// </summary>
        private void InitProfileContainerProperties()
        {
            try
            {
                if ((this.m_App.Item.RootItemTypes + "|CDECISION|").IndexOf("|" + this.ItemType + "|") >= 0 &&
                    this.ItemRelType.IndexOf("MAIL") < 0 &&
                    string.Compare(ItemRelType, "DSPDSPITEMS", true) != 0 // Mantis 13252 
                    )
                {
                    if (this.m_ListFields != null)
                    {
                        this.m_ListFields.AllowBookFields = true;
                        this.m_ListFields.AddBookFieldsInList = true;
                        if (this.m_dic != null)
                        {
                            m_ListFields.SetMainItem(this.m_dic);
                        }
                    }
                    if (this.m_dic != null)
                    {
                        this.m_dic.AddBookFields = true;
                    }
                }
                if (this.m_dic != null)
                {
                    m_dic.DisplayContext["MainItemIsParent"] = BookKeyIsParent;
                }
            }
            catch (Exception E)
            {
                System.Diagnostics.Trace.WriteLine(E);
            }
        }

        private bool ShowHierarchicalBookDropDown
        {
            get
            {
                if (this.m_iShowHierarchicalBookDropDown < 0)
                {
                    this.m_iShowHierarchicalBookDropDown = 1;
                }
                return true;
            }
        }

        /// <summary>
        /// A TABLECON list filtered on BOL1 alone does not count as filtered. Otherwise, because
        /// &amp;&amp; binds before ||, the list is filtered when there are more fields than the
        /// global filter's one (for example two fields with a global filter active) and the two
        /// lists have equal counts, or when a parent filter is set, or when it is an automatic
        /// merge list.
        /// </summary>
        private bool FilterActive
        {
            get
            {
                if (string.Compare(this.ItemType, "TABLECON", true) == 0 && this.FilterFields.Count == 1 && string.Compare(this.FilterFields[0].ToString(), "BOL1", true) == 0)
                {
                    return false;
                }
                return ((this.FilterFields.Count > (this.GlobalFilterActive ? 1 : 0)) && (this.FilterFields.Count == this.FilterConditions.Count) || m_sFilterOnParent.Length > 0 || IsAutomaticMergeItem);
            }
        }

        private bool GlobalFilterActive
        {
            get
            {
                return !string.IsNullOrEmpty(GlobalFilterValue);
            }
        }

        /// <summary>
        /// Report roots and the address-book root are listed by key, and for these the list count
        /// must come from the loaded data set.
        /// </summary>
        private bool CannotUseFullDataSetCount
        {
            get
            {
                string sBookKey = BookKey;
                if (sBookKey == "RPTGLOBAL" || sBookKey == "RPTPERSONAL" ||
                    sBookKey == "AB_ROOT" || sBookKey == "RPTEXCEL")
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// The count comes from the data set for those roots, for lists filtered by item rights, or
        /// for filtered lists whose container does not use the external search engine.
        /// </summary>
        private bool UseDataSetForListCount
        {
            get
            {
                return (CannotUseFullDataSetCount || FilterByItemRights || ((GlobalFilterActive || this.FilterActive) && (this.m_dic != null && !this.m_dic.Filter.UseExternalSearchEngine)));
            }
        }

        /// <summary>
        /// Geeft aan dat er een speciale filter actief is.
        /// </summary>
        private bool IsSpecialFilter
        {
            get
            {
                return (HttpContext.Current.Session != null && DornenoGlobal.ConvertNullToBool(HttpContext.Current.Session[this.m_App.User.UserName + "_SPECIALFILTER"]));
            }
            set
            {
                if (HttpContext.Current.Session != null)
                {
                    HttpContext.Current.Session[this.m_App.User.UserName + "_SPECIALFILTER"] = value;
                }
            }
        }

        public string ExtraSelectionItemKey
        {
            get { return m_sExtraSelectionItemKey; }
        }

        #endregion

        #region ---------------- PUBLIC METHODS -------------------
        /// <summary>
        /// A full clear drops the stored AppStatus filter, the advanced search keys, both filter
        /// lists, the character filter and the stored book SQL, and marks the filter as cleared.
        /// With the flag set, only the page number is reset. Because the lists are set to null, the
        /// next access to FilterFields reloads them through LoadFilter.
        /// </summary>
        public void ClearFilter(bool bOnlyInvalidatePageNumber = false)
        {
            try
            {
                if (!bOnlyInvalidatePageNumber)
                {
                    AppStatus.ClearFilter(this.ExtractAppStatusMenuKey(this.MenuKey), this.RelTypePrefix);
                    AppStatus.ResetAdvancedSearchKeys();
                    this.m_aFilterFields = null;
                    this.m_aFilterConditions = null;
                    this.m_bFilterIsCleared = true;
                    this.InvalidateCharFilter();
                    AppStatus.ResetBookFilterSql(BookKey);
                }
                InvalidatePageNumber();
            }
            catch (Exception E)
            {
                System.Diagnostics.Trace.Write(E);
            }
        }

        /// <summary>
        /// Adds or updates a filter and invalidates the dependent state.
        /// </summary>
        public void AddFilterField(string sFilterField, string sFilterValue)
        {
            AddFilterField(sFilterField, sFilterValue, true);
        }

        /// <summary>
        /// Ignored when either the field or the value is empty; ADRCOMPANY, in any case, is stored
        /// as A.COMPANY.
        /// </summary>
        public void AddFilterField(string sFilterField, string sFilterValue, bool bInvalidate)
        {
            if ((sFilterField.Length > 0) && (sFilterValue.Length > 0))
            {
                if (string.Compare(sFilterField, "ADRCOMPANY", true) == 0)
                {
                    sFilterField = "A.COMPANY";
                }

                int index = this.FilterFields.IndexOf(sFilterField);
                // When the field is already filtered, its value is replaced in place, and the
                // caches and page number are invalidated only when the value changes.
                if (index >= 0)
                {
                    if (bInvalidate && string.Compare(Convert.ToString(this.FilterConditions[index]), sFilterValue) != 0)
                    {
                        InvalidateFavorite();
                        InvalidateCharFilter();
                        InvalidatePageNumber();
                    }
                    this.FilterConditions[index] = sFilterValue;
                }
                else
                {

                    // A new field is appended to both lists at the same position, which keeps the
                    // lists parallel.
                    this.FilterFields.Add(sFilterField);
                    this.FilterConditions.Add(sFilterValue);
                    if (bInvalidate)
                    {
                        InvalidateFavorite();
                        InvalidateCharFilter();
                        InvalidatePageNumber();
                    }
                }
            }
        }

        /// <summary>
        /// Removes the field and its value at the same index from both lists; an unknown or empty
        /// field changes nothing and invalidates nothing.
        /// </summary>
        public void RemoveFilterField(string sFilterField)
        {
            if (sFilterField.Length > 0)
            {
                int index = this.FilterFields.IndexOf(sFilterField);
                if (index >= 0)
                {
                    this.FilterFields.RemoveAt(index);
                    this.FilterConditions.RemoveAt(index);
                    InvalidateFavorite();
                    InvalidateCharFilter();
                    InvalidatePageNumber();
                }
            }
        }

        /// <summary>
        /// Ignored unless both lists exist and have equal lengths. For a strict-condition book that
        /// does not use the external search engine, the fields are added only when at least one of
        /// them, with SEQUENCE checked as IT_SEQUENCE, is in the configured index field list. If
        /// none is indexed, no filter is added. The names themselves are added unchanged.
        /// </summary>
        private void AddAllFilterFields(List<string> lsFilterFields, List<string> lsFilterConditions, bool bInvalidate)
        {
            try
            {
                if ((lsFilterFields != null) && (lsFilterConditions != null) && (lsFilterFields.Count == lsFilterConditions.Count))
                {
                    bool bAddFilterFieldsToSearchCriteria = true;
                    if (Book != null && Book.UseStrictFilterCondition && !Book.Filter.UseExternalSearchEngine)
                    {
                        bAddFilterFieldsToSearchCriteria = false;
                        string sFilterField = string.Empty;
                        foreach (string sField in lsFilterFields)
                        {
                            sFilterField = string.Compare(sField, "SEQUENCE") == 0 ? "IT_SEQUENCE" : sField;
                            if (this.m_App.Config.IndexFieldList.IndexOf("|" + sFilterField + "|") >= 0)
                            {
                                bAddFilterFieldsToSearchCriteria = true;
                                break;
                            }
                        }
                    }
                    if (bAddFilterFieldsToSearchCriteria)
                    {
                        for (int i = 0; i < lsFilterFields.Count; i++)
                        {
                            AddFilterField(lsFilterFields[i].ToString(), lsFilterConditions[i].ToString(), bInvalidate);
                        }
                    }
                }
            }
            catch (Exception E)
            {
                System.Diagnostics.Trace.Write(E);
            }
        }

        /// <summary>
        /// Drops the in-memory data set and the three cache entries, and clears the character
        /// filter, sort column and page entries held in AppStatus under both the menu key and the
        /// book key. Any error is ignored.
        /// </summary>
        public void ResetCache()
        {
            try
            {
                this.m_dsData = null;
                System.Web.HttpContext.Current.Cache.Remove(FilterFieldsCacheKey);
                System.Web.HttpContext.Current.Cache.Remove(FilterValuesCacheKey);
                System.Web.HttpContext.Current.Cache.Remove(BookCacheKey);
                string[] keys = new string[] { "ASPNET_CHARFILTER", "ASPNET_SORTCOLUMN", "ASPNET_ABSPG_" };
                AppStatus.ClearAppStatusForKey(MenuKey, keys);
                AppStatus.ClearAppStatusForKey(BookKey, keys);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The cache counts as valid only in steps: the cached filter fields string must equal the
        /// current one, then the cached values string must equal the current one, then the data set
        /// entry must still exist. A missing entry or an exception at any step gives false.
        /// </summary>
        public bool IsCacheValid()
        {
            bool bCacheValid = false;
            try
            {
                bCacheValid = System.Web.HttpRuntime.Cache.Get(this.FilterFieldsCacheKey) != null && string.Compare(this.FilterFieldsAsString(), (string)System.Web.HttpRuntime.Cache.Get(this.FilterFieldsCacheKey)) == 0;
                if (bCacheValid)
                {
                    bCacheValid = System.Web.HttpRuntime.Cache.Get(this.FilterValuesCacheKey) != null && string.Compare(this.FilterValuesAsString(), (string)System.Web.HttpRuntime.Cache.Get(this.FilterValuesCacheKey)) == 0;
                    if (bCacheValid)
                    {
                        bCacheValid = System.Web.HttpRuntime.Cache.Get(this.BookCacheKey) != null;
                    }
                }
            }
            catch { }
            return bCacheValid;
        }

        /// <summary>
        /// Clears the filter and then finds the page that holds the given item, storing it when one
        /// is found; -1 is returned when the item cannot be placed.
        /// </summary>
        public int SetPageNumberFromItem(string sItemKey)
        {
            int iPageNumber = -1;
            try
            {
                this.ClearFilter();
                if (this.Book != null)
                {
                    this.SetItemFilterAndSort();
                    if (this.Book.Filter.UseExternalSearchEngine)
                    {
                        IGaltaNia dicSelectedItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_dic.Application, ItemType);
                        var oBookSearchRequest = new BookSearchRequest
                        {
                            BookKey = this.Book.ItemKey,
                            OrderBy = this.Book.OrderBy,
                            Skip = 0,
                            Take = 1
                        };
                        Dictionary<string, Queue<FilterOpEntity>> filterFields = new Dictionary<string, Queue<FilterOpEntity>>();

                        // The first order-by term, with the "I." alias removed, gives the field
                        // and direction. For example "I.NAME DESC, I.IT_SEQUENCE" gives field NAME
                        // and operator "> ", and "NAME ASC" gives NAME with "< ".
                        string sOrderField = this.Book.OrderBy.Split(',')[0].Replace("I.", string.Empty);
                        string sOPerator = "< ";
                        if (sOrderField.EndsWith(" DESC", StringComparison.InvariantCultureIgnoreCase))
                        {
                            sOrderField = sOrderField.Split(' ')[0];
                            sOPerator = "> ";
                        }
                        else if (sOrderField.EndsWith(" ASC", StringComparison.InvariantCultureIgnoreCase))
                        {
                            sOrderField = sOrderField.Split(' ')[0];
                        }

                        string sOrderValue = DornenoGlobal.ConvertNullAndTrim(dicSelectedItem.ItemDataRow[sOrderField]);

                        // Non-numeric values are quoted, so a name value M becomes the condition
                        // "> 'M'".
                        if (App.ItemFieldType(sOrderField) != App.FieldType.Number)
                        {
                            sOrderValue = string.Format("'{0}'", sOrderValue);
                        }

                        filterFields[sOrderField.ToLower()] = this.Book.Filter.GetFilterConditions(sOrderField, sOPerator + sOrderValue);
                        oBookSearchRequest.FilterFields = filterFields;
                        // TotalRecords counts the items ahead of the selected one; with 45 of them
                        // and MaxRows 20 the item is at position 46, and 45 / 20 + 1 gives page 3.
                        iPageNumber = m_dic.Application.ExternalSearchEngineServiceClient.BookSearch(oBookSearchRequest).TotalRecords / MaxRows + 1;
                    }
                    else if (!this.Book.UseStrictFilterCondition && !this.ExclusiveDocumentRootBook)
                    {
                        // Large books are shown per character range, so the range holding the item
                        // is selected first and the row lookup below then searches within that
                        // range.
                        if (this.Book.IsLargeBook)
                        {
                            IGaltaNia dicParentByItemKey = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_dic.Application, ItemType);
                            if (dicParentByItemKey != null)
                            {
                                string sCharFilter = string.Empty;
                                switch (ItemType)
                                {
                                    case "ADDRESS":
                                        sCharFilter = DornenoGlobal.ConvertNullAndTrim(dicParentByItemKey.ItemDataRow["COMPANY"]);
                                        if (sCharFilter.Length >= 1)
                                        {
                                            sCharFilter = sCharFilter.Substring(0, 1).ToUpper();
                                        }
                                        break;
                                    case "CONTACT":
                                        sCharFilter = DornenoGlobal.ConvertNullAndTrim(dicParentByItemKey.ItemDataRow["SURNAME"]);
                                        if (sCharFilter.Length >= 1)
                                        {
                                            sCharFilter = sCharFilter.Substring(0, 1).ToUpper();
                                        }
                                        break;
                                    case "WORKFLOWLINKINSTANCE":
                                    case "ACTIVITY":
                                        sCharFilter = string.Empty;
                                        break;
                                    default:
                                        // The item's sequence is rounded down to the start of its
                                        // range. With IT_SEQUENCE 57 and CharRange 25, 57 / 25 =
                                        // 2, 2 * 25 + 1 = 51, and 51 is passed to ConvertNumToStr.
                                        sCharFilter = DornenoGlobal.ConvertNumToStr((Math.Abs(DornenoGlobal.ConvertNullToInt32(dicParentByItemKey.ItemDataRow["IT_SEQUENCE"]) / m_dic.Application.Config.CharRange) * m_dic.Application.Config.CharRange + 1));
                                        break;
                                }
                                // A single character that is neither a letter nor a digit, such as
                                // "#", falls under the OTHER range.
                                if (sCharFilter.Length == 1 && !Char.IsLetterOrDigit(sCharFilter[0]))
                                {
                                    sCharFilter = "OTHER";
                                }
                                AppStatus.SetCharFilter(this.Book.ItemKey, sCharFilter);
                            }
                        }
                        // KeysOnly is saved, forced to true for the reload and put back
                        // afterwards, so the list's own setting is unchanged.
                        bool bKeysOnly = m_dic.KeysOnly;
                        this.m_dsData = null;
                        m_dic.KeysOnly = true;
                        SetBookItemDataSet(-1, -1);
                        DataSet ds = m_dic.ItemDataSet;
                        if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
                        {
                            DataTable dt = ds.Tables[0];
                            // ITEM_KEY is made the primary key so Rows.Find can look the item up
                            // by key.
                            dt.PrimaryKey = new DataColumn[] { dt.Columns["ITEM_KEY"] };
                            DataRow dr = dt.Rows.Find(sItemKey);
                            if (dr != null)
                            {
                                iPageNumber = dt.Rows.IndexOf(dr);
                                if (iPageNumber >= 0)
                                {
                                    // With row index 45 and MaxRows 20, 45 / 20 = 2 and the page
                                    // is 3; index 0 gives page 1.
                                    iPageNumber = Convert.ToInt32(iPageNumber / MaxRows) + 1;
                                }
                            }
                        }
                        m_dic.KeysOnly = bKeysOnly;
                    }
                }

                // Only a found page, 1 or more, is kept and stored in AppStatus under the decoded
                // book key.
                if (iPageNumber > 0)
                {
                    this.m_iPageNumber = iPageNumber;
                    AppStatus.SetPageNumber(ExtractAppStatusMenuKey(this.BookKey), this.RelTypePrefix, iPageNumber);
                }
            }
            catch (Exception E)
            {
                System.Diagnostics.Trace.Write(E);
            }
            return iPageNumber;
        }

        /// <summary>
        /// Reloads the book with KeysOnly set to true and returns the item keys in the order of the
        /// data set, restoring KeysOnly afterwards. For workflow instances the keys are those of
        /// each instance's visible link instances, not of the instances themselves. An empty array
        /// is returned when no container is loaded.
        /// </summary>
        public string[] GetItemKeys()
        {
            ArrayList alItemKeys = new ArrayList();
            if (m_dic != null)
            {
                bool bKeysOnly = m_dic.KeysOnly;
                m_dsData = null;
                m_dic.KeysOnly = true;
                SetBookItemDataSet(-1, -1);
                DataSet ds = m_dic.ItemDataSet;
                if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
                {
                    if (string.Compare(ItemType, "WORKFLOWINSTANCE") == 0)
                    {
                        foreach (DataRow rowWorkflow in ds.Tables[0].Rows)
                        {
                            string itemKey = DornenoGlobal.ConvertNullAndTrim(rowWorkflow["ITEM_KEY"]);
                            IGaltaNiaWFInstance diWFI = (IGaltaNiaWFInstance)GaltaNia.GaltaNia.GetIGaltaNiaFromKey(itemKey, m_App, "WORKFLOWINSTANCE");
                            if (diWFI != null)
                            {
                                // Both replacements map sequence ordering onto the link alias;
                                // "I.IT_SEQUENCE DESC" and "IT_SEQUENCE DESC" both become
                                // "R.SEQUENCE DESC".
                                string orderBy = m_dic.OrderBy.Replace("I.IT_SEQUENCE", "R.SEQUENCE");
                                // In some cases, m_dic is the workflow, so we need to replace that by WORKFLOWLINKINSTANCE alias
                                diWFI.OrderBy = orderBy.Replace("IT_SEQUENCE", "R.SEQUENCE");
                                // workflows need their own order-by clause
                                DataSet wfLinkInstances = ((IGaltaNiaWFInstance)diWFI).GetVisibleWorkflowLinkInstances(false);
                                if (wfLinkInstances != null && wfLinkInstances.Tables != null && wfLinkInstances.Tables.Count > 0)
                                {
                                    AppendItemKeysToArrayList(wfLinkInstances.Tables[0], alItemKeys);
                                }
                            }
                        }
                    }
                    else
                    {
                        AppendItemKeysToArrayList(ds.Tables[0], alItemKeys);
                    }
                }
                m_dic.KeysOnly = bKeysOnly;
            }
            return (string[])alItemKeys.ToArray(typeof(string));
        }

        /// <summary>
        /// Adds nothing for a table without an ITEM_KEY column. When item rights apply but were not
        /// already used to filter the list, each row is checked, and a denied key is blanked so it
        /// is not added. Empty keys are skipped as well.
        /// </summary>
        private void AppendItemKeysToArrayList(DataTable dt, ArrayList alKeys)
        {
            if (dt.Columns.Contains("ITEM_KEY"))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string itemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                    if (this.UseItemRights && !this.FilterByItemRights)
                    {
                        DornenoRights dicRights = new DornenoRights(m_App, itemKey, ItemType, m_App.User, dr);
                        if (!CheckItemRight(dicRights))
                        {
                            itemKey = string.Empty;
                        }
                    }
                    if (itemKey.Length > 0)
                    {
                        alKeys.Add(itemKey);
                    }
                }
            }
        }

        #endregion

        #region ---------------- PRIVATE METHODS ------------------

        /// <summary>
        /// DecodeTableLevel rewrites the key through its ref parameter; the returned level is
        /// discarded here and only the rewritten key is used.
        /// </summary>
        private string ExtractAppStatusMenuKey(string sKey)
        {
            m_App.Item.DecodeTableLevel(ref sKey);
            return sKey;
        }
        /// <summary>
        /// Stores the list's item keys in the session under ItemKeysSessionKey. For workflow
        /// instances the pipe-separated m_sWfliItemKeys are stored, and the collection is not used.
        /// A null collection for other types leaves the session entry as it was.
        /// </summary>
        private void InsertItemKeysInSession(StringCollection scItemKeys)
        {
            try
            {
                if (HttpContext.Current.Session != null && this.ItemKeysSessionKey.Length > 0)
                {
                    if (string.Compare(ItemType, "WORKFLOWINSTANCE", true) == 0)
                    {
                        string[] arrWflLinInsItemKeys = m_sWfliItemKeys.Split('|');
                        HttpContext.Current.Session[this.ItemKeysSessionKey] = arrWflLinInsItemKeys;
                    }
                    else if (scItemKeys != null)
                    {
                        string[] arrItemKeys = new string[scItemKeys.Count];
                        scItemKeys.CopyTo(arrItemKeys, 0);
                        HttpContext.Current.Session[this.ItemKeysSessionKey] = arrItemKeys;
                    }
                }
            }
            catch (Exception E)
            {
                System.Diagnostics.Trace.WriteLine(E);
            }
        }

        private void InitializeItemContainer(string sBookKey)
        {
            InitializeItemContainer(sBookKey, false);
        }

        /// <summary>
        /// Does nothing while a container is held, unless bReset is true. A reset clears the
        /// container first, and an empty book key then leaves it null.
        /// </summary>
        private void InitializeItemContainer(string sBookKey, bool bReset)
        {
            try
            {
                if (bReset || this.m_dic == null)
                {
                    this.m_dic = null;
                    if (!string.IsNullOrEmpty(sBookKey))
                    {
                        // Splits the table level off the key; the key passed on from here is the
                        // decoded one, and the level is sent to the page in a hidden field.
                        m_iTableLevel = m_App.Item.DecodeTableLevel(ref sBookKey);
                        hdnTableLevel.Value = m_iTableLevel.ToString();
                        this.m_iPageNumber = AppStatus.GetPageNumber(sBookKey, this.RelTypePrefix);
                        this.m_iIsHierarchicalBook = -1;
                        this.ContentIsExternal = false;

                        // In the link screen an object created from a global variable takes
                        // priority; if one is created, the content is marked as external and the
                        // usual key lookup is skipped.
                        if (this.ShowInLinkScreen)
                        {
                            this.m_dic = Dorneno.EvdaBex.DornenoObjectManager.CreateObjectInstanceUsingGlobalVar(sBookKey, typeof(IGaltaNiaContainer), m_App) as IGaltaNiaContainer;
                            if (this.m_dic != null)
                            {
                                ContentIsExternal = true;
                            }
                        }

                        if (!this.ContentIsExternal)
                        {
                            this.m_dic = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, this.m_App); ;
                        }

                        // The display context tells the container where it is shown, and its
                        // filter and stored filter SQL are reset so no earlier filter carries
                        // over.
                        this.m_dic.DisplayContext["ParentKey"] = this.MenuKey;
                        this.m_dic.DisplayContext["SelectWindow"] = this.ShowInLinkScreen;
                        this.m_dic.DisplayContext["ShownInListBody"] = this.ShownInListBody;
                        this.m_dic.DisplayContext["EditAction"] = this.EditAction;
                        this.m_dic.Filter.ClearFilter();
                        AppStatus.ResetBookFilterSql(sBookKey);
                        this.m_dic.IncludeCharFilter = this.IncludeCharFilter;
                        // called from MetaData book
                        if (this.HierarchyFilterBook && m_dic != null && m_dic is IGaltaNiaContainer)
                        {
                            ((IGaltaNiaContainer)m_dic).UseMetaDataContainerProfile = true;
                        }
                        this.m_dic.BookListType = this.BookListType;

                        // Without view rights, and with no override, hierarchy filter or admin
                        // app, the container is dropped and the control shows nothing; a
                        // hierarchical root book keeps its container.
                        if (!this.AlwaysAllowView && !m_dic.Rights.MayView && !this.HierarchyFilterBook
                            && !m_dic.Application.IsAdminApp)
                        {
                            if (!this.IsHierarchicalRootBook)
                            {
                                // Geen rechten voor de tabelkaart --> geen component tonen
                                this.m_dic = null;
                            }
                        }
                        else
                        {
                            if (string.Compare(this.m_dic.ItemKey, sBookKey) != 0)
                            {
                                this.m_dic.ItemKey = sBookKey;
                            }
                            // A data set loaded for a different book is discarded and loaded again
                            // for this one.
                            if (this.m_dsData != null && string.Compare(sBookKey, this.m_dsDataBookKey) != 0)
                            {
                                this.m_dsData = null;
                                this.LoadData();
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                System.Diagnostics.Trace.Write(E);
            }
        }
        #endregion

        private bool ContentIsExternal
        {
            get { return m_bIsExternalData; }
            set { m_bIsExternalData = value; }
        }
    }
}
