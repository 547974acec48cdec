/*
 * Fills report worksheets for the weekly sections (email, phone, cases and documents, callback
 * notes, contacts) and builds the whole daily workbook, using Aspose.Cells to write lists of
 * objects as rows. The weekly methods share three instance fields: rowNumber is the zero-based row
 * where the next table starts, and totalCountCellNumber and totalCountText hold the last total
 * line written. With one tab per section, each weekly method writes the sheet header and restarts
 * at row 8. With a single summary tab, most of them append below the previous section, so the
 * order in which they are called sets the layout. GetDailyExcelReport loads a template for the UI
 * culture, fills it through the daily section methods and saves it to a temporary .xlsx file whose
 * path it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Aspose.Cells;

using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.DataSource;

using log4net;

using Style = Aspose.Cells.Style;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class AllSectionsExcelReportHandler
    {
        #region Fill Sheet Info

        /// <summary>
        /// Writes five email tables one below another: emails per day with a total line, working
        /// mailboxes, mailboxes completed in duration, contact summary with answer titles, and
        /// mailbox summary. Each table starts at rowNumber, and rowNumber is then moved past the
        /// rows that table used.
        /// </summary>
        private void PlaceWeeklyEmail(Worksheet email_sheet, string reportTypeString, string dateRangeString, string departmentName,
            WeeklyReportDataSource weeklyReportDataSource, bool showSingleSummaryTab, List<EmailAnswer> emailAnswers)
        {
            // Any exception is logged and swallowed. The rest of the email tables are then
            // skipped, rowNumber keeps the value it had when the failure happened, and the caller
            // carries on.
            try
            {
                // In per-tab mode the sheet gets its own header and the layout restarts at
                // zero-based row 8, which is Excel row 9. In summary-tab mode the previous
                // section's rowNumber is kept.
                if (!showSingleSummaryTab)
                {
                    SetHeaderInformation(email_sheet, reportTypeString, dateRangeString, departmentName);
                    rowNumber = 8;
                    totalCountCellNumber = 15;
                    totalCountText = "";
                }
                var emailsPerDay = weeklyReportDataSource.EmailsPerDay;

                // The property names pick and order the columns. The third argument, false, means
                // no header row is written, so data fills zero-based rows rowNumber to
                // rowNumber+count-1 from column A. Dates use the dd/mm/yyyy format.
                email_sheet.Cells.ImportCustomObjects(emailsPerDay, new string[] { "Period", "Value" }, false, rowNumber, 0,
                    emailsPerDay.Count, true, "dd/mm/yyyy", false);
                // Excel cell addresses are one-based. With rowNumber 8 and 7 days, the data sits
                // in Excel rows 9 to 15, row 16 stays blank, and the total goes to A17 (8+7+2).
                totalCountCellNumber = rowNumber + emailsPerDay.Count + 2;
                totalCountText = ReportResources.TotalEmailsHandled + ":" + weeklyReportDataSource.TotalEmailsHandled;
                email_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
                // The next table starts six rows after this one's first row plus its row count.
                // Continuing the example, 8+7+6 = 21, so the next table starts at Excel row 22.
                rowNumber = rowNumber + emailsPerDay.Count + 6;

                var emailWorkingTableData = weeklyReportDataSource.EmailWorkingTableData;
                // An empty list imports nothing, but rowNumber still advances by its count plus 6,
                // which keeps each later table at a fixed distance.
                if (emailWorkingTableData != null && emailWorkingTableData.Any())
                {
                    email_sheet.Cells.ImportCustomObjects(emailWorkingTableData, new string[] { "Mailbox", "TotalInbox", "TotalParked" }, false, rowNumber, 0,
                    emailWorkingTableData.Count, true, "dd/mm/yyyy", false);
                }

                rowNumber = rowNumber + emailWorkingTableData.Count + 6;
                var emailCompletedInDurationTableData = weeklyReportDataSource.EmailCompletedInDurationTableData;
                if (emailCompletedInDurationTableData != null && emailCompletedInDurationTableData.Any())
                {
                    email_sheet.Cells.ImportCustomObjects(emailCompletedInDurationTableData, new string[] { "Mailbox", "ReceivedInboxCount", "TotalInbox", "TotalHandled", "TotalDeleted" }, false, rowNumber, 0,
                    emailCompletedInDurationTableData.Count, true, "dd/mm/yyyy", false);
                }

                rowNumber = rowNumber + emailCompletedInDurationTableData.Count + 6;
                var emailContactSummary = weeklyReportDataSource.EmailContactSummary;

                // Column1 to Column5 fill Excel columns C to G, one column per configured email
                // answer.
                var headerList = new List<string>() { "Mailbox", "Worked", "Column1", "Column2", "Column3", "Column4", "Column5" };
                if (emailContactSummary != null && emailContactSummary.Any())
                {
                    email_sheet.Cells.ImportCustomObjects(emailContactSummary, headerList.ToArray(), false, rowNumber, 0,
                    emailContactSummary.Count, true, "dd/mm/yyyy", false);
                    // Without answers the imported values stay in place and no titles are written.
                    if (emailAnswers != null && emailAnswers.Any())
                    {
                        // Each pass i handles answer i-1 and column index i+1. For example, pass 3
                        // uses emailAnswers[2] and column E (index 4).
                        for (var i = 1; i <= 5; i++)
                        {
                            switch (i)
                            {
                                case 1:
                                    // ElementAtOrDefault returns null instead of throwing when
                                    // fewer than five answers exist. With two answers, for
                                    // example, columns E to G take the else branch.
                                    if (emailAnswers.ElementAtOrDefault(0) != null && !string.IsNullOrEmpty(emailAnswers[0].Title))
                                    {
                                        // The address "C" + rowNumber is zero-based row
                                        // rowNumber-1, the row just above the first data row, so
                                        // the title acts as that column's heading.
                                        email_sheet.Cells["C" + rowNumber].PutValue(emailAnswers[0].Title);
                                    }
                                    else
                                    {
                                        // This clears the column from the heading row
                                        // (rowNumber-1) down to zero-based row rowNumber+count,
                                        // one past the last data row. ShiftType.None means the
                                        // neighbouring cells do not move. With rowNumber 40 and 3
                                        // rows, zero-based rows 39 to 43 of column C are cleared.
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 2, rowNumber + emailContactSummary.Count, 2, ShiftType.None);
                                        // The heading cell is given a value made only of spaces.
                                        // The number of spaces differs from C to G.
                                        email_sheet.Cells["C" + rowNumber].PutValue("     ");
                                    }
                                    break;
                                case 2:
                                    if (emailAnswers.ElementAtOrDefault(1) != null && !string.IsNullOrEmpty(emailAnswers[1].Title))
                                        email_sheet.Cells["D" + rowNumber].PutValue(emailAnswers[1].Title);
                                    else
                                    {
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 3, rowNumber + emailContactSummary.Count, 3, ShiftType.None);
                                        email_sheet.Cells["D" + rowNumber].PutValue("    ");
                                    }
                                    break;
                                case 3:
                                    if (emailAnswers.ElementAtOrDefault(2) != null && !string.IsNullOrEmpty(emailAnswers[2].Title))
                                    {
                                        email_sheet.Cells["E" + rowNumber].PutValue(emailAnswers[2].Title);
                                    }
                                    else
                                    {
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 4, rowNumber + emailContactSummary.Count, 4, ShiftType.None);
                                        email_sheet.Cells["E" + rowNumber].PutValue("   ");
                                    }
                                    break;
                                case 4:
                                    if (emailAnswers.ElementAtOrDefault(3) != null && !string.IsNullOrEmpty(emailAnswers[3].Title))
                                        email_sheet.Cells["F" + rowNumber].PutValue(emailAnswers[3].Title);
                                    else
                                    {
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 5, rowNumber + emailContactSummary.Count, 5, ShiftType.None);
                                        email_sheet.Cells["F" + rowNumber].PutValue("  ");
                                    }
                                    break;
                                case 5:
                                    if (emailAnswers.ElementAtOrDefault(4) != null && !string.IsNullOrEmpty(emailAnswers[4].Title))
                                        email_sheet.Cells["G" + rowNumber].PutValue(emailAnswers[4].Title);
                                    else
                                    {
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 6, rowNumber + emailContactSummary.Count, 6, ShiftType.None);
                                        email_sheet.Cells["G" + rowNumber].PutValue(" ");
                                    }
                                    break;
                            }
                        }
                    }
                }

                rowNumber = rowNumber + emailContactSummary.Count + 6;
                var emailMailboxSummary = weeklyReportDataSource.EmailMailboxSummary;
                if (emailMailboxSummary != null && emailMailboxSummary.Any())
                {
                    // MailboxPerAnswer and the other property names are read from each summary
                    // item as written. Rows flagged IsMailbox get a separate style below.
                    email_sheet.Cells.ImportCustomObjects(emailMailboxSummary, new string[] { "MailboxPerAnswer", "TimeInInbox", "WithInStardard", "OutsideStandard", "HandlingTime", "ParkedTime", "TotalDuration" }, false, rowNumber, 0,
                    emailMailboxSummary.Count, true, "dd/mm/yyyy", false);
                    // This style is bold Calibri 12 with wrapped, justified text. StyleFlag.All
                    // applies every attribute of the style, not just the ones set here.
                    var style = new Style()
                    {
                        IsTextWrapped = true
                    };
                    style.Font.IsBold = true;
                    style.Font.Size = 12;
                    style.Font.Name = "Calibri";
                    style.HorizontalAlignment = TextAlignmentType.Justify;
                    var styleflag = new StyleFlag();
                    styleflag.All = true;
                    for (var i = 0; i < emailMailboxSummary.Count; i++)
                    {
                        // The Excel row i+rowNumber+1 is zero-based row rowNumber+i, the row
                        // holding item i. Only mailbox rows, columns A to G, are styled.
                        if (emailMailboxSummary[i].IsMailbox)
                            email_sheet.Cells.CreateRange("A" + (i + rowNumber + 1).ToString(), "G" + (i + rowNumber + 1).ToString()).ApplyStyle(style, styleflag);
                    }
                }
                // The sheet's last table moves rowNumber on only in summary-tab mode, where the
                // next section is written further down the same sheet.
                if (showSingleSummaryTab)
                {
                    rowNumber = rowNumber + emailMailboxSummary.Count + 6;
                }
            }
            catch (Exception er)
            {
                _logger.Error(er);
            }
        }

        /// <summary>
        /// Writes two one-row phone tables: topic counts, then call-time insights. It follows the
        /// same header and rowNumber rules as the email method.
        /// </summary>
        private void PlaceWeeklyPhone(Worksheet phone_sheet, string reportTypeString, string dateRangeString, string departmentName,
            WeeklyReportDataSource weeklyReportDataSource, bool showSingleSummaryTab)
        {
            if (!showSingleSummaryTab)
            {
                SetHeaderInformation(phone_sheet, reportTypeString, dateRangeString, departmentName);
                rowNumber = 8;
                totalCountCellNumber = 15;
                totalCountText = "";
            }
            // The single PhoneTopic object is wrapped in a one-element list so ImportCustomObjects
            // can write it as one row. The check below therefore always passes, and rowNumber
            // advances by 7.
            var phoneTopic = new List<PhoneTopic>() { weeklyReportDataSource.PhoneTopic };
            if (phoneTopic != null && phoneTopic.Any())
            {
                phone_sheet.Cells.ImportCustomObjects(phoneTopic, new string[] { "TotalPickedUp", "ForwaredToBO", "FTR" }, false, rowNumber, 0,
                phoneTopic.Count, true, "dd/mm/yyyy", false);
            }
            rowNumber = rowNumber + phoneTopic.Count + 6;
            // The call-time figures are wrapped the same way. Their row is placed 7 rows below the
            // topic row.
            var phoneCallInsight = new List<PhoneCallInsights>() { weeklyReportDataSource.PhoneCallInsights };
            if (phoneCallInsight != null && phoneCallInsight.Any())
            {
                phone_sheet.Cells.ImportCustomObjects(phoneCallInsight, new string[] { "CallingTime", "TalkingTime", "HoldTime", "AfterWorkTime", "HandlingTime" }, false, rowNumber, 0,
                phoneCallInsight.Count, true, "dd/mm/yyyy", false);
            }
            if (showSingleSummaryTab)
            {
                rowNumber = rowNumber + phoneCallInsight.Count + 6;
            }
        }

        /// <summary>
        /// Writes the per-period created cases and documents table. Then it auto-fits every column
        /// on the sheet, which in summary-tab mode includes the columns of earlier sections.
        /// </summary>
        private void PlaceWeeklyCasesAndDoc(Worksheet casedocument_sheet, string reportTypeString, string dateRangeString, string departmentName,
                WeeklyReportDataSource weeklyReportDataSource, bool showSingleSummaryTab)
        {
            if (!showSingleSummaryTab)
            {
                SetHeaderInformation(casedocument_sheet, reportTypeString, dateRangeString, departmentName);
                rowNumber = 8;
                totalCountCellNumber = 15;
                totalCountText = "";
            }
            var createdCasesAndDocuments = weeklyReportDataSource.CreatedCasesAndDocumentsCount;
            // There is no null or empty check here, unlike the email and contacts tables. The list
            // is imported as given, starting at rowNumber.
            casedocument_sheet.Cells.ImportCustomObjects(createdCasesAndDocuments, new string[] { "Period", "TotalCaseCreated", "TotalDocumentCreated" }, false, rowNumber, 0,
                createdCasesAndDocuments.Count, true, "dd/mm/yyyy", false);
            casedocument_sheet.AutoFitColumns();
            if (showSingleSummaryTab)
            {
                rowNumber = rowNumber + createdCasesAndDocuments.Count + 6;
            }
        }

        /// <summary>
        /// Writes three callback-note tables: notes per day with a total, handling-time figures as
        /// one row, and contacts per callback attempt with a failed-attempts total.
        /// </summary>
        private void PlaceWeeklyCallbacknote(Worksheet callbacknotes_sheet, string reportTypeString, string dateRangeString, string departmentName,
                WeeklyReportDataSource weeklyReportDataSource, bool showSingleSummaryTab)
        {
            if (!showSingleSummaryTab)
            {
                SetHeaderInformation(callbacknotes_sheet, reportTypeString, dateRangeString, departmentName);
                rowNumber = 8;
                totalCountCellNumber = 15;
                totalCountText = "";
            }
            var callbackNotesPerDay = weeklyReportDataSource.CallbackNotePerDay;
            callbacknotes_sheet.Cells.ImportCustomObjects(callbackNotesPerDay, new string[] { "Period", "Total", "Percentage" }, false, rowNumber, 0,
                callbackNotesPerDay.Count, true, "dd/mm/yyyy", false);
            totalCountCellNumber = rowNumber + callbackNotesPerDay.Count + 2;
            totalCountText = ReportResources.TotalCallbackNotes + ":" + weeklyReportDataSource.TotalCallbackNotesCreated;
            // This total is written to the cell address held in totalCountCellNumber when this
            // line runs. That address is set just above, one blank row below the last notes row.
            callbacknotes_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            rowNumber = rowNumber + callbackNotesPerDay.Count + 6;
            // The single handling-time object becomes a one-element list for import. That makes
            // its table one row long, so rowNumber moves by 7 afterwards.
            var callBackNotesData = new List<CallbackNoteServiceDuration>();
            var callBackNotes = weeklyReportDataSource.CallbackNoteHandlingTime;
            callBackNotesData.Add(callBackNotes);
            callbacknotes_sheet.Cells.ImportCustomObjects(callBackNotesData, new string[] { "AverageHandlingTime", "InLimitCount", "OutLimitCount", "Total" }, false, rowNumber, 0,
                callBackNotesData.Count, true, "dd/mm/yyyy", false);
            rowNumber = rowNumber + callBackNotesData.Count + 6;
            var contactsPerCallBackAttempt = weeklyReportDataSource.ContactsPerCallbackAttempt;
            callbacknotes_sheet.Cells.ImportCustomObjects(contactsPerCallBackAttempt, new string[] { "Topic", "Total", "Percentage" }, false, rowNumber, 0,
                contactsPerCallBackAttempt.Count, true, "dd/mm/yyyy", false);
            // The same +2 rule as the first total applies here. With the attempts table at
            // rowNumber 30 and 4 rows, the text goes to A36.
            totalCountCellNumber = rowNumber + contactsPerCallBackAttempt.Count + 2;
            totalCountText = ReportResources.FailedAttemptsTitle + ":" + weeklyReportDataSource.TotalFailedAttempts;
            callbacknotes_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            if (showSingleSummaryTab)
            {
                rowNumber = rowNumber + contactsPerCallBackAttempt.Count + 6;
            }
        }

        /// <summary>
        /// Unlike the other weekly methods, this one writes the header and resets rowNumber to 8
        /// whatever showSingleSummaryTab says. Only its final step depends on the flag.
        /// </summary>
        private void PlaceWeeklyContacts(Worksheet contacts_sheet, string reportTypeString, string dateRangeString, string departmentName,
                WeeklyReportDataSource weeklyReportDataSource, bool showSingleSummaryTab)
        {
            SetHeaderInformation(contacts_sheet, reportTypeString, dateRangeString, departmentName);
            rowNumber = 8;
            totalCountCellNumber = 15;
            totalCountText = "";

            var contactsPerDay = weeklyReportDataSource.ContactsPerDay;
            if (contactsPerDay != null && contactsPerDay.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(contactsPerDay, new string[] { "Period", "Value" }, false, rowNumber, 0,
                contactsPerDay.Count, true, "dd/mm/yyyy", false);
            }
            // The offset uses the list count whether or not anything was imported. With an empty
            // list and rowNumber 8, the total goes to A10.
            totalCountCellNumber = rowNumber + contactsPerDay.Count + 2;
            totalCountText = ReportResources.TotalContactHistories + ":" + weeklyReportDataSource.TotalContactHistories;
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            rowNumber = rowNumber + contactsPerDay.Count + 6;

            var contactsPerChannel = weeklyReportDataSource.ContactsPerChannel;
            if (contactsPerChannel != null && contactsPerChannel.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(contactsPerChannel, new string[] { "Channel", "Total", "Percentage" }, false, rowNumber, 0,
               contactsPerChannel.Count, true, "dd/mm/yyyy", false);
            }
            // The channel and handling tables repeat the same total text, TotalContactHistories,
            // under each of their tables.
            totalCountCellNumber = rowNumber + contactsPerChannel.Count + 2;
            totalCountText = ReportResources.TotalContactHistories + ":" + weeklyReportDataSource.TotalContactHistories;
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            rowNumber = rowNumber + contactsPerChannel.Count + 6;

            var contactsPerHandling = weeklyReportDataSource.ContactsPerHandling;
            if (contactsPerHandling != null && contactsPerHandling.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(contactsPerHandling, new string[] { "ContactType", "Total" }, false, rowNumber, 0,
               contactsPerHandling.Count, true, "dd/mm/yyyy", false);
            }
            totalCountCellNumber = rowNumber + contactsPerHandling.Count + 2;
            totalCountText = ReportResources.TotalContactHistories + ":" + weeklyReportDataSource.TotalContactHistories;
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            rowNumber = rowNumber + contactsPerHandling.Count + 6;

            var contactsPerHandlingTimeNormForPhone = weeklyReportDataSource.ContactsPerHandlingTimeNormForPhone;
            var contactsPerHandlingTimeNormForPhoneNew = new List<ContactsPerPeriod>();
            // Only the first two entries are read, and at least two are needed. They become one
            // row holding both values and their sum. Anything after index 1 is ignored.
            if (contactsPerHandlingTimeNormForPhone != null && contactsPerHandlingTimeNormForPhone.Count > 1)
            {
                // For example, entries 30 and 12 give Value 30, Value1 12 and Value2 42.
                var obj = new ContactsPerPeriod
                {
                    Value = contactsPerHandlingTimeNormForPhone[0].Value,
                    Value1 = contactsPerHandlingTimeNormForPhone[1].Value,
                    Value2 = contactsPerHandlingTimeNormForPhone[0].Value + contactsPerHandlingTimeNormForPhone[1].Value
                };
                contactsPerHandlingTimeNormForPhoneNew.Add(obj);
            }
            else
            {
                // A null list, or one with fewer than two entries, still produces a row, with all
                // three values set to 0. The table and its total therefore always take one row.
                var cpp = new ContactsPerPeriod
                {
                    Value = 0,
                    Value1 = 0,
                    Value2 = 0
                };
                contactsPerHandlingTimeNormForPhoneNew.Add(cpp);
            }
            // The list built above always holds exactly one item, so this import always runs.
            if (contactsPerHandlingTimeNormForPhoneNew != null && contactsPerHandlingTimeNormForPhoneNew.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(contactsPerHandlingTimeNormForPhoneNew, new string[] { "Value", "Value1", "Value2" }, false, rowNumber, 0,
                contactsPerHandlingTimeNormForPhoneNew.Count, true, "dd/mm/yyyy", false);
            }
            totalCountCellNumber = rowNumber + contactsPerHandlingTimeNormForPhoneNew.Count + 2;
            totalCountText = ReportResources.TotalPhoneContacts + ":" + weeklyReportDataSource.TotalPhoneContacts;
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            rowNumber = rowNumber + contactsPerHandlingTimeNormForPhoneNew.Count + 6;

            var contactsPerHandlingTimeNormForEmail = weeklyReportDataSource.ContactsPerHandlingTimeNormForEmail;
            var contactsPerHandlingTimeNormForEmailNew = new List<ContactsPerPeriod>();
            // The email handling-time-norm row is built with the same two-entry rule and zero
            // fallback as the phone one.
            if (contactsPerHandlingTimeNormForEmail != null && contactsPerHandlingTimeNormForEmail.Count > 1)
            {
                var obj = new ContactsPerPeriod
                {
                    Value = contactsPerHandlingTimeNormForEmail[0].Value,
                    Value1 = contactsPerHandlingTimeNormForEmail[1].Value,
                    Value2 = contactsPerHandlingTimeNormForEmail[0].Value + contactsPerHandlingTimeNormForEmail[1].Value
                };
                contactsPerHandlingTimeNormForEmailNew.Add(obj);
            }
            else
            {
                var cpp = new ContactsPerPeriod
                {
                    Value = 0,
                    Value1 = 0,
                    Value2 = 0
                };
                contactsPerHandlingTimeNormForEmailNew.Add(cpp);
            }

            if (contactsPerHandlingTimeNormForEmailNew != null && contactsPerHandlingTimeNormForEmailNew.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(contactsPerHandlingTimeNormForEmailNew, new string[] { "Value", "Value1", "Value2" }, false, rowNumber, 0,
                contactsPerHandlingTimeNormForEmailNew.Count, true, "dd/mm/yyyy", false);
            }
            totalCountCellNumber = rowNumber + contactsPerHandlingTimeNormForEmailNew.Count + 2;
            totalCountText = ReportResources.TotalEmailContacts + ":" + weeklyReportDataSource.TotalEmailContacts;
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            // The gap here is 7 rows, not 6, so the questions table starts one row lower than the
            // usual spacing would place it.
            rowNumber = rowNumber + contactsPerHandlingTimeNormForEmailNew.Count + 7;

            var contactsPerQuestions = weeklyReportDataSource.ContactsPerQuestions;
            if (contactsPerQuestions != null && contactsPerQuestions.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(contactsPerQuestions, new string[] { "Topic", "Total", "Percentage" }, false, rowNumber, 0,
                contactsPerQuestions.Count, true, "dd/mm/yyyy", false);
            }
            // The questions table writes no total, and the answers table starts 5 rows later
            // instead of 6.
            rowNumber = rowNumber + contactsPerQuestions.Count + 5;

            var contactsPerAnswers = weeklyReportDataSource.ContactsPerAnswers;
            if (contactsPerAnswers != null && contactsPerAnswers.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(contactsPerAnswers, new string[] { "Topic", "Total", "Percentage" }, false, rowNumber, 0,
                contactsPerAnswers.Count, true, "dd/mm/yyyy", false);
            }
            totalCountCellNumber = rowNumber + contactsPerAnswers.Count + 2;
            totalCountText = ReportResources.TotalContactHistories + ":" + weeklyReportDataSource.TotalContactHistories;
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            // Column widths are fitted after all tables are written, so they reflect the widest
            // value in each column.
            contacts_sheet.AutoFitColumns();
            // The contacts sheet's last table moves rowNumber on only in summary-tab mode.
            if (showSingleSummaryTab)
            {
                rowNumber = rowNumber + contactsPerAnswers.Count + 6;
            }
        }

        #endregion
        #region Daily Excel Report

        /// <summary>
        /// Builds the daily report workbook and returns the path of the temporary .xlsx file. The
        /// path is returned even when no data is found and nothing is saved.
        /// </summary>
        private string GetDailyExcelReport(DateTime startDate, DateTime endDate, string departmentName, string sessionId,
            string uiCulture, string reportTitle, string reportSettings, string location, string role, string localGroup, string userRole)
        {
            var reportStrm = "";
            // A new GUID name in the application temp folder gives each report its own file.
            var tempFilePath = System.IO.Path.Combine(StringFunctions.GetApplicationTempFolderPath(), System.Guid.NewGuid().ToString() + ".xlsx");
            reportStrm = tempFilePath;
            // Both dates are formatted day-first. For example, 1 March to 7 March 2024 becomes
            // "01-03-2024 - 07-03-2024".
            var dateRangeString = startDate.ToString("dd-MM-yyyy") + " - " + endDate.ToString("dd-MM-yyyy");
            // Setting the resource culture before any ReportResources lookup makes the report
            // title and the total labels use that language. An unknown culture name makes the
            // CultureInfo constructor throw.
            ReportResources.Culture = new System.Globalization.CultureInfo(uiCulture);
            var reportTypeString = ReportResources.DailyReport;
            if (!string.IsNullOrEmpty(reportTitle))
            {
                reportTypeString = reportTitle;
            }
            // The email and letter answer lists are read from the EMAILMETRIC and LETTERMETRIC
            // section settings. They are passed to the email and letter section writers to label
            // their answer columns.
            var reportSettingsObj = new ReportSettings(reportSettings);
            var emailControlValuesList = reportSettingsObj.SectionSettings["EMAILMETRIC"];
            var emailAnswers = EmailHandler.GetEmailAnswers(emailControlValuesList);
            var letterControlValuesList = reportSettingsObj.SectionSettings["LETTERMETRIC"];
            var letterAnswers = LetterHandler.GetAnswers(letterControlValuesList);
            var dataBuilder = new ReportDataBuilder();
            // The same builder instance is later passed to FetchRawData after the sections are
            // placed.
            var dailyReportDataSource = dataBuilder.GetDailyData(startDate, endDate, departmentName, reportSettings, location,
                HandlerSettings.IncludeWeekend, role, localGroup, userRole);

            if (dailyReportDataSource != null)
            {
                // The template is chosen by the upper-cased UI culture, so "nl-nl" loads
                // Templates\AllSectionsExcelDaily_NL-NL.xlsx under the application base directory.
                var fn = AppDomain.CurrentDomain.BaseDirectory + "\\Templates\\" + "AllSectionsExcelDaily_" + uiCulture.ToUpperInvariant() + ".xlsx";
                var workbook = new Workbook(fn);

                var isSummaryTabFeatureActive = ReportHelper.GetReportSummaryTabFeature();
                // ShowHideTabs receives the summary-tab setting, and the column index it returns
                // is handed to FetchRawData.
                var rawdatacolumnIndex = ShowHideTabs(workbook, isSummaryTabFeatureActive);

                Worksheet contacts_sheet = null;
                Worksheet callbacknotes_sheet = null;
                Worksheet casedocument_sheet = null;
                Worksheet phone_sheet = null;
                Worksheet email_sheet = null;
                Worksheet letter_sheet = null;
                Worksheet productivity_Sheet = null;

                // In summary mode all seven section variables point to the first sheet. The
                // section writers then stack their tables on that sheet through the shared
                // rowNumber, so the call order below sets the order from top to bottom.
                if (isSummaryTabFeatureActive)
                {
                    contacts_sheet = workbook.Worksheets[0];
                    callbacknotes_sheet = workbook.Worksheets[0];
                    casedocument_sheet = workbook.Worksheets[0];
                    phone_sheet = workbook.Worksheets[0];
                    email_sheet = workbook.Worksheets[0];
                    letter_sheet = workbook.Worksheets[0];
                    productivity_Sheet = workbook.Worksheets[0];
                }
                else
                {
                    // In per-tab mode sheets 0 to 6 are taken in fixed positions, so the
                    // template's tab order must match this assignment.
                    contacts_sheet = workbook.Worksheets[0];
                    callbacknotes_sheet = workbook.Worksheets[1];
                    casedocument_sheet = workbook.Worksheets[2];
                    phone_sheet = workbook.Worksheets[3];
                    email_sheet = workbook.Worksheets[4];
                    letter_sheet = workbook.Worksheets[5];
                    productivity_Sheet = workbook.Worksheets[6];
                }

                PlaceDailyContacts(contacts_sheet, reportTypeString, dateRangeString, departmentName, dailyReportDataSource, isSummaryTabFeatureActive);
                PlaceDailyCallbacknote(callbacknotes_sheet, reportTypeString, dateRangeString, departmentName, dailyReportDataSource, isSummaryTabFeatureActive);
                PlaceDailyCasesAndDoc(casedocument_sheet, reportTypeString, dateRangeString, departmentName, dailyReportDataSource, isSummaryTabFeatureActive);
                PlaceDailyPhone(phone_sheet, reportTypeString, dateRangeString, departmentName, dailyReportDataSource, isSummaryTabFeatureActive);
                PlaceDailyEmail(email_sheet, reportTypeString, dateRangeString, departmentName, dailyReportDataSource, isSummaryTabFeatureActive, emailAnswers);
                PlaceDailyLetter(letter_sheet, reportTypeString, dateRangeString, departmentName, dailyReportDataSource, isSummaryTabFeatureActive, letterAnswers);
                PlaceDailyProductivity(productivity_Sheet, reportTypeString, dateRangeString, departmentName, dailyReportDataSource, isSummaryTabFeatureActive);
                // Raw data is added only after all sections are filled, with the builder that
                // loaded the daily data.
                FetchRawData(workbook, dataBuilder, rawdatacolumnIndex);

                // The first sheet is made active before saving, so the file opens on it.
                workbook.Worksheets.ActiveSheetIndex = 0;
                workbook.Save(tempFilePath, SaveFormat.Xlsx);
                reportStrm = tempFilePath;
            }
            return reportStrm;
        }

        #endregion
    }
}
