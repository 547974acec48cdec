/*
 * Holds the settings of a book table user control and derives the values that depend on its book,
 * its menu key and the application state. Most members are flags and strings stored in fields.
 * Several getters compute a value on first read from m_dic, Book, BookKey or AppStatus and then
 * cache it in a field, so they must be read only after those sources are set. Sort column and page
 * number are stored in AppStatus under the menu key or parent item together with RelTypePrefix, so
 * each list context keeps its own state. ClientScriptBlock turns client IDs and flags into the
 * page's JavaScript for resizing, initialisation and checkbox tracking. NoItemsMessageHtml picks
 * the empty-list text through a cascade of conditions and loads it through LoadNoItemsMessage. The
 * TRACE symbol keeps the Trace.Write calls in the catch blocks below compiled in.
 */
#define TRACE

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using static Dorneno.TorraDex.Common;
using Dorneno.DornenoApp;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.GaltaNia;
using Microsoft.Security.Application;

namespace Dorneno.TorraDex {
    /// <summary>
    /// Hierarchisch boek: toont eerst het parent boek vervolgens alle subboeken.
    /// </summary>
    public partial class DornenoBookTable : UserControl {
        #region Properties

        public bool OnlyDocumentWithScans {
            get { return m_bOnlyDocumentWithScans; }
            set { m_bOnlyDocumentWithScans = value; }
        }

        public bool OnlyScans {
            get { return m_bOnlyScans; }
            set { m_bOnlyScans = value; }
        }

        public string FilterOnLinkedItemsOfType {
            get { return m_sFilterOnLinkedItemsOfType; }
            set { m_sFilterOnLinkedItemsOfType = value; }
        }

        /// <summary>
        /// When no menu key is stored, the getter falls back to the favorite's own BookKey for a
        /// favorite, or to the control's BookKey otherwise. The fallback is recomputed on every
        /// read rather than cached, so it follows later changes to m_dic or BookKey.
        /// </summary>
        public string MenuKey {
            get {
                if (m_sMenuKey.Length == 0)
                {
                    return IsFavorite ? ((IGaltaNiaFavorite)m_dic).BookKey : BookKey;
                }
                else
                    return m_sMenuKey;
            }
            set { m_sMenuKey = value; }
        }

        public string GlobalVar {
            get { return m_sGlobalVar; }
            set {
                m_sGlobalVar = value;
            }
        }

        /// <summary>
        /// An empty item type is filled from Book.ItemType2 on first read once a book is present,
        /// and then cached. The setter ignores null so the field keeps a string, but setting an
        /// empty string opens the fallback again.
        /// </summary>
        public string ItemType {
            get {
                if (m_sItemType.Length == 0 && Book != null) {
                    m_sItemType = Book.ItemType2;
                }
                return m_sItemType;
            }
            set {
                if (value != null)
                {
                    m_sItemType = value;
                }
            }
        }

        public string ItemRelType {
            get { return m_sItemRelType; }
            set {
               
                m_sItemRelType = value;
                // Setting the relation type also reloads the stored page number for the book's
                // menu key and the new RelTypePrefix. BookKey and ShowInLinkScreen must therefore
                // already be set, or the page number comes from another context.
                m_iPageNumber = AppStatus.GetPageNumber(ExtractAppStatusMenuKey(BookKey), RelTypePrefix);
            }
        }

        /// <summary>
        /// Builds the key suffix under which AppStatus keeps per-list state. For example, relation
        /// type "DOC" shown in the link screen under JoinNow gives "DOCLJ", and without either flag
        /// it gives just "DOC". The same relation type therefore keeps separate sort and page state
        /// per screen.
        /// </summary>
        public string RelTypePrefix
        {
            get
            {
                return
                    m_sItemRelType +
                    (ShowInLinkScreen ? "L" : string.Empty) +
                    (Config.IsJoinNow ? "J" : string.Empty);
            }
        }

        public bool BookKeyIsParent {
            get { return m_bBookKeyIsParent; }
            set { m_bBookKeyIsParent = value; }
        }

        public bool IsFavorite
        {
            get
            {
                return m_dic != null && m_dic is IGaltaNiaFavorite;
            }
        }

        /// <summary>
        /// The title is built only while it is still empty, and only when pagination sits above the
        /// list or a MideTecUrl is set; after that the first result is cached. A favorite
        /// contributes its name, and otherwise the book title is used with its backslashes padded,
        /// so "A\B" becomes "A \ B". In archive mode the ARCHIVEMODE text is appended, even when
        /// neither source gave a title.
        /// </summary>
        public string Title {
            get {
                if (m_sTitle.Length == 0) {
                    if (PaginationAboveList || MideTecUrl.Length > 0) {
                        if (m_dic != null) {
                            if (IsFavorite)
                            {
                                m_sTitle = ((IGaltaNiaFavorite)m_dic).FavoriteName;
                            }
                            else if (Book != null) {
                                m_sTitle = Book.Title.Replace("\\", " \\ ");
                            }

                            if (m_App.User.Mode == Dorneno.EvdaBex.DornenoUser.UserMode.umArchive) {
                                m_sTitle = m_sTitle + " " + m_App.LoadString("ARCHIVEMODE");
                            }
                        }
                    }
                }
                return m_sTitle;
            }
            set { m_sTitle = value; }
        }

        public string TitleUrl {
            // Recomputed on each read from the current ItemType and the upper-cased BookKey,
            // always with FILTER=0.
            get {
                return DornenoGlobal.AssembleURL(m_App.Config.AspxSite,
                        "frameset.aspx?CHILDTYPE=" + ItemType + "&PARENTKEY=" + BookKey.ToUpper() + "&FILTER=0");
            }
        }

        public bool ShowTitle {
            get { return m_bShowTitle; }
            set { m_bShowTitle = value; }
        }

        public bool ShowFilterBar {
            get { return true; }
            set { m_bShowFilterBar = value; }
        }

        public bool ShowTable {
            get { return m_bShowTable; }
            set { m_bShowTable = value; }
        }

        public bool ShowCurrentRecord {
            get { return m_bShowCurrentRecord; }
            set { m_bShowCurrentRecord = value; }
        }

        public string CurrentItemKey {
            get { return m_sCurrentItemKey; }
            set { m_sCurrentItemKey = value; }
        }

        public bool FrameContextRestored {
            get { return m_bFrameContextRestored; }
            set { m_bFrameContextRestored = value; }
        }


        /// <summary>
        /// The setter acts only when the value actually changes. It then shows the top pagination
        /// control and hides the bottom one, or the reverse. Each swap happens only when the target
        /// control exists and is currently hidden. In JoinNow mode the bottom control is never
        /// brought back.
        /// </summary>
        public bool PaginationAboveList {
            get { return m_bPaginationAboveList; }
            set {
                if (m_bPaginationAboveList != value)
                {
                    m_bPaginationAboveList = value;
                    if (value && dpcTop != null && ! dpcTop.Visible)
                    {
                        dpcTop.Visible = true;
                        dpcBottom.Visible = false;
                    }
                    else if (!value && dpcBottom != null && ! dpcBottom.Visible && DisplayMode != ListDisplayMode.JoinNow)
                    {
                        dpcBottom.Visible = true;
                        dpcTop.Visible = false;
                    }
                }
            }
        }

        public CssStyleCollection PaginationStyle {
            // Returns the style of whichever pagination control the current flag selects, so set
            // PaginationAboveList before changing the style.
            get { return !PaginationAboveList ? dpcBottom.PanelStyle : dpcTop.PanelStyle; }
        }

        public DornenoPaginationControl.PaginationLayout PaginationLayout {
            get { return !PaginationAboveList ? dpcBottom.Layout : dpcTop.Layout; }
            // The layout goes only to the active pagination control. When the list has pagination
            // above it and the RelItems bit is set (tested as a flag), the title cell swaps its
            // background attribute for the listpaginationrelitems class.
            set
            {
                if (PaginationAboveList)
                {
                    dpcTop.Layout = value;
                    if ((value & DornenoPaginationControl.PaginationLayout.RelItems) == DornenoPaginationControl.PaginationLayout.RelItems)
                    {
                        tdTitle.Attributes.Remove("background");
                        tdTitle.Attributes["class"] = "listpaginationrelitems";
                    }
                }
                else
                {
                    dpcBottom.Layout = value;
                }
            }
        }

        public bool ShowItemCountWithPreviousNext {
            get { return m_bShowItemCountWithPreviousNext; }
            set { m_bShowItemCountWithPreviousNext = value; }
        }

        public string OnPaginationClientClick {
            get { return m_sOnPaginationClientClick; }
            set { m_sOnPaginationClientClick = value; }
        }

        /// <summary>
        /// Renders the table header non-scrolling, other columns scroll
        /// </summary>
        public bool NonScrollingHeader {
            // Reads true only when it was requested and NonScrollingHeaderSupported also holds.
            get { return m_bNonScrollingHeader && NonScrollingHeaderSupported; }
            set {
                m_bNonScrollingHeader = value;
            }
        }

        /// <summary>
        /// Renders the table in a limited width, left adjusted
        /// </summary>
        public bool LeftAlign {
            get { return m_bLeftAlign; }
            set { m_bLeftAlign = value; }
        }

        /// <summary>
        /// Defines on which parent item the filter should be applied
        /// Used when the Book is a subbook, the underlying items must
        /// filtered on its parent
        /// </summary>
        public string FilterOnParent {
            get { return m_sFilterOnParent; }
            set { m_sFilterOnParent = value; }
        }

        /// <summary>
        /// Maximum number of rows to display at one page.
        /// </summary>
        public int MaxRows {
            get { return m_iMaxRows; }
            set { m_iMaxRows = value; }
        }

        public int MaxColumns {
            // Zero or negative values read back as MAXCOLSNOTSET, so 0 and -5 both mean "no limit
            // set".
            get { return m_iMaxColumns <= 0 ? MAXCOLSNOTSET : m_iMaxColumns; }
            set { m_iMaxColumns = value; }
        }

        public bool ShowLimitedEntryOnly {
            get { return m_bShowLimitedEntryOnly; }
            set { m_bShowLimitedEntryOnly = value; }
        }

        public bool ShowCheckboxes {
            get { return m_bShowCheckboxes; }
            set { m_bShowCheckboxes = value; }
        }

        public bool ShowOpenFile {
            // Always on for a related documents list outside JoinNow, whatever was stored.
            get { return m_bShowOpenFile || (IsRelatedDocumentsList && !Config.IsJoinNow); }
            set { m_bShowOpenFile = value; }
        }

        public bool ShowExtraItemRelButton {
            get { return m_bShowExtraItemRelButton; }
            set { m_bShowExtraItemRelButton = value; }
        }

        /// <summary>
        /// Indieen modus true dan wordt alles getoond, ook wanneer m_dic.Rights.MayView = false
        /// </summary>
        public bool AlwaysAllowView {
            // The explicit flag wins. Otherwise view is allowed for item keys ending in
            // "WORKFLOWS" or starting with "STDROUTE", both case-sensitive, or equal to
            // "CONTACTMAILINGCODE" ignoring case. For example "MYWORKFLOWS" passes and "stdroute1"
            // does not. Without m_dic the result is false.
            get {
                if (m_bAlwaysAllowView) return m_bAlwaysAllowView;
                if (m_dic != null) {
                    if (m_dic.ItemKey.EndsWith("WORKFLOWS") || m_dic.ItemKey.StartsWith("STDROUTE") ||
                        string.Compare(m_dic.ItemKey, "CONTACTMAILINGCODE", true) == 0) {
                        return true;
                    }
                }
                return false;
            }
            set { m_bAlwaysAllowView = value; }
        }

        public string CheckedItemKeys {
            // Empty when no selection object exists, that is when checkboxes are not both shown
            // and remembered and the folder-link case does not apply.
            get { return SelectionItem != null ? SelectionItem.SelectedKeysAsString : string.Empty; }
        }

        public bool PendingItemsList {
            get {
                // A negative field means "not yet computed"; the first read stores 1 or 0. The
                // page name is compared case-sensitively here, unlike the dashboard check below.
                if (m_iPendingItemsList < 0) {
                    m_iPendingItemsList = (CommonShared.AspxPageName == "pendingitems.aspx") ? 1 : 0;
                }
                return (m_iPendingItemsList > 0);
            }
        }

        public bool PendingItemListInDashboard {
            get {
                // Cached on first read, so ItemType must already be resolved by then; later
                // changes to ItemType do not update the flag.
                if (m_iPendingItemListInDashboard < 0) {
                    m_iPendingItemListInDashboard =
                        ((string.Compare(CommonShared.AspxPageName, "dashboard.aspx", true) == 0)
                         && (string.Compare(ItemType, "WORKFLOWLINKINSTANCE", true) == 0)) ? 1 : 0;
                }
                return m_iPendingItemListInDashboard > 0;
            }
        }

        public bool ShowRowHighlight {
            get {
                // Row highlighting is off only in D53 mode, and even then it stays on for the
                // pending items page.
                return (DisplayMode != ListDisplayMode.D53 || PendingItemsList);
            }
        }

        private string NoItemsMessageHtml {
            get {
                // The message is computed while it is still empty and data loading is not
                // suppressed, so an empty outcome is computed again on the next read. Later
                // LoadNoItemsMessage calls overwrite earlier ones, so the order of the checks sets
                // the priority.
                if (m_sNoItemsMessage.Length == 0 && ! LinkingDoNotLoadData) {
                    if (ContentIsExternal) {
                        Type t = m_dic.GetType();
                        object[] parameters = new object[0];
                        // For external content the text comes from a parameterless
                        // GetIntroductionText method invoked by reflection on m_dic's runtime
                        // type, and it bypasses the placeholder filling and encoding in
                        // LoadNoItemsMessage.
                        m_sNoItemsMessage = (string)t.InvokeMember("GetIntroductionText", System.Reflection.BindingFlags.InvokeMethod, null, m_dic, parameters);
                    }
                    else {
                        // The generic message is loaded first so that it stays in place when none
                        // of the later branches match.
                        LoadNoItemsMessage("NOITEMSMESSAGE");
                        if (Book != null && m_dic != null && m_dic.Rights.MayView) {
                            // Strict-filter, hierarchical and exclusive document root books list
                            // nothing until a filter is applied. An empty FilterSql with no SQL
                            // error means no filter yet and shows an instruction, while a filter
                            // error with text shows that error text instead.
                            if (Book.UseStrictFilterCondition || Book.IsHierarchicalBook || ExclusiveDocumentRootBook) {
                                if (ExclusiveDocumentRootBook && ! AllowQuery)
                                {
                                    LoadNoItemsMessage("SELECTCASEDOCS");
                                }
                                else if (m_dic.Filter.FilterSql.Length == 0 && m_dic.Filter.SqlErrorMsgId == DornenoFilter.SqlErrorMsgIds.stNone) {
                                    if (ExclusiveDocumentRootBook)
                                    {
                                        LoadNoItemsMessage("SELECTCASEDOCS");
                                    }
                                    else if (Book.UseStrictFilterCondition)
                                    {
                                        LoadNoItemsMessage("STRICT_FILTER_CONDITION_LIST_MESSAGE");
                                    }
                                    else
                                    {
                                        LoadNoItemsMessage("STRICT_FILTER_CONDITION_MESSAGE");
                                    }
                                }
                                else if (m_dic.Filter.SqlErrorMsgId != DornenoFilter.SqlErrorMsgIds.stNone && m_dic.Filter.SqlErrorMessage.Length > 0) {
                                    m_sNoItemsMessage = m_dic.Filter.SqlErrorMessage;
                                }
                            }
                            else if (Book.Application.Item.CountChildren(Book.ItemKey, ItemType) == 0) {
                                LoadNoItemsMessage("NO_ITEM_AVAILABLE");
                            }
                            // This check runs after all the book-specific ones, so missing JoinNow
                            // rights on both the book and its sub-books overrides any message
                            // chosen above.
                            if (!m_bJoinNowBookAccessible && !m_bContainsAccessibleSubBooks) {
                                LoadNoItemsMessage("JOINNOWNORIGHTSFOROPENSAVE");
                            }
                        } else if (ShowDataAfterFilter && m_dic != null && m_dic.Filter.FilterSql.Length == 0 && (m_dic.Filter.SqlErrorMsgId == DornenoFilter.SqlErrorMsgIds.stNone)) {
                            LoadNoItemsMessage("STRICT_FILTER_CONDITION_MESSAGE");
                        } else if (m_dic != null && String.Compare(m_dic.ItemProfileKey, "WORKFLOWINSTANCE") == 0 && m_dic.DisableWFOnInvisibleItem) {
                            LoadNoItemsMessage("STARTWORKFLOW_ONINVISIBLEITEMS_ERROR");
                        }
                    }

                    // Normalises a null result, for example from the reflection call, so Length
                    // checks on the cached field keep working.
                    if (m_sNoItemsMessage == null) {
                        m_sNoItemsMessage = string.Empty;
                    }
                }
                return m_sNoItemsMessage;
            }
            set {
                // Values assigned from outside are HTML-encoded on the way in.
                m_sNoItemsMessage = DornenoGlobal.HtmlEncode(value);
            }
        }

        /// <summary>
        /// Records which message id was chosen, loads its text and fills the %1/%2 placeholders for
        /// the ids that have them. It then turns literal "\r\n" escape sequences into real line
        /// breaks and HTML-encodes the result, so the inserted values are encoded too. An empty id
        /// clears the message without encoding. For example, NOITEMSMESSAGE with GlobalFilterValue
        /// "abc" becomes the base text followed by the NOITEMSSEARCHEDFOR text in parentheses, with
        /// its %1 replaced by "abc".
        /// </summary>
        private void LoadNoItemsMessage(string sID) {
            m_sNoItemsMessageId = sID;
            if (string.IsNullOrEmpty(sID)) {
                m_sNoItemsMessage = string.Empty;
            } else {
                m_sNoItemsMessage = m_App.LoadString(sID);
                switch (sID) {
                    case "NOITEMSMESSAGE": {
                            if (GlobalFilterValue.Length > 0) {
                                m_sNoItemsMessage = m_sNoItemsMessage + " (" + m_App.LoadString("NOITEMSSEARCHEDFOR").Replace("%1", GlobalFilterValue) + ")";
                            }
                            break;
                        }

                    case "STRICT_FILTER_CONDITION_LIST_MESSAGE":
                    case "STRICT_FILTER_CONDITION_MESSAGE": {
                            // A hierarchy filter book names its sub-levels. Any other book uses
                            // the plural name of the item type from the string table, with every
                            // '&' removed.
                            string sStrictType = HierarchyFilterBook
                                                     ? Book.Application.LoadString("HIERARCHICALSUBLEVELS")
                                                     : m_App.GetDornenoStringFromTable("ITEMTYPE", ItemType, "PLURAL").Replace("&", string.Empty);
                            if (string.Compare(sID, "STRICT_FILTER_CONDITION_LIST_MESSAGE", true) == 0) {
                                // The list variant takes two values: %1 gets the joined strict
                                // filter field names and %2 gets the type wording. The other
                                // variant takes only the type wording.
                                m_sNoItemsMessage = m_sNoItemsMessage.Replace("%1", StrictFilterFields()).Replace("%2", sStrictType);
                            }
                            else {
                                m_sNoItemsMessage = m_sNoItemsMessage.Replace("%1", sStrictType);
                            }
                            break;
                        }
                    case "SELECTCASEDOCS": {
                            // The case-type wording is used only when a ZTC root book key is
                            // configured and the book's exclusive parent folder is that root.
                            // Every other situation, including no parent folder, gets the
                            // folder-book wording.
                            if ( !string.IsNullOrEmpty(m_App.Config.ZtcRootBookKey) &&
                                Book.ExclusiveParentFolderBook != null &&
                                Book.ExclusiveParentFolderBook.ItemKey == m_App.Config.ZtcRootBookKey)
                            {
                                m_sNoItemsMessage = m_sNoItemsMessage.Replace("%1", m_App.LoadString("ACASETYPE"));
                            }
                            else
                            {
                                m_sNoItemsMessage = m_sNoItemsMessage.Replace("%1", m_App.LoadString("AFOLDERBOOK"));
                            }
                            break;
                        }
                }
                m_sNoItemsMessage = DornenoGlobal.HtmlEncode(m_sNoItemsMessage.Replace("\\r\\n", "\r\n"));
            }
        }

        /// <summary>
        /// Joins the descriptions of the configured index fields that are also list fields, in
        /// ListSequence order. Duplicates by field name are dropped, ignoring case. Items are
        /// separated by ", " and the last one is joined with the localised ANDOR word, so A, B and
        /// C give "A, B &lt;ANDOR&gt; C" and a single field gives just "A". Leading and trailing
        /// '|' are trimmed before splitting, so "|X|Y|" yields X and Y. Any exception is traced and
        /// the text built so far is returned.
        /// </summary>
        private string StrictFilterFields() {
            string sFields = string.Empty;
            try {
                string[] arrRules = m_App.Config.IndexFieldList.Trim('|').Split('|');
                List<DornenoField> llFields = new List<DornenoField>();

                for (int iIndexRule = 0; iIndexRule < arrRules.Length; iIndexRule++) {
                    DornenoField df = ListFields[arrRules[iIndexRule], true];
                    if (df != null) {
                        if (!llFields.Exists(fld => string.Compare(fld.Field, df.Field, true) == 0)) {
                            llFields.Add(df);
                        }
                    }
                }

                // Counts positions in the sorted sequence, so only the final field gets the ANDOR
                // joiner.
                int iFieldIndex = 0;
                foreach (DornenoField df in llFields.OrderBy(fld => fld.ListSequence)) {
                    if (iFieldIndex < llFields.Count - 1) {
                        if (sFields.Length == 0) {
                            sFields = df.Description;
                        }
                        else {
                            sFields = sFields + ", " + df.Description;
                        }
                    }
                    else if (sFields.Length == 0) {
                        sFields = df.Description;
                    }
                    else {
                        sFields = sFields + " " + m_App.LoadString("ANDOR") + " " + df.Description;
                    }
                    iFieldIndex++;
                }
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.Write(ex);
            }
            return sFields;
        }

        public bool BookChanged {
            get { return m_bBookChanged; }
            set { m_bBookChanged = value; }
        }

        /// <summary>
        /// Basenaam scriptnamen
        /// </summary>
        public string ClientScriptID {
            get {
                // Defaults to the table container's client ID and caches it. The value is embedded
                // in JavaScript variable and function names and is also passed to getElementById
                // in the resize function, so an override must work as both.
                if (string.IsNullOrEmpty(m_sClientScriptID)) {
                   m_sClientScriptID = tableContainer.ClientID;
                }
                return m_sClientScriptID;
            }
            set { m_sClientScriptID = value; }
        }

        /// <summary>
        /// Clientscript
        /// </summary>
        public string ClientScriptBlock {
            get {
                // Returns an empty script when the table is hidden. Any exception is traced and
                // the script built up to that point is returned.
                StringBuilder sb = new StringBuilder();
                try {
                    if (ShowTable) {
                        string sID = ClientScriptID;
                        bool bStandard = DisplayMode == ListDisplayMode.Default;
                        sb.Append("var m_sHierarchicalRootBookId = ");
                        sb.Append(DornenoGlobal.JSEncodeQuoted(hidHierarchicalRootBook.ClientID));
                        sb.Append(";\r\n");
                        sb.Append("var m_sHdnTableLevelId = ");
                        sb.Append(DornenoGlobal.JSEncodeQuoted(hdnTableLevel.ClientID));
                        sb.Append(";\r\n");

                        // Prefixing the per-table variables with the script ID keeps several
                        // tables on one page from sharing width and timer state.
                        sb.AppendFormat("var m_i{0}ResizeContentPanel = null;\r\n", sID);
                        sb.Append("var m_iScreenWidth = getWindowWidth();\r\n");
                        sb.AppendFormat("var m_i{0}Width = 0;\r\n", sID);
                        sb.AppendFormat("var m_bAddressRoleSelectionMandatory = {0};\r\n", AddressRoleSelectionMandatory.ToString().ToLower());
                        sb.AppendFormat("var m_sAddressRoleSelectionMandatoryMsg = {0};\r\n", DornenoGlobal.JSEncodeQuoted(m_App.LoadString("ADDRESSROLE_SELECTION_MANDATORY")));
                        sb.AppendFormat("if (m_i{0}ResizeContentPanel == null) {{ \r\n", sID);
                        // Standard mode polls the resize every 500 ms through an interval whose
                        // handle is stored. A tablet gets one resize delayed by 500 ms instead,
                        // and other modes get no timer here.
                        if (Config.TabletDetected)
                        {
                            // De eerste resize gebeurt met 500ms vertraging, want op een tablet krijgen we eerst blijkbaar de verkeerde
                            // getWindowWidth terug. Het probleem is dat de eerste resize gebeurt op wat cijfers die niet kloppen.
                            sb.AppendFormat(
                                "  setTimeout(\"{0}ResizePanel()\",500);\r\n",
                                sID);

                        }
                        else if (bStandard)
                        {
                            sb.AppendFormat(
                                "  m_i{0}ResizeContentPanel = window.setInterval(\"{0}ResizePanel()\",500);\r\n",
                                sID);
                        }
                        // Browsers other than Firefox/Mozilla resize at once. Firefox in a
                        // non-standard mode defers the first resize by 1 ms, and Firefox in
                        // standard mode relies on the interval alone.
                        if (!Common.BrowserTypeStartsWith("firefox|mozilla"))
                        {
                            sb.AppendFormat("  {0}ResizePanel();\r\n", sID);
                        }
                        else if (!bStandard)
                        {
                            sb.AppendFormat("  setTimeout(\"{0}ResizePanel()\",1);\r\n", sID);
                        }
                        sb.Append("} \r\n");
                        // The page-level ResizePage hook is defined only in standard mode.
                        if (bStandard) {
                            sb.Append("function ResizePage(){\r\n");
                            sb.AppendFormat("  {0}ResizePanel();\r\n", sID);
                            sb.Append("}\r\n");
                        }

                        #region resize panel
                        sb.Append("function " + sID + "ResizePanel(){\r\n");
                        sb.Append("  try {\r\n");
                        sb.AppendFormat("  var oNode = document.getElementById({0});\r\n",
                                            DornenoGlobal.JSEncodeQuoted(sID));
                        sb.Append("  if (oNode) {\r\n");
                        sb.Append("    var iScreenWidth = getWindowWidth();\r\n");
                        // When the window width has changed since the last call, the function only
                        // records the new width and resets the table width. If the window got
                        // narrower and a PanelWidth is set, it first falls back to that width. The
                        // table width is recomputed on a later call, once the width is stable. For
                        // example, going from 1200 to 1000 stores 1000 and width 0, and the next
                        // tick computes the real width.
                        sb.Append("    if(m_iScreenWidth != iScreenWidth){\r\n");
                        if (!string.IsNullOrEmpty(PanelWidth)) {
                            sb.AppendFormat("      if(m_iScreenWidth > iScreenWidth) oNode.style.width = \"{0}\";\r\n", PanelWidth);
                        }
                        sb.AppendFormat("      m_iScreenWidth = iScreenWidth;\r\n");
                        sb.AppendFormat("      m_i{0}Width = 0;\r\n", sID);
                        sb.Append("    } else {\r\n");
                        if (DisplayMode != ListDisplayMode.JoinNow) {
                            sb.AppendFormat("      m_i{0}Width = SetBookTableWidth(oNode, m_i{0}Width, m_iScreenWidth, {1});\r\n", sID, LeftAlign ? "true" : "false");
                        }
                        if (!Common.BrowserIsIE6 && !Common.IsSydaFen) {
                            // The enclosing tblBookView gets the table width plus 8 pixels, except
                            // on IE6 and when IsSydaFen holds.
                            sb.AppendFormat("      CorrectParentWidth(oNode,'tblBookView',m_i{0}Width+8);\r\n", sID);
                        }
                        sb.Append("    }\r\n");
                        // Relation lists in D53 mode without a fixed panel height ask the parent
                        // window to adjust, and only when that function exists there.
                        if (ItemRelType.Length > 0 && string.IsNullOrEmpty(PanelHeight)) {
                            if (DisplayMode == ListDisplayMode.D53) {
                                sb.Append("    if(typeof SetParentWindowHeight == 'function')  {\r\n");
                                sb.Append("      SetParentWindowHeight();\r\n");
                                sb.Append("    }\r\n");
                            }
                        }
                        if (bStandard) {
                            sb.AppendFormat("    SetBookTableHeight(oNode,{0});\r\n", NonScrollingHeader ? "true" : "false");
                            if (NonScrollingHeader) {
                                sb.Append("    SyncBookTableDivs(oNode);\r\n");
                            }
                        }
                        // The panel arrange columns height is set on every resize call, whatever
                        // the display mode.
                        sb.Append("    SetPanelArrangeColumnsHeight('" + pnlArrangeCols.ClientID + "','" + lstColumns.ClientID + "');\r\n");
                        sb.Append("  } \r\n");
                        sb.Append("  } catch (e) { }\r\n");
                        sb.Append("}\r\n");
                        #endregion

                        #region init non-scrolling header
                        // The init function is deferred with a 1 ms timeout. It sets up column
                        // resizing when ResizeColumns holds or the mode is D53 or JoinNow, sets up
                        // the fixed header when enabled, and triggers the row-click handler for
                        // the current record on plain lists outside JoinNow.
                        sb.AppendFormat("function {0}InitBookTable() {{\r\n", sID);
                        if (ResizeColumns || DisplayMode == ListDisplayMode.D53 || DisplayMode == ListDisplayMode.JoinNow)
                        {
                            sb.AppendFormat("InitColumnResize({0});\r\n", DornenoGlobal.JSEncodeQuoted(tableContainer.ClientID));
                        }
                        if (NonScrollingHeader) {
                            sb.AppendFormat("InitNonScrollingHeader({0});\r\n", DornenoGlobal.JSEncodeQuoted(sID));
                        }
                        if (ShowCurrentRecord && string.IsNullOrEmpty(ItemRelType) && DisplayMode != ListDisplayMode.JoinNow) {
                            sb.AppendLine(ParseRowClickFunction("null", CurrentItemKey, m_iCurrentItemRow));
                        }
                        sb.AppendFormat("}}\r\nsetTimeout(\"{0}InitBookTable()\",1);\r\n", sID);
                        #endregion

                        #region check/uncheck records
                        if (RememberCheckboxes) {
                            // The uncheckBox function collects unchecked item keys in a hidden
                            // field as a '|'-joined list. Each key is the part of the checkbox id
                            // after its last "CHK_", so "x_CHK_K1" yields "K1", and an empty field
                            // becomes "|K1".
                            sb.Append("function uncheckBox(checkbox, checked){\r\n");
                            sb.Append("  if (!checked) {\r\n");
                            sb.AppendFormat("    var hidUnchecked = document.getElementById({0});\r\n",
                                DornenoGlobal.JSEncodeQuoted(hidUnchecked.ClientID));
                            sb.Append("    if (hidUnchecked != null){\r\n");
                            sb.Append("      var sValue = hidUnchecked.value;\r\n");
                            sb.Append("      //Get the item key represented by this checkbox\r\n");
                            sb.Append("      var sCheckboxIndex = checkbox.id.lastIndexOf('CHK_');\r\n");
                            sb.Append("      if (sCheckboxIndex != -1){\r\n");
                            sb.Append("        var sChkItemKey = checkbox.id.substr(sCheckboxIndex + 4);\r\n");
                            // The duplicate check compares whole entries of the '|'-joined list, so
                            // a key is appended only when it is not stored yet.
                            sb.Append("        if (('|' + sValue + '|').indexOf('|' + sChkItemKey + '|') == -1){\r\n");
                            sb.Append("          hidUnchecked.value = sValue + '|' + sChkItemKey;\r\n");
                            sb.Append("          \r\n");
                            sb.Append("        }\r\n");
                            sb.Append("      }\r\n");
                            sb.Append("    }\r\n");
                            sb.Append("  }\r\n");
                            sb.Append("}\r\n");
                            // On postbacks of external content, the progress indicator is hidden
                            // once this script runs.
                            if (IsPostBack && ContentIsExternal) {
                                sb.Append("hideProgress();\r\n");
                            }
                        }
                        #endregion

                        if (ShowActionsDropdown && ! m_bIsTabletApp)
                        {
                            sb.AppendFormat(
                                "activateColOrderArranging('#{0}');\r\n",
                                lstColumns.ClientID);
                        }

                        #region  Related documents list
                        if (IsRelatedDocumentsList) {
                            // The key defaults to the menu key. On the GaltaNiaDetails page, a
                            // non-empty WFLinkInstanceKey query value is passed through the HTML
                            // sanitizer and used instead.
                            string sKey = MenuKey; // Init met de hoofditem

                            if (string.Compare(Request.QueryString["Page"], "GaltaNiaDetails", true) == 0) {
                                string sTest = Sanitizer.GetSafeHtmlFragment(Request.QueryString["WFLinkInstanceKey"]);
                                if (sTest.Length > 0) {
                                    sKey = sTest;
                                }
                            }
                            if (ShowItemDocumentBrowseButton) {
                                string sMainItemKey = string.Empty;
                                // Only the first open-file main item key is passed to the document
                                // browser, or an empty string when there is none.
                                if (m_lsOpenFileMainItemKeys != null && m_lsOpenFileMainItemKeys.Count > 0) {
                                    sMainItemKey = m_lsOpenFileMainItemKeys[0];
                                }
                                sb.AppendLine("InitItemDocumentBrowser(" + sKey.JSEncodeQuoted() + "," + sMainItemKey.JSEncodeQuoted() + ");");
                            }

                            // Voor de correcte uitvoering moet de key ook geen | bevatten, anders worden scripts als eerste fout gemeld
                            // Events mogen maar 1 string parameter hebben
                            // Wordt dus door de JS aan elkaar gehangen in gebeurteniscript (ParameterIsString = true)
                            sb.AppendLine("DornenoEventSend(null, null, 'RelDocFilter'," + (DornenoGlobal.SQLStrip(sKey) + "|" + GetFilterFieldValues()).JSEncodeQuoted() + ");");
                        }
                        #endregion

                        // Because && binds tighter than ||, the hidden-field flag alone triggers
                        // the document type list update. The other branch needs a postback on an
                        // exclusive root book whose dropdown selection differs from its parent
                        // folder book.
                        if (IsPostBack && ExclusiveDocumentRootBook &&
                            !string.IsNullOrEmpty(m_sFolderDropDownSelectedBook) &&
                            Book.ExclusiveParentFolderBook != null &&
                            m_sFolderDropDownSelectedBook != Book.ExclusiveParentFolderBook.ItemKey || hdnUpdateExclusiveDocBookDropDown.Value.ConvertNullToBool())
                        {
                            sb.AppendLine("UpdateDocumentTypesList("+ m_sFolderDropDownSelectedBook.JSEncodeQuoted() +");");
                        }

                        // The open-file icon update script is appended whenever the table is
                        // shown.
                        sb.Append(ShowOpenFileIconsUpdateScript());
                        
                        // The tree-menu pin state and the stored menu frame size, defaulting to
                        // "20", are emitted only for tables whose script ID starts with "dbtList".
                        if (sID.StartsWith("dbtList") && ShowToggleMenuButton && CommonShared.CanSetFramesetColsFromJavascript) {
                            sb.AppendLine("var m_iPinTreeMenu = " + (Common.PinTreeMenu ? "1;" : "0;"));
                            sb.AppendLine("var m_sMenuFrameSize = " + m_App.User.GetUserVar("MENUFRAMESIZE", "20") + ";");
                        }
                    }
                }
                catch (Exception ex) {
                    System.Diagnostics.Trace.Write(ex);
                }
                return sb.ToString();
            }
        }
        public string SortColumn {
            get {
                // Read from AppStatus on first access and then cached. A relation list with a
                // parent item stores its sort column under that parent; otherwise the part of
                // MenuKey before the first '|' is used, so "BOOK1|X" gives "BOOK1". Both use
                // RelTypePrefix.
                if (m_sSortColumn.Length == 0) {
                    if ( (m_dic != null)  &&  (ItemRelType.Length > 0) && (m_dic.ParentItem.Length > 0) ) {
                        m_sSortColumn = AppStatus.GetSortColumn(m_dic.ParentItem, RelTypePrefix);
                    }
                    else {
                        m_sSortColumn = AppStatus.GetSortColumn(MenuKey.Split('|')[0], RelTypePrefix);
                    }
                }
                return m_sSortColumn;
            }
            set {
                // Without m_dic only the local field changes. With it, the value is persisted
                // under the same key the getter uses and the favorite is invalidated.
                m_sSortColumn = value;

                if (m_dic != null)
                {
                    // A relation list whose parent is empty falls back to the menu key, as the
                    // getter does.
                    if (ItemRelType.Length > 0 && m_dic.ParentItem.Length > 0) {
                        AppStatus.SetSortColumn(m_dic.ParentItem, RelTypePrefix, m_sSortColumn);
                    }
                    else {
                        AppStatus.SetSortColumn(MenuKey.Split('|')[0], RelTypePrefix, m_sSortColumn);
                    }
                    InvalidateFavorite();
                }
            }
        }

        public string FirstSortColumn {
            // Takes the part before the first comma, so "NAME DESC,DATE" gives "NAME DESC".
            get { return SortColumn.Split(',')[0]; }
        }

        public bool SortDescending {
            // Only the first sort column is checked for " DESC".
            get { return (FirstSortColumn.IndexOf(" DESC") > 0); }
            set {
                // Splits into at most two parts so that only the first column's direction changes.
                // For example, "NAME,DATE DESC" set to true becomes "NAME DESC,DATE DESC". Writing
                // goes through SortColumn, so the change is persisted.
                string[] arrSortColumns = SortColumn.Split(new char[] { ',' }, 2);
                arrSortColumns[0] = arrSortColumns[0].Replace(" DESC", string.Empty);
                if (value) {
                    arrSortColumns[0] += " DESC";
                }
                SortColumn = string.Join(",", arrSortColumns);
            }
        }

        public bool ShowBookFields {
            get { return m_bShowBookFields; }
            set { m_bShowBookFields = value; }
        }

        /// <summary>
        /// Return true if the first field of the sort column is the given
        /// field
        /// </summary>
        /// <param name="sField">field to compare first sort column with, with space at start to use IndexOf for comparison</param>
        /// <returns>if the first sort field is the given field</returns>
        public bool IsFirstSortColumn(string sField) {
            // A space is appended to both strings, so "NAME" matches both "NAME" and "NAME DESC"
            // as the first sort column.
            return (FirstSortColumn + " ").IndexOf(sField + " ") >= 0;
        }


        public string PanelWidth {
            get { return m_sPanelWidth; }
            set { m_sPanelWidth = value; }
        }

        public string PanelHeight {
            get { return m_sPanelHeight; }
            set { m_sPanelHeight = value;  }
        }

        public bool ResizeColumns {
            // Column resizing needs the request, support for it and a non-tablet app all at once.
            get { return m_bResizeColumns && ResizeColumnsSupported && !m_bIsTabletApp; }
            set { m_bResizeColumns = value; }
        }

        public bool RememberCheckboxes {
            get { return m_bRememberCheckboxes; }
            set { m_bRememberCheckboxes = value; }
        }

        public void ResetCheckboxes(string sNewValue) {
            // An empty value is treated as null. The selection is cleared and refilled from the
            // '|'-separated keys, the postback is marked dirty and the raw value is stored.
            // Reading SelectionItem may create the selection at this point.
            if (string.IsNullOrEmpty(sNewValue))
            {
                sNewValue = null;
            }
            if (SelectionItem != null)
            {
                SelectionItem.ClearSelection();
                if(sNewValue != null && sNewValue.Length > 0)
                {
                    foreach (string itemKey in sNewValue.Split('|'))
                    {
                        SelectionItem.AddToSelection(itemKey);
                    }    
                }
                
            }

            m_bDirtyPostback = true;
            m_sCheckedItemKeys = sNewValue;
        }

        public string ItemKeysSessionKey {
            get { return m_sRelKeysSessionKey; }
            set { m_sRelKeysSessionKey = value; }
        }

        public string SelectionItemKey {
            get { return m_sSelectionItemKey; }
        }

        public GaltaNiaSelection SelectionItem {
            get {
                // The folder link case allows a selection for a FOLDER book in the link screen
                // when exclusive document folder books are shown there, even without remembered
                // checkboxes. The item type is looked up on every read.
                bool bSelectAllFolderBooks = string.Compare(m_App.Item.GetItemType2(m_sBookKey), "FOLDER") == 0 &&
                                ShowExclusiveDocumentFolderBooksInLinkScreen &&
                                string.Compare(m_sEditAction, "LINK") == 0;
                 // Because && binds before ||, the selection exists when checkboxes are both shown
                 // and remembered, or in the folder link case. Otherwise null is returned, even if
                 // a selection was created earlier.
                 if (ShowCheckboxes && RememberCheckboxes || bSelectAllFolderBooks) {
                    if (m_dis == null) {
                        m_dis = new GaltaNiaSelection();
                        m_dis.Application = this.m_App;
                        m_sSelectionItemKey = m_dis.StartSelection(ItemType);
                        // Address-for-select lists and folder lists get a second selection
                        // alongside the first: "TABS" for folders and "CONTACT" for addresses.
                        if (string.Compare("ADDRESS", ItemType, true) == 0 
                            && BookListType == App.BookListTypes.AddressesForSelect
                            || string.Compare("FOLDER", ItemType, true) == 0
                            ) {
                            GaltaNiaSelection dis2 = new GaltaNiaSelection();
                            dis2.Application = this.m_App;
                            m_ExtraSelectionItem = dis2;
                            if (string.Compare("FOLDER", ItemType, true) == 0) {
                                m_sExtraSelectionItemKey = dis2.StartSelection("TABS");
                            }
                            else {
                                    m_sExtraSelectionItemKey = dis2.StartSelection("CONTACT");
                            }
                        }
                    }
                    return m_dis;
                } else {
                    return null;
                }
            }
        }
        
        public DornenoTabPanel TabPanel {
            get { return m_dtp; }
            set { m_dtp = value; }
        }

        public bool ShowThumbnails {
            get { return m_bShowThumbnails; }
            set { m_bShowThumbnails = value; }
        }

        public IDueDateCalculation DueDateCalculator {
            get { return m_DueDateCalculator; }
            set { m_DueDateCalculator = value; }
        }

        public bool IncludeCharFilter {
            get { return m_bIncludeCharFilter; }
            set { m_bIncludeCharFilter = value; }
        }

        public bool HierarchyFilterBook {
            // Read by LoadNoItemsMessage to word the strict filter messages in terms of
            // hierarchical sub-levels instead of the item type.
            get { return m_bHierarchyFilterBook; }
            set { m_bHierarchyFilterBook = value; }
        }

        public bool UseItemRights
        {
            get { return m_bUseItemRights; }
            set { m_bUseItemRights = value; }
        }
        #endregion
    }
}
