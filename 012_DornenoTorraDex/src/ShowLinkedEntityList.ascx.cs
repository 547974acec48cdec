/*
 * Shows a table of items linked to MainItemKey; it is filled only when RelatedItemType is FOLDER.
 * On each load, BindRepeaterList checks the inputs and sets the column list. BindFolderList then
 * loads up to MaxRecords+1 related rows, binds the first MaxRecords and flags whether more exist.
 * rptList_ItemDataBound builds header cells from localized column names, one clickable row per
 * item, and a footer message when the limit was exceeded. The column array and the over-limit flag
 * are set during binding and read by the repeater events.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using Dorneno.DornenoApp;
using System.Linq;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    public partial class ShowLinkedEntityList : System.Web.UI.UserControl
    {
        /// <summary>
        /// Filled lazily by the App property on first access.
        /// </summary>
        private Dorneno.DornenoApp.App m_App;
        /// <summary>
        /// Columns shown per row, set by InitializeColumnList; it stays null for any type other
        /// than FOLDER, and the data-bound handler then adds no cells.
        /// </summary>
        private string[] m_asColList;
        /// <summary>
        /// Set when the query returned more than MaxRecords rows; read when the footer is bound.
        /// </summary>
        private bool m_bShowMaxRecordMessage;

        /// <summary>
        /// Related item type
        /// </summary>
        public string RelatedItemType { get; set; }
        /// <summary>
        /// Maximum number of records
        /// </summary>
        public int MaxRecords { get; set; }     
        /// <summary>
        /// Related items are parent or child
        /// </summary>
        public bool IsParent { get; set; }      
        /// <summary>
        /// Item for which related item are displayed
        /// </summary>
        public string MainItemKey { get; set; }

        /// <summary>
        /// Relation type passed to SetItemFromRel to choose which links are followed.
        /// </summary>
        public string RelTypeKey { get; set; }
        /// <summary>
        /// Dorneno App object
        /// </summary>
        private Dorneno.DornenoApp.App App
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

        protected void Page_Load(object sender, EventArgs e)
        {
            BindRepeaterList();
        }

        /// <summary>
        /// get the list items and bind it to repeater control
        /// </summary>
        private void BindRepeaterList()
        {
            try
            {
                // Both MainItemKey and RelatedItemType must be non-blank; otherwise the repeater
                // is hidden and no query runs.
                if (!string.IsNullOrWhiteSpace(MainItemKey) && !string.IsNullOrWhiteSpace(RelatedItemType))
                {
                    InitializeColumnList();
                    // Types other than FOLDER bind nothing, so the repeater stays empty.
                    if (RelatedItemType == "FOLDER")
                    {
                        BindFolderList();
                    }
                }
                else
                {
                    rptList.Visible = false;
                }
            }
            catch(Exception ex)
            {
                // Errors are only traced, so a failure leaves the control rendered without data
                // instead of breaking the page.
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// get all child matters for a particular case
        /// </summary>
        private void BindFolderList()
        {
            try
            {
                String sMainItemType = App.Item.GetItemType(MainItemKey);
                // The main item comes from an expiring cache keyed by MainItemKey and its item
                // type.
                IGaltaNia item = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(MainItemKey, App, sMainItemType);
                if (item != null & m_asColList != null && m_asColList.Length > 0)
                {
                    // ITEM_KEY is requested along with the display columns because each row's link
                    // is built from it.
                    item.FieldList = " ITEM_KEY, " + string.Join(",", m_asColList);
                    // Asking for one row beyond MaxRecords shows whether more exist without
                    // counting them. With MaxRecords 10, getting 11 rows sets the footer flag, and
                    // only 10 rows are bound.
                    item.SetItemFromRel("FOLDER", RelTypeKey, this.IsParent, 0, this.MaxRecords+1);
                    if (null != item.ItemDataSet && item.ItemDataSet.Tables.Count > 0 && item.ItemDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (item.ItemDataSet.Tables[0].Rows.Count > MaxRecords)
                        {
                            m_bShowMaxRecordMessage = true;
                        }
                        // Binding a sequence of DataRow instead of a DataTable makes each DataItem
                        // a DataRow, which the item case below casts to.
                        rptList.DataSource = item.ItemDataSet.Tables[0].Rows.Cast<DataRow>().Take(MaxRecords);
                        rptList.DataBind();
                    }
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Initalize the columns that are to be shown for each related item
        /// </summary>
        private void InitializeColumnList()
        {
            if (RelatedItemType == "FOLDER")
            {
                m_asColList = new string[] { "MARK", "SUBJECT1" };
            }
        }

        /// <summary>
        /// Rendering each repeater row item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rptList_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            switch (e.Item.ItemType)
            {
                case ListItemType.Header:                   //rendering the header row
                    HtmlTableRow trHeader = e.Item.FindControl("trHeader") as HtmlTableRow;
                    if(null != trHeader && null != m_asColList && m_asColList.Length > 0)
                    {
                        foreach (string colName in m_asColList)
                        {
                            HtmlTableCell tdHeader = new HtmlTableCell("td");
                            // The header text comes from a resource named type_column in the
                            // user's language, for example FOLDER_MARK.
                            tdHeader.InnerText = App.LoadString(this.RelatedItemType + "_"+colName, App.User.Language);
                            trHeader.Controls.Add(tdHeader);
                        }
                        
                    }
                    break;
                case ListItemType.Item:                     //rendering the item rows                  
                case ListItemType.AlternatingItem:          //rendering the alternating item
                    DataRow row = e.Item.DataItem as DataRow;
                    HtmlTableRow tritemrow = e.Item.FindControl("tritemrow") as HtmlTableRow;
                    if(null != row && null !=tritemrow && null != m_asColList && m_asColList.Length > 0)
                    {
                        // The key passes through SQLStrip before it is placed in both the link URL
                        // and the JavaScript string.
                        string itemKey = DornenoGlobal.SQLStrip(DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"]));
                        string sLink = App.Config.ItemPagePopupWindowShortUrl + itemKey;
                        if (App.User.ShowPendingTaskInFrameMode)
                        {
                            // In frame mode the link also asks for a new window, selects the tab
                            // for the main item's type and passes the main item key as opener.
                            sLink += "&Window=NewWindow&seltab=" + App.Item.GetItemType(this.MainItemKey) + "&OpenerItemKey=" + this.MainItemKey;
                        }
                        // A click anywhere on the row calls OpenLinkedEntity in the parent frame,
                        // and return false stops the default handling.
                        string jsTableRowClick = "parent.OpenLinkedEntity('" + sLink+ "','" + itemKey +"'); return false; ";
                        tritemrow.Attributes.Add("onclick", jsTableRowClick);
                        foreach (string colName in m_asColList)
                        {
                            HtmlTableCell tditem = new HtmlTableCell("td");
                            HtmlGenericControl divselected = new HtmlGenericControl("div");
                            // Each value sits in an ellipsis div whose title repeats the full
                            // text, so truncated values can still be read on hover.
                            divselected.InnerText = DornenoGlobal.ConvertNullAndTrim(row[colName]);
                            divselected.Attributes.Add("title", divselected.InnerText);
                            divselected.Attributes.Add("class", "divEllipsis");
                            tditem.Controls.Add(divselected);
                            tritemrow.Controls.Add(tditem);
                        }
                    }
                    break;
                case ListItemType.Footer:                   //rendering the footer row
                    if (m_bShowMaxRecordMessage)
                    {
                        HtmlTableRow trFooter = e.Item.FindControl("trFooter") as HtmlTableRow;
                        if (null != trFooter )
                        {
                            HtmlTableCell tdFooter = new HtmlTableCell("td");
                            string sDornenoTextItem = App.GetDornenoStringFromTable("ITEMTYPE", this.RelatedItemType, "PLURAL");
                            // %1 is replaced by MaxRecords and %2 by the plural item-type name,
                            // for example 10 and the plural text for FOLDER.
                            tdFooter.InnerText = App.LoadString("MAXLINKEDENTITYLISTMSG", App.User.Language).Replace("%1", MaxRecords.ToString()).Replace("%2", sDornenoTextItem);
                            trFooter.Controls.Add(tdFooter);
                        }
                    }
                    break;
            }
        }
    }
}
