/*
 * Counts processed cases per department as service, legal or overdue by feeding every row of the
 * first department table to an OpenOrProcessedCasesByDepartmentCalculator with the processed flag
 * true. It then binds the per-department table to the "TotalOfProcessedCasesByDepartment" graph.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Telerik.Reporting;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp.Db;
using System.Resources;
using Dorneno.ManagementReports.ReportParts.ReportPartCalculators;

namespace Dorneno.ManagementReports.ReportParts.Department
{
    internal class TotalOfProcessedCasesByTeam : ReportPart
    {
        #region Members
        OpenOrProcessedCasesByDepartmentCalculator calculator = new OpenOrProcessedCasesByDepartmentCalculator();
        #endregion Members

        #region Constructor
        public TotalOfProcessedCasesByTeam(ReportBase rbReport)
            : base(rbReport)
        {
        }
        #endregion Constructor

        #region Methods
        public override bool CollectData()
        {
            try
            {
                calculator.SetReport(Report);

                if (Report.DataCollector.DepartmentData.Tables.Count > 0 
                    && Report.DataCollector.DepartmentData.Tables[0].Rows.Count > 0)
                {

                    for (int i = 0; i < Report.DataCollector.DepartmentData.Tables[0].Rows.Count; i++)
                    {
                        DataRow dr = Report.DataCollector.DepartmentData.Tables[0].Rows[i];
                        // True keeps processed rows only, and each one is judged by whether DATE1
                        // or DATE2 falls on or after its DATE5. A failing row aborts the loop, and
                        // the method returns false.
                        calculator.CalculateOpenOrProcessedCasesByDepartment(dr, true);
                    }
                    // An empty first table returns false rather than true.
                    return true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return false;
        }

        public override void RenderOutput()
        {
            calculator.Render("TotalOfProcessedCasesByDepartment");
        }
        #endregion Methods
    }
}
