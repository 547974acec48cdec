/*
 * Holds the settings of the book table user control as fields with their defaults, plus the enums
 * and delegates the control uses and three private helpers. The helpers read request,
 * configuration and user state and return a value without changing any field. One decides whether
 * a previous/next pagination postback should skip reloading the record set. One strips a shared
 * dash-separated prefix from an action code, and one tests whether the current user key marks a
 * user role. InternalBookChangeEventArgs carries a book key and an item type for the
 * InternalBookChangeEvent delegate.
 */
using System.Diagnostics;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI;

using System;
using Charteris.Web.HttpHandlers;
using System.Collections.Generic;
using Dorneno.Search.Interfaces;
using Dorneno.BAG;
using Dorneno.ManagementReports;
using Dorneno.Search.Enums;
using System.Runtime.Remoting.Messaging;
using System.Web.UI.HtmlControls;
using static Dorneno.TorraDex.Common;
using Dorneno.TorraDex.EditFormControls;
using System.Diagnostics.Eventing.Reader;

namespace Dorneno.TorraDex
{
    public partial class DornenoBookTable : System.Web.UI.UserControl
    {
        private string m_sBookKey = string.Empty;
        private string m_sGlobalVar = string.Empty;
        private string m_sItemType = string.Empty;
        private string m_sItemRelType = string.Empty;
        private bool m_bBookKeyIsParent = true;
        private string m_sTitle = string.Empty;
        private string m_sMenuKey = string.Empty;
        private bool m_bShowTitle = true;
        private string m_sFilterOnParent = string.Empty;
        /// <summary>
        /// Default size limits are 10 rows and 5 columns until changed, and the page number below
        /// starts at 1, so pages are counted from 1.
        /// </summary>
        private int m_iMaxRows = 10;
        private int m_iMaxColumns = 5;
        private int m_iPageNumber = 1;
        private string m_sEditAction = string.Empty;
        private bool m_bShowTable = true;
        private string m_sCheckedItemKeys = string.Empty;
        private string m_sCurrentItemKey = string.Empty;
        /// <summary>
        /// Starts at -1, a value outside any zero-based row index.
        /// </summary>
        private int m_iCurrentItemRow = -1;
        private string m_sMideTecUrl = string.Empty;
        /// <summary>
        /// Url template in which %1 is the placeholder to be replaced, here the value after
        /// ReservedKey=.
        /// </summary>
        private string m_sGaltaNiaUrl = "FullPageItemResult.aspx?ReservedKey=%1";
        private string m_sTableWidth = string.Empty;
        private string m_sSortColumn = string.Empty;
        private string m_sHeaderColumnClicked = string.Empty;
        private string m_sPanelWidth = "5px";
        private string m_sNoItemsMessage = string.Empty;
        private string m_sNoItemsMessageId = string.Empty;
        /// <summary>
        /// Starts at -1, the same not-loaded marker the tri-state int fields further down use.
        /// </summary>
        private int m_iAllowQuery = -1;
        private string m_sOnPaginationClientClick = string.Empty;
        /// <summary>
        /// Client script template for the row click with three placeholders, %1, %2 and %3; the
        /// trailing semicolon lets it be joined to other script.
        /// </summary>
        private string m_sRowClickFunction = "rowClick(%1, %2, %3);";
        private string m_sRelKeysSessionKey = string.Empty;
        private string m_sSelectionItemKey = string.Empty;
        private string m_sExtraSelectionItemKey = string.Empty;
        private string m_sWfliItemKeys = string.Empty;
        private string m_sMandatoryMessage = string.Empty;
        private string m_sPanelHeight = string.Empty;
        private int m_iIsHierarchicalBook = -1; //1 for hierarchical book and 0 for non-hierarchical book
        private int m_iShowHierarchicalBookDropDown = -1; //1 to show hierarchical book drop down and 0 to not show drop down
        private string m_sRowItParentKey = string.Empty;
        private string m_sRowBookTitle = string.Empty;
        private string m_sRowFolderBookTitle = string.Empty;
        private string m_sItemProfileKey = string.Empty;

        public enum ButtonBarStyleType
        {
            Default = 0,
            TitleBar = 1
        }

        /// <summary>
        /// Handlers of this delegate get the book key and item type through
        /// InternalBookChangeEventArgs, declared at the end of this file.
        /// </summary>
        public delegate void InternalBookChangeEvent(object sender, InternalBookChangeEventArgs e);

        /// <summary>
        /// Unlike the standard EventHandler, the postback argument reaches the handler as a raw
        /// string.
        /// </summary>
        public delegate void PostbackEventHandler(object sender, string sPostbackEventArgs);

        private bool m_bLeftAlign = true;
        private string m_sLastRowId = string.Empty;
        private string m_sRequiredRight = "R";
        /// <summary>
        /// Script template that calls HandleBookChangeEvent with two quoted arguments, filled
        /// through %1 and %2.
        /// </summary>
        private string m_sBookLinkURL = "HandleBookChangeEvent('%1','%2')";

        public enum ListDisplayMode
        {
            Default = 0,
            D53 = 1,
            JoinNow = 2,
            // the MideTec site's (011) lists: its own back office list is the default one; the pending items with thumbnails and a related-items list (no file numbers them)
            BACKOFFICE = Default,
            /// <summary>
            /// BACKOFFICE above shares value 0 with Default, so the two cannot be told apart at run
            /// time; explicit numbering goes on from 3.
            /// </summary>
            ListWithThumbnails = 3,
            DisplayRelatedItemsList = 4,
            // the JoinNow item list's (234) compact list (no file numbers it)
            Compact = 5
        }

        private enum FolderTabDisplayType
        {
            Unknown = -1,
            DoNotShow = 0,
            ShowFolderTab = 1,
            ShowFolderTabInDropdown = 2,
            ShowFolderTabInLinkScreen = 3,
            /// <summary>
            /// Alias of ShowFolderTabInLinkScreen with the same value 3, so a switch on this enum
            /// cannot have separate case labels for the two.
            /// </summary>
            ShowAdhocOnly = ShowFolderTabInLinkScreen
        }
        /// <summary>
        /// Starts as Unknown (-1), in step with the -1 convention of the int settings.
        /// </summary>
        private FolderTabDisplayType m_iShowFolderTabs = FolderTabDisplayType.Unknown;

        private string m_sRelatedBookKeyToFilter = string.Empty;
        private bool m_bSearchHierarchicalBooks = true;
        private string m_sFilterVariabe = "GLOBALFILTER_VALUE";
        private int m_iShowItemDocumentBrowseButton = -1;//-1-not loaded,1-display button, 0-don't display

        private enum RolesDisplayType
        {
            Unknown = -1,
            DoNotShow = 0,
            ShowRoles = 1,
            ShowRolesInDropdown = 2,
            ShowRolesTabInLinkScreen = 3
        }

        private enum TableCellType
        {
            HeaderCell = 0,
            FilterCell = 1,
            DataCell = 2
        }

        private RolesDisplayType m_iShowRoles = RolesDisplayType.Unknown;
        private int m_iLinkingDoNotLoadData = -1; //-1-not loaded,1-Load Data, 0-do not
        /// <summary>
        /// Taken from Common.DornenoApp when the control instance is constructed, so every method
        /// of this instance reads the same App object.
        /// </summary>
        private Dorneno.DornenoApp.App m_App = Common.DornenoApp;

        private string m_sFilterOnLinkedItemsOfType = string.Empty;
        private int m_iMaxListColumnWidth = -1;
        private int m_iShowRolesDateRange = -1; //-1 : not loaded // 0:Do not show date range in Roles //1 : show Date Range fields

        /// <summary>
        /// Default CSS classes for the list header, the filter row and the data rows.
        /// </summary>
        private string m_sListHeaderCssClass = "decosbooktableheaderD53";
        private string m_sListFilterCssClass = "decosbooktablefilterD53";
        private string m_sListDataRowCssClass = "decosbooktablerowD53";
        private string m_sSelectedItemFromHierarchicalBook = string.Empty;
        private string m_sSelectedExclusiveItemKey = string.Empty;
        private int m_iPendingItemsList = -1; //-1 : not loaded // 0:No pending items List  //1 :Pending items List
        private int m_iPendingItemListInDashboard = -1; //-1 : not loaded // 0:No pending item Roles list in dashboard  //1 :Pending item Roles List in Roles dashboard
        private bool m_bJoinNowBookAccessible = true;//Flag to check which tab to Open only once
        private string m_sHideListFields = string.Empty;

        /// <summary>
        /// Returns true if pagination postback caused this event and the record set should not be reloaded
        /// </summary>
        /// <returns></returns>
        private bool PrevNextPaginationForExclusiveBook()
        {
            bool bCancelEvent = false;
            // All of these must hold: an external search engine configured, a non-null Params
            // collection, a postback, and an m_dic whose Filter exists and uses the external
            // engine; otherwise the method returns false.
            if (m_App.Config.ExternalSearchEngine != ExternalSearchEngineType.None &&
                Request.Params != null &&
                IsPostBack && m_dic != null &&
                m_dic.Filter != null && m_dic.Filter.UseExternalSearchEngine)
            {
                // The posted __EVENTTARGET is trimmed and substring-tested, so any target
                // containing imgPrev or imgNext, such as one ending in $imgNext, cancels the
                // reload.
                string target = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.Params["__EVENTTARGET"]);
                if (target.IndexOf("imgPrev") >= 0 || target.IndexOf("imgNext") >= 0)
                    bCancelEvent = true;
            }
            return bCancelEvent;
        }

        /// <summary>
        /// To get ZTC action code
        /// </summary>
        /// <param name="sActionCode"></param>
        /// <param name="sCaseTypeDetails"></param>
        /// <returns></returns>
        private string GetZTCActionCode(string sActionCode, string sCaseTypeDetails)
        {
            string sActionCodeResult = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(sActionCode) && !string.IsNullOrEmpty(sCaseTypeDetails))
                {
                    string[] saActionCodeWords = sActionCode.Split(new string[] { "-" }, StringSplitOptions.None);
                    string[] saCaseTypeDetailsWords = sCaseTypeDetails.Split(new string[] { "-" }, StringSplitOptions.None);
                    if (saActionCodeWords != null && saActionCodeWords.Length > 0 &&
                        saCaseTypeDetailsWords != null && saCaseTypeDetailsWords.Length > 0)
                    {
                        for (int i = 0; i < saActionCodeWords.Length && i < saCaseTypeDetailsWords.Length; i++)
                        {
                            // Word pairs where either side is empty are skipped and add nothing to
                            // the prefix.
                            if (!string.IsNullOrEmpty(saActionCodeWords[i]) && !string.IsNullOrEmpty(saCaseTypeDetailsWords[i]))
                            {
                                // A mismatch ends the scan; when it happens at the first word the
                                // prefix stays empty and the method returns an empty string.
                                if (string.Compare(saActionCodeWords[i].Trim(), saCaseTypeDetailsWords[i].Trim(), true) != 0) break;
                                sActionCodeResult = sActionCodeResult + ((i != 0) ? "-" : "") + saActionCodeWords[i];
                            }
                        }
                        if (!string.IsNullOrEmpty(sActionCodeResult))
                        {
                            // Prefix length plus two for the following "- ". When sActionCode is
                            // shorter than that, as with identical inputs "01-02" and "01-02", the
                            // joined prefix itself is returned.
                            int iTempNumber = (sActionCodeResult + "- ").Length;
                            if (sActionCode.Length >= iTempNumber)
                            {
                                sActionCodeResult = sActionCode.Substring(iTempNumber);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is traced and the result built up to that point is returned.
                System.Diagnostics.Trace.WriteLine(e);
            }
            //Return Value
            return sActionCodeResult;

        }

        /// <summary>
        /// returns true if Roles Use Role but not active role
        /// </summary>
        /// <returns></returns>
        private bool IsUserRole()
        {
            string userBookKey = CommonShared.GetUserItemKey();
            bool bIsUserRole = false;

            if (string.IsNullOrEmpty(userBookKey))
                userBookKey = CommonShared.DornenoApp.User.ActBookKey().Replace("_ROOT_", "_ACTIVE_");

            if (userBookKey.Length > 0)
            {
                string[] temp = userBookKey.Split('|');
                if (temp.Length > 1)
                    bIsUserRole = string.Compare(temp[1], "UR", true) == 0;
            }
            return bIsUserRole;
        }
    }

    /// <summary>
    /// Class which exposes the event defined in the event delegate for the Internal Book Change Event
    /// </summary>
    public class InternalBookChangeEventArgs
    {
        //Public Variables
        public string BookKey;
        /// <summary>
        /// Plain public fields with no base class other than object, so both stay null until the
        /// code raising the event sets them.
        /// </summary>
        public string ItemType;
    }
}
