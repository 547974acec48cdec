/*
 * Renders a search-result date histogram as an ASP.NET control that counts result rows by creation
 * or modification date and lets the user zoom from years to months to days. CollectData reads the
 * current bounds and date type from the query string or the combo box, picks the bucket size from
 * the bound length, then fills the bucket list, the breadcrumb and the bar table in that order.
 * Clicking a bucket posts back to ProcessPagePostback, which marks rows outside that bucket as
 * excluded in a copy of the result set and stores the copy under a fresh session key. Breadcrumb
 * and bucket links rebuild the page URL with d0, d1 and dt parameters, while other query keys are
 * carried over.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using Microsoft.Security.Application;

namespace Dorneno.TorraDex
{
    public class DateRangeCtl : FullTextControls.VisualControl
    {
        /// <summary>
        /// The selected index is cast straight to DateType, so item order must match the enum
        /// values: created first, modified second.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList cmbDateType;
        protected System.Web.UI.WebControls.ListItem liCreationDate;
        protected System.Web.UI.WebControls.ListItem liLastModified;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divBreadCrumb;

        #region Class members

        private String m_sCacheKey = String.Empty;
        /// <summary>
        /// Lower bound of the shown window, compared as a string and inclusive; empty means no
        /// lower bound.
        /// </summary>
        private String m_sDateMin = String.Empty;
        /// <summary>
        /// Upper bound of the shown window, exclusive; empty means no upper bound.
        /// </summary>
        private String m_sDateMax = String.Empty;
        private DateType m_iDateType;
        private DateRangeType m_iDateRangeType = DateRangeType.Year;
        /// <summary>
        /// Largest bucket count, used by ValueCell as the 100% bar width.
        /// </summary>
        private int m_iMaxDateRangeValue;
        /// <summary>
        /// Bucket prefix mapped to its row count; the sorted order gives the table rows oldest
        /// first.
        /// </summary>
        private SortedList<String,int> m_sliDateRanges = new SortedList<string, int>();
        /// <summary>
        /// Sentinel keys for the folded buckets before and after the year window; they sort below
        /// and above any four-digit year.
        /// </summary>
        private const String LESSTHANMINYEAR = "0000";
        private const String MORETHANMAXYEAR = "9999";
        /// <summary>
        /// Most year buckets kept before the rest are folded into the Older and Newer sentinel
        /// buckets.
        /// </summary>
        private const int MAXYEARRANGES = 10;

        private String m_sTooltipText = String.Empty;
        private String m_sCreationDateText = String.Empty;
        private String m_sLastModifiedText = String.Empty;
        private String m_sYearsText = String.Empty;
        private String m_sOlderText = String.Empty;
        private String m_sNewerText = String.Empty;
        /// <summary>
        /// The %1 placeholder is replaced by the shown date label in DateCell.
        /// </summary>
        private String m_sDateCellTooltip = "Click here to zoom in on %1";

        #endregion

        public enum DateType
        {
            DateCreated = 0,
            DateLastModified = 1
        }

        /// <summary>
        /// Each value is the length of the timestamp prefix used as the bucket key: 4 characters
        /// group by year, 6 by month and 8 by day.
        /// </summary>
        public enum DateRangeType
        {
            Year = 4,
            Month = 6,
            Day = 8
        }

        /// <summary>
        /// CollectData function is called to get a last refreshed search result in the state.
        /// </summary>
        public override void CollectData()
        {
            // Any exception skips the rest of the rendering quietly, but the combo labels below
            // are still set.
            try
            {
                // Taken before the query-string fallback, so exclusions are reset only when this
                // control had no bounds of its own yet, as on a fresh search, not after a zoom
                // done by FilterData.
                bool bClear = m_sDateMin.Length == 0 || m_sDateMax.Length == 0;

                // De range van het grafiekje is bepaald door de default (dateMin en dateMax leeg,
                // bijvoorbeeld omdat dit de aanzet is tot een nieuwe zoekactie (niet een zoom-actie))
                // in dit geval is de range in de request header gespecificeerd
                if (m_sDateMin.Length == 0)
                {
                    m_sDateMin = Sanitizer.GetSafeHtmlFragment(Request.QueryString["d0"]);
                }
                if (m_sDateMax.Length == 0)
                {
                    m_sDateMax = Sanitizer.GetSafeHtmlFragment(Request.QueryString["d1"]);
                }

                // On postback the combo keeps the user's choice; on first load the dt parameter
                // decides, and the combo is only changed for the non-default type.
                if (IsPostBack)
                {
                    // waardes worden opgehaald uit de cmb
                    m_iDateType = (DateType)this.cmbDateType.SelectedIndex;
                }
                else
                {
                    m_iDateType = (DateType)EvdaBex.DornenoGlobal.ConvertNullToInt32(Request.QueryString["dt"]);
                    if (m_iDateType == DateType.DateLastModified)
                    {
                        cmbDateType.SelectedIndex = (int)m_iDateType;
                    }
                }
                // The longer bound decides one level deeper than itself. For example, d0=2006 and
                // d1=2007 are 4 characters long, so the view switches to month buckets; 6- or
                // 8-character bounds show days; no bounds show years.
                switch (Math.Max(m_sDateMin.Length, m_sDateMax.Length))
                {
                    case 4:
                        m_iDateRangeType = DateRangeType.Month;
                        break;
                    case 6:
                    case 8:
                        m_iDateRangeType = DateRangeType.Day;
                        break;
                    default:
                        m_iDateRangeType = DateRangeType.Year;
                        break;
                }

                // show content calculated
                if (!String.IsNullOrEmpty(SessionStateKey) && ResultSet != null)
                {
                    // Exclusions are cleared before counting, so a new search starts from every
                    // row and not from an earlier zoom.
                    if (bClear)
                    {
                        ResetExclusions(ResultSet);
                    }
                    PopulateDateRanges(ResultSet);
                    ShowBreadCrumb();
                    ShowDateRanges();
                }
            }
            catch
            {
            }
            // Outside the try so the item labels are always applied, even when rendering failed.
            liCreationDate.Text = CreationDateText;
            liLastModified.Text = LastModifiedText;
        }

        #region Public properties

        public override String Name
        {
            get
            {
                return "DornenoDataRangeControl";
            }
        }

        /// <summary>
        /// This property and the text properties below fall back to an English default when they
        /// are unset or set to an empty string, and keep that default once read.
        /// </summary>
        public String TooltipText
        {
            get
            {
                if (m_sTooltipText.Length == 0)
                {
                    m_sTooltipText = "Click here to filter";
                }
                return m_sTooltipText;
            }
            set { m_sTooltipText = value; }
        }
        public String CreationDateText
        {
            get
            {
                if (m_sCreationDateText.Length == 0)
                {
                    m_sCreationDateText = "date created";
                }
                return m_sCreationDateText;
            }
            set { m_sCreationDateText = value; }
        }
        public String LastModifiedText
        {
            get
            {
                if (m_sLastModifiedText.Length == 0)
                {
                    m_sLastModifiedText = "date modified";
                }
                return m_sLastModifiedText;
            }
            set { m_sLastModifiedText = value; }
        }
        public String YearsText
        {
            get
            {
                if (m_sYearsText.Length == 0)
                {
                    m_sYearsText = "years";
                }
                return m_sYearsText;
            }
            set { m_sYearsText = value; }
        }
        public String OlderText
        {
            get
            {
                if (m_sOlderText.Length == 0)
                {
                    m_sOlderText = "Older";
                }
                return m_sOlderText;
            }
            set { m_sOlderText = value; }
        }
        public String NewerText
        {
            get
            {
                if (m_sNewerText.Length == 0)
                {
                    m_sNewerText = "Newer";
                }
                return m_sNewerText;
            }
            set { m_sNewerText = value; }
        }
        public String DateCellTooltip
        {
            get { return m_sDateCellTooltip; }
            set { m_sDateCellTooltip = value; }
        }

        #endregion

        #region protected support functions

        protected override void ProcessPagePostback()
        {
            if (Request.Params != null)
            {
                // These are the standard ASP.NET postback fields: the control that raised the
                // event and its argument.
                String sEventTarget = Request.Params["__EVENTTARGET"];
                String sEventArgument = Request.Params["__EVENTARGUMENT"];

                if (sEventTarget != null && sEventArgument != null)
                {
                    // Both IDs are normalized to the same separator so that the containment test
                    // works whichever form the target arrives in.
                    String sClientId = ClientID.Replace(ClientIDSeparator, IdSeparator);
                    String sTarget = sEventTarget.Replace(ClientIDSeparator, IdSeparator);

                    // Only events from this control or its children are handled; for any such
                    // event the argument is applied as a date filter.
                    if (sTarget.Contains(sClientId))
                    {
                        if (String.Compare(sEventTarget.Replace(IdSeparator, ClientIDSeparator), cmbDateType.ClientID) == 0)
                        {
                            // The posted value of the combo is read under the normalized target
                            // name; FilterData then re-reads the type from the combo's
                            // SelectedIndex.
                            m_iDateType = (DateType)DornenoGlobal.ConvertNullToInt32(Request.Params[sTarget]);
                        }

                        FilterData(sEventArgument);
                    }
                }
            }
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Clears every EXCLUDE mark so all rows count again, saves the result under a new session
        /// key and, on first load, tells the client script about that key. Nothing happens when the
        /// table is empty, has no EXCLUDE column, or RequestIsFromSameWindow returns false.
        /// </summary>
        private void ResetExclusions(DataSet dsResult)
        {
            try
            {
                if (RequestIsFromSameWindow() && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0
                    && dsResult.Tables[0].Columns.Contains("EXCLUDE"))
                {
                    foreach (DataRow dr in dsResult.Tables[0].Rows)
                    {
                        dr["EXCLUDE"] = DBNull.Value;
                    }
                    StoreCurrentResultInNewSession(dsResult);

                    if (!IsPostBack)
                    {
                        // Registered only on a first load; the new key is passed to the
                        // client-side DornenoEventSend handler at page startup.
                        Page.ClientScript.RegisterStartupScript(
                              typeof(DateRangeCtl),
                              "DornenoEventScript",
                              "DornenoEventSend(null, null, 'SetSessionStateKey', " + DornenoGlobal.JSEncodeQuoted(SessionStateKey) + ");",
                              true);
                    }
                }
            }
            catch (Exception exException)
            {
                System.Diagnostics.Trace.Write(exException);
            }
        }

        /// <summary>
        /// The result is stored under a newly generated key instead of the old one, so the data set
        /// kept under the old key is not replaced. SessionStateKey changes even when no session
        /// exists to hold the data.
        /// </summary>
        private void StoreCurrentResultInNewSession(DataSet dsResult)
        {
            try
            {
                // Commits the pending row edits and removals so that the stored data set holds
                // them as its current state.
                dsResult.Tables[0].AcceptChanges();
                String sOldSessionStateKey = SessionStateKey;

                // maak een nieuwe sessie aan voor de verkleinde set
                SessionStateKey = DornenoGlobal.DornenoGetUID();

                if (HttpContext.Current.Session != null)
                {
                    HttpContext.Current.Session[SessionStateKey] = dsResult;
                }
            }
            catch (Exception exException)
            {
                System.Diagnostics.Trace.Write(exException);
            }
        }

        /// <summary>
        /// ShowBreadCrumb : show which years or months are being displayed (breadcrumbs have links).
        /// </summary>
        private void ShowBreadCrumb()
        {
            try
            {
                String sCopy = "&nbsp;";
                // Year view shows a plain label; Month view links back to all years and names the
                // year, or "<max" when only an upper bound exists; Day view links to all years and
                // to the year, then names the month. For example, d0=200603 gives Years / 2006 /
                // March, with the month name taken from the current culture.
                switch (m_iDateRangeType)
                {
                    case DateRangeType.Year:
                        sCopy += YearsText;
                        break;
                    case DateRangeType.Month:
                        sCopy += HRefYears(YearsText) + " / ";
                        if (m_sDateMin.Length == 0)
                        {
                            sCopy += "&lt;" + m_sDateMax;
                        }
                        else
                        {
                            sCopy += m_sDateMin;
                        }
                        break;
                    case DateRangeType.Day:
                        // Assumes m_sDateMin has at least four characters; a shorter one throws,
                        // and the catch below leaves the breadcrumb unchanged.
                        sCopy += HRefYears(YearsText) + " / " + HRefYear(m_sDateMin.Substring(0, 4)) + " / " + DateText(m_sDateMin, "MMMM");
                        break;
                    default:
                        break;
                }
                divBreadCrumb.InnerHtml = sCopy;
            }
            catch (Exception exException)
            {
                System.Diagnostics.Trace.Write(exException);
            }
        } // ShowBreadCrumb

        /// <summary>
        /// Builds a link covering one whole year, such as d0=2006&amp;d1=2007; a non-numeric year
        /// falls back to a link with no bounds.
        /// </summary>
        private String HRefYear(String sYear)
        {
            String sHRef;
            try
            {
                String sMaxValue = (Convert.ToInt32(sYear) + 1).ToString();
                sHRef = FormatHRef(sYear, sMaxValue);
            }
            catch
            {
                sHRef = FormatHRef(String.Empty, String.Empty);
            }

            return "<a href='" + sHRef + "'>" + sYear + "</a>";
        }
        /// <summary>
        /// A link without bounds, which takes the view back to year buckets.
        /// </summary>
        private String HRefYears(String sLabel)
        {
            return "<a href='" + FormatHRef(String.Empty, String.Empty) + "'>" + sLabel + "</a>";
        }

        /// <summary>
        /// Counts the non-excluded rows per bucket prefix within [m_sDateMin, m_sDateMax) and
        /// tracks the fullest bucket. In year view it then folds the buckets outside a window
        /// around that peak into the Older and Newer buckets.
        /// </summary>
        private void PopulateDateRanges(DataSet ds)
        {
            try
            {
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    m_iMaxDateRangeValue = 0;
                    String sMaxValue = String.Empty;
                    m_sliDateRanges.Clear();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (!IsSearchResultExcluded(dr))
                        {
                            String sTimestamp = String.Empty;
                            switch (m_iDateType)
                            {
                                case DateType.DateCreated:
                                    sTimestamp = DornenoGlobal.TimestampString(DornenoGlobal.ConvertNullToDate(dr["ITEM_CREATED"]));
                                    // Creation timestamps that sort before "0002" are treated as
                                    // having no date and are not counted.
                                    if (String.Compare(sTimestamp, "0002") < 0)
                                    {
                                        sTimestamp = String.Empty;
                                    }
                                    break;
                                case DateType.DateLastModified:
                                    sTimestamp = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_TIMESTAMP"]);
                                    break;
                                default:
                                    break;
                            }
                            // Only timestamps with at least 8 characters are counted, so the day
                            // prefix can always be taken.
                            if (sTimestamp.Length >= 8)
                            {
                                // Plain string comparison works as date order here because the
                                // bounds are prefixes of the same digit string. An empty lower
                                // bound admits every timestamp.
                                if (String.Compare(sTimestamp, m_sDateMin) >= 0)
                                {
                                    if (m_sDateMax.Length == 0 || String.Compare(sTimestamp, m_sDateMax) < 0)
                                    {
                                        // The enum value is the prefix length, for example
                                        // "20060315..." gives "2006" in year view and "200603" in
                                        // month view.
                                        String sDateRangeValue = sTimestamp.Substring(0, (int)m_iDateRangeType);
                                        int iValue = 1;
                                        if (m_sliDateRanges.ContainsKey(sDateRangeValue))
                                        {
                                            iValue += m_sliDateRanges[sDateRangeValue];
                                        }
                                        m_sliDateRanges[sDateRangeValue] = iValue;
                                        if (iValue > m_iMaxDateRangeValue)
                                        {
                                            m_iMaxDateRangeValue = iValue;
                                            sMaxValue = sDateRangeValue;
                                        }
                                    }
                                }
                            }
                        }
                    }

                        // Worked example: 15 year buckets with the peak at index 7 give iEnd =
                        // min(12, 14) = 12 and iBegin = 1. Index 0 goes to Older and indexes 13
                        // and 14 go to Newer, leaving indexes 1 to 12 plus the two sentinels. With
                        // 12 buckets and the peak at index 2, iBegin is negative, so the window
                        // becomes indexes 0 to 9 and indexes 10 and 11 go to Newer.
                        if (m_iDateRangeType == DateRangeType.Year && m_sliDateRanges.Count > MAXYEARRANGES)
                        {
                            int iEnd = Math.Min(m_sliDateRanges.IndexOfKey(sMaxValue) + MAXYEARRANGES/2, m_sliDateRanges.Count - 1),
                                iBegin = iEnd - MAXYEARRANGES - 1;
                            if (iBegin < 0)
                            {
                                iBegin = 0;
                                iEnd = 9;
                            }
                            Int32 iLessValue = 0;
                            Int32 iMoreValue = 0;

                            // Both sums are taken before removal, while the indexes still refer to
                            // the full list.
                            for (int i = 0; i < iBegin; i++)
                            {
                                iLessValue += m_sliDateRanges.Values[i];
                            }
                            for (int i = iEnd + 1; i < m_sliDateRanges.Count; i++)
                            {
                                iMoreValue += m_sliDateRanges.Values[i];
                            }
                            // Removes from the end, then from the front, so the indexes of the
                            // remaining window do not shift while trimming the tail.
                            while (iEnd < m_sliDateRanges.Count - 1)
                            {
                                m_sliDateRanges.RemoveAt(m_sliDateRanges.Count - 1);
                            }
                            while (iBegin > 0)
                            {
                                m_sliDateRanges.RemoveAt(0);
                                iBegin--;
                            }
                            if (iLessValue > 0)
                            {
                                m_sliDateRanges[LESSTHANMINYEAR] = iLessValue;
                            }
                            if (iMoreValue > 0)
                            {
                                m_sliDateRanges[MORETHANMAXYEAR] = iMoreValue;
                            }
                            m_sliDateRanges.TrimExcess();
                            // The folded buckets can be larger than the peak bucket, so the bar
                            // scale is raised to match them.
                            if (iLessValue > m_iMaxDateRangeValue)
                            {
                                m_iMaxDateRangeValue = iLessValue;
                            }
                            if (iMoreValue > m_iMaxDateRangeValue)
                            {
                                m_iMaxDateRangeValue = iMoreValue;
                            }
                        }
                }
            }
            catch (Exception exException)
            {
                System.Diagnostics.Trace.Write(exException);
            }
        }

        /// <summary>
        /// One row per bucket, in key order; an empty bucket list still adds an empty table.
        /// </summary>
        private void ShowDateRanges()
        {
            HtmlTable tbl = new HtmlTable();
            tbl.Attributes.Add("class", "DateRangeTable");
            for (int i = 0; i < m_sliDateRanges.Count; i++)
            {
                tbl.Rows.Add(this.DateRangeTableRow(i));
            }
            Controls.Add(tbl);
        }
        private HtmlTableRow DateRangeTableRow(int i)
        {
            return new HtmlTableRow
                              {
                                  Cells =
                                    {
                                        DateCell(i),
                                        ValueCell(i),
                                        CountCell(i)
                                    }
                              };
        }

        /// <summary>
        /// Labels the bucket: the sentinels become the Older and Newer texts, month and day keys
        /// are formatted as dates, and year keys stay as they are. Day buckets are plain text
        /// because there is no deeper level; other buckets become zoom links.
        /// </summary>
        private HtmlTableCell DateCell(int i)
        {
            HtmlTableCell td = new HtmlTableCell();
            td.Attributes.Add("class", "DateRangeDateCell");

            String sDate = m_sliDateRanges.Keys[i];
            switch (sDate)
            {
                case LESSTHANMINYEAR:
                    sDate = OlderText;
                    break;
                case MORETHANMAXYEAR:
                    sDate = NewerText;
                    break;
                default:
                    // A key that cannot be parsed makes DateText return an empty string, so the
                    // label is blank rather than an error.
                    try
                    {
                        switch (m_iDateRangeType)
                        {
                            case DateRangeType.Month:
                                sDate = DateText(sDate, "MMM yyyy");
                                break;
                            case DateRangeType.Day:
                                sDate = DateText(sDate, "dd MMM yyyy");
                                break;
                        }
                    }
                    catch
                    {
                        // little to worry about?
                    }
                    break;
            }

            if (m_iDateRangeType == DateRangeType.Day)
            {
                td.InnerText = sDate;
                td.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(sDate));
            }
            else
            {
                HtmlAnchor a = new HtmlAnchor();
                a.HRef = DateRangeHRef(i);
                a.InnerText = sDate;
                a.ID = "a_" + i;
                // tooltip
                String strLabel = this.DateCellTooltip;

                if (strLabel.Length > 0)
                {
                    strLabel = strLabel.Replace("%1", sDate);
                    a.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(strLabel));
                }
                td.Controls.Add(a);
            }
            return td;
        }
        /// <summary>
        /// Parses a yyyy[MM[dd]] prefix, with month and day defaulting to 1, and formats it with
        /// the given pattern in the current culture. Input that is too short or invalid returns an
        /// empty string.
        /// </summary>
        private String DateText(String sDate, String sFormat)
        {
            try
            {
                int iYear = Convert.ToInt32(sDate.Substring(0, 4)), iMonth = 1, iDay = 1;
                if (sDate.Length >= 6)
                {
                    iMonth = Convert.ToInt32(sDate.Substring(4, 2));
                }
                if (sDate.Length >= 8)
                {
                    iDay = Convert.ToInt32(sDate.Substring(6, 2));
                }
                var dt =
                    new DateTime(iYear, iMonth, iDay);
                return dt.ToString(sFormat);
            }
            catch
            {
                // no date value is formatted
            }
            return String.Empty;
        }
        /// <summary>
        /// The link for bucket i spans from its key to the next key. Example with keys 0000, 2005,
        /// 2006, 9999: bucket 0000 links to d1=2005 only; 2005 to d0=2005&amp;d1=2006; 2006,
        /// followed by the sentinel, to d0=2006&amp;d1=2007; 9999 to d0=2007 with no upper bound.
        /// </summary>
        private String DateRangeHRef(int i)
        {
            String sMin = m_sliDateRanges.Keys[i], sMax = String.Empty;
            if (i < m_sliDateRanges.Count - 1)
            {
                sMax = m_sliDateRanges.Keys[i + 1];
            }
            switch (sMin)
            {
                case LESSTHANMINYEAR:
                    sMin = String.Empty;
                    break;
                case MORETHANMAXYEAR:
                    if (i > 0)
                    {
                        sMin = (DornenoGlobal.ConvertNullToInt32(m_sliDateRanges.Keys[i - 1]) + 1).ToString();
                    }
                    else
                    {
                        sMin = String.Empty;
                    }
                    sMax = String.Empty;
                    break;
                default:
                    // The last real bucket, or the one just before Newer, gets its own key plus
                    // one as the exclusive upper bound.
                    if (sMax.Length == 0 || sMax == MORETHANMAXYEAR)
                    {
                        sMax = (DornenoGlobal.ConvertNullToInt32(sMin) + 1).ToString();
                    }
                    break;
            }

            return FormatHRef(sMin, sMax);
        }

        /// <summary>
        /// Builds "?d0=..&amp;d1=..&amp;dt=.." and then appends the other current query parameters,
        /// URL-encoded. dt is added only for the modified-date type, since created is the default
        /// when dt is missing. The leading '&amp;' is dropped and the rest goes through the
        /// sanitizer; with nothing to add, an empty string is returned.
        /// </summary>
        private String FormatHRef(String sMin, String sMax)
        {
            String sHRef = String.Empty;
            if (sMin.Length > 0)
            {
                sHRef += "&d0=" + sMin;
            }
            if (sMax.Length > 0)
            {
                sHRef += "&d1=" + sMax;
            }
            int iDateType = (int)m_iDateType;
            if (iDateType > (int)DateType.DateCreated)
            {
                sHRef += "&dt=" + iDateType.ToString();
            }
            // we take out d0, d1, dt and From keys from the querystring
            foreach (string key in Page.Request.QueryString.AllKeys)
            {
                // These keys are left out because the new values replace them.
                if (key != "d0" && key != "d1" && key != "dt" && key != "From")
                {
                    sHRef += "&" + HttpUtility.UrlEncode(key) + "=" + HttpUtility.UrlEncode(Page.Request.QueryString[key]);
                }
            }

            if (sHRef.Length > 0)
            {
                sHRef = "?" + Sanitizer.GetSafeHtmlFragment(sHRef.Substring(1));
            }
            return sHRef;
        }

        private HtmlTableCell ValueCell(int i)
        {
            // value bar in function of max value
            HtmlTableCell td = new HtmlTableCell();
            HtmlGenericControl div = new HtmlGenericControl("div");
            // Scales the bar from 3% to 100% using integer division; for example, 5 rows against a
            // peak of 20 give 3 + 485/20 = 3 + 24 = 27%.
            int iWidth = 3 + (97 * m_sliDateRanges.Values[i]) / m_iMaxDateRangeValue;

            td.Attributes.Add("class", "DateRangeValueCell");
            div.Attributes.Add("style", "width: " + iWidth + "%");
            div.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(this.TooltipText));
            // The bucket key goes to the client-side filterDate function together with this
            // control's client ID, matching the argument that ProcessPagePostback passes to
            // FilterData.
            div.Attributes.Add("onclick", "filterDate(" + DornenoGlobal.JSEncodeQuoted(ClientID) + "," + DornenoGlobal.JSEncodeQuoted(m_sliDateRanges.Keys[i]) + ");");
            div.InnerHtml = "&nbsp; &nbsp;";
            td.Controls.Add(div);
            return td;
        }
        private HtmlTableCell CountCell(int i)
        {
            HtmlTableCell td = new HtmlTableCell();
            HtmlGenericControl div = new HtmlGenericControl("div");
            td.Attributes.Add("class", "DateRangeCountCell");
            div.Attributes.Add("onclick", "filterDate(" + DornenoGlobal.JSEncodeQuoted(ClientID) + ","
                + DornenoGlobal.JSEncodeQuoted(m_sliDateRanges.Keys[i]) + ");");

            div.InnerHtml = "&nbsp;" + m_sliDateRanges.Values[i].ToString() + "&nbsp;";
            td.Controls.Add(div);
            return td;
        }

        /// <summary>
        /// Applies a bucket key such as "2006" as a prefix filter on a copy of the result set. Rows
        /// with no date or a different prefix are marked EXCLUDE, or removed when that column is
        /// missing. A non-empty timestamp shorter than the filter is left in.
        /// </summary>
        private void FilterData(String sDateFilter)
        {
            try
            {
                if (!String.IsNullOrEmpty(sDateFilter))
                {
                    // Works on a copy so the data set under the current session key stays as it
                    // was.
                    DataSet dsCopy = ResultSet.Copy();
                    if (dsCopy != null && dsCopy.Tables.Count > 0 && dsCopy.Tables[0].Rows.Count > 0)
                    {
                        m_iDateType = (DateType)cmbDateType.SelectedIndex;
                        int iExcluded = 0;
                        // Loops backwards so that RemoveAt does not shift the rows that have not
                        // been checked yet.
                        for (int i = dsCopy.Tables[0].Rows.Count - 1; i >= 0; i--)
                        {
                            String sTimestamp = String.Empty;
                            try
                            {
                                switch (m_iDateType)
                                {
                                    case DateType.DateCreated:
                                        sTimestamp = DornenoGlobal.TimestampString(DornenoGlobal.ConvertNullToDate(dsCopy.Tables[0].Rows[i]["ITEM_CREATED"]));
                                        if (String.Compare(sTimestamp, "0002") < 0)
                                        {
                                            sTimestamp = String.Empty;
                                        }
                                        break;
                                    case DateType.DateLastModified:
                                        sTimestamp = DornenoGlobal.ConvertNullAndTrim(dsCopy.Tables[0].Rows[i]["ITEM_TIMESTAMP"]);
                                        break;
                                    default:
                                        break;
                                }
                                bool bRemove = false;
                                if (sTimestamp.Length == 0)
                                {
                                    bRemove = true;
                                }
                                else if (sTimestamp.Length >= sDateFilter.Length)
                                {
                                    sTimestamp = sTimestamp.Substring(0, sDateFilter.Length);
                                    if (String.Compare(sTimestamp, sDateFilter) != 0)
                                    {
                                        bRemove = true;
                                    }
                                }
                                if (bRemove)
                                {
                                    if (dsCopy.Tables[0].Columns.Contains("EXCLUDE"))
                                    {
                                        dsCopy.Tables[0].Rows[i]["EXCLUDE"] = "1";
                                        iExcluded++;
                                    }
                                    else
                                    {
                                        dsCopy.Tables[0].Rows.RemoveAt(i);
                                    }
                                }
                            }
                            catch
                            {
                                // irrelevant records are ignored
                            }
                        }
                        // The copy is stored and the bounds narrowed only if at least one row is
                        // still included; otherwise the view stays as it was.
                        if (dsCopy != null && dsCopy.Tables.Count > 0 && dsCopy.Tables[0].Rows.Count > iExcluded)
                        {
                            StoreCurrentResultInNewSession(dsCopy);

                            // update limits
                            m_sDateMin = sDateFilter;
                            // The new window is [filter, filter + 1), so "2006" gives d0=2006 and
                            // d1=2007, and CollectData then switches to month buckets.
                            m_sDateMax = (EvdaBex.DornenoGlobal.ConvertNullToInt32(sDateFilter) + 1).ToString();
                        }
                    }
                }
            }
            catch (System.Exception exException)
            {
                System.Diagnostics.Trace.WriteLine(exException);
            }
        }

        #endregion
    }
}
