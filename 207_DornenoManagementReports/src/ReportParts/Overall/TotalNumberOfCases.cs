/*
 * Overall-report section that counts started and processed cases. CollectData feeds each RawData
 * row, with the report's dates, into a NumberOfCasesCalculator. RenderOutput then binds the two
 * totals to the graph named graphTotalNumberOfCases.
 */
using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using System.Data;

namespace Dorneno.ManagementReports.ReportParts.Overall
{
    public class TotalNumberOfCases : ReportPart
    {
        /// <summary>
        /// Created once per part, so its counters keep growing if Generate runs twice on the same
        /// report.
        /// </summary>
        NumberOfCasesCalculator rptCalculator = new NumberOfCasesCalculator();
        public TotalNumberOfCases(ReportBase rbReport): base(rbReport) 
        {
            rptCalculator.SetReport(rbReport);
        }
        public override bool CollectData()
        {
            try
            {
                // With no rows nothing is counted and true is still returned; a null RawData
                // throws, is traced and gives false.
                if (Report.DataCollector.RawData.Tables.Count > 0 && Report.DataCollector.RawData.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < Report.DataCollector.RawData.Tables[0].Rows.Count; i++)
                    {
                        DataRow dr = Report.DataCollector.RawData.Tables[0].Rows[i];
                        rptCalculator.CalculateStartedAndProcessedCases(dr, Report.StartDate, Report.EndDate);
                        
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        public override void RenderOutput()
        {
            rptCalculator.Render(Report, "graphTotalNumberOfCases");
        }
    }
}
