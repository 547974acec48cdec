// The code-behind of DornenoTreeControl.ascx (the tree of books), which no file held: written from the controls its
// compiled copy (234's ASP.DornenoTreeControl) declares and from the members its callers (012, 011, 395) use.
// A book is a CONTAINER item whose ITEMTYPE_KEY2 names the type of the items it holds; the roots of a book type are
// its books that lie in no other book. Sub-books are read when their node is opened.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{

    public partial class DornenoTreeControl : System.Web.UI.UserControl
    {
        private const string FAVORITES = "FAVORITES";
        private bool m_bShowCheckBoxes = false;
        private string m_sCheckedValues = null;
        private bool m_bTreeBuilt = false;

        /// <summary>Raised on a postback when the user selects a book; gives the book's key.</summary>
        public event SelectedDornenoBookChangedEvent SelectedDornenoBookChanged;

        private App DornenoApp
        {
            get { return Common.DornenoApp; }
        }

        private string VS(string sName)
        {
            return ViewState[sName] as string ?? string.Empty;
        }

        private bool VB(string sName, bool bDefault)
        {
            object o = ViewState[sName];
            return o == null ? bDefault : (bool)o;
        }

        /// <summary>The book types shown, |-separated ("DOCUMENT|FOLDER", "FAVORITES" for the user's favourites).</summary>
        public string BookTypes { get { return VS("BookTypes"); } set { ViewState["BookTypes"] = value ?? string.Empty; m_bTreeBuilt = false; } }

        /// <summary>The book type shown when the category buttons are on; the first of BookTypes when none is set.</summary>
        public string ActiveCategory
        {
            get
            {
                string s = VS("ActiveCategory");
                if (s.Length == 0)
                {
                    string[] asTypes = SplitTypes(BookTypes);
                    s = DefaultCategory.Length > 0 ? DefaultCategory : asTypes.Length > 0 ? asTypes[0] : string.Empty;
                }
                return s;
            }
            set { ViewState["ActiveCategory"] = value ?? string.Empty; m_bTreeBuilt = false; }
        }

        /// <summary>The book types that have a category button: those set, else those of BookTypes.</summary>
        public string CategoryButtonKeys
        {
            get { string s = VS("CategoryButtonKeys"); return s.Length > 0 ? s : string.Join("|", SplitTypes(BookTypes)); }
            set { ViewState["CategoryButtonKeys"] = value ?? string.Empty; }
        }

        public string SelectedItemKey { get { return VS("SelectedItemKey"); } set { ViewState["SelectedItemKey"] = value ?? string.Empty; } }

        /// <summary>Rights letters (C change, A add, D delete) a book needs to be selectable; none: viewing is enough.</summary>
        public string RightsNeeded { get { return VS("RightsNeeded"); } set { ViewState["RightsNeeded"] = value ?? string.Empty; } }

        /// <summary>Opens the path to SelectedItemKey and selects its node.</summary>
        public bool AutoSelectSelectedKey { get { return VB("AutoSelectSelectedKey", true); } set { ViewState["AutoSelectSelectedKey"] = value; } }

        /// <summary>Selecting a book runs ClientScript in the browser instead of posting back.</summary>
        public bool NoPostbackOnSelect { get { return VB("NoPostbackOnSelect", false); } set { ViewState["NoPostbackOnSelect"] = value; } }

        /// <summary>Shows the favourites' books at the top level, without the favourites book itself.</summary>
        public bool HideParentFavoriteNode { get { return VB("HideParentFavoriteNode", false); } set { ViewState["HideParentFavoriteNode"] = value; } }

        /// <summary>Shows one button per book type; the tree then shows the books of ActiveCategory only.</summary>
        public bool ShowCategoryButtons { get { return VB("ShowCategoryButtons", false); } set { ViewState["ShowCategoryButtons"] = value; } }

        /// <summary>Sub-books are shown (and can be checked) below their book.</summary>
        public bool ShowHierarchicalSubBooks { get { return VB("ShowHierarchicalSubBooks", true); } set { ViewState["ShowHierarchicalSubBooks"] = value; } }

        /// <summary>Only the books of the exclusive document book (RootExclusiveDocumentBookKey, when set) are shown.</summary>
        public bool OnlyExclusiveDocumentFolderBooks { get { return VB("OnlyExclusiveDocumentFolderBooks", false); } set { ViewState["OnlyExclusiveDocumentFolderBooks"] = value; } }

        public string RootExclusiveDocumentBookKey { get { return VS("RootExclusiveDocumentBookKey"); } set { ViewState["RootExclusiveDocumentBookKey"] = value ?? string.Empty; } }

        /// <summary>When set, the tree shows this folder's books only (the books of a decision).</summary>
        public string DecisionFolderKey { get { return VS("DecisionFolderKey"); } set { ViewState["DecisionFolderKey"] = value ?? string.Empty; } }

        public string RelTypeKey { get { return VS("RelTypeKey"); } set { ViewState["RelTypeKey"] = value ?? string.Empty; } }

        public bool LoadTreeViewInMainPage { get { return VB("LoadTreeViewInMainPage", false); } set { ViewState["LoadTreeViewInMainPage"] = value; } }

        /// <summary>The tree chooses the target book of a bulk move or copy: the book needs the right to add.</summary>
        public bool IsBulkMoveAndCopy { get { return VB("IsBulkMoveAndCopy", false); } set { ViewState["IsBulkMoveAndCopy"] = value; } }

        /// <summary>The tree chooses the book a bulk action links documents to.</summary>
        public bool IsBulkLinkDocument { get { return VB("IsBulkLinkDocument", false); } set { ViewState["IsBulkLinkDocument"] = value; } }

        public string CssClass { get { return VS("CssClass"); } set { ViewState["CssClass"] = value ?? string.Empty; } }

        /// <summary>The script a selection runs: %1 the book's key, %2 its type, %3 its name (each a quoted JS string).</summary>
        public string ClientScript { get { return VS("ClientScript"); } set { ViewState["ClientScript"] = value ?? string.Empty; } }

        public DornenoButtonBar DornenoButtonBar { get { return dbb; } }

        /// <summary>The checked nodes (the tree shows check boxes once CheckedTreeNodeValues was set).</summary>
        public TreeNodeCollection TreeCheckedNodes { get { return tvwBooks.CheckedNodes; } }

        /// <summary>The keys of the checked books, comma-separated; also kept in the session under ClientID_CheckedTreeNodeValues.</summary>
        public string CheckedTreeNodeValues
        {
            get
            {
                if (!m_bTreeBuilt && m_sCheckedValues != null)
                    return m_sCheckedValues;
                List<string> lst = new List<string>();
                foreach (TreeNode tn in tvwBooks.CheckedNodes)
                    lst.Add(tn.Value);
                return string.Join(",", lst.ToArray());
            }
            set
            {
                m_bShowCheckBoxes = true;
                ViewState["ShowCheckBoxes"] = true;
                m_sCheckedValues = value ?? string.Empty;
                if (m_bTreeBuilt)
                    ApplyCheckedValues(tvwBooks.Nodes);
            }
        }

        /// <summary>The script block the control's markup writes: the selection script's function for this tree.</summary>
        public string ClientScriptBlock
        {
            get
            {
                return "var " + ClientID + "_ClientScript = " + DornenoGlobal.JSEncodeQuoted(ClientScript) + ";" +
                    "var " + ClientID + "_OnNodePopulated = " + DornenoGlobal.JSEncodeQuoted(OnNodePopulated) + ";";
            }
        }

        /// <summary>The quoted URL of an image of the site's theme.</summary>
        public string MapImageUrl(string sImage)
        {
            return DornenoGlobal.JSEncodeQuoted(ResolveUrl("~/App_Themes/Dorneno/Images/" + sImage));
        }

        /// <summary>The name the cached books of one tree of one user are kept under.</summary>
        public static string CacheKey(App app, string sBookTypes, string sTreeName, bool bHideParentFavoriteNode, bool bShowHierarchicalSubBooks, bool bOnlyExclusiveDocumentFolderBooks, string sRootKey)
        {
            return string.Format("DORNENOTREE|{0}|{1}|{2}|{3}{4}{5}|{6}", app.User.UserName.ToUpperInvariant(), (sBookTypes ?? string.Empty).ToUpperInvariant(), sTreeName,
                bHideParentFavoriteNode ? 1 : 0, bShowHierarchicalSubBooks ? 1 : 0, bOnlyExclusiveDocumentFolderBooks ? 1 : 0, sRootKey ?? string.Empty);
        }

        /// <summary>Drops the user's cached sub-books of this book, so that the tree reads them again.</summary>
        public void DornenoCacheReset(string sBookKey, DornenoUser user)
        {
            string sPrefix = "DORNENOTREEBOOKS|" + (user ?? DornenoApp.User).UserName.ToUpperInvariant() + "|";
            List<string> lstKeys = new List<string>();
            foreach (System.Collections.DictionaryEntry de in HttpRuntime.Cache)
            {
                string sKey = de.Key.ToString();
                if (sKey.StartsWith(sPrefix, StringComparison.Ordinal) && (string.IsNullOrEmpty(sBookKey) || sKey.EndsWith("|" + sBookKey, StringComparison.OrdinalIgnoreCase)))
                    lstKeys.Add(sKey);
            }
            foreach (string sKey in lstKeys)
                HttpRuntime.Cache.Remove(sKey);
            m_bTreeBuilt = false;
        }

        /// <summary>Adds the keys of all books below the book (sub-books of sub-books too) that the user may see.</summary>
        public void GetChildBookKeys(string sBookKey, DornenoStringList dlKeys)
        {
            StringBuilder sb = new StringBuilder();
            DornenoApp.Item.GetBooksAsText(sBookKey, DornenoApp.User.UserName, string.Empty, false, ref sb);
            foreach (string sLine in sb.ToString().Split(new[] { SpecialChar.CR_CHAR }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] asParts = sLine.Split(SpecialChar.PIP_CHAR);
                if (asParts.Length > 1 && asParts[1].Length > 0)
                    dlKeys.AddStringToList(asParts[1]);
            }
        }

        /// <summary>Builds the tree again from the database on the next render.</summary>
        public void ResetTree()
        {
            DornenoCacheReset(null, DornenoApp.User);
            tvwBooks.Nodes.Clear();
            SelectedItemKey = string.Empty;
            m_sCheckedValues = string.Empty;
            if (HttpContext.Current != null && HttpContext.Current.Session != null)
                HttpContext.Current.Session.Remove(ClientID + "_CheckedTreeNodeValues");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            m_bShowCheckBoxes = m_bShowCheckBoxes || VB("ShowCheckBoxes", false);
            if (IsPostBack && m_bShowCheckBoxes && HttpContext.Current.Session != null)
                Page.PreRenderComplete += (s, a) => HttpContext.Current.Session[ClientID + "_CheckedTreeNodeValues"] = CheckedTreeNodeValues;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!m_bTreeBuilt || tvwBooks.Nodes.Count == 0)
                BuildTree();
            if (CssClass.Length > 0)
                tvwBooks.CssClass = CssClass;
            pnlButtons.Visible = ShowCategoryButtons;
            if (ShowCategoryButtons)
                AddCategoryButtons();
            trButtonBar.Visible = dbb.Visible;
        }

        private void AddCategoryButtons()
        {
            pnlButtons.Controls.Clear();
            foreach (string sType in SplitTypes(CategoryButtonKeys))
            {
                LinkButton lb = new LinkButton();
                lb.ID = "cat_" + sType;
                lb.Text = HttpUtility.HtmlEncode(CategoryName(sType));
                lb.CommandArgument = sType;
                lb.CssClass = string.Compare(sType, ActiveCategory, true) == 0 ? "CategoryButtonActive" : "CategoryButton";
                lb.Click += CategoryButton_Click;
                pnlButtons.Controls.Add(lb);
            }
        }

        private void CategoryButton_Click(object sender, EventArgs e)
        {
            ActiveCategory = ((LinkButton)sender).CommandArgument;
            BuildTree();
        }

        private string CategoryName(string sType)
        {
            string s = HttpContext.GetGlobalResourceObject("SydaFen", "STR_" + sType) as string;
            return string.IsNullOrEmpty(s) ? sType : s;
        }

        private static string[] SplitTypes(string sTypes)
        {
            return (sTypes ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private void BuildTree()
        {
            tvwBooks.Nodes.Clear();
            tvwBooks.ShowCheckBoxes = m_bShowCheckBoxes ? (TreeNodeTypes)ShowCheckBoxes : TreeNodeTypes.None;
            if (CheckboxChangeEventHandler.Length > 0)
                tvwBooks.Attributes["onclick"] = CheckboxChangeEventHandler + "(event)";
            foreach (DataRow dr in RootBooks().Rows)
                tvwBooks.Nodes.Add(CreateNode(dr));
            m_bTreeBuilt = true;
            if (m_sCheckedValues == null && m_bShowCheckBoxes && HttpContext.Current.Session != null)
                m_sCheckedValues = Session[ClientID + "_CheckedTreeNodeValues"] as string;
            if (!string.IsNullOrEmpty(m_sCheckedValues))
                ApplyCheckedValues(tvwBooks.Nodes);
            if (AutoSelectSelectedKey && SelectedItemKey.Length > 0)
                SelectPath(SelectedItemKey);
        }

        /// <summary>The books at the top of the tree: ITEM_KEY, TEXT1 (name), ITEMTYPE_KEY2 (type).</summary>
        private DataTable RootBooks()
        {
            string sFixedRoot = DecisionFolderKey.Length > 0 ? DecisionFolderKey : (OnlyExclusiveDocumentFolderBooks ? RootExclusiveDocumentBookKey : string.Empty);
            if (sFixedRoot.Length > 0)
                return ChildBooks(sFixedRoot);
            DataTable dtRoots = null;
            string[] asTypes = ShowCategoryButtons ? new[] { ActiveCategory } : SplitTypes(BookTypes);
            foreach (string sType in asTypes)
            {
                DataTable dt;
                if (string.Compare(sType, FAVORITES, true) == 0)
                {
                    string sFavorites = DornenoApp.User.FavoritesBookKey();
                    dt = HideParentFavoriteNode ? ChildBooks(sFavorites) : DornenoApp.ParamQuery("ITEM", "SELECT ITEM_KEY, TEXT1, ITEMTYPE_KEY2 FROM ITEM WHERE ITEM_KEY = {0}", sFavorites);
                }
                else
                {
                    dt = DornenoApp.ParamQuery("ITEM", "SELECT ITEM_KEY, TEXT1, ITEMTYPE_KEY2 FROM ITEM WHERE ITEMTYPE_KEY = {0} AND ITEMTYPE_KEY2 = {1} AND ITEM_DELETED IS NULL"
                        + " AND (IT_PARENT_KEY IS NULL OR IT_PARENT_KEY NOT IN (SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = {0})) ORDER BY IT_SEQUENCE, TEXT1", "CONTAINER", sType);
                }
                if (dtRoots == null)
                    dtRoots = dt.Clone();
                foreach (DataRow dr in dt.Rows)
                    dtRoots.ImportRow(dr);
            }
            return dtRoots ?? new DataTable("ITEM");
        }

        /// <summary>The books in a book, cached per user until DornenoCacheReset drops them.</summary>
        private DataTable ChildBooks(string sParentKey)
        {
            string sCacheKey = "DORNENOTREEBOOKS|" + DornenoApp.User.UserName.ToUpperInvariant() + "|" + sParentKey;
            DataTable dt = HttpRuntime.Cache[sCacheKey] as DataTable;
            if (dt == null)
            {
                dt = DornenoApp.ParamQuery("ITEM", "SELECT ITEM_KEY, TEXT1, ITEMTYPE_KEY2 FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = {1} AND ITEM_DELETED IS NULL ORDER BY IT_SEQUENCE, TEXT1",
                    sParentKey, "CONTAINER");
                HttpRuntime.Cache.Insert(sCacheKey, dt, null, DateTime.Now.AddMinutes(10), System.Web.Caching.Cache.NoSlidingExpiration);
            }
            return dt;
        }

        private TreeNode CreateNode(DataRow dr)
        {
            string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
            string sName = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]);
            string sType = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]);
            DornenoRights rights = new DornenoRights(DornenoApp, sKey, "CONTAINER", DornenoApp.User, null);
            TreeNode tn = new TreeNode(HttpUtility.HtmlEncode(sName), sKey);
            tn.PopulateOnDemand = ShowHierarchicalSubBooks;
            tn.ShowCheckBox = m_bShowCheckBoxes && rights.MayView;
            if (NodeIcons)
                tn.ImageUrl = "~/App_Themes/Dorneno/Images/" + sType.ToLowerInvariant() + ".gif";
            if (!rights.MayView || !HasNeededRights(rights) || IsDisallowedType("CONTAINER") || IsDisallowedType(sType))
                tn.SelectAction = TreeNodeSelectAction.Expand;
            else if (NoPostbackOnSelect && ClientScript.Length > 0)
                tn.NavigateUrl = "javascript:" + ClientScript.Replace("%1", DornenoGlobal.JSEncodeQuoted(sKey)).Replace("%2", DornenoGlobal.JSEncodeQuoted(sType)).Replace("%3", DornenoGlobal.JSEncodeQuoted(sName));
            else
                tn.SelectAction = TreeNodeSelectAction.Select;
            return tn;
        }

        private bool HasNeededRights(DornenoRights rights)
        {
            string sNeeded = RightsNeeded;
            if (sNeeded.Length == 0 && IsBulkMoveAndCopy)
                sNeeded = "A";
            int iNeeded = DornenoRights.RightsFromKey(sNeeded.Length == 0 ? "V" : sNeeded);
            return (rights.Value & iNeeded) == iNeeded;
        }

        private void ApplyCheckedValues(TreeNodeCollection nodes)
        {
            string sChecked = "," + (m_sCheckedValues ?? string.Empty) + ",";
            foreach (TreeNode tn in nodes)
            {
                tn.Checked = sChecked.IndexOf("," + tn.Value + ",", StringComparison.OrdinalIgnoreCase) >= 0;
                ApplyCheckedValues(tn.ChildNodes);
            }
        }

        /// <summary>Opens the books above the key (as far as they are in the tree) and selects its node.</summary>
        private void SelectPath(string sItemKey)
        {
            List<string> lstPath = new List<string>();
            string sKey = sItemKey;
            for (int i = 0; i < 50 && !string.IsNullOrEmpty(sKey); i++)
            {
                lstPath.Insert(0, sKey);
                sKey = DornenoApp.Item.GetItemParent(sKey);
            }
            TreeNodeCollection nodes = tvwBooks.Nodes;
            foreach (string sPathKey in lstPath)
            {
                foreach (TreeNode tn in nodes)
                {
                    if (string.Compare(tn.Value, sPathKey, true) != 0)
                        continue;
                    if (string.Compare(sPathKey, sItemKey, true) == 0)
                    {
                        if (tn.SelectAction == TreeNodeSelectAction.Select)
                            tn.Select();
                        return;
                    }
                    PopulateNode(tn);
                    tn.Expanded = true;
                    nodes = tn.ChildNodes;
                    break;
                }
            }
        }

        private void PopulateNode(TreeNode tn)
        {
            if (tn.ChildNodes.Count > 0)
                return;
            foreach (DataRow dr in ChildBooks(tn.Value).Rows)
                tn.ChildNodes.Add(CreateNode(dr));
            tn.PopulateOnDemand = false;
            if (!string.IsNullOrEmpty(m_sCheckedValues))
                ApplyCheckedValues(tn.ChildNodes);
        }

        protected void tvwBooks_TreeNodePopulate(object sender, TreeNodeEventArgs e)
        {
            PopulateNode(e.Node);
        }

        protected void tvwBooks_SelectedNodeChanged(object sender, EventArgs e)
        {
            TreeNode tn = tvwBooks.SelectedNode;
            if (tn == null)
                return;
            SelectedItemKey = tn.Value;
            hfSelectedBookKeys.Value = tn.Value;
            if (SelectedDornenoBookChanged != null)
                SelectedDornenoBookChanged(this, tn.Value);
        }
    }
}
