/*
 * Builds the quarterly all-sections Excel report. It loads a culture-specific template workbook,
 * fetches the quarterly data once, and has one Place method per section write its tables into
 * either seven separate sheets or a single summary sheet. The result is saved under a unique temp
 * file name. The Place methods share the handler's rowNumber field as a cursor: each imports a
 * list at the cursor with Aspose.Cells ImportCustomObjects, inserting rows so template content
 * below shifts down, then moves the cursor past the data plus a six-row gap. In single-tab mode
 * the cursor carries from one section to the next, so the call order sets the vertical order of
 * the sections. Exceptions inside the two sections shown are logged and do not stop the save.
 */
using Aspose.Cells;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Reports.Entities;
using LetterCount = Dorneno.Kcs.Reports.DataSource.LetterCount;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class AllSectionsExcelReportHandler
    {
        /// <summary>
        /// Returns the path of the saved .xlsx, or an empty string when the data builder returns no
        /// quarterly data, so callers must check for "" before opening the file.
        /// </summary>
        private String GetQuarterlyExcelReport(DateTime startDate, DateTime endDate, string departmentName,
            string clientId, string uiCulture, string reportTitle, string reportSettings, string location, string role, string localGroup, string userRole)
        {
            // Stays empty unless a workbook is actually saved, which is how the caller learns that
            // there is no report.
            String reportFilePath = "";
            // A new GUID per call gives each report its own file in the application temp folder,
            // so concurrent requests do not overwrite each other's output.
            String filePath = Path.Combine(StringFunctions.GetApplicationTempFolderPath(), Guid.NewGuid().ToString() + ".xlsx");

            // Both dates are formatted as day-month-year with dashes and joined by " - "; the time
            // portion is dropped, and this string is passed to every section.
            string dateRange = startDate.ToString("dd-MM-yyyy") + " - " + endDate.ToString("dd-MM-yyyy");

            // Setting the static resource culture first makes the QuarterReport lookup below
            // return the title in the requested UI language; an unrecognised culture name makes
            // the CultureInfo constructor throw before anything is built.
            DataSource.ReportResources.Culture =
                new CultureInfo(uiCulture);

            // This default title is read after ReportResources.Culture is set to the requested
            // culture.
            String reportTypeString = DataSource.ReportResources.QuarterReport;

            // A non-empty title from the caller replaces the localized default; null and "" both
            // keep the default.
            if (!string.IsNullOrEmpty(reportTitle))
            {
                reportTypeString = reportTitle;
            }

            // The settings string is parsed once; its EMAILMETRIC and LETTERMETRIC sections supply
            // the answer lists that the email and letter sections use for their dynamic columns.
            var reportSettingsInfo = new DataSource.ReportSettings(reportSettings);
            var emailAnswers =
                DataSource.EmailHandler.GetEmailAnswers(reportSettingsInfo.SectionSettings["EMAILMETRIC"]);
            var letterAnswers = DataSource.LetterHandler.GetAnswers(reportSettingsInfo.SectionSettings["LETTERMETRIC"]);

            // The culture is assigned again with the same value right before data building, so the
            // builder and the lookups that follow run under the requested culture whatever
            // happened to the static property in between.
            DataSource.ReportResources.Culture =
                new CultureInfo(uiCulture);

            // The builder instance is kept because FetchRawData reuses it after the section sheets
            // are filled.
            DataSource.ReportDataBuilder reportDataBuilder = new DataSource.ReportDataBuilder();
            QuarterlyReportDataSource quarterlyReportDataSource = reportDataBuilder.GetQuarterlyData(startDate,
                endDate, departmentName, reportSettings, location, HandlerSettings.IncludeWeekend, role, localGroup, userRole);

            // With no data source, no workbook is opened and nothing is written, so the method
            // falls through and returns the empty path.
            if (quarterlyReportDataSource != null)
            {
                // The template name embeds the culture in upper case, so "en-gb" loads
                // AllSectionsExcelQuarterly_EN-GB.xlsx from the Templates folder under the
                // application base directory; there is no fallback template and no catch here, so
                // a load failure propagates to the caller.
                Workbook excelWorkBook = new Workbook(String.Concat(AppDomain.CurrentDomain.BaseDirectory,
                    "\\Templates\\AllSectionsExcelQuarterly_" + uiCulture.ToUpperInvariant() + ".xlsx"));

                // The feature flag decides the layout; ShowHideTabs adjusts the template's tabs to
                // match it and returns a count that is handed on to FetchRawData.
                bool showSingleSummaryTab = ReportHelper.GetReportSummaryTabFeature();
                int worksheetsToDelete = ShowHideTabs(excelWorkBook, showSingleSummaryTab);

                Worksheet sheetContact = null;
                Worksheet sheetCallbackNotes = null;
                Worksheet sheetCaseDoc = null;
                Worksheet sheetPhone = null;
                Worksheet sheetEmail = null;
                Worksheet sheetLetter = null;
                Worksheet sheetProductivity = null;

                // In single-tab mode every section variable points at the first sheet, so all
                // sections stack on one sheet and rely on the shared rowNumber cursor to avoid
                // overwriting each other.
                if (showSingleSummaryTab)
                {
                    sheetContact = excelWorkBook.Worksheets[0];
                    sheetCallbackNotes = excelWorkBook.Worksheets[0];
                    sheetCaseDoc = excelWorkBook.Worksheets[0];
                    sheetPhone = excelWorkBook.Worksheets[0];
                    sheetEmail = excelWorkBook.Worksheets[0];
                    sheetLetter = excelWorkBook.Worksheets[0];
                    sheetProductivity = excelWorkBook.Worksheets[0];
                }
                else
                {
                    // In multi-tab mode the template must hold at least seven sheets in this fixed
                    // order, because sections are matched to sheets by index, not by name.
                    sheetContact = excelWorkBook.Worksheets[0];
                    sheetCallbackNotes = excelWorkBook.Worksheets[1];
                    sheetCaseDoc = excelWorkBook.Worksheets[2];
                    sheetPhone = excelWorkBook.Worksheets[3];
                    sheetEmail = excelWorkBook.Worksheets[4];
                    sheetLetter = excelWorkBook.Worksheets[5];
                    sheetProductivity = excelWorkBook.Worksheets[6];
                }

                // Order matters in single-tab mode: each method starts at the row where the
                // previous one left rowNumber, so reordering these calls reorders the sections on
                // the sheet.
                PlaceQuaterlyContacts(sheetContact, reportTypeString, dateRange, departmentName, quarterlyReportDataSource, showSingleSummaryTab);
                PlaceQuaterlyCallbacknote(sheetCallbackNotes, reportTypeString, dateRange, departmentName, quarterlyReportDataSource, showSingleSummaryTab);
                PlaceQuaterlyCasesAndDoc(sheetCaseDoc, reportTypeString, dateRange, departmentName, quarterlyReportDataSource, showSingleSummaryTab);
                PlaceQuaterlyPhone(sheetPhone, reportTypeString, dateRange, departmentName, quarterlyReportDataSource, showSingleSummaryTab);
                PlaceQuaterlyEmail(sheetEmail, reportTypeString, dateRange, departmentName, quarterlyReportDataSource, showSingleSummaryTab, emailAnswers);
                PlaceQuaterlyLetter(sheetLetter, reportTypeString, dateRange, departmentName, quarterlyReportDataSource, showSingleSummaryTab, letterAnswers);
                PlaceQuaterlyProductivity(sheetProductivity, reportTypeString, dateRange, departmentName, quarterlyReportDataSource, showSingleSummaryTab);
                // Raw data is added only after all sections are placed, using the same builder
                // that produced the quarterly data.
                FetchRawData(excelWorkBook, reportDataBuilder, worksheetsToDelete);

                // Making the first sheet active means the saved file opens on it.
                excelWorkBook.Worksheets.ActiveSheetIndex = 0;

                excelWorkBook.Save(filePath, SaveFormat.Xlsx);

                reportFilePath = filePath;
            }

            return reportFilePath;
        }

        /// <summary>
        /// Fills the productivity section from top to bottom: a status-wise table, a channel-wise
        /// table, per-employee email, phone and letter tables, and an email-handling count table,
        /// each starting where the previous one left rowNumber.
        /// </summary>
        private void PlaceQuaterlyProductivity(Worksheet productivity_sheet, string reportTypeString, string dateRangeString, string departmentName, QuarterlyReportDataSource quarterlyReportDataSource, bool showSingleSummaryTab)
        {
            try
            {
                // On its own sheet the section starts importing at zero-based row 5; in single-tab
                // mode the current cursor is used as it stands. Unlike the letter section, no
                // header information is written here in either mode.
                if (!showSingleSummaryTab)
                {
                    this.rowNumber = 5;
                    this.totalCountCellNumber = 15;
                    this.totalCountText = "";
                }
                List<StatusWiseEmployeeSummary> statusWiseProductivity = quarterlyReportDataSource.EmployeeStatusWiseSummary;
                // The property names map in order to columns A to H, so Column1..Column5 land in D
                // to H, whose header cells are filled with status names below.
                List<string> properties = new List<string> { "EmployeeName", "LoginTime", "Unknown", "Column1", "Column2", "Column3", "Column4", "Column5"};

                if (statusWiseProductivity != null && statusWiseProductivity.Any())
                {
                    // ImportCustomObjects writes no header row (false), starts at zero-based row
                    // rowNumber in column A, and inserts rows (true) so template rows below shift
                    // down by the list length instead of being overwritten; the date format
                    // applies to any DateTime values.
                    productivity_sheet.Cells.ImportCustomObjects(statusWiseProductivity, properties.ToArray(), false, rowNumber, 0, statusWiseProductivity.Count, true,
                        "dd/mm/yyyy", false);

                    // Status names from the helper become the headers of the five dynamic columns;
                    // when the list is null or empty, the template's own header text is left in
                    // place.
                    var statusList = Helper.GetStatusList();

                    if (statusList != null && statusList.Any())
                    {
                        int statusCount = statusList.Count;

                        // Each pass handles one dynamic column: column i is labelled with status
                        // i-1 when that many statuses exist, and is otherwise blanked.
                        for (int i = 1; i <= 5; i++)
                        {
                            switch (i)
                            {
                                case 1:
                                {
                                    if (statusCount >= 1)
                                    {
                                        // The A1-style address is one-based, so "D" + rowNumber
                                        // targets the row directly above the first imported row,
                                        // which is the header row; with rowNumber 5, data starts
                                        // on sheet row 6 and the header is D5.
                                        productivity_sheet.Cells["D" + rowNumber.ToString()].PutValue(statusList.ElementAtOrDefault(0).Value);
                                    }
                                    else
                                    {
                                        // With no status for this column, column D is cleared from
                                        // the header row (zero-based rowNumber - 1) through one
                                        // row past the last data row, without shifting other
                                        // cells; with rowNumber 5 and 10 employees this clears
                                        // D5:D16.
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 3, rowNumber + statusWiseProductivity.Count, 3, ShiftType.None);
                                        // The blanked header gets a run of spaces, and each
                                        // dynamic column uses a different length (five down to
                                        // one), so no two blanked headers hold the same value.
                                        productivity_sheet.Cells["D" + rowNumber.ToString()].PutValue("     ");
                                    }
                                    break;
                                }
                                case 2:
                                {
                                    if (statusCount >= 2)
                                    {
                                        productivity_sheet.Cells["E" + rowNumber.ToString()].PutValue(statusList.ElementAtOrDefault(1).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 4, rowNumber + statusWiseProductivity.Count, 4, ShiftType.None);
                                        productivity_sheet.Cells["E" + rowNumber.ToString()].PutValue("    ");
                                    }
                                    break;
                                }
                                case 3:
                                {
                                    if (statusCount >= 3)
                                    {
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue(statusList.ElementAtOrDefault(2).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 5, rowNumber + statusWiseProductivity.Count, 5, ShiftType.None);
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue("   ");
                                    }
                                    break;
                                }
                                case 4:
                                {
                                    if (statusCount >= 4)
                                    {
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue(statusList.ElementAtOrDefault(3).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 6, rowNumber + statusWiseProductivity.Count, 6, ShiftType.None);
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue("  ");
                                    }
                                    break;
                                }
                                case 5:
                                {
                                    if (statusCount >= 5)
                                    {
                                        // H is the last dynamic status column, so statuses beyond
                                        // the fifth are not shown.
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue(statusList.ElementAtOrDefault(4).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 7, rowNumber + statusWiseProductivity.Count, 7, ShiftType.None);
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue(" ");
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }

                // The cursor moves past the imported rows plus a fixed six-row gap to the next
                // table's first data row, for example 5 + 10 employees + 6 = 21; a null or empty
                // list still advances the cursor by six, because the template rows were not
                // shifted.
                rowNumber = rowNumber + (statusWiseProductivity?.Count ?? 0) + 6;
                
                List<ChannelsWiseEmployeeSummary> channelsProductivity = quarterlyReportDataSource.EmployeeChannelWiseSummary;

                // Here Column1..Column5 are the sixth to tenth properties, so the dynamic channel
                // headers are F to J rather than D to H.
                properties = new List<string> { "EmployeeName", "LoginTime", "WorkedTime", "IdleTime", "Productivity", "Column1", "Column2", "Column3", "Column4", "Column5" };

                if (channelsProductivity != null && channelsProductivity.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects(channelsProductivity, properties.ToArray(), false, rowNumber, 0, channelsProductivity.Count, true,
                        "dd/mm/yyyy", false);

                    // Channel names label F to J in the same way that statuses label D to H, with
                    // the same blanking when fewer than five channels exist.
                    var channelList = Helper.GetChannelList();

                    if (channelList != null && channelList.Any())
                    {
                        int channelCount = channelList.Count;

                        for (int i = 1; i <= 5; i++)
                        {
                            switch (i)
                            {
                                case 1:
                                {
                                    if (channelCount >= 1)
                                    {
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue(channelList.ElementAtOrDefault(0).Value);
                                    }
                                    else
                                    {
                                        // Column index 5 is F; it is cleared from the header row
                                        // through one row past the last channel data row.
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 5, rowNumber + channelsProductivity.Count, 5, ShiftType.None);
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue("     ");
                                    }
                                    break;
                                }
                                case 2:
                                {
                                    if (channelCount >= 2)
                                    {
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue(channelList.ElementAtOrDefault(1).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 6, rowNumber + channelsProductivity.Count, 6, ShiftType.None);
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue("    ");
                                    }
                                    break;
                                }
                                case 3:
                                {
                                    if (channelCount >= 3)
                                    {
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue(channelList.ElementAtOrDefault(2).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 7, rowNumber + channelsProductivity.Count, 7, ShiftType.None);
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue("   ");
                                    }
                                    break;
                                }
                                case 4:
                                {
                                    if (channelCount >= 4)
                                    {
                                        productivity_sheet.Cells["I" + rowNumber.ToString()].PutValue(channelList.ElementAtOrDefault(3).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 8, rowNumber + channelsProductivity.Count, 8, ShiftType.None);
                                        productivity_sheet.Cells["I" + rowNumber.ToString()].PutValue("  ");
                                    }
                                    break;
                                }
                                case 5:
                                {
                                    if (channelCount >= 5)
                                    {
                                        // Channels beyond the fifth have no column and are not
                                        // shown.
                                        productivity_sheet.Cells["J" + rowNumber.ToString()].PutValue(channelList.ElementAtOrDefault(4).Value);
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 9, rowNumber + channelsProductivity.Count, 9, ShiftType.None);
                                        productivity_sheet.Cells["J" + rowNumber.ToString()].PutValue(" ");
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }

                rowNumber = rowNumber + (channelsProductivity?.Count ?? 0) + 6;

                List<ChannelWiseEmployeeSummary> emailData = quarterlyReportDataSource.EmployeeEmailWiseSummary;

                if (emailData != null && emailData.Any())
                {
                    // The email, phone and letter tables share one six-column layout (A to F) with
                    // fixed template headers, so no dynamic labelling follows them.
                    productivity_sheet.Cells.ImportCustomObjects(emailData, new String[] { "EmployeeName", "TotalSession", "AverageTotalTime", "AverageHandlingTime", "AverageParkedTime", "AveragePerHour" }
                        , false, rowNumber, 0, emailData.Count, true,
                        "dd/mm/yyyy", false);
                }

                // The same rule as before moves the cursor past the data plus the six-row gap
                // after each per-channel table.
                rowNumber = rowNumber + (emailData?.Count ?? 0) + 6;

                List<ChannelWiseEmployeeSummary> phoneData = quarterlyReportDataSource.EmployeePhoneWiseSummary;

                if (phoneData != null && phoneData.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects(phoneData, new String[] { "EmployeeName", "TotalSession", "AverageTotalTime", "AverageHandlingTime", "AverageParkedTime", "AveragePerHour" }
                        , false, rowNumber, 0, phoneData.Count, true,
                        "dd/mm/yyyy", false);
                }

                rowNumber = rowNumber + (phoneData?.Count ?? 0) + 6;

                List<ChannelWiseEmployeeSummary> letterData = quarterlyReportDataSource.EmployeeLetterWiseSummary;

                if (letterData != null && letterData.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects(letterData, new String[] { "EmployeeName", "TotalSession", "AverageTotalTime", "AverageHandlingTime", "AverageParkedTime", "AveragePerHour" }
                        , false, rowNumber, 0, letterData.Count, true,
                        "dd/mm/yyyy", false);
                }

                rowNumber = rowNumber + (letterData?.Count ?? 0) + 6;

                List<DataSource.EmployeeWiseEmailHandlingSummary> emailHandlingCountData = quarterlyReportDataSource.EmployeeWiseEmailHandlingData;

                if (emailHandlingCountData != null && emailHandlingCountData.Any())
                {
                    // The handling-count table fills four fixed columns, A to D.
                    productivity_sheet.Cells.ImportCustomObjects(emailHandlingCountData, new String[] { "EmployeeName", "HandledEmailCount", "HandlingPerHour", "HandlingPerSecond" }
                        , false, rowNumber, 0, emailHandlingCountData.Count, true,
                        "dd/mm/yyyy", false);
                }

                // The cursor passes this last table only in single-tab mode, where the sheet is
                // shared; on a separate sheet the value is left as it is.
                if (showSingleSummaryTab)
                {
                    this.rowNumber = this.rowNumber + (emailHandlingCountData?.Count ?? 0) + 6;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, leaving this section partly filled, and
                // rowNumber stays wherever the failure happened.
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Fills the letter section with three single-row tables: totals, a contact summary with
        /// answer-driven columns, and a handling summary, each separated by the six-row gap.
        /// </summary>
        private void PlaceQuaterlyLetter(Worksheet letter_sheet, string reportTypeString, string dateRangeString, string departmentName, QuarterlyReportDataSource quarterlyReportDataSource, bool showSingleSummaryTab, List<DataSource.EmailAnswer> letterAnswers)
        {
            try
            {
                // On its own sheet the letter section writes its header block and starts data at
                // zero-based row 8; in single-tab mode it continues from the cursor left by the
                // email section and skips the header.
                if (!showSingleSummaryTab)
                {
                    this.SetHeaderInformation(letter_sheet, reportTypeString, dateRangeString, departmentName);
                    this.rowNumber = 8;
                    this.totalCountCellNumber = 15;
                    this.totalCountText = "";
                }
                LetterCount letterCount = quarterlyReportDataSource.LetterCountForTable;
                // The single totals object is wrapped in a list because ImportCustomObjects takes
                // a collection; the list always holds one element even when that element is null,
                // so Any() is always true and the null check on letterCount is what decides.
                List<LetterCount> letterStatus = new List<LetterCount> { letterCount };


                if (letterCount != null && letterStatus.Any())
                {
                    letter_sheet.Cells.ImportCustomObjects(letterStatus, new String[] { "TotalReceived", "TotalHandled", "TotalPending" }
                        , false, rowNumber, 0, letterStatus.Count, true,
                        "dd/mm/yyyy", false);
                }

                // Because the wrapper list always holds one element, the cursor always advances by
                // seven rows here, for example from 8 to 15, whether or not anything was imported.
                rowNumber = rowNumber + letterStatus.Count + 6;

                LetterContactSummary letterContactSummaryCount = quarterlyReportDataSource.LetterContactSummary;
                List<LetterContactSummary> letterContactWiseTimes = new List<LetterContactSummary> { letterContactSummaryCount};

                // Column1..Column5 follow TotalSession, so they land in columns B to F, the same
                // letters passed to DrawDynamicWorkSheet below.
                var properties = new List<string> { "TotalSession", "Column1",
                    "Column2", "Column3", "Column4", "Column5" };

                if (letterContactSummaryCount != null && letterContactWiseTimes.Any())
                {
                    letter_sheet.Cells.ImportCustomObjects(letterContactWiseTimes, properties.ToArray(), false, rowNumber, 0, letterContactWiseTimes.Count, true,
                        "dd/mm/yyyy", false);

                    // The answer list parsed from the LETTERMETRIC settings drives the dynamic
                    // columns; without answers, the template headers for B to F stay as they are.
                    if (letterAnswers != null && letterAnswers.Any())
                    {
                        // The returned worksheet replaces letter_sheet; the call receives the
                        // one-row count, the starting row and the column letters B to F that hold
                        // the dynamic values.
                        letter_sheet = this.DrawDynamicWorkSheet(letter_sheet, letterAnswers,
                            letterContactWiseTimes.Count, rowNumber, new List<string> { "B", "C", "D", "E", "F" }, 1);
                    }
                }

                rowNumber = rowNumber + letterContactWiseTimes.Count + 6;

                LetterHandlingSummary letterHandlingWiseCount = quarterlyReportDataSource.LetterHandlingSummary;
                List<LetterHandlingSummary> letterHandlingSummary = new List<LetterHandlingSummary> { letterHandlingWiseCount };

                if (letterHandlingWiseCount != null && letterHandlingSummary.Any())
                {
                    // Seven fixed columns, A to G, are filled here, with headers taken from the
                    // template.
                    letter_sheet.Cells.ImportCustomObjects(letterHandlingSummary, new String[] { "TotalSession", "TimeInInbox", "WithInStardard", "OutsideStandard", "HandlingTime", "ParkedTime", "TotalDuration" }
                        , false, rowNumber, 0, letterHandlingSummary.Count, true,
                        "dd/mm/yyyy", false);
                }

                // In single-tab mode the cursor passes this one-row table by seven rows, so the
                // productivity section placed next starts below it.
                if (showSingleSummaryTab)
                {
                    this.rowNumber = this.rowNumber + letterHandlingSummary.Count + 6;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failing letter section still lets the
                // remaining sections and the save run.
                _logger.Error(ex);
            }
        }
    }
}
