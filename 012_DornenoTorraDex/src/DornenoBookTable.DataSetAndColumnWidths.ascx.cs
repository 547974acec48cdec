/*
 * Fills the book table's item data set, sizes its columns and turns a posted form back into
 * selection, filter, paging and sort state. SetBookItemDataSet decides whether a query may run,
 * loads m_dic through one of three loaders and then drops rows the current user may not see;
 * SetFullDataSetRange supplies the record range from the current page. The width helpers build on
 * one another: CalcFieldWidth gives a width in characters, CalcTotalWidth sums it into
 * m_iTotalWidth, and FormatFieldWidth and FormatCellWidth scale each field's share of
 * m_sTableWidth against that sum. ProcessPagePostback sets fields such as m_sHeaderColumnClicked,
 * sort and filter values that SetBookItemDataSet reads, so they only affect the list when it runs
 * first.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.TorraDex.EditFormControls;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using Dorneno.Search.Enums;
using Dorneno.Search.Entities;
using Quill;
using static Dorneno.TorraDex.Common;
using Dorneno.BAG;

namespace Dorneno.TorraDex
{
    public partial class DornenoBookTable
    {

        /// <summary>
        /// Loads the rows for the current page into m_dic.ItemDataSet. Passing negative
        /// iStartRecord and iMaxRecords asks for the range to be derived from the page number. For
        /// exclusive document root books the method can return before any query, leaving the data
        /// set as it was. Any exception is traced rather than thrown, and for external content its
        /// message, or its inner exception's message, becomes the no-items text.
        /// </summary>
        private void SetBookItemDataSet(int iStartRecord, int iMaxRecords)
        {
            try
            {
                // The flag stays true for the whole load; the finally block clears it even on the
                // early return below or on an exception.
                m_bInsideSetBookItemDataSet = true;
                // In case of ExclusiveDocumentRootBook, determine if query (and content retrieval) has to be executed immediately:
                if (ExclusiveDocumentRootBook && m_dic != null)
                {
                    //If the user is restricted to a single case document Subbook, overwrite the hiddenfield value
                    if (m_App.Config.ForceCaseDocumentBookSelection && string.IsNullOrEmpty(hdnExclusiveDocumentBook.Value))
                    {
                        // With forced case document selection and no subbook in the hidden field,
                        // the subbook last stored for this root book in the user variables is
                        // restored, so the filter below can use it.
                        hdnExclusiveDocumentBook.Value = m_App.User.GetUserVar("SELECTEDSUBBOOK_" + Book.HierarchicalRootBookKey, string.Empty);
                    }

                    // Starts from the configured default; the checks below can only switch it on,
                    // and the final rule still needs a filter or an external search engine.
                    AllowQuery = m_App.Config.UnrestrictedCaseDocumentSearch;
                    // Create folder dropdown
                    CreateFolderDropDown();
                    if (hdnExclusiveDocumentBook.Value != string.Empty)
                    {
                        // A subbook equal to the current item key, compared without case, adds no
                        // filter and does not allow the query.
                        if (string.Compare(m_dic.ItemKey, hdnExclusiveDocumentBook.Value, true) != 0)
                        {
                            // Add filter field:
                            m_dic.DisplayContext["ExclusiveDocumentSubBookName"] = hdnExclusiveDocumentBook.Value;
                            AllowQuery = true;
                        }
                    }
                    // A folder chosen in the dropdown that is not the book's own exclusive parent
                    // folder narrows the search and, unless a case document subbook is forced,
                    // allows the query on its own.
                    if (!string.IsNullOrEmpty(m_sFolderDropDownSelectedBook) && Book.ExclusiveParentFolderBook != null &&
                        m_sFolderDropDownSelectedBook != Book.ExclusiveParentFolderBook.ItemKey)
                    {
                        m_dic.DisplayContext["SelectedExclusiveItemKey"] = m_sFolderDropDownSelectedBook;
                        if (!m_App.Config.ForceCaseDocumentBookSelection)
                        {
                            AllowQuery = true;
                        }
                    }
                    // Even an allowed query is dropped when the filter is empty, unless an
                    // external search engine is used. Example: AllowQuery true and no filter gives
                    // false; AllowQuery false and an external engine gives true.
                    AllowQuery = (AllowQuery && m_dic.Filter.HasFilter()) || m_App.Config.UseExternalSearchEngine;
                    if (!AllowQuery)
                    {
                        // Returning here skips loading completely, so the list keeps whatever data
                        // set it had and AllowQuery stays false.
                        return;
                    }
                }
                if (IsFolderTab)
                {
                    m_dic.FolderTab = AppStatus.GetSelectedFolderTab(m_dic.ItemKey);
                    // The folder tab filter is only added when the item has more children than
                    // MAXCOLSNOTSET; a stored tab of "None" is then replaced by "ALL" both on
                    // m_dic and in the saved app status.
                    if (m_dic.CountChildren(ItemType, ItemRelType) > MAXCOLSNOTSET)
                    {
                        // Add filter field:
                        AddFolderTabsFilter().SkipDefaultOptionInFolderTabDropDown = true;
                        if (string.Compare(m_dic.FolderTab, "None", true) == 0)
                        {
                            m_dic.FolderTab = "ALL";
                            AppStatus.SetSelectedFolderTab(m_dic.ItemKey, "ALL");
                        }
                    }
                }
                // A clicked header only becomes the sort when m_dic has no order yet. Clicking the
                // column that is already first sorts it descending by appending " DESC"; any other
                // column is set as it stands.
                if (m_sHeaderColumnClicked.Length > 0 && m_dic.OrderBy.Length == 0)
                {
                    m_sSortColumn = string.Empty;
                    if (IsFirstSortColumn(m_sHeaderColumnClicked))
                    {
                        SortColumn = m_sHeaderColumnClicked + " DESC";
                    }
                    else
                    {
                        SortColumn = m_sHeaderColumnClicked;
                    }
                }
                // GetOrderBy runs after the header handling above, so a sort column chosen there
                // is already part of the order sent to the query.
                m_dic.OrderBy = GetOrderBy();
                m_dic.TableLevel = m_iTableLevel;
                m_dic.DisplayContext["CurrentItemKey"] = CurrentItemKey;
                //In case no arguments are specified for the query, try to determine the record range (only by means of the current page number)
                SetFullDataSetRange(ref iStartRecord, ref iMaxRecords);

                // Picks one of three loaders: a subbook search for hierarchy filter books, a load
                // from the parent when no relation type is set, and a relation based load
                // otherwise. Each gets the record range fixed by SetFullDataSetRange.
                if (HierarchyFilterBook)
                {
                    // The item chosen in the hierarchical book is only passed on for items of type
                    // FOLDER, compared without case.
                    if (!string.IsNullOrEmpty(SelectedItemFromHierarchicalBook) &&
                        string.Compare(ItemType, "FOLDER", true) == 0)
                    {
                        m_dic.DisplayContext["SelectedItemFromHierarchicalBook"] = SelectedItemFromHierarchicalBook;
                    }
                    if (!string.IsNullOrEmpty(SelectedExclusiveItemKey))
                    {
                        m_dic.DisplayContext["SelectedExclusiveItemKey"] = SelectedExclusiveItemKey;
                    }
                    m_dic.SearchSubBooks(iStartRecord, iMaxRecords, RequiredRight);
                }
                else
                {
                    if (string.IsNullOrEmpty(ItemRelType))
                    {
                        if (ShowActivityDueTermDays && DisplayMode == ListDisplayMode.D53)
                        {
                            m_dic.DisplayContext["ActivityDueDateField"] = ACTIVITYDUEDAYS;
                        }
                        m_dic.DisplayContext["ParentKey"] = MenuKey;
                        if (ShowActivityDueTermDays || DisplayMode == ListDisplayMode.JoinNow)
                        {
                            // For active books the matching assign book is queried as an extra
                            // parent. Example: "AB_ACTIVE_X" becomes "AB_ASSIGN_X"; Replace
                            // changes every occurrence of "AB_ACTIVE" in the key, not just the
                            // prefix.
                            if (BookKey.StartsWith("AB_ACTIVE"))
                            {
                                m_dic.DisplayContext["ADDITIONALPARENTKEYS"] = BookKey.Replace("AB_ACTIVE", "AB_ASSIGN");
                                m_dic.DisplayContext["ADDITIONALRELTYPES"] = "WFASSIGNUSERITEM";
                            }
                        }
                        // Documents with scans or a linked type filter use the overload that
                        // excludes deleted records, with "I" as its last argument; the other case
                        // uses the shorter overload.
                        if (OnlyDocumentWithScans || FilterOnLinkedItemsOfType.Length > 0)
                        {
                            m_dic.SetItemFromParent(m_dic.ItemType2, m_dic.RelType, iStartRecord, iMaxRecords, GaltaNia.GaltaNia.ItemIncludeDeletedRecords.DoNotInclude, "I");

                        }
                        else
                        {
                            m_dic.SetItemFromParent(m_dic.ItemType2, m_dic.RelType, iStartRecord, iMaxRecords);
                        }
                    }
                    else
                    {
                        if (TabPanel != null && string.Compare(TabPanel.RelType, "CONTACTMAIL1", true) == 0)
                        {
                            m_dic.RelExtension.AddressItemKey = TabPanel.MainItemKey;
                        }

                        // Read from the query string with null turned into an empty string, so a
                        // missing parameter simply gives false.
                        bool showLinkedDocuments = string.Equals(DornenoGlobal.ConvertNullAndTrim(Request.QueryString["CurrentStep"]), "ShowLinkedDocuments", StringComparison.OrdinalIgnoreCase);

                        // RootItemTypes is a pipe delimited list, so wrapping the type in pipes
                        // matches whole entries only: "|ADDRESS|" does not match inside
                        // "|ADDRESSES|". Mail relation types and DSPDSPITEMS never get book
                        // fields.
                        if ((TabPanel != null || ShowBookFields || showLinkedDocuments) && m_App.Item.RootItemTypes.IndexOf("|" + ItemType + "|") >= 0 &&
                            ItemRelType.IndexOf("MAIL") < 0 && string.Compare(ItemRelType, "DSPDSPITEMS", true) != 0)
                        {
                            m_dic.AddBookFields = true;
                            if (ShowBookFields || showLinkedDocuments)
                            {
                                m_dic.DisplayContext["TabItemType"] = ItemType;
                            }
                            else
                            {
                                // TabPanel cannot be null here: neither ShowBookFields nor
                                // showLinkedDocuments is set, so the outer condition could only
                                // pass through TabPanel != null.
                                m_dic.DisplayContext["TabItemType"] = TabPanel.RelItemType;
                            }
                        }
                        m_dic.SetItemFromRel(ItemType, ItemRelType, BookKeyIsParent, iStartRecord, iMaxRecords);
                    }
                }
                // Rights have to be checked row by row for exclusive document root books whose
                // query was allowed, unless the external search engine took the search.
                bool bChecksMustBeDoneInDataSet = (ExclusiveDocumentRootBook && AllowQuery && !m_App.Config.UseExternalSearchEngine);
                if ((FilterByItemRights || ExcludeExclusiveDocumentItems || bChecksMustBeDoneInDataSet) && m_dic.ItemDataSet.Tables.Count > 0)
                {
                    DataTable dtItems = m_dic.ItemDataSet.Tables[0];
                    IGaltaNia idiItem = null;
                    // Walks the rows from last to first so that removing a row does not shift the
                    // index of rows still to be visited.
                    for (int iIndex = dtItems.Rows.Count - 1; iIndex >= 0; --iIndex)
                    {
                        DataRow drItem = dtItems.Rows[iIndex];
                        string sItemKey = DornenoGlobal.ConvertNullAndTrim(drItem["ITEM_KEY"]);
                        if (ExcludeExclusiveDocumentItems)
                        {
                            // The item object is only looked up when exclusive document items are
                            // excluded; otherwise idiItem stays null and only the rights check can
                            // remove a row.
                            idiItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_dic.Application, ItemType);
                        }
                        DornenoRights drRights = new DornenoRights(m_dic.Application, sItemKey, ItemType, m_dic.Application.User, drItem);
                        // A row is removed when the user lacks the required right, or when it is a
                        // document marked as an exclusive document item.
                        if (!CheckItemRight(drRights) || (idiItem != null && idiItem is IGaltaNiaDocument && ((IGaltaNiaDocument)idiItem).IsExclusiveDocumentItem))
                        {
                            dtItems.Rows.Remove(drItem);
                        }
                    }
                }
                // Only reached when the load was not skipped, so a later call starts from an
                // allowed query again.
                AllowQuery = true;

                //Show message from external search engine when there are no results from Server
                if (m_dic != null && m_dic.Filter.UseExternalSearchEngine && m_dic.ExternalSearchBookSearchResult != null && !string.IsNullOrEmpty(m_dic.ExternalSearchBookSearchResult.ErrorDescription))
                {
                    NoItemsMessageHtml = m_dic.ExternalSearchBookSearchResult.ErrorDescription;
                }
            }
            catch (Exception exc)
            {

                // Only external content shows the failure to the user; other errors are just
                // traced and the list keeps the data it had.
                if (ContentIsExternal)
                {
                    if (exc.InnerException != null)
                        NoItemsMessageHtml = exc.InnerException.Message;
                    else
                        NoItemsMessageHtml = exc.Message;
                }
                System.Diagnostics.Trace.WriteLine(exc);
            }
            finally
            {
                m_bInsideSetBookItemDataSet = false;
            }
        }
        //Gives the first and last record number based on current page number
        // iStartRecord : First record number, iMaxRecords : List of record per page
        private void SetFullDataSetRange(ref int iStartRecord, ref int iMaxRecords)
        {
            // A range is only derived when counting is on, both arguments are negative, a page
            // number exists and the full data set is not loaded; otherwise the caller's values are
            // left unchanged.
            if (CountFullDataSetCount && iStartRecord < 0 && iMaxRecords < 0 && m_iPageNumber > 0 && !LoadFullItemDataSet)
            {
                //In case of a postback we cannnot rely on the current page number, because the new page number is still recorded in the
                //text box/select field. So we have to call ProcessPagePostback with the current page number. If the page number is changed
                //this will be corrected by the control itself.
                if (IsPostBack)
                {
                    // The top pager is preferred; the bottom pager is only asked when the top one
                    // is hidden.
                    if (dpcTop.Visible)
                    {
                        m_bPageNumberChanged = dpcTop.ProcessPagePostback(m_iPageNumber);
                    }
                    else if (dpcBottom.Visible)
                    {
                        m_bPageNumberChanged = dpcBottom.ProcessPagePostback(m_iPageNumber);
                    }
                }
                // Pages are counted from 1. Example: page 3 with MaxRows 20 gives iStartRecord 40
                // and iMaxRecords 20.
                iStartRecord = (m_iPageNumber - 1) * MaxRows;
                iMaxRecords = MaxRows;
            }
        }
        /// <summary>
        /// Kept as an integer field; any value above zero reads as true, and setting it stores 1 or
        /// 0.
        /// </summary>
        private bool AllowQuery
        {
            get { return m_iAllowQuery > 0; }
            set { m_iAllowQuery = value ? 1 : 0; }
        }
        public bool ExcludeExclusiveDocumentItems
        {
            get { return m_bExcludeExclusiveDocumentItems; }
            set { m_bExcludeExclusiveDocumentItems = value; }
        }

        /// <summary>
        /// Counts one column each for checkboxes, the open file button, the hierarchy column and
        /// the extra relation button, then one per listed field up to MaxColumns. With
        /// ShowLimitedEntryOnly only limited entry fields count, and ShowInList is not checked
        /// here. Example: checkboxes and open file on, MaxColumns 5 and 8 eligible fields give 2 +
        /// 5 = 7. Returns 0 when ListFields is null.
        /// </summary>
        private int GetColumnCount()
        {
            int iColumn = 0;
            if (ListFields != null)
            {
                if (ShowCheckboxes)
                {
                    iColumn++;
                }
                if (ShowOpenFile)
                {
                    iColumn++;
                }
                if (IsHierarchicalBook)
                {
                    iColumn++;
                }
                if (ShowExtraItemRelButton)
                {
                    iColumn++;
                }
                int iNrOfFields = 0;
                int iNrOfColumns = 0;
                while (iNrOfColumns < MaxColumns && iNrOfFields < ListFields.Count)
                {
                    if (!ShowLimitedEntryOnly || ListFields[iNrOfFields].LimitedEntryField)
                    {
                        iColumn++;
                        iNrOfColumns++;
                    }
                    iNrOfFields++;
                }
            }
            return iColumn;
        }
        // Should we use desired display width or max. list column width?
        private int CalcFieldWidth(DornenoField dfField)
        {
            int iCalculatedWidth = dfField.DisplayWidthList;
            // A negative value marks the configured maximum as not yet read, so the config is read
            // once and then reused from the field.
            if (m_iMaxListColumnWidth < 0)
            {
                m_iMaxListColumnWidth = m_App.Config.MaxListColumnWidth;
            }
            int iGivenWidth = m_iMaxListColumnWidth;
            if (iGivenWidth > 0 && iGivenWidth < iCalculatedWidth)
            {
                iCalculatedWidth = iGivenWidth;
            }
            // Both branches add one to the width; the rounding leaves a whole number unchanged.
            if (Common.BrowserTypeStartsWith("firefox|mozilla"))
            {
                iCalculatedWidth = (int)Math.Ceiling((double)(1 + iCalculatedWidth));
            }
            else
            {
                iCalculatedWidth = (int)Math.Ceiling((1 + iCalculatedWidth) * 1.0);
            }
            if (iCalculatedWidth < 5)
            {
                iCalculatedWidth = 5;
            }
            return iCalculatedWidth;
        }

        /// <summary>
        /// Returns the width in characters and gives its CSS form through sCssFieldWidth, with one
        /// more character added there. Example: 26 characters gives "162px" or "27ex". With
        /// ResizeColumns a width stored for this column replaces the CSS value, except for the
        /// activity due days column.
        /// </summary>
        private double CalcFieldWidth(DornenoField dfField, out string sCssFieldWidth)
        {
            double dWidthEx = CalcFieldWidth(dfField);
            sCssFieldWidth = FieldWidthToCss(1 + (int)dWidthEx);
            // Get maximum column width from configuration database (if available):
            if (ResizeColumns && string.Compare(dfField.Field, ACTIVITYDUEDAYS) != 0)
            {
                sCssFieldWidth = Common.GetListColumnWidth(m_App, ClientScriptID, dfField.ItemProfileKey, ClientID + "_F_" + dfField.Field, sCssFieldWidth);
            }
            return dWidthEx;
        }

        // Convert field width defined as a number of characters to a column width that will be used by css classes
        // The conversion is based on 'nonscrolling' header, ResizeColumns and whether app is displayed on a tablet
        private string FieldWidthToCss(int iFieldWidthInEx)
        {
            // Pixel widths assume 6 px per character unit and are used with a non-scrolling
            // header, resizable columns or on a tablet; otherwise the value stays in ex. Example:
            // 20 gives "120px" or "20ex".
            if (NonScrollingHeader || ResizeColumns || m_bIsTabletApp)
            {
                return string.Concat((iFieldWidthInEx * 6).ToString(), "px");
            }
            else
            {
                return string.Concat(iFieldWidthInEx.ToString(), "ex");
            }
        }
        // Sets the width of the header or data cell of a table. Returns true if succeeded.
        private bool SetTableCellWidth(HtmlTableCell htc, string sInnerWidth, TableCellType tctCellType)
        {
            // Only non-scrolling headers, the D53 display mode and automatic merge items get an
            // explicit cell width; in every other case nothing is set and false is returned.
            if (NonScrollingHeader || DisplayMode == ListDisplayMode.D53 || IsAutomaticMergeItem)
            {
                // Only the number is kept, so "120px" and "120" both give 120; a width that gives
                // no number above zero sets nothing and returns false.
                int iWidth = DornenoGlobal.ConvertNullToInt32(DornenoGlobal.NumericPart(sInnerWidth));
                if (iWidth > 0)
                {
                    bool bClientIsIE6Or7 = Common.BrowserTypeStartsWith("ie6|ie7");
                    // IE dislikes paddings from width of the columns
                    if (tctCellType != TableCellType.DataCell || !Common.BrowserTypeStartsWith("ie"))
                    {
                        // Ten pixels are added to make room for the right padding, except for data
                        // cells in IE. Example: a 120px header cell becomes 130px.
                        iWidth += 10;
                    }
                    htc.Style[HtmlTextWriterStyle.Width] = string.Concat(iWidth.ToString(), "px");
                    // For ie and tablet set padding only to data cell; otherwise set it to header and data cells
                    if (tctCellType == TableCellType.DataCell || (!bClientIsIE6Or7 && !m_bIsTabletApp))
                    {
                        htc.Style[HtmlTextWriterStyle.PaddingRight] = "10px";
                    }
                    // On a tablet add right padding to header cells
                    else if (m_bIsTabletApp && tctCellType == TableCellType.HeaderCell)
                    {
                        htc.Style[HtmlTextWriterStyle.PaddingRight] = "5px";
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets m_iTotalWidth and m_iNumberOfColumns for the width formatters. Unlike
        /// GetColumnCount, a field only takes a column slot when it is shown in the list, and
        /// fields outside the limited entry set are skipped when ShowLimitedEntryOnly is on.
        /// ListFields must not be null here.
        /// </summary>
        private void CalcTotalWidth()
        {
            m_iTotalWidth = 0;
            m_iNumberOfColumns = 0;
            int iNrOfFields = 0;
            int iNrOfColumns = 0;
            while (iNrOfColumns < MaxColumns && iNrOfFields < ListFields.Count)
            {
                if (!ShowLimitedEntryOnly || ListFields[iNrOfFields].LimitedEntryField)
                {
                    if (ListFields[iNrOfFields].ShowInList)
                    {
                        m_iTotalWidth = m_iTotalWidth + CalcFieldWidth(ListFields[iNrOfFields]);
                        iNrOfColumns++;
                        m_iNumberOfColumns++;
                    }
                }
                iNrOfFields++;
            }
        }
        /// <summary>
        /// Gives the width of a field's column formatted into sFormat, where "%1" marks the width.
        /// It starts from the CSS width of CalcFieldWidth and, when a table width and a total from
        /// CalcTotalWidth exist, replaces it by the field's share of the table width. An empty
        /// width returns an empty string, not the format.
        /// </summary>
        private string FormatFieldWidth(DornenoField dfField, string sFormat)
        {
            string sWidth;
            double dWidthEx = CalcFieldWidth(dfField, out sWidth);
            try
            {
                if (m_sTableWidth.Length > 0 && m_iTotalWidth > 0)
                {
                    string sNumberPart = DornenoGlobal.NumericPart(m_sTableWidth);
                    double dWidthIn = 0;
                    if (sNumberPart.Length > 0)
                    {
                        double.TryParse(sNumberPart, out dWidthIn);
                    }
                    string sUnit = "%";
                    // A table width with no unit after its number keeps "%" as the unit; for
                    // "auto" the numeric part is empty and no width is set at all.
                    if (sNumberPart.Length > 0 && sNumberPart.Length < m_sTableWidth.Length)
                    {
                        sUnit = m_sTableWidth.Substring(sNumberPart.Length);
                    }
                    if (string.Compare(m_sTableWidth, "auto", true) == 0)
                    {
                        sWidth = string.Empty;
                    }
                    else
                    {
                        if (sUnit == "%")
                        {
                            // Percent table widths are turned into pixels with 10.24 px per
                            // percent. Example: 26 characters of a 200 total in a "100%" table
                            // gives 26 * 10.24 * 100 / 200 = 133.12, written as "133.12px";
                            // Firefox and Mozilla get "100%" instead.
                            dWidthEx = Math.Round((dWidthEx * 10.24 * dWidthIn) / m_iTotalWidth, 2);
                            sWidth = DornenoGlobal.ConvertNumToStr(dWidthEx, ".") + "px";
                            try
                            {
                                if (Common.BrowserTypeStartsWith("firefox|mozilla"))
                                {
                                    sWidth = "100%";
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // Other units share the table width in proportion. Example: 26 of 200
                            // in an "800px" table gives 104, written as "104px".
                            dWidthEx = Math.Round((dWidthEx * dWidthIn) / m_iTotalWidth, 2);
                            sWidth = DornenoGlobal.ConvertNumToStr(dWidthEx, ".") + sUnit;
                        }
                    }
                }
            }
            catch
            {
            }

            // A width stored for a resized column overrides the computed value, and it is looked
            // up by the bare field name rather than by the client id based key used in
            // CalcFieldWidth.
            if (ResizeColumns)
            {
                sWidth = Common.GetListColumnWidth(m_App, ClientScriptID, dfField.ItemProfileKey, dfField.Field, sWidth);
            }

            if (sWidth.Length > 0)
            {
                // replace %1 by the calculated width:
                sWidth = sFormat.Replace("%1", sWidth);
            }
            return sWidth;
        }

        /// <summary>
        /// Gives a field's share of the table width as a percentage, and only for "%" or "auto"
        /// table widths; other units, no table width or no total return an empty string. Example:
        /// 26 of 200 gives 13, written as "13%".
        /// </summary>
        private string FormatCellWidth(DornenoField dfField)
        {
            string sWidth = string.Empty;
            try
            {
                if (m_sTableWidth.Length > 0 && m_iTotalWidth > 0)
                {
                    string sNumberPart = DornenoGlobal.NumericPart(m_sTableWidth);
                    double dWidthIn = 0;
                    if (sNumberPart.Length > 0)
                    {
                        double.TryParse(sNumberPart, out dWidthIn);
                    }
                    string sUnit = "px";
                    if (sNumberPart.Length > 0 && sNumberPart.Length < m_sTableWidth.Length)
                    {
                        sUnit = m_sTableWidth.Substring(sNumberPart.Length);
                    }
                    if (sUnit == "%" || string.Compare(m_sTableWidth, "auto", true) == 0)
                    {
                        sWidth = DornenoGlobal.ConvertNumToStr(Math.Round((CalcFieldWidth(dfField) * 100.0) / m_iTotalWidth, 2), ".") + "%";
                    }
                }
            }
            catch
            {
            }
            return sWidth;
        }

        //IMPORTANT: Make sure the function Common.ApplicationHandlesPostbackEvent() still reflects all possible bookmarks!
        private bool ProcessPagePostback()
        {
            try
            {
                bool bReturnValue = false;
                string sEventArg = string.Empty;
                // Form keys use the name separator, so client ids are converted before matching;
                // inside a tab panel the key is the panel's id followed by this control's id.
                string strClientID = ClientID.Replace(ClientIDSeparator, IdSeparator);
                if (TabPanel != null && TabPanel.ClientID != null)
                {
                    strClientID = TabPanel.ClientID.Replace(ClientIDSeparator, IdSeparator) + IdSeparator + ID;
                }
                if (Request.Params != null && IsPostBack)
                {
                    string sEventtarget2 = Request.Params["__EVENTTARGET"];
                    bool bClearFilter = false;
                    if (!string.IsNullOrEmpty(sEventtarget2))
                    {
                        Control ctlPostBackingControl = Page.FindControl(sEventtarget2);
                        if (ctlPostBackingControl != null) {
                            sEventtarget2 = ctlPostBackingControl.ClientID;
                            // A link button whose naming container is tabOTHER clears the filter
                            // and ends processing without reading the rest of the form.
                            bClearFilter = ctlPostBackingControl is LinkButton && string.Compare(ctlPostBackingControl.NamingContainer.ID, "tabOTHER", true) == 0;
                        }
                    }

                    // In the JoinNow setup a post from the menu, breadcrumb or one of the listed
                    // update panels is ignored; the pipes around the target make only whole names
                    // match.
                    if (Config.IsJoinNow && sEventtarget2.Length > 0 && ("|mnuMenuList|smBreadCrumb|upMainJoinItems|upContentPanel|".IndexOf($"|{sEventtarget2}|") > -1))
                        return false;

                    if (bClearFilter)
                    {
                        ClearFilter(false);
                        return false;
                    }
                }
                HiddenField hdnCaseDocumentDropDownSelKey = (HiddenField)Parent.FindControl("hdnCaseDocumentDropDownSelKey");
                // On a dirty postback the form values are not applied, so selection, filters and
                // role XML stay as they were; event target handling below still runs.
                if (!m_bDirtyPostback)
                {
                    if (SelectionItem != null)
                    {
                        if (ItemType.Length > 0)
                        {
                            m_sSelectionItemKey = SelectionItem.StartSelection(ItemType);
                            m_sCheckedItemKeys = SelectionItem.SelectedKeysAsString;
                        }
                        try
                        {
                            string sUnchecked = Request.Form[hidUnchecked.ClientID.Replace(ClientIDSeparator, IdSeparator)];
                            if (!string.IsNullOrEmpty(sUnchecked))
                            {
                                // Outer pipes are trimmed so that "|A|B|" splits into A and B with
                                // no empty key; each one is removed from the selection and marks
                                // the post as handled.
                                sUnchecked = sUnchecked.Trim(new char[] { '|' });
                                string[] arrItemsUnChecked = sUnchecked.Split(new char[] { '|' });
                                foreach (string sItemKeyUnchecked in arrItemsUnChecked)
                                {
                                    SelectionItem.RemoveFromSelection(sItemKeyUnchecked);
                                }
                                m_sCheckedItemKeys = SelectionItem.SelectedKeysAsString;
                                bReturnValue = true;
                            }
                        }
                        catch (Exception exc)
                        {
                            System.Diagnostics.Trace.Write(exc);
                        }
                    }
                    XmlDocument xmlDoc = new XmlDocument();
                    StringDictionary stringDictionary = new StringDictionary();
                    // The role XML is started from a template with empty main item, parent and
                    // relation type values; SetSelectedItemRoleData adds to it for each checked
                    // item.
                    if (RolesDispType == RolesDisplayType.ShowRolesTabInLinkScreen)
                    {
                        stringDictionary.Add("mainitemkey", string.Empty);
                        stringDictionary.Add("ismainitemparent", string.Empty);
                        stringDictionary.Add("reltypekey", string.Empty);
                        Dorneno.DornenoApp.ItemRole.GenerateLinkRoleXML(stringDictionary, ref xmlDoc);
                    }
                    List<string> lstDirtyCtrls = new List<string>();
                    List<string> lstDirtyCtrlValues = new List<string>();
                    foreach (string tmp in Request.Form.AllKeys)
                    {
                        try
                        {
                            if (ExclusiveDocumentRootBook || IsHierarchicalBook)
                            {
                                // Paging buttons are found by key name. "imgFirst" goes to page 1
                                // and saves it in the app status; "imgLast" takes the value of the
                                // top pager's total records field, with 1 as the lowest result.
                                if (tmp.IndexOf("imgFirst") >= 0)
                                {
                                    m_iPageNumber = 1;
                                    AppStatus.SetPageNumber(ExtractAppStatusMenuKey(BookKey), RelTypePrefix, m_iPageNumber);
                                }
                                else if (tmp.IndexOf("imgLast") >= 0)
                                {
                                    m_bLastPage = true;
                                    HiddenField total_recs = this.Page.FindControl("dbtList$dpcTop$hdnTotalRecords") as HiddenField;
                                    if (total_recs != null)
                                    {
                                        //give opperference to top pager if both are visible
                                        m_iPageNumber = Math.Max(DornenoGlobal.ConvertNullToInt32(total_recs.Value), 1);
                                    }
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            System.Diagnostics.Trace.Write(exc);
                        }
                        if (tmp != null && tmp.Contains(strClientID))
                        {
                            // Find prefixes:
                            int iFilterIndex;
                            int iItemSelIndex = tmp.IndexOf("CHK_");
                            string sFieldValue = string.Empty;
                            string sItemKey = string.Empty;
                            string sRelId = string.Empty;
                            if (iItemSelIndex >= 0)
                            {
                                // The item key is everything after "CHK_"; a value of "on",
                                // compared without case, means the box is checked.
                                sItemKey = tmp.Substring(iItemSelIndex + 4);
                                sFieldValue = Request.Form[tmp];

                                if (string.Compare(sFieldValue, "on", true) == 0)
                                {
                                    if (SelectionItem != null)
                                    {
                                        if (ContentIsExternal)
                                        {
                                            sRelId = sItemKey;
                                            string sEvtTarget = DornenoGlobal.ConvertNullAndTrim(Request.Form["__EVENTTARGET"]);
                                            if (m_dic != null && m_dic.Application != null && m_dic is IGaltaNiaContainer)
                                            {
                                                // For external content, only link or show roles
                                                // targets let the container prepare the child item
                                                // for linking, which can change sItemKey; for the
                                                // BAG edit book the prepared item also gets its geo
                                                // location updated.
                                                if (sEvtTarget.IndexOf("LINK", StringComparison.OrdinalIgnoreCase) >= 0 || sEvtTarget.IndexOf("SHOWROLES", StringComparison.OrdinalIgnoreCase) >= 0)
                                                {

                                                    if (((IGaltaNiaContainer)m_dic).PrepareChildItemForLink(ref sItemKey))
                                                    {
                                                        if (string.Compare(m_dic.ItemKey, m_dic.Application.Config.BAGEdiBookKey, true) == 0)
                                                        {
                                                            BAGObjectItem.UpdateDornenoGeoLocation(m_dic.Application, sItemKey);
                                                        }
                                                    }

                                                }
                                            }
                                        }

                                        if (BookListType == App.BookListTypes.useXMLTags && sItemKey.IndexOf("|") > -1)
                                        {
                                            // With XML tag lists the key holds two keys, "X|Y": X
                                            // goes into the extra selection and Y into the main
                                            // selection.
                                            string[] arrItemsChecked = sItemKey.Split(new char[] { '|' });
                                            ExtraSelectionItem.AddToSelection(arrItemsChecked[0]);
                                            SelectionItem.AddToSelection(arrItemsChecked[1]);
                                            SetSelectedItemRoleData(sItemKey, ref xmlDoc, sRelId);
                                        }
                                        else
                                        {
                                            if (sItemKey.Length > 0)
                                            {
                                                SelectionItem.AddToSelection(sItemKey);

                                                if (ShowFolderTabs == FolderTabDisplayType.ShowFolderTabInLinkScreen)
                                                {
                                                    // The folder tab chosen for the item is read from
                                                    // the field named "dbt$SELECT_" + key + "_SELECTED"
                                                    // and added to the extra selection.
                                                    string strTemp = "dbt$SELECT_" + sItemKey + "_SELECTED";
                                                    string strLinkedToTab = Request.Form[strTemp];
                                                    ExtraSelectionItem.AddToSelection(strLinkedToTab);

                                                }
                                                SetSelectedItemRoleData(sItemKey, ref xmlDoc, sRelId);
                                            }
                                        }
                                    }
                                    // m_sCheckedItemKeys is kept as a pipe separated list
                                    // alongside the selection, so checked keys are recorded even
                                    // without a selection item.
                                    DornenoGlobal.AddStringToList(ref m_sCheckedItemKeys, sItemKey, "|");
                                }
                                else
                                {
                                    if (SelectionItem != null)
                                    {
                                        SelectionItem.RemoveFromSelection(sItemKey);
                                    }
                                    DornenoGlobal.RemoveStringFromList(ref m_sCheckedItemKeys, sItemKey, "|");
                                }

                            }
                            if (!m_bFilterIsCleared)
                            {
                                iFilterIndex = tmp.IndexOf("FILTER_");
                                if (iFilterIndex >= 0)
                                {
                                    // Add field and condition to filter only for non-empty conditions:
                                    string sFieldName = tmp.Substring(iFilterIndex + "FILTER_".Length);
                                    bool bFilter = false;
                                    if (sFieldName.Length > 0)
                                    {
                                        bFilter = m_App.Item.IsItemField(sFieldName, true) || string.Compare("ADRCOMPANY", sFieldName, true) == 0 || string.Compare(ACTIVITYDUEDAYS, sFieldName, true) == 0;
                                        if (!bFilter)
                                        {
                                            bFilter = m_App.Item.IsCatchwordField(sFieldName);
                                        }
                                    }
                                    if (bFilter)
                                    {
                                        sFieldValue = Request.Form[tmp];
                                        if (sFieldValue.Length > 0)
                                        {
                                            // Corrrect boolean value for filters:
                                            if (App.ItemFieldType(sFieldName) == App.FieldType.Boolean)
                                            {
                                                sFieldValue = CorrectBooleanFilterValue(sFieldName, sFieldValue);
                                            }
                                            // Remove CrossedOutString from value:
                                            sFieldValue = sFieldValue.Replace("\u00AD", string.Empty);
                                            // Non-empty values are collected and applied together
                                            // by AddAllFilterFields after the loop.
                                            lstDirtyCtrls.Add(sFieldName);
                                            lstDirtyCtrlValues.Add(sFieldValue);

                                            int iFilterFieldIndex = FilterFields.IndexOf(sFieldName);
                                            // With strict filter conditions, an existing condition
                                            // that differs from the posted value, compared without
                                            // case, is removed first.
                                            if(Book != null && Book.UseStrictFilterCondition && iFilterFieldIndex >= 0 && string.Compare(DornenoGlobal.ConvertNullAndTrim(FilterConditions[iFilterFieldIndex]), sFieldValue, true) != 0)
                                            {
                                                RemoveFilterField(sFieldName);
                                            }
                                        }
                                        else
                                        {
                                            // Remove empty condition for this field:
                                            if (FilterFields.IndexOf(sFieldName) >= 0)
                                            {
                                                RemoveFilterField(sFieldName);
                                            }
                                        }
                                    }
                                }
                                iFilterIndex = tmp.IndexOf("GLOBALSEARCH");
                                if (iFilterIndex >= 0)
                                {
                                    sFieldValue = Request.Form[tmp];
                                    if (sFieldValue.Length > 0 && ListFields != null)
                                    {
                                        // A non-empty global search sets the global filter value;
                                        // an empty one, or one without list fields, clears the
                                        // filter.
                                        GlobalFilterValue = sFieldValue;
                                    }
                                    else
                                    {
                                        ClearFilter(false);
                                    }
                                }
                            }
                        }
                    }
                    // Every non-empty filter posted in this request is applied here in one call,
                    // after all form keys were read.
                    AddAllFilterFields(lstDirtyCtrls, lstDirtyCtrlValues, true);
                    if (m_dic != null && m_dic.Filter.UseExternalSearchEngine && ExclusiveDocumentRootBook)
                    {
                        // Check for the hard to get DocumentType
                        if (!string.IsNullOrEmpty(hdnExclusiveDocumentBook.Value) && string.Compare(BookKey, hdnExclusiveDocumentBook.Value, true) != 0)
                        {
                            //Wierd workaround, the old search engine kept the DocumentType value when redirecting to another site, the new search engine does not
                            //AddFilterField will delegate the valuse to the local filter variable, without adding it to the search
                            //Whithout this local variabele the ajax search action is busted by a null value in DocumentType at the server,
                            //it seems the DocumentType value is missing somewhere at the client
                            AddFilterField("DocumentType", hdnExclusiveDocumentBook.Value, true);
                        }
                        //Check for required folder.
                        string sFolderDropDownSelKey = Request.Form["hdnFolderDropDownSel"];
                        if (!string.IsNullOrEmpty(sFolderDropDownSelKey))
                        {
                            AddFilterField("CaseTypeKey", sFolderDropDownSelKey, true);
                        }

                        //keep directory tree selection when performing a search
                        if (null != hdnCaseDocumentDropDownSelKey && m_App.Config.FilterBarBehaviourForExternalSearchEngine != FilterBarBehaviourForExternalSearchEngineType.ShowSearchBarInDirectoryTree)
                        {
                            var selectedCaseKey = hdnCaseDocumentDropDownSelKey.Value;

                            if (string.IsNullOrEmpty(selectedCaseKey) && !string.IsNullOrEmpty(hdnExclusiveDocumentBook.Value))
                            {
                                var activeFoldersGeoCase = m_dic.GetExclusiveHierarchicalSubBookKeys(hdnExclusiveDocumentBook.Value, sFolderDropDownSelKey, null);
                                if (!string.IsNullOrEmpty(activeFoldersGeoCase))
                                {
                                    // The key list is comma separated with quotes and spaces, so
                                    // "'K1', 'K2'" gives K1; only the first key is used.
                                    var parts = activeFoldersGeoCase.Replace(" ",String.Empty).Replace("'",String.Empty).Split(new Char[] {','});
                                    selectedCaseKey = parts[0];
                                }
                            }
                            // The container is reinitialized on the case key only when a folder is
                            // selected as well; otherwise the stored case key is cleared.
                            if(ExclusiveDocumentRootBook && !string.IsNullOrEmpty(sFolderDropDownSelKey) && !string.IsNullOrEmpty(selectedCaseKey))
                            {
                                InitializeItemContainer(selectedCaseKey, true);
                            } 
                            else
                            {
                                hdnCaseDocumentDropDownSelKey.Value = string.Empty;
                            }
                        }
                    }

                    if (Request.Params != null)
                    {
                        string reltype = Request.Params["ItemType"];
                        if (!string.IsNullOrEmpty(reltype) && string.Compare(reltype, "ADDRESS", true) == 0)
                        {
                            // Address posts merge the role data kept in the hidden field into the
                            // new role XML before it is stored.
                            RetainAddessRoleValueOnPostBack(xmlDoc);
                        }
                    }
                    LinkRolesXML = xmlDoc;
                }

                if (Request.Params != null)
                {
                    //Get posted event target, argument:
                    string sEventtarget = Request.Params["__EVENTTARGET"];
                    sEventArg = Request.Params["__EVENTARGUMENT"];
                    if (sEventtarget != null && sEventArg != null)
                    {
                        string sEventtarget2 = sEventtarget.Replace(ClientIDSeparator, IdSeparator);
                        // A target inside the main edit form switches the filter variable name for
                        // that form.
                        if (sEventtarget.IndexOf("MAINEDITFORM", StringComparison.InvariantCultureIgnoreCase) >= 0)
                        {
                            m_sFilterVariabe = "EDITFORMFILTER_VALUE";
                        }
                        // Check if this is our event:
                        if (sEventtarget2.Contains(strClientID))
                        {
                            // The index must be above 0, so "CLEARFILTER" at the very start of the
                            // target does not count.
                            if (sEventtarget2.IndexOf("CLEARFILTER") > 0)
                            {
                                // Clear filter:
                                InvalidateFavorite();
                                ClearFilter(false);
                                if (hdnCaseDocumentDropDownSelKey != null)
                                {
                                    hdnCaseDocumentDropDownSelKey.Value = string.Empty;
                                }
                            }
                            // Process sorting
                            int relTypePos = sEventtarget.IndexOf("HEADER_");
                            if (relTypePos >= 0)
                            {
                                string sColumnName = sEventtarget.Substring(relTypePos + "HEADER_".Length);
                                if (sColumnName.Length > 0)
                                {
                                    sColumnName = DornenoGlobal.TranslateItemField(sColumnName);
                                    // In case of descending sort, field name will end with '_DESC':
                                    if (sColumnName.EndsWith("_DESC"))
                                    {
                                        // Only the "_DESC" at the end of the name is removed.
                                        sColumnName = sColumnName.Substring(0, sColumnName.Length - "_DESC".Length);
                                        SortColumn = sColumnName;
                                        SortDescending = true;
                                    }
                                    else if (IsFirstSortColumn(sColumnName))
                                    {
                                        // Find reverse order criterion:
                                        SortDescending = !SortDescending;
                                    }
                                    else
                                    {
                                        SortColumn = sColumnName;
                                    }
                                    // Kept so SetBookItemDataSet can build the order from it when
                                    // m_dic has no order yet.
                                    m_sHeaderColumnClicked = sColumnName;
                                    return true;
                                }
                            }
                            if (String.Compare(sEventtarget, btnRefresh.ClientID, true) == 0)
                            {
                                // A refresh argument such as "cols$flag=1" carries the filter bar
                                // flag after the "$": the text after "=" sets ShowFilterBar, is
                                // saved as a user variable and clears the filter, and the part
                                // before the "$" is passed to SaveColumnOrder. Without an "=" the
                                // index fails and the outer catch traces it.
                                if (sEventArg.IndexOf("$") > 0)
                                {
                                    var splittedEventArg = sEventArg.Split('$');
                                    if (splittedEventArg != null)
                                    {
                                        if (splittedEventArg.Length > 1)
                                        {
                                            var splittedEventArgValue = splittedEventArg[1].Split('=')[1];
                                            ShowFilterBar = DornenoGlobal.ConvertNullToBool(splittedEventArgValue);
                                            m_App.User.SetUserVar("AdvanceSearchOption_" + BookKey, splittedEventArgValue);
                                            ClearFilter(false);
                                        }
                                        sEventArg = splittedEventArg[0];
                                    }
                                }
                                SaveColumnOrder(sEventArg);
                            }
                            if (IsPostBack)
                            {
                                DornenoRoles.ProcessPagePostback(ClientID, BookKey, ItemType);
                                EditFormControls.DornenoFolderTabs.ProcessPagePostback(ClientID, BookKey);
                            }

                            // Only a target exactly equal to this control's id, not just
                            // containing it, raises the Postback event below.
                            if (string.Compare(sEventtarget2, strClientID) == 0)
                            {
                                bReturnValue = true;
                            }
                        }
                    }
                }
                if (bReturnValue & Postback != null)
                {
                    Postback(this, sEventArg);
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }
            return false;
        }

        /// <summary>
        /// Retains link roles value on post back
        /// </summary>
        /// <param name="xdLinkRoleXml"></param>
        private void RetainAddessRoleValueOnPostBack(XmlDocument xdLinkRoleXml)
        {
            try
            {
                //Retain linkrole on post back
                if (!string.IsNullOrEmpty(hidLinkRole.Value))
                {
                    XmlDocument xdDoc = new XmlDocument();
                    // Without a resolver, external references in the posted XML are not loaded.
                    xdDoc.XmlResolver = null;
                    xdDoc.LoadXml(hidLinkRole.Value);
                    XmlNodeList lstHiddenFieldLinkRole = xdDoc.DocumentElement.ChildNodes;
                    bool bIsAppendable;
                    XmlNodeList lstXmlDocLinkRole = xdLinkRoleXml.DocumentElement.ChildNodes;
                    foreach (XmlNode node in lstHiddenFieldLinkRole)
                    {
                        bIsAppendable = true;
                        foreach (XmlNode itemNode in lstXmlDocLinkRole)
                        {
                            if (!string.IsNullOrEmpty(itemNode.Attributes["relatedkey"].Value) && string.Compare(node.Attributes["relatedkey"].Value, itemNode.Attributes["relatedkey"].Value, true) == 0)
                            {
                                bIsAppendable = false;
                                break;
                            }
                        }

                        if (bIsAppendable && !string.IsNullOrEmpty(node.Attributes["relatedkey"].Value))
                        {
                            xdLinkRoleXml.DocumentElement.AppendChild(xdLinkRoleXml.ImportNode(node, true));
                        }
                    }
                }
                if (xdLinkRoleXml != null)
                {
                    // The hidden field is rebuilt from the outer XML of the root ITEMS element, so
                    // it holds the merged roles for the next postback.
                    hidLinkRole.Value = string.Empty;
                    foreach (XmlNode itemRole in xdLinkRoleXml.SelectNodes("/ITEMS"))
                    {
                        hidLinkRole.Value += itemRole.OuterXml;
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }
        }
    }
}
