using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using log4net;
using Aspose.Cells;
using Aspose.Cells.Tables;
using Aspose.Cells.Pivot;
using System.Linq;
using System.Drawing;

namespace Dorneno.Kcs.SupportClasses.Aspose
{
    /// <summary>
    /// Apart from the shared logger, each public method works only from its arguments and the local
    /// workbook it opens, so one instance can serve several conversions in turn.
    /// </summary>
    public class ConvertDocumentToExcel
    {
        #region Variables and properties

        /// <summary>
        /// Logger instance
        /// </summary>
        private static ILog logger;

        private Dictionary<string, double> pageWidths = new Dictionary<string, double>();
        private Dictionary<string, double> pageHeights = new Dictionary<string, double>();
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ConvertDocumentToExcel()
        {
            logger = LogManager.GetLogger(typeof(ConvertDocumentToExcel));

            this.pageWidths.Add("A4", 595.275);
            this.pageWidths.Add("A3", 1190.550);
            this.pageWidths.Add("A2", 2381.100);
            this.pageWidths.Add("A1", 4762.200);
            this.pageWidths.Add("A0", 9524.400);

            this.pageWidths.Add("A5", 297.6375);
            this.pageWidths.Add("A6", 148.81875);
            this.pageWidths.Add("A7", 74.409375);

            this.pageWidths.Add("Fit", 300.0);
            this.pageWidths.Add("FitWithTab", 293.0);

            this.pageHeights.Add("A4", 841.89);
            this.pageHeights.Add("A3", 1683.780);
            this.pageHeights.Add("A2", 3367.560);
            this.pageHeights.Add("A1", 6735.120);
            this.pageHeights.Add("A0", 13470.24);

            this.pageHeights.Add("A5", 420.9450);
            this.pageHeights.Add("A6", 210.4725);
            this.pageHeights.Add("A7", 105.23625);

            this.pageHeights.Add("Fit", 841.89);
            this.pageHeights.Add("FitWithTab", 841.89);
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Method to convert and store a format into a specific output format
        /// This method is only intended for the web interface, results can not be mailed using this method
        /// </summary>
        /// <param name="convertDocumentInfo"></param>
        /// <returns></returns>
        public DownloadTicket ConvertToDownloadTicket(ConvertDocumentInfo convertDocumentInfo, Tuple<string, string, string, string, string, string> headerInfoTuple = null)
        {
            // The license is applied on every call and before any Workbook is created, so it is in
            // place whichever entry point runs first in the process.
            new License().SetLicense("Aspose.Total.lic");
            DownloadTicket downloadTicket = null;
            // A null argument does no work: the method logs it and returns null rather than
            // throwing.
            if (convertDocumentInfo != null)
            {
                string tempInputFile = string.Empty;

                // With no input file named, InputString is written to a new temp file named by a
                // fresh GUID plus an extension chosen from InputFormat. That path then replaces
                // InputFileName, so the rest of the method only deals with a file on disk.
                if (string.IsNullOrEmpty(convertDocumentInfo.InputFileName))
                {
                    if(string.IsNullOrEmpty(convertDocumentInfo.InputString))
                    {
                        // Null becomes empty so that WriteAllText below still writes a zero-length
                        // file instead of receiving null.
                        convertDocumentInfo.InputString = "";
                    }

                    string tempPath = StringFunctions.GetApplicationTempFolderPath();
                    string tempFile = System.Guid.NewGuid().ToString();
                    tempInputFile = Path.Combine(tempPath, tempFile);
                    // A format not listed here leaves the GUID path with no extension. The file is
                    // still written and then loaded the same way as the others.
                    switch (convertDocumentInfo.InputFormat)
                    {
                        case DocumentFormat.Doc:
                            tempInputFile = tempInputFile + ".doc";
                            break;
                        case DocumentFormat.Docx:
                            tempInputFile = tempInputFile + ".docx";
                            break;
                        case DocumentFormat.Html:
                            if (convertDocumentInfo.ChangeHtmlStyle)
                            {
                                // Only HTML input gets the replacement stylesheet, and only when
                                // ChangeHtmlStyle is set. ChangeStyle rewrites the string before
                                // it is written to the temp file.
                                convertDocumentInfo.InputString = ChangeStyle(convertDocumentInfo.InputString, convertDocumentInfo.HtmlStyle);
                            }
                            tempInputFile = tempInputFile + ".htm";
                            break;
                        case DocumentFormat.Pdf:
                            tempInputFile = tempInputFile + ".pdf";
                            break;
                        case DocumentFormat.Xps:
                            tempInputFile = tempInputFile + ".xps";
                            break;
                        case DocumentFormat.Txt:
                            tempInputFile = tempInputFile + ".txt";
                            break;
                        default:
                            break;
                    }

                    // This changes the caller's object: InputFileName now names the temp copy.
                    // tempInputFile stays set, so the copy is removed at the end. When a caller
                    // supplies InputFileName, tempInputFile stays empty and their file is never
                    // deleted.
                    File.WriteAllText(tempInputFile, convertDocumentInfo.InputString);
                    convertDocumentInfo.InputFileName = tempInputFile;
                }

                // Reached with either the caller's path or the temp copy. A path that does not
                // exist on disk ends in BusinessException instead of a ticket, unlike the two
                // report methods, which just return null.
                if (!string.IsNullOrEmpty(convertDocumentInfo.InputFileName) && File.Exists(convertDocumentInfo.InputFileName))
                {
                    string tempPath = StringFunctions.GetApplicationTempFolderPath();
                    string tempFile = System.Guid.NewGuid().ToString();
                    // The output name has no extension yet. The OutputFormat switch appends .xlsx
                    // or .xls just before saving.
                    string returnFileName = Path.Combine(tempPath, tempFile);

#pragma warning disable CS0618 // Type or member is obsolete
                    // The input is always parsed as HTML, whatever extension InputFormat gave the
                    // temp file.
                    HtmlLoadOptions loadOptions = new HtmlLoadOptions(LoadFormat.Html);
#pragma warning restore CS0618 // Type or member is obsolete

                    Workbook workbook = new Workbook(convertDocumentInfo.InputFileName, loadOptions);

                    if (convertDocumentInfo.TableData != null && convertDocumentInfo.TableData.Rows.Count > 0)
                    {
                        ImportTableOptions importTableOptions = new ImportTableOptions();
                        importTableOptions.IsFieldNameShown = true;
                        // Field names go in row 0 and data starts at row 1. The list object built
                        // further down and the bold row-0 style both depend on this layout.
                        workbook.Worksheets[0].Cells.ImportData(convertDocumentInfo.TableData, 0, 0, importTableOptions);
                    }

                    // Columns 0 to 15 are fitted to their content first. The fixed SetColumnWidth
                    // calls below come later, so their widths win for the table names they check.
                    workbook.Worksheets[0].AutoFitColumns(0, 15);
                    // Splits the sheet after the first row, with one frozen row and no frozen
                    // columns, so the header row stays visible while scrolling down.
                    workbook.Worksheets[0].FreezePanes(1, 15, 1, 0);
                    
                    Style style = new Style();
                    style.HorizontalAlignment = TextAlignmentType.Left;
                    style.VerticalAlignment = TextAlignmentType.Center;
                    style.IsTextWrapped = true;

                    style.Font.Name = "Calibri (Body)";
                    style.Font.Size = 10;
                    // Applies wrapped 10 point text, left and centred, to the block of 10000 rows
                    // by 15 columns starting at A1 (A1:O10000). Cells outside that block keep the
                    // workbook default style.
                    workbook.Worksheets[0].Cells.CreateRange(0, 0, 10000, 15).SetStyle(style);

                    workbook.Worksheets[0].IsRowColumnHeadersVisible = true;

                    Style specialStyle = new Style();
                    specialStyle.HorizontalAlignment = TextAlignmentType.Left;
                    specialStyle.VerticalAlignment = TextAlignmentType.Left;
                    specialStyle.Font.IsBold = true;
                    specialStyle.Font.Name = "Calibri (Body)";
                    specialStyle.Font.Size = 10;
                    // This is set after the general style so that row 0 (A1:O1) ends up bold. In
                    // the opposite order the 10000-row style would replace the header style.
                    workbook.Worksheets[0].Cells.CreateRange(0, 0, 1, 15).SetStyle(specialStyle);

                    // Gives the header row extra height for its wrapped, bold captions.
                    workbook.Worksheets[0].Cells.SetRowHeight(0, 25.5);

                    // Table names are compared ignoring case, so a DataTable named "tasks" gets
                    // these widths too. A name that matches none of the three checks keeps the
                    // auto-fitted widths.
                    if (convertDocumentInfo.TableData != null && string.Compare(convertDocumentInfo.TableData.TableName, "Tasks", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        workbook.Worksheets[0].Cells.SetColumnWidth(5, 50.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(13, 30.0);
                    }
                    if (convertDocumentInfo.TableData != null && string.Compare(convertDocumentInfo.TableData.TableName, "ContactHistories", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        workbook.Worksheets[0].Cells.SetColumnWidth(9, 30.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(10, 30.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(11, 30.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(12, 30.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(13, 30.0);
                    }
                    if (convertDocumentInfo.TableData != null && string.Compare(convertDocumentInfo.TableData.TableName, "Tickets", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // For Tickets only the first ten columns (A to J) get the fixed width.
                        // Later columns keep their fitted width.
                        workbook.Worksheets[0].Cells.SetColumnWidth(0, 30.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(1, 30.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(2, 30.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(3, 30.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(4, 30.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(5, 30.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(6, 30.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(7, 30.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(8, 30.0);
                        workbook.Worksheets[0].Cells.SetColumnWidth(9, 30.0);
                    }

                    if (convertDocumentInfo.TableData != null && convertDocumentInfo.TableData.Rows.Count > 0)
                    {
                        // The table runs from A1 to row Rows.Count and column Columns.Count - 1,
                        // both zero-based, so it covers the header row plus every data row. For
                        // example, 3 rows and 4 columns give end row 3 and end column 3, which is
                        // the range A1:D4. The final true marks the first row as headers.
                        int templistobjectindex = workbook.Worksheets[0].ListObjects.Add(0, 0, convertDocumentInfo.TableData.Rows.Count, convertDocumentInfo.TableData.Columns.Count - 1, true);
                        ListObject templistobject = workbook.Worksheets[0].ListObjects[templistobjectindex];
                        templistobject.TableStyleType = TableStyleType.TableStyleMedium2;

                        // Called after the table exists. SetHeaderInformation inserts five rows at
                        // the top, which pushes the imported data down five rows so the header
                        // text lands above it and not on top of it. No header is added when
                        // TableData is null or has no rows.
                        SetHeaderInformation(workbook.Worksheets[0], headerInfoTuple);
                    }
                    // Only Xlsx and Xls produce a saved file. Any other OutputFormat leaves
                    // returnFileName without an extension, and nothing is written there before the
                    // ticket is requested.
                    switch (convertDocumentInfo.OutputFormat)
                    {
                        case DocumentFormat.Xlsx:
                            returnFileName = returnFileName + ".xlsx";
                            workbook.Save(returnFileName, SaveFormat.Xlsx);
                            break;
                        case DocumentFormat.Xls:
                            returnFileName = returnFileName + ".xls";
                            workbook.Save(returnFileName, new XlsSaveOptions(SaveFormat.Excel97To2003));
                            break;
                        default:
                            break;
                    }
                    // The ticket is created from the saved path, the session id and that file's
                    // directory. A null result is only logged, and the method returns it as null.
                    downloadTicket = DownloadTicket.CreateFromFile(returnFileName, convertDocumentInfo.SessionId, Path.GetDirectoryName(returnFileName));
                    if (downloadTicket != null)
                    {
                        logger.Debug("Generated download ticket: [" + downloadTicket.TicketId + "]");
                    }
                    else
                    {
                        logger.Debug("Failed to generate download ticket");
                    }

                    // Runs after the ticket has been created. It removes the saved output and, for
                    // string input, the temp input copy. An exception thrown earlier in the method
                    // skips this call, so those files stay in the temp folder.
                    RemoveTemporaryFiles(returnFileName, tempInputFile);
                }
                else
                {
                    // The file doesn't exist there was a functional missing like corrupted file
                    throw new BusinessException("BE15032");
                }
            }
            else
            {
                logger.Debug("ConvertDocumentInfo object is null");
            }

            return downloadTicket;
        }

        /// <summary>
        /// Method to process sales report document
        /// </summary>
        /// <param name="convertDocumentInfo"></param>
        /// <param name="listOfObject"></param>
        /// <returns></returns>
        public DownloadTicket ProcessReportDocument(ConvertDocumentInfo convertDocumentInfo, Dictionary<int, CustomObjects> listOfObject, CustomObjects customObject, string reportType = "")
        {
            // As in ConvertToDownloadTicket, the license is applied before the workbook is opened.
            new License().SetLicense("Aspose.Total.lic");
            DownloadTicket downloadTicket = null;
            // A null convertDocumentInfo, or an InputFileName that is empty or names no existing
            // file, returns null without any exception or log entry.
            if (convertDocumentInfo != null)
            {
                // This is never assigned in this method, so RemoveTemporaryFiles deletes only the
                // output and the input workbook is left in place.
                string tempInputFile = string.Empty;
                if (!string.IsNullOrEmpty(convertDocumentInfo.InputFileName) && File.Exists(convertDocumentInfo.InputFileName))
                {
                    // Contains is ordinal and case-sensitive. "custom" or "weekly-custom" selects
                    // the custom layout, "Custom" does not, and an empty reportType selects the
                    // summary reports.
                    bool isCustomReport = (!string.IsNullOrEmpty(reportType)) && reportType.Contains("custom");


                    string tempPath = StringFunctions.GetApplicationTempFolderPath();
                    string tempFile = System.Guid.NewGuid().ToString();
                    string returnFileName = Path.Combine(tempPath, tempFile);


                    LoadOptions loadOptions = new LoadOptions(LoadFormat.Xlsx);
                    // The input must be xlsx. Its sheets, formulas and header rows are filled in
                    // place rather than created here.
                    Workbook workbook = new Workbook(convertDocumentInfo.InputFileName, loadOptions);

                    if (listOfObject != null && listOfObject.Count > 0)
                    {
                        // Each key is a worksheet index into the loaded workbook, and the
                        // CustomObjects under it says where and how to import that sheet's list.
                        // Entries whose list is null or empty leave their sheet untouched.
                        foreach (int sheetNumber in listOfObject.Keys)
                        {
                            CustomObjects customObjects = listOfObject[sheetNumber];
                            if (customObjects != null && customObjects.List != null && customObjects.List.Count > 0)
                            {
                                // On formula sheets the formulas are read from the first data row
                                // before importing. The import inserts rows, and the formulas must
                                // then be spread over every new row.
                                if (customObjects.IsCalculateFormula)
                                {
                                    // currentRow is FirstRow, the row that holds the formulas.
                                    // Only the last TotalFormulaRows columns are scanned: with
                                    // TotalColmuns 24 and TotalFormulaRows 4, the loop reads
                                    // columns 20 to 23 of that row.
                                    int currentRow = customObjects.FirstRow;
                                    string formulaName = "";
                                    Dictionary<int, string> dict = new Dictionary<int, string>();

                                    //Optimization for to set formual in each row
                                    for (int i = (customObjects.TotalColmuns - customObjects.TotalFormulaRows); i < customObjects.TotalColmuns; i++)
                                    {
                                        formulaName = "";
                                        // Cells without a formula, or with an empty formula
                                        // string, are left out of dict, so only real formula
                                        // columns are copied down later.
                                        if (workbook.Worksheets[sheetNumber].Cells[currentRow, i].IsFormula)
                                        {
                                            formulaName = workbook.Worksheets[sheetNumber].Cells[currentRow, i].Formula;
                                        }
                                        if (!string.IsNullOrEmpty(formulaName))
                                        {
                                            // The key is the column index. Each column is visited
                                            // once, so Add never meets a duplicate key here.
                                            dict.Add(i, formulaName);
                                        }
                                    }

                                    // Imports List.Count objects at FirstRow and FirstColumn with
                                    // insertRows set to true. Existing rows from FirstRow down,
                                    // including the formula row, move down by List.Count. No date
                                    // format is given and strings are not converted to numbers.
                                    workbook.Worksheets[sheetNumber].Cells.ImportCustomObjects((System.Collections.ICollection)customObjects.List, customObjects.PropertyName, customObjects.IsPropertyNameShown, customObjects.FirstRow, customObjects.FirstColumn, customObjects.List.Count, true, "", false);

                                    // Removes the formula row after it has been pushed down. The
                                    // index List.Count + 1 is where that row lands when FirstRow
                                    // is 1: with 5 objects, data fills rows 1 to 5 and the old row
                                    // moves to row 6.
                                    workbook.Worksheets[sheetNumber].Cells.DeleteRow(customObjects.List.Count + 1);

                                    // Each saved formula is written at the first data row and
                                    // shared down List.Count rows in its single column. Relative
                                    // references shift per row, so each row's formula refers to
                                    // its own row.
                                    foreach (KeyValuePair<int, string> entry in dict)
                                    {

                                        // Set the shared function in a range
                                        workbook.Worksheets[sheetNumber].Cells[currentRow, entry.Key].SetSharedFormula(entry.Value, customObjects.List.Count, 1);

                                    }

                                    // Both report builders read the rows just imported, through
                                    // ranges sized by CustomObjects. The summary layout expects at
                                    // least eight sheets, with raw data on sheet 7. The custom
                                    // layout uses sheets 0, 1, 3 and 4.
                                    if (!isCustomReport)
                                    {
                                        CreateSummaryReports(workbook, sheetNumber, customObjects);
                                    }
                                    else
                                    {
                                        // The roles swap here. The method-level customObject
                                        // becomes the summary list shown on sheet 0, and this
                                        // sheet's customObjects becomes the raw-data description
                                        // passed on to CreateReport6.
                                        CreateCustomReport(workbook, customObject, customObjects);
                                    }

                                }
                                else
                                {
                                    // Sheets without formulas get a plain import with the same
                                    // settings: no formula copy, no row deletion and no pivot
                                    // tables.
                                    workbook.Worksheets[sheetNumber].Cells.ImportCustomObjects((System.Collections.ICollection)customObjects.List, customObjects.PropertyName, customObjects.IsPropertyNameShown, customObjects.FirstRow, customObjects.FirstColumn, customObjects.List.Count, true, "", false); //ported to v8.5.0
                                }
                            }
                        }
                    }

                    // Same save rule as ConvertToDownloadTicket: only Xlsx and Xls write a file.
                    switch (convertDocumentInfo.OutputFormat)
                    {
                        case DocumentFormat.Xlsx:
                            returnFileName = returnFileName + ".xlsx";
                            workbook.Save(returnFileName, SaveFormat.Xlsx);
                            break;
                        case DocumentFormat.Xls:
                            returnFileName = returnFileName + ".xls";
                            workbook.Save(returnFileName, new XlsSaveOptions(SaveFormat.Excel97To2003));
                            break;
                        default:
                            break;
                    }
                    // The ticket is requested even if no file was saved, and a null ticket is only
                    // logged.
                    downloadTicket = DownloadTicket.CreateFromFile(returnFileName, convertDocumentInfo.SessionId, Path.GetDirectoryName(returnFileName));
                    if (downloadTicket != null)
                    {
                        logger.Debug("Generated download ticket: [" + downloadTicket.TicketId + "]");
                    }
                    else
                    {
                        logger.Debug("Failed to generate download ticket");
                    }

                    RemoveTemporaryFiles(returnFileName, tempInputFile);
                }
            }

            return downloadTicket;
        }

        /// <summary>
        /// Method to process sales report document
        /// </summary>
        /// <param name="convertDocumentInfo"></param>
        /// <param name="customObject"></param>
        /// <param name="exportContactFields"></param>
        /// <param name="reportType"></param>
        /// <returns></returns>
        public DownloadTicket ProcessExcelReportDocument(ConvertDocumentInfo convertDocumentInfo, CustomObjects customObject, Dictionary<string, int> exportContactFields, string reportType = "")
        {
            new License().SetLicense("Aspose.Total.lic");
            DownloadTicket downloadTicket = null;
            if (convertDocumentInfo != null)
            {
                string tempInputFile = string.Empty;
                if (!string.IsNullOrEmpty(convertDocumentInfo.InputFileName) && File.Exists(convertDocumentInfo.InputFileName))
                {
                    string tempPath = StringFunctions.GetApplicationTempFolderPath();
                    string tempFile = System.Guid.NewGuid().ToString();
                    string returnFileName = Path.Combine(tempPath, tempFile);


                    LoadOptions loadOptions = new LoadOptions(LoadFormat.Xlsx);
                    Workbook workbook = new Workbook(convertDocumentInfo.InputFileName, loadOptions);

                    // i counts the columns already deleted. Each DeleteColumn moves every column
                    // to its right one place left, so later original indexes must be reduced by i.
                    int i = 0;

                    // j moves every index one column to the right when the input path contains
                    // "ContactExcel_Phone" anywhere (ordinal, case-sensitive search). Otherwise
                    // the offset is 0.
                    int j = (convertDocumentInfo.InputFileName.IndexOf("ContactExcel_Phone") == -1) ? 0 : 1;

                    // exportContactFields must not be null. Its values are original column indexes
                    // and must come out in ascending order for the i correction to hold. For
                    // example, values 2 and 5 with j 0 first delete column 2, then 5 + 0 - 1 = 4,
                    // which is where original column 5 now sits.
                    foreach (KeyValuePair<string, int> entry in exportContactFields)
                    {
                        // The false argument tells the library not to update references that point
                        // at the deleted column.
                        workbook.Worksheets[0].Cells.DeleteColumn(entry.Value + j - i, false);
                        i++;
                    }

                    // Data is imported after the deletions, so FirstColumn and PropertyName must
                    // describe the sheet with those columns already removed. An empty or null list
                    // leaves the sheet as the deletions left it.
                    if (customObject != null && customObject.List != null && customObject.List.Count > 0)
                    {
                        // Note: The format of timestamps that end up in the output document depends on the current UI, so we will always use this particular format
                        workbook.Worksheets[0].Cells.ImportCustomObjects((System.Collections.ICollection)customObject.List, customObject.PropertyName, customObject.IsPropertyNameShown, customObject.FirstRow, customObject.FirstColumn, customObject.List.Count, true, "dd/mm/yyyy hh:mm:ss", false);  //ported to v8.5.0                  
                    }

                    switch (convertDocumentInfo.OutputFormat)
                    {
                        case DocumentFormat.Xlsx:
                            returnFileName = returnFileName + ".xlsx";
                            workbook.Save(returnFileName, SaveFormat.Xlsx);
                            break;
                        case DocumentFormat.Xls:
                            returnFileName = returnFileName + ".xls";
                            workbook.Save(returnFileName, new XlsSaveOptions(SaveFormat.Excel97To2003));
                            break;
                        default:
                            break;
                    }
                    downloadTicket = DownloadTicket.CreateFromFile(returnFileName, convertDocumentInfo.SessionId, Path.GetDirectoryName(returnFileName));
                    if (downloadTicket != null)
                    {
                        logger.Debug("Generated download ticket: [" + downloadTicket.TicketId + "]");
                    }
                    else
                    {
                        logger.Debug("Failed to generate download ticket");
                    }

                    // tempInputFile is never assigned in this method, so only the saved output is
                    // deleted.
                    RemoveTemporaryFiles(returnFileName, tempInputFile);
                }
            }

            return downloadTicket;
        }
        /// <summary>
        /// Get MappedOrg from Uploaded file sheet1
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>Dictionary<string,string>NewOrgId,MapedId</returns>
        public Dictionary<string, string> GetMappedOrganizationIds(string filePath)
        {
            Dictionary<string, string> mappedOrgIds = new Dictionary<string, string>();
            // The license only has to precede the Workbook constructor, which is the first library
            // call here.
            new License().SetLicense("Aspose.Total.lic");
            Workbook workbook = new Workbook(filePath);
            Worksheet workSheet = workbook.Worksheets[0];
            Cells cells = workSheet.Cells;
            int colIdIndex = CellsHelper.ColumnNameToIndex("A");
            int colMappedIdIndex = CellsHelper.ColumnNameToIndex("I");
            int rowLength = workSheet.Cells.GetLastDataRow(colIdIndex);
            for (int row = 1; row <= rowLength; row++)
            {
                // Rows where either cell has no value are skipped. For a repeated column A value
                // the first row wins: later duplicates fail the ContainsKey check instead of
                // throwing on Add.
                if (cells[row, colIdIndex] != null && cells[row, colMappedIdIndex] != null && cells[row, colIdIndex].Value != null && cells[row, colMappedIdIndex].Value != null && !mappedOrgIds.ContainsKey(cells[row, colIdIndex].Value.ToString()))
                {
                    mappedOrgIds.Add(cells[row, colIdIndex].Value.ToString(), cells[row, colMappedIdIndex].Value.ToString());
                }
            }
            return mappedOrgIds;
        }

        /// <summary>
        /// Get MappedPerson from Uploaded file sheet1
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>Dictionary<string,string>NewPerson,MapedId</returns>
        public Dictionary<string, string> GetMappedPersonIds(string filePath)
        {
            Dictionary<string, string> mappedPersonIds = new Dictionary<string, string>();
            new License().SetLicense("Aspose.Total.lic");
            Workbook workbook = new Workbook(filePath);
            Worksheet workSheet = workbook.Worksheets[0];
            Cells cells = workSheet.Cells;
            int colIdIndex = CellsHelper.ColumnNameToIndex("A");
            int colMappedIdIndex = CellsHelper.ColumnNameToIndex("I");
            int rowLength = workSheet.Cells.GetLastDataRow(colIdIndex);
            for (int row = 1; row <= rowLength; row++)
            {
                if (cells[row, colIdIndex] != null && cells[row, colMappedIdIndex] != null && cells[row, colIdIndex].Value != null && cells[row, colMappedIdIndex].Value != null && !mappedPersonIds.ContainsKey(cells[row, colIdIndex].Value.ToString()))
                {
                    mappedPersonIds.Add(cells[row, colIdIndex].Value.ToString(), cells[row, colMappedIdIndex].Value.ToString());
                }
            }
            return mappedPersonIds;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Builds the fixed summary layout. Report1 to Report5 fill sheets 0 to 4 and Report6 fills
        /// sheet 6, all with pivot tables over the raw rows on sheet 7. Each builder writes to its
        /// own sheet, and each one gets the same CustomObjects to size its source range.
        /// </summary>
        private void CreateSummaryReports(Workbook workbook, int sheetNumber, CustomObjects customObjects)
        {
            CreateReport1(workbook, customObjects);
            CreateReport2(workbook, customObjects);
            CreateReport3(workbook, customObjects);
            CreateReport4(workbook, customObjects);
            CreateReport5(workbook, customObjects);
            // Passing false makes CreateReport6 use sheets 6 and 7 instead of the custom pair,
            // sheets 3 and 4.
            CreateReport6(workbook, customObjects, false);
        }

        /// <summary>
        /// Creates a bold style from the workbook. It is used for section titles and is also passed
        /// to ApplyTableProperties for the pivot table's first cell.
        /// </summary>
        private static Style CreateTitleHeaderStyle(Workbook workbook)
        {
            Style style = workbook.CreateStyle();
            style.Font.IsBold = true;
            return style;
        }

        /// <summary>
        /// Bold red style that marks the one-line notice written when CreateSummary is false or the
        /// list is empty.
        /// </summary>
        private static Style CreateNoRecordHeaderStyle(Workbook workbook)
        {
            Style style = workbook.CreateStyle();
            style.Font.IsBold = true;
            style.Font.Color = Color.Red;
            return style;
        }

        /// <summary>
        /// Shared finishing step for every pivot table in this class. A null table is ignored and
        /// nothing is set.
        /// </summary>
        private static void ApplyTableProperties(PivotTable pivotTable, string rowHeaderCaption, Style style, bool isApplyColumnSorting = false, bool isApplyRowSorting = false)
        {
            if (pivotTable != null)
            {
                // Turns on grand totals for both rows and columns, labelled through
                // GrandTotalName. Empty rows are hidden, and auto-format is off so that the fixed
                // Light20 style applies.
                pivotTable.RowGrand = true;
                pivotTable.ColumnGrand = true;
                pivotTable.PageFieldOrder = PrintOrderType.DownThenOver;
                pivotTable.CustomListSort = true;
                pivotTable.ShowMemberPropertyTips = true;
                pivotTable.IsAutoFormat = false;
                pivotTable.RowHeaderCaption = rowHeaderCaption;
                pivotTable.ShowEmptyRow = false;
                // Formats the cell in column 0 of the table's first row with the given style.
                // Callers pass their bold title style.
                pivotTable.Format(pivotTable.TableRange1.StartRow, 0, style);
                // A caller that wants a different look must set PivotTableStyleType after this
                // call, as CreateCustomReport does, or this assignment replaces it.
                pivotTable.PivotTableStyleType = PivotTableStyleType.PivotTableStyleLight20;
                pivotTable.GrandTotalName = "Totaal";

                // Most callers pass IsQuarterReportType ? false : true here, so column fields
                // auto-sort only for non-quarter reports. Row sorting is requested by name where a
                // table needs it.
                if (isApplyColumnSorting && pivotTable.ColumnFields != null && pivotTable.ColumnFields.Count > 0)
                {
                    PivotFieldCollection colFields = pivotTable.ColumnFields;
                    for (int i = 0; i < colFields.Count; i++)
                    {
                        colFields[i].IsAutoSort = true;
                    }
                }

                if (isApplyRowSorting && pivotTable.RowFields != null && pivotTable.RowFields.Count > 0)
                {
                    PivotFieldCollection colFields = pivotTable.RowFields;
                    for (int i = 0; i < colFields.Count; i++)
                    {
                        colFields[i].IsAutoSort = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the mailbox pivot tables. isCustomReport picks the sheet pair: raw data on sheet
        /// 4 and output on sheet 3 for the custom layout, or sheets 7 and 6 otherwise. Three tables
        /// are always built, and two more only when CreateSummary is set.
        /// </summary>
        private static void CreateReport6(Workbook workbook, CustomObjects customObjects, bool isCustomReport)
        {
            int startRow = 0;
            Worksheet rawDataWorkSheet = isCustomReport ? workbook.Worksheets[4] : workbook.Worksheets[7];
            ListObjectCollection rawDataWorksheetTableObjects = rawDataWorkSheet.ListObjects;
            Worksheet sheetObject = isCustomReport ? workbook.Worksheets[3] : workbook.Worksheets[6];
            PivotTableCollection pivotTables = sheetObject.PivotTables;
            // The source range starts one row above FirstRow so that it includes the header row,
            // and it spans List.Count + 1 rows by TotalColmuns columns. For example, FirstRow 1,
            // 50 objects and 24 columns give rows 0 to 50 and columns 0 to 23. Field numbers such
            // as 13 or 22 below are column positions within this range.
            Range callBackNoteRange = rawDataWorkSheet.Cells.CreateRange(customObjects.FirstRow - 1, 0, customObjects.List.Count + 1, customObjects.TotalColmuns);
            Style headerStyle = CreateTitleHeaderStyle(workbook);

            // Each section puts a bold title at startRow and its pivot table three rows lower. The
            // next title goes three rows past the table's last row-range row, so the spacing
            // follows how large each table turns out to be.
            sheetObject.Cells[startRow, 0].PutValue("Aantal gecreëerde, open en afgehandelde per mailbox in " + customObjects.SummaryTitle);
            sheetObject.Cells[startRow, 0].SetStyle(headerStyle);
            startRow = startRow + 3;
            int index4 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
            PivotTable pivotTable4 = pivotTables[index4];
            pivotTable4.AddFieldToArea(PivotFieldType.Row, 13);
            pivotTable4.AddFieldToArea(PivotFieldType.Page, 14);
            pivotTable4.AddFieldToArea(PivotFieldType.Data, 20);
            pivotTable4.DataFields[0].Function = ConsolidationFunction.Sum;
            pivotTable4.DataFields[0].DisplayName = "Totaal gecreerd";
            pivotTable4.AddFieldToArea(PivotFieldType.Data, 22);
            pivotTable4.DataFields[1].Function = ConsolidationFunction.Sum;
            pivotTable4.DataFields[1].DisplayName = "Totaal open";
            pivotTable4.AddFieldToArea(PivotFieldType.Data, 21);
            pivotTable4.DataFields[2].Function = ConsolidationFunction.Sum;
            pivotTable4.DataFields[2].DisplayName = "Totaal afgehandeld";
            // The three data fields produce a values header. Moving pivotTable4.DataField to the
            // column area lays the created, open and handled totals out side by side as columns.
            pivotTable4.AddFieldToArea(PivotFieldType.Column, pivotTable4.DataField);
            ApplyTableProperties(pivotTable4, "Mailbox", headerStyle, customObjects.IsQuarterReportType ? false : true);
            // Hides the first row of the table body and the first row of the whole table including
            // its page filter, so those rows do not show in the output.
            sheetObject.Cells.HideRow(pivotTable4.TableRange1.StartRow);
            sheetObject.Cells.HideRow(pivotTable4.TableRange2.StartRow);
            // The filter is applied after the page field has been added, because it looks the
            // field up by name among the page fields. The refresh inside it applies the selection.
            setFilterOptionByString(pivotTable4, "Toegewezen Type", "Mailbox");

            startRow = pivotTable4.RowRange.EndRow + 3;
            sheetObject.Cells[startRow, 0].PutValue("Aantal gecreëerde terugbelnotities per mailbox in " + customObjects.SummaryTitle);
            sheetObject.Cells[startRow, 0].SetStyle(headerStyle);
            startRow = startRow + 3;
            int index7 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
            PivotTable pivotTable7 = pivotTables[index7];
            pivotTable7.AddFieldToArea(PivotFieldType.Row, 13);
            pivotTable7.AddFieldToArea(PivotFieldType.Column, 5);
            pivotTable7.AddFieldToArea(PivotFieldType.Data, 0);
            pivotTable7.AddFieldToArea(PivotFieldType.Page, 14);
            // Only row sorting is requested, so the column fields of this table keep their order.
            ApplyTableProperties(pivotTable7, "Mailbox", headerStyle, isApplyRowSorting: true);
            sheetObject.Cells.HideRow(pivotTable7.TableRange1.StartRow);
            sheetObject.Cells.HideRow(pivotTable7.TableRange2.StartRow);
            setFilterOptionByString(pivotTable7, "Toegewezen Type", "Mailbox");

            startRow = pivotTable7.RowRange.EndRow + 3;
            sheetObject.Cells[startRow, 0].PutValue("Aantal open en terugbelnotities per mailbox in " + customObjects.SummaryTitle);
            sheetObject.Cells[startRow, 0].SetStyle(headerStyle);
            startRow = startRow + 3;
            int openIndex = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
            PivotTable openPivotTable = pivotTables[openIndex];
            openPivotTable.AddFieldToArea(PivotFieldType.Row, 13);
            openPivotTable.AddFieldToArea(PivotFieldType.Column, 5);
            openPivotTable.AddFieldToArea(PivotFieldType.Data, 22);
            openPivotTable.AddFieldToArea(PivotFieldType.Page, 14);
            ApplyTableProperties(openPivotTable, "Mailbox", headerStyle, isApplyRowSorting: true);
            sheetObject.Cells.HideRow(openPivotTable.TableRange1.StartRow);
            sheetObject.Cells.HideRow(openPivotTable.TableRange2.StartRow);
            setFilterOptionByString(openPivotTable, "Toegewezen Type", "Mailbox");

            // Without CreateSummary the two handled-based tables are skipped, and a red notice
            // takes their place.
            if (customObjects.CreateSummary)
            {
                startRow = openPivotTable.RowRange.EndRow + 3;
                sheetObject.Cells[startRow, 0].PutValue("Aantal afgehandelde terugbelnotities per mailbox in " + customObjects.SummaryTitle);
                sheetObject.Cells[startRow, 0].SetStyle(headerStyle);
                // This table carries two page fields and has three header rows hidden instead of
                // two. The gap under its title is four rows rather than three.
                startRow = startRow + 4;
                int index5 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
                PivotTable pivotTable5 = pivotTables[index5];
                pivotTable5.AddFieldToArea(PivotFieldType.Row, 13);
                pivotTable5.AddFieldToArea(PivotFieldType.Row, 8);
                pivotTable5.AddFieldToArea(PivotFieldType.Column, 5);
                pivotTable5.AddFieldToArea(PivotFieldType.Data, 0);
                pivotTable5.AddFieldToArea(PivotFieldType.Page, 6);
                pivotTable5.AddFieldToArea(PivotFieldType.Page, 14);

                sheetObject.Cells.HideRow(pivotTable5.TableRange1.StartRow);
                sheetObject.Cells.HideRow(pivotTable5.TableRange2.StartRow);
                sheetObject.Cells.HideRow(pivotTable5.TableRange2.StartRow + 1);

                ApplyTableProperties(pivotTable5, "Mailbox", headerStyle, isApplyRowSorting: true);
                // Two page filters are applied in turn, each refreshing the table: Status is
                // narrowed to Handled, then Toegewezen Type to Mailbox.
                setFilterOptionByString(pivotTable5, "Status", "Handled");
                setFilterOptionByString(pivotTable5, "Toegewezen Type", "Mailbox");

                startRow = pivotTable5.RowRange.EndRow + 3;
                sheetObject.Cells[startRow, 0].PutValue(
                    string.Format("Percentage terugbelnotities dat is afgehandeld binnen servicenorm van {0} werkdagen in {1}",
                                     customObjects.CallbackNoteAverageHandlingTime, customObjects.SummaryTitle + " PER TEAM"));
                sheetObject.Cells[startRow, 0].SetStyle(headerStyle);
                startRow = startRow + 4;
                int index6 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
                PivotTable pivotTable6 = pivotTables[index6];
                // Errors from the calculated field, such as a division by zero, show as an empty
                // string instead of an error value.
                pivotTable6.DisplayErrorString = true;
                pivotTable6.ErrorString = "";
                pivotTable6.AddFieldToArea(PivotFieldType.Row, 13);
                pivotTable6.AddFieldToArea(PivotFieldType.Row, 8);
                pivotTable6.AddFieldToArea(PivotFieldType.Row, 5);
                pivotTable6.AddFieldToArea(PivotFieldType.Data, 21);
                pivotTable6.DataFields[0].Function = ConsolidationFunction.Count;
                pivotTable6.DataFields[0].DisplayName = "Totaal afgehandeld";
                pivotTable6.AddFieldToArea(PivotFieldType.Data, 19);
                pivotTable6.DataFields[1].Function = ConsolidationFunction.Sum;
                pivotTable6.DataFields[1].DisplayName = "Binnen norm";
                // RowFields[3] here is the data-field header created by adding two data fields.
                // Moving it to the columns shows both measures across. This relies on exactly
                // four row entries, three of them real fields.
                pivotTable6.ColumnFields.Add(pivotTable6.RowFields[3]);
                string dataField1 = pivotTable6.DataFields[1].Name;
                // The calculated field multiplies the summed within-norm field by 100 and divides
                // by the field named in the formula. The name is read from DataFields[1] after
                // that field was added, so it matches the name the pivot table assigned.
                pivotTable6.AddCalculatedField("CalculateDepartmentWiseServiceHrs", "=SUM('" + dataField1 + "')*100/Optelling", true);
                // The calculated field becomes DataFields[2], the third data field, so its display
                // name and two-decimal format are set through that index.
                pivotTable6.DataFields[2].DisplayName = "Percentage(%)";
                pivotTable6.DataFields[2].Number = 1;
                pivotTable6.DataFields[2].NumberFormat = "0.00";
                pivotTable6.AddFieldToArea(PivotFieldType.Page, 6);
                pivotTable6.AddFieldToArea(PivotFieldType.Page, 14);
                sheetObject.Cells.HideRow(pivotTable6.TableRange1.StartRow);
                sheetObject.Cells.HideRow(pivotTable6.TableRange2.StartRow);
                sheetObject.Cells.HideRow(pivotTable6.TableRange2.StartRow + 1);

                ApplyTableProperties(pivotTable6, "Mailbox", headerStyle, isApplyRowSorting: true);
                setFilterOptionByString(pivotTable6, "Status", "Handled");
                setFilterOptionByString(pivotTable6, "Toegewezen Type", "Mailbox");

                // Only columns 0 to 2 are fitted, and only when the summary tables were built.
                sheetObject.AutoFitColumns(0, 2);
            }
            else
            {
                Style noRecordFoundStyle = CreateNoRecordHeaderStyle(workbook);
                // The red no-data line goes 2 rows under the last table built above. The summary
                // tables are never built in this branch.
                startRow = openPivotTable.RowRange.EndRow + 2;
                sheetObject.Cells[startRow, 0].PutValue("Geen terugbelnotities afgehandeld per lokale groep in " + customObjects.SummaryTitle);
                sheetObject.Cells[startRow, 0].SetStyle(noRecordFoundStyle);
            }
        }

        /// <summary>
        /// Builds the local-group tables on sheet 4 from the raw rows on sheet 7, using the same
        /// range rule as CreateReport6. The created-count table is always built and filtered on
        /// "Binnen de tijdspanne" = TRUE. Two handled-based tables follow only when CreateSummary
        /// is set.
        /// </summary>
        private static void CreateReport5(Workbook workbook, CustomObjects customObjects)
        {
            int startRow = 0;
            Worksheet calbackNoteworksheet = workbook.Worksheets[7];
            ListObjectCollection callbackNoteTableObjects = calbackNoteworksheet.ListObjects;
            Worksheet sheetObject = workbook.Worksheets[4];
            PivotTableCollection pivotTables = sheetObject.PivotTables;
            Range callBackNoteRange = calbackNoteworksheet.Cells.CreateRange(customObjects.FirstRow - 1, 0, customObjects.List.Count + 1, customObjects.TotalColmuns);
            Style localGroupHeaderStyle = CreateTitleHeaderStyle(workbook);

            sheetObject.Cells[startRow, 0].PutValue("Aantal terugbelnotities gecreerd per lokale groep in " + customObjects.SummaryTitle);
            sheetObject.Cells[startRow, 0].SetStyle(localGroupHeaderStyle);
            startRow = startRow + 3;
            int index8 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
            PivotTable pivotTable8 = pivotTables[index8];
            pivotTable8.AddFieldToArea(PivotFieldType.Row, 12);
            pivotTable8.AddFieldToArea(PivotFieldType.Column, 3);
            pivotTable8.AddFieldToArea(PivotFieldType.Data, 0);
            pivotTable8.AddFieldToArea(PivotFieldType.Page, 10);
            ApplyTableProperties(pivotTable8, "Lokale groep", localGroupHeaderStyle, customObjects.IsQuarterReportType ? false : true);
            sheetObject.Cells.HideRow(pivotTable8.TableRange1.StartRow);
            sheetObject.Cells.HideRow(pivotTable8.TableRange2.StartRow);
            // Matching ignores case, so an item named "True" or "TRUE" stays visible. Every other
            // item, including unnamed ones, is hidden.
            setFilterOptionByString(pivotTable8, "Binnen de tijdspanne", "TRUE");

            if (customObjects.CreateSummary)
            {
                // Sections on this sheet start two rows past the previous table, one row closer
                // than in CreateReport6.
                startRow = pivotTable8.RowRange.EndRow + 2;
                sheetObject.Cells[startRow, 0].PutValue("Aantal terugbelnotities afgehandeld per lokale groep in " + customObjects.SummaryTitle);
                sheetObject.Cells[startRow, 0].SetStyle(localGroupHeaderStyle);
                startRow = startRow + 3;
                int index9 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
                PivotTable pivotTable9 = pivotTables[index9];
                pivotTable9.AddFieldToArea(PivotFieldType.Row, 12);
                pivotTable9.AddFieldToArea(PivotFieldType.Column, 5);
                pivotTable9.AddFieldToArea(PivotFieldType.Data, 0);
                pivotTable9.AddFieldToArea(PivotFieldType.Page, 6);
                sheetObject.Cells.HideRow(pivotTable9.TableRange1.StartRow);
                sheetObject.Cells.HideRow(pivotTable9.TableRange2.StartRow);
                ApplyTableProperties(pivotTable9, "Lokale groep", localGroupHeaderStyle, customObjects.IsQuarterReportType ? false : true);
                setFilterOptionByString(pivotTable9, "Status", "Handled");

                startRow = pivotTable9.RowRange.EndRow + 2;
                sheetObject.Cells[startRow, 0].PutValue("Gemiddelde doorlooptijd (in uren) van terugbelnotities per lokale groep in " + customObjects.SummaryTitle);
                sheetObject.Cells[startRow, 0].SetStyle(localGroupHeaderStyle);
                startRow = startRow + 3;
                int index10 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
                PivotTable pivotTable10 = pivotTables[index10];
                pivotTable10.AddFieldToArea(PivotFieldType.Row, 12);
                pivotTable10.AddFieldToArea(PivotFieldType.Column, 5);
                // Field 18 is averaged and shown with two decimals, so an average of 3, 4 and 8
                // shows as 5.00.
                pivotTable10.AddFieldToArea(PivotFieldType.Data, 18);
                pivotTable10.DataFields[0].Function = ConsolidationFunction.Average;
                pivotTable10.DataFields[0].Number = 1;
                pivotTable10.DataFields[0].NumberFormat = "0.00";
                pivotTable10.AddFieldToArea(PivotFieldType.Page, 6);
                sheetObject.Cells.HideRow(pivotTable10.TableRange1.StartRow);
                sheetObject.Cells.HideRow(pivotTable10.TableRange2.StartRow);
                ApplyTableProperties(pivotTable10, "Lokale groep", localGroupHeaderStyle, customObjects.IsQuarterReportType ? false : true);
                setFilterOptionByString(pivotTable10, "Status", "Handled");
            }
            else
            {
                Style noRecordFoundStyle = CreateNoRecordHeaderStyle(workbook);
                // The notice sits two rows under the created-count table, which is the only table
                // on the sheet in this branch.
                startRow = pivotTable8.RowRange.EndRow + 2;
                sheetObject.Cells[startRow, 0].PutValue("Geen terugbelnotities afgehandeld per lokale groep in " + customObjects.SummaryTitle);
                sheetObject.Cells[startRow, 0].SetStyle(noRecordFoundStyle);
            }
        }

        /// <summary>
        /// Builds the department tables on sheet 3. Both depend on handled data, so when
        /// CreateSummary is false the sheet gets only a red notice and no pivot table.
        /// </summary>
        private static void CreateReport4(Workbook workbook, CustomObjects customObjects)
        {
            int startRow = 0;
            Worksheet calbackNoteworksheet = workbook.Worksheets[7];
            ListObjectCollection callbackNoteTableObjects = calbackNoteworksheet.ListObjects;
            Worksheet sheetObject = workbook.Worksheets[3];
            PivotTableCollection pivotTables = sheetObject.PivotTables;
            Range callBackNoteRange = calbackNoteworksheet.Cells.CreateRange(customObjects.FirstRow - 1, 0, customObjects.List.Count + 1, customObjects.TotalColmuns);
            if (customObjects.CreateSummary)
            {
                Style departmentHeaderStyle = CreateTitleHeaderStyle(workbook);
                sheetObject.Cells[startRow, 0].PutValue(
                    string.Format("Aantal terugbelnotities dat is afgehandeld binnen servicenorm van {0} werkdagen in {1}",
                                     customObjects.CallbackNoteAverageHandlingTime, customObjects.SummaryTitle + " PER TEAM"));
                sheetObject.Cells[startRow, 0].SetStyle(departmentHeaderStyle);
                startRow = startRow + 4;
                int index8 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
                PivotTable pivotTable8 = pivotTables[index8];
                pivotTable8.AddFieldToArea(PivotFieldType.Row, 9);
                pivotTable8.AddFieldToArea(PivotFieldType.Column, 5);
                pivotTable8.AddFieldToArea(PivotFieldType.Data, 19);
                pivotTable8.DataFields[0].Function = ConsolidationFunction.Sum;
                pivotTable8.AddFieldToArea(PivotFieldType.Page, 6);
                sheetObject.Cells.HideRow(pivotTable8.TableRange1.StartRow);
                sheetObject.Cells.HideRow(pivotTable8.TableRange2.StartRow);
                setFilterOptionByString(pivotTable8, "Status", "Handled");
                ApplyTableProperties(pivotTable8, "Afdeling", departmentHeaderStyle, customObjects.IsQuarterReportType ? false : true);

                startRow = pivotTable8.RowRange.EndRow + 2;
                sheetObject.Cells[startRow, 0].PutValue(
                    string.Format("Percentage terugbelnotities dat is afgehandeld binnen servicenorm van {0} werkdagen in {1}",
                                     customObjects.CallbackNoteAverageHandlingTime, customObjects.SummaryTitle + " PER TEAM"));
                sheetObject.Cells[startRow, 0].SetStyle(departmentHeaderStyle);
                startRow = startRow + 3;
                int index9 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
                PivotTable pivotTable9 = pivotTables[index9];
                pivotTable9.AddFieldToArea(PivotFieldType.Row, 9);
                pivotTable9.AddFieldToArea(PivotFieldType.Row, 5);
                pivotTable9.AddFieldToArea(PivotFieldType.Data, 0);
                pivotTable9.DataFields[0].Function = ConsolidationFunction.Count;
                pivotTable9.DataFields[0].DisplayName = "Totaal afgehandeld";
                pivotTable9.AddFieldToArea(PivotFieldType.Data, 19);
                pivotTable9.DataFields[1].Function = ConsolidationFunction.Sum;
                pivotTable9.DataFields[1].DisplayName = "Binnen norm";
                // With two real row fields, the values header created by the two data fields sits
                // at RowFields[2]. Moving it to the columns lays both measures side by side.
                // Adding or removing a row field before this line changes that index.
                pivotTable9.ColumnFields.Add(pivotTable9.RowFields[2]);
                string dataField1 = pivotTable9.DataFields[1].Name;
                // Uses the same percentage formula as CreateReport6, built from the name the pivot
                // table assigned to the second data field.
                pivotTable9.AddCalculatedField("CalculateDepartmentWiseServiceHrs", "=SUM('" + dataField1 + "')*100/Optelling", true);
                pivotTable9.DataFields[2].DisplayName = "Percentage(%)";
                pivotTable9.DataFields[2].Number = 1;
                pivotTable9.DataFields[2].NumberFormat = "0.00";
                pivotTable9.AddFieldToArea(PivotFieldType.Page, 6);
                sheetObject.Cells.HideRow(pivotTable9.TableRange1.StartRow);
                sheetObject.Cells.HideRow(pivotTable9.TableRange2.StartRow);
                ApplyTableProperties(pivotTable9, "Afdeling", departmentHeaderStyle, isApplyRowSorting: true);
                setFilterOptionByString(pivotTable9, "Status", "Handled");
            }
            else
            {
                Style noRecordFoundStyle = CreateNoRecordHeaderStyle(workbook);
                // This notice uses CallbackNoteAverageHandlingTime, like the summary titles.
                sheetObject.Cells[startRow, 0].PutValue(
                    string.Format("Geen terugbelnotities dat is afgehandeld binnen servicenorm van {0} werkdagen in {1}",
                                     customObjects.CallbackNoteAverageHandlingTime, customObjects.SummaryTitle + " PER TEAM"));
                sheetObject.Cells[startRow, 0].SetStyle(noRecordFoundStyle);
            }
        }

        /// <summary>
        /// Builds the overview tables on sheet 2, grouped by field 1. As in CreateReport4, a red
        /// notice replaces everything when CreateSummary is false.
        /// </summary>
        private static void CreateReport3(Workbook workbook, CustomObjects customObjects)
        {
            int startRow = 0;
            Worksheet calbackNoteworksheet = workbook.Worksheets[7];
            ListObjectCollection callbackNoteTableObjects = calbackNoteworksheet.ListObjects;
            Worksheet sheetObject = workbook.Worksheets[2];
            PivotTableCollection pivotTables = sheetObject.PivotTables;
            Range callBackNoteRange = calbackNoteworksheet.Cells.CreateRange(customObjects.FirstRow - 1, 0, customObjects.List.Count + 1, customObjects.TotalColmuns);
            if (customObjects.CreateSummary)
            {
                Style summaryHeaderStyle = CreateTitleHeaderStyle(workbook);
                sheetObject.Cells[startRow, 0].PutValue(
                    string.Format("Aantal terugbelnotities dat is afgehandeld binnen {0} werkdagen in {1}",
                                     customObjects.CallbackNoteAverageHandlingTime, customObjects.SummaryTitle));
                sheetObject.Cells[startRow, 0].SetStyle(summaryHeaderStyle);
                startRow = startRow + 4;
                int index7 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
                PivotTable pivotTable7 = pivotTables[index7];
                pivotTable7.AddFieldToArea(PivotFieldType.Row, 1);
                pivotTable7.AddFieldToArea(PivotFieldType.Column, 5);
                pivotTable7.AddFieldToArea(PivotFieldType.Data, 19);
                pivotTable7.DataFields[0].Function = ConsolidationFunction.Sum;
                pivotTable7.AddFieldToArea(PivotFieldType.Page, 6);
                sheetObject.Cells.HideRow(pivotTable7.TableRange1.StartRow);
                sheetObject.Cells.HideRow(pivotTable7.TableRange2.StartRow);
                // "(All)" is matched exactly and unhides every Status item, so this table counts
                // all statuses rather than only handled ones.
                setFilterOptionByString(pivotTable7, "Status", "(All)");
                ApplyTableProperties(pivotTable7, "Soort", summaryHeaderStyle, customObjects.IsQuarterReportType ? false : true);

                startRow = pivotTable7.RowRange.EndRow + 2;
                sheetObject.Cells[startRow, 0].PutValue(
                    string.Format("Percentage terugbelnotities dat is afgehandeld binnen {0} werkdagen in {1}",
                                     customObjects.CallbackNoteAverageHandlingTime, customObjects.SummaryTitle));
                sheetObject.Cells[startRow, 0].SetStyle(summaryHeaderStyle);
                startRow = startRow + 3;
                int index8 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
                PivotTable pivotTable8 = pivotTables[index8];
                pivotTable8.AddFieldToArea(PivotFieldType.Row, 5);
                pivotTable8.AddFieldToArea(PivotFieldType.Data, 21);
                pivotTable8.DataFields[0].Function = ConsolidationFunction.Sum;
                pivotTable8.DataFields[0].DisplayName = "Totaal afgehandeld";
                pivotTable8.AddFieldToArea(PivotFieldType.Data, 19);
                pivotTable8.DataFields[1].Function = ConsolidationFunction.Sum;
                pivotTable8.DataFields[1].DisplayName = "Binnen norm";
                // One real row field plus the values header puts that header at RowFields[1].
                // Moving it to the columns places the totals side by side.
                pivotTable8.ColumnFields.Add(pivotTable8.RowFields[1]);
                string dataField1 = pivotTable8.DataFields[1].Name;
                string dataField2 = pivotTable8.DataFields[0].Name;
                // Guards against a zero total: IF(total = 0, withinNorm, withinNorm * 100 /
                // total). For example, 40 handled with 30 within the norm gives 75.00. A total of
                // 0 returns the within-norm sum instead of dividing.
                pivotTable8.AddCalculatedField("CalculateServiceHrs", "=IF('" + dataField2 + "'= 0 , '" + dataField1 + "',SUM('" + dataField1 + "')*100/'" + dataField2 + "')", true);
                pivotTable8.DataFields[2].DisplayName = "Percentage(%)";
                pivotTable8.DataFields[2].Number = 1;
                pivotTable8.DataFields[2].NumberFormat = "0.00";
                pivotTable8.AddFieldToArea(PivotFieldType.Page, 6);
                sheetObject.Cells.HideRow(pivotTable8.TableRange1.StartRow);
                sheetObject.Cells.HideRow(pivotTable8.TableRange2.StartRow);
                // PeriodTitle from CustomObjects becomes the row header caption instead of a fixed
                // word.
                ApplyTableProperties(pivotTable8, customObjects.PeriodTitle, summaryHeaderStyle, isApplyRowSorting: true);
            }
            else
            {
                Style noRecordFoundStyle = CreateNoRecordHeaderStyle(workbook);
                sheetObject.Cells[startRow, 0].PutValue("Geen terugbelnotities dat is afgehandeld binnen 2 werkdagen in " + customObjects.SummaryTitle);
                sheetObject.Cells[startRow, 0].SetStyle(noRecordFoundStyle);
            }
        }

        /// <summary>
        /// Department version of CreateReport1, on sheet 1 with field 9 as rows. One created-count
        /// table is always built, and the handled-count and average tables follow only with
        /// CreateSummary.
        /// </summary>
        private static void CreateReport2(Workbook workbook, CustomObjects customObjects)
        {
            int startRow = 0;
            Worksheet calbackNoteworksheet = workbook.Worksheets[7];
            ListObjectCollection callbackNoteTableObjects = calbackNoteworksheet.ListObjects;
            Worksheet sheetObject = workbook.Worksheets[1];
            PivotTableCollection pivotTables = sheetObject.PivotTables;
            Range callBackNoteRange = calbackNoteworksheet.Cells.CreateRange(customObjects.FirstRow - 1, 0, customObjects.List.Count + 1, customObjects.TotalColmuns);
            Style departmentHeaderStyle = CreateTitleHeaderStyle(workbook);
            sheetObject.Cells[startRow, 0].PutValue("Aantal terugbelnotities gecreerd per Afdeling in " + customObjects.SummaryTitle);
            sheetObject.Cells[startRow, 0].SetStyle(departmentHeaderStyle);
            startRow = startRow + 3;
            int index3 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
            PivotTable pivotTable3 = pivotTables[index3];
            pivotTable3.AddFieldToArea(PivotFieldType.Row, 9);
            pivotTable3.AddFieldToArea(PivotFieldType.Column, 3);
            pivotTable3.AddFieldToArea(PivotFieldType.Data, 0);
            pivotTable3.AddFieldToArea(PivotFieldType.Page, 10);

            ApplyTableProperties(pivotTable3, "Afdeling", departmentHeaderStyle, customObjects.IsQuarterReportType ? false : true);
            sheetObject.Cells.HideRow(pivotTable3.TableRange1.StartRow);
            sheetObject.Cells.HideRow(pivotTable3.TableRange2.StartRow);
            setFilterOptionByString(pivotTable3, "Binnen de tijdspanne", "TRUE");

            if (customObjects.CreateSummary)
            {
                startRow = pivotTable3.RowRange.EndRow + 2;
                sheetObject.Cells[startRow, 0].PutValue("Aantal terugbelnotities afgehandeld per Afdeling in " + customObjects.SummaryTitle);
                sheetObject.Cells[startRow, 0].SetStyle(departmentHeaderStyle);
                startRow = startRow + 3;
                int index4 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
                PivotTable pivotTable4 = pivotTables[index4];
                pivotTable4.AddFieldToArea(PivotFieldType.Row, 9);
                pivotTable4.AddFieldToArea(PivotFieldType.Column, 5);
                pivotTable4.AddFieldToArea(PivotFieldType.Data, 0);
                pivotTable4.AddFieldToArea(PivotFieldType.Page, 6);
                sheetObject.Cells.HideRow(pivotTable4.TableRange1.StartRow);
                sheetObject.Cells.HideRow(pivotTable4.TableRange2.StartRow);
                ApplyTableProperties(pivotTable4, "Afdeling", departmentHeaderStyle, customObjects.IsQuarterReportType ? false : true);
                setFilterOptionByString(pivotTable4, "Status", "Handled");

                startRow = pivotTable4.RowRange.EndRow + 2;
                sheetObject.Cells[startRow, 0].PutValue("Gemiddelde doorlooptijd (in uren) van terugbelnotities per afdeling in " + customObjects.SummaryTitle);
                sheetObject.Cells[startRow, 0].SetStyle(departmentHeaderStyle);
                startRow = startRow + 3;
                int index5 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
                PivotTable pivotTable5 = pivotTables[index5];
                pivotTable5.AddFieldToArea(PivotFieldType.Row, 9);
                pivotTable5.AddFieldToArea(PivotFieldType.Column, 5);
                pivotTable5.AddFieldToArea(PivotFieldType.Data, 18);
                pivotTable5.DataFields[0].Function = ConsolidationFunction.Average;
                pivotTable5.DataFields[0].Number = 1;
                pivotTable5.DataFields[0].NumberFormat = "0.00";
                pivotTable5.AddFieldToArea(PivotFieldType.Page, 6);
                sheetObject.Cells.HideRow(pivotTable5.TableRange1.StartRow);
                sheetObject.Cells.HideRow(pivotTable5.TableRange2.StartRow);
                ApplyTableProperties(pivotTable5, "Afdeling", departmentHeaderStyle, customObjects.IsQuarterReportType ? false : true);
                setFilterOptionByString(pivotTable5, "Status", "Handled");
            }
            else
            {
                Style noRecordFoundStyle = CreateNoRecordHeaderStyle(workbook);
                startRow = pivotTable3.RowRange.EndRow + 2;
                sheetObject.Cells[startRow, 0].PutValue("Geen terugbelnotities afgehandeld per Afdeling in " + customObjects.SummaryTitle);
                sheetObject.Cells[startRow, 0].SetStyle(noRecordFoundStyle);
            }
        }

        /// <summary>
        /// Builds the general tables on sheet 0, grouped by field 1. Unlike CreateReport3 and
        /// CreateReport4, the created-count table is built even when CreateSummary is false, and
        /// the red notice goes under it.
        /// </summary>
        private static void CreateReport1(Workbook workbook, CustomObjects customObjects)
        {
            int startRow = 0;
            Worksheet calbackNoteworksheet = workbook.Worksheets[7];
            ListObjectCollection callbackNoteTableObjects = calbackNoteworksheet.ListObjects;
            Worksheet sheetObject = workbook.Worksheets[0];  // General Report 
            PivotTableCollection pivotTables = sheetObject.PivotTables;
            Range callBackNoteRange = calbackNoteworksheet.Cells.CreateRange(customObjects.FirstRow - 1, 0, customObjects.List.Count + 1, customObjects.TotalColmuns);
            Style generalHeaderStyle = CreateTitleHeaderStyle(workbook);
            sheetObject.Cells[startRow, 0].PutValue("Aantal terugbelnotities gecreerd in " + customObjects.SummaryTitle);
            sheetObject.Cells[startRow, 0].SetStyle(generalHeaderStyle);
            startRow = startRow + 3;
            int index3 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
            PivotTable pivotTable3 = pivotTables[index3];
            pivotTable3.AddFieldToArea(PivotFieldType.Row, 1);
            pivotTable3.AddFieldToArea(PivotFieldType.Column, 3);
            pivotTable3.AddFieldToArea(PivotFieldType.Data, 0);
            pivotTable3.AddFieldToArea(PivotFieldType.Page, 10);
            sheetObject.Cells.HideRow(pivotTable3.TableRange1.StartRow);
            sheetObject.Cells.HideRow(pivotTable3.TableRange2.StartRow);
            ApplyTableProperties(pivotTable3, "Soort", generalHeaderStyle, customObjects.IsQuarterReportType ? false : true);
            setFilterOptionByString(pivotTable3, "Binnen de tijdspanne", "TRUE");

            if (customObjects.CreateSummary)
            {
                startRow = pivotTable3.RowRange.EndRow + 2;
                sheetObject.Cells[startRow, 0].PutValue("Aantal terugbelnotities afgehandeld in " + customObjects.SummaryTitle);
                sheetObject.Cells[startRow, 0].SetStyle(generalHeaderStyle);
                startRow = startRow + 3;
                int index4 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
                PivotTable pivotTable4 = pivotTables[index4];
                pivotTable4.AddFieldToArea(PivotFieldType.Row, 1);
                pivotTable4.AddFieldToArea(PivotFieldType.Column, 5);
                pivotTable4.AddFieldToArea(PivotFieldType.Data, 0);
                pivotTable4.AddFieldToArea(PivotFieldType.Page, 6);
                sheetObject.Cells.HideRow(pivotTable4.TableRange1.StartRow);
                sheetObject.Cells.HideRow(pivotTable4.TableRange2.StartRow);
                ApplyTableProperties(pivotTable4, "Soort", generalHeaderStyle, customObjects.IsQuarterReportType ? false : true);
                setFilterOptionByString(pivotTable4, "Status", "Handled");

                startRow = pivotTable4.RowRange.EndRow + 2;
                sheetObject.Cells[startRow, 0].PutValue("Gemiddelde doorlooptijd (in uren) van terugbelnotities in " + customObjects.SummaryTitle);
                sheetObject.Cells[startRow, 0].SetStyle(generalHeaderStyle);
                startRow = startRow + 3;
                int index5 = pivotTables.Add(callBackNoteRange.RefersTo, startRow, 0, "Report1");
                PivotTable pivotTable5 = pivotTables[index5];
                pivotTable5.AddFieldToArea(PivotFieldType.Row, 1);
                pivotTable5.AddFieldToArea(PivotFieldType.Column, 5);
                pivotTable5.AddFieldToArea(PivotFieldType.Data, 18);
                pivotTable5.DataFields[0].Function = ConsolidationFunction.Average;
                pivotTable5.DataFields[0].Number = 1;
                pivotTable5.DataFields[0].NumberFormat = "0.00";
                pivotTable5.AddFieldToArea(PivotFieldType.Page, 6);
                sheetObject.Cells.HideRow(pivotTable5.TableRange1.StartRow);
                sheetObject.Cells.HideRow(pivotTable5.TableRange2.StartRow);
                ApplyTableProperties(pivotTable5, "Soort", generalHeaderStyle, customObjects.IsQuarterReportType ? false : true);
                setFilterOptionByString(pivotTable5, "Status", "Handled");
            }
            else
            {
                Style noRecordFoundStyle = CreateNoRecordHeaderStyle(workbook);
                startRow = pivotTable3.RowRange.EndRow + 2;
                sheetObject.Cells[startRow, 0].PutValue("Geen terugbelnotities afgehandeld in " + customObjects.SummaryTitle);
                sheetObject.Cells[startRow, 0].SetStyle(noRecordFoundStyle);
            }
        }

        /// <summary>
        /// Fills sheet 0 with the summary list and one department pivot table over sheet 1. It then
        /// always adds the mailbox tables through CreateReport6 in custom mode, which uses sheets 3
        /// and 4.
        /// </summary>
        private static void CreateCustomReport(Workbook workbook, CustomObjects customObjects, CustomObjects rawDataCustomObject)
        {
            Worksheet sheetObject = workbook.Worksheets[0];  // General Report 
            Worksheet rawDataWorkSheet = workbook.Worksheets[1];
            PivotTableCollection pivotTables = sheetObject.PivotTables;
            // An empty summary list writes only a red notice in A2. CreateReport6 still runs
            // afterwards.
            if (customObjects.List.Count > 0)
            {
                // Here TotalFormulaRows sets the row count: the range covers a header row plus
                // TotalFormulaRows data rows from A1 on sheet 1, TotalColmuns wide. For example,
                // values of 30 and 5 give A1:E31.
                Range callBackNoteRange = rawDataWorkSheet.Cells.CreateRange(0, 0, customObjects.TotalFormulaRows + 1, customObjects.TotalColmuns); //ported v8.5.0
                int currentRow = 1;
                Style generalHeaderStyle = CreateTitleHeaderStyle(workbook);
                sheetObject.Cells[currentRow, 0].PutValue("Terugbelnotitie overzicht van " + customObjects.SummaryTitle);
                sheetObject.Cells[currentRow, 0].SetStyle(generalHeaderStyle);
                // The list is imported at FirstRow and FirstColumn. If the imported rows reach row
                // 13, the title written next overwrites a cell inside them.
                sheetObject.Cells.ImportCustomObjects((System.Collections.ICollection)customObjects.List, customObjects.PropertyName, customObjects.IsPropertyNameShown, customObjects.FirstRow, customObjects.FirstColumn, customObjects.List.Count, true, "", false);
                currentRow = 13;
                sheetObject.Cells[currentRow, 0].PutValue("Aantal terugbelnotities aangemaakt per afdeling van " + customObjects.SummaryTitle);
                sheetObject.Cells[currentRow, 0].SetStyle(generalHeaderStyle);
                // The pivot table starts three rows under the second title, at row 16.
                int index1 = pivotTables.Add(callBackNoteRange.RefersTo, currentRow + 3, 0, "CustomCallbackNoteDepartmentReport");
                PivotTable pivotTable1 = pivotTables[index1];
                pivotTable1.AddFieldToArea(PivotFieldType.Row, 1);
                pivotTable1.AddFieldToArea(PivotFieldType.Data, 2);
                pivotTable1.DataFields[0].Function = ConsolidationFunction.Sum;
                pivotTable1.DataFields[0].DisplayName = "Aangemaakt";
                pivotTable1.AddFieldToArea(PivotFieldType.Data, 3);
                pivotTable1.DataFields[1].Function = ConsolidationFunction.Sum;
                pivotTable1.DataFields[1].DisplayName = "Afgehandeld";
                pivotTable1.AddFieldToArea(PivotFieldType.Data, 4);
                pivotTable1.DataFields[2].Function = ConsolidationFunction.Sum;
                pivotTable1.DataFields[2].DisplayName = "Afgehandeld binnen norm";
                string dataField1 = pivotTable1.DataFields[0].Name;
                string dataField2 = pivotTable1.DataFields[1].Name;
                string dataField3 = pivotTable1.DataFields[2].Name;
                // Handled percentage: IF(created = 0, created, handled * 100 / created). For
                // example, 20 created and 15 handled give 75.00, and 0 created shows 0.
                pivotTable1.AddCalculatedField("Afgehandeld %", "=IF('" + dataField1 + "'= 0 , '" + dataField1 + "',('" + dataField2 + "')*100/'" + dataField1 + "')", true);
                pivotTable1.DataFields[3].DisplayName = "Afgehandeld (%)";
                pivotTable1.DataFields[3].Number = 1;
                pivotTable1.DataFields[3].NumberFormat = "0.00";
                // Within-norm share of the handled rows: 15 handled with 12 within the norm give
                // 80.00, and 0 handled shows 0.
                pivotTable1.AddCalculatedField("Afgehandeld binnen norm %", "=IF('" + dataField2 + "'= 0 , '" + dataField2 + "',('" + dataField3 + "')*100/'" + dataField2 + "')", true);
                pivotTable1.DataFields[4].DisplayName = "Afgehandeld binnen norm (%)";
                pivotTable1.DataFields[4].Number = 1;
                pivotTable1.DataFields[4].NumberFormat = "0.00";
                // With one real row field, RowFields[1] is the values header. Moving it to the
                // columns lays the five measures out side by side, and InsertBlankRow false keeps
                // blank rows from being inserted.
                pivotTable1.ColumnFields.Add(pivotTable1.RowFields[1]);
                pivotTable1.ColumnFields[0].InsertBlankRow = false;
                ApplyTableProperties(pivotTable1, "Afdeling naam", generalHeaderStyle, customObjects.IsQuarterReportType ? false : true);
                // This must come after ApplyTableProperties, which sets the style to Light20 and
                // would otherwise replace this one.
                pivotTable1.PivotTableStyleType = PivotTableStyleType.PivotTableStyleMedium9;
                sheetObject.Cells.HideRow(pivotTable1.TableRange1.StartRow);
                sheetObject.Cells.HideRow(pivotTable1.TableRange2.StartRow);
            }
            else
            {
                Style noRecordFoundStyle = CreateNoRecordHeaderStyle(workbook);
                sheetObject.Cells[1, 0].PutValue("Geen terugbelnotities aangemaakt between " + customObjects.SummaryTitle);
                sheetObject.Cells[1, 0].SetStyle(noRecordFoundStyle);
            }
            // rawDataCustomObject, not customObjects, sizes the mailbox source range, because it
            // describes the raw rows imported on sheet 4.
            CreateReport6(workbook, rawDataCustomObject, true);
        }

        /// <summary>
        /// Set the specified filter value with the value of "N.B": TRUE to change all the filter ishidden flag to false
        /// </summary>
        /// <param name="table"></param>
        /// <param name="filterName"></param>
        /// <param name="value"></param>
        private static void setFilterOptionByString(PivotTable table, string filterName, string value)
        {
            // The field is found by name among the page fields, so it must already have been added
            // to the page area. Allowing multiple selection lets several items stay visible at
            // once.
            PivotField pivotField = table.PageFields[filterName];
            pivotField.IsMultipleItemSelectionAllowed = true;
            var colItems = pivotField.PivotItems;

            bool isSelectAll = false;
            // Only the exact, case-sensitive string "(All)" selects every item.
            if (value.Equals("(All)"))
            {
                isSelectAll = true;
            }

            for (int i = 0; i < colItems.Count; i++)
            {
                PivotItem item = colItems[i];
                if (isSelectAll)
                {
                    item.IsHidden = false;
                }
                else
                {
                    // Any other value keeps the items whose names equal it ignoring case and hides
                    // the rest, including unnamed items. A value that matches nothing hides every
                    // item.
                    if ((!string.IsNullOrEmpty(item.Name)) && item.Name.ToLowerInvariant().Equals(value.ToLowerInvariant()))
                    {
                        item.IsHidden = false;
                    }
                    else
                    {
                        item.IsHidden = true;
                    }
                }
            }
            // Refreshing applies the hidden flags. Callers read RowRange after this call, so their
            // next title position reflects the filtered table.
            table.RefreshData();
        }

        /// <summary>
        /// Set the specified filter value with the value of "N.B": TRUE to change all the filter ishidden flag to false
        /// </summary>
        /// <param name="table"></param>
        /// <param name="filterName"></param>
        /// <param name="value"></param>
        public static void setRowOptionByString(PivotTable table, string filterName, string value)
        {
            // Same selection rules as setFilterOptionByString, but applied to a row field found by
            // name. It limits which row items appear instead of filtering on a page field.
            PivotField pivotField = table.RowFields[filterName];
            pivotField.IsMultipleItemSelectionAllowed = true;
            var colItems = pivotField.PivotItems;

            bool isSelectAll = false;
            if (value.Equals("(All)"))
            {
                isSelectAll = true;
            }

            for (int i = 0; i < colItems.Count; i++)
            {
                PivotItem item = colItems[i];
                if (isSelectAll)
                {
                    item.IsHidden = false;
                }
                else
                {
                    if ((!string.IsNullOrEmpty(item.Name)) && item.Name.ToLowerInvariant().Equals(value.ToLowerInvariant()))
                    {
                        item.IsHidden = false;
                    }
                    else
                    {
                        item.IsHidden = true;
                    }
                }
            }
            table.RefreshData();
        }

        private void SetHeaderInformation(Worksheet worksheet, Tuple<string, string, string, string, string, string> headerInfoTuple)
        {
            // Five rows are inserted at the top first, so everything already on the sheet,
            // including the imported table, moves down five rows and the header area is free.
            worksheet.Cells.InsertRows(0, 5);
            string headerInfo = string.Empty;
            if (headerInfoTuple != null)
            {
                // Builds three lines joined by \n: a label from Item1, the creator from Item2 and
                // the date from Item3, with captions taken from resources. The text breaks at
                // those points because the style below turns on wrapping.
                headerInfo = "Dorneno KlantContact Systeem - " + headerInfoTuple.Item1 + "\n" +
                             Dorneno.Kcs.Core.Resources.Resources.ToString("CreatedBy") + ": " + headerInfoTuple.Item2 + "\n" +
                             Dorneno.Kcs.Core.Resources.Resources.ToString("CreatedOn") + ": " + headerInfoTuple.Item3;
                // A non-empty Item4 is added to the date line after " & " with its own caption.
                // Null or empty leaves it out.
                if (!string.IsNullOrEmpty(headerInfoTuple.Item4))
                {
                    headerInfo = headerInfo + " & " + Dorneno.Kcs.Core.Resources.Resources.ToString("FilteredOn") + ": " + headerInfoTuple.Item4;
                }
            }
            // With a null tuple, A2 is set to an empty string and no range is styled or merged.
            worksheet.Cells["A2"].PutValue(headerInfo);
            Style style = new Style();
            style.IsTextWrapped = true;
            style.Font.IsBold = true;
            style.Font.Name = "Calibri (Body)";
            style.Font.Size = 10;
            style.HorizontalAlignment = TextAlignmentType.Left;
            style.SetBorder(BorderType.TopBorder, CellBorderType.Medium, Color.DarkGreen);
            style.SetBorder(BorderType.RightBorder, CellBorderType.Medium, Color.DarkGreen);
            style.SetBorder(BorderType.LeftBorder, CellBorderType.Medium, Color.DarkGreen);
            style.SetBorder(BorderType.BottomBorder, CellBorderType.Medium, Color.DarkGreen);
            if (headerInfoTuple != null)
            {
                // Item5 and Item6 are the corner cell names of the block to border and merge, for
                // example "A2" and "F5". The text in A2 shows in the merged block only when A2 is
                // the block's top-left cell.
                Range cellRange = worksheet.Cells.CreateRange(headerInfoTuple.Item5, headerInfoTuple.Item6);
                cellRange.SetStyle(style);
                cellRange.Merge();
            }
        }

        /// <summary>
        /// Method to change the style of the html file
        /// </summary>
        /// <param name="inputHtml"></param>
        /// <param name="htmlStyle"></param>
        /// <returns></returns>
        private string ChangeStyle(string inputHtml, string htmlStyle)
        {
            // Remove the style that has been assigned by Outlook
            int styleStartPosition = inputHtml.IndexOf("<style", StringComparison.OrdinalIgnoreCase);
            // Only the first block starting with "<style" is removed, and any later style blocks
            // stay. The search ignores case and also matches any tag whose name merely begins with
            // "style".
            if (styleStartPosition >= 0)
            {
                int styleEndPosition = inputHtml.IndexOf("</style>", styleStartPosition, StringComparison.OrdinalIgnoreCase);
                if (styleEndPosition == -1)
                {
                    // With no closing tag, the cut ends at the first "/>" after "<style". If
                    // neither is found, nothing is cut.
                    styleEndPosition = inputHtml.IndexOf("/>", styleStartPosition, StringComparison.OrdinalIgnoreCase);
                    if (styleEndPosition >= 0)
                    {
                        inputHtml = inputHtml.Substring(0, styleStartPosition) + inputHtml.Substring(styleEndPosition + 2);
                    }
                }
                else
                {
                    // Adding 8 (the length of "</style>") removes the whole closing tag from the
                    // output.
                    inputHtml = inputHtml.Substring(0, styleStartPosition) + inputHtml.Substring(styleEndPosition + 8);
                }
            }

            // Check if the html element is present, if not, add it to the html
            int htmlStartPosition = inputHtml.IndexOf("<html>", StringComparison.OrdinalIgnoreCase);
            // Only the exact text "<html>" counts, ignoring case. A tag with attributes is not
            // found, so the string is wrapped in a new pair.
            if (htmlStartPosition == -1)
            {
                // Add the element to the string
                inputHtml = "<html>" + inputHtml + "</html>";
                // The new <html> starts at 0, so the head insertion below goes right after its six
                // characters.
                htmlStartPosition = 0;
            }

            // Check if the head element is present, if not, add it to the html
            int headStartPosition = inputHtml.IndexOf("<head>", StringComparison.OrdinalIgnoreCase);
            if (headStartPosition == -1)
            {
                // 6 is the length of "<html>", and an empty head goes right after it. For example,
                // "<html><p>Hi</p></html>" becomes "<html><head></head><p>Hi</p></html>".
                inputHtml = inputHtml.Substring(0, htmlStartPosition + 6) + "<head></head>" + inputHtml.Substring(htmlStartPosition + 6);
                headStartPosition = htmlStartPosition + 6;
            }

            // Add the html style (from the config)
            inputHtml = inputHtml.Substring(0, headStartPosition + 6) + "<style type=\"text/css\">\r\n" + htmlStyle + "\r\n</style>" + inputHtml.Substring(headStartPosition + 6);

            // Input "<p>Hi</p>" comes out as "<html><head><style type="text/css">", a CRLF, the
            // configured style, a CRLF, then "</style></head><p>Hi</p></html>".
            return inputHtml;
        }

        /// <summary>
        /// Method to create a file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="content"></param>
        private void CreateFile(string fileName, string content)
        {
            if (!string.IsNullOrEmpty(content) && !string.IsNullOrEmpty(fileName))
            {
                FileStream fs = null;

                try
                {
                    fs = new System.IO.FileStream(fileName, FileMode.Create);

                    using (StreamWriter sW = new StreamWriter(fs, Encoding.UTF8))
                    {
                        sW.WriteLine(content);
                    }
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Method to delete the input and output file
        /// </summary>
        /// <param name="outputFile"></param>
        /// <param name="inputFile"></param>
        private void RemoveTemporaryFiles(string outputFile, string inputFile)
        {
            // Deletion errors are logged, not thrown, so a failed cleanup never costs the caller
            // the ticket. Both deletes share one try block, so if deleting the output throws, the
            // input file is not deleted.
            try
            {
                logger.Debug("Removing temporary files");
                // Empty names are skipped, which is how callers with no temp input avoid a delete
                // call.
                if (!string.IsNullOrEmpty(outputFile))
                {
                    File.Delete(outputFile);
                }
                if (!string.IsNullOrEmpty(inputFile))
                {
                    File.Delete(inputFile);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }
        #endregion
    }
}
