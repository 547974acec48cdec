/*
 * Sends every row of the first raw-data table through an OpenOrProcessedCasesCalculator with the
 * flag false, then renders into the open-cases items TotalOfOpenCases and TableTotalOfOpenCases.
 * It differs from the processed-cases part only in that flag and in those item names, and it needs
 * CollectData to run before RenderOutput.
 */
using System.Data;
using Dorneno.EvdaBex;
using System.Diagnostics;
using Dorneno.ManagementReports.ReportParts.ReportPartCalculators;

namespace Dorneno.ManagementReports.ReportParts.CaseType
{
    class OpenCases : ReportPart
    {

        OpenOrProcessedCasesCalculator calculator = new OpenOrProcessedCasesCalculator();

        public OpenCases(ReportBase rbReport)
            : base(rbReport)
        { }

        public override bool CollectData()
        {

            try
            {
                calculator.SetReport(Report);

                // A missing table or an empty one still returns true. False comes only from a
                // caught and traced exception.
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
