/*
 * Counts open cases per department as service, legal or overdue by passing every row of the first
 * department table to an OpenOrProcessedCasesByDepartmentCalculator with the processed flag false.
 * It then binds the per-department table to the "TotalOfOpenCasesByDepartment" graph.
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
    internal class TotalOfOpenCasesByTeam : ReportPart
    {
        #region Members
        OpenOrProcessedCasesByDepartmentCalculator calculator = new OpenOrProcessedCasesByDepartmentCalculator();
        #endregion Members

        #region Constructor
        public TotalOfOpenCasesByTeam(ReportBase rbReport)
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
                        // False keeps only rows whose PROCESSED value is false, and their dates
                        // are measured against today. This calculator has no per-row catch, so an
                        // exception in one row ends the whole loop and is caught below.
                        calculator.CalculateOpenOrProcessedCasesByDepartment(dr, false);
                    }
                    // A missing table or an empty first table returns false.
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
            calculator.Render("TotalOfOpenCasesByDepartment");
        }
        #endregion Methods
    }
}
