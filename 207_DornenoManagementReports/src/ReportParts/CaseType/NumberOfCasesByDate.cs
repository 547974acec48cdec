/*
 * Counts started and processed cases per date bucket with a NumberOfCasesByDateCalculator and
 * binds the counts to the graph TotalNumberOfCasesByDate.
 */
using Dorneno.EvdaBex;
using System.Data;
using Dorneno.ManagementReports.ReportParts.ReportPartCalculators;

namespace Dorneno.ManagementReports.ReportParts.CaseType
{
    public class NumberOfCasesByDate : ReportPart
    {
        NumberOfCasesByDateCalculator calculator = new NumberOfCasesByDateCalculator();
        public NumberOfCasesByDate(ReportBase rbReport)
            : base(rbReport)
        { }

        public override bool CollectData()
        {
            // The report must be set and the buckets built before any row is counted, because
            // counting looks up buckets that DecideDateGrouping creates from the report's date
            // range.
            calculator.setReport(Report);
            calculator.DecideDateGrouping();

            // There is no try block here, so an exception from the calculator reaches the caller.
            // An empty data set returns false.
            if (Report.DataCollector.RawData.Tables.Count > 0 && Report.DataCollector.RawData.Tables[0].Rows.Count > 0)
            {
                for (int iRow = 0; iRow < Report.DataCollector.RawData.Tables[0].Rows.Count; iRow++)
                {
                    DataRow dr = Report.DataCollector.RawData.Tables[0].Rows[iRow];

                    calculator.CalculateStartedAndProcessedCases(dr);
                }
                return true;
            }
            return false;
        }

        public override void RenderOutput()
        {
            calculator.Render("TotalNumberOfCasesByDate");
        }

    }
}
