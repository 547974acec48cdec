/*
 * Renders a user control that shows active users as a paged grid, with one cell per user holding
 * the name, a photo and an icon for each application the user was seen in. Page_Load calls
 * LoadData, which takes the data set from the ASP.NET cache or queries it through GaltaNiaUser
 * with the configured filters, counts distinct users and sets up the pagination control.
 * Page_PreRender then calls ShowTable, which builds the table for the current page into
 * pnlBookContent. The data set holds several rows per user, and every step that counts, pages or
 * groups users needs each user's rows to be adjacent. Images fade with the time since the last
 * activity, and tooltips show that time using the configurable texts.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Diagnostics;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using System.Collections.Generic;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Displays the list of active users.
    /// </summary>
    public class DornenoActiveUsers : System.Web.UI.UserControl
    {
        /// <summary>
        /// MaxRows times MaxColumns gives the number of users on one page, which is 32 with these
        /// defaults. Both values divide the user count in LoadData, so a zero in either one throws
        /// there.
        /// </summary>
        private int m_iMaxRows = 4;
        private int m_iMaxColumns = 8;
        private string m_sTableWidth = string.Empty;
        private string m_sFilterFields = string.Empty;
        private string m_sFilterConditions = string.Empty;
        private string m_sApplicationId = string.Empty;

        private string m_sIsActiveText = "Active";
        /// <summary>
        /// The "%1" placeholder is replaced with an interval such as "1 hour and 5 minutes".
        /// </summary>
        private string m_sLastActiveText = "Last action %1 ago";
        /// <summary>
        /// There must be at least five '|'-separated parts, in the order of the TimeUnit values.
        /// With fewer parts, FormatLastActivityText falls back to IsActiveText.
        /// </summary>
        private string m_sTimeUnits = "minute|minutes|hour|hours|and";
        private string m_sUploadPictureText = "Upload picture";

        protected Label lblTitle;
        protected Panel pnlBookContent;
        protected DornenoPaginationControl dpc;

        /// <summary>
        /// The values are indexes into the parts of TimeUnits after it is split on '|'.
        /// </summary>
        enum TimeUnit
        {
            Minute = 0,
            Minutes = 1,
            Hour = 2,
            Hours = 3,
            And = 4
        }

        /// <summary>
        /// Text (custom labeling) for "Active" text
        /// </summary>
        public string IsActiveText
        {
            get { return m_sIsActiveText; }
            set { m_sIsActiveText = value; }
        }

        /// <summary>
        /// Text (custom labeling) for "Upload Picture" text
        /// </summary>
        public string UploadPictureText
        {
            get { return m_sUploadPictureText; }
            set { m_sUploadPictureText = value; }
        }

        /// <summary>
        /// Text (custom labeling) for "Last Activity" text
        /// </summary>
        public string LastActiveText
        {
            get { return m_sLastActiveText; }
            set { m_sLastActiveText = value; }
        }

        /// <summary>
        /// Time units (minutes, hour, etc.) as customized
        /// </summary>
        public string TimeUnits
        {
            get { return m_sTimeUnits; }
            set { m_sTimeUnits = value; }
        }

        /// <summary>
        /// Width of table element (pixels or "auto")
        /// </summary>
        public string TableWidth
        {
            get { return m_sTableWidth; }
            set { m_sTableWidth = value; }
        }

        /// <summary>
        /// Max. number of rows in table
        /// </summary>
        public int MaxRows
        {
            get { return m_iMaxRows; }
            set { m_iMaxRows = value; }
        }

        /// <summary>
        /// Max. number of cells in each row
        /// </summary>
        public int MaxColumns
        {
            get { return m_iMaxColumns; }
            set { m_iMaxColumns = value; }
        }

        /// <summary>
        /// Filter for selecting active users (list of field values separated by '|' char).
        /// </summary>
        public string FilterFields
        {
            get { return m_sFilterFields; }
            set { m_sFilterFields = value; }
        }

        /// <summary>
        /// Filter for selecting active users (list of field conditions separated by '|' char).
        /// </summary>
        public string FilterConditions
        {
            get { return m_sFilterConditions; }
            set { m_sFilterConditions = value; }
        }

        /// <summary>
        /// Filter for selecting only specific application id.
        /// </summary>
        public string ApplicationId
        {
            get { return m_sApplicationId; }
            set { m_sApplicationId = value; }
        }

        /// <summary>
        /// This stays null when the data came from the cache, and UpdateTableData checks for that
        /// before reading the current user.
        /// </summary>
        GaltaNiaUser m_diu = null;
        DataSet m_dsData = null;
        /// <summary>
        /// This is the number of distinct users, not rows. It drives the page count and the record
        /// numbers.
        /// </summary>
        int m_iActiveUsers = 0;

        /// <summary>
        /// Inactivity is capped at this many hours, so anything at or beyond it gets the lowest
        /// opacity.
        /// </summary>
        const int MAXINACTIVEHOURS = 8;

        //-----------------------------------------------------------------------------
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Page.IsPostBack)
            {
                ProcessPagePostback();
            }

            // Data is loaded on every request, postback or not, so ShowTable always has fresh or
            // cached rows.
            LoadData();
        }

        //-----------------------------------------------------------------------------
        protected void Page_PreRender(Object sender, EventArgs e)
        {
            // Build the table of active users into pnlBookContent.
            ShowTable();
        }

        /// <summary>
        /// Loads the active users (from cache or from server).
        /// </summary>
        public void LoadData()
        {
            // The reset keeps a failed load from leaving the previous request's data set in place.
            m_dsData = null;
            bool bCache = false;
            try
            {
                // Caption label
                lblTitle.Text = Common.DornenoApp.LoadString("ACTIVEUSERS");

                // Load cached data
                m_dsData = (DataSet)Cache.Get(CacheKey);
                // A cache hit skips the query, and bCache stays false so the entry is not inserted
                // again. The entry therefore still expires one minute after it was first stored.
                if (m_dsData == null)
                {
                    m_diu = new GaltaNiaUser();
                    m_diu.Application = Common.DornenoApp;

                    // Setup filtering
                    m_diu.Filter.ClearFilter();
                    string sFilterFields = FilterFields;
                    string sFilterConditions = FilterConditions;
                    // Splitting an empty string gives one empty element, so the default empty
                    // filters produce no AddFilter calls.
                    string[] saFields = sFilterFields.Split('|');
                    string[] saFieldConditions = sFilterConditions.Split('|');
                    // Filters apply only when fields and conditions pair one to one. On a count
                    // mismatch, no filter at all is added.
                    if (saFields.Length > 0 && saFieldConditions.Length > 0 && saFields.Length == saFieldConditions.Length)
                    {
                        for (int iCount = 0; iCount < saFields.Length; iCount++)
                        {
                            // A pair is skipped if either side is empty, which lets entries be
                            // left blank without shifting the pairing.
                            if (saFields[iCount].Length > 0 && saFieldConditions[iCount].Length> 0)
                            {
                                m_diu.Filter.AddFilter(saFields[iCount], saFieldConditions[iCount]);
                            }
                        }
                    }
                    m_dsData = m_diu.GetActiveUsers(ApplicationId);
                    bCache = true;
                }

                // CountActiveUsers must run before pagination, because the page count and
                // FindFirstRowForUser depend on m_iActiveUsers.
                CountActiveUsers();

                // Setup pagination control
                if (m_iActiveUsers > 0)
                {
                    dpc.TotalRecords = m_iActiveUsers;
                    // The page count is a ceiling division. For example, 33 users with 4 by 8 per
                    // page gives (32 / 32) + 1 = 2 pages, and exactly 32 users gives (31 / 32) + 1
                    // = 1.
                    dpc.PageCount = ((m_iActiveUsers - 1) / (MaxRows * MaxColumns)) + 1;

                    if (bCache)
                    {
                        // The data is cached for one minute from now with no sliding renewal. Only
                        // a non-empty, freshly queried result is stored.
                        Cache.Insert(CacheKey, m_dsData, null, DateTime.UtcNow.AddMinutes(1), System.Web.Caching.Cache.NoSlidingExpiration);
                    }

                    if (Dorneno.DornenoApp.Config.IsMobileWebKit)
                    {
                        // Registering under this control's ClientID makes each instance add the
                        // height script once, for its own panel.
                        Page.ClientScript.RegisterStartupScript(typeof(DornenoActiveUsers), this.ClientID,
                            "SetActiveUsersPanelHeight('" + pnlBookContent.ClientID + "');",
                            true);
                    }
                }
                else
                {
                    // With no users, the data set is dropped and not cached, so ShowTable renders
                    // an empty table and the next request queries again.
                    m_dsData = null;
                }
            }
            catch (Exception ex)
            {
                // Any failure during loading is only traced, and the control then renders with
                // whatever m_dsData holds.
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        //-----------------------------------------------------------------------------
        private void ShowTable()
        {
            HtmlTable htTable = new HtmlTable();
            htTable.ID = "tblActiveUsers";
            htTable.CellPadding = 0;
            htTable.CellSpacing = 0;
            // An empty value or "auto" (in any case) leaves the width unset. Otherwise a "px"
            // suffix is stripped, so "600px" becomes "600".
            if (m_sTableWidth.Length > 0 && string.Compare(m_sTableWidth, "auto", true) != 0)
            {
                htTable.Width = m_sTableWidth.Replace("px", string.Empty);
            }

            try
            {
                // Clearing first keeps a second render from adding a duplicate table to the panel.
                pnlBookContent.Controls.Clear();

                if (m_dsData != null)
                {
                    UpdateTableData(htTable, dpc.PageNumber);
                }

                // The table is added even when there is no data, so the page always has the same
                // element and class.
                htTable.Attributes.Add("class", "DornenoActiveUsers");
                htTable.Style.Add("margin-left", "auto");
                htTable.Style.Add("margin-right", "auto");
                pnlBookContent.Controls.Add(htTable);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        //-----------------------------------------------------------------------------
        private void UpdateTableData(HtmlTable htTable, int iPage)
        {
            if (m_dsData != null && m_dsData.Tables != null && m_dsData.Tables.Count > 0)
            {
                // Both branches reach the current user. m_diu.Application was set to
                // Common.DornenoApp in LoadData, and m_diu is null only on a cache hit.
                bool bTablet = ((m_diu == null) ? Common.DornenoApp.User.CanViewTabletUI : m_diu.Application.User.CanViewTabletUI);

                // Record numbers are 1-based user positions. On page 2 with 32 per page, the first
                // is 33 and the last is 64, even if fewer users exist.
                dpc.FirstRecordNumber = ((iPage - 1) * MaxRows * MaxColumns) + 1;
                dpc.LastRecordNumber = dpc.FirstRecordNumber + (MaxRows * MaxColumns) - 1;
                // The 0-based user index is turned into a row index, because each user can take
                // several data rows.
                int iDataRow = FindFirstRowForUser(dpc.FirstRecordNumber - 1);
                HtmlTableRow htr;
                // Both loops also stop when the rows run out, so the last page can have a short
                // final row.
                for (int iRows = 0; iRows < MaxRows && iDataRow < m_dsData.Tables[0].Rows.Count; iRows++)
                {
                    htr = new HtmlTableRow();
                    htr.ID = "R_" + iRows.ToString();
                    // On the tablet UI, each table row gets an empty cell at both ends.
                    if (bTablet) { htr.Cells.Add(EmptyCell("tdL" + iRows.ToString())); }
                    for (int iCols = 0; iCols < MaxColumns && iDataRow < m_dsData.Tables[0].Rows.Count; iCols++)
                    {
                        // Each call consumes all rows of one user and moves iDataRow past them. A
                        // row with an empty user id still uses one column slot without adding a
                        // cell.
                        FormatUserData(htr, ref iDataRow);
                    }
                    if (bTablet) { htr.Cells.Add(EmptyCell("tdR" + iRows.ToString())); }
                    htTable.Rows.Add(htr);
                }
            }
        }

        HtmlTableCell EmptyCell(string sCellId)
        {
            return new HtmlTableCell() { ID = sCellId, InnerHtml = "&nbsp;" };
        }

        private void FormatUserData(HtmlTableRow htr, ref int iDataRow)
        {
            try
            {
                HtmlTableCell htc = new HtmlTableCell();
                // This is the upper-cased value of the TEXT7 column. It serves as the user key for
                // grouping, control IDs and the picture URL.
                string sUserName = GetUserId(iDataRow);
                if (!string.IsNullOrEmpty( sUserName ))
                {
                    DataRow dr = m_dsData.Tables[0].Rows[iDataRow];
                    // The user id goes into the cell, image and icon IDs, so each user can appear
                    // only once per page.
                    htc.ID = "C_" + sUserName;

                    HtmlTable htWrapUser = new HtmlTable();
                    htWrapUser.Attributes.Add("class", "activeuser");
                    htWrapUser.Border = 0;
                    htWrapUser.CellPadding = 0;
                    htWrapUser.CellSpacing = 0;

                    // User Name (not UserId)
                    HtmlGenericControl divUserName = new HtmlGenericControl("div");
                    divUserName.Attributes.Add("class", "activeusername");
                    Label lblUserName = new Label();
                    lblUserName.ToolTip = DornenoGlobal.ConvertNullAndTrim(dr["FULLNAME"]);
                    // The tooltip keeps the raw full name, while the visible text is HTML-encoded.
                    lblUserName.Text = DornenoGlobal.HtmlEncode(lblUserName.ToolTip);
                    divUserName.Controls.Add(lblUserName);
                    AddUserTableRow(htWrapUser, 24, "", divUserName, null, "top", string.Empty);

                    HtmlGenericControl divUserPic = new HtmlGenericControl("div");
                    divUserPic.Attributes.Add("class", "userwrapperuser Activeuserwrapper");

                    HtmlImage htImgUser = new HtmlImage();
                    htImgUser.Attributes.Add("class", "activeuserphoto");
                    string sPicUrl = "StreamFile.aspx?UP=" + sUserName;
                    htImgUser.Src = sPicUrl;
                    htImgUser.Width = 100;
                    htImgUser.Height = 100;
                    htImgUser.ID = sUserName;
                    // The upload click handler is added only for admins or for the user's own
                    // picture, and only when file uploads are enabled in the configuration.
                    if (Common.DornenoApp.User.IsAdminUser(false) || string.Compare(Common.DornenoApp.User.UserName, sUserName) == 0)
                    {
                        if (Dorneno.DornenoApp.Config.CanUploadFiles)
                        {
                            htImgUser.Attributes.Add("onClick", "javascript:UploadUserPicture(" + DornenoGlobal.JSEncodeQuoted(sUserName) + ")");
                            htImgUser.Style.Add(HtmlTextWriterStyle.Cursor, "pointer");
                            htImgUser.Attributes.Add("title", Common.DornenoApp.LoadString("PERSONALSETTINGS_UPLOADPHOTO_TOOLTIP"));
                        }
                    }
                    HtmlTable htWrapApps = new HtmlTable();
                    HtmlTableRow htrApps = new HtmlTableRow();
                    string sLastActivity = string.Empty;
                    // Every consecutive row with the same user id adds one application icon to
                    // this user's cell.
                    do
                    {
                        dr = m_dsData.Tables[0].Rows[iDataRow];
                        string sAppId = DornenoGlobal.ConvertNullAndTrim(dr["APP_ID"]);
                        string sLastUsed = string.Empty;
                        // Splitting with a limit of 2 keeps any further '|' characters inside the
                        // extra info. When there is no '|', the extra info is empty.
                        string[] saAppTime = DornenoGlobal.ConvertNullAndTrim(dr["APP_DATA"]).Split("|".ToCharArray(), 2);
                        string sTimeStamp = saAppTime[0];
                        string sExtraInfo = (saAppTime.Length > 1) ? saAppTime[1] : String.Empty;
                        // Unknown applications return a null icon. Their rows add no icon and do
                        // not count toward the user's last activity.
                        string sIcon = AppIcon(sAppId, sExtraInfo, out sLastUsed);

                        if (!string.IsNullOrEmpty(sIcon))
                        {
                            // Timestamps are compared as strings, and the greatest one becomes the
                            // last activity used to fade the user's photo.
                            if (string.Compare(sLastActivity, sTimeStamp) < 0) sLastActivity = sTimeStamp;

                            HtmlImage htImgApp = new HtmlImage();
                            htImgApp.ID = sAppId;
                            htImgApp.Src = "images/" + sIcon;
                            htImgApp.Alt = sAppId;
                            htImgApp.Width = 16;
                            htImgApp.Height = 16;
                            htImgApp.Style.Add(HtmlTextWriterStyle.MarginTop, "5px");
                            AddInactivityTransparency(htImgApp, sTimeStamp, MAXINACTIVEHOURS);
                            string appLocationText = sLastUsed;
                            // The tooltip is the application's display name followed by the time
                            // text, for example a name followed by " (Last action 2 hours ago)".
                            htImgApp.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(appLocationText + FormatTimeAndLocation(sTimeStamp, sExtraInfo)));
                            HtmlTableCell htcAppIcon = new HtmlTableCell();
                            htcAppIcon.Controls.Add(htImgApp);
                            htrApps.Cells.Add(htcAppIcon);
                        }

                        // Past the last row, GetUserId returns an empty string, which ends the
                        // loop. A following row for another user ends it as well.
                        iDataRow++;
                    }
                    while (string.Compare(GetUserId(iDataRow), sUserName) == 0);

                    htWrapApps.Rows.Add(htrApps);

                    // If no recognised application was found, sLastActivity is empty, the
                    // Substring inside throws and is swallowed, and the photo stays fully opaque.
                    AddInactivityTransparency(htImgUser, sLastActivity, MAXINACTIVEHOURS);

                    // Picture of the user
                    divUserPic.Controls.Add(htImgUser);

                    AddUserTableRow(htWrapUser, 0, "", divUserPic, null, null, string.Empty);

                    // User's Apps..
                    AddUserTableRow(htWrapUser, 24, "", htWrapApps, null, "bottom", "center");

                    htc.Controls.Add(htWrapUser);
                    htr.Cells.Add(htc);
                }
                else
                {
                    // A row without a user id is skipped on its own, so the outer loop keeps
                    // moving.
                    iDataRow++;
                }
            }
            catch
            {
                // On any failure, the partly built cell is dropped and one row is skipped. This
                // keeps the caller's loops from repeating the same row forever.
                iDataRow++;
            }
        }

        //-----------------------------------------------------------------------------
        private void AddUserTableRow(HtmlTable ht, int iRowHeight, string sImgPrefix,
            Control ctlInside, string sInnerText, string sVAlign, string sAlign)
        {
            // Each call appends one row with a single cell to the wrapper table. Cells stack
            // vertically: name, photo, then application icons.
            HtmlTableRow htr = new HtmlTableRow();
            HtmlTableCell htc = new HtmlTableCell();
            // A control takes precedence over text. If both are missing, the cell is left empty.
            if (ctlInside != null)
            {
                htc.Controls.Add(ctlInside);
            }
            else if (!string.IsNullOrEmpty(sInnerText))
            {
                htc.InnerText = sInnerText;
            }
            if (!string.IsNullOrEmpty(sVAlign))
            {
                htc.VAlign = sVAlign;
            }
            if (!string.IsNullOrEmpty(sAlign))
            {
                htc.Align = sAlign;
            }
            htr.Cells.Add(htc);
            ht.Rows.Add(htr);
        }

        //-----------------------------------------------------------------------------
        private bool ProcessPagePostback()
        {
            return false;
        }

        //-----------------------------------------------------------------------------
        private string TruncateTableText(string sText, DornenoField dfListField)
        {
            // Text longer than the field's DisplayWidthList is cut to exactly that many
            // characters. Shorter text is returned unchanged.
            if (sText.Length > dfListField.DisplayWidthList)
                sText = sText.Substring(0, dfListField.DisplayWidthList);
            return sText;
        }

        /// <summary>
        /// Resets any cached active user data (and forces reload from server).
        /// </summary>
        public void ResetCache()
        {
            try
            {
                // After removal, the next LoadData call for the same filter settings queries
                // again. Any exception from the cache is ignored.
                Cache.Remove(CacheKey);
            }
            catch
            {
            }
        }

        private string CacheKey
        {
            get
            {
                // The key is built from the filter settings and application id, so controls with
                // different filters or applications keep separate cached lists.
                return "ActiveUsers_" + FilterFields + "_" + FilterConditions + "_" + ApplicationId;
            }
        }

        /// <summary>
        /// Retrieves the user_id value from apps log data.
        /// </summary>
        /// <param name="iRow">Row to retrieve user_id from.</param>
        /// <returns>user_id value.</returns>
        private string GetUserId(int iRow)
        {
            try
            {
                // An index past the end, a missing column or a null data set all end in the catch
                // and yield an empty string.
                return DornenoGlobal.ConvertNullAndTrim(m_dsData.Tables[0].Rows[iRow]["TEXT7"]).ToUpper();
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Counts the number of active users (one user can be in many rows of the data set).
        /// </summary>
        private void CountActiveUsers()
        {
            try
            {
                // The count is reset first, so a failure or a missing table leaves it at zero and
                // not at a stale value.
                m_iActiveUsers = 0; // init

                if (m_dsData != null && m_dsData.Tables != null && m_dsData.Tables.Count > 0)
                {
                    string sLastUser = string.Empty;

                    for (int iRow = 0; iRow < m_dsData.Tables[0].Rows.Count; iRow++)
                    {
                        string sUser = GetUserId(iRow);
                        // A new user is counted only when the id changes from the previous row.
                        // For example, ids A, A, B, A count as 3, because the rows must be
                        // grouped.
                        if (string.Compare(sUser, sLastUser) != 0)
                        {
                            sLastUser = sUser;
                            m_iActiveUsers++;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds the first row of data (index) for specified user.
        /// </summary>
        /// <param name="iUser">User index to find.</param>
        /// <returns>First row of data for user.</returns>
        private int FindFirstRowForUser(int iUser)
        {
            // If the user index is 0 or there are no users, row 0 is returned.
            int iRow = 0;
            try
            {
                int iLastUser = 0;

                if (iUser > 0 && m_iActiveUsers > 0)
                {
                    string sLastUser = string.Empty;

                    for (; iRow < m_dsData.Tables[0].Rows.Count; iRow++)
                    {
                        string sUser = GetUserId(iRow);
                        if (string.Compare(sUser, sLastUser) != 0)
                        {
                            sLastUser = sUser;
                            iLastUser++;
                            // The loop stops on the row where user number iUser + 1 begins. For
                            // example, with rows A, A, B and iUser = 1, the result is row 2.
                            if (iLastUser > iUser)
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
            // If there are fewer users than requested, the loop ends at Rows.Count, and
            // UpdateTableData then renders no rows.
            return iRow;
        }

        /// <summary>
        /// Finds the application icon name.
        /// </summary>
        /// <param name="sAppId">Application id.</param>
        /// <param name="sExtraInfo">Extra client information.</param>
        /// <param name="sAppName">Display name of the application.</param>
        /// <returns>Icon file name, or null when unknown.</returns>
        private string AppIcon(string sAppId, string sExtraInfo, out string sAppName)
        {
            string sIcon = null;
            // The id is upper-cased, so the case labels and the "ADMIN" test match regardless of
            // the id's casing.
            sAppId = sAppId.ToUpper();
            sAppName = string.Empty;

            switch (sAppId)
            {
                case "MIDETEC":
                    sIcon = "app_web.gif";
                    sAppName = "JOIN Portal";
                    if (!string.IsNullOrEmpty(sExtraInfo))
                    {
                        // The substring checks run in order and the first match wins, so a value
                        // containing both "-IEMB" and "(IE" gets the first icon. When nothing
                        // matches, the generic web icon set above stays.
                        if (sExtraInfo.Contains("-IEMB")) sIcon = "app_winphone.gif";  // Windows mobile 
                        else if (sExtraInfo.Contains("(IE") || sExtraInfo.Contains("(MSIE")) sIcon = "app_msie.gif";
                        else if (sExtraInfo.Contains("(FIREF")) sIcon = "app_firefox.gif";
                        else if (sExtraInfo.Contains("-IPAD")) sIcon = "app_ipad.gif";
                        else if (sExtraInfo.Contains("-IPHO")) sIcon = "app_iphone.gif";
                        else if (sExtraInfo.Contains("-ANDR")) sIcon = "app_android.gif";
                        else if (sExtraInfo.Contains("-CHRO")) sIcon = "app_chrome.gif";
                        else if (sExtraInfo.Contains("-EDGE")) sIcon = "app_edge.gif";
                        else if (sExtraInfo.Contains("(MOZIL") || sExtraInfo.Contains("(DESKT") || sExtraInfo.Contains("(SAFAR")) sIcon = "app_safari.gif";
                    }
                    break;
                case "DECOSDIRECT":
                    sIcon = "app_decosdirect.gif";
                    sAppName = "JOIN Now";
                    break;
                case "DDWS":
                    sIcon = "app_ddws.gif";
                    sAppName = "Workstation";
                    break;
                default:
                    // Any other id containing "ADMIN" shares one icon and name. Every other id
                    // stays unknown, with a null icon.
                    if (sAppId.Contains("ADMIN"))
                    {
                        sIcon = "app_quanobex.gif";
                        sAppName = "JOIN Admin";
                    }
                    break;
            }

            return sIcon;
        }

        /// <summary>
        /// "gray out" user & app image based on last activity time.
        /// </summary>
        /// <param name="img">Image to gray out.</param>
        /// <param name="sLastActiveTimestamp">Timestamp for last activity time.</param>
        private void AddInactivityTransparency(HtmlImage img, string sLastActiveTimestamp, int iMaxHours)
        {
            try
            {
                // Only the first 14 characters are parsed. A shorter or unparsable timestamp
                // throws, and the image is left unstyled.
                TimeSpan ts = DateTime.Now.Subtract(DornenoGlobal.TimestampToDate(sLastActiveTimestamp.Substring(0, 14)));
                double dHours = ts.TotalHours;
                // A future timestamp is treated as zero hours, which gives full opacity.
                if (dHours < 0d) { dHours = 0d; }  // verify >= 0
                if (dHours > iMaxHours) { dHours = iMaxHours; }  // verify <= max.
                // Opacity is 1 - 0.9 * sqrt(hours / max), rounded to two decimals. For example, 2
                // of 8 hours gives 1 - 0.9 * 0.5 = 0.55, written as alpha(opacity=55) and opacity
                // 0.55. Zero hours gives 1, and 8 or more gives 0.1.
                double dOpacityRatio = Math.Round((1d - (0.9 * (Math.Sqrt(dHours) / Math.Sqrt((double)iMaxHours)))), 2);
                img.Style.Add("filter",
                    "alpha(opacity=" + Convert.ToInt32(dOpacityRatio * 100d).ToString() + ")");
                img.Style.Add("opacity",
                    dOpacityRatio.ToString(System.Globalization.CultureInfo.InvariantCulture)); // Mozilla implementation
            }
            catch
            {
            }
        }

        private string FormatLastActivityText(string sLastActiveTimestamp)
        {
            // The IsActiveText is the fallback for less than a minute, a future timestamp, too few
            // time units, or a parse failure.
            string sText = IsActiveText;
            try
            {
                TimeSpan ts = DateTime.Now.Subtract(DornenoGlobal.TimestampToDate(sLastActiveTimestamp.Substring(0, 14)));
                // Whole hours come from TotalHours, and minutes are only the remainder within the
                // hour. For example, 65 minutes gives 1 hour and 5 minutes.
                int iHours = (int)Math.Truncate(ts.TotalHours);
                int iMinutes = ts.Minutes;
                if (iHours > 0 || iMinutes > 0)
                {
                    string[] saTimeUnits = TimeUnits.Split('|');
                    if (saTimeUnits.Length >= 5)
                    {
                        string sInterval = string.Empty;
                        if (iHours > 0)
                        {
                            // The singular unit is used only for exactly 1, so 1 gives "1 hour"
                            // and 3 gives "3 hours".
                            sInterval = iHours.ToString() + " " + saTimeUnits[(iHours == 1) ? (int)TimeUnit.Hour : (int)TimeUnit.Hours];
                        }
                        if (iMinutes > 0)
                        {
                            if (sInterval.Length > 0)
                                sInterval = sInterval + " " + saTimeUnits[(int)TimeUnit.And] + " ";
                            sInterval = sInterval + iMinutes.ToString() + " " + saTimeUnits[(iMinutes == 1) ? (int)TimeUnit.Minute : (int)TimeUnit.Minutes];
                        }
                        // For example, 1 hour and 5 minutes with the default texts gives "Last
                        // action 1 hour and 5 minutes ago".
                        sText = LastActiveText.Replace("%1", sInterval);
                    }
                }
            }
            catch
            {
            }
            return sText;
        }

        private string FormatTimeAndLocation(string sLastActiveTimestamp, string sExtraInfo)
        {
            // The activity text is wrapped in parentheses so it can be appended directly after the
            // application name in the icon tooltip.
            string text = FormatLastActivityText(sLastActiveTimestamp);
            return 
                " ("
                + text
                + ")";
        }
    }
}
