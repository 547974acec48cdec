using System;
using System.Data;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;


namespace Dorneno.TorraDex
{
    /// <summary>
    /// Summary description for DornenoAdvancedFilterControl.
    /// </summary>
    public class DornenoAdvancedFilterControl : System.Web.UI.UserControl
    {
        #region Controls

        protected System.Web.UI.WebControls.Repeater rptAdvancedFilter;
        protected System.Web.UI.WebControls.Button btnOK;

        #endregion

        #region Page Protected Methods
        
        protected void Page_Init(object sender, System.EventArgs e)
        {
            // load JS
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Background.js");
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            btnOK.Text = Common.DornenoApp.LoadString("GMAPOPT_OK");
        }

        protected void Page_PreRender(object sender, System.EventArgs e)  
        {
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Add all the control's categories to the bottom of the relTypes collection for this book item.
        /// </summary>
        private void AddAllFilterCategories()
        {
            try
            {
                if (m_dicBook != null)
                {
                    // Root-book state is set here and read later by RemoveDuplicateRelItemTypes
                    // and AddOtherCategories, so it must be computed before either of them runs.
                    m_bZtcRootBook = m_dicBook.ItemKey == m_dicBook.Application.Config.ZtcRootBookKey;

                    // Duplicates are removed before the extra categories are added, so the MEMO,
                    // BTABS and XMLFILTER rows never go through the MayPrintTab check or the
                    // duplicate check.
                    DataTable dtRelTypes = m_dicBook.GetRelItemsForTabs(m_dicBook.ItemType2);

                    // remove duplicate relationships before checking if they are displayed in 4.2 framework 
                    RemoveDuplicateRelItemTypes(dtRelTypes);
                    // check for "hard coded" filter categories (e.g. memo, xml blob)
                    if (!m_bZtcRootBook)
                        AddOtherCategories(dtRelTypes);

                    // With no rows left the repeater is never bound, so btnOK_OnClick finds no
                    // items and sends only the main-book filter condition.
                    if (dtRelTypes != null && dtRelTypes.Rows.Count > 0)
                    {
                        this.rptAdvancedFilter.DataSource = dtRelTypes;
                        this.rptAdvancedFilter.DataBind();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here leaves the repeater unbound, and the page still renders with
                // only the OK button.
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Appends pseudo relation rows that the item control handles by their RELTYPE_KEY. The
        /// return value is always false, and callers ignore it.
        /// </summary>
        private bool AddOtherCategories(DataTable dtRelTypes)
        {
            try
            {
                // buttons are added on the spot because of ordering/localization complexity
                if (m_dicBook.FormFields.MemoField.ShowInForm)
                {
                    // memo
                    DataRow drMemo = dtRelTypes.NewRow();
                    // Only ITEM_DESC and RELTYPE_KEY are set, so PARENT_TYPE and CHILD_TYPE stay
                    // DBNull for MEMO rows. ConvertNullAndTrim then turns them into empty strings
                    // wherever they are read.
                    drMemo["ITEM_DESC"] = m_dicBook.FormFields.MemoField.Description;
                    drMemo["RELTYPE_KEY"] = "MEMO";
                    
                    dtRelTypes.Rows.Add(drMemo);
                }

                // A FOLDER book gets the tabs as child type and a DOCUMENT book gets them as
                // parent type. GetItemProfileKey picks the side that differs from the book type,
                // so both cases resolve to "TABS".
                if (string.Compare(m_dicBook.ItemType2, "FOLDER", true) == 0)
                {   
                    // "Btabs" (=Betreft tabs)
                    DataRow drTabs = dtRelTypes.NewRow();
                    string sTabsDesc = new DornenoString(Common.DornenoApp, "STR_TABS").ToString("PLURAL");
                    drTabs["ITEM_DESC"] = sTabsDesc;
                    drTabs["RELTYPE_KEY"] = "BTABS";
                    drTabs["PARENT_TYPE"] = "FOLDER";
                    drTabs["CHILD_TYPE"] = "TABS";
                    
                    dtRelTypes.Rows.Add(drTabs);
                }
                if (string.Compare(m_dicBook.ItemType2, "DOCUMENT", true) == 0)
                {   
                    // "Btabs" (=Betreft tabs)
                    DataRow drTabs = dtRelTypes.NewRow();
                    string sTabsDesc = new DornenoString(Common.DornenoApp, "STR_TABS").ToString("PLURAL");
                    drTabs["ITEM_DESC"] = sTabsDesc;
                    drTabs["RELTYPE_KEY"] = "BTABS";
                    drTabs["PARENT_TYPE"] = "TABS";
                    drTabs["CHILD_TYPE"] = "DOCUMENT";
                    
                    dtRelTypes.Rows.Add(drTabs);
                }

                // The XML filter is offered only when at least one schema template exists, because
                // the item control needs a schema to be selected before it emits an XML filter.
                if (Common.DornenoApp.Item.CountChildren("XSDSCHEMATEMPLATE", "BLOB") > 0)
                {
                    // xml filter
                    DataRow drXml = dtRelTypes.NewRow();
                    drXml["ITEM_DESC"] = Common.DornenoApp.LoadString("EDITFORMBUTTON_VIEWXMLDATA");
                    drXml["RELTYPE_KEY"] = "XMLFILTER";
                    
                    dtRelTypes.Rows.Add(drXml);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Some relations have duplicate hash values. In the 4.3 popup they can be selected separately, but since the
        /// result set can only contain one of them, the first one is used.
        /// These duplicates are removed based on their tabs and the root book's configuration.
        /// Example:
        /// Outgoing tab of document: ZAAK-BTABS, AFHANDELING-BTABS for RELTYPE_KEY BTABS
        /// result set contains only AFHANDELING
        /// 
        /// Outgoing tabs extra description exist for:
        /// ZAAK-INHOUD (share)
        /// ZAAK-BORD (share)
        /// ZAAK-KOPIEAFG (share)
        /// ZAAK-REEL (share)
        /// VERZONDEN_BRIEVEN-... (for the root book "Werkvoorraad" shown for all related workflow tasks due to its config: "Alle Taken" or "Alle brieven")
        /// </summary>
        private bool RemoveDuplicateRelItemTypes(DataTable dtRelTypes)
        {
            // Returns true when the pass completes and false when an exception was caught. A
            // failure part way leaves the queued rows in the table.
            try
            {
                string sTabsType = m_dicBook.ItemType2;
                List<string> lTypes = new List<string>();
                Queue<DataRow> qRemove = new Queue<DataRow>();
                for (int i = 0; i < dtRelTypes.Rows.Count; i++)
                {
                    string sParentType = DornenoGlobal.ConvertNullAndTrim(dtRelTypes.Rows[i]["PARENT_TYPE"]);
                    string sChildType = DornenoGlobal.ConvertNullAndTrim(dtRelTypes.Rows[i]["CHILD_TYPE"]);
                    // root book are resulted from a subquery in which WorkflowTasks are changed to WorkflowLinkInstaces,
                    // we need to rename it in the xml output that is read by the client later on
                    // show parent, because the child is not allowed to be an older book 
                    if (String.Compare(sChildType, "WORKFLOWINSTANCE", true) == 0)
                    {
                        // Rows whose child type is WORKFLOWINSTANCE are either dropped for a root
                        // book or renamed. The rename is written back to the row, so the item
                        // controls see WORKFLOWLINKINSTANCE.
                        if (m_bZtcRootBook)
                        {
                            // a root book never has a related root book, ignore it
                            qRemove.Enqueue(dtRelTypes.Rows[i]);
                            // The continue skips the lTypes bookkeeping, so a dropped row does not
                            // block a later row with the same tab id.
                            continue;
                        }
                        else
                        {
                            // rename so the census runs smoothly
                            sChildType = "WORKFLOWLINKINSTANCE";
                            dtRelTypes.Rows[i]["CHILD_TYPE"] = sChildType;
                        }
                    }

                    // check the lower tab first
                    // child 'type' (10101 or whatever it is) must be a tab too, it can not be the opposite way
                    string sTabId = String.Compare(sParentType, sTabsType, true) == 0 ? sChildType : sParentType;
                    // The tab id is whichever side of the relation is not the book's own type. For
                    // example, a DOCUMENT book with a ZAAK-to-DOCUMENT relation gets the tab id
                    // ZAAK.
                    string sRelType = DornenoGlobal.ConvertNullAndTrim(dtRelTypes.Rows[i]["RELTYPE_KEY"]);

                    // check the lists, tab names aren't added by the config, rather than the logic above
                    if (lTypes.Contains(sTabId) 
                        || (
                                !Common.DornenoApp.Config.MayPrintTab(
                                sTabsType,
                                String.Compare(sTabId, "WORKFLOWLINKINSTANCE", true) == 0 ? "WORKFLOWINSTANCE" : sTabId, 
                                sRelType
                                )
                            )
                        )
                    {
                        // remove the record
                        qRemove.Enqueue(dtRelTypes.Rows[i]);
                    }
                    else
                    {
                        // First occurrence wins. A later row with the same tab id is queued for
                        // removal even if it has a different RELTYPE_KEY.
                        lTypes.Add(sTabId);
                    }
                }
                // do the removal last, because it wouldn't work while walking the foreach/for
                while (qRemove.Count > 0)
                {
                    DataRow dr = qRemove.Dequeue();
                    // Rows are removed only after the loop, because removing them inside it would
                    // shift the indexes the for loop relies on.
                    dtRelTypes.Rows.Remove(dr);
                }
                return true;
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
            return false;
        }

        protected void OnRepeaterItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            try
            {
                // Header, footer and separator items have no data row, so only Item and
                // AlternatingItem rows are bound.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    DataRow dr = ((DataRowView)(e.Item.DataItem)).Row;

                    DornenoAdvancedFilterItemControl afi = (DornenoAdvancedFilterItemControl)(e.Item.FindControl("afi"));
                    if (afi != null && dr != null)
                    {
                        afi.RelTypeKey = DornenoGlobal.ConvertNullAndTrim(dr["RELTYPE_KEY"]);
                        afi.Description = Common.DornenoApp.LoadString("SEARCHFOR") + " ";
                        // The header text is built from the localized "search for" prefix, a
                        // space, and the related tab description with its first letter made upper
                        // case.
                        afi.Description += DornenoGlobal.FirstUpper(CommonShared.GetRelatedTabDescription(afi.RelTypeKey, m_dicBook.ItemType2, DornenoGlobal.ConvertNullAndTrim(dr["ITEM_DESC"])));
                        afi.BookItem = m_dicBook;
                        // RelTypeInfo holds the bound row itself, so GetFilterData reads the
                        // CHILD_TYPE value that RemoveDuplicateRelItemTypes may have renamed.
                        afi.RelTypeInfo = dr;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }
        
        /// <summary>
        /// initialize IGaltaNia based on item key, and add the related categories
        /// </summary>
        private void InitItem()
        {
            try
            {
                // An empty key skips loading, so m_dicBook stays null, nothing is bound, and
                // GetInitialFilterCondition fails inside its catch and returns an empty string.
                if (m_sBookKey.Length > 0)
                {
                    // The as cast yields null for a non-container item. AddAllFilterCategories
                    // then checks for null and does nothing.
                    m_dicBook = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sBookKey, Common.DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                    AddAllFilterCategories();
                }
            }
            catch(Exception ex) 
            {
                Trace.WriteLine(ex);
            } 
        }            
        #endregion

        #region Protected Class methods
        protected Dorneno.GaltaNia.IGaltaNiaContainer BookItem
        {
            get
            {
                return m_dicBook;
            }
        }
        #endregion

        #region public control methods
        public string BookKey
        {
            get
            {
                return m_sBookKey;
            }
            set
            {
                m_sBookKey = value;
                // Every set reloads the book and rebinds the repeater, so setting BookKey twice
                // adds the repeater items again from a fresh query.
                InitItem();
            }
        }
        #endregion

        #region Event Handling

        protected void btnOK_OnClick(object sender, System.EventArgs e)
        {
            try
            {
                StringBuilder sbFilter = new StringBuilder();

                foreach(RepeaterItem ri in this.rptAdvancedFilter.Items)
                {
                    DornenoAdvancedFilterItemControl afi = ri.FindControl("afi") as DornenoAdvancedFilterItemControl;
                    if (afi != null)
                    {   
                        string sItemFilter = afi.GetFilterData();
                        // Items with no entered criteria return an empty string and contribute
                        // nothing to the request.
                        if (sItemFilter.Length > 0)
                        {
                            sbFilter.Append(sItemFilter);
                        }
                    }
                }

                // check if the search is performed inside a card index tab, by default filtering on the main book
                sbFilter.Append(GetInitialFilterCondition());

                // BookKey is concatenated without encoding, so a quote in the key would end the
                // attribute early.
                string sReturn = "<ADVANCEDSEARCH BOOK_KEY='" + BookKey + "'>" + sbFilter.ToString() + "</ADVANCEDSEARCH>";

                Common.DornenoApp.AuditRecord(BookKey, App.AuditType.ADVANCED_SEARCH, "<filter>" + sReturn + "</filter>");
                // The XML is XML-encoded and then JS-quoted before it becomes the argument of the
                // client function SubmitAdvancedFilter, which receives it on the next page load.
                Page.ClientScript.RegisterStartupScript(GetType(), "SubmitAdvFilter", "SubmitAdvancedFilter(" + DornenoGlobal.JSEncodeQuoted(DornenoGlobal.XmlEncode(sReturn)) + ");", true);
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Get the current filter condition of the main book and/or results list, so the
        /// advanced search is aware of the search results represented to the user the moment
        /// the advanced search is performed.
        /// </summary>
        private string GetInitialFilterCondition()
        {
            string sFilter = string.Empty;
            try
            {
                if (BookItem.IsLargeBook)
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.LoadXml("<FILTER TYPE='MAINBOOKFILTER' />");  
                    if (doc.DocumentElement != null)
                    { 
                        // The field names and values are parallel lists separated by '|'. Position
                        // i in one list pairs with position i in the other.
                        string[] aRadFilterFields = AppStatus.GetFilterFields(BookKey, String.Empty).Split('|');
                        string[] aRadFilterValues = AppStatus.GetFilterValues(BookKey, String.Empty).Split('|');

                        // Mismatched counts skip the FIELD elements but still return an empty
                        // MAINBOOKFILTER element. Split never returns an empty array, so the first
                        // two checks always hold.
                        if (aRadFilterFields.Length > 0 && aRadFilterValues.Length > 0 && aRadFilterFields.Length == aRadFilterValues.Length)
                        {
                            System.Xml.XmlNode xnNew = null;
                            for (int i = 0; i < aRadFilterFields.Length; i++)
                            {
                                xnNew = doc.CreateElement("FIELD");
                                xnNew.Attributes.Append(DornenoGlobal.CreateAttribute(ref doc, "NAME", aRadFilterFields[i]));
                                // InnerText escapes the value, so the stored filter values can
                                // hold markup characters.
                                xnNew.InnerText = aRadFilterValues[i];
                                doc.DocumentElement.AppendChild(xnNew);
                            }
                        }

                        sFilter = doc.OuterXml;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
            return sFilter;
        }

        #endregion

        #region Member Variables

        private Dorneno.GaltaNia.IGaltaNiaContainer m_dicBook;
        private bool m_bZtcRootBook = false;
        private string m_sBookKey = string.Empty;

        #endregion

    }
}
