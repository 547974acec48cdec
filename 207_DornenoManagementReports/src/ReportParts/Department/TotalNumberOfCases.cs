/*
 * Passes every row of the department data set, together with the report period, to a
 * NumberOfCasesCalculator, and then has that calculator draw the item named
 * graphTotalNumberOfCases; CollectData has to run before RenderOutput.
 */
using System.Data;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.ManagementReports.ReportParts.Department
{
    class TotalNumberOfCases : ReportPart
    {
        /// <summary>
        /// Keeps the running counts between CollectData and RenderOutput.
        /// </summary>
        private NumberOfCasesCalculator rptCalculator = new NumberOfCasesCalculator();

        public TotalNumberOfCases(ReportBase rbReport)
            : base(rbReport)
        {
        }

        public override bool CollectData()
        {
            try
            {
                if (Report.DataCollector.DepartmentData.Tables.Count > 0 && Report.DataCollector.DepartmentData.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < Report.DataCollector.DepartmentData.Tables[0].Rows.Count; ++i)
                    {
                        DataRow row = Report.DataCollector.DepartmentData.Tables[0].Rows[i];
                        rptCalculator.CalculateStartedAndProcessedCases(row, Report.StartDate, Report.EndDate);
                    }
                }
                // Unlike the other report parts here, this returns true even when there is no
                // table or no row; only an exception gives false.
                return true;
            }
            catch (System.Exception Ex)
            {
                Trace.Write(Ex);
            }
            return false;
        }

        public override void RenderOutput()
        {
            rptCalculator.Render(Report, "graphTotalNumberOfCases");
        }
    }
}
