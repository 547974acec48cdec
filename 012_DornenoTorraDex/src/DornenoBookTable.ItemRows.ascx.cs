/*
 * Builds the HTML rows of a book list from DataRows. AppendItemToHtmlTable turns one DataRow into
 * an HtmlTableRow with the id "R_" plus a row id. The row gets click and hover scripts, optional
 * leading cells, one cell per visible list field and optional trailing cells. A row is skipped
 * when its id equals the previous row's id, when it fails the required-right check, or when its id
 * is already in the table. On the first row in JoinNow display mode it may first add a "new item"
 * row through AddNewItemRow, which gets its click script from GetNewItemUrl and its controls from
 * GetNewItemImageLink and GetNewItemAnchor, and it may add sub-book rows.
 */
using System;
using System.Web;
using System.Data;
using System.Text;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Charteris.Web.HttpHandlers;
using JoinNow.Entities;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using static Dorneno.TorraDex.Common;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.Utils.JoinNow;
using System.Diagnostics;

namespace Dorneno.TorraDex
{
    public  partial class DornenoBookTable : UserControl
    {
        /// <summary>
        /// Returns false when the row is rejected by rights, already present, or an exception
        /// occurs. It also returns true when the row is skipped because its id equals the previous
        /// row id, since the flag is never cleared in that case. iRow is the row index and iTable
        /// an optional table index used only for cell ids.
        /// </summary>
        private bool AppendItemToHtmlTable(DataRow dr, HtmlTable htTable, int iRow, int iTable)
        {
            //PBI 42764
            bool bIsInLine = false;
            // Starts true and is cleared by the rights check, the duplicate-id check or the outer
            // catch; it is the method's result.
            bool bAddItemToHtmlTable = true;
            try
            {
                DornenoApp.App App = m_App;
                string sDepartment = string.Empty;
                HtmlTableCell cell;
                HtmlTableRow row;
                // sRowKey builds the per-cell ids. For example, iRow 3 with iTable 2 gives "3_2",
                // and iTable 0 gives "3".
                string sRowKey = iRow.ToString();
                if (iTable > 0)
                {
                    sRowKey += "_" + iTable.ToString();
                }
                // Falls back to the row key so that a null dr still yields a usable, distinct row
                // id.
                string sRowId = sRowKey;
                
                // If reading any column fails, sRowId keeps whatever value it had reached so far
                // and rendering continues.
                try //PBI 42764
                {
                    if (dr != null)
                    {
                        sRowId = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);

                        //Customer specific requirement to replace the item key with the displayed decision making username for link
                        //and rights handling
                        if (m_bDecisionMakingLinkHandlers)
                        {
                            // With decision-making link handlers on, the user's full name replaces
                            // the item key as the id. Both the links and the rights check below
                            // then use that name.
                            sRowId = Dorneno.EvdaBex.DornenoUser.GetFullNameFromDataRow(m_App, dr, null);
                        }

                        if (dr.Table.Columns.Contains("DEPARTMENT"))
                        {
                            // The department is read only when the column exists. It is used only
                            // in the hierarchy-filter click script.
                            sDepartment = DornenoGlobal.ConvertNullAndTrim(dr["DEPARTMENT"]);
                        }
                        
                        if (BookListType == DornenoApp.App.BookListTypes.SUBBOOKS || BookListType == DornenoApp.App.BookListTypes.GALTANIA_FOLDERTAB)
                        {
                            if (dr.Table.Columns.Contains("PARENT_KEY"))
                            {
                                // Appending the parent key keeps the same item under different
                                // parents distinct. For example, item "K1" under parent "P7"
                                // becomes "K1|P7".
                                sRowId += "|" + DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"]);
                            }
                        }
                        if (m_iTableLevel > 0)
                        {
                            // A nested table level is appended as well. For example, "K1|P7" at
                            // level 2 becomes "K1|P7|2".
                            sRowId += "|" + m_iTableLevel.ToString();
                        }


                        // Once CurrentItemKey is set it is no longer empty, so only the first row
                        // reaching this point while it is empty claims it.
                        if (ShowCurrentRecord && string.IsNullOrEmpty(CurrentItemKey))
                        {
                            // A current record is defined, maybe because the user has entered
                            // data and clicked the 'search' field. In that case, we show it in the table.
                            CurrentItemKey = sRowId;
                        }
                    }
                }
                catch
                {
                }
                //end PBI 42764
                //PBI 42764
                if (string.Compare(sRowId, m_sLastRowId) != 0)
                {
                    // The id is remembered before the rights and duplicate checks. A rejected row
                    // therefore still suppresses an identical row that directly follows it. Only
                    // consecutive repeats are caught here; repeats further apart are caught by the
                    // HasRow check below.
                    m_sLastRowId = sRowId;
                    //end PBI 42764
                    if (dr != null && UseItemRights && !FilterByItemRights)
                    {
                        // A rights object is built per row only when UseItemRights is set and
                        // FilterByItemRights is not. CheckItemRight then picks which right must
                        // hold.
                        DornenoRights rights = new DornenoRights(m_App, sRowId, ItemType, m_App.User, dr);
                        if (!CheckItemRight(rights)) bAddItemToHtmlTable = false;
                    }

                    // For example, the row id "K1|P7" gives the control id "R_K1|P7". The same
                    // sRowId, with other prefixes, names the open-file, item-relation and
                    // hierarchy cells.
                    string rowId = "R_" + sRowId;
                    // A row whose id is already in htTable is not added again, which keeps the row
                    // control ids unique within the table.
                    if (bAddItemToHtmlTable && HasRow(htTable, rowId))
                    {
                        bAddItemToHtmlTable = false;
                    }

                    if (bAddItemToHtmlTable)
                    {
                        row = new HtmlTableRow();
                        row.ID = rowId;

                        string sRowClick = string.Empty;

                        if (dr != null)
                        { //D53
                            // Hover handlers and the class change are skipped when the JoinNow
                            // config runs in the in-progress-activities mode. They are also
                            // skipped in PAFTASKS_MANAGER mode in any config.
                            if (ShowRowHighlight)
                            {
                                // Do not change the class for these Modes. It is set when we do the row highlight.

                                if(!Config.IsJoinNow
                                    || m_App.User.CurrentJoinNowAppMode != JoinNowAppMode.INPROGRESS_ACTIVITIES)
                                {
                                  if(m_App.User.CurrentJoinNowAppMode != JoinNowAppMode.PAFTASKS_MANAGER) //PAFTASKS_MANAGER                                  
                                  {
                                    //PBI 46022 to change color for rolledback workflowlinkinstance
                                    if (string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]), "WORKFLOWLINKINSTANCE",true) == 0 &&
                                    string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["PHONE3"]), "Rolledback",true) == 0)
                                    {
                                        // A workflow link instance whose PHONE3 is "Rolledback"
                                        // (both compared ignoring case) gets the disabled style.
                                        // ListDataRowCssClass is a property, so the value stays
                                        // for later rows and for AddNewItemRow.
                                        ListDataRowCssClass = "disablewflinkinstancerow";
                                    }
                                    else
                                    {
                                        ListDataRowCssClass = "decosbooktablerowD53";
                                    }


                                    // The script gets the row's base class together with the
                                    // highlight and checked class names. This lets it choose the
                                    // class to show on hover and restore the right one on
                                    // mouseout.
                                    row.Attributes.Add("onmouseover", "rowMouseOver(event, this, true," + DornenoGlobal.JSEncodeQuoted(ListDataRowCssClass) + ",'decosbooktablehighlight','decosbooktablechecked','decosbooktablecheckedhighlight')");
                                    row.Attributes.Add("onmouseout", "rowMouseOver(event, this, false," + DornenoGlobal.JSEncodeQuoted(ListDataRowCssClass) + ",'decosbooktablehighlight','decosbooktablechecked','decosbooktablecheckedhighlight')");
                                  }
                                }
                            }
                            // Every data row gets ListDataRowCssClass. When highlighting was
                            // skipped above, this is the value left by the configuration or by an
                            // earlier row.
                            row.Attributes.Add("class", ListDataRowCssClass);
                            if (PendingItemsList)
                            {
                                // Fills empty text fields of the workflow link instance from its
                                // main item before the field loop below renders them. The fill
                                // must stay ahead of that loop.
                                Dorneno.DornenoApp.WorkFlow.AppWorkFlow.FillEmptyWorkflowLinkInstanceTextFieldsFromMainItem(App, dr, ListFields, true);
                                // In pending-items lists, the current item is shown as checked.
                                if(CurrentItemKey == sRowId)
                                row.Attributes["class"] = "decosbooktablerowD53 decosbooktablechecked";

                            }

                            // Unlike the other branches, the first argument passed here is the
                            // encoded department rather than "event".
                            if (HierarchyFilterBook)
                            {
                                // The "%1" placeholder in GaltaNiaUrl is replaced by the row
                                // id; for javascript URLs the URL-encoded form "%251" is replaced
                                // instead.
                                sRowClick = ParseRowClickFunction(DornenoGlobal.JSEncodeFormValue(sDepartment), GaltaNiaUrl.Replace("%1", sRowId), iRow);
                            }
                            else if (GaltaNiaUrl.StartsWith("javascript:"))
                            {
                                // A javascript URL is used directly as the click script, without
                                // ParseRowClickFunction. When OnRowClick is empty and the URL is
                                // not javascript, the row gets no click script.
                                sRowClick = GaltaNiaUrl.Replace("%251", sRowId);
                            }
                            else if (OnRowClick.Length > 0)
                            {
                                //PBI 15167 - folder in decision making
                                string sItemDetailsUrl = GaltaNiaUrl.Replace("%1", sRowId);
                                // Popup-only parameters are added only when the list is not shown
                                // in the list body and OnRowClick starts with
                                // "RelItemRowClickPopup". They are appended with "&", so the
                                // details URL must already carry a query string.
                                if (!ShownInListBody && OnRowClick.StartsWith("RelItemRowClickPopup"))
                                {
                                    if (m_dic.Application.User.CurrentFramesetMode == Dorneno.EvdaBex.DornenoUser.FrameSetMode.FramesetAppMode)
                                    {
                                        sItemDetailsUrl += "&FramesetMode=" + m_dic.Application.User.CurrentFramesetMode.ToString();
                                    }

                                    //PBI-38693 : D40 additional params for tablet
                                    if (m_dic.Application.User.CanViewTabletUI)
                                    {
                                        // For example, with BookKeyIsParent set the URL ends with
                                        // "&NavRelType=" plus ItemRelType plus "&NavIsChild=1".
                                        sItemDetailsUrl += "&NavRelType=" + ItemRelType + "&NavIsChild=" + (this.BookKeyIsParent ? "1" : "0");
                                    }

                                    //PBI-37962
                                    if (m_dic.Container != null && m_dic.Container.IsHierarchicalBook && m_dic.Container.MetaDataItem != null &&
                                        "|FOLDERCDECISION|FOLDERDOC1|".IndexOf("|"+ m_dic.RelType + "|") >= 0 &&
                                        "|DOCUMENT|CDECISION|".IndexOf("|" + m_dic.ChildType + "|") >= 0)
                                    {
                                        // The pipe-delimited lists test for an exact,
                                        // case-sensitive token. RelType "FOLDERDOC1" matches, but
                                        // "FOLDER" does not, because "|FOLDER|" is not in the
                                        // list.
                                        sItemDetailsUrl += "&DecisionFolderKey=" + m_dic.ItemKey;
                                    }

                                    if (App.Config.DoNotClosePopUp)
                                    {
                                        // ClosePopup is always sent in this branch, as 0 or 1,
                                        // according to the DoNotClosePopUp config.
                                        sItemDetailsUrl += "&ClosePopup=0";
                                    }
                                    else
                                    {
                                        sItemDetailsUrl += "&ClosePopup=1";

                                    }
                                        
                                }


                                // For JoinNow workflow link instances, the parser also reports
                                // through bIsInLine whether the row shows inline. That flag is
                                // later passed to every text cell.
                                if (Config.IsJoinNow && String.Equals(ItemType, "WORKFLOWLINKINSTANCE", StringComparison.OrdinalIgnoreCase)) //Yessica, PBI 44628 
                                {
                                    // a) For the Inprogress, Processes and the New Activities lists
                                    //
                                    sRowClick = ParseJoinNowPendingItemRowClickFunction("event", sItemDetailsUrl, iRow, dr, out bIsInLine);
                                    if (bIsInLine)
                                    {
                                        // Reads the class already set above and appends the inline
                                        // class, for example "decosbooktablerowD53
                                        // decosbooktabledmdrow".
                                        string rowClass = DornenoGlobal.ConvertNullAndTrim(row.Attributes["class"]);
                                        rowClass += " decosbooktabledmdrow";
                                        row.Attributes.Add("class", rowClass);
                                    }
                                }
                                else if (Config.IsJoinNow && m_App.User.CurrentJoinNowAppMode == JoinNowAppMode.DOCTEAMSESMANAGER && string.Compare(ItemType, "FOLDER", true) == 0)
                                {
                                    // For Yessica Work In progress button on the Customer view
                                    ArrayList arrlist = Dorneno.EvdaBex.CommonWeb.GetRelatedDocumentItems(Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(dr["ITEM_KEY"].ToString(), m_App));
                                    // A folder with more than 20 related documents opens the
                                    // linked-documents view. For example, 21 documents gives
                                    // ShowLinkedDocuments, and 20 or fewer use the normal row
                                    // click.
                                    if (arrlist != null && arrlist.Count > 20)
                                    {
                                        string strCaseTitle = JoinNowGlobal.GetCaseTitleForBreadChrumb(dr: dr, jnApplyDateLabel: m_App.LoadString("JOINNOWLINKEDDOCUMENTS"));
                                        sRowClick = "ShowLinkedDocuments('event'," + DornenoGlobal.JSEncodeFormValue(sItemDetailsUrl) + ",this," + DornenoGlobal.JSEncodeFormValue(strCaseTitle) + ",true)";
                                    }
                                    else
                                    {
                                        sRowClick = ParseRowClickFunction("event", sItemDetailsUrl, iRow, dr);
                                    }
                                }
                                else
                                {
                                    sRowClick = ParseRowClickFunction("event", sItemDetailsUrl, iRow, dr);
                                }
                            }
                            // onclick is written only when a script was built. sRowClick is still
                            // handed to the command popup cells below, even when it is empty.
                            if (sRowClick.Length > 0)
                            {
                                row.Attributes.Add("onclick", sRowClick);
                            }

                        }

                        // The order of the following Add calls fixes each cell's column position:
                        // open file, command column, item-relation or current-record cell,
                        // checkbox, duplicates, hierarchy paths, folder tabs, roles, then the
                        // fields.
                        if (ShowOpenFile)
                        {
                            row.Cells.Add(GetHtmlOpenFileCell(dr, "OF_" + sRowId));
                        }
                        if (ShowActionDropdownInDocumentTab)
                        {
                            // Uses the same builder as the trailing actions column. The trailing
                            // one is added only when ShowActionDropdownInDocumentTab is false, so
                            // at most one of the two is added.
                            HtmlTableCell commandColumn = GetCommandPopupControlCell(sRowKey, sRowClick, sRowId, dr);
                            row.Cells.Add(commandColumn);
                        }
                        if (ShowExtraItemRelButton)
                        {
                            row.Cells.Add(GetHtmlExtraItemRelCell(dr, "IR_" + sRowId));
                        }
                        else if (ShowCurrentRecord || (FilterActive && !IsAutomaticMergeItem))
                        {
                            // The current-record cell is built when a filter is active outside
                            // automatic merge, or when there is no open-file cell. It never
                            // appears together with the extra item-relation button.
                            if ((FilterActive && !IsAutomaticMergeItem) || !ShowOpenFile)
                            {
                                GetHtmlCurrentRecordCell(dr, sRowId, row); //OnServer
                            }

                            // Marks the current record as checked. A rolled-back link instance
                            // keeps the disabled style, and other rows get the D53 checked style
                            // unless on the tablet app or in JoinNow. Either assignment replaces
                            // the whole class, including any inline class added above.
                            if(dr != null && string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]), "WORKFLOWLINKINSTANCE", true) == 0 &&
                            string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["PHONE3"]), "Rolledback", true) == 0 && string.Compare(CurrentItemKey, sRowId) == 0)
                            {
                                row.Attributes["class"] = "disablewflinkinstancerow decosbooktablechecked";
                            }
                            else if (dr != null && string.Compare(CurrentItemKey, sRowId) == 0 && !m_bIsTabletApp && !Config.IsJoinNow)
                            { //D53
                                row.Attributes["class"] = "decosbooktablerowD53 decosbooktablechecked";
                            }
                        }
                        if (ShowCheckboxes)
                        {
                            // The row is passed by ref, so the checkbox builder can change the row
                            // as well as return its cell.
                            row.Cells.Add(GetHtmlCheckboxCell(dr, sRowId, ref row));
                        }
                        if (IsAutomaticMergeItem)
                        {
                            // In merge mode dr must be non-null, because DUPLICATES is read
                            // directly. For iRow 3 the cell id is "R_3_DUPLICATES" and the div id
                            // is "DIVR_3_DUPLICATES".
                            cell = new HtmlTableCell("td");
                            cell.ID = "R_" + sRowKey + "_DUPLICATES";
                            HtmlGenericControl divCell = new HtmlGenericControl("div");
                            divCell.Attributes.Add("id", "DIV" + cell.ID);
                            divCell.Attributes["class"] = "decosbooktablecelltext decosbooktablecountcellwidth tablecelltextrightalign";
                            string sCellWidth = "48px";
                            SetTableCellWidth(cell, sCellWidth, TableCellType.DataCell);
                            divCell.InnerText = DornenoGlobal.ConvertNullAndTrim(dr["DUPLICATES"]);
                            // The tooltip is the HTML-decoded cell text.
                            divCell.Attributes.Add("title", System.Web.HttpUtility.HtmlDecode(divCell.InnerText));
                            cell.Controls.Add(divCell);
                            row.Cells.Add(cell);
                        }

                        // Both path cells use the same builder and differ only in their id prefix:
                        // "HFP_" for the parent path and "HP_" for the path.
                        if (IsHierarchicalBook)
                        {
                            // DornenoHierarchicalBookDropDowns
                            if (m_dhbFolderDropDowns != null)
                            {
                                //hierarchy parent path
                                row.Cells.Add(GetHtmlHierarchyPathCell(dr, "HFP_" + sRowId));
                            }

                            // hierarchy path
                            row.Cells.Add(GetHtmlHierarchyPathCell(dr, "HP_" + sRowId));
                        }
                        // In these two modes the folder-tab cell goes before the fields. In the
                        // link-screen mode it is placed inside the field loop instead.
                        if (ShowFolderTabs == FolderTabDisplayType.ShowFolderTab || ShowFolderTabs == FolderTabDisplayType.ShowFolderTabInDropdown )
                            row.Cells.Add(GetFolderTabsCell(dr, sRowId));
                        if (RolesDispType == RolesDisplayType.ShowRoles || RolesDispType == RolesDisplayType.ShowRolesInDropdown || RolesDispType == RolesDisplayType.ShowRolesTabInLinkScreen)
                        {
                            // A null result adds no role cells. Each returned cell gets 10px right
                            // padding.
                            HtmlTableCell[] arrButtonTableCell = GetRolesCells(dr, sRowId);
                            if (arrButtonTableCell != null)
                            {
                                foreach (HtmlTableCell roleCell in arrButtonTableCell)
                                {
                                    roleCell.Style[HtmlTextWriterStyle.PaddingRight] = "10px";
                                    row.Cells.Add(roleCell);
                                }
                            }
                        }

                        //DueDate coloring is only done in the D53 mode
                        DueStatus eStatus = DueStatus.NotDue;
                        // Due status is computed only when a calculator exists and the display
                        // mode is not D53. Only then are the date-field names chosen for
                        // colouring.
                        string ssDateFieldNames = string.Empty;
                        if (DueDateCalculator != null && DisplayMode != ListDisplayMode.D53)
                        {
                            eStatus = DueDateCalculator.CalculateDueStatus(App, dr);

                            if (eStatus != DueStatus.NotDue)
                            {
                                // The workflow calculator colours DATE2 and DATE3, and any other
                                // calculator colours DATE1 and DATE2. The names are pipe-delimited
                                // for the token lookup in the loop.
                                ssDateFieldNames = DueDateCalculator is WorkflowDueDateCalculator ? "|DATE2|DATE3|" : "|DATE1|DATE2|";
                            }
                        }

                        if (PendingItemsList)
                        {
                            // bSkipAssignedTo is a member, not a local. Nothing in this method
                            // sets it back to false, so once set it also applies to later rows.
                            if (!IsUserRole())
                                bSkipAssignedTo = true;
                        }

                        // iCol walks the list fields, and j counts the field cells actually
                        // output; the loop stops once j reaches MaxColumns. For example, with
                        // MaxColumns 3 and field 1 hidden, fields 0, 2 and 3 are output.
                        // ACTIVITYDUEDAYS is never output here, because it has its own trailing
                        // cell.
                        for (int iCol = 0, j = 0; j < this.MaxColumns && iCol < ListFields.Count; iCol++)
                        {
                            try
                            {
                                // Equivalent to leaving out only the ASSIGNEDTO field (compared
                                // ignoring case) while the skip flag is set. The ACTIVITYDUEDAYS
                                // comparisons below are case-sensitive.
                                if((bSkipAssignedTo && string.Compare(ListFields[iCol].Field,ASSIGNEDTO, true) != 0) || !bSkipAssignedTo)
                                {
                                    // In link-screen folder-tab mode, the tab cell is inserted
                                    // just before the third visible field cell. It repeats the
                                    // visibility test so that it is inserted once, and it is not
                                    // counted in j.
                                    if (j == 2 && this.ShowFolderTabs == FolderTabDisplayType.ShowFolderTabInLinkScreen
                                        && string.Compare(ListFields[iCol].Field, ACTIVITYDUEDAYS) != 0 && ListFields[iCol].ShowInList)
                                        row.Cells.Add(GetFolderTabsCell(dr, sRowId));
                                    if (string.Compare(ListFields[iCol].Field, ACTIVITYDUEDAYS) != 0 && ListFields[iCol].ShowInList)
                                    { //D40
                                        cell = new HtmlTableCell("td");
                                        // For example, iRow 3 and field TEXT1 give the cell id
                                        // "R_3_TEXT1".
                                        cell.ID = "R_" + sRowKey + "_" + ListFields[iCol].Field;

                                        // only for relitem lists, not for book
                                        if(string.Compare(ListFields[iCol].Field, "TEXT1", true) == 0 && (( Book != null && Book.IsEmptyPlaceHolderBook) || (m_App.MainItemTypes.IndexOf(m_dic.ItemKey) > -1 || string.Compare(m_dic.ItemKey, "TABLEMENU") == 0)))
                                        {
                                            // TEXT1 becomes a book link when Book is an empty
                                            // placeholder book, or when m_dic.ItemKey is found in
                                            // MainItemTypes or equals "TABLEMENU".
                                            InsertBookLinkIntoCell(ListFields[iCol], dr, j, cell, sRowId);
                                        }
                                        else
                                        {
                                            // InsertTextIntoCell returns the div that holds the
                                            // text, so the due colour can be applied to that div.
                                            HtmlGenericControl divcell = InsertTextIntoCell(ListFields[iCol], dr, j, cell, bIsInLine);
                                            // colour column text
                                            if (eStatus != DueStatus.NotDue
                                               && ssDateFieldNames.IndexOf("|" + ListFields[iCol].Field + "|") >= 0)
                                            {
                                                // Late gives red, and any other due status (not
                                                // NotDue) gives maroon. The colour is also put in
                                                // front of every " style='" inside InnerHtml, so
                                                // inline-styled child markup picks it up.
                                                divcell.Style[HtmlTextWriterStyle.Color] = eStatus == DueStatus.Late ? "red" : "maroon";
                                                //Since the DueDate text is set in a "div" tag, the colour is also added to its inline style.

                                                if (divcell.InnerHtml != null)
                                                    divcell.InnerHtml = divcell.InnerHtml.Replace(" style='", string.Format(" style='color:{0};", (eStatus == DueStatus.Late ? "red" : "maroon")));
                                            }
                                        }
                                        // Sequence fields are right-aligned, matched exactly and
                                        // case-sensitively through the pipe-delimited token test.
                                        if ("|SEQUENCE|IT_SEQUENCE|".IndexOf("|" + ListFields[iCol].Field + "|") >= 0)
                                        {
                                            cell.Style[HtmlTextWriterStyle.TextAlign] = "right";
                                        }

                                        // A failure anywhere in this field's block skips the field
                                        // without advancing j, so the next field takes its column
                                        // slot.
                                        cell.Style[HtmlTextWriterStyle.PaddingRight] = "10px";
                                        row.Cells.Add(cell);
                                        j++;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The due-term cell is added after the field cells.
                        if (ShowActivityDueTermDays) //D40
                        {
                            cell = new HtmlTableCell("td");
                            cell.ID = "R_" + sRowKey + "_DUETERMDAYS";
                            HtmlGenericControl divCell = new HtmlGenericControl("div");
                            divCell.ID = "DIV_" + cell.ID;
                            HtmlGenericControl spnCell = new HtmlGenericControl("span");
                            if (DueDateCalculator == null)
                            {
                                //Default to the workflow due date calculator in order to offer the very base level of functionality
                                DueDateCalculator = new WorkflowDueDateCalculator();
                            }
                            int iActivityDueDays = 0;
                            // The calculator both gives the status and, through the out value, a
                            // day count that may be replaced just below.
                            eStatus = DueDateCalculator.CalculateDueStatus(App, dr, out iActivityDueDays);

                            // Late and BehindSchedule get their own span classes, and every other
                            // status gets the on-time class.
                            if (eStatus == DueStatus.Late)
                                spnCell.Attributes.Add("class", "duedateterm lateduedateterm");
                            else if (eStatus == DueStatus.BehindSchedule)
                                spnCell.Attributes.Add("class", "duedateterm behindscheduleduedateterm");
                            else
                                spnCell.Attributes.Add("class", "duedateterm ontimeduedateterm");

                            if (dr[ACTIVITYDUEDAYS] != null)
                            {
                                //D52 API EXTENSION
                                //If we are using the workflow due date calculator or the config value for the applying date field of a manual duedate is specified, 
                                //calculate the difference between the two dates. Otherwise just use the ACTIVITYDUEDAYS function value from the workflow instance.
                                string ssApplyDateField = DornenoGlobal.ConvertNullAndTrim(App.Config.ApplyDateFieldForRemainingDays);
                                // When no apply-date field is configured, or the row's value for
                                // it is empty, the ACTIVITYDUEDAYS column value replaces the
                                // calculator's count. Otherwise the calculator's count is kept.
                                if (string.IsNullOrEmpty(ssApplyDateField) || string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(dr[ssApplyDateField])))
                                {
                                    iActivityDueDays = DornenoGlobal.ConvertNullToInt32(dr[ACTIVITYDUEDAYS]);
                                }

                                // For example, NotDue with 0 days leaves the span empty, NotDue
                                // with 3 shows "3", and Late with 0 shows "0".
                                if (eStatus != DueStatus.NotDue || iActivityDueDays != 0)
                                    spnCell.InnerText = iActivityDueDays.ToString();
                            }
                            divCell.Controls.Add(spnCell);
                            cell.Controls.Add(divCell);
                            row.Cells.Add(cell);
                        }
                        
                        // The actions column goes last unless it is placed at the start, on the
                        // tablet app, or already placed in the document-tab position.
                        if (ShowActionsDropdown && !ShowActionsDropdownAtStart && !m_bIsTabletApp && !ShowActionDropdownInDocumentTab)
                        {
                            HtmlTableCell commandColumn = GetCommandPopupControlCell(sRowKey, sRowClick, sRowId, dr);
                            row.Cells.Add(commandColumn);
                        }
                        else if (DisplayMode == ListDisplayMode.D53)
                        {//D53
                            // In D53 mode an empty cell of BUTTONCELLWIDTH takes the actions
                            // column's place when there is no dropdown.
                            row.Cells.Add(GetHtmlEmptyCell(String.Empty, "td", BUTTONCELLWIDTH));
                        }
                        if (ResizeColumns || NonScrollingHeader) //D40
                        {//D53
                            // Only the first row gets a hidden spacer cell: 200px when columns are
                            // resizable, otherwise 50px. It is never added for hierarchy-filter
                            // books or in the D53 or JoinNow display modes.
                            if (iRow == 0 && !HierarchyFilterBook && DisplayMode != ListDisplayMode.D53 && DisplayMode != ListDisplayMode.JoinNow)
                            {
                                HtmlTableCell emptyCell = GetHtmlEmptyCell(String.Empty, "td", ResizeColumns ? "200px" : "50px"); //D43
                                emptyCell.Style[HtmlTextWriterStyle.Visibility] = "hidden";
                                row.Cells.Add(emptyCell);
                            }
                        }
                        //WFL-101262-BugFix- START
                        if (DisplayMode == ListDisplayMode.JoinNow && iRow == 0)//  D53
                        {
                            if (m_App.User.JoinNowAllowToAddNewItem)
                            {
                                //D64 Only allow creation of new items if we have the rights to do so.
                                bool bMayAdd = Book != null && Book.Rights.MayAdd;

                                // Adding is allowed by the book's add right, or, when that is
                                // missing, by edit rights on the selected case type's case item.
                                if (!bMayAdd && JoinNowSelectedCaseTypeData != null)
                                {
                                    IGaltaNia diCase = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(JoinNowSelectedCaseTypeData.CaseItemKey, m_dic.Application);
                                    if (diCase != null && diCase.Rights.MayEdit)
                                        bMayAdd = true;
                                }

                                // When the user may add, the "new item" row is placed above the
                                // first data row.
                                if (bMayAdd)//  D53
                                    AddNewItemRow(htTable, row.Cells.Count);
                            }
                            
                            //Add all sub books to the bottom of the table in Yessica since these do not show otherwise.

                            if (Book != null && FilterFields != null && FilterFields.Count == 0 && m_Book != null && !Book.IsHierarchicalBook && String.Compare(Book.ItemType, "CONTAINER", true) == 0)
                            {
                                // Sub-books are added only for a non-hierarchical CONTAINER book
                                // with an empty, non-null FilterFields and a non-null m_Book.
                                AddSubBooks(htTable, row.Cells.Count);
                            }
                        }
                        //WFL-101262-BugFix- END
                        htTable.Rows.Add(row);
                    } //PBI 42764
                }
                //PBI 42764
            }
            catch(Exception ex)
            {
                // The data row is added only at the very end, so an exception leaves it out of the
                // table. Any new-item or sub-book rows added before the exception stay.
                System.Diagnostics.Trace.Write(ex);
                bAddItemToHtmlTable = false;
            }
            return bAddItemToHtmlTable;
        }

        /// <summary>
        /// Maps the RequiredRight code to a right: "C" to edit, "A" to add and "D" to delete. Any
        /// other value, including null or empty, falls to the default case and needs the view
        /// right.
        /// </summary>
        private bool CheckItemRight(DornenoRights drRights)
        {
            bool bResult = true;
            switch (RequiredRight)
            {
                case "C":
                    bResult = drRights.MayEdit;
                    break;
                case "A":
                    bResult = drRights.MayAdd;
                    break;
                case "D":
                    bResult = drRights.MayDelete;
                    break;
                default:
                    bResult = drRights.MayView;
                    break;
            }
            return bResult;
        }

        /// <summary>
        /// Adds a two-cell row: an icon cell, and a text cell spanning iColSpan - 1, so the row is
        /// as wide as the data row. For example, 6 data cells give a colspan of 5. An empty
        /// ListFields throws at ListFields[0]; the exception is traced and no row is added.
        /// </summary>
        private void AddNewItemRow(HtmlTable htTable, int iColSpan)
        {
            try
            {
                HtmlTableRow row = new HtmlTableRow();
                // Uses whatever ListDataRowCssClass holds at this point, which may have been set
                // while rendering a data row.
                row.Attributes.Add("class", ListDataRowCssClass);
                string ssDefaultType = string.Empty;
     
                // Only DOCUMENT or FOLDER (ignoring case) is passed on as the default type; any
                // other item type passes an empty string to GetNewItemText.
                if ("|DOCUMENT|FOLDER|".IndexOf("|" + ItemType + "|", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    ssDefaultType = ItemType;

                    if (string.Compare(ssDefaultType, "FOLDER", true) == 0)
                    {
                        // Behaviour on MenuItemRow, MenuItem, new Case
                        if (String.Compare(BookKey, m_App.Config.ZtcRootBookKey, true) == 0 || String.Compare(m_dic.ParentItem, m_App.Config.ZtcRootBookKey, true) == 0)
                        {
                            // A folder created directly under the configured root book, whether as
                            // BookKey or as the parent item, is offered as "CASE".
                            ssDefaultType = "CASE";
                        }
                    }
                }
                string sNewItemText = JoinNowGlobal.GetNewItemText(m_App, ssDefaultType);
                // The result is a click script, set as onclick on both the icon link and the text
                // anchor.
                string sNewActivityUrl = GetNewItemUrl(sNewItemText);

                HtmlTableCell cell = new HtmlTableCell();
                cell.Attributes.Add("class", "newItemImageCell");
                HyperLink iconLink = GetNewItemImageLink(sNewActivityUrl);
                HtmlGenericControl div = new HtmlGenericControl("div");
                div.Attributes.Add("class", "newItemImageCellDiv");
                div.Controls.Add(iconLink);
                cell.Controls.Add(div);
                row.Cells.Add(cell);

                cell = new HtmlTableCell();
                cell.Attributes.Add("class", "newItemTextCell");
                // Using iColSpan - 1 for the text cell keeps the whole row the same width as a
                // data row, so the trailing actions column and paging in the in-progress list stay
                // aligned.
                cell.ColSpan = iColSpan - 1;// This is to include the actionsDropdown and support pageing in Work In progress
                if (ListFields[0].IsRightAligned)
                    cell.Style.Add(HtmlTextWriterStyle.TextAlign, "right");

                HtmlAnchor lnkNewItemText = GetNewItemAnchor(sNewItemText, sNewActivityUrl); 
                cell.Controls.Add(lnkNewItemText);
                row.Cells.Add(cell);

                htTable.Rows.Add(row);

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Fills a JoinNowNewItemData and turns it into a script with GetNewItemScript. For the
        /// book-selection step it builds a ShowJoinNowStep script from the case instead. The
        /// default flow is NewItem followed by Finish.
        /// </summary>
        private string GetNewItemUrl(string sNewItemText)
        {
            StringBuilder strbNewItemUrl = new StringBuilder();
            JoinNowNewItemData newData = new JoinNowNewItemData();

          
            try
            {
                string ssCurrentStep = "NewItem";
                string ssNextStep = "Finish";
                bool bIsSelectionStep = false;

                newData.ItemType = ItemType;
                newData.TaskId = "NewItem";
                newData.SaveButtonText = m_App.LoadString("JOINNOWSAVETODECOS");

                if (JoinNowSelectedCaseTypeData != null)
                {
                    // With case-type data, documents go straight into the case's root exclusive
                    // book, linked to the case, when it is set and always used. Otherwise the flow
                    // starts with the book-selection step and has no next step.
                    if (JoinNowSelectedCaseTypeData.AlwaysSaveDocumentsInThisBook && !String.IsNullOrEmpty(JoinNowSelectedCaseTypeData.RootExclusiveDocumentBookKey))
                    {
                        newData.Itemkey = JoinNowSelectedCaseTypeData.RootExclusiveDocumentBookKey;
                        newData.CaseKeyToLink = JoinNowSelectedCaseTypeData.CaseItemKey;
                    }
                    else
                    {
                        bIsSelectionStep = true;
                        ssCurrentStep = "BookSelection";
                        ssNextStep = String.Empty;
                    }
                }
                else if (Book != null)
                {
                    newData.Itemkey = Book.ItemKey;
                }

                if ((m_App.User.CurrentJoinNowAppType == JoinNowAppType.CREATE || m_App.User.CurrentJoinNowAppType == JoinNowAppType.CREATE_PAF) && m_App.User.CurrentJoinNowAppMode == JoinNowAppMode.INPROGRESS_ACTIVITIES)
                {
                    // In the create app types' in-progress mode, the task loads addresses first,
                    // with an AddressCount of -1. Both branches set the same title.
                    newData.TaskId = "LoadAddress";
                    newData.AddressCount = -1;
                    newData.Title = sNewItemText;
                }
                else
                {
                    newData.TaskId = "NewItem";
                    newData.Title = sNewItemText;
                }

                if (String.Equals(ItemType, "FOLDER", StringComparison.OrdinalIgnoreCase))
                {
                    // A folder always continues to NewCaseDocument with a "next" button. This also
                    // overrides the empty next step of the selection step; for example, a FOLDER
                    // with selection gives BookSelection followed by NewCaseDocument.
                    ssNextStep = "NewCaseDocument";
                    newData.SaveButtonText = m_App.LoadString("JOINNOWNEXT");
                }

                if (!String.IsNullOrEmpty(ssCurrentStep))
                {
                    newData.CurrentStep = ssCurrentStep;
                }

                if (!String.IsNullOrEmpty(ssNextStep))
                {
                    // An empty next step leaves NextStep unset instead of writing an empty value.
                    newData.NextStep = ssNextStep;
                }

                if (!bIsSelectionStep)
                {
                    strbNewItemUrl.Clear();
                    strbNewItemUrl.Append(JoinNowGlobal.GetNewItemScript(newData));
                }
                else
                {
                    // D61 - Removed the link to the External document page. Now hidden in the code. This is the only place the Hardcoded logic was left from the Case assistant beginnings. The
                    // JoinNowBaseStep code is only for documents. The root book selection does not have a JoinNowAppType and the folder selection is handled by the selection step.

                    IGaltaNiaFolder idiCase = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(JoinNowSelectedCaseTypeData.CaseItemKey, m_App, "FOLDER") as IGaltaNiaFolder; //Yessica
                    string sNextStepUrl = string.Empty;
                    if (idiCase != null)
                    {
                        // When the case key does not resolve to a folder, sNextStepUrl stays
                        // empty. It then becomes "javascript:ShowJoinNowStep()".
                        sNextStepUrl = JoinNowGlobal.SetNextStepUrlForNewCase(idiCase, newData);

                    }

                    if(!sNextStepUrl.StartsWith("javascript:"))
                    {
                        // A plain URL is wrapped as the ShowJoinNowStep argument, while a
                        // javascript URL is used as it is.
                        sNextStepUrl = "javascript:ShowJoinNowStep(" + sNextStepUrl + ")";
                    }

                    strbNewItemUrl.Clear();
                    strbNewItemUrl.Append(sNextStepUrl);
                }
            }
            catch (Exception ex)
            {
                // On an exception, whatever was appended before is returned, which may be an empty
                // string.
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return strbNewItemUrl.ToString();
        }

        /// <summary>
        /// The HyperLink gets no NavigateUrl; clicking it only runs the new-item script.
        /// </summary>
        private HyperLink GetNewItemImageLink(string sNewItemUrl)
        {
            HyperLink link = new HyperLink();

            try
            {
                link.Attributes.Add("onclick", sNewItemUrl);
                // Looks for an icon named after the item type. For example, FOLDER gives
                // "new_FOLDER.png", and "new_document.png" is used when that file does not exist.
                string ssImageFileName = "new_" + ItemType + ".png";
                string ssImageFileUrl = DornenoGlobal.AssembleURL(IMAGEDIR, ssImageFileName);
                if (!Common.ImageFileExists(ssImageFileUrl))
                {
                    ssImageFileName = "new_document.png";
                    ssImageFileUrl = DornenoGlobal.AssembleURL(IMAGEDIR, ssImageFileName);
                }
                link.ImageUrl = ssImageFileUrl;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return link;
        }
        /// <summary>
        /// Method to create New item link in first row
        /// </summary>
        private HtmlAnchor GetNewItemAnchor(string sNewItemText, string sNewItemUrl)
        {
            HtmlAnchor lnkNewItemText = new HtmlAnchor();

            try
            {
                // The static client id makes the anchor render with the id "lnkJoinNowNewItem"
                // exactly, with no naming-container prefix.
                lnkNewItemText.ClientIDMode = ClientIDMode.Static;
                lnkNewItemText.ID = "lnkJoinNowNewItem";
                lnkNewItemText.Style.Add(HtmlTextWriterStyle.Color, "#0AA5C3");
                lnkNewItemText.InnerText = sNewItemText;
                lnkNewItemText.Attributes.Add("onclick", sNewItemUrl);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return lnkNewItemText;
        }
    }
}
