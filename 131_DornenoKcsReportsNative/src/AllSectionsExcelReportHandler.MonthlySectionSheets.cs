/*
 * Fills monthly report worksheets with Aspose.Cells tables for letters, email, phone, cases and
 * documents, callback notes and contacts, each method reading one MonthlyReportDataSource and
 * importing its lists, or single summary objects wrapped in one-element lists, through
 * ImportCustomObjects. The methods share the class fields rowNumber, totalCountCellNumber and
 * totalCountText. rowNumber is the zero-based row where the next table goes and is moved past each
 * table plus a gap, while totalCountCellNumber is a one-based Excel row for a "label:total" text
 * in column A. When showSingleSummaryTab is false, each method writes the header and restarts at
 * row 8 on its own sheet; the contacts method always does this. When it is true, the other methods
 * write onto one sheet in the order they are called, continuing from rowNumber and moving it past
 * their last table so the next method starts below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aspose.Cells;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Configuration.Dtos;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class AllSectionsExcelReportHandler
    { 
        #region Monthly report
        /// <summary>
        /// Writes the letter section: one row each of letter counts, contact summary and handling
        /// summary, each placed six rows below the previous table's single data row. Any exception
        /// is logged and swallowed, so a failure part way leaves the sheet and rowNumber as far as
        /// they got and the caller carries on.
        /// </summary>
        private void PlaceMonthlyLetter(Worksheet letter_sheet, string reportTypeString, string dateRangeString, string departmentName, MonthlyReportDataSource monthlyReportDataSource, bool showSingleSummaryTab, List<EmailAnswer> letterAnswers)
        {
            try
            {
                if (!showSingleSummaryTab)
                {
                    SetHeaderInformation(letter_sheet, reportTypeString, dateRangeString, departmentName);
                    // Zero-based row 8 is Excel row 9; the other methods of this section use the
                    // same start.
                    rowNumber = 8;
                    totalCountCellNumber = 15;
                    totalCountText = "";
                }

                var lettertableData = monthlyReportDataSource.LetterCountForTable;
                // The single summary object is wrapped in a one-element list because
                // ImportCustomObjects takes a collection; the list is never empty, so
                // lettertableData being non-null is the condition that decides the import.
                var dataSource = new List<LetterCount>()
                {
                    lettertableData
                };
                var properties = new string[]
                { 
                   "TotalReceived", 
                   "TotalHandled", 
                   "TotalPending"
                };
                // Arguments: no property-name row, start at zero-based rowNumber in column A, one
                // row per object with extra rows added to fit the data, date format dd/mm/yyyy,
                // strings not converted to numbers. Properties fill columns in array order, so
                // TotalReceived, TotalHandled and TotalPending go to A, B and C.
                if (lettertableData != null && dataSource.Any())
                    letter_sheet.Cells.ImportCustomObjects(dataSource, properties, false, rowNumber, 0, dataSource.Count, true, "dd/mm/yyyy", false);
                // Advances by the one data row plus six even when the import was skipped, so a
                // missing summary leaves the following tables in the same place; for example 8
                // becomes 15.
                rowNumber += (dataSource.Count) + 6;


                var contactsummary = monthlyReportDataSource.LetterContactSummary;
                var dataSourceLetterStatistics = new List<LetterContactSummary>()
                {
                    contactsummary
                };
                // TotalSession lands in column A and Column1 to Column5 in B to F, which matches
                // the column letters B to F passed to DrawDynamicWorkSheet below.
                properties = new string[]
                {
                   "TotalSession",
                   "Column1",
                   "Column2",
                   "Column3",
                   "Column4",
                   "Column5"
                };

                if (contactsummary != null && dataSourceLetterStatistics.Any())
                {
                    letter_sheet.Cells.ImportCustomObjects(dataSourceLetterStatistics, properties.ToArray(), false, rowNumber, 0, dataSourceLetterStatistics.Count, true, "dd/mm/yyyy", false);

                    // The answers are only passed on when the contact summary row was imported;
                    // rowNumber has not yet been advanced, so it still points at that table.
                    if (letterAnswers != null && letterAnswers.Any())
                        letter_sheet = DrawDynamicWorkSheet(letter_sheet, letterAnswers, dataSourceLetterStatistics.Count, rowNumber, new List<string>() { "B", "C", "D", "E", "F" }, 1);
                }

                // Moves from the contact table to the handling table whether or not anything was
                // imported.
                rowNumber += (dataSourceLetterStatistics.Count) + 6;

                var letterhandletStasticsData = monthlyReportDataSource.LetterHandlingSummary;
                var dataSourceLetterHandletStatistics = new List<LetterHandlingSummary>()
                {
                    letterhandletStasticsData
                };
                properties = new string[]
                {
                   "TotalSession",
                   "TimeInInbox",
                   "WithInStardard",
                   "OutsideStandard",
                   "HandlingTime",
                   "ParkedTime",
                   "TotalDuration"
                };
                if (letterhandletStasticsData != null && dataSourceLetterHandletStatistics.Any())
                    letter_sheet.Cells.ImportCustomObjects(dataSourceLetterHandletStatistics, properties, false, rowNumber, 0, dataSourceLetterHandletStatistics.Count, true, "dd/mm/yyyy", false);

                // Only in single-tab mode is rowNumber moved past the last table, so the next
                // section on the same sheet starts six rows below it; in per-sheet mode the next
                // method resets rowNumber anyway.
                if (showSingleSummaryTab)
                {
                    rowNumber += (dataSourceLetterHandletStatistics.Count) + 6;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Writes the email section: emails per week with a total line, per-mailbox working and
        /// completion tables, the contact summary with up to five answer columns titled from
        /// emailAnswers, and a mailbox duration table whose mailbox rows get a bold centred style.
        /// Unlike the letter method it has no try/catch, so exceptions reach the caller.
        /// </summary>
        private void PlaceMonthlyEmail(Worksheet email_sheet, string reportTypeString, string dateRangeString, string departmentName, MonthlyReportDataSource monthlyReportDataSource, bool showSingleSummaryTab, List<EmailAnswer> emailAnswers)
        { 
            if (!showSingleSummaryTab)
            {
                SetHeaderInformation(email_sheet, reportTypeString, dateRangeString, departmentName);
                rowNumber = 8;
                totalCountCellNumber = 0;
                totalCountText = "";
            }

            List<EmailsPerPeriod> emailPerWeekList = monthlyReportDataSource.EmailsPerWeek;
            // The weekly list is imported without a null or empty check; an empty list imports
            // nothing and the total line is still written.
            email_sheet.Cells.ImportCustomObjects(emailPerWeekList, new string[] { "Period", "Value" }, false, rowNumber, 0, emailPerWeekList.Count, true, "dd/mm/yyyy", false);
            // totalCountCellNumber is one-based, so it names the second Excel row after the last
            // data row. Example: rowNumber 8 with 4 weeks fills zero-based rows 8 to 11 (Excel 9
            // to 12), leaves Excel row 13 empty and puts the total text in A14.
            totalCountCellNumber = rowNumber + emailPerWeekList.Count + 2;
            // The text is the resource label, a colon and the total with no space between them.
            totalCountText = (ReportResources.TotalEmailsHandled + ":" + monthlyReportDataSource.TotalEmailsHandled);
            email_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            // Continuing the example, the next table starts at zero-based 8 + 4 + 6 = 18, Excel
            // row 19, leaving Excel rows 15 to 18 empty below the total line.
            rowNumber = rowNumber + emailPerWeekList.Count + 6;

            List<EmailWorkingData> emailWorkSummary = monthlyReportDataSource.EmailWorkingTableData;
            if (emailWorkSummary != null && emailWorkSummary.Any())
                email_sheet.Cells.ImportCustomObjects(emailWorkSummary, new string[] { "Mailbox", "TotalInbox", "TotalParked" }, false, rowNumber, 0, emailWorkSummary.Count, true, "dd/mm/yyyy", false);

            // The null-conditional count keeps the gap at six rows when the working table is
            // missing.
            rowNumber = rowNumber + (emailWorkSummary?.Count ?? 0) + 6;


            List<EmailCompletedInDurationData> completedData = monthlyReportDataSource.EmailCompletedInDurationTableData;
            if (completedData != null && completedData.Any())
                email_sheet.Cells.ImportCustomObjects(completedData, new string[] { "Mailbox", "ReceivedInboxCount", "TotalInbox", "TotalHandled", "TotalDeleted" }, false, rowNumber, 0, completedData.Count, true, "dd/mm/yyyy", false);

            rowNumber = rowNumber + completedData.Count + 6;

            List<EmailContactSummary> emailResponseStatistics = monthlyReportDataSource.EmailContactSummary;
            // Mailbox and Worked take columns A and B, so Column1 to Column5 land in C to G, the
            // columns handled one by one below.
            var properties = new string[]
            {
                    "Mailbox",
                    "Worked",
                    "Column1",
                    "Column2",
                    "Column3",
                    "Column4",
                    "Column5"
            };
            if (emailResponseStatistics != null && emailResponseStatistics.Any())
            {
                email_sheet.Cells.ImportCustomObjects(emailResponseStatistics, properties.ToArray(), false, rowNumber, 0, emailResponseStatistics.Count, true, "dd/mm/yyyy", false);

                if (emailAnswers != null && emailAnswers.Any())
                {
                    // Each pass maps answer index j−1 to one column: 0→C, 1→D, 2→E, 3→F, 4→G.
                    // ElementAtOrDefault returns null past the end, so a list of two titled
                    // answers fills C and D and clears E to G.
                    for (var j = 1; j <= 5; j++)
                    {
                        switch (j)
                        {
                            case 1:
                                if (emailAnswers.ElementAtOrDefault(0) != null && !string.IsNullOrEmpty(emailAnswers[0].Title))
                                {
                                    // "C" + rowNumber is a one-based address, so it is zero-based
                                    // row rowNumber−1, the row just above the imported data, and
                                    // the answer title becomes that column's heading.
                                    email_sheet.Cells["C" + rowNumber].PutValue(emailAnswers[0].Title);
                                }
                                else
                                {
                                    // DeleteRange takes zero-based indices: it clears column 2 (C)
                                    // from the heading row rowNumber−1 through row
                                    // rowNumber+Count, and ShiftType.None keeps neighbouring cells
                                    // in place. A string of spaces is then put in the heading
                                    // cell; each column gets a different number of spaces.
                                    email_sheet.Cells.DeleteRange(rowNumber - 1, 2, rowNumber + emailResponseStatistics.Count, 2, ShiftType.None);
                                    email_sheet.Cells["C" + rowNumber].PutValue("     ");
                                }
                                break;
                            case 2:
                                if (emailAnswers.ElementAtOrDefault(1) != null && !string.IsNullOrEmpty(emailAnswers[1].Title))
                                {
                                    email_sheet.Cells["D" + rowNumber].PutValue(emailAnswers[1].Title);
                                }
                                else
                                {
                                    // Same clearing for column index 3 (D) when the second answer
                                    // is missing or has an empty title.
                                    email_sheet.Cells.DeleteRange(rowNumber - 1, 3, rowNumber + emailResponseStatistics.Count, 3, ShiftType.None);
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
                                    // Same clearing for column index 4 (E) for the third answer.
                                    email_sheet.Cells.DeleteRange(rowNumber - 1, 4, rowNumber + emailResponseStatistics.Count, 4, ShiftType.None);
                                    email_sheet.Cells["E" + rowNumber].PutValue("   ");
                                }
                                break;
                            case 4:
                                if (emailAnswers.ElementAtOrDefault(3) != null && !string.IsNullOrEmpty(emailAnswers[3].Title))
                                {
                                    email_sheet.Cells["F" + rowNumber].PutValue(emailAnswers[3].Title);
                                }
                                else
                                {
                                    // Same clearing for column index 5 (F) for the fourth answer.
                                    email_sheet.Cells.DeleteRange(rowNumber - 1, 5, rowNumber + emailResponseStatistics.Count, 5, ShiftType.None);
                                    email_sheet.Cells["F" + rowNumber].PutValue("  ");
                                }
                                break;
                            case 5:
                                if (emailAnswers.ElementAtOrDefault(4) != null && !string.IsNullOrEmpty(emailAnswers[4].Title))
                                {
                                    email_sheet.Cells["G" + rowNumber].PutValue(emailAnswers[4].Title);
                                }
                                else
                                {
                                    // Same clearing for column index 6 (G) for the fifth answer.
                                    email_sheet.Cells.DeleteRange(rowNumber - 1, 6, rowNumber + emailResponseStatistics.Count, 6, ShiftType.None);
                                    email_sheet.Cells["G" + rowNumber].PutValue(" ");
                                }
                                break;
                        }
                    }
                }
            }

            // When emailResponseStatistics is null this line throws a NullReferenceException. The
            // null check only guards the import above. The same applies to completedData and
            // emailTimeDurationStatistics at their offset lines.
            rowNumber = rowNumber + emailResponseStatistics.Count + 6;

            var emailTimeDurationStatistics = monthlyReportDataSource.EmailMailboxSummary;
            if (emailTimeDurationStatistics != null && emailTimeDurationStatistics.Any())
            {
                email_sheet.Cells.ImportCustomObjects(emailTimeDurationStatistics, new string[] { "MailboxPerAnswer", "TimeInInbox", "WithInStardard", "OutsideStandard", "HandlingTime", "ParkedTime", "TotalDuration" }, false, rowNumber, 0, emailTimeDurationStatistics.Count, true, "dd/mm/yyyy", false);

                // One style is built for rows whose item is a mailbox: wrapped text, bold 12-point
                // Calibri, centred.
                var style = new Aspose.Cells.Style { IsTextWrapped = true };
                style.Font.IsBold = true;
                style.Font.Size = 12;
                style.Font.Name = "Calibri";
                style.HorizontalAlignment = TextAlignmentType.Center;
                // StyleFlag with All set applies every attribute of the style to the range, not
                // only the ones set here.
                var flag = new Aspose.Cells.StyleFlag { All = true };
                for (int k = 0; k < emailTimeDurationStatistics.Count; k++)
                {
                    if (emailTimeDurationStatistics[k].IsMailbox)
                    {
                        // Item k was imported at zero-based row rowNumber+k, which is one-based
                        // k+rowNumber+1; with rowNumber 40 the first item (k 0) styles A41:G41,
                        // across the seven imported columns.
                        email_sheet.Cells.CreateRange("A" + (k + rowNumber + 1), "G" + (k + rowNumber + 1)).ApplyStyle(style, flag);
                    }
                }
            }
            // As in the other sections, rowNumber moves past this last table only when the
            // sections share one sheet.
            if (showSingleSummaryTab)
            {
                rowNumber = rowNumber + emailTimeDurationStatistics.Count + 6;
            }
        }

        /// <summary>
        /// Writes the phone section: one row of topic totals and, six rows below, one row of call
        /// time figures, both taken from single objects on the data source.
        /// </summary>
        private void PlaceMonthlyPhone(Worksheet phone_sheet, string reportTypeString, string dateRangeString, string departmentName, MonthlyReportDataSource monthlyReportDataSource, bool showSingleSummaryTab)
        { 
            if (!showSingleSummaryTab)
            {
                SetHeaderInformation(phone_sheet, reportTypeString, dateRangeString, departmentName);
                rowNumber = 8;
                totalCountCellNumber = 0;
                totalCountText = "";
            }

            var phoneTopic = monthlyReportDataSource.PhoneTopic;
            var dataSourcePhoneTopic = new List<PhoneTopic>()
            {
                phoneTopic
            };
            if (dataSourcePhoneTopic != null && dataSourcePhoneTopic.Any())
                phone_sheet.Cells.ImportCustomObjects(dataSourcePhoneTopic, new string[] { "TotalPickedUp", "ForwaredToBO", "FTR" }, false, rowNumber, 0, dataSourcePhoneTopic.Count, true, "dd/mm/yyyy", false);

            // The list always holds one entry, so the call insights table starts seven rows
            // further down.
            rowNumber = rowNumber + dataSourcePhoneTopic.Count + 6;

            var phoneCallInsights = monthlyReportDataSource.PhoneCallInsights;
            var dataSourcePhoneCallInsights = new List<PhoneCallInsights>()
            {
                phoneCallInsights
            };
            if (dataSourcePhoneCallInsights != null && dataSourcePhoneCallInsights.Any())
                phone_sheet.Cells.ImportCustomObjects(dataSourcePhoneCallInsights, new string[] { "CallingTime", "TalkingTime", "HoldTime", "AfterWorkTime", "HandlingTime" }, false, rowNumber, 0, dataSourcePhoneCallInsights.Count, true, "dd/mm/yyyy", false);

            if (showSingleSummaryTab)
            {
                rowNumber = rowNumber + dataSourcePhoneCallInsights.Count + 6;
            }
        }

        /// <summary>
        /// Writes one table of cases and documents created per period, then fits the column widths.
        /// </summary>
        private void PlaceMonthlyCasesAndDoc(Worksheet casedocument_sheet, string reportTypeString, string dateRangeString, string departmentName, MonthlyReportDataSource monthlyReportDataSource, bool showSingleSummaryTab)
        { 
            if (!showSingleSummaryTab)
            {
                SetHeaderInformation(casedocument_sheet, reportTypeString, dateRangeString, departmentName);
                rowNumber = 8;
                totalCountCellNumber = 0;
                totalCountText = "";
            }
            List<CaseAndDocumentValue> cases_doc_summary = monthlyReportDataSource.CreatedCasesAndDocumentsCount;
            casedocument_sheet.Cells.ImportCustomObjects(cases_doc_summary, new string[] { "Period", "TotalCaseCreated", "TotalDocumentCreated" }, false, rowNumber, 0, cases_doc_summary.Count, true, "dd/mm/yyyy", false);

            // AutoFitColumns works on the whole worksheet, so in single-tab mode it also resizes
            // columns for sections already written to it.
            casedocument_sheet.AutoFitColumns();
            if (showSingleSummaryTab)
            {
                rowNumber = rowNumber + cases_doc_summary.Count + 6;
            }
        }

        /// <summary>
        /// Writes the callback note section: weekly counts with a total line, one row of
        /// handling-time figures, and callbacks per attempt followed by a failed-attempts total
        /// line.
        /// </summary>
        private void PlaceMonthlyCallbacknote(Worksheet callbacknotes_sheet, string reportTypeString, string dateRangeString, string departmentName, MonthlyReportDataSource monthlyReportDataSource, bool showSingleSummaryTab)
        {
            if (!showSingleSummaryTab)
            {
                SetHeaderInformation(callbacknotes_sheet, reportTypeString, dateRangeString, departmentName);
                rowNumber = 8;
                totalCountCellNumber = 0;
                totalCountText = "";
            }

            List<CallbackNotePerPeriod> callbackPerWeekList = monthlyReportDataSource.CallbackNotePerWeek;
            callbacknotes_sheet.Cells.ImportCustomObjects(callbackPerWeekList, new string[] { "Period", "Total", "Percentage" }, false, rowNumber, 0, callbackPerWeekList.Count, true, "dd/mm/yyyy", false);
            // Same placement as the email total: the Excel row two below the last data row.
            totalCountCellNumber = rowNumber + callbackPerWeekList.Count + 2;
            totalCountText = (ReportResources.TotalCallbackNotes + ":" + monthlyReportDataSource.TotalCallbackNotesCreated);
            callbacknotes_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            rowNumber = rowNumber + callbackPerWeekList.Count + 6;

            // The handling-time summary is wrapped in a one-element list so it imports as one row
            // of AverageHandlingTime, InLimitCount, OutLimitCount and Total.
            var callback_duration_List = new List<CallbackNoteServiceDuration>();
            var callbackData = monthlyReportDataSource.CallbackNoteHandlingTime;
            callback_duration_List.Add(callbackData);

            callbacknotes_sheet.Cells.ImportCustomObjects(callback_duration_List, new string[] { "AverageHandlingTime", "InLimitCount", "OutLimitCount", "Total" }, false, rowNumber, 0, callback_duration_List.Count, true, "dd/mm/yyyy", false);
            // One row plus six, so the per-attempt table starts seven rows below the handling-time
            // row.
            rowNumber = rowNumber + callback_duration_List.Count + 6;

            var callbackPerAttempt = monthlyReportDataSource.ContactsPerCallbackAttempt;
            callbacknotes_sheet.Cells.ImportCustomObjects(callbackPerAttempt, new string[] { "Topic", "Total", "Percentage" }, false, rowNumber, 0, callbackPerAttempt.Count, true, "dd/mm/yyyy", false);
            // The failed-attempts total goes two rows below the per-attempt table; rowNumber stays
            // at that table's start unless single-tab mode advances it.
            totalCountCellNumber = rowNumber + callbackPerAttempt.Count + 2;
            totalCountText = (ReportResources.FailedAttemptsTitle + ":" + monthlyReportDataSource.TotalFailedAttempts);
            callbacknotes_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            
            if (showSingleSummaryTab)
            {
                rowNumber = rowNumber + callbackPerAttempt.Count + 6;
            }
        }

        /// <summary>
        /// Writes the contacts section: per week, per channel and per handling type, each followed
        /// by a TotalContactHistories line, then phone and email norm rows with their own totals,
        /// then per question and per answer. It always writes the header and restarts at row 8,
        /// even when showSingleSummaryTab is true.
        /// </summary>
        private void PlaceMonthlyContacts(Worksheet contacts_sheet, string reportTypeString, string dateRangeString, string departmentName, MonthlyReportDataSource monthlyReportDataSource, bool showSingleSummaryTab)
        { 
            SetHeaderInformation(contacts_sheet, reportTypeString, dateRangeString, departmentName);
            rowNumber = 8;
            totalCountCellNumber = 0;
            totalCountText = "";

            List<ContactsPerPeriod> contactPerWeekList = monthlyReportDataSource.ContactsPerWeek;
            if (contactPerWeekList != null && contactPerWeekList.Any())
                contacts_sheet.Cells.ImportCustomObjects(contactPerWeekList, new string[] { "Period", "Value"}, false, rowNumber, 0, contactPerWeekList.Count, true, "dd/mm/yyyy", false);
            // When the list is null, a count of zero is used here, as the import above was skipped.
            totalCountCellNumber = rowNumber + (contactPerWeekList?.Count ?? 0) + 2;
            totalCountText = (ReportResources.TotalContactHistories + ":" + monthlyReportDataSource.TotalContactHistories);
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            rowNumber = rowNumber + (contactPerWeekList?.Count ?? 0) + 6;  

            List<ContactsPerChannel> contactPerChannelList = monthlyReportDataSource.ContactsPerChannel;
            if (contactPerChannelList != null && contactPerChannelList.Any())
                contacts_sheet.Cells.ImportCustomObjects(contactPerChannelList, new string[] { "Channel", "Total", "Percentage" }, false, rowNumber, 0, contactPerChannelList.Count, true, "dd/mm/yyyy", false);
            // Each of these tables repeats the same TotalContactHistories label and value two rows
            // below itself.
            totalCountCellNumber = rowNumber + contactPerChannelList.Count + 2;
            totalCountText = (ReportResources.TotalContactHistories + ":" + monthlyReportDataSource.TotalContactHistories);
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            rowNumber = rowNumber + contactPerChannelList.Count + 6;

            List<ContactsHandlingType> contactPerKanaalList = monthlyReportDataSource.ContactsPerHandling;
            if (contactPerKanaalList != null && contactPerKanaalList.Any())
                contacts_sheet.Cells.ImportCustomObjects(contactPerKanaalList, new string[] { "ContactType", "Total" }, false, rowNumber, 0, contactPerKanaalList.Count, true, "dd/mm/yyyy", false);
            totalCountCellNumber = rowNumber + contactPerKanaalList.Count + 2;
            totalCountText = (ReportResources.TotalContactHistories + ":" + monthlyReportDataSource.TotalContactHistories);
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            rowNumber = rowNumber + contactPerKanaalList.Count + 6;

            List<ContactsPerPeriod> contactPerSpeakingTimePhonetNormPassedList = monthlyReportDataSource.ContactsPerHandlingTimeNormForPhone;
            var contactPerSpeakingTimePhonetNormPassedValue = new List<ContactsPerPeriod>();
            // The norm list is collapsed into one row: Value from its first entry, Value1 from its
            // second and Value2 their sum; entries 30 and 12 give 30, 12 and 42.
            if (contactPerSpeakingTimePhonetNormPassedList != null && contactPerSpeakingTimePhonetNormPassedList.Any())
            {
                var value = new ContactsPerPeriod()
                {
                    Value = contactPerSpeakingTimePhonetNormPassedList[0].Value,
                    Value1 = contactPerSpeakingTimePhonetNormPassedList[1].Value,
                    Value2 = (contactPerSpeakingTimePhonetNormPassedList[0].Value + contactPerSpeakingTimePhonetNormPassedList[1].Value)
                }; 

                contactPerSpeakingTimePhonetNormPassedValue.Add(value);
            }
            else
            {
                // With no data a row of zeros is imported instead, so the table and its total line
                // always appear and the layout below does not move.
                var data = new ContactsPerPeriod()
                {
                    Value = 0,
                    Value1 = 0,
                    Value2 = 0
                };
                contactPerSpeakingTimePhonetNormPassedValue.Add(data);
            }
                // The list holds exactly one row at this point, so this check always passes.
                if (contactPerSpeakingTimePhonetNormPassedValue != null && contactPerSpeakingTimePhonetNormPassedValue.Any())
                contacts_sheet.Cells.ImportCustomObjects(contactPerSpeakingTimePhonetNormPassedValue, new string[]
            {
                "Value",
                "Value1",
                "Value2"
            }, false, rowNumber, 0, contactPerSpeakingTimePhonetNormPassedValue.Count, true, "dd/mm/yyyy", false);

            totalCountCellNumber = rowNumber + contactPerSpeakingTimePhonetNormPassedValue.Count + 2;
            totalCountText = (ReportResources.TotalPhoneContacts + ":" + monthlyReportDataSource.TotalPhoneContacts);
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            // One row plus six, so the email norm row starts seven rows below the phone norm row.
            rowNumber = rowNumber + contactPerSpeakingTimePhonetNormPassedValue.Count + 6;

            List<ContactsPerPeriod> contactPerSpeakingTimeEmailNormPassedList = monthlyReportDataSource.ContactsPerHandlingTimeNormForEmail;
            var contactPerSpeakingTimeEmailNormPassedValue = new List<ContactsPerPeriod>();
            // Built the same way as the phone norm row: first value, second value and their sum,
            // or zeros when the list is null or empty.
            if (contactPerSpeakingTimeEmailNormPassedList != null && contactPerSpeakingTimeEmailNormPassedList.Any())
            {
                var value = new ContactsPerPeriod()
                {
                    Value = contactPerSpeakingTimeEmailNormPassedList[0].Value,
                    Value1 = contactPerSpeakingTimeEmailNormPassedList[1].Value,
                    Value2 = (contactPerSpeakingTimeEmailNormPassedList[0].Value + contactPerSpeakingTimeEmailNormPassedList[1].Value)
                };

                contactPerSpeakingTimeEmailNormPassedValue.Add(value);
            }
            else
            {
                var data = new ContactsPerPeriod()
                {
                    Value = 0,
                    Value1 = 0,
                    Value2 = 0
                };
                contactPerSpeakingTimeEmailNormPassedValue.Add(data);
            }
                if (contactPerSpeakingTimeEmailNormPassedValue != null && contactPerSpeakingTimeEmailNormPassedValue.Any())
                contacts_sheet.Cells.ImportCustomObjects(contactPerSpeakingTimeEmailNormPassedValue, new string[]
            {
             "Value",
                "Value1",
                "Value2"
             }, false, rowNumber, 0, contactPerSpeakingTimeEmailNormPassedValue.Count, true, "dd/mm/yyyy", false);

            totalCountCellNumber = rowNumber + contactPerSpeakingTimeEmailNormPassedValue.Count + 2;
            totalCountText = (ReportResources.TotalEmailContacts + ":" + monthlyReportDataSource.TotalEmailContacts);
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);
            // The gap here is seven rather than six, so the questions table starts one row lower
            // than the usual spacing.
            rowNumber = rowNumber + contactPerSpeakingTimeEmailNormPassedValue.Count + 7;

            List<ContactsPerQuestion> contactPerVraagList = monthlyReportDataSource.ContactsPerQuestions;
            if (contactPerVraagList != null && contactPerVraagList.Any())
                contacts_sheet.Cells.ImportCustomObjects(contactPerVraagList, new string[] { "Topic", "Total", "Percentage" }, false, rowNumber, 0, contactPerVraagList.Count, true, "dd/mm/yyyy", false);
            // The gap here is five, and no total line is written for the questions table.
            rowNumber = rowNumber + contactPerVraagList.Count + 5;

            List<ContactsPerAnswer> contactPerAntwoordList = monthlyReportDataSource.ContactsPerAnswers;
            if (contactPerAntwoordList != null && contactPerAntwoordList.Any())
                contacts_sheet.Cells.ImportCustomObjects(contactPerAntwoordList, new string[] { "Topic", "Total", "Percentage" }, false, rowNumber, 0, contactPerAntwoordList.Count, true, "dd/mm/yyyy", false);
            // The answers table gets the TotalContactHistories line two rows below it, like the
            // earlier contact tables.
            totalCountCellNumber = rowNumber + contactPerAntwoordList.Count + 2;
            totalCountText = (ReportResources.TotalContactHistories + ":" + monthlyReportDataSource.TotalContactHistories);
            contacts_sheet.Cells["A" + totalCountCellNumber].PutValue(totalCountText);

            // Column widths are fitted after all tables are written, so they take every table on
            // the sheet into account.
            contacts_sheet.AutoFitColumns();
            if (showSingleSummaryTab)
            {
                // As in the other sections, rowNumber moves past the answers table only in
                // single-tab mode.
                rowNumber = rowNumber + contactPerAntwoordList.Count + 6;
            }
        }
        #endregion      
    }
}
