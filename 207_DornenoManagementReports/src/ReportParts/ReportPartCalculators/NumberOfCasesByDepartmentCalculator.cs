/*
 * Counts started and processed cases per department name and renders them as a graph. For every
 * report file other than DepartmentReport.trdx, it also fills a table and two total text boxes.
 * SetReport must run before any row is counted, because both department resolution and the period
 * tests read the report. A department is created on first sight with zero counts in both
 * dictionaries, so the two always hold the same keys.
 */
using System;
using Dorneno.EvdaBex;
using System.Data;
using System.Collections.Generic;
using Telerik.Reporting;
using System.Linq;
using System.Globalization;
using System.Threading;
using System.Resources;
namespace Dorneno.ManagementReports.ReportParts.ReportPartCalculators
{
    class NumberOfCasesByDepartmentCalculator
    {
        private ReportBase Report;
        private Dictionary<string, int> m_dlistProcessed = new Dictionary<string, int>();
        private Dictionary<string, int> m_dlistStarted = new Dictionary<string, int>(); 

        public void CalculateStartedAndProcessedCases(DataRow dr)
        {
            bool blnProcessed = DornenoGlobal.ConvertNullToBool(dr["PROCESSED"]);
            // The department name is resolved from the row's path and then title-cased after
            // lowercasing, so paths that differ only in case merge into one key.
            string dept = Common.GetDepartmentFromDepartmentPath(DornenoGlobal.ConvertNullAndTrim(dr["DEPARTMENT"]), Report);
            dept = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(CultureInfo.CurrentCulture.TextInfo.ToLower(dept));

            // The department is added to both dictionaries at once, even when this row then adds
            // nothing, so it still appears with zero counts.
            if (!m_dlistProcessed.ContainsKey(dept))
            {
                m_dlistProcessed.Add(dept, 0);
                m_dlistStarted.Add(dept, 0);
            }

            DateTime dtProcessed = DornenoGlobal.ConvertNullToDate(dr["DATE5"]);
            DateTime dtStarted = DornenoGlobal.ConvertNullToDate(dr["DOCUMENT_DATE"]);

            // A processed case with both dates in the period counts in both dictionaries, and one
            // processed in the period counts as processed. Otherwise it counts as started if it is
            // unprocessed, whatever its dates, or if it started in the period. Example for 1 to 31
            // March: unprocessed and started 10 Jan adds one started; processed 2 Apr and started
            // 3 Mar adds one started; processed 2 Apr and started 10 Jan adds nothing.
            if (blnProcessed && ((dtStarted >= Report.StartDate) && (dtStarted <= Report.EndDate)) && (dtProcessed >= Report.StartDate) && (dtProcessed <= Report.EndDate))
            {
                m_dlistProcessed[dept] = m_dlistProcessed[dept]+1;
                m_dlistStarted[dept] = m_dlistStarted[dept] + 1;
            }
            else if (blnProcessed && dtProcessed >= Report.StartDate && dtProcessed <= Report.EndDate)
            {
                m_dlistProcessed[dept] = m_dlistProcessed[dept]+1;
            }
            else if (!blnProcessed || ((dtStarted >= Report.StartDate) && (dtStarted < Report.EndDate.AddDays(1))))
            {
                m_dlistStarted[dept] = m_dlistStarted[dept] + 1;
            }
        }

        public void SetReport(ReportBase report)
        {
            this.Report = report;
        }

        /// <summary>
        /// Sorts departments by name with the default string comparer. It then builds a graph table
        /// with the columns Status, Number and Department, holding a Started row and a Processed
        /// row per department, and sums both totals along the way.
        /// </summary>
        public void Render()
        {
            Dictionary<string, int> dlistSorted = m_dlistProcessed.OrderBy(entry => entry.Key)
                                   .Select(entry => entry)
                                   .ToDictionary(entry => entry.Key, entry => entry.Value);

            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Report.App.User.Language.ToLower());
            ResourceManager resxResource = new ResourceManager("Dorneno.ManagementReports.App_GlobalResources." + Report.ReportFileName, this.GetType().Assembly);
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();            
            // DepartmentReport.trdx gets only the graph. Every other report file also gets the
            // Started/Processed/Department table dt2 and the two totals.
            if(Report.ReportFileName != "DepartmentReport.trdx")
            {
                dt2.Columns.Add("Started", typeof(int));
                dt2.Columns.Add("Processed", typeof(int));
                dt2.Columns.Add("Department", typeof(string));
            }

            dt.Columns.Add("Status", typeof(string));
            dt.Columns.Add("Number", typeof(int));
            dt.Columns.Add("Department", typeof(string));
            int iTotalStarted = 0;
            int iTotalProcessed = 0;

            foreach (KeyValuePair<string, int> entry in dlistSorted)
            {
                #region "Fill Graph Datasource Table"
                DataRow row1 = dt.NewRow();
                row1["Status"] = resxResource.GetString("Started.Text");
                row1["Department"] = entry.Key;
                row1["Number"] = m_dlistStarted[entry.Key];

                DataRow row2 = dt.NewRow();
                row2["Status"] = resxResource.GetString("Processed.Text");
                row2["Department"] = entry.Key;
                row2["Number"] = m_dlistProcessed[entry.Key];

                iTotalStarted = iTotalStarted + m_dlistStarted[entry.Key];
                iTotalProcessed = iTotalProcessed + entry.Value;

                dt.Rows.Add(row1);
                dt.Rows.Add(row2);
                #endregion
            }

            dt.AcceptChanges();

            if(Report.ReportFileName != "DepartmentReport.trdx")
            {
                foreach (KeyValuePair<string, int> entry in dlistSorted)
                {
                    #region "Fill Table Datasource Table"
                    DataRow row2 = dt2.NewRow();
                    row2["Started"] = m_dlistStarted[entry.Key];
                    row2["Processed"] = entry.Value;
                    row2["Department"] = entry.Key;

                    dt2.Rows.Add(row2);
                    #endregion
                }

                dt2.AcceptChanges();
            }

            ReportItemBase[] reportTableNumberOfCases = null;
            ReportItemBase[] reportTxtTotalStarted = null;
            ReportItemBase[] reportTxtTotalProcessed = null;

            ReportItemBase[] graphOverAllNumberOfCasesByDepartment;
            graphOverAllNumberOfCasesByDepartment = Report.TelerikReport.Items.Find("TotalNumberOfCasesByDepartment", true);

            if(Report.ReportFileName != "DepartmentReport.trdx")
            {
                reportTableNumberOfCases = Report.TelerikReport.Items.Find("TableNumberOfCasesByDepartment", true);
                reportTxtTotalStarted = Report.TelerikReport.Items.Find("txtTotalStarted", true);
                reportTxtTotalProcessed = Report.TelerikReport.Items.Find("txtTotalProcessed", true);
            }

            if (graphOverAllNumberOfCasesByDepartment != null && graphOverAllNumberOfCasesByDepartment.Length > 0)
            {
                Graph graphDepartmentResponsible = graphOverAllNumberOfCasesByDepartment[0] as Graph;
                if (graphDepartmentResponsible != null)
                {
                    // The graph's height is fitted to the rows and the graph is bound only for
                    // overall reports with at least one row; otherwise this method leaves it
                    // unbound.
                    if(Report.ReportType == ReportBase.CaseReportType.OverallReport && dt.Rows.Count > 0)
                    {
                        Common.SetHorizontalGraphHeight(graphDepartmentResponsible, dt, "Department");
                        graphDepartmentResponsible.DataSource = dt;
                    }

                    // The first match of each looked-up item is used directly, so the layout must
                    // contain TableNumberOfCasesByDepartment, txtTotalStarted and
                    // txtTotalProcessed.
                    if(Report.ReportFileName != "DepartmentReport.trdx")
                    {
                        Telerik.Reporting.Table table = reportTableNumberOfCases[0] as Telerik.Reporting.Table;
                        // The table's top is set to the graph's height value plus 1.2, in inches,
                        // so it sits below the graph even after the height has been fitted. For
                        // example, a height of 3 puts the table at 4.2 inches.
                        double top = graphDepartmentResponsible.Height.Value + 1.2;
                        table.Top = new Telerik.Reporting.Drawing.Unit(top, Telerik.Reporting.Drawing.UnitType.Inch);
                        table.ColumnHeadersPrintOnEveryPage = true;
                        
                        if (table != null)
                        {
                            table.DataSource = dt2;
                        }

                        TextBox txtTotalStarted = reportTxtTotalStarted[0] as TextBox;
                        if (txtTotalStarted != null) txtTotalStarted.Value = iTotalStarted.ToString();

                        TextBox txtTotalProcessed = reportTxtTotalProcessed[0] as TextBox;
                        if (txtTotalProcessed != null) txtTotalProcessed.Value = iTotalProcessed.ToString();
                    }
                    
                }
            }

        }
    }
}
