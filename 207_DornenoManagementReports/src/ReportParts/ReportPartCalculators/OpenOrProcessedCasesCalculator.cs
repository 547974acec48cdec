/*
 * Counts open or processed cases as service, legal or overdue. For reports other than
 * DepartmentReport.trdx it also sorts cases into time-used buckets and builds a summary table with
 * percentages. Rows go in one at a time through CalculateOpenOrProcessedCases after SetReport. The
 * render method then builds a three-row status table for a named graph, the summary table for a
 * named table and, in CaseTypeReport.trdx, target and average-completion text boxes.
 * getProcessTime holds the bucket logic and shares the field counters, which only ever grow.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Telerik.Reporting;
using Dorneno.EvdaBex;
using Dorneno.ManagementReports;
using Dorneno.DornenoApp.Db;
using System.Resources;
using System.Globalization;
using System.Threading;

namespace Dorneno.ManagementReports.ReportParts.ReportPartCalculators
{
    internal class OpenOrProcessedCasesCalculator
    {
        /// <summary>
        /// Cases whose DATE1 was not yet passed at the standard date.
        /// </summary>
        int m_iService = 0;
        /// <summary>
        /// Cases that had passed DATE1 but not DATE2.
        /// </summary>
        int m_iLawfull = 0;
        /// <summary>
        /// Cases that passed both dates or had neither set.
        /// </summary>
        int m_iOverdue = 0;

        /// <summary>
        /// Time-used buckets filled by getProcessTime: more than the allowed span, 75 to 100
        /// percent of it, and up to 75 percent.
        /// </summary>
        int m_iAbove100 = 0;
        int m_iBetween75100 = 0;
        int m_iBetween075 = 0;
        /// <summary>
        /// Sum of whole days from DOCUMENT_DATE to DATE5 over processed cases, used for the average
        /// in render.
        /// </summary>
        int m_iTotalTimeForCaseCompletionInDays = 0;
        ReportBase Report;

        /// <summary>
        /// Classifies one row when its PROCESSED value equals the flag, so false counts open cases
        /// and true counts processed ones. Other rows leave every counter untouched. SetReport must
        /// come first, because the report file name decides which extra figures are gathered.
        /// </summary>
        public void CalculateOpenOrProcessedCases(DataRow dr, bool bOpenOrProcessed)
        {
            try
            {
                if (DornenoGlobal.ConvertNullToBool(dr["PROCESSED"]) == bOpenOrProcessed)
                {
                    DateTime dtStdDate = new DateTime();


                    object monDate1 = dr["DATE1"];
                    object monDate2 = dr["DATE2"];
                    object monDocDate = dr["DOCUMENT_DATE"];

                    DateTime dtDate2 = DornenoGlobal.ConvertNullToDate(monDate2);//date 2 used for legal.
                    DateTime dtDate1 = DornenoGlobal.ConvertNullToDate(monDate1);//date 1 used for service(day to have been processed)
                    DateTime dtStartDate = DornenoGlobal.ConvertNullToDate(monDocDate);

                    // Open cases are judged against today, processed cases against their DATE5.
                    if (!bOpenOrProcessed)
                        dtStdDate = DateTime.Today;
                    else
                    {
                        dtStdDate = DornenoGlobal.ConvertNullToDate(dr["DATE5"]);
                        // Completion time is summed only for processed cases in
                        // CaseTypeReport.trdx. A missing DOCUMENT_DATE or DATE5 becomes MinValue,
                        // so such a case adds nothing to the sum.
                        if (Report.ReportFileName.Equals("CaseTypeReport.trdx") && dtStartDate != DateTime.MinValue && dtStdDate != DateTime.MinValue)
                            m_iTotalTimeForCaseCompletionInDays += (int)DornenoGlobal.ConvertNullToInt32((dtStdDate - dtStartDate).TotalDays);
                    }
                    #region ProcessTiming
                    //process timing work for Service date and legal date under CaseType report.
                    if (Report.ReportFileName != "DepartmentReport.trdx")
                    {
                        // DATE2 takes precedence over DATE1 as the deadline for timing, the
                        // reverse of the classification order below. A case with neither date
                        // lands in no bucket, so the buckets can add up to less than the case
                        // count.
                        if (dtDate2 != DateTime.MinValue)
                        {
                            getProcessTime(dtStartDate, dtStdDate, dtDate2);
                        }
                        else if (dtDate1 != DateTime.MinValue)
                        {
                            getProcessTime(dtStartDate, dtStdDate, dtDate1);
                        }
                    }
                    #endregion ProcessTiming   

                    // With the standard date as day 0: DATE1 on day 3 gives service; DATE1 on day
                    // -2 with DATE2 on day 5 gives legal; both in the past or unset gives overdue.
                    // A date equal to the standard date counts as met.
                    if (dtDate1 != DateTime.MinValue && dtDate1 >= dtStdDate)
                        m_iService += 1;
                    else if (dtDate2 != DateTime.MinValue && dtDate2 >= dtStdDate)
                        m_iLawfull += 1;
                    else
                        m_iOverdue += 1;
                }
            }
            catch (Exception e)
            {
                // A failing row is logged with its ITEM_KEY and skipped, so the caller's loop goes
                // on. Increments made for that row before the failure are kept.
                System.Diagnostics.Trace.TraceError(e.Message);
                System.Diagnostics.Trace.TraceError("Issue while calculating OpenOrProcessedCases for case with key : " + DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
            }
        }


        /// <summary>
        /// Nothing is bound unless the graph named sGraphName exists, because the table and the
        /// text boxes are set only inside that branch. sTableName is looked up only for reports
        /// other than DepartmentReport.trdx.
        /// </summary>
        public void render(String sGraphName, String sTableName)
        {

            // Switches the thread's UI culture to the user's language for the resource lookups
            // below. It stays switched afterwards, and an unknown culture name throws.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Report.App.User.Language.ToLower());
            DataTable dtCaseStatusReport = new DataTable();
            ResourceManager rmResources = new ResourceManager("Dorneno.ManagementReports.App_GlobalResources." + Report.ReportFileName, GetType().Assembly);
           
            #region Create fields
            dtCaseStatusReport.Columns.Add("TotalCases", typeof(int));
            dtCaseStatusReport.Columns.Add("Status", typeof(string));


            // The rows reach the graph in the order Service, Legal, Overdue.
            DataRow drCaseStatusReport = dtCaseStatusReport.NewRow();
            drCaseStatusReport["TotalCases"] = m_iService;
            drCaseStatusReport["Status"] = rmResources.GetString("Service.Text");


            DataRow drCaseStatusReport2 = dtCaseStatusReport.NewRow();
            drCaseStatusReport2["TotalCases"] = m_iLawfull;
            drCaseStatusReport2["Status"] = rmResources.GetString("Legal.Text");

            DataRow drCaseStatusReport3 = dtCaseStatusReport.NewRow();
            drCaseStatusReport3["TotalCases"] = m_iOverdue;
            drCaseStatusReport3["Status"] = rmResources.GetString("Overdue.Text");

            dtCaseStatusReport.Rows.Add(drCaseStatusReport);
            dtCaseStatusReport.Rows.Add(drCaseStatusReport2);
            dtCaseStatusReport.Rows.Add(drCaseStatusReport3);
            dtCaseStatusReport.AcceptChanges();

            //Case Number check report 
            DataTable dtCaseNoReport = new DataTable();
            ReportItemBase[] foundTables = null;
            ReportItemBase[] foundItems = null;
            #endregion Create fields

            if (Report.ReportFileName != "DepartmentReport.trdx")
            {

                #region Create fields                
                dtCaseNoReport.Columns.Add("Total", typeof(int));
                dtCaseNoReport.Columns.Add("Service", typeof(String));
                dtCaseNoReport.Columns.Add("Legal", typeof(String));
                dtCaseNoReport.Columns.Add("Overdue", typeof(String));
                dtCaseNoReport.Columns.Add("0-75%", typeof(int));
                dtCaseNoReport.Columns.Add("75-100%", typeof(int));
                dtCaseNoReport.Columns.Add(">100%", typeof(int));

                DataRow drCaseNoReport = dtCaseNoReport.NewRow();
                //Round to no decimals.
                double dTotalOpenCases = (double)(m_iLawfull + m_iOverdue + m_iService);
                // Dividing by total/100 turns each count into a percentage. With 3 service, 1
                // legal and 0 overdue, the divisor is 0.04, which gives 75, 25 and 0. With no
                // cases, every percentage stays 0.
                double dTotalPercent = dTotalOpenCases > 0 ? dTotalOpenCases / 100 : 0;
                double dPercentService = 0.0;
                double dPercentLegal = 0.0;
                double dPercentOverdue = 0.0;
                if (dTotalPercent > 0)
                {
                    dPercentService = m_iService / dTotalPercent;
                    dPercentLegal = m_iLawfull / dTotalPercent;
                    dPercentOverdue = m_iOverdue / dTotalPercent;
                }
                drCaseNoReport["Total"] = dTotalOpenCases;
                // Each cell reads as the count plus its rounded percent, such as "3 (75%)".
                // Math.Round rounds halves to even, so 12.5 shows as 12.
                drCaseNoReport["Service"] = m_iService + " (" + (Double.IsNaN(Math.Round(dPercentService))?0.0:Math.Round(dPercentService)) + "%)";
                drCaseNoReport["Legal"] = m_iLawfull + " (" + (Double.IsNaN(Math.Round(dPercentLegal))?0.0:Math.Round(dPercentLegal)) + "%)";
                drCaseNoReport["Overdue"] = m_iOverdue + " (" + (Double.IsNaN(Math.Round(dPercentOverdue))?0.0:Math.Round(dPercentOverdue)) + "%)";
                drCaseNoReport["0-75%"] = m_iBetween075;
                drCaseNoReport["75-100%"] = m_iBetween75100;
                drCaseNoReport[">100%"] = m_iAbove100;
                dtCaseNoReport.Rows.Add(drCaseNoReport);

                dtCaseNoReport.AcceptChanges();
                #endregion Create fields


                // This lookup is skipped for DepartmentReport.trdx, which leaves foundTables null.
                foundTables = this.Report.TelerikReport.Items.Find(sTableName, true);
            }
            foundItems = this.Report.TelerikReport.Items.Find(sGraphName, true);
            if (foundItems != null && foundItems.Length > 0)
            {
                var t = foundItems[0] as Telerik.Reporting.Graph;
                if (t != null)
                    t.DataSource = dtCaseStatusReport;

                // Runs under the same file name condition as the table lookup above.
                if (Report.ReportFileName != "DepartmentReport.trdx")
                {
                    var table = foundTables[0] as Telerik.Reporting.Table;
                    if (table != null)
                        table.DataSource = dtCaseNoReport;
                }

                //Setting TotalProcessing Min and Avg processing day values only for CaseTypeReport report.
                if (string.Compare(Report.ReportFileName, "CaseTypeReport.trdx", true)==0)
                {
                    // Text boxes are filled only for CaseTypeReport.trdx, compared without regard
                    // to case. The graph name picks the set: processed targets and the average for
                    // TotalOfProcessedCases, pending targets for TotalOfOpenCases.
                    if (string.Compare(sGraphName, "TotalOfProcessedCases", true) == 0)
                    {
                        try
                        {
                            // The cast gives null for any other report type. The empty catch below
                            // absorbs any failure in this block, so the rest of the report still
                            // renders.
                            CaseTypeReport ctReport = Report as CaseTypeReport;
                            Common.SetTextBox("txtProcessed_ServiceTargetLabel", rmResources.GetString("txtProcessed_ServiceTargetLabel.Text"), Report.TelerikReport, "", false);
                            // A term of zero or less shows the localized not-applicable text
                            // instead of a day count.
                            if (ctReport.ServiceDueTerm > 0)
                                Common.SetTextBox("txtProcessed_ServiceTarget", DornenoGlobal.ConvertNumToStr(ctReport.ServiceDueTerm), Report.TelerikReport, Report.App.LoadString("DAYS").ToString(), false);
                            else
                                Common.SetTextBox("txtProcessed_ServiceTarget", rmResources.GetString("txtNotApplicable"), Report.TelerikReport, "", false);

                            Common.SetTextBox("txtProcessed_LegalTargetLabel", rmResources.GetString("txtProcessed_LegalTargetLabel.Text"), Report.TelerikReport, "", false);
                            if (ctReport.LegalDueTerm > 0)
                                Common.SetTextBox("txtProcessed_LegalTarget", DornenoGlobal.ConvertNumToStr(ctReport.LegalDueTerm), Report.TelerikReport, Report.App.LoadString("DAYS").ToString(), false);
                            else

                                Common.SetTextBox("txtProcessed_LegalTarget", rmResources.GetString("txtNotApplicable"), Report.TelerikReport, "", false);

                            // The average divides the summed completion days by every classified
                            // case, including cases without dates that added nothing to the sum.
                            // For example, 45 days over 10 cases gives 4.5, which Math.Round makes
                            // 4.
                            if ((m_iService + m_iLawfull + m_iOverdue) > 0)
                            {
                                decimal avgTimeToCompleteCases = Math.Round(m_iTotalTimeForCaseCompletionInDays / (decimal)(m_iService + m_iLawfull + m_iOverdue));

                                // An average that rounds to 0, such as 3 days over 7 cases, leaves
                                // both boxes untouched.
                                if (avgTimeToCompleteCases > 0)
                                {
                                    Common.SetTextBox("txtAvgCompletionTimeLabel", rmResources.GetString("txtAvgCompletionTime.Text"), Report.TelerikReport, "", false);

                                    Common.SetTextBox("txtAvgCompletionDays", DornenoGlobal.ConvertNumToStr(avgTimeToCompleteCases), Report.TelerikReport, Report.App.LoadString("DAYS").ToString(), false);
                                }
                            }

                        }
                        catch {/* Just to safely ignore */}
                    }
                    else if (string.Compare(sGraphName, "TotalOfOpenCases", true) == 0)
                    {
                        try
                        {
                            // Same cast and absorbed failures as the processed branch, but no
                            // average is shown for open cases.
                            CaseTypeReport ctReport = Report as CaseTypeReport;
                            Common.SetTextBox("txtPending_ServiceTargetLabel", rmResources.GetString("txtPending_ServiceTargetLabel.Text"), Report.TelerikReport, "", false);
                            if (ctReport.ServiceDueTerm > 0)
                                Common.SetTextBox("txtPending_ServiceTarget", DornenoGlobal.ConvertNumToStr(ctReport.ServiceDueTerm), Report.TelerikReport, Report.App.LoadString("DAYS").ToString(), false);
                            else
                                Common.SetTextBox("txtPending_ServiceTarget", rmResources.GetString("txtNotApplicable"), Report.TelerikReport, "", false);

                            Common.SetTextBox("txtPending_LegalTargetLabel", rmResources.GetString("txtPending_LegalTargetLabel.Text"), Report.TelerikReport, "", false);

                            if (ctReport.LegalDueTerm > 0)
                                Common.SetTextBox("txtPending_LegalTarget", DornenoGlobal.ConvertNumToStr(ctReport.LegalDueTerm), Report.TelerikReport, Report.App.LoadString("DAYS").ToString(), false);
                            else
                                Common.SetTextBox("txtPending_LegalTarget", rmResources.GetString("txtNotApplicable"), Report.TelerikReport, "", false);
                        }
                        catch {/* Just to safely ignore */}
                    }

                }
            }
        }

        /// <summary>
        /// Must precede every other call, since all of them read Report.
        /// </summary>
        public void SetReport(ReportBase report)
        {
            Report = report;
        }

        /// <summary>
        /// Sorts one case into a time-used bucket, with dtStart as the document date, dtEnd as the
        /// standard date (today or DATE5) and dtTarget as the deadline.
        /// </summary>
        public void getProcessTime(DateTime dtStart, DateTime dtEnd, DateTime dtTarget)
        {
            TimeSpan tsTargetProcessDays = dtTarget - dtStart;
            TimeSpan tsProcessedDays = dtTarget - dtEnd;

            double dAvgTargetDaysForCompletion = tsTargetProcessDays.TotalDays;
            double dProcessedTime = tsProcessedDays.TotalDays;

            // Finishing after the deadline counts as above 100 percent.
            if (dtEnd > dtTarget)
            {
                m_iAbove100 += 1;
            }
            else
            {
                // Time left is taken as a percent of the allowed span, and under 25 percent left
                // means more than 75 percent used. A 40-day span with 8 days left gives 20, the
                // 75-100 bucket; with 20 days left it gives 50, the 0-75 bucket.
                double dAvgPercent = dAvgTargetDaysForCompletion / 100;
                double dProcessedPercent = dProcessedTime / dAvgPercent;

                if (dProcessedPercent < 25)
                {
                    m_iBetween75100 += 1;
                }
                else
                {
                    m_iBetween075 += 1;
                }
            }
        }


    }
}
