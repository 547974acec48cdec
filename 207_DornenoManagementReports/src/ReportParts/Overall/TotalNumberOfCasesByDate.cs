/*
 * Follows the same flow as the case-type date part: it sets the report on a
 * NumberOfCasesByDateCalculator, builds its date buckets, counts every row of the first raw-data
 * table and then binds the graph TotalNumberOfCasesByDate.
 */
using System;
using System.Data;
using Dorneno.EvdaBex;
using System.Diagnostics;
using Dorneno.ManagementReports.ReportParts.ReportPartCalculators;

namespace Dorneno.ManagementReports.ReportParts.Overall
{
    class TotalNumberOfCasesByDate : ReportPart
    {
        NumberOfCasesByDateCalculator calculator = new NumberOfCasesByDateCalculator();
        public TotalNumberOfCasesByDate(ReportBase rbReport) : base(rbReport)
        { }

        public override bool CollectData()
        {
            try
            {
                // setReport must come before DecideDateGrouping, which reads the report's start
                // and end dates to choose daily, weekly or monthly buckets.
                calculator.setReport(Report);
                calculator.DecideDateGrouping();
                // Here an exception is caught and traced rather than passed on, and both an empty
                // data set and a failure return false.
                if (Report.DataCollector.RawData.Tables.Count > 0 && Report.DataCollector.RawData.Tables[0].Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < Report.DataCollector.RawData.Tables[0].Rows.Count; iRow++)
                    {
                        DataRow dr = Report.DataCollector.RawData.Tables[0].Rows[iRow];
                        //Take the new calculator and calculate the graph.
                        calculator.CalculateStartedAndProcessedCases(dr);                    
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
            calculator.Render("TotalNumberOfCasesByDate");
        }
    }

}
