/*
 * Runs a NumberOfCasesCalculator over every row of the first raw-data table, passing the report's
 * start and end dates with each row, then renders the result into the item NumberOfCases. The
 * calculator is given no report through a setter; the report reaches it only as the Render
 * argument, and the period only as the per-row dates.
 */
using System;
using Dorneno.EvdaBex;
using System.Data;
using System.Diagnostics;
using Dorneno.ManagementReports.ReportParts.ReportPartCalculators;

namespace Dorneno.ManagementReports.ReportParts.CaseType
{
    class NumberOfCases : ReportPart
    {
        NumberOfCasesCalculator rptCalculator = new NumberOfCasesCalculator();

        public NumberOfCases(ReportBase rbReport)
            : base(rbReport)
        { }

        public override bool CollectData()
        {
            try
            {
                // No table or no rows still counts as success. False is returned only after an
                // exception has been traced.
                if (Report.DataCollector.RawData.Tables.Count > 0 && Report.DataCollector.RawData.Tables[0].Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < Report.DataCollector.RawData.Tables[0].Rows.Count; iRow++)
                    {
                        DataRow dr = Report.DataCollector.RawData.Tables[0].Rows[iRow];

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
            rptCalculator.Render(Report, "NumberOfCases");
        }
    }
}
