/*
 * Builds a multi-section Excel report from a per-culture workbook template and returns either the
 * saved file path or, for web clients, a download ticket id. Create picks a builder by report
 * type; the weekly builder fetches its data once, binds each section writer to a worksheet,
 * appends raw-data tabs and saves a new file under a GUID name in the application temp folder. The
 * section writers share the rowNumber field as a write cursor: on separate tabs each writer resets
 * it, while in single-summary mode all writers hit the first sheet and each continues where the
 * previous one stopped, so their call order fixes the layout. Failures inside a section writer are
 * logged and the report is still saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using System.Globalization;
using Aspose.Cells;
using System.IO;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using System.Drawing;
using log4net;
namespace Dorneno.Kcs.Reports.Native
{
    public partial class AllSectionsExcelReportHandler
    {
        /// <summary>
        /// Reset to 15 whenever a section writer starts on its own tab, together with the rowNumber
        /// cursor and totalCountText.
        /// </summary>
        private int totalCountCellNumber;

        /// <summary>
        /// Returns the report file path, a download ticket id for web clients, or an empty string
        /// when message is null; StartDate and EndDate must both hold values, because .Value on an
        /// empty Nullable&lt;DateTime&gt; throws InvalidOperationException.
        /// </summary>
        public string Create(CreateReportRequest message, string departmentName, string reportTitle, string reportSettings, string location, string role,string localGroup,string userRole)
        {
            string excelFilePath = string.Empty;
            // The Aspose license is applied on every call before any Workbook is opened, so
            // Aspose.Cells does not run in evaluation mode.
            License license = new License();
            license.SetLicense("Aspose.Total.lic");
            if (message != null)
            {
                DateTime initialStartDateTime = message.StartDate.Value;
                DateTime initialEndDateTime = message.EndDate.Value;
                string sessionId = message.SessionId;
                // Assigned before any builder runs, so the requested culture is already in place
                // while the report is built.
                Core.Resources.Resources.CultureLanguageId = message.UICulture;

                switch (message.ReportType)
                {
                    case ReportType.Weekly:
                        excelFilePath = GetWeeklyExcelReport(initialStartDateTime, initialEndDateTime, departmentName, sessionId, message.UICulture, reportTitle, reportSettings, location, role, localGroup, userRole);
                        break;
                    case ReportType.Monthly:
                        excelFilePath = GetMonthlyExcelReport(initialStartDateTime, initialEndDateTime, departmentName, sessionId, message.UICulture, reportTitle, reportSettings, location, role, localGroup, userRole);
                        break;
                    case ReportType.Quarterly:
                        excelFilePath = GetQuarterlyExcelReport(initialStartDateTime, initialEndDateTime, departmentName, sessionId, message.UICulture, reportTitle, reportSettings, location, role, localGroup, userRole);
                        break;
                    case ReportType.Daily:
                        excelFilePath = GetDailyExcelReport(initialStartDateTime, initialEndDateTime, departmentName, sessionId, message.UICulture, reportTitle, reportSettings, location, role, localGroup, userRole);
                        break;
                    // An unlisted report type leaves excelFilePath as an empty string.
                    default:
                        break;
                }

                // For web clients the returned value changes from a filesystem path to the
                // TicketId of a download ticket made from the file, with the file's own directory
                // passed as the third argument.
                if (message.Client == ClientType.Web)
                {
                    excelFilePath = Core.Global.DownloadTicket.CreateFromFile(excelFilePath, sessionId, Path.GetDirectoryName(excelFilePath)).TicketId;
                }
            }
            return excelFilePath;
        }
        /// <summary>
        /// Writes a three-line title (fixed prefix plus report type, date range, department) into
        /// A2 and frames it as one merged, bold, centred block. Any exception is swallowed, so a
        /// failure leaves the sheet without a header but lets the caller carry on.
        /// </summary>
        private void SetHeaderInformation(Worksheet worksheet, string reportTypeString, string dateRangeString, string departmentName)
        {
            try
            {
                string headerText = string.Empty;
                headerText = "Dorneno KlantContact Systeem - " + reportTypeString;
                // Char.ConvertFromUtf32(10) is a line feed; with IsTextWrapped set below, each
                // part shows on its own line inside the merged cell.
                headerText = headerText + Char.ConvertFromUtf32(10) + dateRangeString;
                headerText = headerText + Char.ConvertFromUtf32(10) + departmentName;
                worksheet.Cells["A2"].PutValue(headerText);
                //Apply Style
                Style style = new Style();
                style.IsTextWrapped = true;
                style.Font.IsBold = true;
                style.Font.Name = "Calibri (Body)";
                style.Font.Size = 10;
                style.HorizontalAlignment = TextAlignmentType.Center;

                // All four medium black borders go onto every cell of the range before the merge,
                // so the merged block keeps a full outline.
                style.SetBorder(BorderType.TopBorder, CellBorderType.Medium, Color.Black);
                style.SetBorder(BorderType.RightBorder, CellBorderType.Medium, Color.Black);
                style.SetBorder(BorderType.LeftBorder, CellBorderType.Medium, Color.Black);
                style.SetBorder(BorderType.BottomBorder, CellBorderType.Medium, Color.Black);

                // A2:H4 spans three rows and eight columns, one row for each line of the header
                // text.
                Aspose.Cells.Range rangeHeader = worksheet.Cells.CreateRange("A2", "H4");
                StyleFlag styleFlag = new StyleFlag();
                // StyleFlag.All makes ApplyStyle copy every attribute of the style, not only
                // chosen ones such as font or borders.
                styleFlag.All = true;
                rangeHeader.ApplyStyle(style, styleFlag);
                // Merging after the value is placed keeps the text, because the top-left cell A2
                // is the one whose value survives a merge.
                rangeHeader.Merge();
            }
            catch
            { }

        }

        /// <summary>
        /// Builds the weekly report: computes the output path, localizes the title and date range,
        /// parses the settings for answer lists, fetches the weekly data set, fills each section of
        /// the template, appends raw-data tabs and saves as xlsx.
        /// </summary>
        private string GetWeeklyExcelReport(DateTime startDate, DateTime endDate, string departmentName, string sessionId, string uiCulture, string reportTitle, string reportSettings, string location, string role,string localGroup,string userRole)
        {
            string reportPath = "";
            // A GUID file name keeps concurrent report requests from writing to the same temp
            // file.
            string excelFilePath = Path.Combine(Core.Global.StringFunctions.GetApplicationTempFolderPath(), Guid.NewGuid().ToString() + ".xlsx");
            reportPath = excelFilePath;
            // Always day-month-year with dashes, whatever the UI culture, with the two dates
            // joined by " - ".
            string dateRange = startDate.ToString("dd-MM-yyyy") + " - " + endDate.ToString("dd-MM-yyyy");
            // new CultureInfo throws CultureNotFoundException for an unknown name, so uiCulture
            // must be a valid culture name; the same string, upper-cased, also picks the template,
            // e.g. "nl-NL" opens AllSectionsExcelWeekly_NL-NL.xlsx.
            ReportResources.Culture = new CultureInfo(uiCulture);
            string reportTypeString = ReportResources.WeeklyReport;

            // A non-empty caller title replaces the localized default label in the sheet headers.
            if (!string.IsNullOrEmpty(reportTitle))
            {
                reportTypeString = reportTitle;
            }
            // The settings string is parsed here only for the email and letter answer lists; the
            // data builder below receives the unparsed string.
            ReportSettings reportSettingsAsObject = new ReportSettings(reportSettings);
            // These answers later drive the dynamic answer columns of the email and letter
            // sections.
            List<EmailAnswer> emailAnswers = EmailHandler.GetEmailAnswers(reportSettingsAsObject.SectionSettings["EMAILMETRIC"]);
            List<EmailAnswer> letterAnswers = LetterHandler.GetAnswers(reportSettingsAsObject.SectionSettings["LETTERMETRIC"]);
            //Fetch Dataset

            ReportDataBuilder reportDataBuilder = new ReportDataBuilder();
            // The same builder instance is handed to FetchRawData after the sections are filled,
            // so summary and raw-data tabs come from one builder.
            WeeklyReportDataSource weeklyReportDataSource = reportDataBuilder.GetWeeklyData(startDate, endDate, departmentName, reportSettings, location, HandlerSettings.IncludeWeekend, role,localGroup,userRole);
            // With no data source, no template is opened and nothing is saved.
            if (weeklyReportDataSource != null)
            {
                //Apply Template
                Workbook template = new Workbook(AppDomain.CurrentDomain.BaseDirectory + @"\Templates\" + "AllSectionsExcelWeekly_" + uiCulture.ToUpperInvariant() + ".xlsx");
                //Fill Data to the respective cell - Contact
                bool showSingleSummaryTab = ReportHelper.GetReportSummaryTabFeature();
                // ShowHideTabs adjusts the template's tabs for the chosen summary mode; its result
                // is handed to FetchRawData for the raw-data tabs.
                int tabCounter = ShowHideTabs(template, showSingleSummaryTab);
                Worksheet contact_sheet = null;
                Worksheet callBack_note_sheet = null;
                Worksheet Cases_Document_sheet = null;
                Worksheet phone_sheet = null;
                Worksheet email_sheet = null;
                Worksheet letter_sheet = null;
                Worksheet productivity_sheet = null;

                // In single-summary mode every section variable points at the first worksheet, so
                // all sections stack down one sheet and depend on the shared rowNumber cursor to
                // avoid overwriting each other.
                if (showSingleSummaryTab)
                {
                    contact_sheet = template.Worksheets[0];
                    callBack_note_sheet = template.Worksheets[0];
                    Cases_Document_sheet = template.Worksheets[0];
                    phone_sheet = template.Worksheets[0];
                    email_sheet = template.Worksheets[0];
                    letter_sheet = template.Worksheets[0];
                    productivity_sheet = template.Worksheets[0];
                }
                else
                {
                    // Separate-tab mode binds sections to fixed template positions 0 to 6, so the
                    // template must hold at least seven sheets in this order.
                    contact_sheet = template.Worksheets[0];
                    callBack_note_sheet = template.Worksheets[1];
                    Cases_Document_sheet = template.Worksheets[2];
                    phone_sheet = template.Worksheets[3];
                    email_sheet = template.Worksheets[4];
                    letter_sheet = template.Worksheets[5];
                    productivity_sheet = template.Worksheets[6];
                }

                // In single-summary mode each writer starts at the row where the previous one left
                // rowNumber, so changing this call order changes, and can overlap, the stacked
                // sections.
                PlaceWeeklyContacts(contact_sheet, reportTypeString, dateRange, departmentName, weeklyReportDataSource, showSingleSummaryTab);
                PlaceWeeklyCallbacknote(callBack_note_sheet, reportTypeString, dateRange, departmentName, weeklyReportDataSource, showSingleSummaryTab);
                PlaceWeeklyCasesAndDoc(Cases_Document_sheet, reportTypeString, dateRange, departmentName, weeklyReportDataSource, showSingleSummaryTab);
                PlaceWeeklyPhone(phone_sheet, reportTypeString, dateRange, departmentName, weeklyReportDataSource, showSingleSummaryTab);
                PlaceWeeklyEmail(email_sheet, reportTypeString, dateRange, departmentName, weeklyReportDataSource, showSingleSummaryTab, emailAnswers);
                PlaceWeeklyLetter(letter_sheet, reportTypeString, dateRange, departmentName, weeklyReportDataSource, showSingleSummaryTab,letterAnswers);
                PlaceWeeklyProductivity(productivity_sheet, reportTypeString, dateRange, departmentName, weeklyReportDataSource, showSingleSummaryTab);

                //Raw data tabs begin from here

                FetchRawData(template, reportDataBuilder, tabCounter);

                //Active sheet = first sheet
                template.Worksheets.ActiveSheetIndex = 0;

                //Save the Excel file
                template.Save(excelFilePath, Aspose.Cells.SaveFormat.Xlsx);
                reportPath = excelFilePath;
            }
            return reportPath;
        }

        /// <summary>
        /// Writes the productivity tables: per-employee status summary, per-employee channel
        /// summary, per-agent email, phone and letter summaries, and per-agent email handling, each
        /// imported at the cursor with a six-row gap before the next. Unlike the letter writer, it
        /// writes no header block when it has its own tab.
        /// </summary>
        private void PlaceWeeklyProductivity(Worksheet productivity_sheet,
            string reportTypeString,
            string dateRange,
            string departmentName,
            WeeklyReportDataSource weeklyReportDataSource,
            bool showSingleSummaryTab)
        {
            try
            {
                // On its own tab the cursor starts at zero-based row 5 (Excel row 6); on the
                // shared sheet it continues from the previous section.
                if (!showSingleSummaryTab)
                {
                    this.rowNumber = 5;
                    this.totalCountCellNumber = 15;
                    this.totalCountText = "";
                }
                List<StatusWiseEmployeeSummary> employeeStatusWiseSummary = weeklyReportDataSource.EmployeeStatusWiseSummary;
                // Column1 to Column5 land in columns D to H, after the three fixed properties;
                // their headings come from the status list below.
                List<string> itemsToExport1 = new List<string>() { "EmployeeName", "LoginTime", "Unknown", "Column1", "Column2", "Column3"
                , "Column4", "Column5"};
                if (employeeStatusWiseSummary != null && employeeStatusWiseSummary.Any())
                {                    
                    // ImportCustomObjects takes a zero-based first row, writes no property-name
                    // header (false) and inserts rows (true), so template content below the table
                    // is pushed down instead of overwritten.
                    productivity_sheet.Cells.ImportCustomObjects(employeeStatusWiseSummary, itemsToExport1.ToArray(), false, rowNumber, 0, employeeStatusWiseSummary.Count, true, "dd/mm/yyyy", false);
                    // Each entry of this list supplies the heading of one dynamic column; only the
                    // first five entries are used.
                    var list = Helper.GetStatusList();
                    if (list != null && list.Any())
                    {
                        int count = list.Count();
                        // Handles the five dynamic columns one at a time: an existing status
                        // writes its Value as the column heading, a missing one clears the column.
                        for (int i = 1; i <= 5; ++i)
                        {
                            switch (i)
                            {
                                case 1:
                                    if (count >= 1)
                                    {
                                        // Cells addressed by name are one-based, so "D" +
                                        // rowNumber is the row just above the imported data; with
                                        // rowNumber 5 the data starts at Excel row 6 and the
                                        // heading goes into D5.
                                        productivity_sheet.Cells["D" + rowNumber.ToString()].PutValue(list.ElementAtOrDefault(0).Value);
                                        break;
                                    }
                                    else
                                    {
                                        // Clears column index 3 (D) from the heading row rowNumber
                                        // - 1 down to rowNumber + Count, one row below the last
                                        // data row, with ShiftType.None so neighbouring cells do
                                        // not move. With two statuses and ten employees at row 5,
                                        // columns F, G and H are cleared over zero-based rows 4 to
                                        // 15.
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 3, rowNumber + (employeeStatusWiseSummary.Count + 0), 3, ShiftType.None);
                                        // The cleared heading cell then gets a run of spaces, five
                                        // for D falling to one for H.
                                        productivity_sheet.Cells["D" + rowNumber.ToString()].PutValue("     ");
                                        break;
                                    }
                                case 2:
                                    if (count >= 2)
                                    {
                                        productivity_sheet.Cells["E" + rowNumber.ToString()].PutValue(list.ElementAtOrDefault(1).Value);
                                        break;
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 4, rowNumber + (employeeStatusWiseSummary.Count + 0), 4, ShiftType.None);
                                        productivity_sheet.Cells["E" + rowNumber.ToString()].PutValue("    ");
                                        break;
                                    }
                                case 3:
                                    if (count >= 3)
                                    {
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue(list.ElementAtOrDefault(2).Value);
                                        break;
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 5, rowNumber + (employeeStatusWiseSummary.Count + 0), 5, ShiftType.None);
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue("   ");
                                        break;
                                    }
                                case 4:
                                    if (count >= 4)
                                    {
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue(list.ElementAtOrDefault(3).Value);
                                        break;
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 6, rowNumber + (employeeStatusWiseSummary.Count + 0), 6, ShiftType.None);
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue("  ");
                                        break;
                                    }
                                case 5:
                                    if (count >= 5)
                                    {
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue(list.ElementAtOrDefault(4).Value);
                                        break;
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 7, rowNumber + (employeeStatusWiseSummary.Count + 0), 7, ShiftType.None);
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue(" ");
                                        break;
                                    }
                            }
                        }
                    }
                }
                // The cursor advances only when rows were imported, by the row count plus six to
                // reach the next table; for example 5 + 10 + 6 = 21. With a null or empty list the
                // next table is written at the same row.
                if (employeeStatusWiseSummary != null && employeeStatusWiseSummary.Any())
                {
                    rowNumber = rowNumber + employeeStatusWiseSummary.Count() + 6;
                }

                //------Productivity by different channels--begin
                List<ChannelsWiseEmployeeSummary> employeeChannelWiseSummary = weeklyReportDataSource.EmployeeChannelWiseSummary;
                // Five fixed properties come first here, so the dynamic channel columns Column1 to
                // Column5 land in F to J rather than D to H.
                itemsToExport1 = new List<string>() { "EmployeeName", "LoginTime", "WorkedTime", "IdleTime","Productivity", "Column1", "Column2", "Column3","Column4", "Column5"};
                if (employeeChannelWiseSummary != null && employeeChannelWiseSummary.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects(employeeChannelWiseSummary, itemsToExport1.ToArray(), false, rowNumber, 0, employeeChannelWiseSummary.Count, true, "dd/mm/yyyy", false);
                    // Same heading and clearing rule as the status table, with headings taken from
                    // the channel list.
                    var list = Helper.GetChannelList();
                    if (list != null && list.Any())
                    {
                        int count = list.Count();
                        for (int i = 1; i <= 5; ++i)
                        {
                            switch (i)
                            {
                                case 1:
                                    if (count >= 1)
                                    {
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue(list.ElementAtOrDefault(0).Value);
                                        break;
                                    }
                                    else
                                    {
                                        // Same clearing as the status table, two columns further
                                        // right: index 5 (F) for the first channel through index 9
                                        // (J) for the fifth.
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 5, rowNumber + (employeeChannelWiseSummary.Count + 0), 5, ShiftType.None);
                                        productivity_sheet.Cells["F" + rowNumber.ToString()].PutValue("     ");
                                        break;
                                    }
                                case 2:
                                    if (count >= 2)
                                    {
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue(list.ElementAtOrDefault(1).Value);
                                        break;
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 6, rowNumber + (employeeChannelWiseSummary.Count + 0), 6, ShiftType.None);
                                        productivity_sheet.Cells["G" + rowNumber.ToString()].PutValue("    ");
                                        break;
                                    }
                                case 3:
                                    if (count >= 3)
                                    {
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue(list.ElementAtOrDefault(2).Value);
                                        break;
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 7, rowNumber + (employeeChannelWiseSummary.Count + 0), 7, ShiftType.None);
                                        productivity_sheet.Cells["H" + rowNumber.ToString()].PutValue("   ");
                                        break;
                                    }
                                case 4:
                                    if (count >= 4)
                                    {
                                        productivity_sheet.Cells["I" + rowNumber.ToString()].PutValue(list.ElementAtOrDefault(3).Value);
                                        break;
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 8, rowNumber + (employeeChannelWiseSummary.Count + 0), 8, ShiftType.None);
                                        productivity_sheet.Cells["I" + rowNumber.ToString()].PutValue("  ");
                                        break;
                                    }
                                case 5:
                                    if (count >= 5)
                                    {
                                        productivity_sheet.Cells["J" + rowNumber.ToString()].PutValue(list.ElementAtOrDefault(4).Value);
                                        break;
                                    }
                                    else
                                    {
                                        productivity_sheet.Cells.DeleteRange(rowNumber - 1, 9, rowNumber + (employeeChannelWiseSummary.Count + 0), 9, ShiftType.None);
                                        productivity_sheet.Cells["J" + rowNumber.ToString()].PutValue(" ");
                                        break;
                                    }
                            }
                        }
                    }                    
                }
                if (employeeChannelWiseSummary != null && employeeChannelWiseSummary.Any())
                {
                    rowNumber = rowNumber + employeeChannelWiseSummary.Count() + 6;
                }
                //------Productivity by different channels--end

                //------Email agent wise summary--begin
                List<ChannelWiseEmployeeSummary> employeeEmailWiseSummary = weeklyReportDataSource.EmployeeEmailWiseSummary;
                // The email, phone and letter agent summaries share one six-property layout and
                // the same import-then-advance rule.
                if (employeeEmailWiseSummary != null && employeeEmailWiseSummary.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects(employeeEmailWiseSummary, new string[] { "EmployeeName", "TotalSession", "AverageTotalTime", "AverageHandlingTime", "AverageParkedTime", "AveragePerHour" }, false, rowNumber, 0, employeeEmailWiseSummary.Count, true, "dd/mm/yyyy", false);
                }
                if (employeeEmailWiseSummary != null && employeeEmailWiseSummary.Any())
                {
                    rowNumber = rowNumber + employeeEmailWiseSummary.Count() + 6;
                }
                //------Email agent wise summary --end
                //------Phone agent wise summary--begin
                List<ChannelWiseEmployeeSummary> employeePhoneWiseSummary = weeklyReportDataSource.EmployeePhoneWiseSummary;
                if (employeePhoneWiseSummary != null && employeePhoneWiseSummary.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects(employeePhoneWiseSummary, new string[] { "EmployeeName", "TotalSession", "AverageTotalTime", "AverageHandlingTime", "AverageParkedTime", "AveragePerHour" }, false, rowNumber, 0, employeePhoneWiseSummary.Count, true, "dd/mm/yyyy", false);
                }
                if (employeePhoneWiseSummary != null && employeePhoneWiseSummary.Any())
                {
                    rowNumber = rowNumber + employeePhoneWiseSummary.Count() + 6;
                }
                //------Phone agent wise summary --end
                //------Letter agent wise summary--begin
                List<ChannelWiseEmployeeSummary> employeeLetterWiseSummary = weeklyReportDataSource.EmployeeLetterWiseSummary;
                if (employeeLetterWiseSummary != null && employeeLetterWiseSummary.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects(employeeLetterWiseSummary, new string[] { "EmployeeName", "TotalSession", "AverageTotalTime", "AverageHandlingTime", "AverageParkedTime", "AveragePerHour" }, false, rowNumber, 0, employeeLetterWiseSummary.Count, true, "dd/mm/yyyy", false);
                }
                if (employeeLetterWiseSummary != null && employeeLetterWiseSummary.Any())
                {
                    rowNumber = rowNumber + employeeLetterWiseSummary.Count() + 6;
                }
                //------Letter agent wise summary --end
                //------Email agent email handling--begin
                List<EmployeeWiseEmailHandlingSummary> employeeEmailHandlingSummary = weeklyReportDataSource.EmployeeWiseEmailHandlingData;
                // Email handling rows carry four properties.
                if (employeeEmailHandlingSummary != null && employeeEmailHandlingSummary.Any())
                {
                    productivity_sheet.Cells.ImportCustomObjects(employeeEmailHandlingSummary, new string[] { "EmployeeName", "HandledEmailCount", "HandlingPerHour", "HandlingPerSecond" }, false, rowNumber, 0, employeeEmailHandlingSummary.Count, true, "dd/mm/yyyy", false);
                }
                // Unlike the tables above, this advance happens only in single-summary mode and
                // tests only for null, so an empty list still moves the cursor by six rows.
                if (showSingleSummaryTab && employeeEmailHandlingSummary != null)
                {
                    rowNumber = rowNumber + employeeEmailHandlingSummary.Count() + 6;
                }


            }
            catch (Exception ex)
            {
                // An exception stops the productivity writing at the failing step; rows already
                // imported stay in the sheet and the error is logged, not rethrown, so the report
                // is still saved.
                this._logger.Error((object)ex);
            }
        }


        /// <summary>
        /// Writes the letter tables: totals, the contact summary with its dynamic answer columns,
        /// and the handling summary, with a gap after each. On its own tab it first writes the
        /// merged header block and starts at zero-based row 8, below the A2:H4 header.
        /// </summary>
        private void PlaceWeeklyLetter(Worksheet letter_sheet,
            string reportTypeString,
            string dateRange,
            string departmentName,
            WeeklyReportDataSource weeklyReportDataSource,
            bool showSingleSummaryTab,
            List<EmailAnswer> letterAnswers)
        {
            try
            {
                if (!showSingleSummaryTab)
                {
                    SetHeaderInformation(letter_sheet, reportTypeString, dateRange, departmentName);
                    this.rowNumber = 8;
                    this.totalCountCellNumber = 15;
                    this.totalCountText = "";
                }
                // Each summary object is wrapped in a one-element list because ImportCustomObjects
                // takes a collection; that list is never empty, so the null check on the object
                // itself is the real guard.
                LetterCount letterCountForTable = weeklyReportDataSource.LetterCountForTable;
                List<LetterCount> itemsToExport1 = new List<LetterCount>() { letterCountForTable };
                if (letterCountForTable != null && itemsToExport1.Any())
                {
                    letter_sheet.Cells.ImportCustomObjects(itemsToExport1, new string[] { "TotalReceived", "TotalHandled", "TotalPending" }, false, rowNumber, 0, itemsToExport1.Count, true, "dd/mm/yyyy", false);
                }
                // This advance is unconditional: the wrapper list always counts one, so the cursor
                // moves seven rows even when the totals were null, e.g. 8 to 15, then 15 to 22
                // after the contact summary.
                rowNumber = rowNumber + itemsToExport1.Count() + 6;
                LetterContactSummary letterContactSummary = weeklyReportDataSource.LetterContactSummary;
                List<LetterContactSummary> itemsToExport3 = new List<LetterContactSummary>() { letterContactSummary };
                // TotalSession is followed by the five dynamic answer columns.
                List<string> itemsToExport4 = new List<string>() { "TotalSession", "Column1", "Column2", "Column3"
                , "Column4", "Column5"};
                if (letterContactSummary != null && itemsToExport3.Any())
                {
                    letter_sheet.Cells.ImportCustomObjects(itemsToExport3, itemsToExport4.ToArray(), false, rowNumber, 0, itemsToExport3.Count, true, "dd/mm/yyyy", false);
                    // Answer columns are drawn only when answers exist; DrawDynamicWorkSheet
                    // receives the row count, the cursor and target columns B to F, and the
                    // worksheet it returns replaces letter_sheet for the rest of the method.
                    if (letterAnswers != null && letterAnswers.Any())
                    {
                        letter_sheet = DrawDynamicWorkSheet(letter_sheet, letterAnswers, itemsToExport3.Count, rowNumber, new List<string>() { "B", "C", "D", "E", "F" }, 1);
                    }
                }
                rowNumber = rowNumber + itemsToExport3.Count() + 6;
                LetterHandlingSummary letterHandlingSummary = weeklyReportDataSource.LetterHandlingSummary;
                List<LetterHandlingSummary> itemsToExport2 = new List<LetterHandlingSummary>() { letterHandlingSummary };
                if (letterHandlingSummary != null && itemsToExport2.Any())
                {
                    letter_sheet.Cells.ImportCustomObjects(itemsToExport2, new string[] { "TotalSession", "TimeInInbox", "WithInStardard", "OutsideStandard", "HandlingTime", "ParkedTime", "TotalDuration" }, false, rowNumber, 0, itemsToExport2.Count, true, "dd/mm/yyyy", false);
                }
                // The last advance happens only when sections share one sheet, so a following
                // section there starts below the handling table.
                if (showSingleSummaryTab)
                {
                    rowNumber = rowNumber + itemsToExport2.Count() + 6;
                }
            }
            catch (Exception ex)
            {
                // As in the productivity writer, the error is logged and swallowed, keeping
                // whatever letter rows were already written.
                this._logger.Error((object)ex);
            }
        }

    }
}
