/*
 * Writes the daily report's sections into Aspose.Cells worksheets: email, letter, productivity,
 * phone, and created cases and documents. Each method copies the matching DailyReportDataSource
 * properties into rows with ImportCustomObjects. All of them share the class's rowNumber cursor,
 * and after each table the cursor moves past its rows plus six, so the tables keep a fixed
 * spacing. When showSingleSummaryTab is false, each method starts its own sheet by resetting
 * rowNumber, totalCountCellNumber and totalCountText; every method except productivity also calls
 * SetHeaderInformation. When it is true, the cursor carries over, so the methods must be called in
 * the order the sections should appear, and each one ends by advancing past its last table. Email
 * and productivity retitle or delete template columns to match how many answers, statuses or
 * channels exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Reports.Dtos;
using System.Data;
using Dorneno.Kcs.Reports.DataSource;
using log4net;
using Aspose.Cells;
using Dorneno.Kcs.SupportClasses.Aspose;
using Dorneno.Kcs.Reports.Entities;
using LetterCount = Dorneno.Kcs.Reports.DataSource.LetterCount;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class AllSectionsExcelReportHandler
    {
        /// <summary>
        /// Writes four email tables in turn: working mailboxes, completed-in-duration counts,
        /// contact summary and mailbox summary. Each import writes only the listed properties, in
        /// that order, from column A, with no header row, and inserts rows so the template content
        /// below moves down. The contact summary's five answer columns are retitled from
        /// emailAnswers or deleted, and mailbox rows of the last table are set in bold.
        /// </summary>
        private void PlaceDailyEmail(Worksheet email_sheet, string reportTypeString, string dateRangeString, string departmentName, DailyReportDataSource dailyReportDataSource, bool showSingleSummaryTab, List<EmailAnswer> emailAnswers)
        {
            try
            {
                // A separate email sheet starts from its own header with data at row 8. On the
                // single summary tab the cursor left by the previous section is used instead.
                if (!showSingleSummaryTab)
                {
                    SetHeaderInformation(email_sheet, reportTypeString, dateRangeString, departmentName);
                    rowNumber = 8;
                    totalCountCellNumber = 15;
                    totalCountText = "";
                }
                var emailWorkingTableData = dailyReportDataSource.EmailWorkingTableData;
                if (emailWorkingTableData != null && emailWorkingTableData.Any())
                {
                    // The firstRow argument is zero-based, so data starts on Excel row rowNumber +
                    // 1, just below the template header on Excel row rowNumber. The last argument
                    // keeps numeric-looking strings as text.
                    email_sheet.Cells.ImportCustomObjects((ICollection)emailWorkingTableData, new string[]
                     { "Mailbox", "TotalInbox", "TotalParked" }, false, rowNumber, 0,
                    emailWorkingTableData.Count, true, "dd/mm/yyyy", false);
                }
                // Spacing example: with rowNumber 8 and three mailboxes, the data fills Excel rows
                // 9–11 and the cursor becomes 17. The next table's data then starts on Excel row
                // 18, with Excel row 17 left for its header and rows 12–16 empty.
                rowNumber += emailWorkingTableData.Count + 6;
                var emailCompletedInDurationTableData = dailyReportDataSource.EmailCompletedInDurationTableData;
                if (emailCompletedInDurationTableData != null && emailCompletedInDurationTableData.Any())
                {
                    email_sheet.Cells.ImportCustomObjects((ICollection)emailCompletedInDurationTableData, new string[]
                     { "Mailbox" ,"ReceivedInboxCount","TotalInbox", "TotalHandled", "TotalDeleted" }, false, rowNumber, 0,
                    emailCompletedInDurationTableData.Count, true, "dd/mm/yyyy", false);
                }
                rowNumber += emailCompletedInDurationTableData.Count + 6;
                var emailContactSummary = dailyReportDataSource.EmailContactSummary;
                // Column1 to Column5 land in C to G, and their template headers are replaced or
                // removed below.
                var emailContactSummaryColumns = new List<string>() { "Mailbox", "Worked", "Column1", "Column2", "Column3", "Column4", "Column5" };
                if (emailContactSummary != null && emailContactSummary.Any())
                {
                    email_sheet.Cells.ImportCustomObjects((ICollection)emailContactSummary, emailContactSummaryColumns.ToArray(), false, rowNumber, 0,
                   emailContactSummary.Count, true, "dd/mm/yyyy", false);

                    // Put the column header answers dynamically.
                    if (emailAnswers != null && emailAnswers.Any())
                    {
                        // The columns are processed right to left, and each deletion shifts the
                        // cells to its right one column left. Columns already handled move along
                        // with their headers, while columns still to be handled keep their
                        // letters.
                        for (int i = 5; i >= 1; i--)
                        {
                            // Case i handles answer index i - 1 and column letter C plus i - 1,
                            // that is zero-based column i + 1. Example with three titled answers:
                            // i = 5 deletes G and puts a blank header there, and i = 4 deletes F,
                            // so that blank moves into F and G gets another. Then i = 3 to 1 write
                            // titles into E, D and C, leaving C–E titled and F–G blank-headed.
                            switch (i)
                            {
                                case 1:
                                    // ElementAtOrDefault returns null past the end of the list, so
                                    // an answer that is absent and one with a null or empty Title
                                    // are treated the same way.
                                    if (emailAnswers.ElementAtOrDefault(0) != null && !string.IsNullOrEmpty(emailAnswers[0].Title))
                                    {
                                        email_sheet.Cells["C" + rowNumber.ToString()].PutValue(emailAnswers[0].Title);
                                    }
                                    else
                                    {
                                        // DeleteRange uses zero-based indices: it removes column C
                                        // from the header row (rowNumber - 1) through rowNumber +
                                        // Count, covering the header, every data row and the row
                                        // after them. In those rows the cells to the right of C
                                        // move left, while the rows outside the range keep their
                                        // columns.
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 2, rowNumber + emailContactSummary.Count, 2, ShiftType.Left);
                                        // Writes a whitespace-only header into G, the column the
                                        // shift has emptied. Each column gets a different number
                                        // of spaces, so the placeholders are never equal strings.
                                        email_sheet.Cells["G" + rowNumber.ToString()].PutValue("     ");
                                    }
                                    break;
                                case 2:
                                    if (emailAnswers.ElementAtOrDefault(1) != null && !string.IsNullOrEmpty(emailAnswers[1].Title))
                                    {
                                        email_sheet.Cells["D" + rowNumber.ToString()].PutValue(emailAnswers[1].Title);
                                    }
                                    else
                                    {
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 3, rowNumber + emailContactSummary.Count, 3, ShiftType.Left);
                                        email_sheet.Cells["G" + rowNumber.ToString()].PutValue("    ");
                                    }
                                    break;
                                case 3:
                                    if (emailAnswers.ElementAtOrDefault(2) != null && !string.IsNullOrEmpty(emailAnswers[2].Title))
                                    {
                                        email_sheet.Cells["E" + rowNumber.ToString()].PutValue(emailAnswers[2].Title);
                                    }
                                    else
                                    {
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 4, rowNumber + emailContactSummary.Count, 4, ShiftType.Left);
                                        email_sheet.Cells["G" + rowNumber.ToString()].PutValue("   ");
                                    }
                                    break;
                                case 4:
                                    if (emailAnswers.ElementAtOrDefault(3) != null && !string.IsNullOrEmpty(emailAnswers[3].Title))
                                    {
                                        email_sheet.Cells["F" + rowNumber.ToString()].PutValue(emailAnswers[3].Title);
                                    }
                                    else
                                    {
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 5, rowNumber + emailContactSummary.Count, 5, ShiftType.Left);
                                        email_sheet.Cells["G" + rowNumber.ToString()].PutValue("  ");
                                    }
                                    break;
                                case 5:
                                    if (emailAnswers.ElementAtOrDefault(4) != null && !string.IsNullOrEmpty(emailAnswers[4].Title))
                                    {
                                        email_sheet.Cells["G" + rowNumber.ToString()].PutValue(emailAnswers[4].Title);
                                    }
                                    else
                                    {
                                        email_sheet.Cells.DeleteRange(rowNumber - 1, 6, rowNumber + emailContactSummary.Count, 6, ShiftType.Left);
                                        // For i = 5 the deleted column is G itself, so the
                                        // placeholder overwrites whatever shifted into G from H.
                                        email_sheet.Cells["G" + rowNumber.ToString()].PutValue(" ");
                                    }
                                    break;

                            }
                        }

                    }
                }
                // The advance still uses the full row count when columns were deleted, because the
                // deletions remove columns, not rows.
                rowNumber += emailContactSummary.Count + 6;
                var emailMailboxSummary = dailyReportDataSource.EmailMailboxSummary;

                if (emailMailboxSummary != null && emailMailboxSummary.Any())
                {
                    email_sheet.Cells.ImportCustomObjects((ICollection)emailMailboxSummary, new string[]
                     { "MailboxPerAnswer", "TimeInInbox", "WithInStardard", "OutsideStandard", "HandlingTime", "ParkedTime", "TotalDuration" }, false, rowNumber, 0,
                    emailMailboxSummary.Count, true, "dd/mm/yyyy", false);
                    // Mailbox rows get bold, wrapped, 12-point Calibri, aligned left.
                    // StyleFlag.All makes ApplyStyle apply every setting of this Style, not only
                    // the ones set here.
                    var style = new Style();
                    style.IsTextWrapped = true;
                    style.Font.IsBold = true;
                    style.Font.Size = 12;
                    style.Font.Name = "Calibri";
                    style.HorizontalAlignment = TextAlignmentType.Left;
                    StyleFlag flag = new StyleFlag();
                    flag.All = true;

                    // Apply bold for Mailboxes
                    for (int i = 0; i < emailMailboxSummary.Count; i++)
                    {
                        if (emailMailboxSummary[i].IsMailbox)
                        {
                            // Item i was written to zero-based row rowNumber + i, which is Excel
                            // row i + rowNumber + 1. For rowNumber 30, the first item's range is
                            // A31:G31.
                            email_sheet.Cells.CreateRange(("A" + (i + rowNumber + 1)), ("G" + (i + rowNumber + 1))).ApplyStyle(style, flag);
                        }
                    }
                }
                // Only the single summary tab advances past the last table so the next section
                // starts below it. A separate sheet needs no further position.
                if (showSingleSummaryTab)
                {
                    rowNumber = rowNumber + emailMailboxSummary.Count + 6;
                }
               
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed. Tables already written stay on the sheet,
                // and rowNumber keeps the value it reached, so later sections on a shared tab
                // continue from there.
                _logger.Error(ex);
            }
    
        }


        /// <summary>
        /// Writes three letter tables: counts, contact summary and handling summary. Each data
        /// source property here is a single object, wrapped in a one-element list so
        /// ImportCustomObjects writes it as one row. When letterAnswers has entries, the contact
        /// summary's answer columns are handed to DrawDynamicWorkSheet, and the sheet it returns
        /// replaces letter_sheet.
        /// </summary>
        private void PlaceDailyLetter(Worksheet letter_sheet, string reportTypeString, string dateRangeString, string departmentName, DailyReportDataSource dailyReportDataSource, bool showSingleSummaryTab, List<EmailAnswer> letterAnswers)
        {
            try
            {
                // Same reset as the email sheet: own header and a start at row 8 unless the
                // summary tab is shared.
                if (!showSingleSummaryTab)
                {
                    SetHeaderInformation(letter_sheet, reportTypeString, dateRangeString, departmentName);
                    rowNumber = 8;
                    totalCountCellNumber = 15;
                    totalCountText = "";
                }
                var letterCountForTable = dailyReportDataSource.LetterCountForTable;
                var letterCountForTableList = new List<LetterCount>() { letterCountForTable };
                // The wrapped list always holds one element, so Any() always passes. The null
                // check on the object itself decides whether the row is written.
                if (letterCountForTable != null && letterCountForTableList.Any())
                {
                    letter_sheet.Cells.ImportCustomObjects((ICollection)letterCountForTableList, new string[]
                     { "TotalReceived", "TotalHandled", "TotalPending" }, false, rowNumber, 0,
                    letterCountForTableList.Count, true, "dd/mm/yyyy", false);
                }
                // Count is always 1, so the cursor moves seven rows whether or not the row was
                // written.
                rowNumber += letterCountForTableList.Count + 6;
                var letterContactSummary = dailyReportDataSource.LetterContactSummary;
                var letterContactSummaryList = new List<LetterContactSummary>() { letterContactSummary };
                // TotalSession fills column A and Column1 to Column5 fill B to F, matching the
                // letters passed to DrawDynamicWorkSheet below.
                var letterContactSummaryColumns = new List<string>() { "TotalSession", "Column1", "Column2", "Column3", "Column4", "Column5" };
                if (letterContactSummary != null && letterContactSummaryList.Any())
                {
                    letter_sheet.Cells.ImportCustomObjects((ICollection)letterContactSummaryList, letterContactSummaryColumns.ToArray(), false, rowNumber, 0,
                    letterContactSummaryList.Count, true, "dd/mm/yyyy", false);
                    // Put the column header answers dynamically.
                    if (letterAnswers != null && letterAnswers.Any())
                    {
                        letter_sheet = DrawDynamicWorkSheet(letter_sheet, letterAnswers, letterContactSummaryList.Count, rowNumber, new List<string>() { "B", "C", "D", "E", "F" }, 1);
                    }
                }

    
                // As with the first table, this always advances seven rows.
                rowNumber += letterContactSummaryList.Count + 6;
                var letterHandlingSummary = dailyReportDataSource.LetterHandlingSummary;
                var letterHandlingSummaryList = new List<LetterHandlingSummary>() { letterHandlingSummary };
                // Handling times use the same column layout as the email mailbox summary, with
                // TotalSession in column A.
                if (letterHandlingSummary != null && letterHandlingSummaryList.Any())
                {
                    letter_sheet.Cells.ImportCustomObjects((ICollection)letterHandlingSummaryList, new string[]
                         { "TotalSession", "TimeInInbox", "WithInStardard", "OutsideStandard", "HandlingTime", "ParkedTime", "TotalDuration" }, false, rowNumber, 0,
                        letterHandlingSummaryList.Count, true, "dd/mm/yyyy", false);
                }
                // On the shared tab, this leaves the cursor past the handling row for the next
                // section.
                if (showSingleSummaryTab)
                {
                    rowNumber = rowNumber + letterHandlingSummaryList.Count + 6;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, as in PlaceDailyEmail.
                _logger.Error(ex);
            }
           
        }

        /// <summary>
        /// Writes six per-employee tables: status-wise and channel-wise time, then email, phone and
        /// letter session averages, then email handling rates. The status and channel tables each
        /// have five dynamic columns whose headers come from Helper.GetStatusList and
        /// Helper.GetChannelList. Only the first five list entries are used, and when a list is
        /// shorter than five, the surplus columns are deleted.
        /// </summary>
        private void PlaceDailyProductivity(Worksheet productivity_sheet, string reportTypeString, string dateRangeString, string departmentName, DailyReportDataSource dailyReportDataSource, bool showSingleSummaryTab)
        {
            try
            {
                // A separate productivity sheet starts at row 5, and unlike the other sections it
                // does not call SetHeaderInformation.
                if (!showSingleSummaryTab)
                {
                    rowNumber = 5;
                    totalCountCellNumber = 15;
                    totalCountText = "";
                }
                var employeeStatusWiseSummary = dailyReportDataSource.EmployeeStatusWiseSummary;
                // Column1 to Column5 sit at D to H, after the name, login time and Unknown
                // columns.
                var employeeStatusWiseSummaryColumns = new List<string>() { "EmployeeName", "LoginTime", "Unknown", "Column1", "Column2", "Column3", "Column4", "Column5" };
                if (employeeStatusWiseSummary != null && employeeStatusWiseSummary.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects((ICollection)employeeStatusWiseSummary, employeeStatusWiseSummaryColumns.ToArray(), false, rowNumber, 0,
                    employeeStatusWiseSummary.Count, true, "dd/mm/yyyy", false);
                    var statusList = Helper.GetStatusList();
                    // With no statuses the loop is skipped and the template headers in D–H stay as
                    // they are. The loop runs right to left so that deleting a column on the right
                    // never moves a column still to be handled.
                    if (statusList != null && statusList.Any())
                    {
                        var totalStatusColumns = statusList.Count;
                        // Put the column header answers dynamically.                 
                        for (int i = 5; i >= 1; i--)
                        {
                            // Case i writes status i - 1 into zero-based column i + 2 (D for i =
                            // 1) when at least i statuses exist. Otherwise it deletes that column
                            // and writes a whitespace header into the cell now at the same letter,
                            // which holds what shifted in from its right. Example: with two
                            // statuses, H, G and F are deleted from right to left, and D and E
                            // receive the two status values.
                            switch (i)
                            {
                                case 1:
                                    if (totalStatusColumns >= 1)
                                    {
                                        // The count check guarantees the element exists, so Value
                                        // is read from a real entry.
                                        productivity_sheet.Cells["D" + rowNumber.ToString()].PutValue(statusList.ElementAtOrDefault(0).Value);
                                    }
                                    else
                                    {
                                        // Zero-based column 3 is D, and rows rowNumber - 1 to
                                        // rowNumber + Count cover the header, each data row and
                                        // the row after them.
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 3, rowNumber + employeeStatusWiseSummary.Count, 3, ShiftType.Left);
                                        productivity_sheet.Cells["D" + rowNumber.ToString()].PutValue("     ");
                                    }
                                    break;
                                case 2:
                                    if (totalStatusColumns >= 2)
                                    {
                                        productivity_sheet.Cells["E" + rowNumber.ToString()].PutValue(statusList.ElementAtOrDefault(1).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 4, rowNumber + employeeStatusWiseSummary.Count, 4, ShiftType.Left);
                                        productivity_sheet.Cells["E" + rowNumber.ToString()].PutValue("    ");
                                    }
                                    break;
                                case 3:
                                    if (totalStatusColumns >= 3)
                                    {
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue(statusList.ElementAtOrDefault(2).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 5, rowNumber + employeeStatusWiseSummary.Count, 5, ShiftType.Left);
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue("   ");
                                    }
                                    break;
                                case 4:
                                    if (totalStatusColumns >= 4)
                                    {
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue(statusList.ElementAtOrDefault(3).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 6, rowNumber + employeeStatusWiseSummary.Count, 6, ShiftType.Left);
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue("  ");
                                    }
                                    break;
                                case 5:
                                    if (totalStatusColumns >= 5)
                                    {
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue(statusList.ElementAtOrDefault(4).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 7, rowNumber + employeeStatusWiseSummary.Count, 7, ShiftType.Left);
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue(" ");
                                    }
                                    break;

                            }
                        }
                    }
                }
                // This advance is null-guarded, so a missing status table still moves the cursor
                // six rows.
                rowNumber += (employeeStatusWiseSummary != null ? employeeStatusWiseSummary.Count : 0) + 6;
                var employeeChannelWiseSummary = dailyReportDataSource.EmployeeChannelWiseSummary;
                // The list variable is reused for the channel table. Here Column1 to Column5 sit
                // at F to J, after name, login, worked time, idle time and productivity.
                employeeStatusWiseSummaryColumns = new List<string>() { "EmployeeName", "LoginTime", "WorkedTime", "IdleTime", "Productivity", "Column1", "Column2", "Column3", "Column4", "Column5" };
                if (employeeChannelWiseSummary != null && employeeChannelWiseSummary.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects((ICollection)employeeChannelWiseSummary, employeeStatusWiseSummaryColumns.ToArray(), false, rowNumber, 0,
                    employeeChannelWiseSummary.Count, true, "dd/mm/yyyy", false);
                    var channelList = Helper.GetChannelList();
                    if (channelList != null && channelList.Any())
                    {
                        var totalChannelColumns = channelList.Count;
                        // Put the column header answers dynamically.                 
                        for (int i = 5; i >= 1; i--)
                        {
                            // Same scheme as the status table, shifted two columns right: case i
                            // uses channel i - 1 and zero-based column i + 4 (F for i = 1).
                            switch (i)
                            {
                                case 1:
                                    if (totalChannelColumns >= 1)
                                    {
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue(channelList.ElementAtOrDefault(0).Value);
                                    }
                                    else
                                    {
                                        // Deletes column F over the header, data rows and the row
                                        // after, pulling G onward one column left in those rows.
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 5, rowNumber + employeeChannelWiseSummary.Count, 5, ShiftType.Left);
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue("     ");
                                    }
                                    break;
                                case 2:
                                    if (totalChannelColumns >= 2)
                                    {
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue(channelList.ElementAtOrDefault(1).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 6, rowNumber + employeeChannelWiseSummary.Count, 6, ShiftType.Left);
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue("    ");
                                    }
                                    break;
                                case 3:
                                    if (totalChannelColumns >= 3)
                                    {
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue(channelList.ElementAtOrDefault(2).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 7, rowNumber + employeeChannelWiseSummary.Count, 7, ShiftType.Left);
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue("   ");
                                    }
                                    break;
                                case 4:
                                    if (totalChannelColumns >= 4)
                                    {
                                        productivity_sheet.Cells["I" + rowNumber.ToString()].PutValue(channelList.ElementAtOrDefault(3).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 8, rowNumber + employeeChannelWiseSummary.Count, 8, ShiftType.Left);
                                        productivity_sheet.Cells["I" + rowNumber.ToString()].PutValue("  ");
                                    }
                                    break;
                                case 5:
                                    if (totalChannelColumns >= 5)
                                    {
                                        productivity_sheet.Cells["J" + rowNumber.ToString()].PutValue(channelList.ElementAtOrDefault(4).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 9, rowNumber + employeeChannelWiseSummary.Count, 9, ShiftType.Left);
                                        productivity_sheet.Cells["J" + rowNumber.ToString()].PutValue(" ");
                                    }
                                    break;

                            }
                        }
                    }
                }
                rowNumber += (employeeChannelWiseSummary != null ? employeeChannelWiseSummary.Count : 0) + 6;
                var employeeEmailWiseSummary = dailyReportDataSource.EmployeeEmailWiseSummary;
                // The email, phone and letter tables share one layout: name, session total and
                // four averages, each table placed six rows past the previous one's data.
                if (employeeEmailWiseSummary != null && employeeEmailWiseSummary.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects((ICollection)employeeEmailWiseSummary, new string[]
                          { "EmployeeName","TotalSession", "AverageTotalTime", "AverageHandlingTime", "AverageParkedTime", "AveragePerHour" }, false, rowNumber, 0,
                     employeeEmailWiseSummary.Count, true, "dd/mm/yyyy", false);
                }
                rowNumber += employeeEmailWiseSummary.Count + 6;
                var employeePhoneWiseSummary = dailyReportDataSource.EmployeePhoneWiseSummary;
                if (employeePhoneWiseSummary != null && employeePhoneWiseSummary.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects((ICollection)employeePhoneWiseSummary, new string[]
                          { "EmployeeName", "TotalSession", "AverageTotalTime", "AverageHandlingTime", "AverageParkedTime", "AveragePerHour" }, false, rowNumber, 0,
                     employeePhoneWiseSummary.Count, true, "dd/mm/yyyy", false);
                }

                rowNumber += employeePhoneWiseSummary.Count + 6;
                var employeeLetterWiseSummary = dailyReportDataSource.EmployeeLetterWiseSummary;
                if (employeeLetterWiseSummary != null && employeeLetterWiseSummary.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects((ICollection)employeeLetterWiseSummary, new string[]
                          { "EmployeeName","TotalSession", "AverageTotalTime", "AverageHandlingTime", "AverageParkedTime", "AveragePerHour" }, false, rowNumber, 0,
                     employeeLetterWiseSummary.Count, true, "dd/mm/yyyy", false);
                }
                rowNumber += employeeLetterWiseSummary.Count + 6;
                // Last table: handled email count and two rates per employee.
                var employeeWiseEmailHandlingData = dailyReportDataSource.EmployeeWiseEmailHandlingData;
                if (employeeWiseEmailHandlingData != null && employeeWiseEmailHandlingData.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects((ICollection)employeeWiseEmailHandlingData, new string[]
                          { "EmployeeName","HandledEmailCount", "HandlingPerHour", "HandlingPerSecond" }, false, rowNumber, 0,
                     employeeWiseEmailHandlingData.Count, true, "dd/mm/yyyy", false);
                }
                // On the shared tab, this moves the cursor past the handling table for the next
                // section.
                if (showSingleSummaryTab)
                {
                    rowNumber = rowNumber + employeeWiseEmailHandlingData.Count + 6;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, as in the other sections.
                _logger.Error(ex);
            }
           
        }

        /// <summary>
        /// Writes two one-row phone tables, topic counts and call time insights, each from a single
        /// object wrapped in a list. Unlike the email, letter and productivity methods, it has no
        /// try/catch, so an exception reaches the caller.
        /// </summary>
        private void PlaceDailyPhone(Worksheet phone_sheet, string reportTypeString, string dateRangeString, string departmentName, DailyReportDataSource dailyReportDataSource, bool showSingleSummaryTab)
        {
            // Same reset as the email sheet: own header and a start at row 8 unless the summary
            // tab is shared.
            if (!showSingleSummaryTab)
            {
                SetHeaderInformation(phone_sheet, reportTypeString, dateRangeString, departmentName);
                rowNumber = 8;
                totalCountCellNumber = 15;
                totalCountText = "";
            }
            var phoneTopicSummary = dailyReportDataSource.PhoneTopic;
            var phoneTopicSummaryList = new List<PhoneTopic>() { phoneTopicSummary };
            // The list is created just above with one element, so both checks always pass and the
            // import always runs with one row.
            if (phoneTopicSummaryList != null && phoneTopicSummaryList.Any())
            {
                phone_sheet.Cells.ImportCustomObjects((ICollection)phoneTopicSummaryList, new string[]
                    { "TotalPickedUp", "ForwaredToBO", "FTR" }, false, rowNumber, 0,
                phoneTopicSummaryList.Count, true, "dd/mm/yyyy", false);
            }
            // Count is 1, so the insights table starts seven rows lower.
            rowNumber += phoneTopicSummaryList.Count + 6;
            var callInsight = dailyReportDataSource.PhoneCallInsights;
            var callInsightList = new List<PhoneCallInsights>() { callInsight };
            if (callInsightList != null && callInsightList.Any())
            {
                phone_sheet.Cells.ImportCustomObjects((ICollection)callInsightList, new string[]
                     { "CallingTime", "TalkingTime", "HoldTime", "AfterWorkTime", "HandlingTime" }, false, rowNumber, 0,
                    callInsightList.Count, true, "dd/mm/yyyy", false);
            }
            // On the shared tab, this leaves the cursor past the insights row for the next
            // section.
            if (showSingleSummaryTab)
            {
                rowNumber = rowNumber + callInsightList.Count + 6;
            }
        }

        /// <summary>
        /// Writes the created cases and documents counts, then resizes the sheet's columns. There
        /// is no try/catch, so exceptions go to the caller.
        /// </summary>
        private void PlaceDailyCasesAndDoc(Worksheet casedocument_sheet, string reportTypeString, string dateRangeString, string departmentName, DailyReportDataSource dailyReportDataSource, bool showSingleSummaryTab)
        {
            // Same reset as the email sheet: own header and a start at row 8 unless the summary
            // tab is shared.
            if (!showSingleSummaryTab)
            {
                SetHeaderInformation(casedocument_sheet, reportTypeString, dateRangeString, departmentName);
                rowNumber = 8;
                totalCountCellNumber = 15;
                totalCountText = "";
            }
            var createdCasesAndDocuments = dailyReportDataSource.CreatedCasesAndDocumentsCount;
            // This import has no null or empty check, so CreatedCasesAndDocumentsCount must be a
            // collection when this runs.
            casedocument_sheet.Cells.ImportCustomObjects((ICollection)createdCasesAndDocuments, new string[]
                { "TotalCaseCreated", "TotalDocumentCreated" }, false, rowNumber, 0,
            createdCasesAndDocuments.Count, true, "dd/mm/yyyy", false);
            // AutoFitColumns resizes every column of the sheet to its content, including columns
            // holding tables written by earlier sections on a shared tab.
            casedocument_sheet.AutoFitColumns();
            if (showSingleSummaryTab)
            {
                // On the shared tab, this advances the cursor past the counts for any later
                // section.
                rowNumber = rowNumber + createdCasesAndDocuments.Count + 6;
            }
        }
    }
}
