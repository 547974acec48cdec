/*
 * Hosts an advanced search form that wraps a simple-search box, a search-condition dropdown, an
 * item-type selector, a book tree, and visualization and other-option panels, and re-raises the
 * simple search's click as its own OnSearchClick. Page_Init loads localized texts, builds the
 * item-type selector at runtime, and hides visualization options for tablet users or the
 * DrSmartSearch engine. Page_Load then fills the labels, rebuilds the condition dropdown,
 * optionally resets the book tree, and shows or hides that tree from the chosen item types. The
 * chosen formula and item types are kept as the user variables "FTFormula" and "SEARCHITEMTYPES";
 * their properties read them lazily, and GetAdvancedSearchConditions writes them from the posted
 * form. The m_bForceUpdate flag is set when item types are assigned and makes the stored
 * selections win over posted and session state.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml.XPath;

namespace Dorneno.TorraDex
{
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:DornenoAdvancedSearchControl runat=server></{0}:DornenoAdvancedSearchControl>")]
    public class DornenoAdvancedSearchControl : UserControl
    {
        /// <summary>
        /// Raw pipe-delimited condition values; they are read through ConditionValues, which
        /// uppercases them.
        /// </summary>
        private string m_sConditionValues = string.Empty;
        private string m_sConditionText = string.Empty;
        private string m_sQueryText = string.Empty;
        /// <summary>
        /// Cache of the user's "FTFormula" variable; while it is empty, Formula reloads the
        /// variable on every read.
        /// </summary>
        private string m_sFormula = string.Empty;
        private string m_sSearchTypeLabelText = string.Empty;
        private string m_sVisualizationOptionsLabelText = string.Empty;
        private string m_sOtherSearchLabelText = string.Empty;
        private string m_sSearchForLabelText = string.Empty;
        private string m_sSearchKeywordText = string.Empty;
        /// <summary>
        /// Book keys pushed into the tree on the next Page_Load when m_bResetTree is set.
        /// </summary>
        private string m_sBookKeys = string.Empty;
        /// <summary>
        /// Cache of the pipe-delimited "SEARCHITEMTYPES" user variable, filled lazily by
        /// SearchItemTypes.
        /// </summary>
        private string m_sSearchItemTypes = string.Empty;

        /// <summary>
        /// Created at runtime in InitSearchItemTypesListBox as a DornenoDropDownList on Android and
        /// as a multi-select ListBox otherwise; code that reads it checks which of the two it
        /// holds.
        /// </summary>
        private Control lbSearchType;
        /// <summary>
        /// Set by SearchItemTypes or ForceUpdate. It makes InitSearchItemTypesListBox reapply the
        /// stored item types on postback and stops UpdateSearchTypes from restoring tree checks
        /// from session.
        /// </summary>
        private bool m_bForceUpdate;
        private bool m_bUseInWebPart;
        /// <summary>
        /// Set by every BookKeys assignment and starts false; it tells Page_Load to reload the tree
        /// from m_sBookKeys.
        /// </summary>
        private bool m_bResetTree;

        protected System.Web.UI.WebControls.Label lblSearchFor;
        protected Panel pnlSimpleSearchControl;
        protected DornenoSimpleSearchControl wpSimpleSearch;
        protected Label lblSearchKeyword;
        protected DornenoDropDownList ddlSearchCondition;
        protected Label lblSearchItemTypes;
        protected HtmlTableCell tdSearchType;

        protected DornenoTreeControl wpAdvancedSearchBookTree;

        protected HtmlTableRow trVisOptions;
        protected System.Web.UI.WebControls.Label lblVisualizationOptions;
        protected DornenoVisualizationOptionsControl wpDornenoVisualizationOptionsControl;

        protected System.Web.UI.WebControls.Label lblOtherSearchOptions;
        protected DornenoOtherSearchOptionsControl wpDornenoOtherSearchOptionControl;

        public delegate void SearchClick(object sender, string strValue);
        /// <summary>
        /// Raised with the query text when the embedded simple search or btnSearch is clicked;
        /// nothing happens when no handler is attached.
        /// </summary>
        public event SearchClick OnSearchClick;

        /// <summary>
        /// Runs before view state and posted data are loaded, so the item-type control created here
        /// exists in time to receive its posted selection and change event.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            wpSimpleSearch.OnSearchClick += new DornenoSimpleSearchControl.SearchClick(wpSimpleSearch_SearchClick);

            // These texts are loaded here, ahead of Page_Load, because UpdateLabels and
            // UpdateSearchCondition read them there.
            SearchButtonText = CommonShared.DornenoApp.LoadString("EDITFORMBUTTON_SEARCH");
            ConditionValues = (string)GetGlobalResourceObject("SydaFen", "SearchConditionValues");
            ConditionText = (string)GetGlobalResourceObject("SydaFen", "SearchConditionText");
            SearchTypeLabelText = (string)GetGlobalResourceObject("SydaFen", "SearchTypeLabelText");
            IncludeBlobsText = (string)GetGlobalResourceObject("SydaFen", "SearchIncludeBlobsText");
            CombineSimilarResultsText = (string)GetGlobalResourceObject("SydaFen", "CombineSimilarResultsText");
            ShowThumbnailsText = (string)GetGlobalResourceObject("SydaFen", "SearchShowThumbnailsText");
            OtherSearchLabelText = (string)GetGlobalResourceObject("SydaFen", "OtherSearchLabelText");
            SearchForLabelText = (string)GetGlobalResourceObject("SydaFen", "SearchForLabelText");
            SearchKeywordText = (string)GetGlobalResourceObject("SydaFen", "SearchKeywordText");

            Dorneno.DornenoApp.App app = Common.DornenoApp;
            // Tablet users and the DrSmartSearch engine get no visualization options; in that case
            // the visualization label text is never loaded and stays empty.
            if ((app.User.CanViewTabletUI) || (app.SearchEngine.EngineType == SearchEngine.SearchEngineType.DrSmartSearch))
            {
                trVisOptions.Visible = false;
                wpDornenoVisualizationOptionsControl.Visible = false;
            }
            else
            {
                VisualizationOptionsLabelText = (string)GetGlobalResourceObject("SydaFen", "VisualizationOptionsLabelText");
                VisualizationOptionsDescriptions = (string)GetGlobalResourceObject("SydaFen", "VisualizationDescriptions");
                VisualizationOptionsNames = (string)GetGlobalResourceObject("SydaFen", "VisualizationNames");
            }
            ProgressText = (string)GetGlobalResourceObject("SydaFen", "UpdateProgress");
            CancelSearchText = (string)GetGlobalResourceObject("SydaFen", "CancelSearch");
            // Builds lbSearchType before Page_Load, because UpdateSearchTypes reads the selection
            // from it.
            InitSearchItemTypesListBox();
            EnsureChildControls();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            UpdateLabels();
            UpdateSearchCondition();

            // Runs only after a BookKeys assignment in this request. The checked values are
            // assigned before ResetTree is called.
            if (wpAdvancedSearchBookTree != null && m_bResetTree)
            {
                wpAdvancedSearchBookTree.CheckedTreeNodeValues = m_sBookKeys;
                wpAdvancedSearchBookTree.ResetTree();
            }
            // Runs after any tree reset, so the session-stored checks and the item-type filter are
            // applied to the tree last.
            UpdateSearchTypes();
        }

        private void UpdateLabels()
        {
            lblOtherSearchOptions.Text = DornenoGlobal.HtmlEncode(OtherSearchLabelText);
            lblSearchItemTypes.Text = DornenoGlobal.HtmlEncode(SearchTypeLabelText);
            lblVisualizationOptions.Text = DornenoGlobal.HtmlEncode(VisualizationOptionsLabelText);
            lblSearchFor.Text = DornenoGlobal.HtmlEncode(SearchForLabelText);
            lblSearchKeyword.Text = DornenoGlobal.HtmlEncode(SearchKeywordText);
        }

        /// <summary>
        /// Fills the dropdown only when it has no items, then on every call selects the item whose
        /// value equals Formula.
        /// </summary>
        private void UpdateSearchCondition()
        {
            if (ddlSearchCondition.Items.Count == 0)
            {
                // Values and texts are parallel pipe lists: ConditionValues "A|B" with
                // ConditionText "x|y" yields the items x→A and y→B. When the counts differ no item
                // is added, and pairs with an empty half are skipped.
                string[] arValues = ConditionValues.Split('|');
                string[] arText = ConditionText.Split('|');
                if ((arText.Length > 0) && (arValues.Length > 0) && (arValues.Length == arText.Length))
                {
                    for (int n = 0; n < arValues.Length; n++)
                    {
                        if ((arValues[n].Length > 0) && (arText[n].Length > 0))
                        {
                            // True only for the exact value FORMULA, since ConditionValues
                            // uppercases the values; that option is offered only when full-text
                            // search is disabled.
                            if ("|FORMULA|".IndexOf("|" + arValues[n] + "|") >= 0)
                            {
                                if (!Common.DornenoApp.DataConn.FullTextEnabled)
                                {
                                    ddlSearchCondition.Items.Add(new ListItem(arText[n], arValues[n]));
                                }
                            }
                            else
                            {
                                ddlSearchCondition.Items.Add(new ListItem(arText[n], arValues[n]));
                            }
                        }
                    }
                }
            }

            if (ddlSearchCondition.Items.Count > 0)
            {
                foreach (ListItem li in ddlSearchCondition.Items)
                {
                    // Case-sensitive comparison; when Formula matches no value, every item ends up
                    // deselected.
                    if (String.Compare(li.Value, Formula) == 0)
                    {
                        li.Selected = true;
                    }
                    else
                    {
                        li.Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the book tree only when at least one selected item type is a root item type, and
        /// then limits the tree to the selected types.
        /// </summary>
        private void UpdateSearchTypes()
        {
            string sSearchTypes = SelectedSearchTypes;
            if (IsValidItemType(sSearchTypes))
            {
                wpAdvancedSearchBookTree.Visible = true;
                if (HttpContext.Current.Session != null)
                {
                    // The session key is per tree instance through its ClientID. A non-empty
                    // stored value replaces the tree's checks unless m_bForceUpdate is set.
                    string sSessionCheckedTreeNodeValues = DornenoGlobal.ConvertNullAndTrim(Session[wpAdvancedSearchBookTree.ClientID + "_CheckedTreeNodeValues"]);
                    if (!string.IsNullOrEmpty(sSessionCheckedTreeNodeValues))
                    {
                        if (m_bForceUpdate == false)
                        {
                            wpAdvancedSearchBookTree.CheckedTreeNodeValues = sSessionCheckedTreeNodeValues;
                        }
                    }
                }

                wpAdvancedSearchBookTree.BookTypes = sSearchTypes;
                wpAdvancedSearchBookTree.ShowHierarchicalSubBooks = true;
            }
            else
            {
                wpAdvancedSearchBookTree.Visible = false;
            }
        }

        public string SearchButtonText
        {
            get { return wpSimpleSearch.SearchButtonText; }
            set { wpSimpleSearch.SearchButtonText = value; }
        }

        /// <summary>
        /// Uppercased on read, so the FORMULA check and the Formula match compare against uppercase
        /// values.
        /// </summary>
        public string ConditionValues
        {
            get { return m_sConditionValues.ToUpper(); }
            set { m_sConditionValues = value; }
        }

        public string ConditionText
        {
            get { return m_sConditionText; }
            set { m_sConditionText = value; }
        }

        public string QueryText
        {
            get { return wpSimpleSearch.QueryText; }
            set { wpSimpleSearch.QueryText = value; }
        }

        /// <summary>
        /// Loaded lazily from the "FTFormula" user variable; a stored empty value means every read
        /// queries the variable again. The setter also persists the value for the user.
        /// </summary>
        public string Formula
        {
            get
            {
                if (m_sFormula.Length == 0)
                {
                    m_sFormula = Common.DornenoApp.User.GetUserVar("FTFormula");
                }
                return m_sFormula;
            }
            set
            {
                m_sFormula = value;
                Common.DornenoApp.User.SetUserVar("FTFormula", m_sFormula);
            }
        }

        public bool UseInWebPart
        {
            get { return m_bUseInWebPart; }
            set { m_bUseInWebPart = value; }
        }

        public string VisualizationOptionsDescriptions
        {
            get { return wpDornenoVisualizationOptionsControl.VisualizationDescriptions; }
            set { wpDornenoVisualizationOptionsControl.VisualizationDescriptions = value; }
        }

        public string VisualizationOptionsNames
        {
            get { return wpDornenoVisualizationOptionsControl.VisualizationNames; }
            set { wpDornenoVisualizationOptionsControl.VisualizationNames = value; }
        }

        public string SearchTypeLabelText
        {
            get { return m_sSearchTypeLabelText; }
            set { m_sSearchTypeLabelText = value; }
        }

        public string VisualizationOptionsLabelText
        {
            get { return m_sVisualizationOptionsLabelText; }
            set { m_sVisualizationOptionsLabelText = value; }
        }

        public string SearchForLabelText
        {
            get { return m_sSearchForLabelText; }
            set { m_sSearchForLabelText = value; }
        }

        public string SearchKeywordText
        {
            get { return m_sSearchKeywordText; }
            set { m_sSearchKeywordText = value; }
        }

        public string IncludeBlobsText
        {
            get { return wpDornenoOtherSearchOptionControl.IncludeBlobsText; }
            set { wpDornenoOtherSearchOptionControl.IncludeBlobsText = value; }
        }

        public string CombineSimilarResultsText
        {
            get { return wpDornenoOtherSearchOptionControl.CombineSimilarResultsText; }
            set { wpDornenoOtherSearchOptionControl.CombineSimilarResultsText = value; }
        }

        public string ShowThumbnailsText
        {
            get { return wpDornenoOtherSearchOptionControl.ShowThumbnailsText; }
            set { wpDornenoOtherSearchOptionControl.ShowThumbnailsText = value; }
        }

        public string OtherSearchLabelText
        {
            get { return m_sOtherSearchLabelText; }
            set { m_sOtherSearchLabelText = value; }
        }

        public string ProgressText
        {
            get { return wpSimpleSearch.ProgressText; }
            set { wpSimpleSearch.ProgressText = value; }
        }

        public string CancelSearchText
        {
            set { wpSimpleSearch.CancelSearchText = value; }
        }

        public bool ExcludeBlobs
        {
            get { return wpDornenoOtherSearchOptionControl.ExcludeBlobs; }
            set { wpDornenoOtherSearchOptionControl.ExcludeBlobs = value; }
        }

        public bool MergeResults
        {
            get { return wpDornenoOtherSearchOptionControl.MergeResults; }
            set { wpDornenoOtherSearchOptionControl.MergeResults = value; }
        }

        public bool ShowThumbs
        {
            get { return wpDornenoOtherSearchOptionControl.ShowThumbs; }
            set { wpDornenoOtherSearchOptionControl.ShowThumbs = value; }
        }

        /// <summary>
        /// Takes a pipe list such as "T1|T2" and returns true as soon as one entry is among
        /// RootItemTypes; null or empty input gives false.
        /// </summary>
        private bool IsValidItemType(string sItemTypes)
        {
            bool bValid = false;
            if (!string.IsNullOrEmpty(sItemTypes))
            {
                DornenoGlobal.AddPipeIfMissing(ref sItemTypes);
                string[] arItemTypes = sItemTypes.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string sItemType in arItemTypes)
                {
                    // Each entry is matched as a whole pipe-delimited entry of RootItemTypes.
                    if (('|' + Common.DornenoApp.Item.RootItemTypes + '|').IndexOf('|' + sItemType + '|') >= 0)
                    {
                        bValid = true;
                        break;
                    }
                }
            }
            return bValid;
        }

        private void wpSimpleSearch_SearchClick(Object sender, string sValue)
        {
            if (OnSearchClick != null)
            {
                OnSearchClick(sender, sValue);
            }
        }

        private void SaveConditions()
        {
            string sFormula = DornenoGlobal.ConvertNullAndTrim(ddlSearchCondition.SelectedItem.Value);
            Common.DornenoApp.User.SetUserVar("FTFormula", sFormula);
        }

        /// <summary>
        /// Write-only; callers set it to make the stored item types win over posted and session
        /// state.
        /// </summary>
        public bool ForceUpdate{ set { m_bForceUpdate = value; } }

        /// <summary>
        /// The getter lazily loads the pipe-delimited "SEARCHITEMTYPES" user variable. The setter
        /// persists the value and sets m_bForceUpdate, so the next list initialization and tree
        /// update use it.
        /// </summary>
        public string SearchItemTypes
        {
            get
            {
                if (m_sSearchItemTypes.Length == 0)
                {
                    m_sSearchItemTypes = Common.DornenoApp.User.GetUserVar("SEARCHITEMTYPES", string.Empty);
                }
                return m_sSearchItemTypes;
            }
            set
            {
                m_sSearchItemTypes = value;
                Common.DornenoApp.User.SetUserVar("SEARCHITEMTYPES", m_sSearchItemTypes);
                m_bForceUpdate = true;
            }
        }

        /// <summary>
        /// Joins the values of the selected items with '|', in list order: selecting ALL and T
        /// gives "ALL|T". On any exception the error is traced and the part built so far is
        /// returned.
        /// </summary>
        public string SelectedSearchTypes
        {
            get
            {
                string sItemTypes = string.Empty;
                try
                {
                    ListItemCollection li;
                    if (lbSearchType is ListBox)
                        li = ((ListBox)lbSearchType).Items;
                    else
                        li = ((DornenoDropDownList)lbSearchType).Items;
                    foreach (ListItem li2 in li)
                    {
                        if (li2.Selected)
                        {
                            sItemTypes += ((sItemTypes.Length > 0) ? "|" : string.Empty) + li2.Value.ToString();
                        }
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }
                return sItemTypes;
            }
        }

        /// <summary>
        /// Item collection of whichever control lbSearchType holds; null when it holds neither.
        /// </summary>
        private ListItemCollection Items
        {
            get
            {
                if (lbSearchType is ListBox)
                    return ((ListBox)lbSearchType).Items;
                if (lbSearchType is DornenoDropDownList)
                    return ((DornenoDropDownList)lbSearchType).Items;
                return null;
            }
        }

        /// <summary>
        /// Builds the item-type selector, adds it to tdSearchType and fills it. An exception is
        /// traced and leaves the selector partly set up.
        /// </summary>
        private void InitSearchItemTypesListBox()
        {
            try
            {
                var IsAndroid = Config.IsAndroid;
                if (IsAndroid)
                {
                    // Android gets a single-select dropdown. Both variants post back on change and
                    // call lbSearchType_SelectedIndexChanged.
                    lbSearchType = CommonShared.InitWaplUserControl<DornenoDropDownList>(this.Page);
                    lbSearchType.ID = "lbSearchType";
                    var lbSearchTypeCast = lbSearchType as DornenoDropDownList;
                    lbSearchTypeCast.CssClass = "FullTextValue";
                    lbSearchTypeCast.AutoPostBack = true;
                    lbSearchTypeCast.SelectedIndexChanged += new EventHandler(this.lbSearchType_SelectedIndexChanged);
                }
                else
                {
                    lbSearchType = new ListBox();
                    var lbSearchTypeCast = lbSearchType as ListBox;
                    lbSearchTypeCast.ID = "lbSearchType";
                    lbSearchTypeCast.Height = new Unit(120, UnitType.Pixel);
                    lbSearchTypeCast.SelectionMode = ListSelectionMode.Multiple;
                    lbSearchTypeCast.CssClass = "FullTextValue";
                    lbSearchTypeCast.AutoPostBack = true;
                    lbSearchTypeCast.SelectedIndexChanged += new EventHandler(this.lbSearchType_SelectedIndexChanged);
                }
                tdSearchType.Controls.Add(lbSearchType);

                // if the item types were not specified, get all valid item types for the current user
                if (Items.Count == 0)
                {
                    // The ALL option is added first so that it sits at index 0, which
                    // lbSearchType_SelectedIndexChanged relies on. The remaining entries follow
                    // the sorted list's order, using each value as text and each key as value; an
                    // empty or null list adds nothing.
                    SortedList defItemTypes = Common.DornenoApp.Item.SearchItemTypes;
                    if ((defItemTypes != null) && (defItemTypes.Count > 0))
                    {
                        Items.Add(new ListItem(Common.DornenoApp.LoadString("ADV_SEARCH_ALL"), "ALL"));
                        for (int n = 0; n < defItemTypes.Count; n++)
                        {
                            Items.Add(new ListItem(DornenoGlobal.ConvertNullAndTrim(defItemTypes.GetByIndex(n)), DornenoGlobal.ConvertNullAndTrim(defItemTypes.GetKey(n))));
                        }
                    }
                }

                // Stored item types are applied on first load. On postback they are applied only
                // when m_bForceUpdate was set before this runs from Page_Init.
                if (IsPostBack == false || m_bForceUpdate)
                {
                    if (Items.Count > 0)
                    {
                        // Wrapping in pipes makes matches whole-entry: a stored "ALL|T" becomes
                        // "|ALL|T|", which selects ALL and T but not a value TX.
                        string sSearchItemTypes = '|' + SearchItemTypes + '|';
                        foreach (ListItem li in Items)
                        {
                            li.Selected = (sSearchItemTypes.IndexOf('|' + li.Value + '|') >= 0);
                            // The loop stops at the first match, so later items keep their current
                            // Selected state.
                            if (IsAndroid && li.Selected)
                            {
                                //Only 1 can be selected in dropdown
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Reads the user's current choices from this postback and persists them: first the
        /// condition from the raw form, then the item types through SearchItemTypes (which also
        /// sets m_bForceUpdate), then the other options.
        /// </summary>
        public void GetAdvancedSearchConditions()
        {
            // Taken from Request.Form rather than from ddlSearchCondition, because Page_Load
            // resets the dropdown's selection to the stored Formula.
            Formula = GetSelectedValue("ddlSearchCondition");

            SearchItemTypes = SelectedSearchTypes;
            wpDornenoOtherSearchOptionControl.GetOtherSearchConditions();
        }

        /// <summary>
        /// Finds the first posted key that contains this control's ID, with its client separator
        /// replaced by the naming separator, and that contains sControlName after position 0. It
        /// returns that key's trimmed value, or the current Formula when no key matches or an error
        /// occurs.
        /// </summary>
        private string GetSelectedValue(string sControlName)
        {
            string newFormula = Formula;
            try
            {
                foreach (string sKey in Request.Form.AllKeys)
                {
                    string sSzClientId = this.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator);
                    if ((sKey.Contains(sSzClientId)) && (sKey.IndexOf(sControlName) > 0))
                    {
                        newFormula = DornenoGlobal.ConvertNullAndTrim(Request.Form[sKey]);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return newFormula;
        }

        /// <summary>
        /// Returns one comma list of book keys for each DornenoGlobal.ItemType member, at the index
        /// given by ItemTypeIndex; slots for types with nothing checked stay null.
        /// </summary>
        public string[] SelectedBookKeys
        {
            get
            {
                string[] sItemKeys = new string[Enum.GetNames(typeof(DornenoGlobal.ItemType)).Length];
                int nValuePathStartId = 0;
                try
                {
                    if (wpAdvancedSearchBookTree.TreeCheckedNodes.Count > 0)
                    {
                        foreach (TreeNode li2 in wpAdvancedSearchBookTree.TreeCheckedNodes)
                        {
                            // A ValuePath such as "\T\12" splits into "", "T" and "12". The
                            // leading backslash moves the type segment to index 1, and the last
                            // segment, 12, is the checked node's key. The sub-book keys of that
                            // node go into the same slot.
                            string sValuePath = li2.ValuePath.ToString();
                            if (sValuePath.StartsWith("\\"))
                            {
                                nValuePathStartId = 1;
                            }
                            else
                            {
                                nValuePathStartId = 0;
                            }
                            string[] Path = sValuePath.Split('\\');
                            DornenoGlobal.AddStringToList(ref sItemKeys[DornenoGlobal.ItemTypeIndex(Path[nValuePathStartId])], Path[Path.Length - 1], ",", false);
                            DornenoGlobal.AddStringToList(ref sItemKeys[DornenoGlobal.ItemTypeIndex(Path[nValuePathStartId])], Common.GetSelectedSubBookKeys(wpAdvancedSearchBookTree, li2), ",", false);
                        }
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }
                return sItemKeys;
            }
        }

        /// <summary>
        /// Write-only. Every assignment sets m_bResetTree, even one that repeats the current value,
        /// so Page_Load resets the tree either way; the stored keys change only when the value
        /// differs.
        /// </summary>
        public string BookKeys
        {
            set
            {
                if (String.Compare(m_sBookKeys, value) != 0)
                {
                    m_sBookKeys = value;
                    m_bResetTree = true;
                }
                else
                {
                    m_bResetTree = true;
                }
            }
        }

        /// <summary>
        /// Keeps the ALL entry at index 0 exclusive: if any later item is selected, ALL is cleared;
        /// otherwise ALL is selected. Selecting ALL and T leaves only T, and clearing everything
        /// selects ALL. The book tree is then refreshed for the new types.
        /// </summary>
        protected void lbSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var IsSomethingSelected = false;
            try
            {
                for (int i = 0; i < Items.Count && !IsSomethingSelected; i++)
                {
                    if (i > 0)
                    {
                        ListItem li = Items[i];
                        if (li != null)
                        {
                            if (li.Selected)
                                IsSomethingSelected = true;
                        }
                    }
                }
                ListItem li2 = Items[0];
                if (li2 != null)
                    li2.Selected = !IsSomethingSelected;

                UpdateSearchTypes();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Raises OnSearchClick with the simple search's current query text, the same path its own
        /// search click takes.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            wpSimpleSearch_SearchClick(sender, wpSimpleSearch.QueryText);
        }
    }
}
