/*
 * Counts open cases per department by passing each row of the first raw-data table, with the flag
 * false, to an OpenOrProcessedCasesByDepartmentCalculator. It then renders into the item
 * TotalOfOpenCasesByDepartment, and the calculator field carries the counts from CollectData to
 * RenderOutput.
 */
using System;
using Dorneno.EvdaBex;
using System.Data;
using System.Diagnostics;
using Dorneno.ManagementReports.ReportParts.ReportPartCalculators;

namespace Dorneno.ManagementReports.ReportParts.Overall
{
    class TotalOfOpenCasesByDepartment : ReportPart
    {
        private OpenOrProcessedCasesByDepartmentCalculator calculator = new OpenOrProcessedCasesByDepartmentCalculator();

        public TotalOfOpenCasesByDepartment(ReportBase rbReport)
            : base(rbReport)
        { }

        public override bool CollectData()
        {
            try
            {
                calculator.SetReport(Report);

                // The report must be set before any row is passed in. False is returned for an
                // empty data set and after a caught exception.
                if (Report.DataCollector.RawData.Tables.Count > 0 && Report.DataCollector.RawData.Tables[0].Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < Report.DataCollector.RawData.Tables[0].Rows.Count; iRow++)
                    {
                        DataRow dr = Report.DataCollector.RawData.Tables[0].Rows[iRow];
                        calculator.CalculateOpenOrProcessedCasesByDepartment(dr, false);
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        public override void RenderOutput()
        {
            calculator.Render("TotalOfOpenCasesByDepartment");
        }
    }
}
