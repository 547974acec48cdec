/*
 * Counts processed cases as service, legal or overdue by passing every row of the first department
 * table to an OpenOrProcessedCasesCalculator with the processed flag true. It then binds the
 * totals to the "TotalOfProcessedCases" graph. In CaseTypeReport.trdx that graph name also makes
 * the calculator fill the processed target boxes and the average completion time.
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
    /// <summary>
    /// Calculating and displaying Open or Processed cases
    /// </summary>
    internal class TotalOfProcessedCases : ReportPart
    {
        #region members
        /// <summary>
        /// The counters in this calculator are never reset, so running CollectData twice counts
        /// each row twice.
        /// </summary>
        OpenOrProcessedCasesCalculator calculator = new OpenOrProcessedCasesCalculator();
        #endregion members

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rbReport">ReportBase</param>
        public TotalOfProcessedCases(ReportBase rbReport): base(rbReport)
        {

        }
        #endregion constructor
        #region methods
        /// <summary>
        /// Collect data from the datarow and calculate values for the graphs
        /// </summary>
        /// <returns></returns>
        public override bool CollectData()
        {
            try
            {
                calculator.SetReport(Report);
                if (Report.DataCollector.DepartmentData.Tables.Count > 0 
                    && Report.DataCollector.DepartmentData.Tables[0].Rows.Count > 0)
                {

                    for (int i = 0; i < Report.DataCollector.DepartmentData.Tables[0].Rows.Count; i++)
                    {
                        DataRow dr = Report.DataCollector.DepartmentData.Tables[0].Rows[i];
                        // True selects processed rows, whose dates are compared with their DATE5
                        // instead of today.
                        calculator.CalculateOpenOrProcessedCases(dr, true);
                    }
                }
                // True is returned even with no rows, which gives zero counts on render.
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// Render the calculated values to the report
        /// </summary>
        public override void RenderOutput()
        {
            calculator.render("TotalOfProcessedCases", "");
        }
        #endregion methods
    }
}
