/*
 * Builds the entries of a hierarchical book drop-down as a list of ListItem objects.
 * CreateBookDropDown asks GetHierachicalBooksXML for the child books of a parent key. It can put a
 * selection prompt and an empty entry first, adds one item per child node, and adds the current
 * selection if it was not among them. GetHierachicalBooksXML sets up a HierarchicalBookCache from
 * Book, DisplayItem, RequiredRights and query-string values, and may overwrite RequiredRights on
 * the way. HierarchyPath and RequiredRights are computed on first read and kept in fields, so
 * Layout, Book and DisplayItem should be set before either is read.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.UI;

using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;

namespace Dorneno.TorraDex
{
    public class BookDropdown
    {
        /// <summary>
        /// Filled from CommonShared in the constructor, so the Book.Application branch in the
        /// DornenoApp getter only runs after this field has been set back to null.
        /// </summary>
        Dorneno.DornenoApp.App m_App;
        IGaltaNia m_diDisplayItem;
        IGaltaNiaContainer m_diBook;
        /// <summary>
        /// Can only hold true if Layout was Vertical when AddSelectionAtTop was assigned.
        /// </summary>
        bool m_bAddSelectionAtTop;
        /// <summary>
        /// Null means not yet computed; the getter then fills it from GetRequiredRights.
        /// CreateBookDropDown checks "A" against MayAdd and "C" against MayEdit.
        /// </summary>
        string m_sRequiredRights;
        bool m_bExclusiveDocumentsList = false;
        /// <summary>
        /// Null means not yet computed; an empty string is a valid cached result and is not
        /// recomputed.
        /// </summary>
        string m_sHierarchyPath;
        /// <summary>
        /// When true, CreateBookDropDown never adds the empty entry, whatever the rights say.
        /// </summary>
        public bool DisallowRootBook = false;
        BookDropDownsLayout m_bddLayout = BookDropDownsLayout.Vertical;

        public BookDropdown()
        {
            if (m_App == null)
            {
                m_App = CommonShared.DornenoApp;
            }
        }

        public IGaltaNiaContainer Book
        {
            get
            {
                return m_diBook;
            }
            set
            {
                m_diBook = value;
            }
        }

        /// <summary>
        /// Order of the result: the optional selection prompt, then the optional empty entry, then
        /// one entry per child book, then the selected book if no child matched it. Any exception
        /// is written to Trace and the list built so far is returned.
        /// </summary>
        public List<ListItem> CreateBookDropDown(string sParentKey, string sSelectionkey)
        {
            List<ListItem> lstItems = new List<ListItem>();
            try
            {
                // This call must come before RequiredRights is read below, because it can
                // overwrite RequiredRights for exclusive documents and decisions.
                XmlDocument xmlBooks = GetHierachicalBooksXML(sParentKey, sSelectionkey);
                if ((xmlBooks != null) && (xmlBooks.DocumentElement.ChildNodes.Count > 0))
                {
                    bool bForcePreselectSelection = false;
                    if (Layout == BookDropDownsLayout.Vertical)
                    {
                        // Forced preselection applies only in the vertical layout. It replaces the
                        // empty entry with the user's remembered sub-book.
                        bForcePreselectSelection = m_App.Config.ForceCaseDocumentBookSelection && Book.IsExclusiveDocumentBook;
                    }
                    ListItem liSelection = null;
                    // Both strings are wrapped in pipes so that only whole keys match. With
                    // HierarchyPath "B1|B2", parent "B2" finds "|B2|" and gets no prompt, while
                    // parent "B" finds nothing and gets one.
                    bool bSelectionAdded = AddSelectionAtTop
                                           && ("|" + HierarchyPath + "|").IndexOf("|" + sParentKey + "|") < 0;
                    if (bSelectionAdded)
                    {
                        // While this prompt is present, AddListItem receives bSelectionAdded as
                        // true, so no child book is also marked selected.
                        liSelection = new ListItem(((IGaltaNia)Book).LoadString("HIERARCHICALSELECTION"), "SELECTION");
                        liSelection.Selected = true;
                        lstItems.Add(liSelection);
                    }
                    // Edit forms and read-only rights always allow the empty entry. Otherwise the
                    // root book's rights decide it below.
                    bool bAddEmptyItem = IsEditForm || (string.Compare(RequiredRights, "R") == 0);
                    if (!bAddEmptyItem)
                    {
                        IGaltaNiaContainer diRootBook = Book;
                        // Rights are taken from the hierarchy's root book, which is loaded from
                        // the expiring cache unless Book is the root itself.
                        if (((IGaltaNia)Book).ItemKey != Book.HierarchicalRootBookKey)
                        {
                            diRootBook = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(Book.HierarchicalRootBookKey, m_App, "CONTAINER") as IGaltaNiaContainer;
                        }
                        if (diRootBook != null)
                        {
                            // Any code other than "A" or "C" leaves bAddEmptyItem false.
                            switch (RequiredRights)
                            {
                                case "A":
                                    bAddEmptyItem = ((IGaltaNia)diRootBook).Rights.MayAdd;
                                    break;
                                case "C":
                                    bAddEmptyItem = ((IGaltaNia)diRootBook).Rights.MayEdit;
                                    break;
                            }
                        }
                    }
                    if (DisallowRootBook)
                    {
                        bAddEmptyItem = false;
                    }
                    // Forced preselection and the empty entry exclude each other. An empty
                    // selection key is replaced by the user variable "SELECTEDSUBBOOK_" plus the
                    // parent key, which AddListItem then matches.
                    if (bForcePreselectSelection)
                    {
                        if (sSelectionkey.Length == 0)
                        {
                            sSelectionkey = m_App.User.GetUserVar("SELECTEDSUBBOOK_" + sParentKey, string.Empty);
                        }
                    }
                    else if (bAddEmptyItem)
                    {
                        ListItem liEmpty = AddEmptyListItem(sParentKey);
                        if (liEmpty != null)
                        {
                            lstItems.Add(liEmpty);
                        }
                    }
                    foreach (XmlNode xnSubBook in xmlBooks.DocumentElement.ChildNodes)
                    {
                        lstItems.Add(AddListItem(xnSubBook, sSelectionkey, bSelectionAdded));
                    }
                    // Matching ignores case. If the selected key is not among the children, it is
                    // added by name as a separate selected entry, so the current value still
                    // shows.
                    if ((sSelectionkey.Length > 0) && (lstItems.FindAll(li => string.Compare(li.Value, sSelectionkey, true) == 0).Count == 0))
                    {
                       lstItems.Add(AddSelectedItemToDropDownList(sSelectionkey));
                    }
                }
                else if (IsEditForm && (sSelectionkey.Length > 0))
                {
                    lstItems.Add(AddSelectedItemToDropDownList(sSelectionkey));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return lstItems;
        }

        public bool ReadOnlyEditForm { get; set; }

        /// <summary>
        /// Returns null when Book is null or when building the XML throws.
        /// </summary>
        public XmlDocument GetHierachicalBooksXML(string sParentKey, string sSelectionKey)
        {
            XmlDocument xdBooks = null;
            try
            {
                if (Book != null)
                {
                    string sExclusiveItemKey = string.Empty;
                    bool bDecisionMakingBook = false;
                    string sCaseFolderKey = string.Empty;
                    IGaltaNiaFolder diCaseFolder = null;
                    // Side effect: an editable exclusive case folder sets RequiredRights to "C",
                    // and a decision sets it to "R". This replaces the layout-based default for
                    // this call and for later reads.
                    if ((DisplayItem != null))
                    {
                        if (DisplayItem is IGaltaNiaDocument && DisplayItem.Container.IsExclusiveDocumentBook)
                        {
                            sExclusiveItemKey = DisplayItem.ItemKey;
                            diCaseFolder = ((IGaltaNiaDocument)DisplayItem).ExclusiveParentFolderItem;
                            if (diCaseFolder != null && diCaseFolder.Exists)
                            {
                                sCaseFolderKey = diCaseFolder.ItemKey;
                                if (diCaseFolder.Rights.MayEdit)
                                {
                                    RequiredRights = "C";
                                }
                            }
                            bDecisionMakingBook = DisplayItem.Container.DecisionMakingDocumentBook;
                        }
                        else if (DisplayItem is IGaltaNiaDecision && DisplayItem.Container.IsDecisionBook)
                        {
                            sExclusiveItemKey = DisplayItem.ItemKey;
                            sCaseFolderKey = ((IGaltaNiaDecision)DisplayItem).ExclusiveParentFolderItem.ItemKey;
                            RequiredRights = "R";
                        }
                    }
                    // The cache reads RequiredRights here, after the overrides above have been
                    // applied.
                    HierarchicalBookCache hbcBookCache = new HierarchicalBookCache(sParentKey, RequiredRights, Book.Application);
                    string sBookKeyToShow = string.Empty;
                    string sBaseBookKey = string.Empty;
                    // Through the ref parameters, ShowRelatedCaseTypes can fill in the book keys
                    // to show and the book to preselect.
                    bool bShowRelatedCaseTypes = ShowRelatedCaseTypes(ref sBookKeyToShow, ref sBaseBookKey);
                    if (bShowRelatedCaseTypes && DisplayItem != null)
                    {
                        sExclusiveItemKey = DisplayItem.ItemKey;
                    }
                    bool DMDocument = DornenoGlobal.ConvertNullToBool(HttpContext.Current.Request.QueryString["DMDocument"]);
                    // The decision-making-documents flag is only set when there is an exclusive
                    // item key. It is on if the query string, the container or the property asks
                    // for it.
                    if (!string.IsNullOrEmpty(sExclusiveItemKey))
                    {
                        hbcBookCache.AddDecisionMakingDocumentstoList = DMDocument || bDecisionMakingBook || this.AddDecisionMakingDocumentstoList;
                    }
                    hbcBookCache.SelectedBookKey = sBaseBookKey;
                    hbcBookCache.DisplayCaseKey = sCaseFolderKey;
                    hbcBookCache.ExclusiveItemKey = sExclusiveItemKey;
                    hbcBookCache.ShowRelatedCaseTypesOnly = bShowRelatedCaseTypes;
                    hbcBookCache.BookKeystoShow = sBookKeyToShow;
                    // Pending-item elevation needs both a true FROMPENDINGITEM query value and the
                    // configuration not disabling it.
                    hbcBookCache.RequestedFromPendingItems = !m_App.Config.DoNotElevatePendingItemRights && DornenoGlobal.ConvertNullToBool(HttpContext.Current.Request.QueryString["FROMPENDINGITEM"]);
                    xdBooks = hbcBookCache.GetBookXml();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return xdBooks;
        }

        public bool AddDecisionMakingDocumentstoList { get; set; }

        public String RelatedCasetypeContextKey { get; set; }

        /// <summary>
        /// This function defines the bookkeys of the casetypes to be shown for connections
        /// when the CaseFolder is openened in a new window to add start a connection
        /// these bookkeys will be placed in the bookkeystoshow parameter
        /// the function also returns a boolean that indicates that this filtering needs to be done
        /// the optional first chosen book will be defined by the sHierarchicalBookKey variable
        /// This book will be shown expanded and selected in de Book Dropdwon
        /// </summary>
        /// <param name="sBookKeystoShow"></param>
        /// <returns></returns>
        private bool ShowRelatedCaseTypes(ref string sBookKeystoShow, ref string sHierarchicalBookKey)
        {
            bool bShowRelatedCaseTypes = false;
            string[] sRelatedCasetypeValues = null;
            try
            {
                //MAX-2464 get related case type parameters from cookie when the user reloads the page
                if (!string.IsNullOrEmpty(RelatedCasetypeContextKey))
                {
                    // The context key is split on '-'. Index 2 holds the opener key, index 3 the
                    // case type and index 4 the window. For "a-b-K1-T1-NewWindow" they are K1, T1
                    // and NewWindow. Query-string values take precedence over these parts.
                    sRelatedCasetypeValues = RelatedCasetypeContextKey.Split('-');
                }

                string sOpenerItemKey = DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Request.QueryString["OpenerItemKey"]);
                if (string.IsNullOrEmpty(sOpenerItemKey) && sRelatedCasetypeValues != null && sRelatedCasetypeValues.Length > 2)
                {
                    sOpenerItemKey = sRelatedCasetypeValues[2];
                }

                string sCaseTypeToShow = DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Request.QueryString["CaseTypeToShow"]);
                if (string.IsNullOrEmpty(sCaseTypeToShow) && sRelatedCasetypeValues != null && sRelatedCasetypeValues.Length > 3)
                {
                    sCaseTypeToShow = sRelatedCasetypeValues[3];
                }

                string sWindow = DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Request.QueryString["Window"]);
                if (string.IsNullOrEmpty(sWindow) && sRelatedCasetypeValues != null && sRelatedCasetypeValues.Length > 4)
                {
                    sWindow = sRelatedCasetypeValues[4];
                }

                // Filtering needs an opener key, a window value equal to "NewWindow" ignoring
                // case, and a folder as the display item. Otherwise the result stays false and the
                // ref parameters are left unchanged.
                if (((sOpenerItemKey.Length > 0) && (string.Compare(sWindow, "NewWindow", true) == 0) && DisplayItem != null && DisplayItem is IGaltaNiaFolder))
                {
                    bShowRelatedCaseTypes = Book.Application.Item.ShowRelatedCaseTypes(sOpenerItemKey, sCaseTypeToShow, ref sBookKeystoShow, ref sHierarchicalBookKey);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bShowRelatedCaseTypes;
        }

        /// <summary>
        /// Returns null for an empty parent key. In the vertical layout it also returns null when
        /// the parent book is neither an exclusive-document nor a decision book and the user may
        /// not add to it.
        /// </summary>
        public ListItem AddEmptyListItem(string sParentKey)
        {
            ListItem liEmpty = null;
            try
            {
                if (sParentKey.Length > 0)
                {
                    bool bAdd = true;
                    if (Layout == BookDropDownsLayout.Vertical)
                    {
                        IGaltaNiaContainer diBook = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sParentKey, Book.Application, "CONTAINER") as IGaltaNiaContainer;
                        if (!diBook.IsExclusiveDocumentBook && !diBook.IsDecisionBook && !diBook.Rights.MayAdd)
                        {
                            bAdd = false;
                        }
                    }
                    if (bAdd)
                    {
                        // The value is the parent key, so picking the empty entry selects the
                        // parent book itself. The text is "-" in the vertical layout and empty
                        // otherwise.
                        liEmpty = new ListItem(string.Empty, sParentKey);
                        if (Layout == BookDropDownsLayout.Vertical)
                        {
                            liEmpty.Text = "-";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return liEmpty;
        }

        /// <summary>
        /// The value comes from ITEM_KEY. The text comes from TEXT1, or is the key itself when
        /// ExclusiveDocumentsList is set. The title attribute repeats the text,
        /// HTML-attribute-encoded.
        /// </summary>
        private ListItem AddListItem(XmlNode xnSubBook, string sSelectionKey, bool bSelectionAdded)
        {
            ListItem liSubBook = null;
            try
            {
                if (xnSubBook != null)
                {
                    string sSubItemKey = DornenoGlobal.GetAttributeValueFromNode(xnSubBook, "ITEM_KEY");
                    string sSubItemKey2 = m_bExclusiveDocumentsList ? sSubItemKey : DornenoGlobal.GetAttributeValueFromNode(xnSubBook, "TEXT1");
                    string sSubBookName = sSubItemKey2;
                    // Selected only when the keys match ignoring case and no selection prompt was
                    // added at the top.
                    bool bSelect = (sSelectionKey.Length > 0) && (string.Compare(sSubItemKey, sSelectionKey, true) == 0) && !bSelectionAdded;
                    liSubBook = new ListItem(sSubBookName, sSubItemKey);
                    liSubBook.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(sSubBookName));
                    if (bSelect)
                    {
                        liSubBook.Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return liSubBook;
        }

        /// <summary>
        /// Looks up the display name of the key through the application and always marks the entry
        /// selected. Returns null if the lookup throws.
        /// </summary>
        public ListItem AddSelectedItemToDropDownList(string sSelectionKey)
        {
            ListItem liName = null;
            try
            {
                string sName = this.m_App.Item.BookName(sSelectionKey);
                liName = new ListItem(sName, sSelectionKey);
                liName.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(sName));
                liName.Selected = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return liName;
        }

        /// <summary>
        /// Computed once and cached. Books the user cannot see, and books that are not a hierarchy
        /// root, give an empty string.
        /// </summary>
        public string HierarchyPath
        {
            get
            {
                if (m_sHierarchyPath == null)
                {
                    m_sHierarchyPath = string.Empty;
                    if (Book != null)
                    {
                        if (Book.IsExclusiveDocumentBook || Book.IsDecisionBook || Book.Rights.MayView || ReadOnlyEditForm || (IsEditForm && DisplayItem.Rights.MayEdit))
                        {
                            if (Book.CheckBookProperty(App.BookProperty.HierarchicalBookRoot)
                                || Book.CheckBookProperty(App.BookProperty.HierarchicalDecisionBookRoot))
                            {
                                // With a book path "R|S" and item key "T" the result is "R|S|T".
                                // With an empty path on a hierarchical book root it is "T". With
                                // an empty path on a decision-only root it is "|T".
                                m_sHierarchyPath = Book.HierarchyPath;
                                if (string.IsNullOrEmpty(m_sHierarchyPath) && Book.CheckBookProperty(App.BookProperty.HierarchicalBookRoot))
                                {
                                    m_sHierarchyPath = Book.ItemKey;
                                }
                                else
                                {
                                    m_sHierarchyPath += "|" + Book.ItemKey;
                                }
                            }
                        }
                    }
                }
                return m_sHierarchyPath;
            }
            set
            {
                m_sHierarchyPath = value;
            }
        }

        public BookDropDownsLayout Layout
        {
            get
            {
                return m_bddLayout;
            }
            set
            {
                m_bddLayout = value;
            }
        }

        /// <summary>
        /// Returns m_App if it is set. Otherwise it takes the book's application, or CommonShared
        /// when there is none, and stores the result.
        /// </summary>
        public Dorneno.DornenoApp.App DornenoApp
        {
            get
            {
                if (m_App == null)
                {
                    if ((this.Book != null) && (this.Book.Application != null))
                    {
                        m_App = this.Book.Application;
                    }
                    else
                    {
                        m_App = CommonShared.DornenoApp;
                    }
                }
                return m_App;
            }
            set
            {
                m_App = value;
            }
        }

        public bool ExclusiveDocumentsList
        {
            get
            {
                return m_bExclusiveDocumentsList;
            }
            set
            {
                m_bExclusiveDocumentsList = value;
            }
        }

        /// <summary>
        /// True only in the vertical layout and only when a display item has been assigned.
        /// </summary>
        public bool IsEditForm
        {
            get
            {
                //[RMAN-18579]
                return (Layout == BookDropDownsLayout.Vertical) && (m_diDisplayItem != null);
            }
        }

        public IGaltaNia DisplayItem
        {
            get
            {
                return m_diDisplayItem;
            }
            set
            {
                m_diDisplayItem = value;
            }
        }

        /// <summary>
        /// The setter stores false unless Layout is already Vertical. Changing Layout afterwards
        /// does not re-evaluate the stored value.
        /// </summary>
        public bool AddSelectionAtTop
        {
            get
            {
                return m_bAddSelectionAtTop;
            }
            set
            {
                if (Layout != BookDropDownsLayout.Vertical)
                {
                    value = false;
                }
                m_bAddSelectionAtTop = value;
            }
        }

        /// <summary>
        /// Assigning null makes the next read recompute the value from GetRequiredRights.
        /// </summary>
        public string RequiredRights
        {
            get
            {
                // RMAN-20141  
                if (m_sRequiredRights == null)
                {
                    m_sRequiredRights = GetRequiredRights();
                }
                return m_sRequiredRights;
            }
            set
            {
                m_sRequiredRights = value;
            }
        }


        /// <summary>
        /// Horizontal gives "R". Vertical gives "C" for an exclusive document book and "A" for any
        /// other book. Any other layout keeps the "R" default.
        /// </summary>
        public string GetRequiredRights()
        {
            string sReturn = "R";
            switch (Layout)
            {
                case BookDropDownsLayout.Horizontal:
                    sReturn = "R";
                    break;
                case BookDropDownsLayout.Vertical:
                    // RMAN-18579 [REV]
                    sReturn = ((Book != null) && (Book.IsExclusiveDocumentBook)) ? "C" : "A";
                    break;
            }
            return sReturn;
        }


    }
}
