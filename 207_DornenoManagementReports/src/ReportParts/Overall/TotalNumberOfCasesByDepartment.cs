/*
 * Counts started and processed cases per department with a NumberOfCasesByDepartmentCalculator,
 * one call per row of the first raw-data table. RenderOutput then fills the department graph and,
 * for report files other than the department report, its table and total boxes.
 */
using System;
using Dorneno.EvdaBex;
using System.Data;
using System.Diagnostics;
using Dorneno.ManagementReports.ReportParts.ReportPartCalculators;

namespace Dorneno.ManagementReports.ReportParts.Overall
{
    class TotalNumberOfCasesByDepartment : ReportPart
    {
        NumberOfCasesByDepartmentCalculator calculator = new NumberOfCasesByDepartmentCalculator();
        public TotalNumberOfCasesByDepartment(ReportBase rbReport) : base(rbReport)
        { }

        public override bool CollectData()
        {
            try
            {
                // The report must be set before the loop, because the calculator reads its date
                // range for every row and passes it along when resolving department names.
                calculator.SetReport(Report);

                // False comes back for an empty data set as well as for a caught exception.
                if (Report.DataCollector.RawData.Tables.Count > 0 && Report.DataCollector.RawData.Tables[0].Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < Report.DataCollector.RawData.Tables[0].Rows.Count; iRow++)
                    {
                        DataRow dr = Report.DataCollector.RawData.Tables[0].Rows[iRow];
                        //Take the new calculator and calculate the graph.
                        calculator.CalculateStartedAndProcessedCases(dr);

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
            calculator.Render();
        }
    }

}
