using System;
using System.Data;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
    public partial class DornenoSearchAddressControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Initialise and declare Variable
        /// </summary>
        private string m_sQueryText = string.Empty;
        private string m_sType = string.Empty;
        private string m_sItemType = string.Empty;
        private string m_sNoItemsMessage = string.Empty;
        private string m_sColumnToAdd = string.Empty;
        private Dorneno.GaltaNias.OGaltaNiaAddress m_diAddress;
        private DataSet m_dsData;
        protected System.Web.UI.HtmlControls.HtmlGenericControl tableContainer;

        /// <summary>
        /// Get Or Set Query Text
        /// </summary>
        public string QueryText
        {
            get
            {
                return m_sQueryText;
            }
            set
            {
                m_sQueryText = value;
            }
        }

        /// <summary>
        /// Get Or Set Type Number,Address,All
        /// </summary>
        public string Type
        {
            get
            {
                return m_sType;
            }
            set
            {
                m_sType = value;
            }
        }

        /// <summary>
        /// Get Column Field Name To show as header in the data if Type==Number company and Phone1 else 
        /// </summary>
        public string ColumnsToAdd
        {
            get
            {
                // The comparisons are exact, so only "NUMBER" and "ADDRESS" in upper case select
                // the shorter column sets. Any other value, including empty, gets all six columns.
                // Each call rebuilds the string.
                if (string.Compare(Type, "NUMBER") == 0)
                {
                    m_sColumnToAdd = "COMPANY|PHONE1";
                }
                else if (string.Compare(Type, "ADDRESS") == 0)
                {
                    m_sColumnToAdd = "COMPANY|MAILADDRESS|ZIPCODE|CITY|COUNTRY";
                }
                else
                {
                    m_sColumnToAdd = "COMPANY|MAILADDRESS|ZIPCODE|CITY|COUNTRY|PHONE1";
                }
                return m_sColumnToAdd;
            }
        }

        /// <summary>
        /// Get Or Set Message To Display Incase of No Item Found
        /// </summary>
        public string NoItemsMessage
        {
            get
            {
                // An empty value counts as unset, so setting NoItemsMessage to "" falls back to
                // the NOITEMSMESSAGE resource.
                if (m_sNoItemsMessage.Length == 0)
                {
                    m_sNoItemsMessage = Common.DornenoApp.LoadString("NOITEMSMESSAGE");
                }
                return m_sNoItemsMessage;
            }
            set
            {
                m_sNoItemsMessage = value;
            }
        }

        /// <summary>
        /// Get Or Set the item type
        /// </summary>
        public string ItemType
        {
            get
            {
                if (m_sItemType.Length == 0)
                {
                    m_sItemType = "ADDRESS";
                }
                return m_sItemType;
            }
            set
            {
                // Null is ignored, and an empty value makes the getter return "ADDRESS".
                if (value != null)
                {
                    m_sItemType = value;
                }
            }
        }

        /// <summary>
        /// Page Load and Load Data
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Create a Html Table 
        /// </summary>
        private void UpdateTableData(HtmlTable htTable)
        {
            try
            {
                // (only if the dataset is not null)
                if (m_dsData != null && m_dsData.Tables != null && m_dsData.Tables.Count > 0)
                {
                    AddHeader(htTable, Type, ColumnsToAdd);     // insert Main header

                    // Append new HTMlrow(new HtmlTabelRow) with collections of Tddataitem with a view.
                    AppendItemToHtmlTable(htTable);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Add column header into an Html table
        /// </summary>
        private void AddHeader(HtmlTable htHead, string sType, string sColumns)
        {
            try
            {
              HtmlTableRow htRow = new HtmlTableRow();
              //gets the columns from the string variable
              string[] lColumns = sColumns.Split('|');
              string strColumnValue = string.Empty;
              if (m_diAddress.ListFields != null)
              {
                foreach (string strColumnName in lColumns)
                {
                  // Columns that have no list field definition get no header cell, which can leave
                  // the header with fewer cells than the data rows.
                  if (m_diAddress.ListFields[strColumnName, true] != null)
                  {
                    strColumnValue = DornenoGlobal.ConvertNullAndTrim(m_diAddress.ListFields[strColumnName, true].Description);
                    //sets the default description for the surname and firstname fields.
                    if ((string.Compare(strColumnName, "SURNAME") == 0))
                    {
                      strColumnValue = DornenoGlobal.ConvertNullAndTrim(m_diAddress.ListFields["SURNAME", true].Description)
                                       + ", " + DornenoGlobal.ConvertNullAndTrim(m_diAddress.ListFields["FIRSTNAME", true].Description);
                    }
                    UpdateHeaderCell(htRow, strColumnValue);
                  }
                }
              }
              htHead.CellPadding = 0;
              htHead.CellSpacing = 0;
              htHead.Rows.Add(htRow);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Update a cell with the column header value
        /// </summary>
        private void UpdateHeaderCell(HtmlTableRow htmlTableRow, string sHeader)
        {
            try
            {
                // Create & add a new cell
                HtmlTableCell htcHeaderCell = new HtmlTableCell("th");
                // Header text is used as the control ID, so two columns with the same description
                // on one row would give duplicate IDs.
                htcHeaderCell.ID = sHeader;
                htcHeaderCell.InnerText = sHeader;
                htcHeaderCell.Attributes.Add("class", "header");
                htmlTableRow.Cells.Add(htcHeaderCell);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Add new rows of html table with item record Collections
        /// </summary>
        private void AppendItemToHtmlTable(HtmlTable htTable)
        {
            try
            {
                HtmlTableRow htrDataTableRow;
                int iRecordCount = 0;
                string strColumnName = string.Empty, strItemValue = string.Empty;
                string[] aColumns = ColumnsToAdd.Split('|');
                if (m_dsData != null)
                {
                    // Rows the user has no rights to are removed before rendering, so the no-items
                    // message also shows when every hit was filtered out.
                    m_dsData = Common.DornenoApp.SearchEngine.FilterOnUserRights(m_dsData);

                    foreach (DataRow dr in m_dsData.Tables[0].Rows)
                    {
                        htrDataTableRow = new HtmlTableRow();
                        foreach (string strColumn in aColumns)
                        {
                            strColumnName = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                            if (!string.IsNullOrEmpty(strColumn))
                            {
                                strItemValue = DornenoGlobal.ConvertNullAndTrim(dr[strColumn].ToString());
                                UpdateTableCell(htrDataTableRow, strColumnName, strItemValue, strColumn);
                                // The same row object is added once for each non-empty column.
                                // Each data row is followed by its contact table when Type is
                                // "NUMBER" or "ALL".
                                htTable.Rows.Add(htrDataTableRow);
                            }
                        }
                        if (string.Compare(Type, "NUMBER") == 0 || string.Compare(Type, "ALL") == 0)
                        {
                            AddContactsItemToHtmlTable(dr["ITEM_KEY"].ToString(), htTable);
                        }
                        iRecordCount += 1;
                    }
                    // Added if there are no records found, to show a message.
                    if (iRecordCount == 0)
                    {
                        htrDataTableRow = new HtmlTableRow();
                        // The message row uses the column name "NoRecord", so it gets plain text
                        // and an ID of "NoRecord|".
                        UpdateTableCell(htrDataTableRow, "", NoItemsMessage, "NoRecord");
                        htTable.Rows.Add(htrDataTableRow);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Add cell with data bases on column fieldname into the table
        /// </summary>
        private void UpdateTableCell(HtmlTableRow htmlTableRow, string sItemKey, string sItemText, string sColumnName)
        {
            try
            {
                HtmlTableCell htcDataCell = new HtmlTableCell("td");
                // The cell ID is the column name, a pipe, and the item key, for example
                // "COMPANY|42". The link div reuses it with a "DIV" prefix.
                htcDataCell.ID = sColumnName + "|" + sItemKey.ToString();
                // This table style is the data inside the table.
                htcDataCell.Attributes.Add("class", "cellcontent");
                // Only the COMPANY column becomes a clickable link that calls the client function
                // onItemClick.
                if (sColumnName == "COMPANY")
                {
                    AddHyperLinkToItem(sItemText, sItemKey, htcDataCell);
                }
                else
                {
                    htcDataCell.InnerText = sItemText;
                }
                htmlTableRow.Cells.Add(htcDataCell);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

    /// <summary>
    /// Adding contact details for selected item key into the html table
    /// </summary>
    private void AddContactsItemToHtmlTable(string sItemKey, HtmlTable htrDatatable)
    {
      try
      {
        HtmlTableCell htmlCell = new HtmlTableCell();
        HtmlTable ContactTable = new HtmlTable();
        HtmlTableRow htmlRow;
        int iTotalRows = 0;
        string strColumnName = string.Empty;
        string strItemValue = string.Empty;
        string sColumns = "SURNAME|PHONE1";

        m_diAddress.ItemKey = sItemKey;
        DataSet ContactsDataset = m_diAddress.GetContacts();
        ContactsDataset = Common.DornenoApp.SearchEngine.FilterOnUserRights(ContactsDataset);

        // m_diAddress is moved to the first contact so that AddHeader reads field descriptions
        // from it. Tables[0] throws if GetContacts returns no table, and the catch then skips the
        // contacts.
        if (ContactsDataset.Tables[0].Rows.Count >= 1)
        {
          DataRow dr = (DataRow)ContactsDataset.Tables[0].Rows[0];
          m_diAddress.ItemKey = dr["ITEM_KEY"].ToString();
        }

        AddHeader(ContactTable, "CONTACT", sColumns);

        foreach (DataRow row in ContactsDataset.Tables[0].Rows)
        {
          // Contacts without a PHONE1 value are left out, and if none are left, no contact row is
          // added at all.
          if (Dorneno.EvdaBex.DornenoGlobal.ConvertNumToStr(row["PHONE1"]).Length >= 1)
          {
            htmlRow = new HtmlTableRow();
            //gets the columns from the string variable
            string[] strColumns = sColumns.Split('|');
            foreach (string strColumnNameValue in strColumns)
            {
              // defines the content of the column.
              strColumnName = DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"]);
              //updating the table cells.
              if ((string.Compare(strColumnNameValue, "PHONE1") == 0))
              {
                strItemValue = DornenoGlobal.ConvertNullAndTrim(row[strColumnNameValue]);
              }
              else
              {
                strItemValue = DornenoGlobal.ConvertNullAndTrim(row["SURNAME"])
                               + ", " + DornenoGlobal.ConvertNullAndTrim(row["FIRSTNAME"]);
              }
              UpdateTableCell(htmlRow, strColumnName, strItemValue, strColumnNameValue);
            }
            //add the row to the table
            ContactTable.Rows.Add(htmlRow);
            iTotalRows++;
          }
        }

        //define number of columns for phone search
        if (Type == "NUMBER")
        {
          // The colspan matches the parent columns: 2 for "NUMBER" (company, phone) and 6
          // otherwise, the six columns of "ALL".
          htmlCell.Attributes.Add("colspan", "2");
        }
        else
        {
          htmlCell.Attributes.Add("colspan", "6");
        }

        if (iTotalRows >= 1)
        {
          htmlCell.ID = "Contact";
          htmlCell.Controls.Add(ContactTable);
          htmlCell.Attributes.Add("style", "border:1px solid #C0C0C0;");
          htmlRow = new HtmlTableRow();
          htmlRow.Cells.Add(htmlCell);
          htrDatatable.Rows.Add(htmlRow);
          // this table style is the contact table it's located bottom of the parent table.
          ContactTable.Attributes.Add("class", "tblContact");
          ContactTable.Visible = true;
        }
        else
        {
          ContactTable.Visible = false;
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
    }

    /// <summary>
    /// Add a HTML Table to Mark the item find in the table to highlight
    /// </summary>
    private void AddHyperLinkToItem(string sHyperLinkText, string sItemKey, HtmlTableCell htcDataCell)
    {
      try
      {
        string strData = DornenoGlobal.ConvertNullAndTrim(sHyperLinkText);
        //remove all new lines.
        strData = strData.Replace("\r\n", " ");

        HtmlGenericControl htmlLink = new HtmlGenericControl("div");
        htmlLink.Attributes.Add("id", "DIV" + htcDataCell.ID);
        htmlLink.Attributes.Add("class", "decosbooktablecelllink");
        htmlLink.Attributes.Add("onclick", "javascript:onItemClick(" + DornenoGlobal.JSEncodeQuoted(sItemKey) + ")");
        htmlLink.Attributes.Add("style", "width:auto;Text-Decoration:none;cursor:pointer;font-size:10pt;");
        htmlLink.Attributes.Add("title", strData);
        htmlLink.InnerHtml = DornenoGlobal.HtmlEncode(strData);
        htcDataCell.Controls.Add(htmlLink);
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
    }

    /// <summary>
    /// Search address matching the search criteria
    /// </summary>
    private void LoadData()
    {
      try
      {
        // The search runs only once for each control instance. Setting QueryText after Page_Load
        // has no effect on the table.
        if (this.m_dsData == null)
        {
          this.m_diAddress = new GaltaNiaAddress();
          this.m_diAddress.Application = Common.DornenoApp;
          this.m_diAddress.SearchAddress(this.QueryText);
          this.m_dsData = this.m_diAddress.ItemDataSet;

          if (m_dsData.Tables.Count > 0 && m_dsData.Tables[0].Rows.Count >= 1)
          {
            // m_diAddress points at the first hit so that AddHeader can read its ListFields. With
            // no hits, the header is built from the unpositioned item.
            this.m_diAddress.ItemKey = this.m_dsData.Tables[0].Rows[0]["ITEM_KEY"].ToString();
          }

          HtmlTable htmlTable = new HtmlTable();
          htmlTable.ID = "DataTable";
          htmlTable.CellPadding = 0;
          htmlTable.CellSpacing = 0;
          htmlTable.Width = "100%";
          // CSS class used to produce the table displayed.
          htmlTable.Attributes.Add("class", "tblQuickSearch");
          UpdateTableData(htmlTable);
          tableContainer.Controls.Add(htmlTable);
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }
  }
}
