/*
 * Runs every row of the first raw-data table through an OpenOrProcessedCasesCalculator with the
 * flag false and renders into TotalOfOpenCases and TableTotalOfOpenCases. CollectData fills the
 * shared calculator field, and RenderOutput reads it, so the two calls must be made in that order.
 */
using System.Data;
using Dorneno.EvdaBex;
using System.Diagnostics;
using Dorneno.ManagementReports.ReportParts.ReportPartCalculators;

namespace Dorneno.ManagementReports.ReportParts.Overall
{
    public class TotalOfOpenCases : ReportPart
    {

        OpenOrProcessedCasesCalculator calculator = new OpenOrProcessedCasesCalculator();

        public TotalOfOpenCases(ReportBase rbReport)
            : base(rbReport)
        { }

        public override bool CollectData()
        {

            try
            {
                calculator.SetReport(Report);

                // A missing table or an empty one still yields true. Only a caught, traced
                // exception gives false.
                if (Report.DataCollector.RawData.Tables.Count > 0 && Report.DataCollector.RawData.Tables[0].Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < Report.DataCollector.RawData.Tables[0].Rows.Count; iRow++)
                    {
                        DataRow dr = Report.DataCollector.RawData.Tables[0].Rows[iRow];
                        calculator.CalculateOpenOrProcessedCases(dr, false);
                    }
                }
                return true;
            
            }
            catch (System.Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        public override void RenderOutput()
        {
            calculator.render("TotalOfOpenCases", "TableTotalOfOpenCases");
        }
    }
}
