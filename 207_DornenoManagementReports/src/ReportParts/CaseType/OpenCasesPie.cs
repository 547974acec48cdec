/*
 * Passes every row of the first raw-data table to a PieChartCalculator with the flag false and, in
 * RenderOutput, has it fill the item OpenCasesPie. The calculator field holds the state between
 * the two calls, so CollectData has to come first.
 */
using System.Data;
using Dorneno.EvdaBex;
using System.Diagnostics;
using Dorneno.ManagementReports.ReportParts.ReportPartCalculators;

namespace Dorneno.ManagementReports.ReportParts.CaseType
{
    class OpenCasesPie : ReportPart
    {

        PieChartCalculator calculator = new PieChartCalculator();

        public OpenCasesPie(ReportBase rbReport)
            : base(rbReport)
        { }

        public override bool CollectData()
        {
            try
            {
                calculator.SetReport(Report);

                // False is returned both for an empty data set and after a caught exception; true
                // needs at least one row.
                if (Report.DataCollector.RawData.Tables.Count > 0 && Report.DataCollector.RawData.Tables[0].Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < Report.DataCollector.RawData.Tables[0].Rows.Count; iRow++)
                    {
                        DataRow dr = Report.DataCollector.RawData.Tables[0].Rows[iRow];
                        calculator.CalculatePieCharts(dr, false);
                    }

                    return true;
                }
            }
            catch (System.Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        public override void RenderOutput()
        {
            calculator.render("OpenCasesPie");
        }
    }
}
