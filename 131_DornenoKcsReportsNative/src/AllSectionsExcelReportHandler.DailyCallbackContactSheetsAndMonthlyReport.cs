/*
 * Fills the daily callback and contact sections and every section of the monthly Excel report,
 * writing each block of figures into a worksheet with Aspose.Cells ImportCustomObjects. The shared
 * fields rowNumber, totalCountCellNumber and totalCountText act as a write cursor. When the
 * single-summary-tab feature is on, all sections go to one sheet, and each Place method starts
 * where the one before it stopped, so the order of calls sets the layout. When the feature is off,
 * each section has its own sheet and resets the cursor itself. GetMonthlyExcelReport loads a
 * culture-specific template, maps sections to sheets, runs the Place methods in a fixed order,
 * adds raw data and saves the workbook to a temporary file.
 */
using Aspose.Cells;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.Tasks.Entities;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class AllSectionsExcelReportHandler
    {
        /// <summary>
        /// Writes three blocks: callback notes per day (Total column only), one handling-time row,
        /// and contacts per callback attempt followed by a failed-attempts total line. In
        /// single-tab mode it starts at whatever rowNumber the previous section left.
        /// </summary>
        private void PlaceDailyCallbacknote(Worksheet callbacknotes_sheet, string reportTypeString, string dateRangeString,
            string departmentName, DailyReportDataSource dailyReportDataSource, bool showSingleSummaryTab)
        {
            
            // Only a section on its own sheet gets a header and a fresh cursor. In single-tab mode
            // this is skipped so the block continues below the previous section.
            if( showSingleSummaryTab==false)
            {
                SetHeaderInformation(callbacknotes_sheet, reportTypeString, dateRangeString, departmentName);
                // ImportCustomObjects takes zero-based rows, so 8 is Excel row 9.
                rowNumber = 8;
                totalCountCellNumber = 15;
                totalCountText = "";
            }

            
            var callbackNoteData = dailyReportDataSource.CallbackNotePerDay;
            // Arguments in order: the list, the properties to write as columns from column A,
            // false so no property-name header row is written, the zero-based start row, the row
            // count, true to insert rows and push the template below down, a date format, and
            // false to keep strings as text.
            callbacknotes_sheet.Cells.ImportCustomObjects((ICollection)callbackNoteData,
                new[] { "Total" }, false, rowNumber, 0, callbackNoteData.Count, true, "dd/mm/yyyy", false);


            // The cursor moves a fixed seven rows here, whatever the number of per-day rows
            // imported. The handling-time block is placed by this constant alone.
            rowNumber = rowNumber + 7;

            // The handling-time figures are one object. It is wrapped in a list because
            // ImportCustomObjects needs a collection, so the block is always exactly one row.
            var responseIn = new List<CallbackNoteServiceDuration>();
            var calbacknoteDurationdata =dailyReportDataSource.CallbackNoteHandlingTime;
            responseIn.Add(calbacknoteDurationdata);
            callbacknotes_sheet.Cells.ImportCustomObjects((ICollection)responseIn,
                new[] { "AverageHandlingTime", "InLimitCount", "OutLimitCount", "Total" }, false, rowNumber, 0, responseIn.Count, true, "dd/mm/yyyy", false);

            // One imported row plus six rows of gap and template heading. For example, starting at
            // 15, the attempts block begins at zero-based row 22.
            rowNumber = rowNumber + responseIn.Count + 6;
            var CallbackAttemptsPerDay =  dailyReportDataSource.ContactsPerCallbackAttempt;
                
            callbacknotes_sheet.Cells.ImportCustomObjects((ICollection)CallbackAttemptsPerDay,
                new[] { "Topic","Total","Percentage" }, false, rowNumber, 0, CallbackAttemptsPerDay.Count, true, "dd/mm/yyyy", false);
            // The total cell is addressed in A1 notation, which is one-based, while rowNumber is
            // zero-based. Adding count + 2 therefore leaves one empty row below the data. With
            // rowNumber 22 and 3 attempt rows (zero-based 22–24), the text goes to A27, which is
            // zero-based row 26, after blank row 25.
            totalCountCellNumber = rowNumber + CallbackAttemptsPerDay.Count + 2;
            totalCountText = ReportResources.FailedAttemptsTitle + ":" +
                             dailyReportDataSource.TotalFailedAttempts.ToString();
            callbacknotes_sheet.Cells["A" + totalCountCellNumber.ToString()].PutValue(totalCountText);
            // The cursor moves past this section only in single-tab mode, so the next section on
            // the same sheet starts six rows after the data.
            if (showSingleSummaryTab == true)
            {
                rowNumber = rowNumber+ CallbackAttemptsPerDay.Count + 6;
            }
        }

        /// <summary>
        /// Writes the contact sections in sequence: per channel, per handling type, a phone
        /// within/outside-norm row, an email within/outside-norm row, per question and per answer.
        /// Most blocks are followed by a total line one blank row below the data.
        /// </summary>
        private void PlaceDailyContacts(Worksheet contacts_sheet, string reportTypeString, string dateRangeString,
            string departmentName, DailyReportDataSource dailyReportDataSource, bool showSingleSummaryTab)
        {

            // Unlike the other sections, this always writes the header and resets the cursor, even
            // in single-tab mode. It is called first in the monthly flow, so it opens the shared
            // sheet.
            SetHeaderInformation(contacts_sheet, reportTypeString, dateRangeString, departmentName);
            rowNumber = 8;
            totalCountCellNumber = 15;
            totalCountText = "";
            var channelWiseData = dailyReportDataSource.ContactsPerChannel;
            // An empty channel list writes no rows, but the cursor and total line below still
            // advance by the list's count of zero.
            if (channelWiseData != null && channelWiseData.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(
                       (ICollection)channelWiseData,
                        new[] { "Channel", "Total", "Percentage" },
                        false,
                        rowNumber,
                        0,
                        channelWiseData.Count,
                        true,
                        "dd/mm/yyyy",
                        false
                    );
            }
            // Same one-based A1 offset as elsewhere: for 4 channels starting at zero-based row 8,
            // the total goes to A14, which is zero-based row 13.
            totalCountCellNumber = rowNumber + channelWiseData.Count + 2;
            totalCountText = ReportResources.TotalContactHistories + ":" +
                            dailyReportDataSource.TotalContactHistories.ToString();
            contacts_sheet.Cells["A" + totalCountCellNumber.ToString()].PutValue(totalCountText);
            // Skips the data, one blank row, the total line and the gap, and lands on where the
            // next template block starts receiving data.
            rowNumber = rowNumber + channelWiseData.Count + 6;
            var contactTypeData = dailyReportDataSource.ContactsPerHandling;
            if (contactTypeData != null && contactTypeData.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects((ICollection)contactTypeData,
                    new[] { "ContactType", "Total" }, false, rowNumber, 0, contactTypeData.Count, true, "dd/mm/yyyy", false);
            }

            totalCountCellNumber = rowNumber + contactTypeData.Count + 2;

            totalCountText = ReportResources.TotalContactHistories + ":" +
                dailyReportDataSource.TotalContactHistories.ToString();
            contacts_sheet.Cells["A" + totalCountCellNumber.ToString()].PutValue(totalCountText);
            rowNumber = rowNumber + contactTypeData.Count + 6;
            var phoneData = dailyReportDataSource.ContactsPerHandlingTimeNormForPhone;
            var totalPhoneContactsData = new List<ContactsPerPeriod>();
            // The non-empty branch reads entries 0 and 1, so a non-empty list is expected to hold
            // at least two entries. Their values become the two columns, and their sum becomes the
            // third. For example, [12, 5] becomes 12, 5, 17.
            if (phoneData != null && phoneData.Count > 0)
            {
                var totalPhoneContacts = new ContactsPerPeriod
                {
                    Value = phoneData[0].Value,
                    Value1 = phoneData[1].Value,
                    Value2 = phoneData[0].Value + phoneData[1].Value
                };
                totalPhoneContactsData.Add(totalPhoneContacts);
            }
            else
            {
                // With no phone data, a row of zeros is written so the block keeps its one-row
                // shape and the cursor math below stays the same.
                var totalPhoneContacts = new ContactsPerPeriod
                {
                    Value = 0,
                    Value1 = 0,
                    Value2 = 0
                };
                totalPhoneContactsData.Add(totalPhoneContacts);
            }

            if (totalPhoneContactsData != null && totalPhoneContactsData.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(
                    (ICollection)totalPhoneContactsData,
                    new[] { "Value", "Value1", "Value2" },
                    false,
                    rowNumber,
                    0,
                    totalPhoneContactsData.Count,
                    true,
                    "dd/mm/yyyy",
                    false);
            }
            // totalPhoneContactsData always holds one row at this point, so the total line lands
            // at rowNumber + 3.
            totalCountCellNumber = rowNumber + totalPhoneContactsData.Count + 2;
            totalCountText = ReportResources.TotalPhoneContacts  + ":" +
                   dailyReportDataSource.TotalPhoneContacts.ToString();
            contacts_sheet.Cells["A" + totalCountCellNumber.ToString()].PutValue(totalCountText);
            rowNumber = rowNumber + totalPhoneContactsData.Count + 6;


            var emailData = dailyReportDataSource.ContactsPerHandlingTimeNormForEmail;

            var totalEmailContacts = new List<ContactsPerPeriod>();
            // Email follows the same pattern as phone: the first two entries and their sum, or a
            // zero row when there are none.
            if (emailData != null && emailData.Any())
            {
                var emailContacts = new ContactsPerPeriod
                {
                    Value = emailData[0].Value,
                    Value1 = emailData[1].Value,
                    Value2 = emailData[0].Value + emailData[1].Value
                };
                totalEmailContacts.Add(emailContacts);
            }
            else
            {
                var totalPhoneContacts = new ContactsPerPeriod
                {
                    Value = 0,
                    Value1 = 0,
                    Value2 = 0
                };
                totalEmailContacts.Add(totalPhoneContacts);
            }
            if (totalEmailContacts != null && totalEmailContacts.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects(
                    (ICollection)totalEmailContacts,
                    new[] { "Value", "Value1", "Value2" },
                    false,
                    rowNumber,
                    0,
                    totalEmailContacts.Count,
                    true,
                    "dd/mm/yyyy",
                    false);
            }
            totalCountCellNumber = rowNumber + totalEmailContacts.Count + 2;

            totalCountText = ReportResources.TotalEmailContacts  + ":" +
                    dailyReportDataSource.TotalEmailContacts.ToString();
            contacts_sheet.Cells["A" + totalCountCellNumber.ToString()].PutValue(totalCountText);
            // This advance is one row larger than the others, matching the spacing before the
            // question block in the template.
            rowNumber = rowNumber + totalEmailContacts.Count + 7;


            var topicWiseData = dailyReportDataSource.ContactsPerQuestions;
            if (topicWiseData != null && topicWiseData.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects((ICollection)topicWiseData,
                    new[] { "Topic", "Total", "Percentage" }, false, rowNumber, 0, topicWiseData.Count, true, "dd/mm/yyyy", false);
            }
            // The question block has no total line of its own, so the cursor advances by five
            // instead of six.
            rowNumber = rowNumber + topicWiseData.Count + 5;
            var answerWiseData = dailyReportDataSource.ContactsPerAnswers;
            if (answerWiseData != null && answerWiseData.Any())
            {
                contacts_sheet.Cells.ImportCustomObjects((ICollection)answerWiseData,
                    new[] { "Topic", "Total", "Percentage" }, false, rowNumber, 0, answerWiseData.Count, true, "dd/mm/yyyy", false);
            }
            // The answer block's total repeats the overall contact-history count used by the
            // channel and handling blocks.
            totalCountCellNumber = rowNumber + answerWiseData.Count + 2;
            totalCountText = ReportResources.TotalContactHistories + ":" +
                dailyReportDataSource.TotalContactHistories.ToString();
            contacts_sheet.Cells["A" + totalCountCellNumber.ToString()].PutValue(totalCountText);

            // Column widths are fitted once, after all blocks are in, so the widest value from any
            // block sets each column.
            contacts_sheet.AutoFitColumns();
            if (showSingleSummaryTab == true)
            {
                rowNumber = rowNumber + answerWiseData.Count + 6;
            }

        }

        /// <summary>
        /// Builds the monthly workbook and returns the temp file path. The path is set before any
        /// data is fetched, so the same path is returned even when no data comes back and nothing
        /// is saved.
        /// </summary>
        private string GetMonthlyExcelReport(DateTime startDate, DateTime endDate, string departmentName, string clientId, string uiCulture, string reportTitle, string reportSettings, string location, string role, string localGroup, string userRole)
        {
            var exportFilePath = "";
            // A new GUID file name keeps concurrent exports from overwriting one another in the
            // shared temp folder.
            var path = Path.Combine(
               StringFunctions.GetApplicationTempFolderPath(),
               Guid.NewGuid().ToString() + ".xlsx");
            exportFilePath = path;


            string dateString = startDate.ToString("dd-MM-yyyy") + " - " + endDate.ToString("dd-MM-yyyy");
            // The resource culture is set before reportTypeString and the section title texts are
            // read, so they come out in the requested UI language.
            ReportResources.Culture = new CultureInfo(uiCulture);
            string reportTypeString = ReportResources.MonthlyReport;
            if (!string.IsNullOrEmpty(reportTitle))
            {
                reportTypeString = reportTitle;
            }
            // The raw settings string is parsed once here for the email and letter answers. The
            // same raw string is passed again to GetMonthlyData.
            var inSettings = new ReportSettings(reportSettings);
            var EmailMetricAnswers = EmailHandler.GetEmailAnswers(inSettings.SectionSettings["EMAILMETRIC"]);

            var LetterMetricAnswers = LetterHandler.GetAnswers(inSettings.SectionSettings["LETTERMETRIC"]);

            var excelBuilder = new ReportDataBuilder();
            MonthlyReportDataSource monthlyReportDataSource = excelBuilder.GetMonthlyData(startDate, endDate,
                departmentName, reportSettings, location, HandlerSettings.IncludeWeekend, role, localGroup, userRole);

            // With no data source, the template is not opened and no file is written.
            if (monthlyReportDataSource != null)
            {
                // The template file name carries the UI culture in upper case, so each supported
                // culture needs its own template in the Templates folder under the application
                // base directory.
                Workbook workbook = new Workbook(AppDomain.CurrentDomain.BaseDirectory + "\\Templates\\AllSectionsExcelMonthly_" + uiCulture.ToUpperInvariant() + ".xlsx");

                // Whether work book contains summary tab or not and if summary tab exists will existing tab be hidden based on feature flag.
                var isSingleSummaryTab = ReportHelper.GetReportSummaryTabFeature();
                // Tabs are shown or hidden according to the feature flag before any writing. The
                // index returned tells FetchRawData which sheet receives the raw data.
                var rawDataTabIndex = ShowHideTabs(workbook, isSingleSummaryTab);

                Worksheet productivity_sheet = null;
                Worksheet monthlyCallbacknote_sheet = null;
                Worksheet monthlyCasesAndDoc_sheet = null;
                Worksheet monthlyPhone_sheet = null;
                Worksheet monthlyEmail_sheet = null;
                Worksheet monthlyLetter_sheet = null;
                Worksheet monthlyContacts_sheet = null;

                // In single-tab mode every section variable points to the first sheet. The
                // sections then stack vertically through the shared rowNumber cursor.
                if (isSingleSummaryTab)
                {
                    monthlyContacts_sheet = workbook.Worksheets[0];
                    monthlyCallbacknote_sheet = workbook.Worksheets[0];
                    monthlyCasesAndDoc_sheet = workbook.Worksheets[0];
                    monthlyPhone_sheet = workbook.Worksheets[0];
                    monthlyEmail_sheet = workbook.Worksheets[0];
                    monthlyLetter_sheet = workbook.Worksheets[0];
                    productivity_sheet = workbook.Worksheets[0];
                }
                else
                {
                    // In multi-tab mode the template must have at least seven sheets in this exact
                    // order, one per section.
                    monthlyContacts_sheet = workbook.Worksheets[0];
                    monthlyCallbacknote_sheet = workbook.Worksheets[1];
                    monthlyCasesAndDoc_sheet = workbook.Worksheets[2];
                    monthlyPhone_sheet = workbook.Worksheets[3];
                    monthlyEmail_sheet = workbook.Worksheets[4];
                    monthlyLetter_sheet = workbook.Worksheets[5];
                    productivity_sheet = workbook.Worksheets[6];
                }
                // This order is the vertical order of sections in single-tab mode. Contacts must
                // come first because it resets the cursor to row 8.
                PlaceMonthlyContacts(monthlyContacts_sheet, reportTypeString, dateString, departmentName, monthlyReportDataSource, isSingleSummaryTab);
                PlaceMonthlyCallbacknote(monthlyCallbacknote_sheet, reportTypeString, dateString, departmentName, monthlyReportDataSource, isSingleSummaryTab);
                PlaceMonthlyCasesAndDoc(monthlyCasesAndDoc_sheet, reportTypeString, dateString, departmentName, monthlyReportDataSource, isSingleSummaryTab);
                PlaceMonthlyPhone(monthlyPhone_sheet, reportTypeString, dateString, departmentName, monthlyReportDataSource, isSingleSummaryTab);
                PlaceMonthlyEmail(monthlyEmail_sheet, reportTypeString, dateString, departmentName, monthlyReportDataSource, isSingleSummaryTab, EmailMetricAnswers);
                PlaceMonthlyLetter(monthlyLetter_sheet, reportTypeString, dateString, departmentName, monthlyReportDataSource, isSingleSummaryTab, LetterMetricAnswers);
                PlaceMonthlyProductivity(productivity_sheet, reportTypeString, dateString, departmentName, monthlyReportDataSource, isSingleSummaryTab);
                FetchRawData(workbook, excelBuilder, rawDataTabIndex);
                // Setting the active sheet to the first tab makes the saved file open on the first
                // tab.
                workbook.Worksheets.ActiveSheetIndex = 0;
                workbook.Save(path, SaveFormat.Xlsx);
                exportFilePath = path;
            }
            return exportFilePath;
        }
        /// <summary>
        /// Writes employee tables in sequence: status-wise time, channel-wise time, email, phone
        /// and letter sessions, and email handling. For the first two it replaces the five
        /// placeholder column headings with labels from Helper and removes the columns that have no
        /// label.
        /// </summary>
        private void PlaceMonthlyProductivity(Worksheet productivity_sheet, string reportTypeString, string dateRangeString,
            string departmentName, MonthlyReportDataSource monthlyReportDataSource, bool showSingleSummaryTab)
        {
            // Any exception in this section is logged and swallowed. The workbook is still saved
            // with whatever this method wrote before the failure.
            try
            {
                if (showSingleSummaryTab == false)
                {
                    // In multi-tab mode the productivity sheet starts at zero-based row 5, and no
                    // header is written here.
                    rowNumber = 5;
                    totalCountCellNumber = 15;
                    totalCountText = "";
                }
                var employeeSummary = monthlyReportDataSource.EmployeeStatusWiseSummary;
                // The fields map to columns A to H in order, so Column1 to Column5 land in columns
                // D to H, which are zero-based indexes 3 to 7.
                List<string> filedList = new List<string>()
                {
                    "EmployeeName", "LoginTime", "Unknown", "Column1", "Column2", "Column3", "Column4", "Column5"
                };
                if (employeeSummary != null && employeeSummary.Any())

                {
                    productivity_sheet.Cells.ImportCustomObjects((ICollection)employeeSummary,
                        filedList.ToArray<string>(), false,
                        rowNumber, 0, employeeSummary.Count, true, "dd/mm/yyyy", false);
                    // The label cleanup below runs only when employee rows were imported and the
                    // status list is non-empty. Otherwise the template's heading cells are left
                    // untouched.
                    var StatusLableTextList = Helper.GetStatusList();
                    if (StatusLableTextList != null && StatusLableTextList.Any())
                    {
                        int StatusLableTextListCount = StatusLableTextList.Count;
                        // Columns are handled from the fifth down to the first. Deleting a column
                        // shifts the cells to its right leftward, so working right to left keeps
                        // the lower column letters pointing at the columns not yet handled. For
                        // example, with three labels, H and G are removed first, then F, E and D
                        // receive labels 3, 2 and 1.
                        for (int colNumber = 5; colNumber >= 1; colNumber = colNumber - 1)
                        {
                            if (colNumber==1)
                            {
                                if (StatusLableTextListCount >= colNumber)
                                {
                                    // The A1 address uses the zero-based rowNumber as a one-based
                                    // row, which targets the row just above the imported data, the
                                    // heading row.
                                    productivity_sheet.Cells["D" + rowNumber.ToString()].PutValue(StatusLableTextList.ElementAtOrDefault(colNumber-1).Value);
                                }
                                else
                                {
                                    // DeleteRange runs from the heading row (rowNumber - 1) to one
                                    // row past the data (rowNumber + count) in a single column,
                                    // shifting the cells on the right leftward. With rowNumber 5
                                    // and 10 employees, zero-based rows 4 to 15 of column D are
                                    // removed.
                                    productivity_sheet.Cells.DeleteRange((rowNumber-1), 3, (rowNumber+employeeSummary.Count), 3, ShiftType.Left);
                                    // After the shift, this whitespace goes into the heading cell
                                    // that now sits at this letter. Each column uses a different
                                    // number of spaces.
                                    productivity_sheet.Cells["D" + rowNumber.ToString()].PutValue("     ");
                                    
                                }
                            }
                            else if(colNumber==2)
                            {
                                    if(StatusLableTextListCount>=colNumber)
                                    {
                                        productivity_sheet.Cells["E" + rowNumber.ToString()].PutValue(StatusLableTextList.ElementAtOrDefault(colNumber-1).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange((rowNumber - 1), 4, (rowNumber + employeeSummary.Count), 4, ShiftType.Left);
                                        productivity_sheet.Cells["E" + rowNumber.ToString()].PutValue("    ");
                                       
                                    }

                            }
                            else if(colNumber==3)
                            {
                                    if(StatusLableTextListCount>=colNumber)
                                    {
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue(StatusLableTextList.ElementAtOrDefault<KeyValuePair<FreeBusyStatus,string>>(colNumber-1).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange((rowNumber - 1), 5, (rowNumber + employeeSummary.Count), 5, ShiftType.Left);
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue("   ");
                                        
                                    }

                            }
                            else if(colNumber == 4)
                            {
                                    if(StatusLableTextListCount>=colNumber)
                                    {
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue(StatusLableTextList.ElementAtOrDefault<KeyValuePair<FreeBusyStatus,string>>(colNumber-1).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange((rowNumber - 1), 6, (rowNumber + employeeSummary.Count), 6, ShiftType.Left);
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue("  ");
                                       
                                    }

                            }
                            else if(colNumber==5)
                            {
                                   if(StatusLableTextListCount>=colNumber)
                                   {
                                      productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue(StatusLableTextList.ElementAtOrDefault<KeyValuePair<FreeBusyStatus,string>>(colNumber-1).Value);
                                   }
                                   else
                                   {
                                       productivity_sheet.Cells.DeleteRange((rowNumber - 1), 7, (rowNumber + employeeSummary.Count), 7, ShiftType.Left);
                                       productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue(" ");
                                   }
                            }
                        }
                    }

                }

                // The null-coalescing count keeps the cursor math working when there is no status
                // data. The block below is then placed six rows on.
                rowNumber = rowNumber + (employeeSummary?.Count ?? 0) + 6;
                var channelWiseSummary = monthlyReportDataSource.EmployeeChannelWiseSummary;

                 // With ten fields, Column1 to Column5 land in columns F to J, which are
                 // zero-based indexes 5 to 9. The label cleanup below therefore uses those letters
                 // and indexes.
                 filedList = new List<string>()
                {
                    "EmployeeName", "LoginTime","WorkedTime","IdleTime","Productivity", "Column1", "Column2", "Column3", "Column4", "Column5"
                };

                if (channelWiseSummary != null && channelWiseSummary.Any())

                {
                    productivity_sheet.Cells.ImportCustomObjects((ICollection)channelWiseSummary,
                        filedList.ToArray<string>(), false,
                        rowNumber, 0, channelWiseSummary.Count, true, "dd/mm/yyyy", false);

                    // Same right-to-left replace-or-delete pass as the status columns, using
                    // channel labels keyed by ContactTypeOption.
                    var ChannelLableListText = Helper.GetChannelList();
                    if (ChannelLableListText != null && ChannelLableListText.Any())
                    {
                        int ChannelLableListTextListCount = ChannelLableListText.Count;
                        for (int colNumber = 5; colNumber >= 1; colNumber = colNumber - 1)
                        {
                            if (colNumber==1)
                            {
                                if (ChannelLableListTextListCount >= colNumber)
                                {
                                    productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue(ChannelLableListText.ElementAtOrDefault<KeyValuePair<ContactTypeOption,string>>(colNumber - 1).Value);
                                }
                                else
                                {
                                    // Removes column F from the heading row through one row past
                                    // the channel rows when fewer than one channel label exists.
                                    productivity_sheet.Cells.DeleteRange((rowNumber - 1), 5, (rowNumber + channelWiseSummary.Count), 5, ShiftType.Left);
                                    productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue("     ");

                                }
                            }
                            else if(colNumber==2)
                            {
                                    if(ChannelLableListTextListCount>=colNumber)
                                    {
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue(ChannelLableListText.ElementAtOrDefault<KeyValuePair<ContactTypeOption,string>>(colNumber-1).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange((rowNumber - 1), 6, (rowNumber + channelWiseSummary.Count), 6, ShiftType.Left);
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue("    ");

                                    }

                            }
                            else if(colNumber == 3)
                            {
                                    if(ChannelLableListTextListCount>=colNumber)
                                    {
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue(ChannelLableListText.ElementAtOrDefault<KeyValuePair<ContactTypeOption,string>>(colNumber-1).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange((rowNumber - 1), 7, (rowNumber + channelWiseSummary.Count), 7, ShiftType.Left);
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue("   ");

                                    }

                            }
                            else if(colNumber==4)
                            {
                                   if(ChannelLableListTextListCount>=colNumber)
                                   {
                                    productivity_sheet.Cells["I" + rowNumber.ToString()].PutValue(ChannelLableListText.ElementAtOrDefault<KeyValuePair<ContactTypeOption,string>>(colNumber-1).Value);
                                   }
                                   else
                                   {
                                    productivity_sheet.Cells.DeleteRange((rowNumber - 1), 8, (rowNumber + channelWiseSummary.Count), 8, ShiftType.Left);
                                       productivity_sheet.Cells["I" + rowNumber.ToString()].PutValue("  ");

                                   }
                            }
                            else if(colNumber==5)
                            {
                                   if(ChannelLableListTextListCount>=colNumber)
                                     {
                                      productivity_sheet.Cells["J" + rowNumber.ToString()].PutValue(ChannelLableListText.ElementAtOrDefault<KeyValuePair<ContactTypeOption,string>>(colNumber-1).Value);
                                     }
                                    else
                                    {
                                       // With fewer than five channel labels, column J, the
                                       // rightmost placeholder, is removed first.
                                       productivity_sheet.Cells.DeleteRange((rowNumber - 1), 9, (rowNumber + channelWiseSummary.Count), 9, ShiftType.Left);
                                       productivity_sheet.Cells["J" + rowNumber.ToString()].PutValue(" ");
                                     }
                            }
                        }
                    }
                }



                // The cursor skips the channel block, or only the gap when it is null, before the
                // email session table starts.
                rowNumber = rowNumber + (channelWiseSummary?.Count ?? 0) + 6;
                var emailWiseSummary = monthlyReportDataSource.EmployeeEmailWiseSummary;

                if (emailWiseSummary != null && emailWiseSummary.Any())

                {
                    // The email, phone and letter session tables share the same six columns, A to
                    // F, with no label handling.
                    productivity_sheet.Cells.ImportCustomObjects((ICollection)emailWiseSummary,
                        new[] { "EmployeeName", "TotalSession", "AverageTotalTime","AverageHandlingTime", "AverageParkedTime", "AveragePerHour" }, false,
                        rowNumber, 0, emailWiseSummary.Count, true, "dd/mm/yyyy", false);
                }

                // These advances read Count directly, so each of the session lists is expected to
                // be non-null here.
                rowNumber = rowNumber + emailWiseSummary.Count + 6;
                var phoneWiseSummary = monthlyReportDataSource.EmployeePhoneWiseSummary;

                if (phoneWiseSummary != null && phoneWiseSummary.Any())

                {
                    productivity_sheet.Cells.ImportCustomObjects((ICollection)phoneWiseSummary,
                        new[] { "EmployeeName", "TotalSession", "AverageTotalTime", "AverageHandlingTime", "AverageParkedTime", "AveragePerHour" }, false,
                        rowNumber, 0, phoneWiseSummary.Count, true, "dd/mm/yyyy", false);
                }

                rowNumber = rowNumber + phoneWiseSummary.Count + 6;
                var letterWiseSummary = monthlyReportDataSource.EmployeeLetterWiseSummary;
                if (letterWiseSummary != null && letterWiseSummary.Any())

                {
                    productivity_sheet.Cells.ImportCustomObjects((ICollection)letterWiseSummary,
                        new[] { "EmployeeName", "TotalSession", "AverageTotalTime", "AverageHandlingTime", "AverageParkedTime", "AveragePerHour" }, false,
                        rowNumber, 0, letterWiseSummary.Count, true, "dd/mm/yyyy", false);
                }

                rowNumber = rowNumber + letterWiseSummary.Count + 6;
                var emailHandlingSummary = monthlyReportDataSource.EmployeeWiseEmailHandlingData;

                if (emailHandlingSummary != null && emailHandlingSummary.Any())

                {
                    // The email handling table has four columns: handled count and the per-hour
                    // and per-second rates.
                    productivity_sheet.Cells.ImportCustomObjects((ICollection)emailHandlingSummary,
                        new[] { "EmployeeName", "HandledEmailCount", "HandlingPerHour", "HandlingPerSecond" }, false,
                        rowNumber, 0, emailHandlingSummary.Count, true, "dd/mm/yyyy", false);
                }
                // As in the other sections, the cursor moves past this section only when later
                // sections share the sheet.
                if (showSingleSummaryTab == true)
                {
                    rowNumber = rowNumber + emailHandlingSummary.Count + 6;
                }
            }
            catch (Exception exception)
            {
                // The exception is only logged, so callers never see a productivity failure.
                _logger.Error(exception);
            }
        }

    }
}
