using AjaxControlToolkit;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using static Dorneno.TorraDex.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Diagnostics;
using System.Web.Configuration;
namespace Dorneno.TorraDex.EditFormControls
{
    /// <summary>
    /// Fills a TabContainer with tabs in this order: a first tab for the item itself, a memo tab,
    /// then one tab per related item type. Tabs past MaxNumberOfTabs are grouped into one "OTHER"
    /// tab.
    /// </summary>
    public class EditFormTabs
    {
        #region Member Variables
        private TabContainer m_TabContainer = null;
        private IGaltaNia m_di = null;
        private Dorneno.DornenoApp.App m_App = null;
        private Dictionary<string, List<DornenoTabPanel>> m_Tabs = null;
        /// <summary>
        /// Holds the related item types in first-seen order, separated by "|". The first tab has an
        /// empty type, so after it is added the string is "|". RenderTabs splits this into an empty
        /// key followed by the other types.
        /// </summary>
        private string m_sTabOrder = "|";
        private EditFormGlobal.EditFormDisplayMode m_DisplayMode;
        private bool m_bAddOnlyFirstTab = false;
        private string m_sActiveRelType = string.Empty;
        #endregion Member Variables

        #region Constructors / Initialization
        public EditFormTabs(TabContainer tabContainer, IGaltaNia di, string sActiveRelType, EditFormGlobal.EditFormDisplayMode DisplayMode)
        {
            m_DisplayMode = DisplayMode;
            m_TabContainer = tabContainer;
            m_di = di;
            // When no item is given, the shared application is used. AddTabs does nothing in that
            // case.
            m_App = (di != null) ? di.Application : CommonShared.DornenoApp;
            m_sActiveRelType = sActiveRelType;
        }
        #endregion Constructors / Initialization

        #region Methods
        /// <summary>
        /// Fills the TabsContainer with TabPanels for the current Item and for its related items
        /// </summary>
        /// <returns>The default tab name. This name can be used to make that tab active.</returns>
        public string AddTabs()
        {
            string sDefaultTab = null;

            // Tabs are cleared first so that calling this again rebuilds the form instead of
            // appending to it.
            m_TabContainer.Tabs.Clear();
            m_Tabs = null;
            m_sTabOrder = "|";
            if (m_di != null)
            {
                AddFirstTab();
                // A new item, which has no key yet, shows only the first tab, because it has no
                // memo or links to count.
                if (!AddOnlyFirstTab && !string.IsNullOrEmpty(m_di.ItemKey))
                {
                    AddMemoTab();
                    AddRelatedTabs();
                }
                sDefaultTab = RenderTabs();
            }

            return sDefaultTab;
        }

        /// <summary>
        /// Gets or sets the MaxNumberOfTabs. If set the MaxNumberOfTabs will render the MaxNumberOfTabs, else MaxNumberOfTabs is disabled and will be asigned with the value 0.
        /// </summary>
        /// <value>
        /// The MaxNumberOfTabs.
        /// </value>
        public int MaxNumberOfTabs { get; set; }

        /// <summary>
        /// Adds the related tabs.
        /// </summary>
        private void AddRelatedTabs()
        {
            try
            {
                DataTable dt = m_di.GetRelItemsForTabs();
                if (dt != null)
                {
                    bool bIsParent, bRenderTab;
                    string sDescr;
                    string sRelTypeKey;
                    string sSubTabType;
                    string sChildType;
                    string sRelItemType;

                    List<InternalTab> lstTabs = new List<InternalTab>();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //using the DataRow to find out which type of relation it's is
                        DataRow dr = dt.Rows[i];
                        sRelTypeKey = DornenoGlobal.ConvertNullAndTrim(dr["RELTYPE_KEY"]); //RELTYPE_KEY
                        sSubTabType = DornenoGlobal.ConvertNullAndTrim(dr["PARENT_TYPE"]);
                        sChildType = DornenoGlobal.ConvertNullAndTrim(dr["CHILD_TYPE"]);

                        string isParent = DornenoGlobal.ConvertNullAndTrim(dr["ISPARENT"]);
                        if (string.IsNullOrEmpty(isParent))
                        {
                            // When the row does not say which side the item is on, the item counts
                            // as the parent only if the row's parent type matches the item's type
                            // and its child type does not. A relation from a type to itself
                            // therefore counts as a child relation.
                            bIsParent = string.Compare(sSubTabType, m_di.ItemType, true) == 0 && string.Compare(sChildType, m_di.ItemType, true) != 0;
                        }
                        else
                        {
                            bIsParent = DornenoGlobal.ConvertNullToBool(isParent);
                        }

                        sRelItemType = bIsParent ? sChildType : sSubTabType;

                        //evaluating if we need to render the tab for the relitem type
                        bRenderTab = this.ShouldAddTab(dr, sRelTypeKey, sChildType, sRelItemType);

                        if (bRenderTab == true)
                        {
                            //getting the relitem description after making sure we need to render the tab
                            sDescr = CommonShared.GetRelatedTabDescription(sRelTypeKey, m_di.ItemType, DornenoGlobal.ConvertNullAndTrim(dr["ITEM_DESC"]));
                            int intRelItemCount = 0;
                            // A copy of a document whose parent item starts with "EMAIL_" is
                            // counted and shown under the DOCUMENTMAIL relation.
                            if (!bIsParent && string.Compare(sRelTypeKey, "DOCCOPY") == 0 && m_di.ParentItem.StartsWith("EMAIL_") == true)
                            {
                                sRelTypeKey = "DOCUMENTMAIL";
                            }

                            if (bIsParent)
                            {
                                intRelItemCount = m_di.Application.Item.CountChildren(m_di.ItemKey, sRelItemType, sRelTypeKey);
                            }
                            else
                            {
                                intRelItemCount = m_di.Application.Item.CountParents(m_di.ItemKey, sRelItemType, sRelTypeKey);
                            }

                            // A CONTACTMAIL2 tab also counts children linked by CONTACTMAIL1, so
                            // both relations show as a single count.
                            if (string.Compare(sRelTypeKey, "CONTACTMAIL2") == 0)
                            {
                                intRelItemCount += m_di.Application.Item.CountChildren(m_di.ItemKey, sRelItemType, "CONTACTMAIL1");
                            }

                            lstTabs.Add(new InternalTab() { Description = sDescr, RelItemCount = intRelItemCount, RelItemType = sRelItemType, RelTypeKey = sRelTypeKey, IsParent = bIsParent });
                        }
                    }

                    // The counts taken one by one above are replaced here by batch counts. Any
                    // special case in the per-row counting has to be kept in both places.
                    CountAllRelitems(lstTabs);

                    foreach (InternalTab tab in lstTabs) 
                    {
                        AddTab(tab);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Sets RelItemCount on every tab using two batch queries, one for parent links and one for
        /// child links. A relation type missing from the result gets a count of 0.
        /// </summary>
        private void CountAllRelitems(List<InternalTab> lstTabs)
        {
            var parents = lstTabs.Where(t => t.IsParent == false);
            var children = lstTabs.Where(t => t.IsParent == true);

            Dictionary<string, int> dicCountParents = m_App.Item.CountMultipleParents(m_di.ItemKey, parents.Select(t => t.RelItemType).ToList(), parents.Select(t => t.RelTypeKey).ToList());
            // CONTACTMAIL2 is passed as "CONTACTMAIL2','CONTACTMAIL1" so the batch query also
            // returns CONTACTMAIL1. Line 288 then adds that count to the CONTACTMAIL2 tab.
            Dictionary<string, int> dicCountChildren = m_App.Item.CountMultipleChildren(m_di.ItemKey, children.Select(t => t.RelItemType).ToList(), children.Select(t => t.RelTypeKey == "CONTACTMAIL2" ? "CONTACTMAIL2','CONTACTMAIL1" : t.RelTypeKey).ToList());

            foreach (var tab in lstTabs)
            {
                if (tab.IsParent)
                {
                    tab.RelItemCount = dicCountChildren.ContainsKey(tab.RelTypeKey) ? dicCountChildren[tab.RelTypeKey] : 0;
                    if (string.Compare(tab.RelTypeKey, "CONTACTMAIL2", true) == 0)
                    {
                        tab.RelItemCount += dicCountChildren.ContainsKey("CONTACTMAIL1") ? dicCountChildren["CONTACTMAIL1"] : 0;
                    }
                }
                else
                {
                    tab.RelItemCount = dicCountParents.ContainsKey(tab.RelTypeKey) ? dicCountParents[tab.RelTypeKey] : 0;
                }
            }
        }

        /// <summary>
        /// Determines whether a tab should be added for a certain relation type.
        /// </summary>
        /// <param name="dr">The data row.</param>
        /// <param name="sRelTypeKey">The s rel type key.</param>
        /// <param name="sChildType">Type of the s child.</param>
        /// <param name="sRelItemType">Type of the s rel item.</param>
        /// <returns></returns>
        private bool ShouldAddTab(DataRow dr, string sRelTypeKey, string sChildType, string sRelItemType)
        {
            // A tab is shown only if the configuration allows it and the row is not flagged
            // HIDDEN. When the HIDDEN column is absent, the row counts as visible.
            bool bResult = m_App.Config.MayPrintTab(m_di.ItemType, sRelItemType, sRelTypeKey) && (!dr.Table.Columns.Contains("HIDDEN") || !DornenoGlobal.ConvertNullToBool(dr["HIDDEN"]));

            //don't show tab for be contained relationtyps in a joinnow environment...they are merged into one big tab
            if (Dorneno.DornenoApp.Config.IsJoinNow && string.Compare(sChildType, "BLOB", true) == 0)
            {
                bResult = false;
            }

            //no linking to contacts from within the addressbook -> which is not how the popup should work
            if (m_di is IGaltaNiaAddress && string.Compare(sChildType, "CONTACT", true) == 0 && m_di.Container.CheckBookProperty(Dorneno.DornenoApp.App.BookProperty.Address))
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Adds the memo tab.
        /// </summary>
        private void AddMemoTab()
        {
            try
            {
                string sTabTitle = string.Empty;
                if (m_di.Exists)
                {
                    switch (m_di.ItemType)
                    {
                        case "CONTAINER":
                        case "USRINFO":
                        case "ACTIVITY":
                        case "WORKFLOWLINKINSTANCE":
                        case "REPORT":
                        case "TABLECON":
                        case "FAVORITES":
                            break;
                        default:
                            // This is a plain substring test on the parent item. Its last entry
                            // has no closing "|", and an empty parent item is always found, so no
                            // memo tab is shown in that case.
                            if ("|DOCUMENTTEMPLATE|PDFDOCUMENTTEMPLATE|XSDSCHEMATEMPLATE|HTMLMAILTEMPLATEMENU".IndexOf(m_di.ParentItem) < 0)
                            {
                                DornenoField df = m_di.FormFields.MemoField;
                                // A memo field hidden from the form still gets a tab when the
                                // item's container is a hierarchical book.
                                if (df != null && (df.ShowInForm || (m_di.Container != null && m_di.Container.IsHierarchicalBook)))
                                {
                                    sTabTitle = df.Description;
                                }
                            }
                            break;
                    }
                }

                if (sTabTitle.Length > 0)
                {
                    // The tab's count is only 1 or 0. It tells whether the stored memo or the
                    // current memo has any text, not how much.
                    bool bTabIsFilled = m_App.Item.GetMemoDataFromXml(m_di.ItemKey, Item.MemoNode.Memo, m_di.Timestamp).Length > 0 || m_di.Memo.Length > 0;
                    // The memo tab uses "MEMO" as its type, so it gets its own entry in the tab
                    // order.
                    AddTab(sTabTitle, bTabIsFilled == true ? 1 : 0, "MEMO", "MEMO", true);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Adds the first tab.
        /// </summary>
        private void AddFirstTab()
        {
            try
            {
                string sType = m_di.ItemType;
                string sCaption = String.Empty;
                string sColumn = "FORMTITLE";
                if (sType == "BOOKDATA")
                {
                    string sContainerKey = m_App.Item.FindParentItem(m_di.ItemKey, "CONTAINER", "CONTBOOKDATA", "");
                    if (sContainerKey.Length > 0)
                    {
                        sCaption = m_App.Item.BookName(sContainerKey);
                    }
                }
                else
                {
                    string sParentType = m_di.ParentItem.ToUpper();
                    if (sParentType == "ADDRESSMAILINGCODE" || sParentType == "CONTACTMAILINGCODE")
                    {
                        sCaption = m_App.GetDornenoStringFromTable("ITEMTYPE", "MAILINGCODE", "FORMTITLE");
                    }
                    else
                    {
                        // These item types take their caption from the SINGULAR column. All other
                        // types use FORMTITLE.
                        if ("|WORKFLOWLINKINSTANCE|ITEMREL_EXTENSION|ADDRESSTYPE|".IndexOf("|" + sType + "|") >= 0)
                        {
                            sColumn = "SINGULAR";
                        }

                        sCaption = m_App.GetDornenoStringFromTable("ITEMTYPE", sType, sColumn);
                    }
                }
                // The item's own tab has an empty type and relation. It becomes the first entry in
                // m_Tabs and in the tab order.
                AddTab(sCaption, 0, "", "", false);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        private void AddTab(InternalTab tab) 
        {
            AddTab(tab.Description, tab.RelItemCount, tab.RelItemType, tab.RelTypeKey, tab.IsParent);
        }

        /// <summary>
        /// Adds a certain TabPanel to the TabsContainer
        /// </summary>
        /// <param name="sCaption">The caption for the TabPanel.</param>
        /// <param name="sRelItemType">Type of the relationship item.</param>
        /// <param name="sRelType">Type of the relationship.</param>
        private void AddTab(string sCaption, int iRelItemCount, string sRelItemType, string sRelType, bool bCurrentItemIsParent )
        {
            try
            {
                if (m_Tabs == null)
                {
                    m_Tabs = new Dictionary<string, List<DornenoTabPanel>>();
                }
                DornenoTabPanel tabPanel = new DornenoTabPanel();

                // Removes "&", which would otherwise act as a mnemonic marker, from the caption.
                sCaption = sCaption.Replace("&", "");

                tabPanel.MainItemKey = m_di.ItemKey;
                tabPanel.MainItemType = m_di.ItemType;
                // Only the first ten tab groups get access keys, numbered 1 to 9 and then 0. For
                // example, when the group count is 9, the key is (9 + 1) % 10, which is "0".
                if (m_Tabs.Count < 10)
                {
                    tabPanel.AccessKey = ((m_Tabs.Count + 1) % 10).ToString();
                }
                tabPanel.RelItemCount = iRelItemCount;
                tabPanel.RelItemType = sRelItemType;
                tabPanel.RelType = sRelType;
                tabPanel.IsParent = bCurrentItemIsParent;
                tabPanel.OnClientActiveTabChanging = "OnClientActiveTabChanging";
                tabPanel.Caption = sCaption;
                AddBottomTabImage(tabPanel);

                // A second relation to a type that already has a tab either becomes a subtab of
                // that tab or is merged into it.
                if (m_Tabs.ContainsKey(sRelItemType))
                {
                    if (this.UseSubTabs(sRelItemType))
                    {
                        //use the same accesskey as the main tab.  Either the accesskey is set for the main tab
                        //or it must be null.  So there is no need to check the main tab accesskey.
                        tabPanel.AccessKey = m_Tabs[sRelItemType][0].AccessKey;
                        if (IsRenderedSubTab(sRelItemType, sRelType))
                        {
                            // Inserting at index 0 makes this relation the head of the group.
                            // RenderTabs later picks the default subtab from this list.
                            m_Tabs[sRelItemType].Insert(0, tabPanel);
                        }
                        else
                        {
                            m_Tabs[sRelItemType].Add(tabPanel);
                        }
                    }
                    else
                    {
                        // When merged, the first panel collects every relation key in
                        // ListRelTypes. Only relations used for linking take over RelType and add
                        // their count.
                        DornenoTabPanel dtp = m_Tabs[sRelItemType][0];
                        dtp.ListRelTypes = dtp.ListRelTypes + "|" + sRelType;
                        if (IsRelTypeForLinking(sRelType))
                        {
                            m_Tabs[sRelItemType][0].RelType = sRelType;
                            m_Tabs[sRelItemType][0].RelItemCount = m_Tabs[sRelItemType][0].RelItemCount + iRelItemCount;
                        }
                    }
                }
                else
                {
                    m_Tabs.Add(sRelItemType, new List<DornenoTabPanel>());
                    m_Tabs[sRelItemType].Add(tabPanel);
                }

                //add the tab to the tab order
                if (("|" + m_sTabOrder + "|").IndexOf("|" + sRelItemType + "|") < 0)
                {
                    if (m_sTabOrder.Length > 1) m_sTabOrder += "|";
                    m_sTabOrder += sRelItemType;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        private bool AddBottomTabImage(DornenoTabPanel tp)
        {
            HtmlGenericControl bottomTab = new HtmlGenericControl("div");
            bottomTab.ID = "bottomTab";
            bottomTab.Attributes.Add("class", "tabbottom");
            tp.Controls.Add(bottomTab);

            return true;
        }

        /// <summary>
        /// Checks if the passed in RelItemType is a main- or subtab.
        /// </summary>
        /// <param name="sRelItemType">The s rel item type.</param>
        /// <param name="sRelTypeKey">The s rel type key.</param>
        /// <returns></returns>
        private bool IsRenderedSubTab(string sRelItemType, string sRelTypeKey)
        {
            //DornenoTabPanel with this RelItemType already exists,
            //so now we have a subtab and and we add it to BeforeTabs.
            //We only add one MainTabPanel with this RelItemType.
            //However, there can be one exception (we remember you that
            //tabs which are normally subtabs can be rendered as maintabs
            //if RelType is ActiveReltype in the recordurl)
            if (m_sActiveRelType.Length > 0 && string.Compare(sRelTypeKey, m_sActiveRelType, true) == 0)
            {
                return true;
            }
            else
            {
                //special case for inbox structure where the DocumentArchive relations is rendered as maintabs by default, but due to
                //situation explained thereafter, the subtabs of the whole relation tree should be rendered within the maintab indicated
                //by sreltype
                if (String.Compare(m_Tabs[sRelItemType][0].RelType, "DOCUMENTMAIL", true) == 0 && String.Compare(sRelTypeKey, "DOCUMENTTIFF", true) == 0) return true;
            }

            return false;
        }

        /// <summary>
        /// Checks if subtabs for certain RelTypes can be rendered.
        /// </summary>
        /// <param name="sRelItemType">Type of the s rel item.</param>
        /// <returns></returns>
        private bool UseSubTabs(string sRelItemType)
        {
           //if we're dealing with a contact and we have a CONTACTDOC1 or a CONTACTFOLD relation,
            //it is rendered by a normal maintab, without subtabs
            if (string.Compare(m_di.ItemType, "CONTACT", true) == 0 && "|DOCUMENT|FOLDER|".IndexOf("|" + sRelItemType + "|") >= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if the passed in s_relationtype is a contact linked to a contact through a relation type that is used for linking a contact to a document/folder or if the passed in s_relationtype is a document/folder.
        /// </summary>
        /// <param name="sRelType">Type of the s rel.</param>
        /// <returns>
        /// 	<c>true</c> if [is rel type for linking] [the specified s rel type]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsRelTypeForLinking(string sRelType)
        {
            //if we're dealing with a contact and we have a CONTACTDOC1 or a CONTACTFOLD relation,
            //it is rendered by a normal maintab, without subtabs
            if (string.Compare(m_di.ItemType, "CONTACT", true) == 0 && "|CONTACTDOC1|CONTACTFOLD|".IndexOf("|" + sRelType + "|") >= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Renders the tabpanels in the correct order.
        /// </summary>
        /// <returns></returns>
        private string RenderTabs()
        {
            string sDefaultTab = null;
            try
            {
                if (m_sTabOrder.Length > 0)
                {
                    // A bare "|" means no tab was added, so it is cleared. Split then gives a
                    // single empty key.
                    if (string.Compare(m_sTabOrder, "|") == 0)
                    {
                        m_sTabOrder = string.Empty;
                    }
                    string[] aTabs = m_sTabOrder.Split(new char[] { '|' });
                    List<DornenoTabPanel> lstExtraTab = new List<DornenoTabPanel>();
                    for (int index = 0; index < aTabs.Length; index++)
                    {
                        string tabType = aTabs[index];
                        // A MaxNumberOfTabs of 0 or less means there is no limit. Otherwise the
                        // tab-order positions from MaxNumberOfTabs onward, counting the first tab,
                        // are moved into the OTHER group.
                        if (index < MaxNumberOfTabs || MaxNumberOfTabs <= 0)
                        {
                          
                            if (m_Tabs[tabType].Count > 0)
                            {
                                int defaultSubTab = GetDefaultSubTab(m_Tabs[tabType], m_di.ItemType, tabType);
                                // Each call replaces sDefaultTab, so the value returned describes
                                // the last tab rendered. When an OTHER tab exists, that tab is the
                                // last.
                                sDefaultTab = AddTabInternal(m_Tabs[tabType][defaultSubTab], m_Tabs[tabType], false);
                            }
                        }
                        else
                        {
                            //Moving relitems to OTHER tab.
                            lstExtraTab.AddRange(m_Tabs[tabType]);
                        }
                    }

                    if (lstExtraTab.Count > 0)
                    {
                        int defaultSubTab = GetDefaultSubTab(lstExtraTab, m_di.ItemType, "OTHER");
                        sDefaultTab = AddTabInternal(lstExtraTab[defaultSubTab], lstExtraTab, true);
                    }



                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return sDefaultTab;
        }

        /// <summary>
        /// Retrieves the default index of the subtab.
        /// </summary>
        /// <param name="lstSubTabs">The LST sub tabs.</param>
        /// <param name="sMainItemType">Type of the S main item.</param>
        /// <param name="sTabName">Name of the S tab.</param>
        /// <returns></returns>
        internal int GetDefaultSubTab(List<DornenoTabPanel> lstSubTabs, string sMainItemType, string sTabName)
        {
            // Picks the subtab in this order. First the item type's default relation, if a panel
            // has it. Next the first panel with at least one linked item. Next, for a document's
            // DOCUMENT tab only, the DOCUMENTDOCUMENTEQU relation. Otherwise index 0. If something
            // fails, the result stays -1.
            int iDefaultTabIndex = -1;
            try
            {
                string sDefaultReltype = m_App.Item.GetDefaultRelType(sMainItemType);
                DornenoTabPanel dtpReltype = null;

                if (!string.IsNullOrEmpty(sDefaultReltype))
                {
                    // The relation types are compared without regard to case.
                    dtpReltype = lstSubTabs.Find(delegate(DornenoTabPanel tp) { return tp.RelType.ToUpper() == sDefaultReltype.ToUpper(); });
                    if (dtpReltype != null)
                    {
                        return lstSubTabs.IndexOf(dtpReltype);
                    }
                }

                //if sDefaultReltype is empty, then use fallback
                for (int i = 0; i < lstSubTabs.Count; i++)
                {
                    if (lstSubTabs[i].RelItemCount > 0)
                    {
                        iDefaultTabIndex = i;
                        break;
                    }
                }
                if (iDefaultTabIndex == -1)
                {
                    if (dtpReltype != null)
                    {
                        return lstSubTabs.IndexOf(dtpReltype);
                    }

                    iDefaultTabIndex = 0;
                    if (string.Compare(sMainItemType, "DOCUMENT") == 0 && string.Compare(sTabName, "DOCUMENT") == 0)
                    {
                        for (int i = 0; i < lstSubTabs.Count; i++)
                        {
                            if (string.Compare(lstSubTabs[i].RelType, "DOCUMENTDOCUMENTEQU", true) == 0)
                            {
                                iDefaultTabIndex = i;
                                break;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return iDefaultTabIndex;
        }


        private string AddTabInternal(DornenoTabPanel dtpAdd, List<DornenoTabPanel> lstSubTabs, bool bOtherTab)
        {
            string sDefaultTab = null;
            try
            {
                int iSubTabs = 0;
                int iOpt = -1;
                int iMoveTo = -1;
                // iOpt is always -1 here, so this branch never runs.
                if (iOpt > 0)
                {
                    //Replace the tab, the user wants to be shown as the first tab
                    iMoveTo = iOpt;
                    m_TabContainer.Tabs.RemoveAt(iOpt);
                }
                if (iSubTabs == 0)
                {
                    foreach (DornenoTabPanel dtp in lstSubTabs)
                    {
                        dtp.MainTab = dtpAdd;
                    }
                    if (bOtherTab)
                    {
                        // OTHER groups mix several types, so they get a fixed ID instead of one
                        // based on the head panel's type.
                        dtpAdd.ID = "tab" + "OTHER";
                    }
                    else
                    {
                        dtpAdd.ID = "tab" + dtpAdd.RelItemType;
                    }
                   
                    //in de sidepanel mag op geen titeltab geklikt worden. Dit geeft een verkeerde visualisatie. negeren van de 
                    //TemplateContainer zorgt ervoor dat de tab niet ingeklapt wordt.
                    if (m_DisplayMode != EditFormGlobal.EditFormDisplayMode.SidePanel)
                    {
                        dtpAdd.HeaderTemplate = new DornenoTabHeaderTemplate(m_di, dtpAdd, lstSubTabs);
                    }
                    
                    dtpAdd.SubTabs = lstSubTabs;
                    CSSUpdatePanel updPanel = new CSSUpdatePanel();
                    updPanel.ID = "upTab" + dtpAdd.RelItemType;
                    if (m_App.IsAdminApp)
                    {
                        //make a specific formlook for each itemtype...independent of itemtype subtab specific (for instance "document" subtab items)
                        string sColorCssClass = string.Empty;

                        if (dtpAdd.RelItemType.Length == 0)
                        {
                            sColorCssClass = m_di.ItemType.ToLower();
                        }
                        else
                        {
                            sColorCssClass = dtpAdd.RelItemType.ToLower();
                        }

                        // Custom item types use a background image, if one exists, and the generic
                        // "default" CSS class instead of a class of their own.
                        if (m_App.Item.IsCustomItemType(sColorCssClass) == true)
                        {
                            string sCustombackGround = "images/editform/bgnd_" + sColorCssClass + ".png";
                            if (DornenoFSO.FileExists(HttpContext.Current.Server.MapPath(sCustombackGround)))
                            {
                                updPanel.Attributes.Add("style", String.Concat("background: url(", sCustombackGround, ") no-repeat #e9e8fa;"));
                            }

                            sColorCssClass = "default";
                        }

                        updPanel.CssClass = "editformgrid" + sColorCssClass.ToLower();
                    }
                    else
                    {
                        updPanel.Attributes.Add("style", "background-color: white;");
                    }
                    dtpAdd.Controls.Add(updPanel);

                    if (iMoveTo < 0)
                    {
                        m_TabContainer.Tabs.Add(dtpAdd);
                    }
                    else
                    {
                        m_TabContainer.Tabs.AddAt(iMoveTo, dtpAdd);
                    }
                    // The default-tab key has the form "type|relation|caption", for example
                    // "DOCUMENT|DOCCOPY|Copies". The first tab gives "||" followed by its caption.
                    sDefaultTab = dtpAdd.RelItemType + "|" + dtpAdd.RelType + "|" + dtpAdd.Caption;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return sDefaultTab;
        }
        #endregion Methods

        #region Properties
        /// <summary>
        /// Gets or sets the add only first tab.
        /// </summary>
        /// <value>The add only first tab.</value>
        public bool AddOnlyFirstTab
        {
            get
            {
                return m_bAddOnlyFirstTab;
            }
            set
            {
                m_bAddOnlyFirstTab = value;
            }
        }
        #endregion Properties

        #region internal class

        private class InternalTab
        {
            public string Description { get; set; }

            public int RelItemCount { get; set; }

            public string RelItemType { get; set; }

            public string RelTypeKey { get; set; }

            public bool IsParent { get; set; }
        }

        #endregion
    }
}
