/*
 * Writes the quarterly report sections (emails, phone, cases and documents, callback notes,
 * contacts) into Aspose.Cells worksheets, one table at a time, from a QuarterlyReportDataSource.
 * Every section method places its tables at the shared rowNumber field and moves it down by each
 * table's row count plus a gap. The totals lines go into totalCountCellNumber and totalCountText.
 * When showSingleSummaryTab is false, most methods write a header and restart at row 8 on their
 * own sheet. When it is true, they skip that and move rowNumber past their last table at the end,
 * so the next section called continues below on the same sheet. ShowHideTabs then removes the
 * worksheets that the chosen layout does not use.
 */
using Aspose.Cells;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Reports.Dtos;
using log4net;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;

namespace Dorneno.Kcs.Reports.Native
{
    #region class to place quarterly report
    public partial class AllSectionsExcelReportHandler
    {
        #region quarterly email
        /// <summary>
        /// Fills the email section in five blocks: emails per period with a total line, mailbox
        /// working counts, mails completed in duration, a contact summary with up to five answer
        /// columns, and a mailbox summary with styled mailbox rows. The emailAnswers list supplies
        /// the titles of the answer columns, and any answer without a title has its column removed.
        /// </summary>
        private void PlaceQuaterlyEmail(Worksheet email_sheet, string reportTypeString, string dateRangeString, String departmentName, QuarterlyReportDataSource quarterlyReportDataSource, bool showSingleSummaryTab, List<EmailAnswer> emailAnswers)
        {
            // Any exception is logged and swallowed, so the sheet can be left with only the blocks
            // written before the failure.
            try
            {
                // In single-tab mode the header is skipped and rowNumber is kept, so this section
                // starts wherever the previous section on the shared sheet ended.
                if (!showSingleSummaryTab)
                {
                    //Added Header Infromation 
                    SetHeaderInformation(email_sheet, reportTypeString, dateRangeString, departmentName);
                    // ImportCustomObjects takes zero-based row indexes, so index 8 is Excel row 9,
                    // below the header area.
                    rowNumber = 8;
                    totalCountCellNumber = 0;
                    totalCountText = "";
                }

                //Emails Per Period
                var EmailsPerMonthTable = quarterlyReportDataSource.EmailsPerMonth;
                // The arguments turn off the property-name header row, start at column A, and
                // insert rows for the data. Because rows are inserted, content already below is
                // pushed down by the number of rows imported.
                email_sheet.Cells.ImportCustomObjects(EmailsPerMonthTable,
                    new string[] { "Period", "Value" }, false, rowNumber, 0, EmailsPerMonthTable.Count, true, "dd/mm/yyyy", false);
                // Data fills zero-based rows rowNumber to rowNumber+Count-1, which are Excel rows
                // rowNumber+1 to rowNumber+Count. Adding 2 leaves one empty row before the total.
                // For example, with rowNumber 8 and three periods, the data sits in Excel rows 9
                // to 11 and the total goes in A13.
                totalCountCellNumber = rowNumber + EmailsPerMonthTable.Count + 2;
                totalCountText = ReportResources.TotalEmailsHandled + ":" + quarterlyReportDataSource.TotalEmailsHandled;
                email_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
                email_sheet.AutoFitColumns();

                //Email Working Table
                rowNumber = rowNumber + EmailsPerMonthTable.Count + 6;
                // rowNumber was moved past the imported rows plus six more, which clears the total
                // line and leaves space before this block. The same step of Count plus 6 separates
                // the blocks that follow.
                var EmailWorkingTable = quarterlyReportDataSource.EmailWorkingTableData;
                if (EmailWorkingTable != null && EmailWorkingTable.Any())
                {
                    email_sheet.Cells.ImportCustomObjects(EmailWorkingTable,
                        new string[] { "Mailbox", "TotalInbox", "TotalParked" }, false, rowNumber, 0, EmailWorkingTable.Count, true, "dd/mm/yyyy", false);
                }

                //Email Completed in duration
                rowNumber = rowNumber + (EmailWorkingTable?.Count ?? 0) + 6;
                // The null-conditional count above lets a null or empty working table add no rows,
                // so this block is placed just six rows further down.
                var EmailCompletedInDuration = quarterlyReportDataSource.EmailCompletedInDurationTableData;
                if (EmailCompletedInDuration != null && EmailCompletedInDuration.Any())
                {
                    email_sheet.Cells.ImportCustomObjects(EmailCompletedInDuration,
                        new string[] { "Mailbox", "ReceivedInboxCount", "TotalInbox", "TotalHandled", "TotalDeleted" }, false, rowNumber, 0, EmailCompletedInDuration.Count, true, "dd/mm/yyyy", false);
                }

                //Email Contact Summary
                rowNumber = rowNumber + EmailCompletedInDuration.Count + 6;
                var EmailContactSummary = quarterlyReportDataSource.EmailContactSummary;
                // The order of these property names fixes the columns: Mailbox in A, Worked in B,
                // and Column1 to Column5 in C to G. Answer number i therefore sits in column index
                // i+1.
                List<string> fields = new List<string>() { "Mailbox", "Worked", "Column1", "Column2", "Column3", "Column4", "Column5" };
                if (EmailContactSummary != null && EmailContactSummary.Any())
                {
                    email_sheet.Cells.ImportCustomObjects(EmailContactSummary, fields.ToArray(), false, rowNumber, 0, EmailContactSummary.Count, true, "dd/mm/yyyy", false);
                    if (emailAnswers != null && emailAnswers.Any())
                    {
                        // The loop goes from column G back to C, so deleting a column only shifts
                        // columns that have already been handled. The indexes of the columns still
                        // to check stay valid.
                        for (int i = 5; i >= 1; i--)
                        {
                            switch (i)
                            {
                                // The title goes in "C"+rowNumber. As a one-based cell name, that
                                // is zero-based row rowNumber-1, the row just above the imported
                                // data.
                                case 1:
                                    if (emailAnswers.ElementAtOrDefault(0) != null && !string.IsNullOrEmpty(emailAnswers[0].Title))
                                    {
                                        email_sheet.Cells["C" + rowNumber].PutValue(emailAnswers[0].Title);
                                    }
                                    else
                                    {
                                        // The deleted range runs from the title row (rowNumber-1)
                                        // through one row after the last data row, in that single
                                        // column, and shifts the cells on its right one column
                                        // left.
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 2, rowNumber + EmailContactSummary.Count, 2, ShiftType.Left);
                                        // After the shift, the next column has moved into C and G
                                        // is empty. G then gets a value made only of spaces, so no
                                        // title is shown over it.
                                        email_sheet.Cells["G" + rowNumber].PutValue("     ");
                                    }
                                    break;
                                case 2:
                                    if (emailAnswers.ElementAtOrDefault(1) != null && !string.IsNullOrEmpty(emailAnswers[1].Title))
                                    {
                                        email_sheet.Cells["D" + rowNumber].PutValue(emailAnswers[1].Title);
                                    }
                                    else
                                    {
                                        // Each case removes its own column index (3 for D here)
                                        // and then writes a blank string into G. The number of
                                        // spaces is different in each case.
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 3, rowNumber + EmailContactSummary.Count, 3, ShiftType.Left);
                                        email_sheet.Cells["G" + rowNumber].PutValue("    ");
                                    }
                                    break;
                                case 3:
                                    if (emailAnswers.ElementAtOrDefault(2) != null && !string.IsNullOrEmpty(emailAnswers[2].Title))
                                    {
                                        email_sheet.Cells["E" + rowNumber].PutValue(emailAnswers[2].Title);
                                    }
                                    else
                                    {
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 4, rowNumber + EmailContactSummary.Count, 4, ShiftType.Left);
                                        email_sheet.Cells["G" + rowNumber].PutValue("   ");
                                    }
                                    break;
                                case 4:
                                    if (emailAnswers.ElementAtOrDefault(3) != null && !string.IsNullOrEmpty(emailAnswers[3].Title))
                                    {
                                        email_sheet.Cells["F" + rowNumber].PutValue(emailAnswers[3].Title);
                                    }
                                    else
                                    {
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 5, rowNumber + EmailContactSummary.Count, 5, ShiftType.Left);
                                        email_sheet.Cells["G" + rowNumber].PutValue("  ");
                                    }
                                    break;
                                case 5:
                                    // The fifth answer maps to column G, the last imported column.
                                    // Deleting it shifts nothing further, because no imported data
                                    // lies to its right.
                                    if (emailAnswers.ElementAtOrDefault(4) != null && !string.IsNullOrEmpty(emailAnswers[4].Title))
                                    {
                                        email_sheet.Cells["G" + rowNumber].PutValue(emailAnswers[4].Title);
                                    }
                                    else
                                    {
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 6, rowNumber + EmailContactSummary.Count, 6, ShiftType.Left);
                                        email_sheet.Cells["G" + rowNumber].PutValue(" ");
                                    }
                                    break;
                            }
                        }
                    }
                }

                //Email Mailbox Summary
                rowNumber = rowNumber + EmailContactSummary.Count + 6;
                // The contact summary's Count is used for the offset whether or not the block was
                // filled.
                var EmailMailboxSummary = quarterlyReportDataSource.EmailMailboxSummary;
                if (EmailMailboxSummary != null && EmailMailboxSummary.Any())
                {
                    email_sheet.Cells.ImportCustomObjects(EmailMailboxSummary, new string[] { "MailboxPerAnswer", "TimeInInbox", "WithInStardard", "OutsideStandard", "HandlingTime", "ParkedTime", "TotalDuration" }, false, rowNumber, 0, EmailMailboxSummary.Count, true, "dd/mm/yyyy", false);
                    // The style is bold, wrapped, 12-point Calibri, left-aligned. It marks the
                    // rows that stand for a mailbox, as opposed to per-answer rows.
                    Style style = new Style
                    {
                        IsTextWrapped = true
                    };
                    style.Font.IsBold = true;
                    style.Font.Size = 12;
                    style.Font.Name = "Calibri";
                    style.HorizontalAlignment = TextAlignmentType.Left;

                    // With All set, every attribute of the new style is applied to the range,
                    // including the ones left at their defaults.
                    StyleFlag flag = new StyleFlag();
                    flag.All = true;
                    // Row y of the imported list is at zero-based index rowNumber+y, which is
                    // Excel row rowNumber+y+1. For example, with rowNumber 40 the first mailbox
                    // row is styled across A41:G41.
                    for (int y = 0; y < EmailMailboxSummary.Count; y++)
                    {
                        if (EmailMailboxSummary[y].IsMailbox)
                            email_sheet.Cells.CreateRange("A" + (y + rowNumber + 1), "G" + (y + rowNumber + 1)).ApplyStyle(style, flag);
                    }
                }

                // Moving rowNumber past the last block only matters when the next section is
                // written to the same sheet.
                if (showSingleSummaryTab)
                {
                    rowNumber = rowNumber + EmailMailboxSummary.Count + 6;
                }
            }
            catch (Exception e)
            {
                // The logger keeps the exception, but the caller gets no signal that the email
                // section is incomplete.
                _logger.Error(e);

            }
        }
        #endregion

        #region quarterly phone
        /// <summary>
        /// Writes two single-row tables on the phone sheet: totals of picked-up and forwarded
        /// calls, then call time insights. Each is built by wrapping the single object from the
        /// data source in a one-element list, so that ImportCustomObjects can take it.
        /// </summary>
        private void PlaceQuaterlyPhone(Worksheet phone_sheet, string reportTypeString, string dateRangeString, String departmentName, QuarterlyReportDataSource quarterlyReportDataSource, bool showSingleSummaryTab)
        {
            if (!showSingleSummaryTab)
            {
                //Added Header Infromation 
                SetHeaderInformation(phone_sheet, reportTypeString, dateRangeString, departmentName);
                rowNumber = 8;
                totalCountCellNumber = 0;
                totalCountText = "";
            }

            //Phone Topic
            var PhoneTopicTable = new List<PhoneTopic> { quarterlyReportDataSource.PhoneTopic };
            // The list is built from a collection initializer just above, so it is never null and
            // always holds one element.
            if (PhoneTopicTable != null && PhoneTopicTable.Any())
            {
                phone_sheet.Cells.ImportCustomObjects(PhoneTopicTable,
                    new string[] { "TotalPickedUp", "ForwaredToBO", "FTR" }, false, rowNumber, 0, PhoneTopicTable.Count, true, "dd/mm/yyyy", false);
            }

            //Phone Call Insights
            rowNumber = rowNumber + PhoneTopicTable.Count + 6;
            // A single row moves rowNumber by 1 plus the gap of 6.
            var PhoneCallInsightsTable = new List<PhoneCallInsights> { quarterlyReportDataSource.PhoneCallInsights };
            if (PhoneCallInsightsTable != null && PhoneCallInsightsTable.Any())
            {
                phone_sheet.Cells.ImportCustomObjects(PhoneCallInsightsTable, new string[] { "CallingTime", "TalkingTime", "HoldTime", "AfterWorkTime", "HandlingTime" }, false, rowNumber, 0, PhoneCallInsightsTable.Count, true, "dd/mm/yyyy", false);
            }

            // rowNumber is advanced only for the shared summary sheet, so the next section can
            // continue below.
            if (showSingleSummaryTab)
            {
                rowNumber = rowNumber + PhoneCallInsightsTable.Count + 6;
            }
        }
        #endregion

        #region quarterly manual case documents
        /// <summary>
        /// Writes one table of cases and documents created per period. In single-tab mode it moves
        /// rowNumber past that table for the next section.
        /// </summary>
        private void PlaceQuaterlyCasesAndDoc(Worksheet casedocument_sheet, string reportTypeString, string dateRangeString, String departmentName, QuarterlyReportDataSource quarterlyReportDataSource, bool showSingleSummaryTab)
        {
            if (!showSingleSummaryTab)
            {
                //Added Header Infromation 
                SetHeaderInformation(casedocument_sheet, reportTypeString, dateRangeString, departmentName);
                rowNumber = 8;
                totalCountCellNumber = 0;
                totalCountText = "";
            }

            //Cases and Documents Per Period
            var CreatedCasesAndDocumentsCountTable = quarterlyReportDataSource.CreatedCasesAndDocumentsCount;
            // The table is imported without a null check, so the data source must supply a list,
            // even an empty one.
            casedocument_sheet.Cells.ImportCustomObjects(CreatedCasesAndDocumentsCountTable,
                new string[] { "Period", "TotalCaseCreated", "TotalDocumentCreated" }, false, rowNumber, 0, CreatedCasesAndDocumentsCountTable.Count, true, "dd/mm/yyyy", false);
            casedocument_sheet.AutoFitColumns();
            // AutoFitColumns runs before this advance and covers only what has been written so
            // far.
            if (showSingleSummaryTab)
            {
                rowNumber = rowNumber + CreatedCasesAndDocumentsCountTable.Count + 6;
            }
        }
        #endregion

        #region quarterly callback notes
        /// <summary>
        /// Writes three callback-note blocks: notes per month with a total line, a single row of
        /// handling-time figures, and contacts per callback attempt with a failed-attempts total.
        /// </summary>
        private void PlaceQuaterlyCallbacknote(Worksheet callbacknotes_sheet, string reportTypeString, string dateRangeString, String departmentName, QuarterlyReportDataSource quarterlyReportDataSource, bool showSingleSummaryTab)
        {
            if (!showSingleSummaryTab)
            {
                //Added Header Infromation 
                SetHeaderInformation(callbacknotes_sheet, reportTypeString, dateRangeString, departmentName);
                rowNumber = 8;
                totalCountCellNumber = 0;
                totalCountText = "";
            }

            //Callback Notes per month
            var CallbackNotePerMonthTable = quarterlyReportDataSource.CallbackNotePerMonth;
            callbacknotes_sheet.Cells.ImportCustomObjects(CallbackNotePerMonthTable,
                new string[] { "Period", "Total", "Percentage" }, false, rowNumber, 0, CallbackNotePerMonthTable.Count, true, "dd/mm/yyyy", false);
            // The total goes one empty row below the monthly data, in column A. Its text is a
            // resource label, a colon and the count.
            totalCountCellNumber = rowNumber + CallbackNotePerMonthTable.Count + 2;
            totalCountText = ReportResources.TotalCallbackNotes + ":" + quarterlyReportDataSource.TotalCallbackNotesCreated;
            callbacknotes_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);

            //Callback Notes Services Time
            rowNumber = rowNumber + CallbackNotePerMonthTable.Count + 6;
            // The single handling-time object is wrapped in a one-element list, so this block
            // always takes exactly one row.
            var CallbackNoteHandlingTime = new List<CallbackNoteServiceDuration>();
            var calbackSeviceTime = quarterlyReportDataSource.CallbackNoteHandlingTime;
            CallbackNoteHandlingTime.Add(calbackSeviceTime);
            callbacknotes_sheet.Cells.ImportCustomObjects(CallbackNoteHandlingTime,
                new string[] { "AverageHandlingTime", "InLimitCount", "OutLimitCount", "Total" }, false, rowNumber, 0, CallbackNoteHandlingTime.Count, true, "dd/mm/yyyy", false);

            //Contacts Per Callback Attempt
            rowNumber = rowNumber + CallbackNoteHandlingTime.Count + 6;
            // This list is imported without a null check, as with the monthly list above.
            var ContactsPerCallbackAttemptTable = quarterlyReportDataSource.ContactsPerCallbackAttempt;
            callbacknotes_sheet.Cells.ImportCustomObjects(ContactsPerCallbackAttemptTable,
                new string[] { "Topic", "Total", "Percentage" }, false, rowNumber, 0, ContactsPerCallbackAttemptTable.Count, true, "dd/mm/yyyy", false);
            // This overwrites the shared total fields with the failed-attempts line. Only the
            // values from the last block remain in them when the method returns.
            totalCountCellNumber = rowNumber + ContactsPerCallbackAttemptTable.Count + 2;
            totalCountText = ReportResources.FailedAttemptsTitle + ":" + quarterlyReportDataSource.TotalFailedAttempts;
            callbacknotes_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            callbacknotes_sheet.AutoFitColumns();

            if (showSingleSummaryTab)
            {
                rowNumber = rowNumber + ContactsPerCallbackAttemptTable.Count + 6;
            }
        }
        #endregion

        #region quarterly contacts
        /// <summary>
        /// Writes the contacts section: contacts per period, per channel and per handling type,
        /// phone and email handling-time norm rows, then topics and answers. Unlike the other
        /// section methods, it writes the header and resets rowNumber to 8 even when
        /// showSingleSummaryTab is true.
        /// </summary>
        private void PlaceQuaterlyContacts(Worksheet contacts_sheet, string reportTypeString, string dateRangeString, String departmentName, QuarterlyReportDataSource quarterlyReportDataSource, bool showSingleSummaryTab)
        {
            //Added Header Infromation 
            SetHeaderInformation(contacts_sheet, reportTypeString, dateRangeString, departmentName);
            rowNumber = 8;
            totalCountCellNumber = 0;
            totalCountText = "";
            //Contact Per Period
            var ContactPeriodTable = quarterlyReportDataSource.ContactsPerMonth;
            if (ContactPeriodTable != null && ContactPeriodTable.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(ContactPeriodTable,
                    new string[] { "Period", "Value" }, false, rowNumber, 0, ContactPeriodTable.Count, true, "dd/mm/yyyy", false);
            }
            // A null period list counts as zero rows, so the total lands two rows below rowNumber.
            totalCountCellNumber = rowNumber + (ContactPeriodTable?.Count ?? 0) + 2;
            totalCountText = ReportResources.TotalContactHistories + ":" + quarterlyReportDataSource.TotalContactHistories;
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);

            //Contact Per Channel
            rowNumber = rowNumber + (ContactPeriodTable?.Count ?? 0) + 6;
            var ContactPerChannelTable = quarterlyReportDataSource.ContactsPerChannel;
            if (ContactPerChannelTable != null && ContactPerChannelTable.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(ContactPerChannelTable,
                    new string[] { "Channel", "Total", "Percentage" }, false, rowNumber, 0, ContactPerChannelTable.Count, true, "dd/mm/yyyy", false);
            }
            // The same TotalContactHistories line is repeated under the channel, handling and
            // answers tables.
            totalCountCellNumber = rowNumber + ContactPerChannelTable.Count + 2;
            totalCountText = ReportResources.TotalContactHistories + ":" + quarterlyReportDataSource.TotalContactHistories;
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);

            //Contact Per Handeling
            rowNumber = rowNumber + ContactPerChannelTable.Count + 6;
            var ContactPerHandeling = quarterlyReportDataSource.ContactsPerHandling;
            if (ContactPerHandeling != null && ContactPerHandeling.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(ContactPerHandeling,
                    new string[] { "ContactType", "Total" }, false, rowNumber, 0, ContactPerHandeling.Count, true, "dd/mm/yyyy", false);
            }
            totalCountCellNumber = rowNumber + ContactPerHandeling.Count + 2;
            totalCountText = ReportResources.TotalContactHistories + ":" + quarterlyReportDataSource.TotalContactHistories;
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);

            //Phone Contact Per Handling time norm
            rowNumber = rowNumber + ContactPerHandeling.Count + 6;
            // The norm rows are built from the first two entries of the source list. Value is the
            // first, Value1 the second, and Value2 their sum. For example, 30 and 12 give 30, 12
            // and 42.
            var phoneContactsPerHandelingTimeNorm = quarterlyReportDataSource.ContactsPerHandlingTimeNormForPhone;
            List<ContactsPerPeriod> PhoneContactsPerHandelingTimeNorm = new List<ContactsPerPeriod>();
            if (phoneContactsPerHandelingTimeNorm != null && phoneContactsPerHandelingTimeNorm.Any())
            {
                var PhoneContactsPerHandelingTimeNormModel = new ContactsPerPeriod()
                {
                    Value = phoneContactsPerHandelingTimeNorm[0].Value,
                    Value1 = phoneContactsPerHandelingTimeNorm[1].Value,
                    Value2 = phoneContactsPerHandelingTimeNorm[0].Value + phoneContactsPerHandelingTimeNorm[1].Value
                };
                PhoneContactsPerHandelingTimeNorm.Add(PhoneContactsPerHandelingTimeNormModel);
            }
            else
            {
                // A null or empty source still produces one row of zeros, so the block and its
                // total line always occupy the same space.
                var PhoneContactsPerHandelingTimeNorm0 = new ContactsPerPeriod()
                {
                    Value = 0,
                    Value1 = 0,
                    Value2 = 0
                };
                PhoneContactsPerHandelingTimeNorm.Add(PhoneContactsPerHandelingTimeNorm0);
            }
            // This check always passes, because exactly one row was added to the list in either
            // branch.
            if (PhoneContactsPerHandelingTimeNorm != null && PhoneContactsPerHandelingTimeNorm.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(PhoneContactsPerHandelingTimeNorm,
                    new string[] { "Value", "Value1", "Value2" }, false, rowNumber, 0, PhoneContactsPerHandelingTimeNorm.Count, true, "dd/mm/yyyy", false);
            }
            totalCountCellNumber = rowNumber + PhoneContactsPerHandelingTimeNorm.Count + 2;
            totalCountText = ReportResources.TotalPhoneContacts + ":" + quarterlyReportDataSource.TotalPhoneContacts;
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);

            //Email Contact Per Handling time norm
            rowNumber = rowNumber + PhoneContactsPerHandelingTimeNorm.Count + 6;
            // The email norm row is built the same way as the phone one: first entry, second entry
            // and their sum, or a row of zeros when the list is null or empty.
            var emailContactsPerHandelingTimeNorm = quarterlyReportDataSource.ContactsPerHandlingTimeNormForEmail;
            List<ContactsPerPeriod> EmailContactsPerHandelingTimeNorm = new List<ContactsPerPeriod>();
            if (emailContactsPerHandelingTimeNorm != null && emailContactsPerHandelingTimeNorm.Any())
            {
                var EmailContactsPerHandelingTimeNormModel = new ContactsPerPeriod()
                {
                    Value = emailContactsPerHandelingTimeNorm[0].Value,
                    Value1 = emailContactsPerHandelingTimeNorm[1].Value,
                    Value2 = emailContactsPerHandelingTimeNorm[0].Value + emailContactsPerHandelingTimeNorm[1].Value
                };
                EmailContactsPerHandelingTimeNorm.Add(EmailContactsPerHandelingTimeNormModel);
            }
            else
            {
                var EmailContactsPerHandelingTimeNorm0 = new ContactsPerPeriod()
                {
                    Value = 0,
                    Value1 = 0,
                    Value2 = 0
                };
                EmailContactsPerHandelingTimeNorm.Add(EmailContactsPerHandelingTimeNorm0);
            }
            if (EmailContactsPerHandelingTimeNorm != null && EmailContactsPerHandelingTimeNorm.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(EmailContactsPerHandelingTimeNorm,
                    new string[] { "Value", "Value1", "Value2" }, false, rowNumber, 0, EmailContactsPerHandelingTimeNorm.Count, true, "dd/mm/yyyy", false);
            }
            totalCountCellNumber = rowNumber + EmailContactsPerHandelingTimeNorm.Count + 2;
            totalCountText = ReportResources.TotalEmailContacts + ":" + quarterlyReportDataSource.TotalEmailContacts;
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);

            //Contact Topic
            rowNumber = rowNumber + EmailContactsPerHandelingTimeNorm.Count + 7;
            // The gap before the topics table is 7 rather than 6. Between topics and answers the
            // gap is 5.
            var Topics = quarterlyReportDataSource.ContactsPerQuestions;
            if (Topics != null && Topics.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(Topics,
                    new string[] { "Topic", "Total", "Percentage" }, false, rowNumber, 0, Topics.Count, true, "dd/mm/yyyy", false);
            }
            rowNumber = rowNumber + Topics.Count + 5;

            // Answers are imported with the same three columns as topics, directly below the
            // topics table.
            var Answers = quarterlyReportDataSource.ContactsPerAnswers;
            if (Answers != null && Answers.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(Answers,
                    new string[] { "Topic", "Total", "Percentage" }, false, rowNumber, 0, Answers.Count, true, "dd/mm/yyyy", false);
            }
            totalCountCellNumber = rowNumber + Answers.Count + 2;
            totalCountText = ReportResources.TotalContactHistories + ":" + quarterlyReportDataSource.TotalContactHistories;
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            // AutoFitColumns runs once, after every block and total line has been written.
            contacts_sheet.AutoFitColumns();

            // The advance runs only in single-tab mode. The reset at the top of this method still
            // applies in both modes.
            if (showSingleSummaryTab)
            {
                rowNumber = rowNumber + Answers.Count + 6;
            }
        }
        #endregion

        /// <summary>
        /// Removes the worksheets that the chosen layout does not use and returns a fixed sheet
        /// count. The count is not read from the workbook.
        /// </summary>
        private int ShowHideTabs(Workbook workbook, bool showSummaryTab)
        {
            int SheetCount = 0;
            if (showSummaryTab)
            {
                // The loop runs seven times, always removing index 1, so sheet 0 stays and up to
                // seven sheets after it are removed.
                for (int i = 1; i < 8; i++)
                {
                    if (workbook.Worksheets[1] != null)
                        workbook.Worksheets.RemoveAt(1);
                }
                SheetCount = 1;
            }
            else
            {
                // In the multi-tab layout only the first sheet is removed, and 7 is returned for
                // the remaining section sheets.
                if (workbook.Worksheets[0] != null)
                    workbook.Worksheets.RemoveAt(0);
                SheetCount = 7;
            }
            return SheetCount;
        }
    }
    #endregion
}
