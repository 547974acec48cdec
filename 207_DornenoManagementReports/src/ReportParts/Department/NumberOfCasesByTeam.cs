/*
 * Counts started and processed cases per department. Each row of the first department table goes
 * to a department calculator, and RenderOutput then lets that calculator draw its output.
 * CollectData must come first, because it is where the calculator receives the report.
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
    internal class NumberOfCasesByTeam : ReportPart
    {
        #region Members
        NumberOfCasesByDepartmentCalculator calculator = new NumberOfCasesByDepartmentCalculator();
        #endregion Members

        #region Constructor
        public NumberOfCasesByTeam(ReportBase rbReport)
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

                // Rows are read only when both a table and rows exist. Otherwise false is
                // returned, the same as after an exception.
                if (Report.DataCollector.DepartmentData.Tables.Count > 0 
                    && Report.DataCollector.DepartmentData.Tables[0].Rows.Count > 0)
                { 
                    for (int i = 0; i < Report.DataCollector.DepartmentData.Tables[0].Rows.Count; i++)
                    {
                        DataRow dr = Report.DataCollector.DepartmentData.Tables[0].Rows[i];
                        calculator.CalculateStartedAndProcessedCases(dr);
                    }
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
            // No report item name is passed here, unlike the sibling parts in this folder.
            calculator.Render();
        }
        #endregion Methods
    }
}
