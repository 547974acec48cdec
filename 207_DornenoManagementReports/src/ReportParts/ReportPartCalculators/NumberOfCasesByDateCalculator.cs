/*
 * Counts cases started and processed within the report period, grouped into daily, weekly or
 * monthly buckets, and turns the counts into a graph data source. setReport and DecideDateGrouping
 * must run first: DecideRanges picks the bucket kind from the period length and fills both
 * dictionaries with zero counts under the same keys. CalculateStartedAndProcessedCases then adds
 * to keys built by GetRangeNameFromDateTime, and Render walks the processed dictionary's keys to
 * emit one started row and one processed row per bucket.
 */
using System;
using Dorneno.EvdaBex;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using Telerik.Reporting;
using System.Resources;
using System.Globalization;
using System.Threading;

namespace Dorneno.ManagementReports.ReportParts.ReportPartCalculators
{
    public class NumberOfCasesByDateCalculator
    {
        /// <summary>
        /// Processed count per bucket key. Keys are added only while the buckets are built, so
        /// every key computed for a row must already be here.
        /// </summary>
        private Dictionary<string, int> m_dlistProcessed = new Dictionary<string, int>();
        /// <summary>
        /// Started count per bucket, keyed exactly like the processed dictionary so that Render can
        /// read both with one key.
        /// </summary>
        private Dictionary<string, int> m_dlistStarted = new Dictionary<string, int>();
        public ReportBase Report;
        /// <summary>
        /// Bucket kind "Daily", "Weekly" or "Monthly". While it matches none of these,
        /// GetRangeNameFromDateTime returns null; if it is null, the Equals call fails inside that
        /// method's try and null is returned as well.
        /// </summary>
        public string m_bPeriodType;
        /// <summary>
        /// When true, month keys use the short "MMM yyyy" form instead of the full title-cased
        /// month name.
        /// </summary>
        private bool m_bMultipleYears;

        /// <summary>
        /// Adds one row to the bucket counts. A processed case goes into the bucket of its
        /// processing date when that date lies in the period, otherwise into the bucket of its
        /// start date. Example for 1 to 31 March: a case started 20 Feb and processed 5 Mar counts
        /// only as processed, and one started 3 Mar and processed 2 Apr counts only as started.
        /// </summary>
        public void CalculateStartedAndProcessedCases(DataRow dr)
        {
            bool blnProcessed = DornenoGlobal.ConvertNullToBool(dr["PROCESSED"]);
            DateTime dtProcessed = DornenoGlobal.ConvertNullToDate(dr["DATE5"]);
            DateTime dtStarted = DornenoGlobal.ConvertNullToDate(dr["DOCUMENT_DATE"]);
            DateTime dtTarget = DateTime.Today;

            // An unprocessed case whose start date lies outside the period is dropped with a trace
            // line.
            if ((!blnProcessed && (dtStarted < Report.StartDate)) || (!blnProcessed && (dtStarted > Report.EndDate)))
            {
                Trace.Write(string.Format("The file with the key: {0} has a Date5 but the processed boolean is false", dr["ITEM_KEY"]));
                return;
            }

            // A processed case started and processed outside the period is not counted at all.
            if (blnProcessed && (dtStarted < Report.StartDate || dtStarted >= Report.EndDate.AddDays(1)) && (dtProcessed < Report.StartDate || dtProcessed > Report.EndDate))
            {
                return;
            }

            // The start test above treats any time on the end day as inside the period, because it
            // compares against the day after EndDate. The processed-date tests here compare
            // against EndDate itself.
            if (blnProcessed && (dtProcessed >= Report.StartDate) && (dtProcessed <= Report.EndDate))
            {
                dtTarget = dtProcessed;
            }
            else
            {
                dtTarget = dtStarted;
            }

            // This key must exist in both dictionaries. A date that maps to no prefilled bucket,
            // or a null key, makes the indexers below throw.
            string key = GetRangeNameFromDateTime(dtTarget);
            
            if (blnProcessed && ((dtStarted >= Report.StartDate) && (dtStarted <= Report.EndDate)) && (dtProcessed >= Report.StartDate) && (dtProcessed <= Report.EndDate))
            {
                m_dlistProcessed[key] = m_dlistProcessed[key] + 1;
                // The start date's bucket is compared with the processing bucket, so a case
                // started in another bucket is counted as started there.
                if (GetRangeNameFromDateTime(dtStarted) == key)
                {
                    m_dlistStarted[key] = m_dlistStarted[key] + 1;
                }
                else 
                {
                    string key2 = GetRangeNameFromDateTime(dtStarted);
                    m_dlistStarted[key2] = m_dlistStarted[key2] + 1;                
                }
            }
            else if (blnProcessed && dtProcessed >= Report.StartDate && dtProcessed <= Report.EndDate)
            {
                m_dlistProcessed[key] = m_dlistProcessed[key] + 1;
            }
            else
            {
                // This branch is reached by an unprocessed case started in the period, or by a
                // processed case started in the period but processed outside it.
                m_dlistStarted[key] = m_dlistStarted[key] + 1;
            }
        }

        /// <summary>
        /// Builds a table with the columns Status, Number and Month, holding a localized Started
        /// row and Processed row for each bucket in the processed dictionary's enumeration order.
        /// It then binds the table to the first Graph found under sGraphName. The UI culture is
        /// switched to the user's language first, so the lookups of Started.Text and Processed.Text
        /// return text in that language.
        /// </summary>
        public void Render(string sGraphName)
        {
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Report.App.User.Language.ToLower());
            // Resources are looked up under a base name built from the report's file name.
            ResourceManager resxResource = new ResourceManager("Dorneno.ManagementReports.App_GlobalResources." + Report.ReportFileName, this.GetType().Assembly);
            DataTable dt = new DataTable();
            dt.Columns.Add("Status", typeof(string));
            dt.Columns.Add("Number", typeof(int));
            dt.Columns.Add("Month", typeof(string));

            foreach (KeyValuePair<string, int> entry in m_dlistProcessed)
            {
                DataRow row1 = dt.NewRow();
                row1["Status"] = resxResource.GetString("Started.Text");
                row1["Month"] = entry.Key;
                row1["Number"] = m_dlistStarted[entry.Key];

                DataRow row2 = dt.NewRow();
                row2["Status"] = resxResource.GetString("Processed.Text");
                row2["Month"] = entry.Key;
                row2["Number"] = m_dlistProcessed[entry.Key];

                dt.Rows.Add(row1);
                dt.Rows.Add(row2);
            }

            dt.AcceptChanges();

            ReportItemBase[] graphLecturingStudies;
            graphLecturingStudies = Report.TelerikReport.Items.Find(sGraphName, true);

            // Nothing is bound when no item has that name or when the first match is not a Graph.
            if (graphLecturingStudies != null && graphLecturingStudies.Length > 0)
            {
                Graph graph = graphLecturingStudies[0] as Graph;
                if (graph != null)
                {
                    graph.DataSource = dt;
                }
            }
        }

        internal void setReport(ReportBase report)
        {
            this.Report = report;
        }

        public void DecideDateGrouping()
        {
            try
            {
                double totalDays = (Report.EndDate.Subtract(Report.StartDate)).TotalDays;
            }
            catch (Exception)
            {
                Trace.Write("The value of this item is incorrect");
            }

            // The bucket kind and the zero-filled buckets both come from this call. Calling it a
            // second time adds the same keys again, and Dictionary.Add throws.
            m_bPeriodType = DecideRanges();
        }

        /// <summary>
        /// The period length counts both ends, so 1 to 7 March is 7 days. A period of 7 days or
        /// fewer gives daily buckets, 8 to 60 days gives weekly, and 61 or more gives monthly.
        /// Example: 1 Jan to 28 Feb is 58 + 1 = 59 days, so weekly; 1 Jan to 2 Mar in a non-leap
        /// year is 60 + 1 = 61, so monthly. An end date at least a day before the start gives zero
        /// or fewer days, so the daily kind with no buckets.
        /// </summary>
        private string DecideRanges()
        {
            int iTotalDays = (Report.EndDate - Report.StartDate).Days + 1;
            System.Diagnostics.Trace.WriteLine(string.Format("Total no of days are: {0} End date: {1} Start date: {2}  ", iTotalDays, Report.EndDate, Report.StartDate));
            if (iTotalDays > 7 && iTotalDays < 61)
            {
                CreateWeekRanges();
                return "Weekly";
            }
            else if (iTotalDays >= 61)
            {
                CreateMonthRanges();
                return "Monthly";
            }
            else
            {
                CreateDailyRanges(iTotalDays);
                return "Daily";
            }
        }

        /// <summary>
        /// Adds one key per day, named by weekday. Add throws on a repeated name, which the limit
        /// of at most seven days from DecideRanges prevents.
        /// </summary>
        private void CreateDailyRanges(double iTotalDays)
        {
            int i = 0;
            while (iTotalDays > 0)
            {
                DateTime dtTarget = Report.StartDate;
                dtTarget = dtTarget.AddDays(i);
                m_dlistProcessed.Add(dtTarget.DayOfWeek.ToString(), 0);
                m_dlistStarted.Add(dtTarget.DayOfWeek.ToString(), 0);

                i++;
                iTotalDays--;
            }
        }

        /// <summary>
        /// Creates keys from Week 1 up to the week number that GetWeekCount gives for the end date,
        /// in the same form that GetRangeNameFromDateTime produces.
        /// </summary>
        private void CreateWeekRanges()
        {
            int weekCount = GetWeekCount(Report.StartDate, Report.EndDate);
            for (int k = 1; k <= weekCount; k++)
            {
                m_dlistProcessed.Add("Week " + k.ToString(), 0);
                m_dlistStarted.Add("Week " + k.ToString(), 0);
            }
        }

        /// <summary>
        /// Example: 15 Jan to 10 Mar steps through 1 Jan, 1 Feb and 1 Mar, all on or before 10 Mar,
        /// which gives three buckets.
        /// </summary>
        private void CreateMonthRanges()
        {
            // Steps one month at a time from the first day of the start month, so the end month
            // always gets a bucket.
            for(DateTime dtMonth = new DateTime(Report.StartDate.Year, Report.StartDate.Month, 1); System.DateTime.Compare(dtMonth, Report.EndDate) <= 0; dtMonth = dtMonth.AddMonths(1))
            {
                // This is set before the name lookup below, because GetRangeNameFromDateTime needs
                // the Monthly kind to name the bucket. On the first grouping the kind is still
                // unset at this point, so without this line the lookup would give null.
                m_bPeriodType = "Monthly";
                string sNextMonth = GetRangeNameFromDateTime(dtMonth);
                m_dlistProcessed.Add(sNextMonth, 0);
                m_dlistStarted.Add(sNextMonth, 0);                
            }
        }

        /// <summary>
        /// Counts Monday-to-Sunday weeks from dtStart until dtNextMonth is reached and returns the
        /// number of the week that holds it, starting at 1. Only the date parts are compared. Each
        /// pass walks to the Sunday that closes the current week, then steps to Monday. Example:
        /// from Wednesday the 4th to Tuesday the 10th, week 1 runs from the 4th to Sunday the 8th
        /// and week 2 begins Monday the 9th, so 2 is returned. A caught exception leaves 0.
        /// </summary>
        private int GetWeekCount(DateTime dtStart, DateTime dtNextMonth) 
        {
            int iWeekCount = 1;
            int wk = 0;
            try
            {
                bool found = false;
                while (!found)
                {
                    found = (dtStart.Date == dtNextMonth.Date);
                    int iCounter = SetCounter(dtStart.Date);

                    for (int i = 0; i < iCounter - 1; i++)
                    {
                        if (dtStart.Date == dtNextMonth.Date)
                        {
                            found = true;
                        }
                        dtStart = dtStart.AddDays(1);
                        if (dtStart.Date == dtNextMonth.Date)
                        {
                            found = true;
                        }
                    }

                    if (found)
                    {
                        wk = iWeekCount;
                        break;
                    }
                    else
                    {
                        ////Add 1 extra day for the end of week.
                        dtStart = dtStart.AddDays(1);
                        iWeekCount = iWeekCount + 1;
                    }
                }
            }

            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return wk;
        }

        /// <summary>
        /// Maps a date to its bucket key for the current kind: a month name and year, "Week n"
        /// counted from the report start, or a weekday name. It returns null when the kind is none
        /// of the three or when an exception is caught.
        /// </summary>
        public string GetRangeNameFromDateTime(System.DateTime dtNextMonth)
        {
                string sNextMonth = string.Empty;
                try
                {
                if (m_bPeriodType.Equals("Monthly"))
                    {
                        if (m_bMultipleYears)
                        {
                            // This format uses the thread's current culture, while the branch
                            // below names the month in the user's language explicitly.
                            sNextMonth = dtNextMonth.ToString("MMM yyyy");
                        }
                        else
                        {
                            sNextMonth = System.Globalization.CultureInfo.CreateSpecificCulture(Report.App.User.Language.ToLower()).TextInfo.ToTitleCase(System.Globalization.CultureInfo.CreateSpecificCulture(Report.App.User.Language.ToLower()).DateTimeFormat.GetMonthName(dtNextMonth.Month).ToString());
                            sNextMonth = sNextMonth + " " + dtNextMonth.Year.ToString();
                        }
                        return sNextMonth;
                    }
                    else if (m_bPeriodType.Equals("Weekly"))
                    {
                        DateTime dtStart = Report.StartDate;
                        // This compares full DateTime values, time included. A date equal to the
                        // report start is Week 1 without any walking.
                        if (dtStart == dtNextMonth)
                        {
                            return sNextMonth = "Week 1";
                        }
                        else
                        {
                            int wk = GetWeekCount(dtStart, dtNextMonth);
                            sNextMonth = "Week " + wk.ToString();
                        }
                        return sNextMonth;
                    }
                    else if (m_bPeriodType.Equals("Daily"))
                    {
                        sNextMonth = dtNextMonth.DayOfWeek.ToString();
                        return sNextMonth;
                    }
                }

                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
                return null;
            }

        /// <summary>
        /// Returns the days left in a Monday-to-Sunday week, counting dt itself: 7 for Monday down
        /// to 1 for Sunday.
        /// </summary>
        private int SetCounter(System.DateTime dt)
        {
            int iCounter = 0;
            switch (dt.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    iCounter = 7;
                    break;
                case DayOfWeek.Tuesday:
                    iCounter = 6;
                    break;
                case DayOfWeek.Wednesday:
                    iCounter = 5;
                    break;
                case DayOfWeek.Thursday:
                    iCounter = 4;
                    break;
                case DayOfWeek.Friday:
                    iCounter = 3;
                    break;
                case DayOfWeek.Saturday:
                    iCounter = 2;
                    break;
                case DayOfWeek.Sunday:
                    iCounter = 1;
                    break;
                default:
                    break;
            }
            return iCounter;
        }
    }
}
