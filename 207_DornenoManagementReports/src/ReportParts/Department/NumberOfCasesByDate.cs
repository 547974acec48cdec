/*
 * Feeds every row of the first department table into a date-based case calculator, then has that
 * calculator draw the "TotalNumberOfCasesByDate" item. CollectData must run before RenderOutput,
 * because only CollectData hands the calculator its report and asks it to decide the date
 * grouping.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Telerik.Reporting;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp.Db;
using System.Resources;
using Dorneno.ManagementReports.ReportParts.ReportPartCalculators;


namespace Dorneno.ManagementReports.ReportParts.Department
{
    internal class NumberOfCasesByDate : ReportPart
    {
        #region Members
        NumberOfCasesByDateCalculator calculator = new NumberOfCasesByDateCalculator();
        #endregion Members

        #region Constructor
        public NumberOfCasesByDate(ReportBase rbReport) : base(rbReport)
        {
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// Collect data about started and processed cases
        /// </summary>
        /// <returns></returns>
        public override bool CollectData()
        {
            try
            {
                // The report goes to the calculator first. The date grouping is decided once,
                // before any row is passed in.
                calculator.setReport(Report);
                calculator.DecideDateGrouping();

                // Returns false when the data set has no table or the first table has no rows, so
                // an empty period is reported the same way as a failure.
                if (Report.DataCollector.DepartmentData.Tables.Count > 0 
                    && Report.DataCollector.DepartmentData.Tables[0].Rows.Count > 0)
                { 
                    for (int i = 0; i < Report.DataCollector.DepartmentData.Tables[0].Rows.Count; i++)
                    {
                        DataRow dr = Report.DataCollector.DepartmentData.Tables[0].Rows[i];
                        calculator.CalculateStartedAndProcessedCases(dr);
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // An exception is only traced. The method then falls through to return false.
                System.Diagnostics.Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Render output (table and graphs) for report
        /// </summary>
        public override void RenderOutput()
        {
            calculator.Render("TotalNumberOfCasesByDate");
        }
        #endregion Methods
    }
}
