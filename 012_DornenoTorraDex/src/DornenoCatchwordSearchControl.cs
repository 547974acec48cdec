/*
 * Catchword search form that combines a SelectCatchword term picker, a match-all checkbox and a
 * book tree, and raises OnSearchClick with an empty string when searched. Callers read the chosen
 * terms back either as a query string from CatchwordSearchQueryData or as short text from
 * QuerySummary, and the chosen books from BookItemKeys. Page_Load pushes the stored book keys into
 * the tree before an optional reset. GetCatchwordSearchCriteria copies the posted picker, checkbox
 * and tree state into the properties.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI.HtmlControls;

namespace Dorneno.TorraDex
{
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:DornenoCatchwordSearchControl runat=server></{0}:DornenoCatchwordSearchControl>")]
	public class DornenoCatchwordSearchControl : UserControl
    {
        public delegate void SearchClick(object sender, string sQuery);
        public event SearchClick OnSearchClick;

        private string m_sCatchwordSearchLabelText = string.Empty;
        private string m_sSearchButtonText = string.Empty;
        private string m_sClearButtonText = string.Empty;
        private string m_sShowOnlyPreferredTerms = string.Empty;
        private string m_sGroupAlphabetically = string.Empty;
        private string m_sSearchCtwText = string.Empty;
        private string m_sSearchForText = string.Empty;
        private string m_sMatchAllText = string.Empty;
        private bool m_bIncludeNarrowerTerms = false;
        private bool m_bIncludeRelatedTerms = false;
        private bool m_bMatchAllTerms = false;
        private string m_sTreeViewCollapseImageToolTip = string.Empty;
        private string m_sTreeViewExpandImageToolTip = string.Empty;
        private string m_sSelectedCtwListToolTipText = string.Empty;
        private const string GRPCHARNODEPREFIX = "GRPCHARNODE";
        /// <summary>
        /// Comma list of book keys, set by callers or by GetCatchwordSearchCriteria and reapplied
        /// to the tree on each Page_Load.
        /// </summary>
        private string m_sBookItemKeys = string.Empty;
        /// <summary>
        /// When true, Page_Load resets the book tree after loading m_sBookItemKeys into it.
        /// </summary>
        private bool m_bResetBookTree = false;
        private const string CTWSELECTED = "CTWSELECTED";
        private string m_sProgressText = string.Empty;
        private string m_sSelectedCatchwordTerms = string.Empty;
        private string m_sCancelSearchText = string.Empty;
        
        protected HtmlGenericControl divAdvSearchBody;
        protected SelectCatchword scCatchword;
        protected CheckBox chkMatchAll;
        protected DornenoTreeControl wtcAdvancedBooksTree;
        

        protected void Page_Load(object sender, EventArgs e)
        {
            UpdateCatchwordFormLabels();

            // The stored keys are assigned on every load, before ResetTree is called when
            // ResetBookTree is set.
            wtcAdvancedBooksTree.CheckedTreeNodeValues = m_sBookItemKeys;
            if (ResetBookTree)
            {
                wtcAdvancedBooksTree.ResetTree();
            }
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            // Browsers matched by the "ie|firefox|mozilla" check get the checkbox style; all
            // others get the general control style.
            if (Common.BrowserTypeStartsWith("ie|firefox|mozilla"))
            {
                Common.AddStyle(chkMatchAll, Common.Styles.AdvSearchCheckbox);
            }
            else
            {
                Common.AddStyle(chkMatchAll, Common.Styles.AdvSearchControl);
            }
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            scCatchword.ClearSelection();
        }

        /// <summary>
        /// Sends an empty query string. An exception thrown by a handler is traced and then
        /// rethrown to the page.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnSearchClick != null)
                {
                    OnSearchClick(this, string.Empty);
                }
            }
            catch (Exception exp) { Trace.WriteLine(exp); throw; }
        }

        public bool ResetBookTree
        {
            get { return m_bResetBookTree; }
            set { m_bResetBookTree = value; }
        }

        public string SearchButtonText
        {
            get { return m_sSearchButtonText; }
            set { m_sSearchButtonText = value; }
        }

        public string ClearButtonText
        {
            get { return m_sClearButtonText; }
            set { m_sClearButtonText = value; }
        }

        public string SearchCtwText
        {
            get { return m_sSearchCtwText; }
            set { m_sSearchCtwText = value; }
        }

        public string MatchAllText
        {
            get { return m_sMatchAllText; }
            set { m_sMatchAllText = value; }
        }

        public string TreeViewExpandImageToolTip
        {
            get { return m_sTreeViewExpandImageToolTip; }
            set { m_sTreeViewExpandImageToolTip = value; }
        }

        public string TreeViewCollapseImageToolTip
        {
            get { return m_sTreeViewCollapseImageToolTip; }
            set { m_sTreeViewCollapseImageToolTip = value; }
        }

        public string SelectedCtwListToolTipText
        {
            get { return m_sSelectedCtwListToolTipText; }
            set { m_sSelectedCtwListToolTipText = value; }
        }

        public string ProgressText
        {
            set { m_sProgressText = value; }
        }

        public string CancelSearchText
        {
            set { m_sCancelSearchText = value; }
        }

        public string[] SelectedCatchWords
        {
            get { return scCatchword.SelectedCatchWords; }
            set { scCatchword.SelectedCatchWords = value; }
        }

        public bool IncludeNarrowerTerms
        {
            get { return m_bIncludeNarrowerTerms; }
            set { m_bIncludeNarrowerTerms = value; }
        }

        public bool IncludeRelatedTerms
        {
            get { return m_bIncludeRelatedTerms; }
            set { m_bIncludeRelatedTerms = value; }
        }

        public bool MatchAllTerms
        {
            get { return m_bMatchAllTerms; }
            set { m_bMatchAllTerms = value; }
        }

        /// <summary>
        /// Merges the stored keys with each checked node's value and its selected sub-book keys
        /// into one comma list. It then writes the merged list back to m_sBookItemKeys, so each
        /// read starts from the result of the previous one.
        /// </summary>
        public string BookItemKeys
        {
            get 
            {
                string sSelectedItemKeys = string.Empty;
                if (m_sBookItemKeys.Length > 0)
                {
                    DornenoGlobal.AddStringToList(ref sSelectedItemKeys, m_sBookItemKeys, ",", false);
                }
                if (wtcAdvancedBooksTree.TreeCheckedNodes.Count > 0)
                {
                    foreach (TreeNode tnNode in wtcAdvancedBooksTree.TreeCheckedNodes)
                    {
                        DornenoGlobal.AddStringToList(ref sSelectedItemKeys, tnNode.Value, ",", false);
                        DornenoGlobal.AddStringToList(ref sSelectedItemKeys, Common.GetSelectedSubBookKeys(wtcAdvancedBooksTree, tnNode), ",", false);
                    }
                }
                m_sBookItemKeys = sSelectedItemKeys;
                return m_sBookItemKeys;
            }
            set
            {
                m_sBookItemKeys = value;
            }

        }

        /// <summary>
        /// Builds the catchword query from "CTWSELECTED:" plus the selected keys, then appends
        /// "|CTWEXPAND:" with the expanded nodes if there are any and "|CTWMATCHALL" if the box is
        /// checked. One key k with no expanded nodes and the box checked gives
        /// "CTWSELECTED:k|CTWMATCHALL". With no selected key the result is an empty string, and
        /// errors are traced.
        /// </summary>
        public string CatchwordSearchQueryData
        {
            get
            {
                string strSearch = string.Empty;
                try
                {
                    string sSelected = string.Empty;
                    string[] arSelectedCtw = scCatchword.SelectedCatchWords;
                    if (arSelectedCtw.Length > 0)
                    {
                        foreach (string sKey in arSelectedCtw)
                        {
                            DornenoGlobal.AddStringToList(ref sSelected, sKey, "|");
                        }
                    }

                    string expandedNodes = scCatchword.ExpandedNodes;
                    string sMatchAll = (chkMatchAll.Checked) ? "1" : "0";

                    // The match-all choice is stored in session under CTWMATCHALL even when no
                    // term is selected.
                    if (HttpContext.Current.Session != null)
                    {
                        HttpContext.Current.Session["CTWMATCHALL"] = sMatchAll;
                    }

                    if (!string.IsNullOrEmpty(sSelected))
                    {
                        strSearch = "CTWSELECTED:" + sSelected;
                        if (!string.IsNullOrEmpty(expandedNodes))
                        {
                            strSearch += "|CTWEXPAND:" + expandedNodes;
                        }
                        if (String.Compare(sMatchAll, "1") == 0)
                        {
                            strSearch += "|CTWMATCHALL";
                        }
                    }
                }
                catch (Exception exp) { Trace.WriteLine(exp); }
                return strSearch;
            }
        }    

        /// <summary>
        /// Shows the description of the first non-empty selected key, plus " ..." when another
        /// non-empty key follows: ["", k1, k2] gives k1's description followed by " ...". If a
        /// lookup throws or yields an empty description, the summary stays empty and the next key
        /// is tried.
        /// </summary>
        public string QuerySummary
        {
            get
            {
                string sSummary = string.Empty;
                string[] arSelectedCtw = scCatchword.SelectedCatchWords;
                for (int n = 0; n < arSelectedCtw.Length; n++)
                {
                    if (arSelectedCtw[n].Length > 0)
                    {
                        if (sSummary.Length == 0)
                        {
                            try
                            {
                                DornenoCatchwordTerm ctwTerm = new DornenoCatchwordTerm(Common.DornenoApp);
                                ctwTerm.Key = arSelectedCtw[n];
                                sSummary = ctwTerm.Description;
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            sSummary += " ...";
                            break;
                        }
                    }
                }
                return sSummary;
            }
        }

        public string SetSelectedCatchwordTerms
        {
            set
            {
                scCatchword.SetSelectedCatchwordTerms = value;
            }
        }

        /// <summary>
        /// Refreshes the checkbox caption from MatchAllText on every load.
        /// </summary>
        private void UpdateCatchwordFormLabels()
        {
            chkMatchAll.Text = MatchAllText;
            m_sSelectedCtwListToolTipText = SelectedCtwListToolTipText;
        }

        /// <summary>
        /// Pulls posted state into the properties: the picker refreshes its selection, the checkbox
        /// feeds MatchAllTerms, and the tree's checked values replace the stored book keys. An
        /// error is traced and skips the remaining steps.
        /// </summary>
        public void GetCatchwordSearchCriteria()
        {
            try
            {
                scCatchword.GetCatchwordSearchCriteria();
                MatchAllTerms = chkMatchAll.Checked;
                BookItemKeys = wtcAdvancedBooksTree.CheckedTreeNodeValues;
            }
            catch (Exception exp) { Trace.WriteLine(exp); }
        }
    }
}
