/*
 * Builds the cells of a book list data row, plus a few helpers for list state, in the partial
 * DornenoBookTable control. Each cell builder takes a DataRow, which may be null and then gives an
 * empty or placeholder cell, and a row id that is added to the generated control IDs. Most
 * builders catch every exception, trace it and return the cell built so far. Some fields carry
 * values from row to row during a render: the distinct open-file main item keys and the cached
 * parent key and book titles. Other helpers fill the row-click script, compute browse positions,
 * reset filters and quote XPath values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Diagnostics;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using Dorneno.Utils.JoinNow;

#region Partial Class DornenoBookTable

namespace Dorneno.TorraDex {
    /// <summary>
    /// Controls the DornenoPublicBook control; shows a list of records
    /// for the currently selected book
    /// </summary>
    public partial class DornenoBookTable : System.Web.UI.UserControl {

        /// <summary>
        /// Builds the open-file icon cell for a row. A null row, or a CONTAINER row outside the
        /// related documents list, is replaced at the end by an empty cell with the ID "OPENFILE_"
        /// plus the row id and the button cell width, not the open-file width.
        /// </summary>
        private HtmlTableCell GetHtmlOpenFileCell(DataRow dr, string sRowId) {
            HtmlTableCell thtTemp = new HtmlTableCell();
            try {
                bool bShowEmptyCell = true;
                if( dr != null ) {
                    string sItemTypeKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim( dr[ "ITEMTYPE_KEY" ] );
                    // Containers get no open-file icon, except in the related documents list.
                    if( string.Compare( sItemTypeKey, "CONTAINER", true ) != 0 || IsRelatedDocumentsList ) {
                        HtmlGenericControl hgcOuterDiv = new HtmlGenericControl( "div" );
                        HtmlImage himOpenFile = new HtmlImage();
                        string sValue = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim( dr[ "ITEM_KEY" ] );

                        // Keeps the row's own type for the icon unless a related item is found
                        // below, so the icon matches the item that is actually opened.
                        string sOriginalItemTypeKey = sItemTypeKey;
                        string sRelatedKey = null;
                        // Workflows and activities open their main item.
                        switch( sItemTypeKey )
                        {
                            case "WORKFLOWLINKINSTANCE":
                                // A workflow link instance opens its workflow's main item, and the
                                // helper reads that item's key from the row.
                                sRelatedKey = DornenoApp.WorkFlow.AppWorkFlow.GetWorkflowMainItemKeyFromDataRow( m_App, dr );
                                break;
                            case "ACTIVITY":
                                // An activity opens its parent item, taken from the IT_PARENT_KEY
                                // column.
                                sRelatedKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr[ "IT_PARENT_KEY" ]);
                                break;
                        }
                        if (sRelatedKey == null) {
                            sRelatedKey = sValue;
                        }
                        else {
                            sOriginalItemTypeKey = m_App.Item.GetItemType(sRelatedKey);
                        }

                        // The icon URL comes from the type of the item that will be opened, not
                        // the type of the listed row.
                        himOpenFile.Src = GetOpenFileIconUrl( sOriginalItemTypeKey, 1 );
                        // The type attribute is "list" when the icon URL contains the
                        // images/list_file_ path and "custom" for any other URL; it is written out
                        // for the page's script.
                        if (himOpenFile.Src.IndexOf("images/list_file_") > -1) {
                            himOpenFile.Attributes["type"] = "list";
                        }
                        else {
                            himOpenFile.Attributes["type"] = "custom";
                        }
                        himOpenFile.Attributes[ "title" ] = m_App.LoadString( "PENDINGITEMLIST_ENABLEFILELINK_TOOLTIP" );
                        himOpenFile.Border = 0;
                        // The ID is unique per row, while the name below is built from the related
                        // key. Rows that open the same main item therefore share the name "OFI_"
                        // plus that key.
                        himOpenFile.ID = "OPENFILE_" + sRowId;
                        himOpenFile.Attributes["name"] = "OFI_" + sRelatedKey;

                        HtmlAnchor htaOpenFile = new HtmlAnchor();
                        // Tablets fire the open-file script on a tap and desktops fire it on
                        // hover. In both cases the related key is placed inside the single-quoted
                        // script argument.
                        string eventName = m_bIsTabletApp ? "onclick" : "onmouseover";                            
                        htaOpenFile.Attributes.Add( eventName, string.Format( "return GetListRowOpenFileScript(this,event,'{0}');", sRelatedKey ) );

                        // Records each distinct main item key once, in order of first appearance,
                        // and creates the list on the first call. For example, rows whose keys are
                        // A, B, A leave the list as [A, B].
                        bool bNewKey = true;
                        if( m_lsOpenFileMainItemKeys == null ) {
                            m_lsOpenFileMainItemKeys = new List<string>();
                        } else {
                            bNewKey = !m_lsOpenFileMainItemKeys.Contains( sRelatedKey );
                        }
                        if( bNewKey ) {
                            m_lsOpenFileMainItemKeys.Add( sRelatedKey );
                        }

                        htaOpenFile.Controls.Add( himOpenFile );
                        hgcOuterDiv.Controls.Add( htaOpenFile );
                        // The inner div always gets the open-file width. The cell itself is only
                        // sized when NonScrollingHeader is set.
                        hgcOuterDiv.Style[ HtmlTextWriterStyle.Width ] = OPENFILECELLWIDTH;

                        if (NonScrollingHeader) {
                            thtTemp.Style[ HtmlTextWriterStyle.Width ] = OPENFILECELLWIDTH;
                        }
                        thtTemp.Controls.Add( hgcOuterDiv );

                        // Clearing the flag keeps the finished icon cell from being replaced by
                        // the empty cell below.
                        bShowEmptyCell = false;
                    }
                }
                if( bShowEmptyCell ) {
                    thtTemp = GetHtmlEmptyCell( "OPENFILE_" + sRowId, "td", BUTTONCELLWIDTH );
                }
            } catch( Exception exc ) {
                // On an exception the cell built so far is returned. It may be empty or only
                // partly filled.
                System.Diagnostics.Trace.WriteLine( exc );
            }
            return thtTemp;
        }
        /// <summary>
        /// Adds a table cell with a checkbox to the specified htmlrow
        /// </summary>
        private HtmlTableCell GetHtmlCheckboxCell(DataRow dr, string sRowId, ref HtmlTableRow htrDataRow) {
            // Builds the row's checkbox cell. Whether the box is enabled depends on the list's
            // ItemType, the row's columns and the current user. A null row still returns a cell
            // carrying the TDCB_ ID, but with no checkbox inside.
            HtmlTableCell htcCheckbox = new HtmlTableCell();
            HtmlInputCheckBox hicbRow = new HtmlInputCheckBox();
            // Stays empty unless a workflow row outside the link screen has a BOL7 value. In that
            // case the checkbox ID becomes that value, then "_CHK_", then the row id.
            string sID = string.Empty;

            try
            {
                htcCheckbox.ID = "TDCB_" + sRowId;

                if (dr != null) {
                    App appCurrent = null;
                    bool bEnableCheckbox = true;

                    // Wrapping the type in pipes forces a whole-name match. For example, an
                    // ItemType of "WORKFLOW" searches for "|WORKFLOW|", which is not in the list.
                    if ("|WORKFLOWINSTANCE|WORKFLOWLINKINSTANCE|".IndexOf("|" + ItemType + "|") >= 0) {
                        // A row whose PROCESSED flag is set always gets a disabled checkbox.
                        bEnableCheckbox = !Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(dr["PROCESSED"]);

                        if (!ShowInLinkScreen) {
                            // When NUM1 is 1, the row is disabled if ITEMTYPE_KEY2 is exactly
                            // WORKFLOWINSTANCE (a case-sensitive comparison). For any other
                            // ITEMTYPE_KEY2, it is disabled if BOL1 is true.
                            if (bEnableCheckbox && Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(dr["NUM1"]) == 1) {
                                if (string.Compare(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]), "WORKFLOWINSTANCE") == 0) {
                                    bEnableCheckbox = false;
                                } else {
                                    if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(dr["BOL1"])) {
                                        bEnableCheckbox = false;
                                    }
                                }
                            }

                            if (bEnableCheckbox) {
                                appCurrent = m_App;
                                // The rights check is skipped only when BookKey equals
                                // "AB_ACTIVE_" plus the user's 18-character key, compared without
                                // case. Otherwise the item is loaded again and its display context
                                // is set before MayEdit and CanHandleActivity are read.
                                if (string.Compare("AB_ACTIVE_" + appCurrent.User.UserKey18, BookKey, true) != 0) {
                                    // Get item (this item e.g. 'valid activity' could be aborted by any other user)
                                    var wflItem = (IGaltaNiaWFLinkInstance)GaltaNia.GaltaNia.GetIGaltaNiaFromKey(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), appCurrent);
                                    wflItem.DisplayContext["ParentKey"] = MenuKey;
                                    wflItem.DisplayContext["ShownInListBody"] = ShownInListBody;
                                    bEnableCheckbox = wflItem.Rights.MayEdit && wflItem.CanHandleActivity(appCurrent.User.UserName);
                                }
                            }

                            if (bEnableCheckbox) {
                                // Check if masterdoc "status approved" allows to action on the checkbox
                                bEnableCheckbox = !m_App.Item.DecisionMakingAction(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]));
                            }

                            // BOL7 supplies the optional ID prefix described at sID.
                            sID = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["BOL7"]);
                            if (sID.Length > 0) {
                                sID += "_";
                            }
                        }
                    } else if (string.Compare("ACTIVITY", ItemType) == 0) {

                        // Do not show the checkbox for completed activities
                        if (!dr.IsNull("DATE2")) {
                            // A non-null DATE2 disables the checkbox for activities.
                            bEnableCheckbox = false;
                        }

                        appCurrent = m_App;
                        DornenoUser user = appCurrent.User;

                        // The assignment check runs only for users who are not admins and whose
                        // checkbox is still enabled.
                        if (bEnableCheckbox && !user.IsAdminUser(false)) {
                            // Do not show the checkbox for activities not assigned to the currently logged in user
                            string sAssInternalName = user.UserNameFromItemKey(user.ItemKeyFromFullName(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["TEXT8"])));

                            // When the TEXT8 full name does not resolve to a user name, the
                            // checkbox stays enabled. Otherwise the assignee must be the current
                            // user (compared without case) or someone the user is a delegate for.
                            if (sAssInternalName.Length > 0) {
                                bEnableCheckbox = (string.Compare(sAssInternalName, user.UserName, true) == 0 || user.IsDelegateFor(sAssInternalName));
                            }
                        }
                    }

                    // Rows that fail the checks still show a checkbox, only disabled, so every
                    // data row has one.
                    hicbRow.Disabled = !bEnableCheckbox;
                    hicbRow.ID = sID + "CHK_" + sRowId;

                    // The click script toggles the row between its normal class and the checked
                    // class. When RememberCheckboxes is set, uncheckBox is appended with the
                    // hidden field's client ID.
                    string sOnClickAttrib = "rowCheckboxClick(this,this.checked,'decosbooktablerowD53','decosbooktablerowD53 decosbooktablechecked');";
                    if (RememberCheckboxes) {
                        sOnClickAttrib += string.Format("uncheckBox(this, this.checked, '{0}')", hidUnchecked.ClientID);
                        // Both sides are wrapped in pipes so only whole row ids match. For
                        // example, row id "12" is not found in "112|5", because "|112|5|" does not
                        // contain "|12|".
                        if (!string.IsNullOrEmpty(m_sCheckedItemKeys) && ("|" + m_sCheckedItemKeys + "|").Contains("|" + sRowId + "|")) {
                            hicbRow.Checked = true;
                        }
                    }
                    hicbRow.Attributes.Add("onclick", sOnClickAttrib);

                    // On tablets the cell gets its own class and, for enabled rows only, a
                    // touchstart handler on the cell itself. The explicit cell width and padding
                    // apply only on desktops with NonScrollingHeader.
                    if (m_bIsTabletApp) {
                        htcCheckbox.Attributes[ "class" ] = "decosbooktablecheckboxcell";
                        if (bEnableCheckbox) {
                            htcCheckbox.Attributes.Add( "ontouchstart", "return DornenoBookTableCellClickCheckbox(event,'decosbooktablerowD53','decosbooktablerowD53 decosbooktablechecked');" );
                        }
                    } else if (NonScrollingHeader) {
                        htcCheckbox.Style[ HtmlTextWriterStyle.Width ] = BUTTONCELLWIDTH;
                        htcCheckbox.Style[ HtmlTextWriterStyle.PaddingRight ] = "0px";
                    }
                    hicbRow.Attributes.Add("class", "DornenoBookTableCheckbox");
                    htcCheckbox.Style[HtmlTextWriterStyle.TextAlign] = "center";
                    // Destruction lists pre-check rows whose RELTYPE_KEY is SELECTED, but only
                    // when the box was not already checked from remembered keys. Such rows also
                    // have their class replaced by the checked class.
                    if (!hicbRow.Checked) {
                        bool bBlnCheck = false;
                        if (string.Compare(ItemRelType, "DESTRUCTIONLIST", true) == 0) {
                            bBlnCheck = string.Compare(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["RELTYPE_KEY"]), "SELECTED", true) == 0;
                        }
                        hicbRow.Checked = bBlnCheck;
                        if (bBlnCheck) {
                            htrDataRow.Attributes.Remove("class");
                            htrDataRow.Attributes.Add("class", "decosbooktablechecked");
                        }
                    }

                    htcCheckbox.Controls.Add(hicbRow);

                    // Activity and workflow lists outside the link screen and outside menus
                    // starting with "AB_" left-align the cell and may add an hourglass icon.
                    if ("|ACTIVITY|WORKFLOWINSTANCE|WORKFLOWLINKINSTANCE|".IndexOf("|" + ItemType + "|") >= 0 && !ShowInLinkScreen && !MenuKey.StartsWith("AB_")) {
                        htcCheckbox.Align = "left";
                        htcCheckbox.VAlign = "middle";
                        htcCheckbox.Style[HtmlTextWriterStyle.TextAlign] = "left";

                        bool bFireAll;
                        switch (ItemType.ToUpper()) {
                            case "ACTIVITY":
                                // An activity shows the hourglass while it is open (DATE2 null)
                                // and BOL1 is set. WORKFLOWINSTANCE falls to the default case and
                                // never shows it.
                                bFireAll = dr.IsNull("DATE2") && Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(dr["BOL1"]);
                                break;
                            case "WORKFLOWLINKINSTANCE":
                                // appCurrent is only assigned on some of the branches above, so it
                                // falls back to m_App here.
                                if (appCurrent == null) {
                                    appCurrent = m_App;
                                }
                                // A workflow link row shows the hourglass when its MARK status
                                // translates to WATCH.
                                bFireAll = string.Compare(appCurrent.WorkFlow.TranslateStatus(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["MARK"])), "WATCH") == 0;
                                break;
                            default:
                                bFireAll = false;
                                break;
                        }

                        if (bFireAll) {
                            HtmlImage himHourGlass = new HtmlImage();
                            himHourGlass.Src = "images/hourglass.gif";
                            himHourGlass.Alt = string.Empty;
                            himHourGlass.Border = 0;
                            himHourGlass.Align = "middle";

                            if (appCurrent == null) {
                                appCurrent = m_App;
                            }
                            himHourGlass.Attributes.Add("title", appCurrent.LoadString("ACTIVITY_WAIT"));
                            // NoWrap keeps the checkbox and the hourglass on one line.
                            htcCheckbox.NoWrap = true;
                            htcCheckbox.Controls.Add(himHourGlass);
                        }
                    }
                }
            }
            catch( Exception exc ) {
                // Any exception, for example a missing column on a row, is traced and the cell is
                // returned as built up to that point.
                System.Diagnostics.Trace.WriteLine( exc );
            }
            return htcCheckbox;
        }
        /// <summary>
        /// Constructs the first cell of every row, containing a sign that indicates the currently selected
        /// record.
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private void GetHtmlCurrentRecordCell(DataRow dr, string sRowId, HtmlTableRow htrDataRow ) {
            // Despite its name, this returns nothing and appends zero, one or two cells straight
            // to the row. The first is a placeholder when the header does not scroll, the actions
            // dropdown is shown and open-file is off. The second is a spacer when a filter is
            // active outside automatic merge items.
            try {
                if ( NonScrollingHeader && ShowActionsDropdown && !ShowOpenFile ) {
                    HtmlTableCell htcTemp = new HtmlTableCell();
                    htcTemp.Style.Add( HtmlTextWriterStyle.VerticalAlign, "middle" );
                    // Tablets use a fixed 10px width for this placeholder, and other clients use
                    // the open-file cell width.
                    string sCellWidth = m_bIsTabletApp ? "10px" : OPENFILECELLWIDTH;
                    htcTemp.Style[ HtmlTextWriterStyle.Width ] = sCellWidth;
                    HtmlGenericControl hgcOuterDiv = new HtmlGenericControl( "div" );
                    hgcOuterDiv.Style[ HtmlTextWriterStyle.Width ] = sCellWidth;
                    // The item-type image is only shown in JoinNow mode, when the data set's first
                    // table has rows.
                    if( DisplayMode == ListDisplayMode.JoinNow && m_dsData != null && m_dsData.Tables.Count > 0 && m_dsData.Tables[ 0 ].Rows.Count > 0 ) {
                        // Center icon
                        hgcOuterDiv.Style[ HtmlTextWriterStyle.TextAlign ] = "center";
                        if( string.Compare( m_sItemType, "WORKFLOWLINKINSTANCE", true ) == 0 ) {
                            string sUrl = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim( dr[ "URL" ] );
                            if( sUrl.Length > 0 ) {
                                // For workflow link lists, the icon shows the type of the item
                                // named in the row's URL column. An empty URL leaves the div
                                // empty.
                                hgcOuterDiv.Controls.Add( GetItemImage( m_App.Item.GetItemType( sUrl ), false ) );
                            }
                        }
                    }
                    htcTemp.Controls.Add( hgcOuterDiv );
                    htrDataRow.Cells.Add( htcTemp );
                }

                if ( FilterActive && !IsAutomaticMergeItem ) {
                    HtmlTableCell htcTemp = new HtmlTableCell();
                    htcTemp.Style.Add( HtmlTextWriterStyle.VerticalAlign, "middle" );
                    htcTemp.Style[ HtmlTextWriterStyle.Width ] = FilterActive ? BUTTONCELLWIDTH : CURRENTRECORDCELLWIDTH;
                    htcTemp.Style[ HtmlTextWriterStyle.PaddingRight ] = "0px";
                    HtmlGenericControl hgcOuterDiv = new HtmlGenericControl( "div" );
                    hgcOuterDiv.Style[ HtmlTextWriterStyle.Width ] = FilterActive ? BUTTONCELLWIDTH : CURRENTRECORDCELLWIDTH;
                    htcTemp.Controls.Add( hgcOuterDiv );
                    htrDataRow.Cells.Add( htcTemp );
                }

            }
            catch( Exception exc ) {
                System.Diagnostics.Trace.WriteLine( exc );
            }
        }
        /// <summary>
        /// Creates the extra item relation cell containing the itemrel extension icon.
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="sRowId"></param>
        /// <returns></returns>
        private HtmlTableCell GetHtmlExtraItemRelCell(DataRow dr, string sRowId) {
            // Builds the item-relation extension cell. A null row yields only an empty div of
            // button width.
            HtmlTableCell thtTemp = new HtmlTableCell();
            string sExtensionKey = string.Empty;
            string sURL = string.Empty;

            try {
                HtmlGenericControl hgcOuterDiv = new HtmlGenericControl( "div" );
                if( dr != null ) {
                    HtmlAnchor hanTemp = new HtmlAnchor();
                    HtmlImage himRelExt = new HtmlImage();

                    // Both columns are optional, so lists without relation columns get empty
                    // values instead of an exception.
                    if( dr.Table.Columns.Contains( "ITEMREL_EXTENSION_KEY" ) ) {
                        sExtensionKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim( dr[ "ITEMREL_EXTENSION_KEY" ] );
                    }
                    if( dr.Table.Columns.Contains( "ITEMREL_KEY" ) ) {
                        sURL = "item.aspx?ITEMRELKEY=" + Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim( dr[ "ITEMREL_KEY" ] );
                    }

                    // An existing extension gets the view icon. Otherwise the create icon is used
                    // and "&WINDOW=NewWindow" is appended; without an ITEMREL_KEY column the URL
                    // is only that suffix.
                    if( sExtensionKey.Length > 0 ) {
                        himRelExt.Src = "~/images/viewrelext.gif";
                        hanTemp.Title = m_App.LoadString( "VIEW_ITEMREL_EXTENSION" );
                    } else {
                        himRelExt.Src = "~/images/addrelext.gif";
                        hanTemp.Title = m_App.LoadString( "CREATE_ITEMREL_EXTENSION" );
                        // For creating a new extension use NewWindow for opening
                        sURL += "&WINDOW=NewWindow";
                    }

                    // The click opens the URL in a popup through showpopup. The URL is JS-encoded
                    // and quoted, and the trailing "return false" stops the browser from following
                    // the anchor.
                    hanTemp.Attributes.Add( "onclick",
                      "javascript:showpopup(" +
                      Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted( sURL ) +
                      ", 'blank', " +
                      "2/3 , 2/3 , " +
                      "'scrolling=auto' , true);return false;" );
                    himRelExt.Border = 0;
                    // A per-row ID keeps the icons distinct in the page.
                    himRelExt.ID = "RELEXT_" + sRowId;

                    hanTemp.Controls.Add( himRelExt );
                    hgcOuterDiv.Controls.Add( hanTemp );
                }
                hgcOuterDiv.Style[ HtmlTextWriterStyle.Width ] = BUTTONCELLWIDTH;
                if( NonScrollingHeader ) {
                    thtTemp.Style[ HtmlTextWriterStyle.Width ] = BUTTONCELLWIDTH;
                    thtTemp.Style[ HtmlTextWriterStyle.PaddingRight ] = "0px";
                }
                thtTemp.Controls.Add( hgcOuterDiv );
            } catch( Exception exc ) {
                System.Diagnostics.Trace.WriteLine( exc );
            }
            return thtTemp;

        }

        /// <summary>
        /// Adds the parent book name/logo in Public_WebBasedDashboard.aspx
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="sCellId">New cell id(where content to be added)</param>
        /// <returns></returns>
        private HtmlTableCell GetHtmlHierarchyPathCell(DataRow dr, string sCellId)
        {
            // Builds a hierarchy path cell. Cell ids starting with "HP_" show the parent book
            // title and ids starting with "HFP_" show the folder's book title.
            string sWidth;

            if (ShowHierarchicalBookDropDown)
            {
                // With the hierarchical dropdown the width comes from its "F_HC" setting.
                // Otherwise IE6 and IE7 get 18px and other browsers 13px.
                sWidth = GetHierachicalBookDropDownWidth("F_HC");
            }
            else
            {
                sWidth = Common.BrowserTypeStartsWith("ie6|ie7") ? "18px" : "13px";
            }

            string sPath = null;
            // Without the hierarchical dropdown, a row, or an IT_PARENT_KEY column, sPath stays
            // null and the cell gets no text.
            if (ShowHierarchicalBookDropDown && dr != null && dr.Table.Columns.Contains("IT_PARENT_KEY"))
            {
                string sCurrentRowParentKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["IT_PARENT_KEY"]);
                // The book title is cached per parent key, so consecutive rows with the same parent
                // skip the lookup. This only helps when rows arrive grouped by parent.
                if (string.Compare(sCurrentRowParentKey, m_sRowItParentKey) != 0)
                {
                    m_sRowItParentKey = sCurrentRowParentKey;
                    // An empty parent key caches an empty title without a lookup.
                    m_sRowBookTitle = string.IsNullOrEmpty(sCurrentRowParentKey) ? string.Empty : m_App.Item.BookName(sCurrentRowParentKey);
                }

                // The folder title depends on the row's item, so it is looked up for each folder cell.
                if (m_dhbFolderDropDowns != null && sCellId.StartsWith("HFP_"))
                {
                    // The folder title is recomputed only when m_dhbFolderDropDowns exists.
                    // Otherwise the field keeps whatever value it had.
                    m_sRowFolderBookTitle = string.Empty;
                    if (!string.IsNullOrEmpty(m_sRowItParentKey))
                    {
                        // Finds the book the row's item is joined to through the FOLDER/FOLDERDOC1
                        // relation. The title shown is the name of that book's parent.
                        string sJoinBookKey = m_App.Item.GetRelParentKey(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), "FOLDER", "FOLDERDOC1");
                        if (!string.IsNullOrEmpty(sJoinBookKey))
                        {
                            m_sRowFolderBookTitle = m_App.Item.BookName(m_App.Item.GetItemParent(sJoinBookKey));
                        }
                    }
                }
                if (sCellId.StartsWith("HP_"))
                {
                    sPath = m_sRowBookTitle;
                }
                else if (sCellId.StartsWith("HFP_"))
                {
                    sPath = m_sRowFolderBookTitle;
                }
            }
            // Other prefixes also get a cell of the computed width, but with a null path.
            return GetHtmlTableCell(sCellId, "td", sWidth, sPath);
        }
        #region row functions unchanged in DornenoHkBookTable

        /// <summary>
        /// Cuts text to the field's list display width. For example, a width of 10 turns "Annual
        /// report" into "Annual rep". sText must not be null, because Length is read at once.
        /// </summary>
        private string TruncateTableText(string sText, DornenoField dfListField) {
            if( sText.Length > dfListField.DisplayWidthList ) {
                sText = sText.Substring( 0, dfListField.DisplayWidthList );
            }
            return sText;
        }

        private string ParseRowClickFunction(string sEventParamValue, string sItemKeyOrUrl, int iRow) {
            // Passes no row, so decision-making detection and the %MARK% replacement are both
            // skipped.
            return ParseRowClickFunction( sEventParamValue, sItemKeyOrUrl, iRow, null );
        }

        /// <summary>
        /// Fills the OnRowClick template. %1 is the event parameter, %2 the JS-encoded key or URL,
        /// %3 the browse position as an integer, and %4 "true" or "false" for decision making.
        /// </summary>
        private string ParseRowClickFunction(string sEventParamValue, string sItemKeyOrUrl, int iRow, DataRow drItem) {
            string sRowClickFunction = OnRowClick;
            bool bIsDesicionMaking = false;

            // A decision opened from the dashboard goes via the pending item detail screen;
            // this order should then be a decision order.
            bool bIsDecisionMakingBySearch = ( string.Compare( CommonShared.AspxPageName, "Dashboard.aspx", true ) == 0 && sItemKeyOrUrl.IndexOf( "DornenoPendingItem.aspx" ) > -1 );
            // Only for decision making background actions
            if( m_App.Config.DecisionMakingEnabled && drItem != null && ( this.PendingItemsList | bIsDecisionMakingBySearch ) ) {
                // Decision-making detection needs the config switch, a row, and either a pending
                // items list or a dashboard search result.
                bIsDesicionMaking = m_App.Item.DecisionMakingAction( Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim( drItem[ "ITEMTYPE_KEY2" ] ) );
            }

            // Replacements run in the order %1 to %4, and GetBrowsePosition is evaluated for each
            // call.
            sRowClickFunction = sRowClickFunction.Replace( "%1", sEventParamValue ).Replace( "%2", Dorneno.EvdaBex.DornenoGlobal.JSEncodeFormValue( sItemKeyOrUrl ) ).Replace( "%3", ( (int)GetBrowsePosition( sItemKeyOrUrl, iRow ) ).ToString() ).Replace( "%4", bIsDesicionMaking.ToString().ToLower() );

            // The OnRowClick can't be set to DecisionMakingDetails.aspx as the links
            // from the Action and status row should call the DornenoPendingItem.aspx
            // This procedure just changes the link to the DecisionMakingDetails.aspx as
            // all the other parameters are the same
            if( bIsDesicionMaking & bIsDecisionMakingBySearch ) {
                // The target page is swapped only when the row is a decision-making action and it
                // came from the dashboard search. Pending item lists keep DornenoPendingItem.aspx.
                sRowClickFunction = sRowClickFunction.Replace( "DornenoPendingItem.aspx", "DecisionMakingDetails.aspx" );
            }

            // Join-Now case title for the breadcrumb
            if( drItem != null ) {
                string sCaseTitleForBreadCrumb = JoinNowGlobal.GetCaseTitleForBreadChrumb( drItem, m_App.LoadString( "JOINNOWLINKEDDOCUMENTS" ) );
                // Without a row, a %MARK% in the template stays in the script as literal text.
                sRowClickFunction = sRowClickFunction.Replace( "%MARK%", Dorneno.EvdaBex.DornenoGlobal.JSEncodeFormValue( sCaseTitleForBreadCrumb ) );
            }
            return sRowClickFunction;
        }
        

        #endregion
        private CommonShared.BrowsePosition GetBrowsePosition(string sItemKeyOrUrl, int iRow) {
            // Returns NotFound unless there is a table, a bottom pager with pages and a
            // non-negative row. Past those checks it starts from None and adds flags.
            CommonShared.BrowsePosition bpPosition = CommonShared.BrowsePosition.NotFound;
            if( m_dsData != null && m_dsData.Tables.Count > 0 && ( this.dpcBottom != null && dpcBottom.PageCount > 0 ) && ( iRow >= 0 ) ) {
                bpPosition = CommonShared.BrowsePosition.None;
                // First applies only to row 0 on page 1.
                if( ( iRow == 0 && m_iPageNumber == 1 ) ) {
                    bpPosition |= CommonShared.BrowsePosition.First;
                }
                // Last applies on the pager's last page when the row is at or past the last index
                // of table 0. For example, row 19 of 20 rows on page 3 of 3 gives Last, and a
                // single row on a one-page list gives First and Last.
                if( m_iPageNumber == dpcBottom.PageCount 
                    && iRow >= m_dsData.Tables[0].Rows.Count - 1) {
                    bpPosition |= CommonShared.BrowsePosition.Last;
                }
            }
            return bpPosition;
        }

        private void InvalidateFavorite(){
            // Only favorites are handled. The favorite's target book key and item type fill the
            // event arguments.
            if( IsFavorite) {
                InternalBookChangeEventArgs eventArgs = new InternalBookChangeEventArgs();

                IGaltaNiaFavorite tmpDic = ((IGaltaNiaFavorite)m_dic);
                eventArgs.BookKey = tmpDic.BookKey;
                eventArgs.ItemType = tmpDic.BookItemType;

                // MenuKey briefly holds the book key so SaveFilter stores the filter under it. It
                // is then set to empty, not back to its earlier value, so this order must be kept.
                MenuKey = eventArgs.BookKey;
                SaveFilter();
                MenuKey = string.Empty;

                BookKey = eventArgs.BookKey;

                // Fire InternalBookChange event for onselect
                if( OnInternalBookChange != null ) {
                    // BookKey is switched before the event is raised, so handlers see the target
                    // book.
                    OnInternalBookChange( this, eventArgs );
                }
            }
        }

        private void InvalidateCharFilter() {

            // Does nothing without a current book object. For a favorite, the check and the stored
            // filter use the target book's key.
            if( m_dic != null ) {
                string sBookKey = m_dic.ItemKey;
				
                bool bHasCharFilter = false;
                if( IsFavorite ) {
                    IGaltaNiaFavorite dicFavorite = (IGaltaNiaFavorite)m_dic;
                    sBookKey = dicFavorite.BookKey;
                    bHasCharFilter = m_App.Item.IsCharFiltered( sBookKey );
                } else {
                    bHasCharFilter = m_App.Item.IsCharFiltered( m_dic );
                }
                // The character filter is only changed when the book has one, IncludeCharFilter is
                // set, and ItemType is not found in the workflow-link/activity string.
                if( bHasCharFilter && this.IncludeCharFilter && ("|WORKFLOWLINKINSTANCE|ACTIVITY|".IndexOf(ItemType) == -1) ) {
                    // With filter fields set, the character filter becomes "SELECTION". Without
                    // them, only a stored "SELECTION" is cleared, and other letters are left
                    // untouched.
                    if( FilterFieldsAsString().Length > 0 ) {

                        AppStatus.SetCharFilter( sBookKey, "SELECTION" );

                    } else if ( string.Compare( AppStatus.GetCharFilter(sBookKey, ItemType), "SELECTION") == 0) {

                        AppStatus.SetCharFilter( sBookKey, string.Empty );

                    }
                }

            }
        }

        private void InvalidatePageNumber() {
            // Resets the list to page 1 unless the page number was changed in this request. The
            // field is updated together with SetPageNumber so both hold 1.
            if( !m_bPageNumberChanged ) {
                SetPageNumber( 1 );
                m_iPageNumber = 1;
            }
        }        

        /// <summary>
        /// If templates are being loaded set item key filter so that user is able to view only those templates that
        /// are of given item type
        /// </summary>
        private void SetItemKeyFilterForTemplates() {
            //If filter for Templates not found create one
            if( HttpContext.Current.Session != null ) {
                // Builds the template key string once per session and stores it under
                // FilterCacheKey. Later calls reuse it, and without a session nothing is done.
                if( HttpContext.Current.Session[ FilterCacheKey ] == null ) {
                    GaltaNiaTemplate dit = new GaltaNiaTemplate();
                    dit.Application = m_App;
                    DataSet dsTemplates = dit.GetTemplates( string.Empty, string.Empty, "ALL", string.Empty, false, true );
                    HttpContext.Current.Session[ FilterCacheKey ] = DornenoGlobal.GetStringFromDataSet( dsTemplates, string.Empty );
                }
                // IsSpecialFilter is set whenever a session exists, whether the string was just
                // built or already cached.
                IsSpecialFilter = true;
            }
        }

        private HtmlTableCell GetFolderTabsCell( DataRow dr, string sRowId ) {
            // Builds the folder-tab cell according to ShowFolderTabs. A null row or any other mode
            // returns a blank cell with no ID.
            HtmlTableCell htcTemp = new HtmlTableCell();
            try {
                if( dr != null ) {
                    switch( ShowFolderTabs ) {
                        case FolderTabDisplayType.ShowFolderTab: {
                                string sFolderTabName;

                                // The tab name comes back through the out parameter and is shown
                                // as plain text with no fixed width.
                                FolderTabItem.GetLinkedFolderTabKey( DornenoGlobal.ConvertNullAndTrim( dr[ "ITEM_KEY" ] ), m_dic.ItemKey, out sFolderTabName );
                                htcTemp = GetHtmlTableCell( "TDFOLDERTAB_" + sRowId, "td", string.Empty, sFolderTabName );
                                break;
                            }
                        // The dropdown lists the current book's folder tabs and preselects the tab
                        // linked to the row's item.
                        case FolderTabDisplayType.ShowFolderTabInDropdown: {
                                // Items should either only be in one folder or in none at all.
                                htcTemp = GetHtmlSelectTableCell( sRowId,
                                    GetFolderTabsForDropDown( m_dic.ItemKey ),
                                    "DISPLAYMEMBER", "VALUEMEMBER",
                                    GetLinkedFolderTabKeyForDropDown( DornenoGlobal.ConvertNullAndTrim( dr[ "ITEM_KEY" ] ), m_dic.ItemKey ) );
                                break;
                            }
                        case FolderTabDisplayType.ShowFolderTabInLinkScreen: {
                                // Items should either only be in one folder or in none at all.
                                DataSet dsRelatableFolders = GetFolderTabs( DornenoGlobal.ConvertNullAndTrim( dr[ "ITEM_KEY" ] ) );
                                // Exactly one relatable folder is shown as plain text. Zero or
                                // several give a dropdown, and with zero rows that cell holds only
                                // its ID.
                                if( dsRelatableFolders != null && dsRelatableFolders.Tables.Count > 0 && dsRelatableFolders.Tables[ 0 ].Rows.Count == 1 ) {
                                    htcTemp = GetHtmlTableCell( "TDFOLDERTAB_" + sRowId, "td", FOLDERTABWIDTH, DornenoGlobal.ConvertNullAndTrim( dsRelatableFolders.Tables[ 0 ].Rows[ 0 ][ "DISPLAYMEMBER" ] ) );
                                } else {
                                    htcTemp = GetHtmlSelectTableCell( sRowId,
                                        dsRelatableFolders,
                                        "DISPLAYMEMBER", "VALUEMEMBER",
                                        FolderTabItem.GetLinkedFolderTabKey( BookKey, DornenoGlobal.ConvertNullAndTrim( dr[ "ITEM_KEY" ] ) ) );
                                    // The select cell is forced to the folder-tab width here
                                    // because the select builder does not always size the cell.
                                    htcTemp.Style[ HtmlTextWriterStyle.Width ] = FOLDERTABWIDTH; // Make sure it uses the right width
                                }
                                break;
                            }
                    }
                }
            } catch( Exception exc ) {
                System.Diagnostics.Trace.WriteLine( exc );
            }
            return htcTemp;
        }

        private HtmlTableCell GetHtmlSelectTableCell( string sRowId,
            DataSet dsDropdownValues,
            string sDisplayMember, string sValueMember,
            string sSelectedValue ) {
            // Builds a dropdown cell. Content is only added when table 0 has rows and both member
            // columns; otherwise the cell carries only its TDCMB_ ID.
            HtmlTableCell htcTemp = new HtmlTableCell();

            try {
                htcTemp.ID = "TDCMB_" + sRowId;

                if( dsDropdownValues != null && dsDropdownValues.Tables.Count > 0 && dsDropdownValues.Tables[ 0 ].Rows.Count > 0
                    && dsDropdownValues.Tables[ 0 ].Columns.IndexOf( sDisplayMember ) >= 0 && dsDropdownValues.Tables[ 0 ].Columns.IndexOf( sValueMember ) >= 0 ) {
                    // With no selected value, the first row's value is preselected, for example
                    // the first folder tab.
                    if( string.IsNullOrEmpty( sSelectedValue ) ) {
                        // If no selected value is there then default to first value in the list - if any
                        sSelectedValue = DornenoGlobal.ConvertNullAndTrim( dsDropdownValues.Tables[ 0 ].Rows[ 0 ][ sValueMember ] );
                    }

                    HtmlGenericControl hsSelect = new HtmlGenericControl( "SELECT" );
                    string sValue = string.Empty;
                    bool bSelected = false;

                    hsSelect.ID = "SELECT_" + sRowId;

                    // The link-screen roles mode uses the list select style, and all other modes
                    // use the edit form style.
                    if( RolesDispType == RolesDisplayType.ShowRolesTabInLinkScreen ) {
                        hsSelect.Attributes.Add( "class", "listselect" );
                    } else {
                        hsSelect.Attributes.Add( "class", "editformselect" );
                    }
                    string sOnChangeFunctionName = "rowDropdownChange(this, event);";
                    HtmlGenericControl hgcOuterDiv = null;

                    // Folder-tab modes and role modes are wrapped in a resizable div when
                    // ResizeColumns is set or the display mode is D53. Otherwise folder tabs get
                    // the folder-tab width, roles get 100px on both select and cell, and other
                    // cases use auto width.
                    if( ShowFolderTabs == FolderTabDisplayType.ShowFolderTabInLinkScreen || ShowFolderTabs == FolderTabDisplayType.ShowFolderTabInDropdown ) {
                        // Resizing
                        if( ResizeColumns || DisplayMode == ListDisplayMode.D53 ) {
                            hgcOuterDiv = GetHtmlDivForRolesAndFolderTab( hsSelect );
                        }
                        else {
                            hsSelect.Style.Add( HtmlTextWriterStyle.Width, FOLDERTABWIDTH );
                        }
                    } else if( RolesDispType == RolesDisplayType.ShowRolesInDropdown || RolesDispType == RolesDisplayType.ShowRolesTabInLinkScreen ) {
                        // Role dropdowns report changes through rowRoleDropdownChange instead of
                        // rowDropdownChange.
                        sOnChangeFunctionName = "rowRoleDropdownChange(this, event);";
                        // Resizing
                        if( ResizeColumns || DisplayMode == ListDisplayMode.D53 ) {
                            hgcOuterDiv = GetHtmlDivForRolesAndFolderTab( hsSelect );
                        }
                        else {
                            hsSelect.Style.Add( HtmlTextWriterStyle.Width, "100px" );
                            htcTemp.Style[ HtmlTextWriterStyle.Width ] = "100px"; // Make sure it uses the right width
                        }
                    } else {
                        hsSelect.Style.Add( HtmlTextWriterStyle.Width, "auto" );
                    }
                    hsSelect.Attributes.Add( "onchange", sOnChangeFunctionName );
                    hsSelect.Attributes.Add( "onclick", "rowDropdownClick(this, event);" );

                    // When address role selection is mandatory outside the link screen and the
                    // selected value is not NONE, the NONE option is left out. For example, with
                    // "R1" selected, the values NONE, R1, R2 give only R1 and R2.
                    foreach( DataRow dr in dsDropdownValues.Tables[ 0 ].Rows ) {
                        sValue = DornenoGlobal.ConvertNullAndTrim( dr[ sValueMember ] );

                        // Set the correct relationship for Citizen/Debitor in Address
                        if( !AddressRoleSelectionMandatory || ShowInLinkScreen
                            || string.Compare( sSelectedValue, "NONE", true ) == 0
                            || string.Compare( sValue, "NONE", true ) != 0 ) {

                            HtmlGenericControl hgcOption = CreateSelectOption( DornenoGlobal.ConvertNullAndTrim( dr[ sDisplayMember ] ), sValue );
                            // Only the first option whose value matches without case is marked
                            // SELECTED, even if values repeat.
                            if( !bSelected && string.Compare( sSelectedValue, sValue, true ) == 0 ) {
                                hgcOption.Attributes.Add( "SELECTED", "true" );
                                bSelected = true; // This is to ensure that only one value is set as SELECTED since IE allows multiple OPTION tags to have attribute SELECTED
                            }

                            // Make sure the correct relationship is set on post back after changing the data and full-name from Debitor to Citizen.
                            // The search lists like PENDINGLIST and MYDIP call the same DornenoBookTable.ascx.cs,
                            // so the request parameters are used to make sure this is ADDRESS.
                            if( !bSelected && Request.Params != null ) {
                                string sItemType = Request.Params[ "ItemType" ];
                                if( !string.IsNullOrEmpty( sItemType ) && string.Compare( sItemType, "ADDRESS", true ) == 0 )
                                    bSelected = SetAddressRoleDrpValueOnPostBack( sSelectedValue, sValue, bSelected, hgcOption );
                            }

                            hsSelect.Controls.Add( hgcOption );
                        }
                    }
                    // The wrapper div is added in place of the bare select when the resize branch
                    // built one.
                    if( hgcOuterDiv == null ) {
                        htcTemp.Controls.Add( hsSelect );
                    } else {
                        htcTemp.Controls.Add( hgcOuterDiv );
                    }
                    // Two hidden inputs named after the select's ID, with "_CHANGED" and
                    // "_SELECTED" added, are left empty here for the client to fill.
                    HtmlInputHidden hihChanegd = new HtmlInputHidden();
                    hihChanegd.ID = hsSelect.ID + "_CHANGED";
                    htcTemp.Controls.Add( hihChanegd );
                    HtmlInputHidden hihSelected = new HtmlInputHidden();
                    hihSelected.ID = hsSelect.ID + "_SELECTED";
                    htcTemp.Controls.Add( hihSelected );
                }
            } catch {
            }
            // The bare catch above swallows any exception without tracing, so a failure leaves the
            // cell as built so far.
            return htcTemp;
        }

        // Set dropdown on post back, but only when the role type belongs to the address.
        // This is made because parent case/mydip share the same relation, but do not share
        // the same role relations.
        private bool SetAddressRoleDrpValueOnPostBack( string sSelectedValue, string sValue, bool bSelected, HtmlGenericControl hgcOption ) {
            // Looks up the roles entry whose relatedkey equals the selected value and compares the
            // first match's rolekey with this option's value, ignoring case. A match marks the
            // option SELECTED.
            try {
                XmlNodeList xnlRolesMaintain = LinkRolesXML.SelectNodes( "/ITEMS/ITEM[@relatedkey=" + XPathLiteral( sSelectedValue ) + "]" );

                if( xnlRolesMaintain != null && xnlRolesMaintain.Count > 0 ) {
                    string sRoleKey = xnlRolesMaintain[ 0 ].Attributes[ "rolekey" ].InnerText;
                    if( !string.IsNullOrEmpty( sRoleKey ) && string.Compare( sRoleKey, sValue, true ) == 0 ) {
                        hgcOption.Attributes.Add( "SELECTED", "true" );
                        bSelected = true;
                    }
                }
            }
            catch( Exception exc ) {
                // A matching ITEM without a rolekey attribute throws here, and the incoming flag
                // is returned unchanged.
                System.Diagnostics.Trace.Write( exc );
            }

            return bSelected;
        }

        internal static string XPathLiteral( string sValue ) {
            // Quotes a value as an XPath 1.0 literal, which has no escape character. Null becomes
            // ''. A value with no apostrophe is single-quoted, and one with no double quote is
            // double-quoted.
            if( sValue == null ) {
                sValue = string.Empty;
            }
            if( sValue.IndexOf( '\'' ) < 0 ) {
                return "'" + sValue + "'";
            }
            if( sValue.IndexOf( '"' ) < 0 ) {
                return "\"" + sValue + "\"";
            }
            // A value with both quote kinds is split at each apostrophe and joined with concat.
            // For example, It's "x" becomes concat('It',"'",'s "x"').
            return "concat('" + sValue.Replace( "'", "',\"'\",'" ) + "')";
        }

        private GaltaNiaFolderTab FolderTabItem {
            // Creates the folder-tab helper on first use and reuses it afterwards; its Application
            // is set to m_App only at creation.
            get {
                if( m_diFolderTab == null ) {
                    m_diFolderTab = new GaltaNiaFolderTab();
                    m_diFolderTab.Application = m_App;
                }
                return m_diFolderTab;
            }
        }

        private HtmlGenericControl CreateSelectOption( string sText, string sValue ) {
            // The label is set through InnerText, which ASP.NET HTML-encodes, and the same text is
            // repeated as the tooltip.
            HtmlGenericControl hgcOption = new HtmlGenericControl( "OPTION" );
            hgcOption.InnerText = sText;
            hgcOption.Attributes.Add( "VALUE", sValue );
            // The tooltip repeats the option text; it is encoded when the attribute is rendered.
            hgcOption.Attributes.Add( "title", sText );
            return hgcOption;
        }
    }
}
#endregion
