/*
 * Counts cases per status label for a pie chart. CalculatePieCharts adds one row at a time to a
 * dictionary keyed by the label, and render turns it into a Number/Status table bound to the named
 * graph. SetReport must come first, because the row method reads the database provider through the
 * report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Telerik.Reporting;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp.Db;
using System.Resources;

namespace Dorneno.ManagementReports.ReportParts.ReportPartCalculators
{
    internal class PieChartCalculator
    {
        Dictionary<string, int> m_dlistCases = new Dictionary<string, int>();
        ReportBase Report;

        public void CalculatePieCharts(DataRow dr, bool bOpenOrClosed)
        {
            // The label is read for every row, before the open/processed filter below. Processed
            // cases use DFUNCTION under ODBC and FUNCTION otherwise; open cases use TITLE.
            bool bProcessed = DornenoGlobal.ConvertNullToBool(dr["PROCESSED"]);
            string sStatus = string.Empty;
            if (bProcessed)
            {
                if (Report.App.DataConn.DbType == DbProvider.Odbc)
                    sStatus = DornenoGlobal.ConvertNullAndTrim(dr["DFUNCTION"]);
                else
                    sStatus = DornenoGlobal.ConvertNullAndTrim(dr["FUNCTION"]);
            }
            else
                sStatus = DornenoGlobal.ConvertNullAndTrim(dr["TITLE"]);

            // Labels that are empty after trimming are all grouped under one fixed label.
            if (sStatus == "")
                // No status
                sStatus = "Geen status";

            // Only rows whose PROCESSED value equals the flag are counted, so true counts
            // processed cases and false counts open ones. The first row for a label starts its
            // count at 1.
            if (bProcessed == bOpenOrClosed)
            {
                if (!m_dlistCases.ContainsKey(sStatus))
                {
                    m_dlistCases.Add(sStatus, 1);
                }
                else
                {
                    m_dlistCases[sStatus] += 1;
                }
            }
        }

        public void SetReport(ReportBase report)
        {
            Report = report;
        }

        public void render(String location)
        {
            DataTable dtCaseStatusReport = new DataTable();
            dtCaseStatusReport.Columns.Add("Number", typeof(int));
            dtCaseStatusReport.Columns.Add("Status", typeof(String));

            // One table row is made per distinct label, so three rows titled A, A and B give A=2
            // and B=1.
            foreach (KeyValuePair<string, int> de in m_dlistCases)
            {              
                DataRow drCaseStatusReport = dtCaseStatusReport.NewRow();
                drCaseStatusReport["Number"] = de.Value;
                drCaseStatusReport["Status"] = de.Key;
                dtCaseStatusReport.Rows.Add(drCaseStatusReport);
            }

            dtCaseStatusReport.AcceptChanges();

            // Nothing is bound if no item has this name or the first match is not a Graph.
            var foundItems = this.Report.TelerikReport.Items.Find(location, true);
            if (foundItems != null && foundItems.Length > 0)
            {
                var t = foundItems[0] as Telerik.Reporting.Graph;
                if (t != null)
                    t.DataSource = dtCaseStatusReport;
            }

        }
    }
}
