/*
 * Feeds each row of the report's first raw-data table to an OpenOrProcessedCasesCalculator with
 * the flag true, then has that calculator fill the report items TotalOfProcessedCases and
 * TableTotalOfProcessedCases. CollectData must run before RenderOutput, because both work on the
 * same calculator field and rendering uses what the rows left in it.
 */
using System.Data;
using Dorneno.EvdaBex;
using System.Diagnostics;
using Dorneno.ManagementReports.ReportParts.ReportPartCalculators;

namespace Dorneno.ManagementReports.ReportParts.CaseType
{
    class ClosedCases : ReportPart
    {

        OpenOrProcessedCasesCalculator calculator = new OpenOrProcessedCasesCalculator();

        public ClosedCases(ReportBase rbReport)
            : base(rbReport)
        { }

        public override bool CollectData()
        {
            try
            {
                calculator.SetReport(Report);

                // When there is no table or the table has no rows, the loop is skipped and true is
                // still returned. False comes only after an exception has been caught and traced.
                if (Report.DataCollector.RawData.Tables.Count > 0 && Report.DataCollector.RawData.Tables[0].Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < Report.DataCollector.RawData.Tables[0].Rows.Count; iRow++)
                    {
                        DataRow dr = Report.DataCollector.RawData.Tables[0].Rows[iRow];
                        calculator.CalculateOpenOrProcessedCases(dr, true);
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
            calculator.render("TotalOfProcessedCases", "TableTotalOfProcessedCases");
        }
    }
}
