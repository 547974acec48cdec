using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Microsoft.Security.Application;
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for SelectTableValue.
    /// </summary>
    public class SelectTableValue : DornenoBasePage
    {
        #region Controls ID's

        protected HtmlForm SelectTableValueForm;
        protected DornenoScriptManager smEditForm;
        protected Dorneno.TorraDex.DornenoBookTable tlbMultiLevelTable;

        #endregion

        #region Class variables

        private string m_sTableContainerKey = string.Empty;
        private string m_sTargetItemKey = string.Empty;
        private string m_sTargetField = string.Empty;
        private string m_sTargetFrame = string.Empty;
        private string m_sOpenerItem = string.Empty;
        private string m_sExclusiveItemKey = string.Empty;
        private string m_sRights = string.Empty;

        #endregion
        #region Event Handlers

        protected void Page_Init(Object sender, EventArgs e)
        {
            // Format js resources
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");

            // Each parameter is sanitized as an HTML fragment before it is stored or written into
            // a script.
            this.m_sTableContainerKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
            this.m_sTargetItemKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["TRG"]);
            this.m_sTargetField = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["TRGFLD"]);
            this.m_sTargetFrame = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["FROMFRAME"]);
            this.m_sOpenerItem = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["OPENERITEM"]);
            this.m_sExclusiveItemKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["EXCLUSIVEITEMKEY"]);
            this.m_sRights = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["RIGHTS"]);

            if (!string.IsNullOrEmpty(this.m_sTableContainerKey))
            {
                // The target field doubles as a mode switch. The comparison ignores case, so
                // dosubbooksearch also selects the book search.
                if (String.Compare("DOSUBBOOKSEARCH", this.m_sTargetField, true) == 0)
                {
                    this.tlbMultiLevelTable.HierarchyFilterBook = true;
                    this.tlbMultiLevelTable.BookKey = this.m_sTableContainerKey;
                    this.tlbMultiLevelTable.ButtonBar.ClearButtons();
                    this.tlbMultiLevelTable.SelectedItemFromHierarchicalBook = this.m_sOpenerItem;
                    this.tlbMultiLevelTable.SelectedExclusiveItemKey = this.m_sExclusiveItemKey;
                    // The frame name is passed as a third argument to SubmitBookSearch only when
                    // FROMFRAME is LIST, ignoring case. The container-key test repeats the outer
                    // one and is always true here.
                    if (!string.IsNullOrEmpty(this.m_sTableContainerKey) && String.Compare("LIST", this.m_sTargetFrame, true) == 0)    // Result frame displays list;
                    {
                        // select item from list will add it to the hiertableand call the callhandler to load bookmarks from hier
                        this.tlbMultiLevelTable.OnRowClick = "SubmitBookSearch(%2,%1," + DornenoGlobal.JSEncodeQuoted(this.m_sTargetFrame) + ");";
                    }
                    else
                    {
                        this.tlbMultiLevelTable.OnRowClick = "SubmitBookSearch(%2,%1);";
                    }
                    // When RIGHTS is non-empty and matches the pipe list of C, A and D, the table
                    // requires right C. Any other case requires R.
                    if (!string.IsNullOrEmpty(this.m_sRights) && DornenoGlobal.ValueInPipeSeparatedList("|C|A|D|", this.m_sRights, false))
                    {
                        this.tlbMultiLevelTable.RequiredRight = "C";
                    }
                    else
                    {
                        this.tlbMultiLevelTable.RequiredRight = "R";
                    }

                    // The Cancel button runs client script that notifies the parent frame and
                    // returns false. In Internet Explorer with the Sys library loaded, it also
                    // sets Sys.UI.DomElement.getLocation to the page's getLocation.
                    this.tlbMultiLevelTable.ButtonBar.AddButton(this.DornenoApp.LoadString("EDITFORMBUTTON_CANCEL"), "CANCEL", "images/editform/btn_cancel.gif", false, string.Empty, "{parent.onSelectionCancel();if (IsIEBrowser() && (typeof Sys != 'undefined')) Sys.UI.DomElement.getLocation = getLocation;return false;}", true, false);
                    this.tlbMultiLevelTable.ButtonBar.Visible = true;
                    // Throws if the SydaFen resource key SubBookSearch is missing, because
                    // ToString is called on the result.
                    this.tlbMultiLevelTable.Title = this.GetGlobalResourceObject("SydaFen", "SubBookSearch").ToString();
                    // The filter is cleared only on the first request, so filters the user sets
                    // afterwards are not cleared on postbacks.
                    if (!this.IsPostBack)
                    {
                        this.tlbMultiLevelTable.ClearFilter(false); // FBV 15071 mimic behavior in non-hierarchical search and do not copy the property from the search-user-preferences
                    }
                }
                else
                {
                    this.tlbMultiLevelTable.OnRowClick = "SubmitTableValue(%2, " + DornenoGlobal.JSEncodeQuoted(this.m_sTargetField) + ");";
                    // The level count is appended to the key: container K with 3 levels gives
                    // BookKey K|3. The same count is fetched again in Page_PreRender.
                    int iTableLevels = this.DornenoApp.Item.GetTableLevels(this.m_sTableContainerKey).Length;
                    this.tlbMultiLevelTable.BookKey = this.m_sTableContainerKey + "|" + iTableLevels.ToString();
                    this.tlbMultiLevelTable.ItemType = "TABLECON";
                    this.tlbMultiLevelTable.MaxRows = this.DornenoApp.User.ListPageSize;
                    this.tlbMultiLevelTable.ButtonBar.ClearButtons();
                    this.tlbMultiLevelTable.ButtonBar.AddButton(this.DornenoApp.LoadString("EDITFORMBUTTON_CANCEL"), "CANCEL", "images/editform/btn_cancel.gif", false, string.Empty, "{parent.onSelectionCancel();if (IsIEBrowser() && (typeof Sys != 'undefined')) Sys.UI.DomElement.getLocation = getLocation;return false;}", true, false);
                    this.tlbMultiLevelTable.ButtonBar.Visible = true;
                    this.tlbMultiLevelTable.AddFilterField("BOL1", "='0' OR IS NULL", false);  // Only show child-records
                    // With no levels, the SEQUENCE and SUBJECT1 columns stay visible.
                    if (iTableLevels > 0)
                    {
                        this.tlbMultiLevelTable.HideListFields = "|SEQUENCE|SUBJECT1|";   // set sequence empty
                    }
                }
            }
        }


        /// <summary>
        /// This is skipped in book search mode and when no container key was given. Otherwise the
        /// sort is rebuilt on every request.
        /// </summary>
        protected void Page_PreRender(Object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.m_sTableContainerKey) && String.Compare("DOSUBBOOKSEARCH", this.m_sTargetField, true) != 0)   //not if the listframe is set for subboksearch
            {
                string sSortColumnString = this.tlbMultiLevelTable.FirstSortColumn;
                // A first sort column that is not a TEXT column is dropped, so the sort then
                // consists of the level text columns only.
                if (!sSortColumnString.StartsWith("TEXT")) sSortColumnString = string.Empty;

                int iTableLevels = this.DornenoApp.Item.GetTableLevels(this.m_sTableContainerKey).Length;
                // Example with 3 levels, assuming IsFirstSortColumn matches only the current first
                // column. A first sort of TEXT2 gives TEXT2, TEXT1, TEXT3. A first sort of
                // SUBJECT1 gives TEXT1, TEXT2, TEXT3.
                for (int iCurrentSortColumn = 1; iCurrentSortColumn <= iTableLevels; iCurrentSortColumn++)
                {
                    string sSortColumn = "TEXT" + iCurrentSortColumn.ToString();
                    if (!this.tlbMultiLevelTable.IsFirstSortColumn(sSortColumn))
                    {
                        if (sSortColumnString.Length > 0) sSortColumnString += ", ";
                        sSortColumnString += sSortColumn;
                    }
                }
                this.tlbMultiLevelTable.SortColumn = sSortColumnString;
            }
        }
        #endregion
    }
}
