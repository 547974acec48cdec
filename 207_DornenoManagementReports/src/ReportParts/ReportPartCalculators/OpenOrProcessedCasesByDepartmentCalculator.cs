/*
 * Groups cases by department and counts, per department, how many met the service date, how many
 * met only the legal date and how many met neither. Rows are added one at a time through
 * CalculateOpenOrProcessedCasesByDepartment after SetReport. Render then turns the three
 * dictionaries into one long table, with three status rows per department sorted by department
 * name, and binds it to a named graph. The three dictionaries always hold the same keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Telerik.Reporting;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp.Db;
using System.Resources;
using System.Threading;
using System.Globalization;

namespace Dorneno.ManagementReports.ReportParts.ReportPartCalculators
{
    internal class OpenOrProcessedCasesByDepartmentCalculator
    {
        /// <summary>
        /// Count, per normalized department name, of cases whose DATE1 was not yet passed at the
        /// standard date.
        /// </summary>
        Dictionary<string, int> m_dlistService = new Dictionary<string, int>();
        /// <summary>
        /// Cases that had passed DATE1 but not DATE2.
        /// </summary>
        Dictionary<string, int> m_dlistLegal = new Dictionary<string, int>();
        /// <summary>
        /// Cases that passed both dates or had neither date set.
        /// </summary>
        Dictionary<string, int> m_dlistOverdue = new Dictionary<string, int>();
        ReportBase Report;

        public void CalculateOpenOrProcessedCasesByDepartment(DataRow dr, bool bOpenOrProcessed)
        {
            // Rows whose PROCESSED value differs from the flag are ignored, so false counts open
            // cases and true counts processed ones.
            if (DornenoGlobal.ConvertNullToBool(dr["PROCESSED"]) == bOpenOrProcessed)
            {
                DateTime dtStdDate;

                // Open cases are measured against today, processed ones against their DATE5.
                if (!bOpenOrProcessed)
                    dtStdDate = DateTime.Today;
                else
                    dtStdDate = DornenoGlobal.ConvertNullToDate(dr["DATE5"]);

                // The trimmed DEPARTMENT value goes with the report to
                // Common.GetDepartmentFromDepartmentPath, so SetReport must be called before any
                // row. The name is then lowered before title casing because ToTitleCase keeps
                // fully upper-case words as they are; for example, "SALES" and "sales" both become
                // "Sales".
                string sDepartment = Common.GetDepartmentFromDepartmentPath(DornenoGlobal.ConvertNullAndTrim(dr["DEPARTMENT"]), Report);

                //Set the first letter to uppercase, so that departments with small number of cases and department with same name with different cases can be grouped together
                sDepartment = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(CultureInfo.CurrentCulture.TextInfo.ToLower(sDepartment));

                // All three dictionaries get the key together. Render relies on this when it
                // indexes m_dlistLegal and m_dlistOverdue by the service keys.
                if (!m_dlistService.ContainsKey(sDepartment))
                {
                    m_dlistService.Add(sDepartment, 0);
                    m_dlistLegal.Add(sDepartment, 0);
                    m_dlistOverdue.Add(sDepartment, 0);
                }

                DateTime dtFatalDate = DornenoGlobal.ConvertNullToDate(dr["DATE1"]);
                DateTime dtLegalDate = DornenoGlobal.ConvertNullToDate(dr["DATE2"]);
                // DATE1 is checked first. For example, an open case with DATE1 yesterday and DATE2
                // next week counts as legal, and one with both dates passed or unset counts as
                // overdue. A date equal to the standard date still counts as met.
                if (dtFatalDate != DateTime.MinValue && dtFatalDate >= dtStdDate)
                    m_dlistService[sDepartment] += 1;
                else if (dtLegalDate != DateTime.MinValue && dtLegalDate >= dtStdDate)
                    m_dlistLegal[sDepartment] += 1;
                else
                    m_dlistOverdue[sDepartment] += 1;
            }
        }

        public void SetReport(ReportBase report)
        {
            Report = report;
        }

        public void Render(String sGraphName)
        {
            // The service keys are sorted by name before the rows are built.
            Dictionary<string, int> dlistCases = m_dlistService.OrderBy(entry => entry.Key).Select(entry => entry).ToDictionary(entry => entry.Key, entry => entry.Value);
            DataTable dtCaseStatusReport = new DataTable();

            dtCaseStatusReport.Columns.Add("Status", typeof(string));
            dtCaseStatusReport.Columns.Add("Number", typeof(int));
            dtCaseStatusReport.Columns.Add("Department", typeof(string));

            // Sets the current thread's UI culture from the user's language, and the resource
            // lookups below use it. The change outlives this call, and an unknown culture name
            // throws.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Report.App.User.Language.ToLower());
            // Status labels come from a resource set named after the report file. GetString
            // returns null for a missing entry.
            ResourceManager rmResources = new ResourceManager("Dorneno.ManagementReports.App_GlobalResources." + Report.ReportFileName, GetType().Assembly);
            foreach (KeyValuePair<string, int> de in dlistCases)
            {                
                // Each department yields three rows in the order Service, Legal, Overdue, so two
                // departments give six rows.
                DataRow drCaseStatusReport = dtCaseStatusReport.NewRow();
                drCaseStatusReport["Status"] = rmResources.GetString("Service.Text");
                drCaseStatusReport["Department"] = de.Key;
                drCaseStatusReport["Number"] = m_dlistService[de.Key];
                dtCaseStatusReport.Rows.Add(drCaseStatusReport);

                DataRow drCaseStatusReport3 = dtCaseStatusReport.NewRow();
                drCaseStatusReport3["Status"] = rmResources.GetString("Legal.Text");
                drCaseStatusReport3["Department"] = de.Key;
                drCaseStatusReport3["Number"] = m_dlistLegal[de.Key];
                dtCaseStatusReport.Rows.Add(drCaseStatusReport3);

                DataRow drCaseStatusReport2 = dtCaseStatusReport.NewRow();
                drCaseStatusReport2["Status"] = rmResources.GetString("Overdue.Text");
                drCaseStatusReport2["Department"] = de.Key;
                drCaseStatusReport2["Number"] = m_dlistOverdue[de.Key];
                dtCaseStatusReport.Rows.Add(drCaseStatusReport2);
            }

            dtCaseStatusReport.AcceptChanges();            

            // The item is searched for by name through nested items. Nothing is bound if it is
            // missing or is not a Graph.
            var foundItems = this.Report.TelerikReport.Items.Find(sGraphName, true);
            if (foundItems != null && foundItems.Length > 0)
            {
                var t = foundItems[0] as Telerik.Reporting.Graph;
                if (t != null)
                {
                    // Only the overall report resizes the graph to the row count, and only when
                    // there is at least one row.
                    if (this.Report.ReportType == ReportBase.CaseReportType.OverallReport)
                    {
                        if(dtCaseStatusReport.Rows.Count > 0)
                        Common.SetHorizontalGraphHeight(t, dtCaseStatusReport, "Department");
                    }
                    t.DataSource = dtCaseStatusReport;
                }
            }           

        }
    }
}
