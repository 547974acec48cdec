/*
 * Counts started and processed cases over a date window and turns the two totals into a two-row
 * table bound to a named graph. CalculateStartedAndProcessedCases is called once per data row and
 * adds to counters that are never reset. Render is called after all rows and builds the table with
 * translated Started and Processed labels.
 */
using System;
using System.Text;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Data;
using Dorneno.EvdaBex;
using Telerik.Reporting;

namespace Dorneno.ManagementReports
{
    class NumberOfCasesCalculator
    {
        int m_iStarted;
        int m_iProcessed;
        ReportBase Report;

        public void SetReport(ReportBase report)
        {
            Report = report;
        }

        /// <summary>
        /// For a window from day 1 to day 31: a processed row with DATE5 on day 5 and DOCUMENT_DATE
        /// on day 10 counts as both. With DOCUMENT_DATE on day 40 it counts as processed only. With
        /// DATE5 before day 1 it counts as both in the overall report and as started elsewhere. An
        /// unprocessed row always counts as started.
        /// </summary>
        public void CalculateStartedAndProcessedCases(DataRow dr, DateTime dtStartDate, DateTime dtEndDate)
        {
            DateTime dtIntake = DornenoGlobal.ConvertNullToDate(dr["DATE5"]);
            DateTime dtDocDate = DornenoGlobal.ConvertNullToDate(dr["DOCUMENT_DATE"]);
            bool bProcessed = DornenoGlobal.ConvertNullToBool(dr["PROCESSED"]);

            // All four bounds are inclusive, and the upper bound is dtEndDate itself.
            if (bProcessed && dtDocDate >= dtStartDate && dtDocDate <= dtEndDate && dtIntake >= dtStartDate && dtIntake <= dtEndDate)
            {
                m_iProcessed++;
                m_iStarted++;
                return;
            }
            if (bProcessed && dtIntake >= dtStartDate && dtIntake <= dtEndDate)
            {
                m_iProcessed++;
                return;
            }
            if (bProcessed && Report != null && Report.ReportFileName.Equals("OverallReport.trdx"))
            {
                m_iProcessed++;
                m_iStarted++;
                return;
            }
            m_iStarted++;
        }

        public void Render(ReportBase report, string sGraphName)
        {
            // Setting the thread's UI culture makes the ResourceManager below return the labels in
            // the user's language.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(report.App.User.Language.ToLower());
            ResourceManager oRm = new ResourceManager("Dorneno.ManagementReports.App_GlobalResources." + report.ReportFileName, GetType().Assembly);
            DataTable dt = new DataTable();
            
            dt.Columns.Add("TotalCases", typeof(int));
            dt.Columns.Add("Status", typeof(string));

            DataRow dr1 = dt.NewRow();
            dr1["TotalCases"] = m_iStarted;
            dr1["Status"] = oRm.GetString("Started.Text");
            dt.Rows.Add(dr1);

            DataRow dr2 = dt.NewRow();
            dr2["TotalCases"] = m_iProcessed;
            dr2["Status"] = oRm.GetString("Processed.Text");
            dt.Rows.Add(dr2);

            dt.AcceptChanges();

            // The graph is looked up by name at any depth; when it is missing or is not a Graph,
            // the table is built but never shown.
            ReportItemBase[] ribTotalCases = report.TelerikReport.Items.Find(sGraphName, true);
            if (ribTotalCases != null && ribTotalCases.Length > 0)
            {
                Graph gTotalCases = ribTotalCases[0] as Graph;
                if (gTotalCases != null)
                {
                    gTotalCases.DataSource = dt;
                }
            }
        }
    }
}
