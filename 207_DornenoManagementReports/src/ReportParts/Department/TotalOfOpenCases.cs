/*
 * Counts open cases as service, legal or overdue by passing every row of the first department
 * table to an OpenOrProcessedCasesCalculator with the processed flag set to false. It then binds
 * the totals to the "TotalOfOpenCases" graph. In CaseTypeReport.trdx that graph name also makes
 * the calculator fill the pending target text boxes.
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
    /// Calculating and displaying open cases
    /// </summary>
    public class TotalOfOpenCases: ReportPart
    {
        #region members
        /// <summary>
        /// Holds the running totals for this part. The calculator's counters only grow, so calling
        /// CollectData twice counts each row twice.
        /// </summary>
        OpenOrProcessedCasesCalculator calculator = new OpenOrProcessedCasesCalculator();
        #endregion members

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rbReport">ReportBase</param>
        public TotalOfOpenCases(ReportBase rbReport)
            : base(rbReport)
        {            
        }
        #endregion constructor

        #region methods
        /// <summary>
        /// Collect report data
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
                        // False selects rows whose PROCESSED value is false. The calculator
                        // catches errors per row, so one bad row does not stop this loop.
                        calculator.CalculateOpenOrProcessedCases(dr, false);
                    }
                }
                // Returns true even when there is no table or no rows, unlike the ByTeam parts, so
                // an empty data set renders three zero counts.
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// Present the calculated values
        /// </summary>
        public override void RenderOutput()
        {
            calculator.render("TotalOfOpenCases", "");
        }
        #endregion methods
    }
}
