/*
 * Opens an existing spreadsheet package for editing and rebuilds two of its worksheets by
 * streaming new XML over their parts. The TEMPLATE sheet holds marker cells in column A, one per
 * report key. ExtractReportKeys reads these markers back, and AddReport and RemoveReport rewrite
 * the list. GenerateReportOutput loads each listed report, writes its table to the OUTPUT sheet,
 * and then writes the shared string table and the workbook's defined names. The shared string XML,
 * its in-memory list and a running reference count are loaded in Initialize and kept in fields, so
 * text cells refer to valid entries only after UpdateSharedString saves the table. Changes reach
 * the file when CloseSpreadsheetDocument closes the package.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using GaltaNiaGeneral = Dorneno.GaltaNias.OGaltaNia;
using Dorneno.DornenoRpt;
using DocumentFormat.OpenXml.Packaging;

namespace Dorneno.WorksheetReport
{
    /// <summary>
    /// Each public method catches its own exceptions and sends them to Trace (AddCalcPrAttributes
    /// uses Trace.Write, the others Trace.WriteLine). Failure shows only through a false, null or
    /// empty result, so callers must check return values rather than catch exceptions.
    /// </summary>
    public class DornenoOfficeOpenXMLExcelReport : IDornenoReportWorkbook
    {
        #region Own variables

        private const string SCHEMAYEAR = "2006";
        /// <summary>
        /// SpreadsheetML main namespace. Every element this class creates or writes uses it, and
        /// both XPath prefixes d and s are mapped to it.
        /// </summary>
        private const string WORKSHEETSCHEMA = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        /// <summary>
        /// Package opened read/write by Initialize. Every part stream used below comes from it, and
        /// nothing is written to the file until it is closed.
        /// </summary>
        private SpreadsheetDocument m_xlDoc = null;
        private WorkbookPart m_oWorkbook = null;
        private App m_App = null;
        /// <summary>
        /// Parsed shared string table. A cell of type "s" stores a zero-based position into its si
        /// entries.
        /// </summary>
        private XmlDocument m_xdSharedStringDoc = null;
        /// <summary>
        /// Maps both prefixes d and s to WORKSHEETSCHEMA. Its NameTable is also handed to the
        /// XmlDocuments built for sheets and shared strings.
        /// </summary>
        private XmlNamespaceManager m_nsManager = null;
        /// <summary>
        /// Text of each si in table order, so a list index is the shared string index a cell
        /// stores. WriteCellValue appends new strings here, and UpdateSharedString copies the
        /// appended tail into the XML.
        /// </summary>
        private List<string> m_lsSharedStrings = null;
        private string m_sFileName = string.Empty;
        /// <summary>
        /// Report field name to display label, replaced for each report. It supplies header texts
        /// and the label part of column range names.
        /// </summary>
        private Hashtable m_htRptFieldsNameLabelPair = null;
        /// <summary>
        /// Defined name to range reference text, for example OUTPUT!start:end. It is filled while
        /// output rows are written and copied into the workbook by GenerateNameRange.
        /// </summary>
        private Hashtable m_htNameRange = null;
        /// <summary>
        /// Created in Initialize from the report key and App. AddReport and RemoveReport use it to
        /// link or unlink report items.
        /// </summary>
        private GaltaNiaGeneral m_diExcelReport = null;
        private string m_sExcelReportKey = string.Empty;
        /// <summary>
        /// Mirrors the sst count attribute, the total number of shared string references. It is -1
        /// until Initialize reads it and grows by one for each text cell written.
        /// UpdateSharedString compares it with the stored count to see whether anything was added.
        /// </summary>
        private long m_lSharedStringCount = -1;
        private string m_sReportName = string.Empty;

        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Constructor of DornenoOfficeOpenXMLExcelReport 
        /// </summary>
        public DornenoOfficeOpenXMLExcelReport()
        {
        }

        /// <summary>
        /// Constructor of DornenoOfficeOpenXMLExcelReport with three initial values. 
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <param name="sFileName"></param>
        /// <param name="app"></param>
        public DornenoOfficeOpenXMLExcelReport(
            string sItemKey,
            string sFileName,
            App app)
        {
            m_sExcelReportKey = sItemKey;
            m_sFileName = sFileName;
            m_App = app;

            // These collections must exist before Initialize runs, because
            // LoadSharedStringDocument clears and fills m_lsSharedStrings.
            m_lsSharedStrings = new List<string>();
            m_htRptFieldsNameLabelPair = new Hashtable();
            m_htNameRange = new Hashtable();
            // The file is opened here, so it must exist and be writable. On failure Initialize
            // traces the exception and the instance keeps null package fields instead of throwing.
            Initialize();
        }

        /// <summary>
        /// Destructor of DornenoOfficeOpenXMLExcelReport 
        /// </summary>
        ~DornenoOfficeOpenXMLExcelReport()
        {
            // The finalizer only drops references through Terminate. It never closes the package,
            // so changes are kept only if CloseSpreadsheetDocument was called.
            Terminate();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Property Application (read/write) of the DornenoOfficeOpenXMLExcelReport class
        /// </summary>
        public App Application
        {
            get { return m_App; }
            set { m_App = value; }
        }

        /// <summary>
        /// Property sFileName (readonly) of the DornenoOfficeOpenXMLExcelReport class
        /// </summary>
        public string FileName
        {
            get { return m_sFileName; }
        }

        /// <summary>
        /// Property xlDoc (read/write) of the DornenoOfficeOpenXMLExcelReport class
        /// </summary>
        public SpreadsheetDocument XLDocument
        {
            get { return m_xlDoc; }
            set { m_xlDoc = value; }
        }
        /// <summary>
        /// Property oWorkbook (read/write) of the DornenoOfficeOpenXMLExcelReport class
        /// </summary>
        public WorkbookPart Workbook
        {
            get { return m_oWorkbook; }
            set { m_oWorkbook = value; }
        }

        /// <summary>
        /// Property xdSharedStringDoc (read/write) of the DornenoOfficeOpenXMLExcelReport class
        /// </summary>
        public XmlDocument SharedStringDocument
        {
            get 
            {
                if (m_xdSharedStringDoc == null)
                {
                    LoadSharedStringDocument();
                }
                return m_xdSharedStringDoc; 
            }
            set { m_xdSharedStringDoc = value; }
        }

        /// <summary>
        /// Property nsManager (readonly) of the DornenoOfficeOpenXMLExcelReport class
        /// </summary>
        public XmlNamespaceManager NSManager
        {
            get
            {
                if (m_nsManager == null)
                {
                    // Created on first use, so a caller that reaches XPath code before Initialize
                    // still gets a manager.
                    CreateNamespaceManager();
                }
                return m_nsManager;
            }
            
        }

        /// <summary>
        /// Property lsSharedStrings (readonly) of the DornenoOfficeOpenXMLExcelReport class
        /// </summary>
        public List<string> SharedStringCollection
        {
            get
            {
                if (SharedStringDocument == null)
                {
                    LoadSharedStringDocument();
                }
                return m_lsSharedStrings;
            }
        }

        /// <summary>
        /// Property htRptFieldsNameLabelPair (writeonly) of the DornenoOfficeOpenXMLExcelReport class
        /// </summary>
        public Hashtable RptFieldsNameLabelPair
        {
            set { m_htRptFieldsNameLabelPair = value; }
        }

        /// <summary>
        /// Property ReportName (read/write) of the DornenoOfficeOpenXMLExcelReport class
        /// </summary>
        public string ReportName
        {
            get { return m_sReportName; }
            set { m_sReportName = value; }
        }

        /// <summary>
        /// Property htNameRange (readonly) of the DornenoOfficeOpenXMLExcelReport class
        /// </summary>
        public Hashtable NameRanges
        {
            get { return m_htNameRange; }
        }

        #endregion

        #region Events

        #endregion

        #region Public Methods

        /// <summary>
        /// Initialize the DornenoOfficeOpenXMLExcelReport class.
        /// </summary>
        /// <returns>true if success, otherwise false</returns>
        public bool Initialize()
        {
            try
            {
                // Created before the package is opened, so this object exists even when opening
                // the file fails.
                m_diExcelReport = new GaltaNiaGeneral(m_sExcelReportKey, m_App);
                // The second argument true opens the package for editing. A missing or locked file
                // throws, and the catch below makes Initialize return false.
                XLDocument = SpreadsheetDocument.Open(FileName, true);
                Workbook = XLDocument.WorkbookPart;
                if (XLDocument != null)
                {
                    // The manager must exist before LoadSharedStringDocument, which builds its
                    // XmlDocument on the manager's NameTable.
                    CreateNamespaceManager();
                    // Without a shared string part nothing is loaded. SharedStringDocument then
                    // stays null, and WriteCellValue writes text cells with no value.
                    if (Workbook.SharedStringTablePart != null)
                    {
                        SharedStringDocument = LoadSharedStringDocument();
                        if (SharedStringDocument.DocumentElement != null)
                        {
                            // The count attribute is the total number of references, not the
                            // number of distinct strings. If it is missing, the exception makes
                            // Initialize return false while the package stays open.
                            m_lSharedStringCount = Convert.ToInt64(SharedStringDocument.DocumentElement.Attributes["count"].Value);
                        }
                    }
                    return true;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return false;
        }

        /// <summary>
        /// Terminate the DornenoOfficeOpenXMLExcelReport class.
        /// </summary>
        public void Terminate()
        {
            // Clears every reference without closing or saving the package. Because the file name
            // becomes null, a later Initialize on this instance fails in SpreadsheetDocument.Open
            // and returns false.
            try
            {
                m_diExcelReport = null;
                XLDocument = null;
                m_sFileName = null;
                Workbook = null;
                SharedStringDocument = null;
                m_nsManager = null;
                m_lSharedStringCount = -1;
                m_lsSharedStrings = null;
                m_htRptFieldsNameLabelPair = null;
                m_htNameRange = null;
                m_sReportName = string.Empty;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Clear the excel worksheet in xl/worksheets/sheeet?.xml.
        /// xl/worksheets/sheeet?.xml
        /// <worksheet> 
        ///     <sheetData>
        ///     ?
        ///     </sheetData>
        /// </worksheet>
        /// </summary>
        /// <param name="sWorksheetName"></param>
        /// <returns></returns>
        public XmlWriter ClearWorksheet(string sWorksheetName)
        {
            // Returns null for an empty name. It also returns null when the sheet is not found,
            // because XmlWriter.Create throws on the null stream and the catch returns the
            // unassigned writer.
            XmlWriter xwSheetWriter = null;
            try
            {
                if (sWorksheetName.Length > 0)
                {
                    // The stream is opened with FileMode.Create, so the sheet's old content is
                    // gone as soon as this runs. The caller owns the writer and must write rows,
                    // end both open elements, flush and close it.
                    xwSheetWriter = XmlWriter.Create(GetEmptyStreamFromWorksheetName(sWorksheetName), ExcelReportGlobal.GetXMLSettings());
                    // Only worksheet and sheetData are written. Anything else the sheet held
                    // before, such as column widths or merged cells, does not survive the rewrite.
                    xwSheetWriter.WriteStartElement("worksheet", WORKSHEETSCHEMA);
                    xwSheetWriter.WriteStartElement("sheetData");
                }
                return xwSheetWriter;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return xwSheetWriter;
        }


        /// <summary>
        /// Extract all reportkeys from worksheet 'sWorksheetName'
        /// </summary>
        /// <param name="sWorksheetName"></param>
        /// <returns></returns>
        public List<string> ExtractReportKeys(string sWorksheetName)
        {
            // Stays null when no marker row is found. It becomes a list on the first marker row,
            // so a marker that yields no key still returns an empty list rather than null.
            List<string> lsReportKeys = null;
            try
            {
                if (XLDocument != null)
                {
                    WorksheetPart wsSheetOutput = ExtractSheetByName(sWorksheetName);
                    if (wsSheetOutput != null)
                    {
                        // Built on the manager's NameTable, so element names are atomized in the
                        // same table the XPath queries use.
                        XmlDocument xdSheetDoc = new XmlDocument(NSManager.NameTable);
                        xdSheetDoc.Load(wsSheetOutput.GetStream());
                        if (xdSheetDoc != null)
                        {
                            string sNodesPattern = "//d:row";
                            string sReportKey = string.Empty;
                            foreach (XmlNode xnRow in xdSheetDoc.SelectNodes(sNodesPattern, NSManager))
                            {
                                XmlAttribute xaRowIndex= xnRow.Attributes["r"];
                                if (xaRowIndex != null)
                                {
                                    // Only column A of each row is read, through ExtractCellValue,
                                    // so markers stored as shared strings are resolved to their
                                    // text.
                                    string sValue = ExtractCellValue(xnRow, "A" + xaRowIndex.Value);
                                    if (sValue.Length > 0)
                                    {
                                        sValue = sValue.Trim();
                                        if (sValue.Length > 0 && sValue.StartsWith("[DORNENO_DATA REPORTKEY="))
                                        {
                                            if (lsReportKeys == null)
                                            {
                                                lsReportKeys = new List<string>();
                                            }
                                            // For the cell text [DORNENO_DATA REPORTKEY="R17"],
                                            // iStart points just past the equals sign and opening
                                            // quote, iEnd finds the closing quote, and the key R17
                                            // is added.
                                            int iStart = sValue.IndexOf("=\"") + 2;
                                            int iEnd = sValue.IndexOf('"', iStart);
                                            if (iStart > 0 && iEnd > 0 && iEnd > iStart)
                                            {
                                                sReportKey = sValue.Substring(iStart, iEnd - iStart);
                                                if (sReportKey.Length > 0)
                                                {
                                                    lsReportKeys.Add(sReportKey);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return lsReportKeys;
        }

        /// <summary>
        /// Generate the reportoutput on basis of the List of reportkeys.
        /// </summary>
        /// <param name="lsReportKeys"></param>
        /// <returns></returns>
        public bool GenerateReportOutput(List<string> lsReportKeys)
        {
            bool bSuccess = false;
            // Offset of the first report. AddCellValuesToWorksheet adds one to it, so the first
            // header lands in row 3 and its data starts in row 4.
            int iFirstLevelRowIndex = 2;
            try
            {
                if (lsReportKeys != null)
                {
                    Hashtable htOriginalNameLabelPair = null;
                    DataTable dtRptFirstLevelTable = null;
                    // Cleared so that ranges from an earlier run on this instance are not written
                    // again.
                    NameRanges.Clear();
                    int iCurrentReport = 1;
                    Dorneno.DornenoRpt.DornenoRpt dcRpt;
                    m_App.Item.Status = "XL_RPT_GEN_RPT_OUTPUT";
                    // OUTPUT is emptied before any report loads, so if no key loads the sheet is
                    // left with an empty sheetData. If OUTPUT is missing the writer is null, the
                    // end-element call below throws, and neither shared strings nor names are
                    // written.
                    XmlWriter xwSheetWriter = ClearWorksheet("OUTPUT");
                    foreach (string sRptKey in lsReportKeys)
                    {
                        dcRpt = new Dorneno.DornenoRpt.DornenoRpt(m_App);
                        dcRpt.Layout.OutputFormat = Dorneno.DornenoRpt.DornenoRptLayout.DornenoOutputFormat.rpOutput_DCO;
                        if (dcRpt != null)
                        {
                            // Keys that fail to load are skipped. iCurrentReport counts only
                            // loaded reports, so the progress can end below 90 when a key fails.
                            if (dcRpt.FromKey(sRptKey))
                            {
                                // Integer arithmetic. With 4 keys the progress goes 22, 45, 67 and
                                // 90.
                                m_App.Item.SetProgress((90 * iCurrentReport) / lsReportKeys.Count);
                                iCurrentReport++;
                                htOriginalNameLabelPair = new Hashtable();
                                // The report fills the label map, which is then installed so
                                // GetRptFieldFriendlyName and GenerateNameOfNameRange use this
                                // report's labels.
                                dtRptFirstLevelTable = dcRpt.ToWorksheetDataTable(ref htOriginalNameLabelPair);
                                RptFieldsNameLabelPair = htOriginalNameLabelPair;
                                if (dtRptFirstLevelTable != null)
                                {
                                    // Set before writing because every range name built for this
                                    // report includes the report name.
                                    ReportName = dcRpt.ReportName;
                                    AddCellValuesToWorksheet(xwSheetWriter, dtRptFirstLevelTable, "OUTPUT", iFirstLevelRowIndex);
                                    // Advances past the header, at least one data row, and one
                                    // blank row. With 5 data rows at offset 2, the header is row
                                    // 3, data fills rows 4 to 8, the next offset is 9, and the
                                    // next header is row 10.
                                    iFirstLevelRowIndex = iFirstLevelRowIndex + Math.Max(dtRptFirstLevelTable.Rows.Count, 1) + 2;
                                }
                            }
                        }
                    }
                    xwSheetWriter.WriteEndElement(); // close sheetData node
                    xwSheetWriter.WriteEndElement(); // close worksheet node
                    xwSheetWriter.Flush();
                    xwSheetWriter.Close();
                    
                    // Runs after all rows, because the cells only hold indexes into
                    // SharedStringCollection, which grew while they were written.
                    UpdateSharedString();
                    m_App.Item.Status = "XL_RPT_GEN_RANGES";
                    m_App.Item.SetProgress(95);
                    // This runs after every report has added its ranges to NameRanges, because
                    // GenerateNameRange rewrites all Dorneno_ names in one pass.
                    GenerateNameRange();
                    
                    bSuccess = true;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bSuccess;
        }

        /// <summary>
        /// Add cell with value to worksheetwriter
        /// </summary>
        /// <param name="xwSheetWriter"></param>
        /// <param name="dtRptFirstLevelTable"></param>
        /// <param name="sWorksheetName"></param>
        /// <param name="iPreviousReportRowsCount"></param>
        /// <returns></returns>
        private bool AddCellValuesToWorksheet(XmlWriter xwSheetWriter, DataTable dtRptFirstLevelTable, string sWorksheetName, int iPreviousReportRowsCount)
        {
            bool bSuccess = false;
            try
            {
                // Writes one header row of labels and then one row per table row. Table column 0
                // is never written; table column n is passed as column n to the address helpers.
                // Row numbers are the offset plus 1 for the header and the offset plus 2 onward
                // for data.
                string sAddress = string.Empty;
                string sMaxRowBeforeCalcRows = string.Empty;
                string sFirstRow = string.Empty;
                string sFirstRowBeforeCalcRows = string.Empty;
                string sLastRow = string.Empty;
                string sLastRowMinNrOfCalcRows = string.Empty;
                int iRow = -1;
                int iCol = -1;
                if (xwSheetWriter != null)
                {
                    if (dtRptFirstLevelTable != null)
                    {
                        iRow = 1;
                        if (iPreviousReportRowsCount > 0)
                        {
                            iRow = iRow + iPreviousReportRowsCount;
                        }
                        xwSheetWriter.WriteStartElement("row");
                        xwSheetWriter.WriteAttributeString("r", DornenoGlobal.ConvertNullAndTrim(iRow));
                        // Starts at 1, so the first table column is left out of both the header
                        // and the data.
                        for (int iColumnIndex = 1; iColumnIndex <= dtRptFirstLevelTable.Columns.Count - 1; iColumnIndex++)
                        {
                            iCol = iColumnIndex;
                            sAddress = ExcelReportGlobal.GenerateCellAddress(iRow, iCol);
                            if (iColumnIndex == 1)
                            {
                                // The header cell of the first written column becomes the top-left
                                // corner of the PivotTable range, so that range includes the
                                // header row.
                                sMaxRowBeforeCalcRows = GenerateNameRangeCellAddress(iRow, iCol);
                            }
                            XLWrite2Cell(xwSheetWriter, sAddress, "TEXT", GetRptFieldFriendlyName(dtRptFirstLevelTable.Columns[iColumnIndex].ColumnName));
                        }
                        xwSheetWriter.WriteEndElement();
                        // At least one data row is written, so an empty table still gets a row of
                        // empty cells and one-row ranges.
                        int iRowDataCount = Math.Max(dtRptFirstLevelTable.Rows.Count, 1);
                        for (int iRowDataIndex = 0; iRowDataIndex < iRowDataCount; iRowDataIndex++)
                        {
                            iRow = iRowDataIndex + 2;
                            if (iPreviousReportRowsCount > 0)
                            {
                                iRow = iRow + iPreviousReportRowsCount;
                            }

                            xwSheetWriter.WriteStartElement("row");
                            xwSheetWriter.WriteAttributeString("r", DornenoGlobal.ConvertNullAndTrim(iRow));
                            for (int iColIndex = 1; iColIndex <= dtRptFirstLevelTable.Columns.Count - 1; iColIndex++)
                            {
                                iCol = iColIndex;
                                sAddress = ExcelReportGlobal.GenerateCellAddress(iRow, iCol);
                                // Ranges are registered once per column while writing the first
                                // data row. Each spans from this row to the last data row. At
                                // offset 2 with 5 rows, that is rows 4 to 8.
                                if (iRowDataIndex == 0)
                                {
                                    sFirstRowBeforeCalcRows = GenerateNameRangeCellAddress(iRow, iCol);
                                    sLastRowMinNrOfCalcRows = GenerateNameRangeCellAddress((iRow + iRowDataCount) - 1, iCol);
                                    string sCalcRowName = GenerateNameOfNameRange(dtRptFirstLevelTable.Columns[iColIndex].ColumnName, false);
                                    string sCalcRowRange = GenerateRangeOfNameRange(sWorksheetName, sFirstRowBeforeCalcRows, sLastRowMinNrOfCalcRows);
                                    string sCalcRowUniqueName = sCalcRowName;
                                    // When another report produced the same name, suffixes _1 up
                                    // to _99 are tried in turn. If all are taken, the loop ends on
                                    // _99 and the Add below throws, which ends this report's
                                    // writing through the catch.
                                    if (m_htNameRange.Contains(sCalcRowUniqueName))
                                    {
                                        for (int iUniqueIndex = 1; iUniqueIndex < 100; iUniqueIndex++)
                                        {
                                            sCalcRowUniqueName = sCalcRowName + "_" + DornenoGlobal.ConvertNumToStr(iUniqueIndex);
                                            if (!m_htNameRange.Contains(sCalcRowUniqueName))
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    sCalcRowName = sCalcRowUniqueName;
                                    m_htNameRange.Add(sCalcRowName, sCalcRowRange);
                                    if (iColIndex == 1)
                                    {
                                        // The first data cell of the first written column is kept
                                        // as the start of the Compleet range.
                                        sFirstRow = sFirstRowBeforeCalcRows; // save the startposition of calculation range
                                    }
                                }

                                // Both whole-table ranges are stored on the last cell of the last
                                // row, when every corner is known. sLastRowMinNrOfCalcRows then
                                // holds the last column's bottom cell, because the first-row pass
                                // overwrote it for each column.
                                if (iRowDataIndex == (iRowDataCount - 1))
                                {
                                    if (iColIndex == (dtRptFirstLevelTable.Columns.Count - 1))
                                    {
                                        sLastRow = GenerateNameRangeCellAddress(iRow, iCol);
                                        // Stored by indexer rather than Add, so a later report
                                        // with the same report name replaces these two entries
                                        // instead of throwing. With 2 written columns and 5 rows
                                        // at offset 2, Compleet covers column 1 row 4 to column 2
                                        // row 8, and PivotTable covers column 1 row 3 to column 2
                                        // row 8.
                                        m_htNameRange[GenerateNameOfNameRange("Compleet", true)] = GenerateRangeOfNameRange(sWorksheetName, sFirstRow, sLastRow);
                                        m_htNameRange[GenerateNameOfNameRange("PivotTable", true)] = GenerateRangeOfNameRange(sWorksheetName, sMaxRowBeforeCalcRows, sLastRowMinNrOfCalcRows);
                                    }
                                }

                                // For the padding row of an empty table, an empty string is
                                // written in place of a value.
                                object oValue = (iRowDataIndex < dtRptFirstLevelTable.Rows.Count) ? dtRptFirstLevelTable.Rows[iRowDataIndex][iColIndex] : string.Empty;
                                // The column, passed through ConvertNullAndTrim, is the field name
                                // whose App field type decides how WriteCellValue encodes the
                                // value.
                                XLWrite2Cell(xwSheetWriter, sAddress, DornenoGlobal.ConvertNullAndTrim(dtRptFirstLevelTable.Columns[iColIndex]), oValue);
                            }
                            xwSheetWriter.WriteEndElement();
                        }
                    }

                    // Reports success whenever a writer was given, even if the table was null and
                    // no rows were written.
                    bSuccess = true;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bSuccess;
        }

        /// <summary>
        /// Generate nameranges in workbook.
        /// </summary>
        public bool GenerateNameRange()
        {
            bool bSucces = false;
            try
            {
                if (XLDocument != null)
                {
                    XmlDocument xdWBDoc = new XmlDocument();
                    // The workbook part is parsed on its own. The XPath prefixes still match
                    // because namespaces are compared by URI, not by NameTable.
                    xdWBDoc.Load(XLDocument.WorkbookPart.GetStream());
 
                    // get the definedName node
                    string sNodePatternDefinedNames = "//d:definedNames";
                    XmlNode xnDefinedNames = xdWBDoc.SelectSingleNode(sNodePatternDefinedNames, NSManager);
                    if (xnDefinedNames == null) 
                    {
                        if (xdWBDoc.DocumentElement != null)
                        {
                            // get the sheets node
                            string sNodesPatternSheets = "//d:sheets";
                            XmlNode xnSheets = xdWBDoc.SelectSingleNode(sNodesPatternSheets, NSManager);
                            if (xnSheets != null)
                            {
                                // The new definedNames element is inserted directly after sheets,
                                // following the element order of the workbook schema. If there is
                                // no sheets element, none is created and no names are written.
                                xnDefinedNames = xdWBDoc.CreateElement("definedNames", WORKSHEETSCHEMA);
                                xdWBDoc.DocumentElement.InsertAfter(xnDefinedNames, xnSheets);
                            }
                        }
                    }

                    // get all child definedname nodes
                    string sDefinedNamesPattern = "//d:definedName";
                    XmlNodeList xnlDefinedNames = xdWBDoc.SelectNodes(sDefinedNamesPattern, NSManager);
                    if (xnDefinedNames != null && xnlDefinedNames != null)
                    {
                        // We first remove the generated child definedname nodes from variable xnDefinedNames
                        // Before we will add new definedname nodes.
                        foreach (XmlNode xnDefinedName in xnlDefinedNames)
                        {
                            if (xnDefinedName != null)
                            {
                                XmlAttribute xaDefinedNames = null;
                                xaDefinedNames = xnDefinedName.Attributes["name"];
                                if (xaDefinedNames != null)
                                {
                                    // Only names starting with Dorneno_ are removed. Every name
                                    // this class creates carries that prefix, so names defined by
                                    // users in the template are kept.
                                    if (xaDefinedNames.Value.StartsWith("Dorneno_"))
                                    {
                                        xnDefinedNames.RemoveChild(xnDefinedName);
                                    }
                                }
                            }
                        }

                        //Add new definedname nodes to xnDefinedNames.
                        foreach (object oKey in NameRanges.Keys)
                        {
                            if (oKey != null)
                            {
                                string sKey = DornenoGlobal.ConvertNullAndTrim(oKey);
                                XmlNode xnDefinedName = xdWBDoc.CreateElement("definedName", WORKSHEETSCHEMA);
                                xnDefinedName.Attributes.Append(xdWBDoc.CreateAttribute("name"));
                                xnDefinedName.Attributes["name"].Value = sKey;
                                xnDefinedName.InnerText = DornenoGlobal.ConvertNullAndTrim(NameRanges[sKey]);
                                xnDefinedNames.AppendChild(xnDefinedName);
                            }
                        }
                        bSucces = true;
                    }

                    // Runs even when no names were written, so a workbook that only gains calcPr
                    // attributes is still saved.
                    if (AddCalcPrAttributes(xdWBDoc))
                    {
                        bSucces = true;
                    }
                    if (bSucces)
                    {
                        // FileMode.Create truncates the workbook part before the document is saved
                        // into it. Nothing is saved when neither step changed the document.
                        xdWBDoc.Save(XLDocument.WorkbookPart.GetStream(FileMode.Create));
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bSucces;
        }

        /// <summary>
        /// Finds calcPr by local name, regardless of namespace. It sets automatic calculation, full
        /// calculation on load, calculation not completed, and forced full calculation, so formulas
        /// that use the rewritten ranges are recalculated on open. Attributes already present keep
        /// their template values. It returns true if at least one attribute was added.
        /// </summary>
        public static bool AddCalcPrAttributes(XmlDocument doc)
        {
            try
            {
                if (doc != null)
                {
                    XmlNode xnCalcPr = doc.SelectSingleNode("//*[local-name()='calcPr']");
                    if (xnCalcPr != null)
                    {
                        bool bSuccess = AddAttribute(xnCalcPr, "calcMode", "auto");
                        if (AddAttribute(xnCalcPr, "fullCalcOnLoad", "1") == true)
                            bSuccess = true;
                        if (AddAttribute(xnCalcPr, "calcCompleted", "0") == true)
                            bSuccess = true;
                        if (AddAttribute(xnCalcPr, "forceFullCalc", "1") == true)
                            bSuccess = true;
                        return bSuccess;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
            return false;
        }

        /// <summary>
        /// Returns false for a node that is not an element or that already carries the attribute.
        /// An existing value is never overwritten.
        /// </summary>
        private static bool AddAttribute(XmlNode xn, string sAttributeName, string sAttributeValue)
        {
            XmlElement xeElement = xn as XmlElement;
            if(xeElement != null)
            {
                if(!xeElement.HasAttribute(sAttributeName))
                {
                    xeElement.SetAttribute(sAttributeName, sAttributeValue);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Add new Report to excelreport. Because insertactions in an OpenXML document are not supported we first clear the complete 
        /// worksheet and afterwards creating the new ItemKey-section with the already known reports and the new report.
        /// </summary>
        /// <param name="asNewReportKey"></param>
        /// <returns></returns>
        public bool AddReport(string[] asNewReportKey)
        {
            // A null array throws on Length, and the catch returns false.
            bool bSuccess = false;
            try
            {
                if (asNewReportKey.Length > 0)
                {
                    // The keys must be read before ClearWorksheet truncates the TEMPLATE part;
                    // reversing the two calls would lose them.
                    List<string> lsReportKeys = ExtractReportKeys("TEMPLATE");
                    XmlWriter xwSheetWriter = ClearWorksheet("TEMPLATE");
                    if (xwSheetWriter != null)
                    {
                        xwSheetWriter.WriteStartElement("row");
                        xwSheetWriter.WriteAttributeString("r", "1");
                        // Row 1 carries this workbook's item key, and row 2 the init marker. The
                        // existing keys follow from row 3 in their old order.
                        XLWrite2Cell(xwSheetWriter, "A1", "TEXT", "[GALTANIA_KEY=\"" + m_sExcelReportKey + "\"]");
                        xwSheetWriter.WriteEndElement(); //close row 1

                        xwSheetWriter.WriteStartElement("row");
                        xwSheetWriter.WriteAttributeString("r", "2");
                        XLWrite2Cell(xwSheetWriter, "A2", "TEXT", "[DORNENO_INIT]");
                        xwSheetWriter.WriteEndElement();

                        int iRowNr = 3;
                        if (lsReportKeys != null)
                        {
                            
                            foreach (string sReportKey in lsReportKeys)
                            {
                                xwSheetWriter.WriteStartElement("row");
                                xwSheetWriter.WriteAttributeString("r", DornenoGlobal.ConvertNullAndTrim(iRowNr));
                                XLWrite2Cell(xwSheetWriter, "A" + iRowNr.ToString(), "TEXT", "[DORNENO_DATA REPORTKEY=\"" + sReportKey + "\"]");
                                xwSheetWriter.WriteEndElement();
                                iRowNr++;
                            }
                        }

                        // New keys are written after the existing ones. With existing K1 and K2
                        // and new K2 and K3, the rows are 3 K1, 4 K2, 5 K3, 6 the END marker and 7
                        // the LAST_ROW marker.
                        foreach (string sNewReportKey in asNewReportKey)
                        {
                            bool bAddNewReport = true;
                            if (lsReportKeys != null)
                            {
                                // Only keys already in the sheet are filtered out. A key repeated
                                // within asNewReportKey is written and linked once for each copy.
                                if (lsReportKeys.Contains(sNewReportKey))
                                {
                                    bAddNewReport = false;
                                }
                            }
                            if (bAddNewReport)
                            {
                                xwSheetWriter.WriteStartElement("row");
                                xwSheetWriter.WriteAttributeString("r", DornenoGlobal.ConvertNullAndTrim(iRowNr));
                                XLWrite2Cell(xwSheetWriter, "A" + iRowNr.ToString(), "TEXT", "[DORNENO_DATA REPORTKEY=\"" + sNewReportKey + "\"]");
                                xwSheetWriter.WriteEndElement();

                                if (m_diExcelReport != null)
                                {
                                    // Only keys actually added are linked, so an existing key is
                                    // never linked twice by this call.
                                    m_diExcelReport.LinkItemByKey(sNewReportKey, "EXCELREPORTREPORT", false, "REPORT");
                                }
                                iRowNr++;
                            }
                        }
                        xwSheetWriter.WriteStartElement("row");
                        xwSheetWriter.WriteAttributeString("r", DornenoGlobal.ConvertNullAndTrim(iRowNr));
                        XLWrite2Cell(xwSheetWriter, "A" + iRowNr.ToString(), "TEXT", "[DORNENO_END]");
                        xwSheetWriter.WriteEndElement();
                        iRowNr++;

                        xwSheetWriter.WriteStartElement("row");
                        xwSheetWriter.WriteAttributeString("r", DornenoGlobal.ConvertNullAndTrim(iRowNr));
                        XLWrite2Cell(xwSheetWriter, "A" + iRowNr.ToString(), "TEXT", "[LAST_ROW]");
                        xwSheetWriter.WriteEndElement();
                        // sheetData and worksheet are left open here. Closing an XmlWriter closes
                        // any open elements, so the part still ends as complete XML.
                        xwSheetWriter.Flush();
                        xwSheetWriter.Close();

                        bSuccess = true;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bSuccess;
        }


        public bool RemoveReport(string[] asRemoveReportKey)
        {
            bool bSuccess = false;
            try
            {
                // A null array throws here and returns false through the catch, before the null
                // check further down is reached.
                if (asRemoveReportKey.Length > 0)
                {
                    List<string> lsReportKeys = ExtractReportKeys("TEMPLATE");
                    XmlWriter xwSheetWriter = ClearWorksheet("TEMPLATE");
                    if (xwSheetWriter != null)
                    {
                        xwSheetWriter.WriteStartElement("row");
                        xwSheetWriter.WriteAttributeString("r", "1");
                        XLWrite2Cell(xwSheetWriter, "A1", "TEXT", "[GALTANIA_KEY=\"" + m_sExcelReportKey + "\"]");
                        xwSheetWriter.WriteEndElement(); //close row 1

                        xwSheetWriter.WriteStartElement("row");
                        xwSheetWriter.WriteAttributeString("r", "2");
                        XLWrite2Cell(xwSheetWriter, "A2", "TEXT", "[DORNENO_INIT]");
                        xwSheetWriter.WriteEndElement();

                        int iRowNr = 3;
                        List<string> lsRemoveReportKeys = null;
                        if (asRemoveReportKey != null)
                        {
                            lsRemoveReportKeys = new List<string>(asRemoveReportKey);
                        }
                        if (lsReportKeys != null)
                        {

                            foreach (string sReportKey in lsReportKeys)
                            {
                                // Kept keys are renumbered from row 3. With K1, K2 and K3 and K2
                                // removed, the rows are 3 K1, 4 K3, 5 END and 6 LAST_ROW. A key to
                                // remove that is not in the sheet is ignored and not unlinked.
                                if (lsRemoveReportKeys == null || (lsRemoveReportKeys != null && !lsRemoveReportKeys.Contains(sReportKey)))
                                {
                                    xwSheetWriter.WriteStartElement("row");
                                    xwSheetWriter.WriteAttributeString("r", DornenoGlobal.ConvertNullAndTrim(iRowNr));
                                    XLWrite2Cell(xwSheetWriter, "A" + iRowNr.ToString(), "TEXT", "[DORNENO_DATA REPORTKEY=\"" + sReportKey + "\"]");
                                    xwSheetWriter.WriteEndElement();
                                    iRowNr++;
                                }
                                else
                                {
                                    if (m_diExcelReport != null)
                                    {
                                        // Each removed key is unlinked at the moment its row is
                                        // dropped.
                                        m_diExcelReport.UnlinkItemByKey(sReportKey, "EXCELREPORTREPORT", false);
                                    }
                                }
                            }
                        }
                        xwSheetWriter.WriteStartElement("row");
                        xwSheetWriter.WriteAttributeString("r", DornenoGlobal.ConvertNullAndTrim(iRowNr));
                        XLWrite2Cell(xwSheetWriter, "A" + iRowNr.ToString(), "TEXT", "[DORNENO_END]");
                        xwSheetWriter.WriteEndElement();
                        iRowNr++;

                        xwSheetWriter.WriteStartElement("row");
                        xwSheetWriter.WriteAttributeString("r", DornenoGlobal.ConvertNullAndTrim(iRowNr));
                        XLWrite2Cell(xwSheetWriter, "A" + iRowNr.ToString(), "TEXT", "[LAST_ROW]");
                        xwSheetWriter.WriteEndElement();
                        xwSheetWriter.Flush();
                        xwSheetWriter.Close();

                        bSuccess = true;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bSuccess;
        }

        /// <summary>
        /// Closes the open spreadsheetdocument. All changes to content in parts are saved.
        /// </summary>
        public void CloseSpreadsheetDocument()
        {
            try
            {
                if (XLDocument != null)
                {
                    // Closing an editable package saves the changed parts. XLDocument is not
                    // cleared, so the instance still holds the closed document afterwards.
                    XLDocument.Close();
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Update the sharedstring-list in the sharedstringdocument.
        /// </summary>
        public void UpdateSharedString()
        {
            try
            {
                if (SharedStringDocument.DocumentElement != null)
                {
                    // Missing count or uniqueCount attributes throw here, and the catch leaves the
                    // part unsaved.
                    long lCount = Convert.ToInt64(SharedStringDocument.DocumentElement.Attributes["count"].Value);
                    int iUniqueCount = Convert.ToInt32(SharedStringDocument.DocumentElement.Attributes["uniqueCount"].Value);

                    // m_lSharedStringCount started at the stored count and grew once per text
                    // cell, so a larger value means at least one text cell was written in this
                    // session.
                    if (m_lSharedStringCount > lCount)
                    {
                        string sNodesPattern = "//s:sst";
                        XmlNode xnSST = SharedStringDocument.SelectSingleNode(sNodesPattern, NSManager);
                        // Strings at list positions from the stored uniqueCount onward were
                        // appended during this session. With uniqueCount 10 and 13 list entries,
                        // si elements for indexes 10, 11 and 12 are added.
                        for (int iCounter = iUniqueCount; iCounter <= SharedStringCollection.Count - 1; iCounter++)
                        {
                            XmlNode xnSI = SharedStringDocument.CreateElement("si", WORKSHEETSCHEMA);
                            XmlNode xnT = SharedStringDocument.CreateElement("t", WORKSHEETSCHEMA);
                            xnT.InnerText = SharedStringCollection[iCounter];

                            xnSI.AppendChild(xnT);
                            xnSST.AppendChild(xnSI);
                        }

                        // count becomes the total number of references and uniqueCount the list
                        // size, matching the appended si elements.
                        SharedStringDocument.DocumentElement.Attributes["count"].Value = Convert.ToString(m_lSharedStringCount);
                        SharedStringDocument.DocumentElement.Attributes["uniqueCount"].Value = Convert.ToString(SharedStringCollection.Count);
                    }

                    // The part is rewritten whenever the document has a root element, even when
                    // nothing was appended.
                    Stream ssSSTStream = XLDocument.WorkbookPart.SharedStringTablePart.GetStream(FileMode.Create);
                    SharedStringDocument.Save(ssSSTStream);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Extract the current worksheetpart from a spreadsheetdocument by name.
        /// </summary>
        /// <param name="sWorksheetName">Name of worksheet to extract</param>
        /// <returns>Worksheetpart if success, otherwise null</returns>
        public WorksheetPart ExtractSheetByName(string sWorksheetName)
        {
            try
            {
                string sOutXlmlsRelId = string.Empty;
                // Calls the overload and discards the relationship id.
                return ExtractSheetByName(sWorksheetName, ref sOutXlmlsRelId);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return null;
        }

        /// <summary>
        /// Extract the current worksheetpart from a spreadsheetdocument by name.
        /// </summary>
        /// <param name="sWorksheetName">Name of worksheet to extract</param>
        /// <param name="sRelId">Receives the relationship id of the worksheet</param>
        /// <returns>Worksheetpart if success, otherwise null</returns>
        public WorksheetPart ExtractSheetByName(string sWorksheetName, ref string sRelId)
        {
            try
            {
                if (XLDocument != null)
                {
                    XmlDocument xdWBDoc = new XmlDocument();
                    xdWBDoc.Load(XLDocument.WorkbookPart.GetStream());
                    
                    // The sheet name is placed inside a single-quoted XPath literal. A name
                    // containing an apostrophe makes the expression invalid, and the catch returns
                    // null.
                    string sNodesPattern = string.Format("//d:sheet[@name='{0}']", sWorksheetName);
                    XmlNode xnSheet = xdWBDoc.SelectSingleNode(sNodesPattern, NSManager);
                    if (xnSheet != null)
                    {
                        // Matched by qualified name, so this finds the id only when the
                        // relationships prefix in the workbook part is written as r.
                        XmlAttribute xaRelId = xnSheet.Attributes["r:id"];
                        if (xaRelId != null)
                        {
                            sRelId = xaRelId.Value;
                            // The as cast yields null when the related part is not a worksheet,
                            // for example a chartsheet.
                            return XLDocument.WorkbookPart.GetPartById(sRelId) as WorksheetPart;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return null;
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Extract the current XmlDocument from a open xml part.
        /// </summary>
        /// <param name="oPart">The open xml part to extract the xmldocument from</param>
        /// <returns>XmlDocument if success, otherwise null</returns>
        private XmlDocument GetXmlDocumentFromPart(OpenXmlPart oPart)
        {
            XmlDocument xdPart = null;
            try
            {
                if (oPart != null)
                {
                    xdPart = new XmlDocument();
                    // Parses the part's current content. A null part gives a null result.
                    xdPart.Load(oPart.GetStream());
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return xdPart;
        }

        /// <summary>
        /// Save the current XmlDocument in a open xml part and overwrite content in openxmlpart
        /// </summary>
        /// <param name="oPart">The open xml part to update</param>
        /// <param name="xdDoc">XmlDocument to save in openxmlpart</param>
        private void SavePartFromXmlDocument(OpenXmlPart oPart, XmlDocument xdDoc)
        {
            try
            {
                // FileMode.Create empties the part first, so the saved document replaces its old
                // content.
                Stream xdPartStream = oPart.GetStream(FileMode.Create);
                xdDoc.Save(xdPartStream);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        private Stream GetEmptyStreamFromWorksheetName(string sWorksheetName)
        {
            try
            {
                if (sWorksheetName.Length > 0)
                {
                    WorksheetPart wsOutput = ExtractSheetByName(sWorksheetName);
                    if (wsOutput != null)
                    {
                        // Opening with FileMode.Create empties the worksheet part at once. The
                        // caller gets a blank stream, or null when the name is empty or no sheet
                        // has that name.
                        return wsOutput.GetStream(FileMode.Create);
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return null;
        }

        /// <summary>
        /// Extract the current cell value of the row and cellname.
        /// </summary>
        /// <param name="oRowNode"></param>
        /// <param name="sAddressName"></param>
        /// <returns></returns>
        private string ExtractCellValue(XmlNode oRowNode, string sAddressName)
        {
            string sValue = string.Empty;
            try
            {
                // Relative XPath, so only cells that are children of this row are searched, by
                // their exact r address.
                string sNodesPattern = string.Format("d:c[@r='{0}']", sAddressName);
                XmlNode xnrow = oRowNode.SelectSingleNode(sNodesPattern, NSManager);
                if (xnrow != null)
                {
                    XmlAttribute xaType = xnrow.Attributes["t"];
                    string sType = string.Empty;
                    if (xaType != null)
                    {
                        sType = xaType.Value;
                    }

                    XmlNode xVal = xnrow.SelectSingleNode("d:v", NSManager);
                    if (xVal != null)
                    {
                        sValue = xVal.InnerText;
                    }

                    // Boolean cells become TRUE or FALSE, and any v other than 1 counts as FALSE.
                    if (sType == "b")
                    {
                        if (sValue == "1")
                        {
                            sValue = "TRUE";
                        }
                        else
                        {
                            sValue = "FALSE";
                        }
                    }
                    else if (sType == "s")
                    {
                        if (SharedStringDocument != null)
                        {
                            int iListindex = Convert.ToInt32(sValue);
                            // Shared string indexes are zero-based and XPath positions are
                            // one-based, so a stored 4 selects si[5]. InnerText joins the text of
                            // all runs in that si.
                            string sListPath = string.Format("//s:sst/s:si[{0}]", iListindex + 1);
                            XmlNode xnSharedString = SharedStringDocument.SelectSingleNode(sListPath, NSManager);
                            if (xnSharedString != null)
                            {
                                sValue = xnSharedString.InnerText;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return sValue;
        }


        /// <summary>
        /// Create xml namespace manager.
        /// </summary>
        private void CreateNamespaceManager()
        {
            try
            {
                NameTable nTable = new NameTable();
                m_nsManager = new XmlNamespaceManager(nTable);
                // Both prefixes name the same URI. d is used in workbook and sheet queries, and s
                // in shared string queries.
                m_nsManager.AddNamespace("d", WORKSHEETSCHEMA);
                m_nsManager.AddNamespace("s", WORKSHEETSCHEMA);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Load the xml sharedstring document from workbook package.
        /// </summary>
        /// <returns>XmlDocument if success, otherwise null</returns>
        private XmlDocument LoadSharedStringDocument()
        {
            XmlDocument xdSharedStringDoc = null;
            try
            {
                if (m_xdSharedStringDoc == null)
                {
                    if (XLDocument != null)
                    {
                        if (XLDocument.WorkbookPart != null)
                        {
                            if (XLDocument.WorkbookPart.SharedStringTablePart != null)
                            {
                                // Built on the manager's NameTable, like the sheet documents in
                                // ExtractReportKeys.
                                xdSharedStringDoc = new XmlDocument(NSManager.NameTable);
                                xdSharedStringDoc.Load(XLDocument.WorkbookPart.SharedStringTablePart.GetStream());
                                // The list is rebuilt from scratch. Each si with children
                                // contributes the InnerText of its first child, which is its t
                                // element for a plain string.
                                m_lsSharedStrings.Clear();
                                if (xdSharedStringDoc.DocumentElement != null)
                                {
                                    if (xdSharedStringDoc.DocumentElement.ChildNodes != null)
                                    {
                                        foreach (XmlNode n in xdSharedStringDoc.DocumentElement.ChildNodes)
                                        {
                                            if (n.ChildNodes.Count > 0)
                                            {
                                                m_lsSharedStrings.Add(n.ChildNodes[0].InnerText);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return xdSharedStringDoc;
        }



        /// <summary>
        /// Write cell value in to shared stringtable en write in cellitem <c/> the sharedstring index value
        /// </summary>
        /// <param name="xwSheetWriter"></param>
        /// <param name="sCellAddress"></param>
        /// <param name="sFieldName"></param>
        /// <param name="oCellValue"></param>
        private void XLWrite2Cell(XmlWriter xwSheetWriter, string sCellAddress, string sFieldName, object oCellValue)
        {
            try
            {
                // No cell element is written at all for a null value or an empty field name, so
                // that cell is missing from the row.
                if (xwSheetWriter != null && sCellAddress.Length > 0 && oCellValue != null && sFieldName.Length > 0)
                {
                    xwSheetWriter.WriteStartElement("c");
                    xwSheetWriter.WriteAttributeString("r", sCellAddress);
                    // Style index 0 selects the first cell format of the workbook for every cell
                    // written here.
                    xwSheetWriter.WriteAttributeString("s", "0");
                    // Called after r and s but before any child, because an XmlWriter accepts the
                    // t attribute that WriteCellValue may add only before child content begins.
                    WriteCellValue(xwSheetWriter, sFieldName, oCellValue);
                    xwSheetWriter.WriteEndElement();
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        private void WriteCellValue(XmlWriter xwSheetWriter, string sFieldName, object oCellValue)
        {
            string sStrCellValue = string.Empty;
            try
            {
                // The App field type chosen by the field name decides the encoding. Types other
                // than decimal, date and text produce a cell with no value.
                App.FieldType ftValueType = App.ItemFieldType(sFieldName);
                switch (ftValueType)
                {
                    case App.FieldType.ftDecimal:
                        sStrCellValue = DornenoGlobal.ConvertNumToStr(oCellValue);
                        break;
                    case App.FieldType.ftDate:
                        // DateTime.MinValue means no date and leaves the cell empty. Other dates
                        // are stored as OLE Automation serial numbers, whose fraction holds the
                        // time of day. A date that ToOADate cannot convert is traced and left
                        // empty.
                        DateTime dValue = DornenoGlobal.ConvertNullToDate(oCellValue);
                        if (DateTime.Compare(dValue, DateTime.MinValue) != 0)
                        {
                            try
                            {
                                sStrCellValue = DornenoGlobal.ConvertNumToStr(dValue.ToOADate());
                            }
                            catch(OverflowException exc)
                            {
                                Trace.WriteLine(exc);
                            }
                        }
                        break;
                    case App.FieldType.ftShortAlpha:
                    case App.FieldType.ftLongAlpha:
                        if (SharedStringDocument != null)
                        {
                            string sCellText = DornenoGlobal.ConvertNullAndTrim(oCellValue);
                            if (sCellText.Length > 0)
                            {
                                // Each text cell costs a linear search of the whole list. The
                                // reference count grows for every non-empty text, whether the
                                // string is reused or new.
                                int iIndexSSC = SharedStringCollection.IndexOf(sCellText);
                                m_lSharedStringCount++;
                                if (iIndexSSC >= 0)
                                {
                                    sStrCellValue = DornenoGlobal.ConvertNullAndTrim(iIndexSSC);
                                }
                                else
                                {
                                    // A new string goes to the end of the list, so its index is
                                    // Count - 1. UpdateSharedString later writes it as a new si.
                                    SharedStringCollection.Add(sCellText);
                                    sStrCellValue = DornenoGlobal.ConvertNullAndTrim(SharedStringCollection.Count - 1);
                                }
                                // The t="s" attribute marks v as a shared string index. Empty text
                                // gets neither the attribute nor a value.
                                xwSheetWriter.WriteAttributeString("t", "s");
                            }
                        }
                        break;
                }

                if (sStrCellValue.Length > 0)
                {
                    xwSheetWriter.WriteStartElement("v");
                    xwSheetWriter.WriteString(sStrCellValue);
                    xwSheetWriter.WriteEndElement();
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        private string GetRptFieldFriendlyName(string sRptFieldName)
        {
            try
            {
                if (sRptFieldName.Length > 0)
                {
                    if (m_htRptFieldsNameLabelPair != null)
                    {
                        object oRptFriendlyName = null;
                        oRptFriendlyName = m_htRptFieldsNameLabelPair[sRptFieldName];
                        if (oRptFriendlyName != null)
                        {
                            // Returns the label stored for the field, or an empty string when
                            // there is no name, no map or no entry.
                            return oRptFriendlyName.ToString();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the first row holding a cell whose resolved, trimmed text equals sValue,
        /// compared case-sensitively. Rows without an r attribute are passed over, and null means
        /// no match.
        /// </summary>
        private XmlNode GetRowNodeFromCellValue(XmlDocument xdDoc, string sValue)
        {
            try
            {
                string sNodesPattern = "//d:row";
                foreach (XmlNode xnRow in xdDoc.SelectNodes(sNodesPattern, NSManager))
                {
                    foreach (XmlNode cellNode in xnRow.ChildNodes)
                    {
                        if (xnRow.Attributes["r"] != null)
                        {
                            XmlAttribute xaCellAttributes = cellNode.Attributes["r"];
                            if (xaCellAttributes != null)
                            {
                                string sCellValue = ExtractCellValue(xnRow, xaCellAttributes.Value);
                                if (sCellValue.Length > 0)
                                {
                                    sCellValue = sCellValue.Trim();
                                    if (string.Compare(sCellValue, sValue, false) == 0)
                                    {
                                        return xnRow;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return null;
        }

        private string GenerateNameRangeCellAddress(int iRowIndex, int iColumnIndex)
        {
            try
            {
                // The $ signs make both parts absolute, so defined names keep pointing at the same
                // cells. The column index is passed to GetColumn minus one.
                return "$" + ExcelReportGlobal.GetColumn(iColumnIndex - 1) + "$" + Convert.ToString(iRowIndex);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return string.Empty;
        }

        /// <summary>
        /// Column ranges get the friendly label of the column. With bIgnoreLookup the given text is
        /// used as it is, which serves the fixed names Compleet and PivotTable. Every name starts
        /// with Dorneno_ so GenerateNameRange can find and replace it on the next run. It returns
        /// empty for an empty column name, or for a lookup without a label table.
        /// </summary>
        private string GenerateNameOfNameRange(string sColumnName, bool bIgnoreLookup)
        {
            string sNameOfRange = string.Empty;
            try
            {
                if (sColumnName.Length > 0 && m_htRptFieldsNameLabelPair != null && !bIgnoreLookup)
                {
                    sNameOfRange = "Dorneno_" + ExcelReportGlobal.RemoveIllegalChars(ReportName) + "_" + ExcelReportGlobal.RemoveIllegalChars(GetRptFieldFriendlyName(sColumnName));
                }
                else
                {
                    if (sColumnName.Length > 0)
                    {
                        if (bIgnoreLookup)
                            sNameOfRange = "Dorneno_" + ExcelReportGlobal.RemoveIllegalChars(ReportName) + "_" + ExcelReportGlobal.RemoveIllegalChars(sColumnName);
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return sNameOfRange;
        }

        private string GenerateRangeOfNameRange(string sSheetName, string sRangeStartAddress, string sRangeEndAddress)
        {
            // The sheet name is joined as given, without quotes, in front of the two absolute
            // addresses.
            return sSheetName + "!" + sRangeStartAddress + ":" + sRangeEndAddress;
        }
        #endregion
    }
}
