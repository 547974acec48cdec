/*
 * Runs every row of the first raw-data table through an OpenOrProcessedCasesCalculator with the
 * flag true and renders into TotalOfProcessedCases and TableTotalOfProcessedCases. The calculator
 * field holds the state between the calls, so CollectData has to run before RenderOutput.
 */
using System.Data;
using Dorneno.EvdaBex;
using System.Diagnostics;
using Dorneno.ManagementReports.ReportParts.ReportPartCalculators; 

namespace Dorneno.ManagementReports.ReportParts.Overall
{
    class TotalOfProcessedCases : ReportPart
    {

        OpenOrProcessedCasesCalculator calculator = new OpenOrProcessedCasesCalculator();
        
        public TotalOfProcessedCases(ReportBase rbReport)
            : base(rbReport)
        { }

        public override bool CollectData()
        {

            try
            {
                calculator.SetReport(Report);

                // With no table or no rows the loop is skipped and true is still returned. False
                // is returned only after an exception has been traced.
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
