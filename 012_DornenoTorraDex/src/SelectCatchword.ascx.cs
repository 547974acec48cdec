using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// - E20120705.1 LWG - Added methods SelectedCatchWords, IncludeNarrowerTerms, IncludeRelatedTerms in 
    ///   order to label this control as a 'Ctw' type search criteria
    /// </summary>
    public class SelectCatchword : System.Web.UI.UserControl
    {

        private const string GRPCHARNODEPREFIX = "GRPCHARNODE";
        private const string CTWSELECTED = "CTWSELECTED";

        private bool m_bHasQueryData = false;
        private bool m_bDontAddChildNodes = false;
        private bool m_bRestoring = false;

        protected HtmlGenericControl divAdvSearchBody;
        protected HtmlGenericControl dicCtwOptions;
        protected CheckBox chkShowOnlyPreferredTerms;
        protected CheckBox chkGroupAlphabetically;
        protected Panel pnlSearchCtw;
        protected Label lblSearchCtw;
        protected TextBox txtSearchCtw;
        protected AjaxControlToolkit.TextBoxWatermarkExtender txtWtrMrk;
        protected Label lblNotificationRow;
        protected HtmlGenericControl divCtwTree;
        protected TreeView tvCatchword;
        protected Panel pnlSearchForm;
        protected Label lblListHeader;
        protected BulletedList blCatchWordTerm;

        protected void Page_Init(object sender, EventArgs e)
        {
            chkShowOnlyPreferredTerms.Attributes.Add("onclick", "ResetTree()");
            chkGroupAlphabetically.Attributes.Add("onclick", "ResetTree()");

            if (Common.DornenoApp.User.CanViewTabletUI)
            {
                // MK#429 For tablets use the arrow +/- symbol by default
                tvCatchword.ExpandImageUrl = "images/ipad/tvexpand.png";
                tvCatchword.CollapseImageUrl = "images/ipad/tvcollapse.png";
            }
            else
            {
                /*
                 * E20121217.1 LWG-EBD - Default symbols should be arrowheads
                 */
                tvCatchword.ExpandImageUrl = "images/HandlerUI/right-arrow.png";
                tvCatchword.CollapseImageUrl = "images/HandlerUI/down-arrow.png";
            }

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack || ResetTree)
            {
                SavedNodes.Clear();
            }

            /*  We only need to construct the tree of catchwords the first time */
            if (tvCatchword.Nodes.Count == 0) LoadTreeRoot();

            UpdateCatchwordFormLabels();

            if((m_sSelectedCatchwordTerms.Length == 0))
            {
                if (HttpContext.Current.Session != null && HttpContext.Current.Session[CTWSELECTED] != null)
                    m_sSelectedCatchwordTerms = HttpContext.Current.Session[CTWSELECTED].ToString();
                else
                    m_sSelectedCatchwordTerms = String.Empty;
            }

            if (m_sSelectedCatchwordTerms.Length > 0)
            {
                if (HttpContext.Current.Session != null)
                    HttpContext.Current.Session[CTWSELECTED] = m_sSelectedCatchwordTerms;

                pnlSearchForm.Visible = true;

                LoadSelectedTerms();
            }

            if (IsPostBack || m_bHasQueryData)
            {
                bool bLoadSelectedTerms = ProcessPagePostback();
                string sSelectedCatchwordTerms = GetSessionValue(CTWSELECTED);
                pnlSearchForm.Visible = sSelectedCatchwordTerms.Length > 0;

                if (bLoadSelectedTerms)
                {
                    LoadSelectedTerms();
                }
            }

            chkShowOnlyPreferredTerms.Checked = ShowPreferredCatchwords;
            chkGroupAlphabetically.Checked = GroupAlphabetically;
            txtSearchCtw.ToolTip = DornenoGlobal.HtmlAttributeEncode(txtWtrMrk.WatermarkText);
            txtWtrMrk.TargetControlID = txtSearchCtw.ID;
        }

        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            if (Common.BrowserTypeStartsWith("ie|firefox|mozilla"))
            {
                Common.AddStyle(chkShowOnlyPreferredTerms, Common.Styles.AdvSearchCheckbox);
                Common.AddStyle(chkGroupAlphabetically, Common.Styles.AdvSearchCheckbox);
            }
            else
            {
                Common.AddStyle(chkShowOnlyPreferredTerms, Common.Styles.AdvSearchControl);
                Common.AddStyle(chkGroupAlphabetically, Common.Styles.AdvSearchControl);
            }
        }

        /*  event gets raised for every node pre-expanded, update SavedNodes<List> */
        protected void tvCatchword_TreeNodePopulate(object sender, TreeNodeEventArgs e)
        {
            /*  don't populate child nodes if we are just pre-populating the tree from session */
            if (!m_bDontAddChildNodes)
            {
                /*  add nodes before saving node state because we need to know if node 
                    is a leaf node with no children and then not store its state.
                    This keeps the tree memory footprint as small as is possible */
                AddNodes(e.Node);
                SaveNodeState(e.Node);
            }
        }

        /*  save expanded nodes in a session object that persists between sessions
            but local to this user */
        private void SaveNodeState(TreeNode oNode)
        {
            try
            {
                bool bExists = SavedNodes.Contains(oNode.ValuePath);
                if (!m_bRestoring && !bExists)
                    SavedNodes.Add(oNode.ValuePath);

            }
            catch (System.Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        /*  get/create persistant saved nodes array */
        private List<string> SavedNodes
        {
            get
            {
                if (Session["_CTWEXPAND"] == null)
                    Session["_CTWEXPAND"] = new List<string>();

                return (List<string>)Session["_CTWEXPAND"];
            }
        }

        /*  restore tree expanded state from session object */
        private void RestoreTree(TreeView oTree)
        {
            m_bRestoring = true;
            try
            {
                TreeNode tnChildren = null;
                foreach (string sNode in SavedNodes)
                {
                    tnChildren = oTree.FindNode(sNode);
                    if (tnChildren != null)
                        tnChildren.Expand();
                }

            }
            catch (System.Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }

            m_bRestoring = false;
        }

        private bool ResetTree
        {
            get
            {
                string sEventTarget = Request.Params["__EVENTTARGET"];
                return sEventTarget != null
                    && (sEventTarget.EndsWith("btnSearchCtw")
                    || sEventTarget.EndsWith("txtSearchCtw")
                    || sEventTarget.EndsWith("chkGroupAlphabetically")
                    || sEventTarget.EndsWith("chkShowOnlyPreferredTerms"));
            }
        }

        // E20120705.1 LWG - Added methods in order to label
        // this control as a 'Ctw' type search criteria

		private string[] m_sCatchWords;

		public string[] SelectedCatchWords
		{
			get
			{
				return m_sCatchWords;
			}
			set
			{
				m_sCatchWords = value;
			}
		}

		public string ExpandedNodes
		{
			get
			{
                return GetSessionValue("CTWEXPAND");
			}
		}

		private bool m_bIncludeNarrowerTerms = false;

		public bool IncludeNarrowerTerms
		{
			get
			{
				return m_bIncludeNarrowerTerms;
			}
			set
			{
				m_bIncludeNarrowerTerms = value;
			}
		}

		private bool m_bIncludeRelatedTerms = false;

		public bool IncludeRelatedTerms
		{
			get
			{
				return m_bIncludeRelatedTerms;
			}
			set
			{
				m_bIncludeRelatedTerms = value;
			}
		}

        private bool GroupAlphabetically
        { 
            get
            {
                // E20130705.1 LWG - If m_iGroupAlphabetically has not been init from
                // the user settings, do so, defaulting to TRUE
                if (m_iGroupAlphabetically == -1)
                    m_iGroupAlphabetically = DornenoGlobal.ConvertNullToInt32(Common.DornenoApp.User.GetUserVar("GROUPCATCHWORDS", "1"));
                
                return m_iGroupAlphabetically == 1; 
             }

            set 
            { 
                m_iGroupAlphabetically = value? 1 : 0;

                // E20130705.1 LWG - Save the current group setting to the users
                // settings
                Common.DornenoApp.User.SetUserVar("GROUPCATCHWORDS", m_iGroupAlphabetically.ToString());
            }
        }

        private bool ShowPreferredCatchwords 
        { 
            get
            {
                if (m_iShowOnlyPreferred == -1)
                    m_iShowOnlyPreferred = DornenoGlobal.ConvertNullToInt32(Common.DornenoApp.User.GetUserVar("PREFERREDCATCHWORDS", "1"));
                return m_iShowOnlyPreferred == 1; 
            }

            set 
            { 
                m_iShowOnlyPreferred = value? 1 : 0;
                Common.DornenoApp.User.SetUserVar("PREFERREDCATCHWORDS", m_iShowOnlyPreferred.ToString());
            } 
        }

        private int m_iShowOnlyPreferred = -1;
        private int m_iGroupAlphabetically = -1;

        private string m_sCatchwordSearchLabelText = string.Empty;
        private string m_sSearchButtonText = string.Empty;
        private string m_sClearButtonText = string.Empty;
        private string m_sShowOnlyPreferredTerms = string.Empty;
        private string m_sGroupAlphabetically = string.Empty;
        private string m_sSearchCtwText = string.Empty;
        private string m_sSearchForText = string.Empty;
        private string m_sMatchAllText = string.Empty;

        private string m_sTreeViewCollapseImageToolTip = string.Empty;
        private string m_sTreeViewExpandImageToolTip = string.Empty;

        private string m_sSelectedCtwListToolTipText = string.Empty;

        private string m_sBookItemKeys = string.Empty;

        private string m_sProgressText = string.Empty;

        private string m_sSelectedCatchwordTerms = string.Empty;

        private string m_sCancelSearchText = String.Empty;

        private void UpdateCatchwordFormLabels()
        {
            chkShowOnlyPreferredTerms.Text = Common.DornenoApp.LoadString("CATCHWORD_ONLYPREFERRED");
            chkGroupAlphabetically.Text = Common.DornenoApp.LoadString("CATCHWORD_GROUPALPHABETICALLY");

            lblListHeader.Text = Common.DornenoApp.LoadString("CATCHWORD_SELECTION");
        }

        private void LoadSelectedTerms()
        {
            DornenoCatchwordTerm oCatchword = new DornenoCatchwordTerm(Common.DornenoApp);
            string sCatchWordKeys = GetSessionValue(CTWSELECTED);

            if (!string.IsNullOrEmpty(sCatchWordKeys))
            {
                blCatchWordTerm.Items.Clear();

                string[] aKeys = sCatchWordKeys.Split('|');
                for (int i = 0; i < aKeys.Length; i++)
                {
                    if (aKeys[i].Length > 0)
                    {
                        oCatchword.Key = aKeys[i];

                        ListItem oItem = new ListItem(oCatchword.Description, oCatchword.Key);
                        string sToolTipText = m_sSelectedCtwListToolTipText;
                        if (sToolTipText != null)
                            oItem.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(sToolTipText.Replace("%1", oCatchword.Description)));
                        blCatchWordTerm.Items.Add(oItem);
                    }
                }
                blCatchWordTerm.DataBind();
            }
        }

        private bool ProcessPagePostback()
        {
            /*  returns TRUE if selected catchword terms in the SELECTED CTW list has changed */
            string sEventTarget = Request.Params["__EVENTTARGET"];
            string sEventArgument = Request.Params["__EVENTARGUMENT"];

            string sTxtSearchCtwControlID = txtSearchCtw.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator);

            if (sEventTarget != null && sEventTarget.Length > 0)
            {
                if (sEventTarget.EndsWith("tvCatchword"))
                {  
                    /*  TREE VIEW NODE SELECTED OR EXPANDED/COLLAPSED */
                    int iLastSlash = sEventArgument.LastIndexOf('\\');
                    if (iLastSlash >= 0 && !sEventArgument.EndsWith("\\"))
                    {
                        /*  add the selected node to the selected catchwords, unless it is a group node */
                        string sNodeKey = sEventArgument.Substring(iLastSlash + 1);
                        if (!sNodeKey.StartsWith(GRPCHARNODEPREFIX))
                            UpdateSessionValue(CTWSELECTED, sNodeKey, true);
                    }
                    else if (DornenoGlobal.ConvertNullAndTrim(Request.Form[sTxtSearchCtwControlID]).Length > 0 && sEventArgument.StartsWith("s"))
                    {
                        string sNodeKey = sEventArgument.Substring(1);
                        UpdateSessionValue(CTWSELECTED, sNodeKey, true);
                    }

                    RestoreTree(tvCatchword);
                    return true;
                }
                else if (sEventTarget.EndsWith("blCatchWordTerm"))
                {
                    /*  CATCHWORD REMOVED FROM LIST */
                    int iIndex = DornenoGlobal.ConvertNullToInt32(sEventArgument);
                    if (iIndex >= 0)
                    {
                        ListItem oItem = blCatchWordTerm.Items[iIndex];
                        if (oItem != null)
                        {
                            blCatchWordTerm.Items.Remove(oItem);
                            UpdateSessionValue(CTWSELECTED, oItem.Value, false);
                            /*  hide the form if the list is now empty */
                            if (blCatchWordTerm.Items.Count == 0)
                            {
                                pnlSearchForm.Visible = false;
                            }
                        }
                    }
                    return true;
                }
                else if (sEventTarget.EndsWith("chkGroupAlphabetically") || sEventTarget.EndsWith("chkShowOnlyPreferredTerms"))
                {
                    /*  RESET CATCHWORD TREE WHEN USER TOGGLES GROUPING */
                    if (sEventTarget.EndsWith("chkGroupAlphabetically"))
                    {
                        GroupAlphabetically = (!GroupAlphabetically);
                    }
                    if (sEventTarget.EndsWith("chkShowOnlyPreferredTerms"))
                        ShowPreferredCatchwords = (!ShowPreferredCatchwords);

                    /*  reset catchword tree */
                    m_bDontAddChildNodes = true;    /* don't create child nodes for selected nodes (cached expanded nodes) when resetting tree */
                    tvCatchword.CollapseAll();
                    tvCatchword.Nodes.Clear();
                    LoadTreeRoot();

                    return true;
                }
                else if (sEventTarget.EndsWith("btnSearchCtw") || sEventTarget.EndsWith("txtSearchCtw"))
                {
                    /*  performing a catchword description search in the tree */
                    string sCtwDescPatToSearch = DornenoGlobal.ConvertNullAndTrim(Request.Form[sTxtSearchCtwControlID]);

                    if (sCtwDescPatToSearch.Length > 0)
                    {
                        /*  Clear out the old selected catchword tree */
                        tvCatchword.Nodes.Clear();

                        DataTable dtSearchResult = FindCatchwordsInTree(sCtwDescPatToSearch, this.ShowPreferredCatchwords);

                        /* add the results  */
                        AddDataTableToTreeNodeCollection(tvCatchword.Nodes, "", dtSearchResult, 0);
                    }
                }
            }
            return false;
        }

        private void LoadTreeRoot()
        {
            DornenoCatchwordTerm oCatchword = new DornenoCatchwordTerm(Common.DornenoApp);
            DataTable dt = oCatchword.LoadRootNodes(true);

            AddDataTableToTreeNodeCollection(tvCatchword.Nodes, "", dt, 0);
        }

        private void AddNodes(TreeNode tnRoot)
        {
            string sKey = tnRoot.Value;
            string sFullPath = tnRoot.ValuePath;   /* need this to determine node path when grouping alphabetically */

            if (sFullPath.IndexOf('|') >= 0) /* strip away the dummy key (marked by the GRPCHARNODEPREFIX now divided in two if needed) */
                    sFullPath = sFullPath.Substring(0, sFullPath.IndexOf('|'));
            
            string sGroupChar = "";
            int iLevel = tnRoot.Depth + 1;
            if (sKey != null && sKey.Length > 0)
            {
                if (sKey.StartsWith(GRPCHARNODEPREFIX))
                {
                    /*  this is a grouped node, so set the node key to the leaf node's parent,
                        create a group node that groups this node by letter */
                    sGroupChar = sKey.Substring(GRPCHARNODEPREFIX.Length);
                    if (tnRoot.ValuePath.IndexOf('|') >= 0)
                        sKey = tnRoot.ValuePath.Substring(0, tnRoot.ValuePath.IndexOf('|'));
                }
                tnRoot.ChildNodes.Clear();

                // E20120224.1 LWG-ECM - Create a temporary catchword tree node collection in order to enable caching
                TreeNodeCollection oTemporaryNodes;

                // E20120224.1 LWG - Try to get the catchword tree nodes for the current Catchword path from the cache
                if (GetChildNodesFromCache(tnRoot.ValuePath, out oTemporaryNodes))
                {
                    foreach (TreeNode other in oTemporaryNodes)
                    {
                        TreeNode newNode = new TreeNode(other.Text, other.Value);
                        newNode.PopulateOnDemand = other.PopulateOnDemand;
                        newNode.SelectAction = TreeNodeSelectAction.Select;
                        newNode.ShowCheckBox = other.ShowCheckBox;
                        tnRoot.ChildNodes.Add(newNode);
                    }
                }
                else
                {

                    DornenoCatchwordTerm oCatchword = new DornenoCatchwordTerm(Common.DornenoApp, sKey, iLevel);
                    oCatchword.SetGrouped(sKey, GroupAlphabetically);
                    DataTable dt;
                    if (iLevel == 1 && oCatchword.IsGrouped(sKey))
                    {
                        /* we are on the root node, and we are grouping alphabetically, so load the level 1 group nodes
                           these have a NULL parent, save for the record that denotes grouping, which has the root as parent */
                        dt = oCatchword.LoadGroupNodes(sKey);
                    }
                    else
                    {
                        /*  leaf nodes have this set to null by default, which means this node(if not a leaf) won't be grouped alphabetically */
                        if (iLevel > 1)
                        {
                            if (GroupAlphabetically || oCatchword.IsGrouped(sFullPath))
                            {
                                oCatchword.GroupedNodeChar = sGroupChar;
                                oCatchword.Level = iLevel - 1;
                            }
                        }
                        oCatchword.HideNonPreferredTerms = ShowPreferredCatchwords;
                        dt = oCatchword.CatchwordDatatable;
                    }
                    AddDataTableToTreeNodeCollection(tnRoot.ChildNodes, tnRoot.ValuePath, dt, iLevel);
                    AddChildNodesToCache(tnRoot.ValuePath, tnRoot.ChildNodes);
                }
            }
        }

        private void AddDataTableToTreeNodeCollection(TreeNodeCollection tnc, string sRootPath, DataTable dt, int iLevel)
        {
            if (iLevel == 0 && dt != null && dt.Rows.Count == 0)
            {
                chkShowOnlyPreferredTerms.Visible = false;
                chkGroupAlphabetically.Visible = false;
                pnlSearchCtw.Visible = false;
                lblNotificationRow.Visible = true;
                lblNotificationRow.ForeColor = System.Drawing.Color.Red;
                lblNotificationRow.Text = Common.DornenoApp.LoadString("CTW_ACCESS_NOTIFICATION");
                
            }
            else if (dt != null && dt.Rows.Count > 0)
            {
                // expanded nodes
                string sCtwExpand = GetSessionValue("CTWEXPAND");
                string[] aSavedNodes = null;
                if (sCtwExpand.Length > 0)
                    aSavedNodes = sCtwExpand.Split('|');

                string sDescriptionColumn = "CTW_DESC";
                if (!dt.Columns.Contains(sDescriptionColumn))
                    sDescriptionColumn = "TEXT1";
                if (dt.Columns.Contains("GRPCHAR"))
                    sDescriptionColumn = "GRPCHAR";

                DornenoCatchwordTerm oCtw = new DornenoCatchwordTerm(Common.DornenoApp);

                int iItemKeyOrdinal = dt.Columns.IndexOf("ITEM_KEY");
                int iDescOrdinal = dt.Columns.IndexOf(sDescriptionColumn);

                // ReSharper disable once TooWideLocalVariableScope
                string sKey;
                int iRowIndex;
                for (iRowIndex = 0; iRowIndex < dt.Rows.Count; iRowIndex++)
                {
                    DataRow drNode = dt.Rows[iRowIndex];

                    var sDesc = DornenoGlobal.ConvertNullAndTrim(drNode[iDescOrdinal]);
                    bool bPopOnDemand;
                    string sPath;

                    if (sDescriptionColumn != "GRPCHAR")
                    {
                        sKey = DornenoGlobal.ConvertNullAndTrim(drNode[iItemKeyOrdinal]);

                        if (sRootPath.Length > 0)
                        {
                            sRootPath = StripDummyKeyFromPath(sRootPath);
                            sPath = sRootPath + "|" + sKey;
                        }
                        else
                            sPath = sKey;

                        /* leaf node 'has children' flag */
                        bPopOnDemand = oCtw.HasChildren(sPath);
                    }
                    else
                    {
                        /*  grouped node, create specialized node key */
                        sDesc = sDesc.ToUpper();
                        sKey = GRPCHARNODEPREFIX + sDesc;
                        sPath = sKey; /* path for a grouped node will always be the same, doesn't matter where we got it from */

                        /*  because we are grouping and we know this row was grouped, it must have children by definition */
                        bPopOnDemand = true;
                    }

                    TreeNode oTreeNode = new TreeNode(sDesc, sKey);

                    oTreeNode.PopulateOnDemand = bPopOnDemand;
                    oTreeNode.SelectAction = TreeNodeSelectAction.Select;
                    oTreeNode.ShowCheckBox = false;
                    tnc.Add(oTreeNode);

                    if (aSavedNodes != null)
                        if (Array.IndexOf(aSavedNodes, sKey) >= 0)
                        {
                            /*  if node was last expanded node in client session, 
                                create child nodes for it, and expand those */
                            AddNodes(oTreeNode);
                            oTreeNode.Expanded = new bool?(true);
                        }
                }
            }
        }

        static string StripDummyKeyFromPath(string sRootPath)
        {
            int iGroupIndex = sRootPath.IndexOf(GRPCHARNODEPREFIX);
            if (iGroupIndex >= 0)
            {
                if (sRootPath.Length > iGroupIndex + GRPCHARNODEPREFIX.Length + 2)
                    sRootPath = sRootPath.Substring(0, iGroupIndex) + sRootPath.Substring(iGroupIndex + GRPCHARNODEPREFIX.Length + 2);
                else
                    sRootPath = sRootPath.Substring(0, iGroupIndex - 1);
            }
            return sRootPath;
        }

        private bool GetChildNodesFromCache(string sCatchWordPath, out TreeNodeCollection tnc)
        {
            /*  this method and AddChildNodesToCache (below) were introduced 
                primarily to speed up the generation of the catchword tree. */

            /*  this method is called from AddNodes when expanding any node to return
                a tree node collection cached in Page.Cache */

            /*  It is necessary to encode the catchword hierarchy into the cache key,
                as any one key stores the catchword tree node structure for the underlying key */

            /*  The cache has been built to automatically delete after 2 hours idle. */

            tnc = null;
            try
            {
                object oCache = Cache[CatchWordCacheKey(sCatchWordPath)];
                if (oCache != null)
                    tnc = (TreeNodeCollection)oCache;
                else
                    tnc = null;
            }
            catch (System.Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }

            return tnc != null;
        }

        private void AddChildNodesToCache(string sCatchWordPath, TreeNodeCollection tnc)
        {
            Cache.Insert(CatchWordCacheKey(sCatchWordPath), tnc, null, 
                System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(2, 0, 0));
        }

        private string CatchWordCacheKey(string sCatchWordPath)
        {
            string sCacheKey = "DECOSLB_CTW|";

            if (ShowPreferredCatchwords)
                sCacheKey += "PREF|";

            if (GroupAlphabetically)
                sCacheKey += "GRP|";

            return sCacheKey + sCatchWordPath;
        }

        private string GetSessionValue(string sSessionKey)
        {
            if (HttpContext.Current.Session != null)
            {
                object oSession = HttpContext.Current.Session[sSessionKey];
                if (oSession != null)
                    return oSession.ToString();
            }
            return string.Empty;
        }

        private void UpdateSessionValue(string sSessionKey, string sSessionValue, bool bAdd)
        {
            if (HttpContext.Current.Session != null)
            {
                object oSession = Session[sSessionKey];
                if (oSession != null)
                {
                    string sSession = oSession.ToString();
                    /*  remove all entries equal to sSessionValue */
                    List<string> aValues = new List<string>(sSession.Split('|'));
                    aValues.RemoveAll(s => s == sSessionValue || s.Length == 0);
                    sSession = string.Join("|", aValues.ToArray());
                    sSession = sSession.Replace("||", "|");
                    if (sSession.StartsWith("|"))
                        sSession = sSession.Substring(1);
                    if (sSession.EndsWith("|"))
                        sSession = sSession.Substring(0, sSession.Length - 1);

                    if (bAdd)
                        Session[sSessionKey] = sSession + "|" + sSessionValue;
                    else
                        Session[sSessionKey] = sSession;
                }
                else
                {
                    Session[sSessionKey] = sSessionValue;
                }
            }
        }
        public string SetSelectedCatchwordTerms
        {
            set
            {
                m_sSelectedCatchwordTerms = value;
            }
        }

        private DataTable FindCatchwordsInTree(string sSearchCtw, bool bShowOnlyPreferred)
        {
            /*  use global cache mechanism to cache the found Catchword nodes */
            //  F10024.1 RJP 20/10/2007 Defensive programming, incorrect error handling {{ {
            string sCacheKey = "DECOSLB_findctw_";
            if (bShowOnlyPreferred)
                sCacheKey += "P";

            sCacheKey += "|" + DornenoGlobal.DornenoCrc32(sSearchCtw).ToString();

            DataTable dtFoundNodes;

            try
            {
                object oCache = Cache[sCacheKey];
                if (oCache != null)
                    return (DataTable)oCache;
            }
            catch
            {
            }
            //  F10024.1 RJP 20/10/2007 Defensive programming, incorrect error handling }} }
            

            DornenoCatchwordTerm oCatchword = new DornenoCatchwordTerm(Common.DornenoApp);
            oCatchword.HideNonPreferredTerms = bShowOnlyPreferred;
            dtFoundNodes = oCatchword.FindCatchwords(sSearchCtw);

            if (dtFoundNodes != null)
                Cache[sCacheKey] = dtFoundNodes;

            return dtFoundNodes;
        }

        /// <summary>  Clear out the selections in the selectcatchword control
        /// </summary>
        public void ClearSelection()
        {
            if (HttpContext.Current.Session != null)
                HttpContext.Current.Session[CTWSELECTED] = null;
            blCatchWordTerm.Items.Clear();
            pnlSearchForm.Visible = false;
        }

        /// <summary>
        /// E20120517.1 LWG Change to enable queries from stored searches
        /// The catchword keys are split by pipes and stored in SelectedCatchWords
        /// </summary>
        
        public void GetCatchwordSearchCriteria()
        {
            try
            {
                string sCatchwords = GetSessionValue(CTWSELECTED);
                if (!string.IsNullOrEmpty(sCatchwords))
                {
                    string[] aCatchwords = sCatchwords.Split('|');
                    SelectedCatchWords = aCatchwords;

                    IncludeNarrowerTerms = false;

                    IncludeRelatedTerms = false;   

                    m_bHasQueryData = true;
                }
            }
            catch (System.Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }
    }
}
