/*
 * Runs as a repeating background job that finds the scheduled management reports that are due,
 * builds each one as a PDF, emails it and moves its schedule forward. Each pass in Work loads the
 * REPORT items under a container item, filtered on BOL3 = 1, and reads DATE1 on each one as its
 * next generation date. For each report that ShouldExecute accepts, it calls ExecuteCurrentReport
 * and then UpdateDate, in that order. ExecuteCurrentReport builds a window from one recurrence
 * step before DATE1 up to DATE1, passes it to GenerateReport, and emails the resulting file to the
 * recipients in the item's memo XML. UpdateDate then moves DATE1 forward one step and commits it.
 * Initialize turns the service off when email is disabled, when the container is missing, or when
 * it runs as the shared online service.
 */
using System;
using System.Data;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.ManagementReports;


namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public class DornenoContinuousBackgroundProcessManagementReportGeneration : DornenoContinuousBackgroundProcess
    {
        /// <summary>
        /// Set by OnServiceStop; Work checks it once per report row and leaves the loop, so the
        /// remaining due reports wait for a later pass.
        /// </summary>
        private bool m_bShouldStop;
        /// <summary>
        /// Key of the container item whose REPORT children are the scheduled reports; Initialize
        /// needs it to exist, and Work creates it if it is missing.
        /// </summary>
        private const string MGMNTPARENTKEY = "RPTMANAGEMENTREPORTS";
        /// <summary>
        /// Row count from the latest pass that found rows; ProcessData reports it, and a pass that
        /// finds no rows leaves it unchanged.
        /// </summary>
        private int m_iTotalRowsCount;

        public override string GetName()
        {
            return "CONTINUOUSBACKGROUNDSERVICE_MANAGEMENTREPORTS";
        }

        public override void Initialize()
        {
            // Interval is also the look-ahead that ShouldExecute uses: a report counts as due up
            // to 15 minutes before its DATE1.
            this.Interval = 15;

            // Each of these checks clears CanAddService and returns at once, so a later check runs
            // only when the earlier ones have passed.
            if (this.Application.Config.EmailServiceIsDisabled)
            {
                CanAddService = false;
                return;
            }

            if (!this.Application.Item.ItemExists(MGMNTPARENTKEY))
            {
                CanAddService = false;
                return;
            }

            if (SharedDornenoOnlineService)
            {
                Trace.WriteLine("Management report scheduled generation not yet implemented for DornenoOnline.com");
                CanAddService = false;
                return;
            }
        }

        public override void Work()
        {
            if (!this.Application.Item.ItemExists(MGMNTPARENTKEY))
            {
                // Creates the container under RAPPORTAGEMENU when it is absent, so the lookup
                // below finds an item.
                this.Application.Item.CreateItem("RAPPORTAGEMENU", "CONTAINER", MGMNTPARENTKEY);
            }

            Dorneno.GaltaNia.IGaltaNiaContainer reportContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(MGMNTPARENTKEY, this.Application, "CONTAINER") as Dorneno.GaltaNia.IGaltaNiaContainer;
            // Only REPORT items whose BOL3 equals 1 are loaded; "=" + 1.ToString() gives the
            // filter text "=1".
            reportContainer.Filter.AddFilter("BOL3", "=" + 1.ToString());
            reportContainer.SetItemFromParent("REPORT");

            // With keys only, column 0 of each row holds an item key, and the loop loads each full
            // report item by that key.
            reportContainer.KeysOnly = true;
            try
            {
                // When there is no table or no rows, nothing runs and m_iTotalRowsCount keeps the
                // value from the last pass.
                if (reportContainer.ItemDataSet.Tables.Count > 0 && reportContainer.ItemDataSet.Tables[0].Rows.Count > 0)
                {
                    m_iTotalRowsCount = reportContainer.ItemDataSet.Tables[0].Rows.Count;
                    for (int i = 0; i < m_iTotalRowsCount; i++)
                    {
                        IGaltaNia reportItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(reportContainer.ItemDataSet.Tables[0].Rows[i][0]), this.Application, "REPORT");
                  
                        if (m_bShouldStop)
                        {
                            break;
                        }

                        // ShouldExecute treats DateTime.MinValue as having no schedule, so such a
                        // report is never run.
                        DateTime dtNextGenerationDate = DornenoGlobal.ConvertNullToDate(reportItem.ItemDataRow["DATE1"]);
                        if (ShouldExecute(dtNextGenerationDate))
                        {
                            // ExecuteCurrentReport has to run before UpdateDate because it reads
                            // the unchanged DATE1 as the end of the report window.
                            ExecuteCurrentReport(reportItem.ItemDataRow, reportItem.Memo);
                            UpdateDate(reportItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole pass, and the reports after the failing one wait
                // for the next Work call. A report that failed inside ExecuteCurrentReport never
                // reaches UpdateDate and keeps its DATE1.
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Reads RecurType and the interval values from the memo XML, moves DATE1 forward one step
        /// from its current value, and commits the item. A RecurType not matched below leaves DATE1
        /// as it was, but the item is still committed.
        /// </summary>
        private void UpdateDate(IGaltaNia reportItem)
        {
            string sMemo = reportItem.Memo;
            string sRecType = DornenoGlobal.GetValueFromXmlString("RecurType", sMemo);
            DateTime dtNextGenerationDate = DornenoGlobal.ConvertNullToDate(reportItem.ItemDataRow["DATE1"]);

            if (sRecType == "HOURS")
            {
                // Math.Max keeps the step at one hour or more, so a zero or empty HourInterval
                // still moves the date, e.g. HourInterval 4 turns 08:00 into 12:00.
                int iHourInt = Math.Max(1, DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetValueFromXmlString("HourInterval", sMemo)));
                dtNextGenerationDate = dtNextGenerationDate.AddHours(iHourInt);
            }
            if (sRecType == "DAILY")
            {
                if (DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetValueFromXmlString("EveryWeekDay", sMemo)))
                {
                    // Every weekday: the day after Friday would be Saturday, so Friday jumps 3
                    // days to Monday. For example, Fri 09:00 becomes Mon 09:00.
                    if (dtNextGenerationDate.DayOfWeek != DayOfWeek.Friday)
                    {
                        dtNextGenerationDate = dtNextGenerationDate.AddDays(1);
                    }
                    else
                    {
                        dtNextGenerationDate = dtNextGenerationDate.AddDays(3);
                    }
                }
                else
                {
                    int iDayInt = DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetValueFromXmlString("DayInterval", sMemo));
                    // Example: DayInterval 2 turns Mon 09:00 into Wed 09:00.
                    dtNextGenerationDate = dtNextGenerationDate.AddDays(iDayInt);
                }
            }

            if (sRecType == "WEEKLY")
            {
                int iWeekInt = DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetValueFromXmlString("WeekInterval", sMemo));
                // Example: WeekInterval 2 adds 14 days, so Mon 3rd becomes Mon 17th.
                dtNextGenerationDate = dtNextGenerationDate.AddDays(7 * iWeekInt);
            }

            if (sRecType == "MONTHLY")
            {

                int iMonthInt = DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetValueFromXmlString("MonthInterval", sMemo));

                //klik op de knop "dag", dan wordt vastgelegd in de Memo op de report niet "Dayntnumber" 0 maar 1. mantis 12630 
                if (DornenoGlobal.GetValueFromXmlString("DayNumber", sMemo) != 0.ToString())
                {
                    // AddMonths keeps the day of the month but clamps it to the month's last day,
                    // e.g. Jan 31 plus one month gives Feb 28 or 29.
                    dtNextGenerationDate = dtNextGenerationDate.AddMonths(iMonthInt);
                    //vgn mantis 13325, in het geval onder niet geven recurtype = "MONTHLY", maar geen knop aangeklikt heeft. Dus gewoon zo doorlaten naar de returngeneration. 
                }
                else   // radiobutton "elke derde maandag van de maand" moet "third monday of the month" betekenen
                {
                    DateTime dtTempDateTime = new DateTime(dtNextGenerationDate.Year, dtNextGenerationDate.Month, 1);
                    // int.Parse throws on a missing or non-numeric WeekNumber or DayOfWeek; the
                    // exception reaches the catch in Work before Commit runs.
                    int iWeekNumber = int.Parse(DornenoGlobal.GetValueFromXmlString("WeekNumber", sMemo));

                    int idayofweek = int.Parse(DornenoGlobal.GetValueFromXmlString("DayOfWeek", sMemo));
                    DornenoGlobal.FirstDay(iWeekNumber, idayofweek, dtTempDateTime, true);
                }
            }
            if (sRecType == "QUARTERLY")
            {
                int iMonthInt = DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetValueFromXmlString("MonthInterval", sMemo));
                // The interval counts quarters: MonthInterval 1 becomes 3 months, so 15 Jan turns
                // into 15 Apr.
                iMonthInt = iMonthInt * 3;
                dtNextGenerationDate = dtNextGenerationDate.AddMonths(iMonthInt);
            }
            reportItem.ItemDataRow["DATE1"] = dtNextGenerationDate;
            // Committing here saves the new DATE1, so the next pass compares against the moved
            // date and the same period is not sent twice.
            reportItem.Commit();
        }

        /// <summary>
        /// Picks the report kind from NUM1 and builds a window that ends at DATE1 and starts one
        /// recurrence step earlier, using the same memo intervals as UpdateDate. It then generates
        /// the file and emails it. Example: WEEKLY with WeekInterval 1 and DATE1 on Mon 09:00
        /// covers the previous Mon 09:00 up to this Mon 09:00.
        /// </summary>
        private void ExecuteCurrentReport(DataRow drRow, string sMemo)
        { 
            int iReportDataContext = DornenoGlobal.ConvertNullToInt32(drRow["NUM1"]);
            string sReportType = string.Empty;
            string sRecType = DornenoGlobal.GetValueFromXmlString("RecurType", sMemo);

            //mantis 6150 bug 90-2144M p1 incidents
            string sEmailRecipients = DornenoGlobal.GetValueFromXmlString("Recipients", sMemo);
            string sEmailBodyText = DornenoGlobal.GetValueFromXmlString("EmailText", sMemo);

            string sTitle = null;
            string sTitleKeys = null;

            // A recurrence type not handled below keeps the start at DateTime.MinValue and the
            // report covers all history up to DATE1.
            DateTime dtComparableDateTime = DateTime.MinValue;

            DateTime m_dtMinimumDateTime = DornenoGlobal.ConvertNullToDate(drRow["DATE1"]);

            // NUM1 values 0, 1 and 2 pick a report kind; any other value leaves sReportType empty,
            // so GenerateReport returns an empty string and no email is sent.
            if (iReportDataContext == 0)
            {
                sReportType = "AllCasesReport";
            }
            else if (iReportDataContext == 1)
            {
                sReportType = "SpecificCaseReport";
                // Case reports take their title and keys from TEXT1 and TEXT3, and department
                // reports take them from TEXT2 and TEXT4; the all-cases report leaves both null.
                sTitle = DornenoGlobal.ConvertNullAndTrim(drRow["TEXT1"]);
                sTitleKeys = DornenoGlobal.ConvertNullAndTrim(drRow["TEXT3"]);
            }
            else if (iReportDataContext == 2)
            {
                sReportType = "DepartmentReport";
                sTitle = DornenoGlobal.ConvertNullAndTrim(drRow["TEXT2"]);
                sTitleKeys = DornenoGlobal.ConvertNullAndTrim(drRow["TEXT4"]);
            }
            

            if (sRecType == "HOURS")
            {
                int iHourInt = Math.Max(1, DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetValueFromXmlString("HourInterval", sMemo)));
                // The same one-hour minimum as in UpdateDate makes the window one step long:
                // HourInterval 4 with DATE1 at 12:00 starts at 08:00.
                dtComparableDateTime = m_dtMinimumDateTime.AddHours(0 - iHourInt);
            }

            if (sRecType == "DAILY")
            {
                //mantis 13326	 fout: het laatste weekend wordt dubbel opgenomen in email rapportage. 12207: geen uitgestuurde emails als over het weekend geen bericht is verzonden.
                if (DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetValueFromXmlString("EveryWeekDay", sMemo)))
                {
                    // The every-weekday window always starts one day back, e.g. DATE1 on Monday
                    // 09:00 gives a start of Sunday 09:00.
                    dtComparableDateTime = m_dtMinimumDateTime.AddDays(-1);
                }
                else
                {
                    int iDayInt = DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetValueFromXmlString("DayInterval", sMemo));
                    dtComparableDateTime = m_dtMinimumDateTime.AddDays(0 - iDayInt);
                }
            }

            if (sRecType == "WEEKLY")
            {
                int iWeekInt = DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetValueFromXmlString("WeekInterval", sMemo));
                dtComparableDateTime = m_dtMinimumDateTime.AddDays(0 - 7 * iWeekInt);
            }
            if (sRecType == "MONTHLY")
            {
                int iMonthInt = DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetValueFromXmlString("MonthInterval", sMemo));
                // This subtracts MonthInterval months whichever monthly option is set, e.g.
                // MonthInterval 2 with DATE1 on 10 May starts on 10 Mar.
                dtComparableDateTime = m_dtMinimumDateTime.AddMonths(0 - iMonthInt);
            }
            if (sRecType == "QUARTERLY")
            {
                int iMonthInt = DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetValueFromXmlString("MonthInterval", sMemo));
                iMonthInt=iMonthInt * 3;
                dtComparableDateTime = m_dtMinimumDateTime.AddMonths(0 - iMonthInt);
            }

            //Generate Report
            string sfilename = GenerateReport(dtComparableDateTime, m_dtMinimumDateTime, sReportType, sTitle, sTitleKeys);

            //Email the person - Deps mantis 5257 6086
            if (sfilename != string.Empty)
            {
                // This is reached only when a file name came back, so an unknown report type sends
                // nothing.
                Dorneno.DornenoApp.Email.SendEmailParameter parameters = new Dorneno.DornenoApp.Email.SendEmailParameter();

                parameters.To = sEmailRecipients;
                parameters.BodyText = sEmailBodyText;
                // Every report uses the same subject, taken from a localized string resource; the
                // recipients and the body text come from each report's memo.
                parameters.Subject = this.Application.LoadString("CONTINIOUSBACKGROUNDEMAILSUBJECT");
                parameters.AddAttachment(sfilename);

                this.Application.Email.SendEmail(parameters);
            }
        }

        /// <summary>
        /// Runs the required management report and generates the management report in pdf
        /// </summary>
        public string GenerateReport(DateTime dtStartDate, DateTime dtEndDate, string sReportType, string sKeys, string sTitle)
        {
            // Every branch sets the same PDF format and date window. Each file name is the report
            // type plus a new GUID, e.g. AllCasesReport_ followed by the GUID, so names from
            // separate runs differ.
            ReportBase.ManagementReportOutputFormat outpf = ReportBase.ManagementReportOutputFormat.Pdf;
            if(sReportType=="AllCasesReport")
            {
                OverallReport objOverallReport = new OverallReport(this.Application);
                objOverallReport.OutputFormat = outpf;
                objOverallReport.StartDate = dtStartDate;
                objOverallReport.EndDate = dtEndDate;

                // The overall report takes no title and no keys, so null is passed for both.
                string sFullGeneratedFileName = objOverallReport.Generate(null, 
                    null, 
                    sReportType + "_" + System.Guid.NewGuid().ToString());
                return sFullGeneratedFileName;
            }

            else if (sReportType == "SpecificCaseReport")
            {
                CaseTypeReport objCaseTypeReport = new CaseTypeReport(this.Application);
                objCaseTypeReport.OutputFormat = outpf;
                objCaseTypeReport.StartDate = dtStartDate;
                objCaseTypeReport.EndDate = dtEndDate;

              string sFullGeneratedFileName = objCaseTypeReport.Generate(sTitle,
                    sKeys,
                    sReportType + "_" + System.Guid.NewGuid().ToString());
                return sFullGeneratedFileName;
            }
            else if (sReportType == "DepartmentReport")
            {
                DepartmentReport objDepartmentReport = new DepartmentReport(this.Application);
                objDepartmentReport.OutputFormat = outpf;
                objDepartmentReport.StartDate = dtStartDate;
                objDepartmentReport.EndDate = dtEndDate;

              string sFullGeneratedFileName = objDepartmentReport.Generate(sTitle,
                     sKeys,
                     sReportType + "_" + System.Guid.NewGuid().ToString());
                return sFullGeneratedFileName;            
            }
            // An unknown report type returns an empty string, which the caller takes to mean there
            // is nothing to email.
            return string.Empty;
        }
       
        public bool ShouldExecute(DateTime dtNextGenerationDate)
        {
            // DateTime.MinValue marks a report with no scheduled date, so it is never due.
            if (DateTime.Compare(dtNextGenerationDate, DateTime.MinValue) == 0)
            {
                return false;
            }
            // A report is due when DATE1 is earlier than now plus Interval minutes; with Interval
            // 15, a report at 10:10 runs on any pass after 09:55. A past date is always due, but
            // each pass moves it only one step.
            return DateTime.Now.AddMinutes(this.Interval) > dtNextGenerationDate;
        }
      
        public override string DisplayName
        {
            get
            {
                return "Management Report Generation";
            }
        }

        public override void OnServiceStop()
        {
            // The flag is set before the base call, so a running Work loop sees it at its next
            // row.
            m_bShouldStop = true;
            base.OnServiceStop();
        }

		public override System.Collections.Generic.SortedDictionary<string, string> ProcessData
        {
            get
            {
                try
                {
                    System.Collections.Generic.SortedDictionary<string, string> performanceKeys = new System.Collections.Generic.SortedDictionary<string, string>();
                    // Only the row count from the latest pass is exposed.
                    performanceKeys["MANAGEMENTREPORTS_TOTALREPORTSTOGENERATE"] = m_iTotalRowsCount.ToString();
                    return performanceKeys;
                }
                catch (System.Exception ex)
                {
                    // After logging, the getter falls through and returns null instead of a
                    // dictionary.
                    Trace.Write(ex);
                }
                return null;
            }
        }
    }
}
