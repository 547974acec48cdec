/*
 * Counts processed cases per department by handing each row of the first raw-data table, with the
 * flag true, to an OpenOrProcessedCasesByDepartmentCalculator. It then renders into the item
 * TotalOfProcessedCasesByDepartment, with the calculator field linking CollectData and
 * RenderOutput.
 */
using System;
using Dorneno.EvdaBex;
using System.Data;
using System.Diagnostics;
using Dorneno.ManagementReports.ReportParts.ReportPartCalculators;

namespace Dorneno.ManagementReports.ReportParts.Overall
{
    class TotalOfProcessedCasesByDepartment : ReportPart
    {
        private OpenOrProcessedCasesByDepartmentCalculator calculator = new OpenOrProcessedCasesByDepartmentCalculator();
        public TotalOfProcessedCasesByDepartment(ReportBase rbReport) : base(rbReport)
        { }

        public override bool CollectData()
        {
            try
            {
                calculator.SetReport(Report);

                // True needs at least one row. An empty data set or a caught exception returns
                // false.
                if (Report.DataCollector.RawData.Tables.Count > 0 && Report.DataCollector.RawData.Tables[0].Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < Report.DataCollector.RawData.Tables[0].Rows.Count; iRow++)
                    {
                        DataRow dr = Report.DataCollector.RawData.Tables[0].Rows[iRow];
                        calculator.CalculateOpenOrProcessedCasesByDepartment(dr, true);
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
            calculator.Render("TotalOfProcessedCasesByDepartment");
        }
    }
}
