/*
 * Decides whether a book table shows folder-tab and role columns, and how: read-only, as an
 * editable dropdown, or inside a link screen. It builds the HTML cells and header cells for those
 * columns, and it also renders the inner HTML of ordinary data cells. Each display decision is
 * worked out on first read and cached in a field (m_iShowFolderTabs, m_iShowRoles,
 * m_iShowRolesDateRange), so the properties it reads must already be set by then. Folder tabs,
 * roles and linked tab keys are also loaded once and kept in fields. GetRolesCells reads
 * RolesDispType and ShowRolesDateRange to choose between text cells, select cells and date-picker
 * cells. Most members catch exceptions, trace them and return whatever they had built, which can
 * be null or empty.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using static Dorneno.EvdaBex.Ztc.CaseTypeRelation;
using Dorneno.GaltaNia;
using Dorneno.TorraDex.EditFormControls;

#endregion

namespace Dorneno.TorraDex
{
    #region Class DornenoBookTable

    /// <summary>
    /// A user control that represents a table displaying dorneno items.
    /// </summary>
    public partial class DornenoBookTable : UserControl
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets ShowActionsDropdownAtStart.
        /// </summary>
        /// <value>The ShowActionsDropdownAtStart.</value>
        public bool ShowActionsDropdownAtStart { get; set; }
        /// <summary>
        /// Gets or sets ShowActionDropdownInDocumentTab.
        /// </summary>
        /// <value>The ShowActionDropdownInDocumentTab.</value>
        public bool ShowActionDropdownInDocumentTab { get; set; }
        /// <summary>
        /// Gets or sets ShowBottomWhiteSpace.
        /// </summary>
        /// <value>The ShowBottomWhiteSpace.</value>
        public bool ShowBottomWhiteSpace { get; set; }
        /// <summary>
        /// Gets or sets DoNotShowSettingButton.
        /// </summary>
        /// <value>The DoNotShowSettingButton.</value>
        public bool DoNotShowSettingButton { get; set; }
        /// <summary>
        /// Gets or sets AddressRoleSelectionMandatory.
        /// </summary>
        /// <value>The AddressRoleSelectionMandatory.</value>
        public bool AddressRoleSelectionMandatory { get; set; }

        #endregion

        #region Private Properties

        /// <summary>
        /// The result is cached in m_iShowFolderTabs, with Unknown meaning "not yet computed".
        /// ShowInLinkScreen, ShowFolderTabInLink, m_dic and the item types must therefore be final
        /// before the first read, because later changes to them are ignored.
        /// </summary>
        private FolderTabDisplayType ShowFolderTabs
        {
            get
            {
                if (m_iShowFolderTabs == FolderTabDisplayType.Unknown)
                {
                    // Starts from DoNotShow, so any path that matches no branch below caches
                    // DoNotShow.
                    m_iShowFolderTabs = FolderTabDisplayType.DoNotShow;
                    // In a link screen only the ad hoc variant can appear, and only when
                    // ShowFolderTabInLink is set. Folder rights and app status are not consulted
                    // there.
                    if (ShowInLinkScreen)
                    {
                        m_iShowFolderTabs = ShowFolderTabInLink ? FolderTabDisplayType.ShowAdhocOnly : FolderTabDisplayType.DoNotShow;
                    }
                    else if (!ShowInLinkScreen && (m_dic != null) && AppStatus.GetShowFolderTabs(m_dic.ItemKey) && IsFolderTab)
                    {
                        // A user with edit rights gets tabs chosen from a dropdown. Users without
                        // edit rights only see the assigned tab.
                        if (m_dic.Rights.MayEdit)
                        {
                            m_iShowFolderTabs = FolderTabDisplayType.ShowFolderTabInDropdown;
                        }
                        else
                        {
                            m_iShowFolderTabs = FolderTabDisplayType.ShowFolderTab;
                        }
                    }
                }
                return m_iShowFolderTabs;
            }
        }
        /// <summary>
        /// Checks whether the folder is a folder tab type or not.
        /// </summary>
        /// <returns>True, if it is folder tab or False</returns>
        private bool IsFolderTab
        {
            get
            {
                // The relation type is compared ignoring case, but the two item types are compared
                // case-sensitively with the current culture. For example, a relation type of
                // "folderdoc1" matches, but an ItemType of "document" does not.
                if ((m_dic != null) && (string.Compare(ItemRelType, "FOLDERDOC1", true) == 0))
                {
                    if ((string.Compare(ItemType, "DOCUMENT", StringComparison.CurrentCulture) == 0) &&
                        (string.Compare(m_dic.ItemType, "FOLDER", StringComparison.CurrentCulture) == 0))
                    {
                        // True only for a document listed inside a folder through the FOLDERDOC1
                        // relation.
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion

        #region Folder Tabs Related Methods

        /// <summary>
        /// Returns the dataset folder tabs for the provided foldeItemKey.
        /// </summary>
        /// <param name="sFolderItemKey">Folder Item Key.</param>
        /// <returns></returns>
        private DataSet GetFolderTabs(string sFolderItemKey)
        {
            // Unlike GetFolderTabsForDropDown, this always reloads and overwrites the shared
            // m_dsFolderTabs cache. If the load throws, the value already in the cache, possibly
            // null, is returned.
            try
            {
                GaltaNiaFolderTab dif = new GaltaNiaFolderTab();
                dif.Application = m_App;
                m_dsFolderTabs = dif.GetFolderTabs(sFolderItemKey);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            // The same DataSet instance is shared with GetFolderTabsForDropDown through
            // m_dsFolderTabs.
            return m_dsFolderTabs;
        }

        /// <summary>
        /// Returns the dataset folder tabs for the provided foldeItemKey.
        /// </summary>
        /// <param name="sFolderItemKey">Folder Item Key.</param>
        /// <returns></returns>
        private DataSet GetFolderTabsForDropDown(string sFolderItemKey)
        {
            try
            {
                // Loads only while the cache is empty. Once it is filled, later calls return the
                // cached tabs whatever folder key they pass.
                if (m_dsFolderTabs == null)
                {
                    GaltaNiaFolderTab dif = new GaltaNiaFolderTab();
                    dif.Application = m_App;
                    m_dsFolderTabs = dif.GetFolderTabs(sFolderItemKey);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return m_dsFolderTabs;
        }
        /// <summary>
        /// Returns the docuemnt KEy for the provided parent and folder keys.
        /// </summary>
        /// <param name="sDocumentKey">Folder Document Key.</param>
        /// <param name="sFolderKey">Folder Item Key.</param>
        /// <returns></returns>
        private string GetLinkedFolderTabKeyForDropDown(string sDocumentKey, string sFolderKey)
        {
            string sFolderTabKey = string.Empty;
            try
            {
                // The view is built once for every ITEM_KEY in the first table of m_dsData, so a
                // single lookup serves all rows, and later calls only filter it.
                if (m_dvSelectedTabsValues == null)
                {
                    GaltaNiaFolderTab dif = new GaltaNiaFolderTab();
                    dif.Application = m_App;
                    List<string> lstItemKeys = new List<string>();
                    // m_dsData must have at least one table here; an empty first table just yields
                    // an empty key list.
                    if (m_dsData != null && m_dsData.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dataRow in m_dsData.Tables[0].Rows)
                        {
                            string sItemKey = DornenoGlobal.ConvertNullAndTrim(dataRow["ITEM_KEY"]);
                            // Blank keys are skipped so that no empty value goes into the lookup
                            // list.
                            if (sItemKey.Length > 0)
                            {
                                // Each key is passed through the connection's SqlEncode before it
                                // goes into the lookup list.
                                lstItemKeys.Add(m_App.DataConn.SqlEncode(sItemKey));
                            }
                        }
                    }
                    var dsFolderTabs = dif.GetLinkedFolderTabKey(sFolderKey, lstItemKeys);

                    m_dvSelectedTabsValues = dsFolderTabs.Tables[0].DefaultView;
                }
                if (m_dvSelectedTabsValues != null && m_dvSelectedTabsValues.Count > 0)
                {
                    // Single quotes are doubled for the DataView filter expression. For example, a
                    // key O'K becomes the filter CHILD_KEY='O''K'.
                    m_dvSelectedTabsValues.RowFilter = "CHILD_KEY='" + sDocumentKey.Trim().Replace("'", "''") + "'";
                    if (m_dvSelectedTabsValues.Count > 0)
                    {
                        // Only the first matching row is used, so a document linked to several
                        // tabs reports one of them.
                        sFolderTabKey = DornenoGlobal.ConvertNullAndTrim(m_dvSelectedTabsValues[0]["PARENT_KEY"]);
                    }
                    // Clears the filter so the shared view is unfiltered again for the next row's
                    // lookup.
                    m_dvSelectedTabsValues.RowFilter = string.Empty;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            // Empty when no link exists or the lookup failed.
            return sFolderTabKey;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the html representing the row cell.
        /// </summary>
        /// <param name="dfField">The dorneno field.</param>
        /// <param name="dr">The datarow containing data to display.</param>
        /// <param name="iColIndex">Index of the col.</param>
        /// <param name="sTitle">The title.</param>
        /// <returns>The html representing the row cell.</returns>
        public static string TableCellInnerHtml(DornenoField dfField, DataRow dr, int iColIndex, string sClass,out string sTitle)
        {
            // Convenience overload that renders with the shared application instance and no forced
            // hyperlink.
            return TableCellInnerHtml(CommonShared.DornenoApp, dfField, dr, iColIndex, sClass, out sTitle);
        }

        /// <summary>
        /// Returns the html representing the row cell.
        /// </summary>
        /// <param name="dfField">The dorneno field.</param>
        /// <param name="dr">The datarow containing data to display.</param>
        /// <param name="iColIndex">Index of the col.</param>
        /// <param name="sTitle">The title.</param>
        /// <returns>The html representing the row cell.</returns>
        public static string TableCellInnerHtml(Dorneno.DornenoApp.App app, DornenoField dfField, DataRow dr, int iColIndex, string sClass, out string sTitle, bool bAddHyperLink = false)
        {
            // Starts empty, so a null row, or an exception before any assignment, returns an empty
            // string and an empty title.
            string sHtml = string.Empty;
            sTitle = string.Empty;
            try
            {
                if (dr != null)
                {
                    // The target attribute is removed again later for script and WebDAV links,
                    // which must open in the current window.
                    string sLinkTargetAndId = "target='_blank'";
                    string sObjectId = string.Empty;
                    bool bDeviceSupportsTabletUi = app.User.CanViewTabletUI;

                    if (dr.Table.Columns.Contains("ITEM_KEY"))
                    {
                        sObjectId = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        // The column index keeps the link id unique when several cells of a row contain a url link.
                        sLinkTargetAndId = sLinkTargetAndId + " id='LINK_" + sObjectId + "_" + iColIndex.ToString() + "'";
                    }
                    string sText, sUrl;
                    bool bIsUrl;
                    // A true result means the field produced a link in sUrl. A false result means
                    // sText is shown as plain, encoded text.
                    if (dfField.FormatDisplayTextAndLink(dr, out sText, out sUrl, out bIsUrl))
                    {
                        // Unfortunate but necessary hack
                        if (bIsUrl)
                        {
                            // For url-type values, the link is replaced with script that opens the
                            // item's stored file, built from the row's ITEM_KEY.
                            sUrl = CommonShared.GetOpenFileRefForBlobWithJS(sObjectId);
                        }

                        // Script and WebDAV links lose target='_blank' so they run or open in the
                        // current window instead of a new tab.
                        if (sUrl.StartsWith("javascript") || CommonShared.IsWebDAVUrl(sUrl))
                        {
                            sLinkTargetAndId = sLinkTargetAndId.Replace("target='_blank'", string.Empty).Trim();
                        }
                        else 
                        {
                            // Ordinary links are styled as external links and keep opening in a
                            // new window.
                            sLinkTargetAndId += " class='extlink' style='color:#0AA5C3'";
                            string sItemType = DornenoGlobal.SQLStrip(DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]));
                            // The pipe-delimited string is a membership test; wrapping the value
                            // in pipes stops partial matches, so "FLOW" does not match
                            // "|WORKFLOW|". On tablet UI, these item types are shown through
                            // ShowRelItem instead of a new window.
                            if (bDeviceSupportsTabletUi &&
                                "|WORKFLOW|WORKFLOWINSTANCE|WORKFLOWLINKINSTANCE|ACTIVITY|".IndexOf("|" + sItemType + "|") >= 0)
                            {
                                sUrl = "javascript:ShowRelItem(" +
                                    DornenoGlobal.JSEncodeQuoted(sUrl) + ");";

                                sLinkTargetAndId = sLinkTargetAndId.Replace("target='_blank'", string.Empty).Trim();
                            }
                        }

                        // A script link is rendered with href="#". The text after "javascript:"
                        // goes into onclick, so a url of javascript:Foo(1) gives onclick="Foo(1)".
                        if (sUrl.StartsWith("javascript:"))
                        {
                            sHtml = "<a href=\"#\" onclick=\"" + sUrl.Substring("javascript:".Length) + "\" " +
                                sLinkTargetAndId + ">" + DornenoGlobal.HtmlEncode(sText) + "</a>";
                        }
                        else if (app.Config.PreventDynamicLink)
                        {
                            // With dynamic links prevented, even a real url is shown only as
                            // encoded text.
                            sHtml = "<span>" + DornenoGlobal.HtmlEncode(sText) + "</span>";
                        }
                        else
                        {
                            // Plain urls pass through GetSafeHtmlFragment before they are placed
                            // in the href attribute.
                            sHtml = "<a href=\"" + Common.GetSafeHtmlFragment(sUrl) + "\" " +
                                    sLinkTargetAndId + ">" + DornenoGlobal.HtmlEncode(sText) + "</a>";
                        }
                    }
                    else
                    {
                        // Text without a link is encoded first. FixTextLinks then works on the
                        // encoded text, using the same target and id attributes.
                        sHtml = DornenoGlobal.HtmlEncode(sText);

                        if (!app.Config.PreventDynamicLink)
                        {
                            sHtml = DornenoGlobal.FixTextLinks(sHtml, sLinkTargetAndId);
                        }
                    }

                    // The field name is translated to its field type before the Yes/No check and
                    // the SEQUENCE padding check below.
                    string sFieldType = DornenoGlobal.TranslateItemField(dfField.Field);
                    // SignedField is evaluated only for unformatted Yes/No fields, thanks to
                    // short-circuiting, and it always resets sHtml through its out parameter. If
                    // it returns true, its icon or empty html stays; otherwise the on/off bit
                    // image replaces the cell content.
                    if (App.ItemFieldType(sFieldType) == App.FieldType.Integer_YesNo &&
                        !dfField.HasFormat && !SignedField(app, dfField, dr, out sHtml, ref sText))
                    {
                        if (DornenoGlobal.ConvertNullToBool(dr[dfField.Field]))
                            sHtml = "<img src='images/bit_on.png' border='0' width='15' height='15' alt='' />";
                        else
                            sHtml = "<img src='images/bit_off.png' border='0' width='15' height='15' alt='' />";
                    }
                    // A soft hyphen is put after every "0", "-" and "+" so long phone numbers can
                    // wrap inside narrow columns. For example, "+45-0012" becomes
                    // "+&shy;45-&shy;0&shy;0&shy;12".
                    if (DornenoGlobal.IsPhoneNumber(sHtml))
                    {
                        sHtml = sHtml.Replace("0", "0&shy;").Replace("-", "-&shy;").Replace("+", "+&shy;");
                    }
                    // The first column, or any column when bAddHyperLink is set, is wrapped in a
                    // row-selecting anchor. This happens only if the cell holds no link yet, the
                    // class does not contain "link", and the device has no tablet UI.
                    if ((iColIndex == 0 || bAddHyperLink) && sHtml.IndexOf("<a href") < 0)
					{
                        if (sClass == null || sClass.IndexOf("link") < 0)
                        {
                            if (!bDeviceSupportsTabletUi)
                            {
                                string sPaddingRight = string.Empty;
                                // Sequence columns get extra right padding inside the anchor.
                                if ("|SEQUENCE|IT_SEQUENCE|".IndexOf("|" + sFieldType + "|") >= 0)
                                {
                                    sPaddingRight = " padding-right: 10px;";
                                }

                                sHtml = "<a href='#' onclick=\"{BookTableClickSelectedRow(event);return false;}\" " +
                                    "onfocus='BookTableSetSelectedRowFromElement(event)' " +
                                    "style='text-decoration:none;" + sPaddingRight + "'>" + sHtml + "</a>";
                            }
                        }                            
                    }
                    // The title is decoded first and then attribute-encoded, so already-encoded
                    // text is not encoded twice. For example, "&amp;" becomes "&" and is written
                    // back as "&amp;".
                    sTitle = DornenoGlobal.HtmlAttributeEncode(HttpUtility.HtmlDecode(sText));
                }
            }
            catch (Exception excp)
            {
                // On an exception the html built so far is returned, and the title may still be
                // empty.
                System.Diagnostics.Trace.Write(excp);
            }
            return sHtml;
        }

        /// <summary>
        /// Checks whether the field value may be represented by a signed icon
        /// </summary>
        /// <returns>true, if it is a signed field, </returns>
        private static bool SignedField(Dorneno.DornenoApp.App app, DornenoField dfField, DataRow dr, out string sHtml, ref string sFormattedText)
        {
             // Always assigned first, so the caller's html is cleared whenever this check runs.
             sHtml = string.Empty;
             // Applies only to the BOL8 field of the TIFFDEF profile when the signing service is
             // enabled.
             if (dfField.ProfileKey == "TIFFDEF" &&
                dfField.Field == "BOL8" &&
                app.Config.SigningServiceEnabled)
            {
                // A signed blob gets the signed icon and the localized SIGNEDCOL text, which the
                // caller uses as the tooltip.
                if (app.Blob.IsSignedBlobItemDataRow(dr, false))
                {
                    sHtml = "<img src='images/signed.png' border='0' width='18' height='18' alt='' />";
                    sFormattedText = app.LoadString("SIGNEDCOL");
                }
                else
                    sFormattedText = string.Empty;

                // Returns true for unsigned rows too, so the caller shows neither the bit image
                // nor any text for this field.
                return true;         
            }
            return false;
        }

        /// <summary>
        /// Reorders an activity reference split on " - ". Two parts are swapped, so "A - B" becomes
        /// "B - A", and a single part is returned unchanged. With three or more parts, the
        /// reference comes from the cached workflow link instance; if that instance is not found,
        /// the input is returned as it was.
        /// </summary>
        private string GetFormattedActItemReference(string sActivityReference, string sItemKey)
        {
            string[] arrRefElements = sActivityReference.Split(new string[] { " - " }, StringSplitOptions.None);
            if (arrRefElements.Length == 2)
            {
                sActivityReference = arrRefElements[1] + " - " + arrRefElements[0];
            }
            else
            {
                if (arrRefElements.Length == 1)
                {
                    return sActivityReference;
                }
                // The instance is fetched from an expiring cache by item key, so repeated rows for
                // the same key reuse one lookup.
                IGaltaNiaWFLinkInstance di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(
                    sItemKey, m_App, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;

                if (di != null)
                {
                    sActivityReference = di.MainItem.GetActItemReference(true);
                }
            }
            return sActivityReference;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [shown in list body].
        /// </summary>
        /// <value><c>true</c> if [shown in list body]; otherwise, <c>false</c>.</value>
        public bool ShownInListBody
        {
            get
            {
                return m_bShownInListBody;
            }
            set
            {
                m_bShownInListBody = value;
            }
        }

        #endregion

        #region Role Methods

        /// <summary>
        /// Checks whether the roles can be shown or not.
        /// </summary>
        bool ShowRoles
        {
            // Not cached: every read asks CommonShared again unless the link-screen shortcut
            // applies.
            get
            {
                bool bShow = false;
                try
                {
                    // In a link screen with the roles tab enabled, roles are shown without
                    // checking the item or relation type.
                    if (ShowInLinkScreen && ShowRolesTabInLink)
                    {
                        return true;
                    }
                    bShow = CommonShared.ShowRoles(m_dic, ItemType, ItemRelType);
                }
                catch (Exception excp)
                {
                    System.Diagnostics.Trace.WriteLine(excp);
                }
                return bShow;
            }
        }
        /// <summary>
        /// Decides and returns Roles display type.
        /// </summary>
        /// <returns>Roles display type.</returns>
        private RolesDisplayType RolesDispType
        {
            // Cached in m_iShowRoles, with Unknown meaning "not yet computed", so the inputs it
            // reads must be set before the first read.
            get
            {
                try
                {
                    if (m_iShowRoles == RolesDisplayType.Unknown)
                    {
                        // Starts from DoNotShow, which also remains cached if a later check
                        // throws.
                        m_iShowRoles = RolesDisplayType.DoNotShow;

                        if (ShowInLinkScreen)
                        {
                            // A link screen shows the roles tab only when the tab is enabled and
                            // an item key is present. Roles must also be either mandatory or
                            // switched on in app status for that item and type.
                            if (ShowRolesTabInLink && CurrentItemKey.Length > 0 &&
                                (AddressRoleSelectionMandatory || AppStatus.GetShowRoles(CurrentItemKey, ItemType)))
                            {
                                m_iShowRoles = RolesDisplayType.ShowRolesTabInLinkScreen;
                            }
                        }
                        else if (m_dic != null)
                        {
                            // AddressRoleSelectionMandatory forces roles on even when app status
                            // would hide them.
                            if (AddressRoleSelectionMandatory || AppStatus.GetShowRoles(m_dic.ItemKey, ItemType))
                            {
                                // When case relations apply, roles are always read-only text, even
                                // for users who may edit.
                                if (CommonShared.ShowCaseRelation(m_dic, ItemType))
                                {
                                    m_iShowRoles = RolesDisplayType.ShowRoles;
                                }
                                else if (ShowRoles)
                                {
                                    // Edit rights turn the role column into a dropdown; without
                                    // them the role is shown as text.
                                    if (m_dic.Rights.MayEdit)
                                    {
                                        m_iShowRoles = RolesDisplayType.ShowRolesInDropdown;
                                    }
                                    else
                                    {
                                        m_iShowRoles = RolesDisplayType.ShowRoles;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception excp)
                {
                    System.Diagnostics.Trace.Write(excp);
                }
                return m_iShowRoles;
            }
        }

        /// <summary>
        /// Checks whether the show roles dateRange attribute set or not.
        /// </summary>
        /// <returns>True if set.</returns>
        private bool ShowRolesDateRange
        {
            get
            {
                // The int cache is tri-state: negative means not computed, 0 means false and 1
                // means true.
                if (ShowInLinkScreen && m_iShowRolesDateRange < 0)
                {
                    // If the roles tab is off or the item key is empty, the cache stays negative,
                    // so the check runs again on the next read and returns false meanwhile.
                    if (ShowRolesTabInLink && CurrentItemKey.Length > 0)
                    {
                        m_iShowRolesDateRange = AppStatus.GetShowRolesDateRange(CurrentItemKey, ItemType) ? 1 : 0;
                    }
                }
                else if (m_iShowRolesDateRange < 0)
                {
                    // Outside a link screen a missing m_dic caches 0, so date ranges stay hidden.
                    m_iShowRolesDateRange = ((m_dic != null) &&
                        AppStatus.GetShowRolesDateRange(m_dic.ItemKey, ItemType)) ? 1 : 0;
                }
                return m_iShowRolesDateRange == 1;
            }
        }

        /// <summary>
        /// Returns the roles cell array
        /// </summary>
        /// <param name="dr">Data row.</param>
        /// <param name="sRowId">Row Id.</param>
        /// <returns>HtmlTableCell</returns>
        private HtmlTableCell[] GetRolesCells(DataRow dr, string sRowId)
        {
            HtmlTableCell[] htmlCells = null;
            Dorneno.GaltaNia.IGaltaNiaRelExtension dire = null;
            try
            {
                if (dr != null)
                {
                    // The relation extension supplies the role and its start and end dates; a row
                    // without this column gets empty values.
                    if (dr.Table.Columns.Contains("ITEMREL_EXTENSION_KEY"))
                    {
                        dire = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(
                            dr["ITEMREL_EXTENSION_KEY"]), m_App, "ITEMREL_EXTENSION") as Dorneno.GaltaNia.IGaltaNiaRelExtension;
                    }
                    string sRelStartDate = string.Empty;
                    string sRelEndDate = string.Empty;
                    if (dire!=null)
                    {
                        // DateTime.MinValue counts as "no date" and is rendered as an empty cell.
                        if (dire.StartDate != DateTime.MinValue)
                        {
                            sRelStartDate = DornenoDate.DateFormat(dire.StartDate, false);
                        }
                        if (dire.EndDate != DateTime.MinValue)
                        {
                            sRelEndDate = DornenoDate.DateFormat(dire.EndDate, false);
                        }
                    }

                    // One cell holds the role, and two more hold the start and end dates when date
                    // ranges are shown. Callers get slots 1 and 2 only in that case.
                    htmlCells = new HtmlTableCell[ShowRolesDateRange? 3 : 1];
                    // For DoNotShow or any unmatched type no case runs, and every slot of the
                    // array stays null.
                    switch (RolesDispType)
                    {
                        case RolesDisplayType.ShowRoles:

                            string sText = string.Empty;

                            // Folder rows show the case relation name, using the row id as the
                            // folder key, instead of a role name.
                            if( string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]), "FOLDER", true) == 0)
                            {
                                sText = GetCaseRelationName(sRowId, BookKeyIsParent);
                            }
                            else if (dire != null && dire.RoleItem != null)
                            {
                                sText = dire.RoleItem.Name;
                            }

                            htmlCells[0] = GetHtmlTableCell("TDROLE_" + sRowId, "td", string.Empty, sText);

                            if (!ShowRolesDateRange)
                                break;

                            htmlCells[1] = GetHtmlTableCell("TDROLESTARTDATE_" + sRowId, "td", string.Empty, sRelStartDate);
                            htmlCells[2] = GetHtmlTableCell("TDROLEENDDATE_" + sRowId, "td", string.Empty, sRelEndDate);

                            break;
                        case RolesDisplayType.ShowRolesInDropdown:
                            string sRoleKey = string.Empty;
                            if (dire != null && dire.RoleItem != null)
                            {
                                sRoleKey = dire.RoleItem.ItemKey;
                            }

                            // The role select is preselected with the row's current role key, or
                            // with nothing when no role is set.
                            htmlCells[0] = GetHtmlSelectTableCell(sRowId, GetRoles(), "DISPLAYMEMBER", "VALUEMEMBER", sRoleKey);

                            if (!ShowRolesDateRange)
                                break;

                            // The date boxes are read-only until a role is chosen, because a date
                            // range without a role has nothing to belong to.
                            htmlCells[1] = GetHtmlDateTableCell("ROLESTARTDATE_" + sRowId, sRelStartDate,
                                sRoleKey.Length == 0);
                            htmlCells[2] = GetHtmlDateTableCell("ROLEENDDATE_" + sRowId, sRelEndDate,
                                sRoleKey.Length == 0);
                            break;
                        case RolesDisplayType.ShowRolesTabInLinkScreen:
                            DataSet dsRoleNames = GetRoles();
                            // Exactly one available role means there is nothing to choose. Its
                            // columns 0, 1 and 2 are shown as fixed text for the name, start and
                            // end, instead of the relation's own dates.
                            if (dsRoleNames != null && dsRoleNames.Tables.Count > 0 && dsRoleNames.Tables[0].Rows.Count == 1)
                            {
                                htmlCells[0] = GetHtmlTableCell("TDROLE_" + sRowId, "td", "100px", 
                                    DornenoGlobal.ConvertNullAndTrim(dsRoleNames.Tables[0].Rows[0][0]));
                                if (ShowRolesDateRange)
                                {
                                    htmlCells[1] = GetHtmlTableCell("TDROLESTARTDATE_" + sRowId, "td", "100px",
                                        DornenoGlobal.ConvertNullAndTrim(dsRoleNames.Tables[0].Rows[0][1]));
                                    htmlCells[2] = GetHtmlTableCell("TDROLEENDDATE_" + sRowId, "td", "100px",
                                        DornenoGlobal.ConvertNullAndTrim(dsRoleNames.Tables[0].Rows[0][2]));
                                }
                            }
                            else
                            {
                                // With several roles, or none, a select is shown, preselected with
                                // the row's ITEM_KEY, and the date boxes stay editable.
                                htmlCells[0] = GetHtmlSelectTableCell(sRowId, dsRoleNames, "DISPLAYMEMBER", "VALUEMEMBER",
                                    DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
                                // Link-screen role cells are fixed at 100px wide.
                                htmlCells[0].Style[HtmlTextWriterStyle.Width] = "100px";

                                if (ShowRolesDateRange)
                                {
                                    htmlCells[1] = GetHtmlDateTableCell("ROLESTARTDATE_" + sRowId, sRelStartDate, false);
                                    htmlCells[1].Style[HtmlTextWriterStyle.Width] = "100px";
                                    htmlCells[2] = GetHtmlDateTableCell("ROLEENDDATE_" + sRowId, sRelEndDate, false);
                                    htmlCells[2].Style[HtmlTextWriterStyle.Width] = "100px";
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.WriteLine(excp);
            }
            // Null if the row is null or the build failed before the array was created.
            return htmlCells;
        }
        /// <summary>
        /// Gets the case relation name in the format "(@@0, @@1)"
        /// </summary>
        /// <param name="bBookKeyIsParent">True, if the book key is a parent of the relation.</param>
        /// <returns>The Relation Text.</returns> 
        private string GetCaseRelationName(string sFolderKey, bool bBookKeyIsParent)
        {
            // Falls back to the localized UNKNOWN text for an empty key, a folder without a case
            // type, no matching relation type, or any exception.
            string sRelationText = string.Empty;
            try
            {
                Dorneno.DornenoApp.App dornenoApp = m_App;

                sRelationText = dornenoApp.LoadString("UNKNOWN");

                if (sFolderKey.Length > 0)
                {
                    IGaltaNiaFolder folder = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sFolderKey, dornenoApp, "FOLDER") as IGaltaNiaFolder;

                    if (folder != null && folder.CaseType != null)
                    {
                        // m_dic must be a folder for this cast; otherwise the cast throws, the
                        // exception is caught, and the UNKNOWN text is returned. The relation type
                        // depends on which side the book key is on.
                        CaseTypeRelationType relationType = ((IGaltaNiaFolder)m_dic).
                            CaseType.GetCaseTypeRelationType(folder.CaseType.VersionId, bBookKeyIsParent);

                        if (relationType != CaseTypeRelationType.None)
                        {
                            IGaltaNiaCaseRelation cr = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("CRELATION") as IGaltaNiaCaseRelation;
                            cr.Application = dornenoApp;
                            cr.ItemKey = cr.GetCaseRelationByRelationType(relationType);

                            if (cr != null)
                            {
                                // The relation name is upper-cased to form the resource key, so a
                                // relation named "Parent" loads CASERELATION_PARENT.
                                sRelationText = dornenoApp.LoadString("CASERELATION_" + cr.Name.ToUpper());
                            }
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.WriteLine(excp);
            }
            return sRelationText;
        }

        /// <summary>
        /// Returns available roles in the dataset
        /// </summary>
        /// <returns>List of roles</returns>
        private DataSet GetRoles()
        {
            try
            {
                // Roles are loaded once and only when ShowRoles is true; otherwise null is
                // returned on every call.
                if (m_dsRoles == null && ShowRoles)
                {
                    m_dsRoles = ItemRole.GetRoles(m_App, false, true);
                }
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.WriteLine(excp);
            }
            return m_dsRoles;
        }
        /// <summary>
        /// Gets the table cell consisting of text box and popupcalendar extender as a button.
        /// </summary>
        /// <param name="sRowId">Row id.</param>
        /// <param name="sValue">Table cell text value.</param>
        /// <returns>Table cell contain input element(text) and calendar button.</returns>
        private HtmlTableCell GetHtmlDateTableCell(string sRowId, string sValue, bool bReadOnly)
        {
            // The sRowId argument already carries a prefix from the caller. For example,
            // "ROLESTARTDATE_7" yields the ids TDTXT_ROLESTARTDATE_7, TEXT_ROLESTARTDATE_7,
            // btnSelectDate_ROLESTARTDATE_7 and cexDatePicker_ROLESTARTDATE_7.
            HtmlTableCell tCell = new HtmlTableCell();
            try
            {
                tCell.ID = "TDTXT_" + sRowId;
                TextBox textBox = new TextBox();
                textBox.ID = "TEXT_" + sRowId;
                ((IAttributeAccessor)textBox).SetAttribute("onchange", "rowTextboxChange(this, event);");
                ((IAttributeAccessor)textBox).SetAttribute("onclick", "rowTextboxClick(this, event);");
                // Read-only is set as a plain attribute, so the box keeps its client script
                // handlers and is still posted back.
                if (bReadOnly)
                {
                    ((IAttributeAccessor)textBox).SetAttribute("readonly", "readonly");
                }

                // Link-screen boxes use the list style at 75px wide. Edit-form boxes use the edit
                // style at 100px. Resizable layouts use inherit so the box follows the column
                // width.
                if (RolesDispType == RolesDisplayType.ShowRolesTabInLinkScreen)
                {
                    textBox.CssClass = "listfield";
                    if (ResizeColumns || DisplayMode == ListDisplayMode.D53)
                    {
                        textBox.Style.Add(HtmlTextWriterStyle.Width, "inherit");
                    }
                    else
                    {
                        textBox.Style.Add(HtmlTextWriterStyle.Width, "75px");
                    }
                }
                else
                {
                    textBox.CssClass = "editformfield";
                    if (ResizeColumns || DisplayMode == ListDisplayMode.D53)
                    {
                        textBox.Style.Add(HtmlTextWriterStyle.Width, "inherit");
                    }
                    else
                    {
                        textBox.Style.Add(HtmlTextWriterStyle.Width, "100px");
                    }
                }
                textBox.Text = sValue;
                tCell.Controls.Add(textBox);

                Button btn = new Button();
                btn.ID = "btnSelectDate_" + sRowId;
                btn.Text = string.Empty;
                btn.CssClass = "buttonbase calendarbutton";
                // A negative tab index keeps the calendar button out of the keyboard tab order, so
                // tabbing moves between text boxes.
                btn.TabIndex = -1;
                tCell.Controls.Add(btn);

                // The extender ties the popup calendar to the text box it writes into and to the
                // button that opens it.
                CalendarExtender ce = new CalendarExtender();
                ce.ID = "cexDatePicker_" + sRowId;
                ce.PopupPosition = CalendarPosition.BottomLeft;
                ce.Animated = true;
                ce.TargetControlID = textBox.ID;
                ce.PopupButtonID = btn.ID;
                // Only users with a US locale and English language get the month-first format;
                // everyone else gets the day-first format.
                if (m_App.Config.USLocale && string.Compare(m_App.User.Language, "EN", true) == 0)
                {
                    ce.Format = "MMM dd, yyyy";
                }
                else
                {
                    ce.Format = "dd MMM yyyy";
                }
                tCell.Controls.Add(ce);

                HtmlInputHidden inputHidden = new HtmlInputHidden();
                // The hidden field is named after the text box with "_CHANGED" added, for example
                // TEXT_ROLEENDDATE_7_CHANGED.
                inputHidden.ID = textBox.ID + "_CHANGED";
                tCell.Controls.Add(inputHidden);
            }
            catch
            {
            }
            // Exceptions are swallowed, so a partly built cell may be returned.
            return tCell;
        }

        #endregion
        /// <summary>
        /// Gets or sets the display mode.
        /// </summary>
        /// <value>The display mode.</value>
        public ListDisplayMode DisplayMode
        {
            get
            {
                return m_eldMode;
            }
            set
            {
                m_eldMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the css class for list Header row (It will be a overriding css).
        /// </summary>
        /// <value>The css class.</value>
        public string ListHeaderRowCssClass
        {
            get
            {
                return m_sListHeaderCssClass;
            }
            set
            {
                m_sListHeaderCssClass = value;
            }
        }

        /// <summary>
        /// Gets or sets the css class for list filters row (It will be a overriding css).
        /// </summary>
        /// <value>The css class.</value>
        public string ListFilterRowCssClass
        {
            get
            {
                return m_sListFilterCssClass;
            }
            set
            {
                m_sListFilterCssClass = value;
            }
        }

        /// <summary>
        /// Gets or sets the css class for list data row (It will be a overriding css).
        /// </summary>
        /// <value>The css class.</value>
        public string ListDataRowCssClass
        {
            get
            {
                return m_sListDataRowCssClass;
            }
            set
            {
                m_sListDataRowCssClass = value;
            }
        }

        /// <summary>
        /// Gets or sets whether or not to show the action dropdown.
        /// </summary>
        /// <value>The flag setting.</value>
        public bool ShowActionsDropdown
        {
            get
            {
                // The dropdown shows while either flag is set, so setting this property to false
                // does not hide it when ShowActionsDropdownAtStart is true.
                return m_bShowActionsDropdown || ShowActionsDropdownAtStart;
            }
            set
            {
                m_bShowActionsDropdown = value;
            }
        }

        /// <summary>
        /// Gets or sets whether or not to show the activity due/term in days.
        /// </summary>
        /// <value>The flag setting.</value>
        public bool ShowActivityDueTermDays
        {
            get
            {
                return m_bShowActivityDueTermDays;
            }
            set
            {
                m_bShowActivityDueTermDays = value;
            }
        }

        /// <summary>
        /// Gets or sets whether or not to show specified list fields.
        /// </summary>
        /// <value>The flag setting.</value>
        public string HideListFields
        {
            get
            {
                return m_sHideListFields;
            }
            set
            {
                m_sHideListFields = value;
            }
        }

        /// <summary>
        /// Gets or sets the edit form display mode.
        /// </summary>
        /// <value>The edit form display mode.</value>
        public EditFormGlobal.EditFormDisplayMode EditFormDisplayMode
        {
            get { return m_efMode; }
            set { m_efMode = value; }
        }

        #region private methods
        /// <summary>
        /// Adds the cell with control and resizable cell for sorting.
        /// </summary>
        /// <param name="htrFilterBar">The HTML tr mail.</param>
        /// <param name="sCellID">The s cell ID.</param>
        /// <param name="sWidth">Width of the s.</param>
        /// <param name="sInnerText">The inner text.</param>
        /// <param name="sItemProfileKey">The s item profile key.</param>
        private void AddFixedColumnWithResizableCell(HtmlTableRow htrFilterBar, string sCellID, string sWidth,
            string sInnerText, string sItemProfileKey)
        {
            try
            {
                // Nothing is added when the row is null or the cell id is empty.
                if (htrFilterBar != null && !string.IsNullOrEmpty(sCellID))
                {
                    HtmlTableCell htc = new HtmlTableCell("th");
                    htc.ID = sCellID;

                    HtmlGenericControl htcDiv = new HtmlGenericControl("div");
                    htcDiv.Style[HtmlTextWriterStyle.Width] = sWidth;

                    // A null text gives an empty fixed column with no title; an empty string still
                    // adds the class and the title.
                    if (sInnerText != null)
                    {
                        htcDiv.Attributes.Add("class", "fixedRolesColumns");
                        htcDiv.InnerText = sInnerText;
                        htcDiv.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(sInnerText));
                    }

                    // Resizable layouts use a saved width when a profile key is given. The width
                    // is looked up under ClientID plus "_" plus the cell id, with sWidth as the
                    // default.
                    if (ResizeColumns || DisplayMode == ListDisplayMode.D53)
                    {
                        if (!string.IsNullOrEmpty(sItemProfileKey))
                        {
                            string sColWidth = Common.GetListColumnWidth(
                                m_App, 
                                ClientScriptID,
                                sItemProfileKey,
                                this.ClientID + "_" + sCellID,
                                sWidth);
                            htc.Style[HtmlTextWriterStyle.Width] = htcDiv.Style[HtmlTextWriterStyle.Width] = sColWidth;
                            htcDiv.Attributes.Add("style", "min-width: " + sWidth);

                            // The current cell count is the index the new cell will take, because
                            // the cell is added to the row only afterwards.
                            var htableHeaderResize = GetTableHeaderResizeControl(htrFilterBar.Cells.Count, null, sWidth, htcDiv, true);
                            htc.Controls.Add(htableHeaderResize);
                        }
                        else
                        {
                            htc.Controls.Add(htcDiv);
                        }
                    }
                    else
                    {
                        htc.Controls.Add(htcDiv);
                    }

                    htrFilterBar.Cells.Add(htc);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// Adds the drop down filter cell.
        /// </summary>
        /// <param name="htrFilterBar">The HTML filter tr.</param>
        /// <param name="sCellID">The s cell ID.</param>
        /// <param name="sWidth">Width of the s.</param>
        /// <param name="sItemProfileKey">The s item profile key.</param>
        /// <param name="ucDropDown">The uc drop down.</param>
        private void AddDropDownFilterCell(HtmlTableRow htrFilterBar, string sCellID, string sWidth,
            string sItemProfileKey, UserControl ucDropDown)
        {
            try
            {
                // Nothing is added when the row is null or the cell id is empty.
                if (htrFilterBar != null && !string.IsNullOrEmpty(sCellID))
                {
                    HtmlTableCell htc = new HtmlTableCell("th");
                    htc.ID = sCellID;

                    HtmlGenericControl htcDiv = new HtmlGenericControl("div");
                    htcDiv.Style[HtmlTextWriterStyle.Width] = sWidth;

                    // A null dropdown still adds an empty header cell, which keeps the column
                    // count aligned with the data rows.
                    if (ucDropDown != null)
                    {
                        htcDiv.Controls.Add(ucDropDown);
                    }

                    if (ResizeColumns || DisplayMode == ListDisplayMode.D53)
                    {
                        if (!string.IsNullOrEmpty(sItemProfileKey))
                        {
                            // Same width lookup as for fixed columns, but without a min-width, so
                            // the dropdown column can shrink below sWidth.
                            string sColWidth = Common.GetListColumnWidth(
                                m_App, 
                                ClientScriptID,
                                sItemProfileKey,
                                this.ClientID + "_" + sCellID,
                                sWidth);
                            htc.Style[HtmlTextWriterStyle.Width] = htcDiv.Style[HtmlTextWriterStyle.Width] = sColWidth;

                            var htableHeaderResize = GetTableHeaderResizeControl(htrFilterBar.Cells.Count, null, sWidth, htcDiv, true);
                            htc.Controls.Add(htableHeaderResize);
                        }
                        else
                        {
                            htc.Controls.Add(htcDiv);
                        }
                    }
                    else
                    {
                        htc.Controls.Add(htcDiv);
                    }

                    htrFilterBar.Cells.Add(htc);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// Adds the folder tabs filter.
        /// </summary>
        /// <returns></returns>
        private DornenoFolderTabs AddFolderTabsFilter()
        {
            try
            {
                // Created once and reused. It stays null while m_dic is null.
                if (m_dftFolderTabsFilter == null && m_dic != null)
                {
                    m_dftFolderTabsFilter = new DornenoFolderTabs();
                    m_dftFolderTabsFilter.FolderItem = m_dic;
                    m_dftFolderTabsFilter.Width = Unit.Parse("100%");
                }
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.Write(excp);
            }
            return m_dftFolderTabsFilter;
        }
        /// <summary>
        /// Adds the roles filter.
        /// </summary>
        /// <returns></returns>
        private UserControl AddRolesFilter()
        {
            try
            {
                // Created once and reused; later changes to m_dic or to the item types do not
                // update it.
                if (m_drRolesFilter == null)
                {
                    m_drRolesFilter = CommonShared.InitWaplUserControl<DornenoRoles>(Page);
                    m_drRolesFilter.Item = m_dic;
                    m_drRolesFilter.RelItemType = ItemType;
                    m_drRolesFilter.RelTypeKey = ItemRelType;
                    // The parent direction is set only for relations between items of the same
                    // type that are not duplicated. It comes from m_dtp when present, or else from
                    // the ISPARENT query string value.
                    if (string.Compare(ItemType, m_dic.ItemType, true) == 0 &&
                      !DornenoGlobal.ItemRelShouldBeDuplicated(ItemRelType))
                    {
                        m_drRolesFilter.MainItemIsParent = new bool?(
                            m_dtp != null ? m_dtp.IsParent :
                            DornenoGlobal.ConvertNullToBool(Request.QueryString["ISPARENT"]));
                    }
                    m_drRolesFilter.Width = Unit.Parse("100%");
                }
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.Write(excp);
            }
            return m_drRolesFilter;
        }


        /// <summary>
        /// Builds the user-setting key for the column order. It tries the list fields' profile key,
        /// then the hidden profile-key field, then BookKey.
        /// </summary>
        private string ListFieldsOrderUserKey
        {
            get
            {
                string key = "ColOrder_";
                try
                {
                    if (m_ListFields != null)
                    {
                        key += m_ListFields.ProfileKey;
                    }
                    else if (!string.IsNullOrEmpty(hdnListFieldsProfileKey.Value))
                    {
                        key += hdnListFieldsProfileKey.Value;
                    }
                    else
                    {
                        key += BookKey;
                    }

                    // Keys longer than 50 characters are replaced with "ColOrder_" plus the CRC32
                    // of the full key. For example, a 60-character key becomes "ColOrder_"
                    // followed by the checksum digits.
                    if (key.Length > 50)
                    {
                        key = "ColOrder_" + DornenoGlobal.DornenoCrc32(key).ToString();
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                }
                // On an exception the key built so far is returned, which may be just "ColOrder_".
                return key;
            }
        }
        /// <summary>
        /// Gets the HTML div from HTML select for roles and folder tab.
        /// </summary>
        /// <param name="hgcSelect">HTML select control.</param>
        /// <returns>HtmlGenericControl</returns>
        private HtmlGenericControl GetHtmlDivForRolesAndFolderTab(HtmlGenericControl hgcSelect)
        {
            HtmlGenericControl hgcRoles = null;
            try
            {
                // Returns null for a null select.
                if (hgcSelect != null)
                {
                    hgcRoles = new HtmlGenericControl("div");
                    // The wrapper inherits the cell width, and the select fills 100% of the
                    // wrapper, so the control follows column resizing.
                    hgcRoles.Style[HtmlTextWriterStyle.Width] = "inherit";

                    hgcSelect.Style.Add(HtmlTextWriterStyle.Width, "100%");
                    hgcRoles.Controls.Add(hgcSelect);
                }
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.WriteLine(excp);
            }
            return hgcRoles;
        }
        #endregion
    }

    #endregion
}
