/*
 * Turns a document, given as a file path or as a string, into one or two output files and returns
 * a download ticket for them, using Aspose.Words to load, rebuild and save.
 * ConvertToDownloadTicket drives the whole path. It writes string input to a temp file and loads
 * it: plain text line by line, other formats through the load options chosen by
 * GetLoadOptionFromFormat. It can then insert a DataTable as a styled table inside a mail-merged
 * report template and resize the page, and finally it saves by output format, creates the ticket
 * and deletes its temp files. The template header comes from a HeaderInfoDto flattened through XML
 * into a one-row DataTable, while ConvertToDocument and ConvertToAnyFile are static converters for
 * an in-memory string and an EML message. The page-size tables are the only instance fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Aspose.Words;
using Aspose.Words.Loading;
using Aspose.Words.Replacing;
using Aspose.Words.Tables;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.Serialization;
using Dorneno.Kcs.Configuration;
using log4net;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Dorneno.Kcs.SupportClasses.Aspose
{
    public class ConvertDocument : IConvertDocument
    {
        private static ILog logger = LogManager.GetLogger(typeof(ConvertDocument));
        /// <summary>
        /// Page widths in points, keyed by size name; pageHeights has the same keys, so any key
        /// found here can also be looked up there. From A3 down, each A size is double or half its
        /// neighbour, e.g. A3 1190.55 = 2 × 595.275 and A5 297.6375 = 595.275 / 2.
        /// </summary>
        private Dictionary<string, double> pageWidths = new Dictionary<string, double>();
        private Dictionary<string, double> pageHeights = new Dictionary<string, double>();

        public ConvertDocument()
        {
            logger = LogManager.GetLogger(typeof(ConvertDocument));
            pageWidths.Add("A4", 595.275d);
            pageWidths.Add("A3", 1190.55d);
            pageWidths.Add("A2", 2381.1d);
            pageWidths.Add("A1", 4762.2d);
            pageWidths.Add("A0", 9524.4d);
            pageWidths.Add("A5", 297.6375d);
            pageWidths.Add("A6", 148.81875d);
            pageWidths.Add("A7", 74.409375d);
            // The two Fit entries are narrower than A4 but reuse the A4 height of 841.89.
            pageWidths.Add("Fit", 300d);
            pageWidths.Add("FitWithTab", 293d);

            pageHeights.Add("A4", 841.89d);
            pageHeights.Add("A3", 1683.78d);
            pageHeights.Add("A2", 3367.56d);
            pageHeights.Add("A1", 6735.12d);
            pageHeights.Add("A0", 13470.24d);
            pageHeights.Add("A5", 420.945d);
            pageHeights.Add("A6", 210.4725d);
            pageHeights.Add("A7", 105.23625d);
            pageHeights.Add("Fit", 841.89d);
            pageHeights.Add("FitWithTab", 841.89d);
        }

        /// <summary>
        /// Returns null when convertDocumentInfo is null and throws BusinessException BE15032 when
        /// no input file can be found; otherwise it returns whatever DownloadTicket.CreateFromFile
        /// yields for the primary output. headerInfoTuple is used only when a table is merged into
        /// the template. The info object is changed in place: InputFileName is set to the temp
        /// file, InputString may be emptied or restyled, and CustomizedWidthSize may be capped.
        /// </summary>
        public DownloadTicket ConvertToDownloadTicket(ConvertDocumentInfo convertDocumentInfo, Tuple<string, string, string, string> headerInfoTuple = null)
        {
            // The license is set on every call, before any document is loaded.
            new License().SetLicense("Aspose.Total.lic");

            DownloadTicket downloadTicket = null;

            if (convertDocumentInfo != null)
            {
                // Stays empty when the caller supplies InputFileName, so RemoveTemporaryFiles only
                // deletes an input file that this method wrote itself.
                string tempInputFileName = string.Empty;

                // String input path: the text is written to a uniquely named temp file whose
                // extension follows InputFormat, and from then on it is handled like a
                // caller-supplied file.
                if (string.IsNullOrEmpty(convertDocumentInfo.InputFileName))
                {
                    if (string.IsNullOrEmpty(convertDocumentInfo.InputString))
                    {
                        // A null string becomes empty, so an empty temp file is written rather
                        // than failing here.
                        convertDocumentInfo.InputString = "";
                    }

                    // A fresh GUID per call keeps concurrent conversions from sharing one temp
                    // file.
                    tempInputFileName = Path.Combine(StringFunctions.GetApplicationTempFolderPath(), Guid.NewGuid().ToString());

                    switch (convertDocumentInfo.InputFormat)
                    {
                        case DocumentFormat.Doc:
                            tempInputFileName += ".doc";
                            break;

                        case DocumentFormat.Docx:
                            tempInputFileName += ".docx";
                            break;

                        case DocumentFormat.Html:
                            // Restyling happens only for string input; an HTML file passed by path
                            // is loaded unchanged.
                            if (convertDocumentInfo.ChangeHtmlStyle)
                            {
                                convertDocumentInfo.InputString = ChangeStyle(convertDocumentInfo.InputString, convertDocumentInfo.HtmlStyle);
                            }

                            tempInputFileName += ".htm";

                            break;

                        case DocumentFormat.Pdf:
                            tempInputFileName += ".pdf";
                            break;

                        case DocumentFormat.Xps:
                            tempInputFileName += ".xps";
                            break;

                        case DocumentFormat.Txt:
                            tempInputFileName += ".txt";
                            break;

                        // Formats not listed get no extension, and loading then relies on the
                        // options from GetLoadOptionFromFormat.
                        default:
                            break;
                    }

                    // HTML is written with Encoding.UTF8, which adds a byte order mark; the other
                    // formats use File.WriteAllText's default UTF-8 without one.
                    if (convertDocumentInfo.InputFormat == DocumentFormat.Html)
                    {
                        File.WriteAllText(tempInputFileName, convertDocumentInfo.InputString, Encoding.UTF8);
                    }
                    else
                    {
                        File.WriteAllText(tempInputFileName, convertDocumentInfo.InputString);
                    }

                    convertDocumentInfo.InputFileName = tempInputFileName;
                }

                // The same check guards caller-supplied paths; an empty or missing path ends in
                // BE15032.
                if (!string.IsNullOrEmpty(convertDocumentInfo.InputFileName) && File.Exists(convertDocumentInfo.InputFileName))
                {
                    DocumentBuilder doc = null;
                    Document docModified = null;

                    // Text files are rebuilt line by line rather than loaded with LoadOptions;
                    // every other format goes through the options mapped from InputFormat, which
                    // stay Auto when the format is unmapped.
                    if (convertDocumentInfo.InputFormat == DocumentFormat.Txt)
                    {
                        doc = LoadPlainTextFile(convertDocumentInfo.InputFileName, convertDocumentInfo.InputFormat);
                    }
                    else
                    {
                        var loadOption = GetLoadOptionFromFormat(convertDocumentInfo.InputFormat);
                        doc = LoadFormattedTextFile(convertDocumentInfo.InputFileName, loadOption);

                        logger.Debug("Applied Kcs license");
                    }

                    // docModified stays null only when the load produced no builder, and the save
                    // step below is then skipped.
                    if (doc != null)
                    {
                        // The table step runs only for a non-empty TableData. The table is written
                        // into the loaded document, that document is placed inside the report
                        // template, and UpdateTableLayout recomputes the table widths after the
                        // merge.
                        if ((convertDocumentInfo.TableData != null) && (convertDocumentInfo.TableData.Rows.Count > 0))
                        {
                            InsertTableInDocument(doc, convertDocumentInfo);
                            // MergeDocumentWithTemplate hands back the same document when no
                            // template is configured or found, so the builder then keeps its own
                            // document.
                            doc.Document = MergeDocumentWithTemplate(doc.Document, headerInfoTuple);
                            doc.Document.UpdateTableLayout();
                        }

                        // Runs after the table and template steps, so its page size and 5-point
                        // margins are the last values set on the builder's page setup.
                        if (convertDocumentInfo.ChangePageSize)
                        {
                            ApplyPageSetupSettings(doc, convertDocumentInfo);
                        }

                        docModified = doc.Document;
                    }

                    //Save output file
                    string tempOutputFilename = Path.Combine(StringFunctions.GetApplicationTempFolderPath(), Guid.NewGuid().ToString());
                    // Set only by the combined formats, which save a second copy under the same
                    // GUID name with a different extension.
                    string secondaryOutputFilename = string.Empty;

                    if (docModified != null)
                    {
                        switch (convertDocumentInfo.OutputFormat)
                        {
                            case DocumentFormat.Doc:
                                tempOutputFilename += ".doc";
                                docModified.Save(tempOutputFilename, SaveFormat.Doc);
                                break;

                            case DocumentFormat.Docx:
                                tempOutputFilename += ".docx";
                                docModified.Save(tempOutputFilename, SaveFormat.Docx);
                                break;

                            case DocumentFormat.Html:
                                tempOutputFilename += ".htm";
                                docModified.Save(tempOutputFilename, SaveFormat.Html);
                                break;

                            case DocumentFormat.Pdf:
                                tempOutputFilename += ".pdf";
                                docModified.Save(tempOutputFilename, SaveFormat.Pdf);
                                break;

                            case DocumentFormat.Xps:
                                tempOutputFilename += ".xps";
                                docModified.Save(tempOutputFilename, SaveFormat.Xps);
                                break;
                            case DocumentFormat.Txt:
                                tempOutputFilename += ".txt";
                                docModified.Save(tempOutputFilename, SaveFormat.Text);
                                break;

                            // Combined formats save the same document twice. The first file (XPS,
                            // or PDF for PdfAndDocx) becomes the ticket's file, and the second is
                            // moved next to it after the ticket exists.
                            case DocumentFormat.XpsAndPdf:
                                secondaryOutputFilename = tempOutputFilename;

                                tempOutputFilename += ".xps";
                                docModified.Save(tempOutputFilename, SaveFormat.Xps);

                                secondaryOutputFilename += ".pdf";
                                docModified.Save(secondaryOutputFilename, SaveFormat.Pdf);
                                break;
                            
                            case DocumentFormat.XpsAndDocx:
                                secondaryOutputFilename = tempOutputFilename;

                                tempOutputFilename += ".xps";
                                docModified.Save(tempOutputFilename, SaveFormat.Xps);

                                secondaryOutputFilename += ".docx";
                                docModified.Save(secondaryOutputFilename, SaveFormat.Docx);
                                break;

                            case DocumentFormat.PdfAndDocx:
                                secondaryOutputFilename = tempOutputFilename;

                                tempOutputFilename += ".pdf";
                                docModified.Save(tempOutputFilename, SaveFormat.Pdf);

                                secondaryOutputFilename += ".docx";
                                docModified.Save(secondaryOutputFilename, SaveFormat.Docx);

                                break;

                            // Unlisted formats save nothing.
                            default:
                                break;
                        }

                        logger.Debug($"Generated out file name: [{tempOutputFilename}]");
                    }

                    // Called with the output path whether or not a file was written there, for
                    // example after an unlisted output format or a failed load.
                    downloadTicket = DownloadTicket.CreateFromFile(tempOutputFilename, convertDocumentInfo.SessionId, Path.GetDirectoryName(tempOutputFilename));

                    if (downloadTicket != null)
                    {
                        logger.Debug($"Generated download ticket: [{downloadTicket.TicketId}]");
                        // The partner file is moved to the ticket's local file name with the
                        // primary extension swapped, e.g. a ticket file ending .xps gets its PDF
                        // at the same name ending .pdf. This is why the move must wait until the
                        // ticket exists.
                        if (convertDocumentInfo.OutputFormat == DocumentFormat.XpsAndPdf && !string.IsNullOrEmpty(secondaryOutputFilename))
                        {
                            string destinationFile = downloadTicket.LocalFileName.Replace(".xps", ".pdf");
                            File.Move(secondaryOutputFilename, destinationFile);
                        }
                        if (convertDocumentInfo.OutputFormat == DocumentFormat.XpsAndDocx && !string.IsNullOrEmpty(secondaryOutputFilename))
                        {
                            string destinationFile = downloadTicket.LocalFileName.Replace(".xps", ".docx");
                            File.Move(secondaryOutputFilename, destinationFile);
                        }
                        if (convertDocumentInfo.OutputFormat == DocumentFormat.PdfAndDocx && !string.IsNullOrEmpty(secondaryOutputFilename))
                        {
                            string destinationFile = downloadTicket.LocalFileName.Replace(".pdf", ".docx");
                            File.Move(secondaryOutputFilename, destinationFile);
                        }
                    }
                    else
                    {
                        logger.Debug("Failed to generate download ticket");
                    }

                    // Deletes the primary temp output and, only if this call created it, the temp
                    // input; the secondary output is not passed here, and the caller's own input
                    // file is left alone.
                    RemoveTemporaryFiles(tempOutputFilename, tempInputFileName);
                }
                else
                {
                    // Raised when the input path is empty or the file does not exist.
                    throw new BusinessException("BE15032");
                }
            }
            else
            {
                // A null request is only logged, and the method returns null.
                logger.Debug("ConvertDocumentInfo object is null");
            }

            return downloadTicket;
        }

        /// <summary>
        /// Builds the report by loading SendToReport.docx from the EntityTemplatePath setting,
        /// mail-merging the header values into it and replacing its [filecontent] placeholder
        /// through a DocumentReplacingCallback that is given documentToMerge. Without a configured
        /// path or an existing template file, documentToMerge is returned unchanged.
        /// </summary>
        private Document MergeDocumentWithTemplate(Document documentToMerge, Tuple<string,string,string,string> headerInfoTuple)
        {
            string templatePath;
            using (var appsetting = new ApplicationSettings())
            {
                var configuredPath = appsetting.GetApplicationSetting("EntityTemplatePath");
                if (string.IsNullOrEmpty(configuredPath))
                {
                    return documentToMerge;
                }
                // The file name is joined with a backslash, e.g. a setting T gives
                // T\SendToReport.docx.
                templatePath = string.Concat(configuredPath, "\\SendToReport.docx");
            }

            if (!File.Exists(templatePath))
            {
                return documentToMerge;
            }

            // Fields stay null when no tuple is given; the tuple is read in the order report name,
            // logon name, created date, search query.
            HeaderInfoDto headerInfoDto = new HeaderInfoDto();
            if (headerInfoTuple != null)
            {
                headerInfoDto.ReportName = headerInfoTuple.Item1;
                headerInfoDto.LogOnName = headerInfoTuple.Item2;
                headerInfoDto.CreatedDate = headerInfoTuple.Item3;

                // The search query is prefixed with the localized FilteredOn label, e.g. a fourth
                // item x gives "<label>: x"; an empty fourth item leaves SearchQuery null.
                if (!string.IsNullOrEmpty(headerInfoTuple.Item4))
                {
                    headerInfoDto.SearchQuery = Resources.ToString("FilteredOn") + ": " + headerInfoTuple.Item4;
                }
            }

            var doc = new Document(templatePath);
            // Aspose mail merge matches template fields by column name, so the fields must use the
            // flattened names built by CreateElementList; DeleteFields then removes any merge
            // fields left unfilled.
            doc.MailMerge.Execute(this.TranslateObjectList(new List<BaseDto> { headerInfoDto }));
            doc.MailMerge.DeleteFields();

            FindReplaceOptions options = new FindReplaceOptions { ReplacingCallback = new DocumentReplacingCallback(documentToMerge) };
            // The placeholder text is replaced with an empty string, and each match is handed to
            // the callback built around the document to merge.
            doc.Range.Replace(new Regex("\\[filecontent\\]"), "", options);

            return doc;
        }
        
        /// <summary>
        /// Reads the file as UTF-8 and writes each line as its own paragraph in a new blank
        /// document. An empty file, an empty name or any format other than Txt returns the blank
        /// builder, never null.
        /// </summary>
        private DocumentBuilder LoadPlainTextFile(string fileName, DocumentFormat inputFormat)
        {
            DocumentBuilder docToReturn = new DocumentBuilder();

            if ((!string.IsNullOrEmpty(fileName)) && (inputFormat == DocumentFormat.Txt))
            {
                using (StreamReader sr = new StreamReader(fileName, Encoding.UTF8))
                {
                    while (true)
                    {
                        string line = sr.ReadLine();

                        if (line == null)
                        {
                            break;
                        }
                        
                        docToReturn.Writeln(line);
                    }
                }
            }

            return docToReturn;
        }

        /// <summary>
        /// Returns null when the name is empty or the file is missing; otherwise returns a builder
        /// over the document loaded with the given options.
        /// </summary>
        private DocumentBuilder LoadFormattedTextFile(string fileName, LoadOptions loadOptions)
        {
            DocumentBuilder docToReturn = null;

            if ((!string.IsNullOrEmpty(fileName)) && (File.Exists(fileName)))
            {
                docToReturn = new DocumentBuilder(new Document(fileName, loadOptions));
            }

            return docToReturn;
        }

        /// <summary>
        /// Takes page width and height from NewPageSize, falling back to A4 for an unknown name,
        /// and always sets all four margins to 5 points. An empty NewPageSize leaves width and
        /// height as they were. A positive CustomizedWidthSize replaces the width from the table;
        /// it is capped at the A4 width and the cap is written back to convertDocumentInfo, while
        /// the height still comes from the size name. Example: "B5" with width 700 gives width
        /// 595.275 and height 841.89.
        /// </summary>
        private void ApplyPageSetupSettings(DocumentBuilder doc, ConvertDocumentInfo convertDocumentInfo)
        {
            string pageWidth = string.Empty;

            if (doc != null && convertDocumentInfo != null)
            {
                pageWidth = convertDocumentInfo.NewPageSize;
                logger.Debug("NewPageSize " + pageWidth);
                if (pageWidths != null && !string.IsNullOrEmpty(pageWidth) && !pageWidths.ContainsKey(pageWidth))
                {
                    pageWidth = "A4";
                }

                if (!string.IsNullOrEmpty(pageWidth))
                {
                    if (convertDocumentInfo.CustomizedWidthSize > 0)
                    {
                        if (convertDocumentInfo.CustomizedWidthSize > pageWidths["A4"])
                        {
                            convertDocumentInfo.CustomizedWidthSize = pageWidths["A4"];
                        }
                        doc.PageSetup.PageWidth = convertDocumentInfo.CustomizedWidthSize;
                    }
                    else
                    {
                        doc.PageSetup.PageWidth = pageWidths[pageWidth];
                    }
                    doc.PageSetup.PageHeight = pageHeights[pageWidth];
                }

                doc.PageSetup.BottomMargin = 5d;
                doc.PageSetup.TopMargin = 5d;
                doc.PageSetup.LeftMargin = 5d;
                doc.PageSetup.RightMargin = 5d;
            }
        }

        /// <summary>
        /// Removes the first style element, makes sure html and head tags exist, and inserts a new
        /// style element holding htmlStyle right after the head tag. Example:
        /// "&lt;p&gt;x&lt;/p&gt;" is first wrapped as
        /// "&lt;html&gt;&lt;p&gt;x&lt;/p&gt;&lt;/html&gt;", then gets "&lt;head&gt;&lt;/head&gt;"
        /// after index 6, then gets the style after index 12, giving
        /// "&lt;html&gt;&lt;head&gt;&lt;style
        /// type="text/css"&gt;…&lt;/style&gt;&lt;/head&gt;&lt;p&gt;x&lt;/p&gt;&lt;/html&gt;".
        /// </summary>
        private string ChangeStyle(string inputHtml, string htmlStyle)
        {
            int styleIndex = inputHtml.IndexOf("<style", StringComparison.OrdinalIgnoreCase);
            // Only the first style element is removed; when "</style>" is found, the cut ends
            // after its 8 characters.
            if (styleIndex >= 0)
            {
                //Search end of style tag
                int styleIndexEnd = inputHtml.IndexOf("</style>", styleIndex, StringComparison.OrdinalIgnoreCase);
                // With no closing tag, the cut ends after the first "/>" (2 characters) following
                // the style tag; with neither, the style tag is kept.
                if (styleIndexEnd == -1)
                {
                    // Missing close tag
                    styleIndexEnd = inputHtml.IndexOf("/>", styleIndex, StringComparison.OrdinalIgnoreCase);
                    if (styleIndexEnd >= 0)
                    {
                        inputHtml = inputHtml.Substring(0, styleIndex) + inputHtml.Substring(styleIndexEnd + 2);
                    }
                }
                else
                {
                    // found close tag at same line
                    inputHtml = inputHtml.Substring(0, styleIndex) + inputHtml.Substring(styleIndexEnd + 8);
                }
            }

            //Create html if does not exist
            int htmlIndex = inputHtml.IndexOf("<html>", StringComparison.OrdinalIgnoreCase);
            // Only the literal "<html>" counts, matched in any case; when it is absent, the whole
            // input is wrapped and the tag sits at index 0.
            if (htmlIndex == -1)
            {
                //Html doe snot exist
                inputHtml = "<html>" + inputHtml + "</html>";
                htmlIndex = 0;
            }

            //Create head if does not exist
            int headIndex = inputHtml.IndexOf("<head>", StringComparison.OrdinalIgnoreCase);
            // A missing head is inserted right after the 6-character "<html>", so headIndex then
            // points at the new "<head>", and the style goes 6 characters further on, ahead of any
            // other head content.
            if (headIndex == -1)
            {
                inputHtml = inputHtml.Substring(0, htmlIndex + 6) + "<head></head>" + inputHtml.Substring(htmlIndex + 6);
                headIndex = htmlIndex + 6;
            }

            //Inject a new reference for the new html additional style
            inputHtml = inputHtml.Substring(0, headIndex + 6) + "<style type=\"text/css\">\r\n" + htmlStyle + "\r\n</style>" + inputHtml.Substring(headIndex + 6);

            return inputHtml;
        }

        /// <summary>
        /// Writes the content plus a line break as UTF-8, replacing any existing file; nothing is
        /// written when either argument is null or empty.
        /// </summary>
        private void CreateFile(string fileName, string content)
        {
            if (!string.IsNullOrEmpty(content) && !string.IsNullOrEmpty(fileName))
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(fileName, FileMode.Create);
                    using (StreamWriter fileWriter = new StreamWriter(fs, Encoding.UTF8))
                    {
                        fileWriter.WriteLine(content);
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
        /// Imports the DataTable into a Word document starting at the current cursor position using the document builder.
        /// </summary>
        public static Table ImportTableFromDataTable(DocumentBuilder builder, DataTable dataTable, bool importColumnHeadings)
        {
            // This is the most efficient way to build a table.
            Table table = builder.StartTable();

            //Set font
            var ff = builder.Font;

            // The font is set on the builder before the first cell, so headings and data share
            // this face at 11 pt, and the setting stays on the builder after the table.
            ff.Name = "Calibri (Body)";
            ff.Size = 11;

            if (importColumnHeadings) //Insert column headings
            {
                // Bold and alignment are saved and then restored, so the headings are bold and
                // left-aligned while the data rows keep the builder's earlier formatting.
                bool isHeadingBold = builder.Font.Bold;
                ParagraphAlignment cellAlignment = builder.ParagraphFormat.Alignment;

                builder.Font.Bold = true;
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                foreach (DataColumn column in dataTable.Columns)
                {
                    builder.InsertCell();
                    builder.Writeln(column.ColumnName);
                }

                builder.EndRow();

                builder.Font.Bold = isHeadingBold;
                builder.ParagraphFormat.Alignment = cellAlignment;
            }

            foreach (DataRow row in dataTable.Rows)
            {
                // Cells follow ItemArray order, which matches the heading columns one to one.
                foreach (object cell in row.ItemArray)
                {
                    builder.InsertCell();

                    switch (cell.GetType().Name)
                    {
                        // Binary values leave the cell empty; the cell is still inserted so the
                        // columns stay aligned.
                        case "Byte[]":
                            break;
                        // The month abbreviation comes from the current culture, and the time of
                        // day is dropped.
                        case "DateTime":
                            DateTime time = (DateTime)cell;
                            builder.Write(time.ToString("dd MMM yyyy")); // Format (dd MMM yyyy) as 25 Jun 2004
                            break;
                        default:
                            // All other values use ToString, so DBNull gives an empty cell.
                            builder.Write(cell.ToString());
                            break;
                    }
                }

                builder.EndRow();
            }

            // We've finished a table, so end it.
            builder.EndTable();

            return table;
        }

        /// <summary>
        /// Switches the builder's page to landscape with a 1000-point width and small margins,
        /// writes TableData as a table with a heading row, then sets widths and style. Custom
        /// column widths exist only for tables named Tasks or ContactHistories, in any case, and
        /// they are set on the first row's cells. Any other name keeps the 100% table width with
        /// default cell widths.
        /// </summary>
        private void InsertTableInDocument(DocumentBuilder doc, ConvertDocumentInfo convertDocumentInfo)
        {
            doc.PageSetup.Orientation = Orientation.Landscape;
            doc.PageSetup.BottomMargin = 10d;
            doc.PageSetup.TopMargin = 10d;
            doc.PageSetup.LeftMargin = 20d;
            doc.PageSetup.RightMargin = 10d;
            doc.PageSetup.PageWidth = 1000d; // for ContactHistories

            //User has an option to hide/show column headings
            Table table = ImportTableFromDataTable(doc, convertDocumentInfo.TableData, true);

            // Format the table.
            #region Set Widths
            //Lock table widths.
            table.Alignment = TableAlignment.Left;
            table.PreferredWidth = PreferredWidth.FromPercent(100.0);

            if (convertDocumentInfo.TableData != null && 
                string.Compare(convertDocumentInfo.TableData.TableName, "Tasks", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // Tasks: columns 0, 1 and 3 get 2%, column 4 gets 28% and the rest are auto, e.g.
                // with 6 columns, columns 2 and 5 are auto.
                for (int i = 0; i < table.FirstRow.Cells.Count; i++)
                {
                    // the Task ID fields should be smaller than the rest
                    if ((i == 0) || (i == 1) || (i == 3))
                    {
                        table.FirstRow.Cells[i].CellFormat.PreferredWidth = PreferredWidth.FromPercent(2.0);
                    }
                    else if (i == 4)
                    {
                        table.FirstRow.Cells[i].CellFormat.PreferredWidth = PreferredWidth.FromPercent(28.0);
                    }
                    else
                    {
                        table.FirstRow.Cells[i].CellFormat.PreferredWidth = PreferredWidth.Auto;
                    }
                }
            }
            else if (convertDocumentInfo.TableData != null &&
                string.Compare(convertDocumentInfo.TableData.TableName, "ContactHistories", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // ContactHistories: columns 0 and 1 get 2% and columns 7 and 8 get 28%; with fewer
                // than 9 columns the loop never reaches the 28% ones.
                for (int i = 0; i < table.FirstRow.Cells.Count; i++)
                {
                    // the ContactHistory ID fields should be smaller than the rest
                    if ((i == 0) || (i == 1))
                    {
                        table.FirstRow.Cells[i].CellFormat.PreferredWidth = PreferredWidth.FromPercent(2.0);
                    }
                    else if ((i == 7) || (i == 8))
                    {
                        table.FirstRow.Cells[i].CellFormat.PreferredWidth = PreferredWidth.FromPercent(28.0);
                    }
                    else
                    {
                        table.FirstRow.Cells[i].CellFormat.PreferredWidth = PreferredWidth.Auto;
                    }
                }
            }
            #endregion Set Widths

            #region Set Styles
            // Styling
            table.StyleIdentifier = StyleIdentifier.MediumList2Accent1;
            table.StyleOptions = TableStyleOptions.RowBands;
            // HeadingFormat marks the first row as a heading row, which Word repeats at the top of
            // each page the table spans.
            table.FirstRow.RowFormat.HeadingFormat = true;

            // Clear the borders
            table.ClearBorders();

            // Add borders
            table.SetBorder(BorderType.Left, LineStyle.None, 0.0, System.Drawing.Color.CornflowerBlue, true);
            // Both side borders use LineStyle.None, so after ClearBorders the table shows no left
            // or right lines.
            table.SetBorder(BorderType.Right, LineStyle.None, 0.0, System.Drawing.Color.CornflowerBlue, true);
            #endregion
        }

        /// <summary>
        /// Deletes the output and then the input inside one try; any exception is logged and
        /// swallowed, so if the output delete throws, the input stays. Empty names are skipped, and
        /// File.Delete does not throw for a file that does not exist.
        /// </summary>
        private void RemoveTemporaryFiles(string outputFile, string inputFile)
        {
            try
            {
                logger.Debug("Removing temporary files");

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
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Converts text in memory: the string is encoded as UTF-8, loaded with the options for
        /// inputFormat, saved to a memory stream in outputFormat and read back as a string. Empty
        /// input, an unlisted output format (which leaves the stream empty) or any logged exception
        /// gives an empty string.
        /// </summary>
        public static string ConvertToDocument(string inputText, DocumentFormat inputFormat, DocumentFormat outputFormat)
        {
            string output = string.Empty;

            new License().SetLicense("Aspose.Total.lic");

            try
            {
                // Load from a stream.
                if (!string.IsNullOrEmpty(inputText))
                {
                    var loadOption = GetLoadOptionFromFormat(inputFormat);

                    Document outputDoc = new Document(new MemoryStream(Encoding.UTF8.GetBytes(inputText)), loadOption);

                    if (outputDoc != null)
                    {
                        Stream stm = new MemoryStream();

                        switch (outputFormat)
                        {
                            case DocumentFormat.Doc:
                                outputDoc.Save(stm, SaveFormat.Doc);
                                break;
                            case DocumentFormat.Docx:
                                outputDoc.Save(stm, SaveFormat.Docx);
                                break;
                            case DocumentFormat.Html:
                                outputDoc.Save(stm, SaveFormat.Html);
                                break;
                            case DocumentFormat.Pdf:
                                outputDoc.Save(stm, SaveFormat.Pdf);
                                break;
                            case DocumentFormat.Xps:
                                outputDoc.Save(stm, SaveFormat.Xps);
                                break;
                            case DocumentFormat.Txt:
                                outputDoc.Save(stm, SaveFormat.Text);
                                break;
                            default:
                                break;
                        }

                        if (stm != null)
                        {
                            // Rewinding is needed because Save leaves the position at the end; the
                            // reader then decodes the bytes as UTF-8 by default.
                            stm.Position = 0;
                            output = new StreamReader(stm).ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return output;
        }

        /// <summary>
        /// Handles EML input only. The message is loaded with Aspose.Email and saved beside the
        /// source with the default MSG options, and targetFormat only sets the extension through
        /// its enum name, e.g. a.eml with a target named Msg gives a.msg. Any other sourceFormat
        /// returns an empty string and touches no files.
        /// </summary>
        public static string ConvertToAnyFile(string sourceFile, DocumentFormat sourceFormat, DocumentFormat targetFormat)
        {
            string output = string.Empty;

            new global::Aspose.Email.License().SetLicense("Aspose.Total.lic");

            if (sourceFormat == DocumentFormat.Eml)
            {
                global::Aspose.Email.MailMessage inputDoc = global::Aspose.Email.MailMessage.Load(sourceFile, new global::Aspose.Email.EmlLoadOptions());

                output = sourceFile.Replace("." + sourceFormat.ToString().ToLowerInvariant(), "." + targetFormat.ToString().ToLowerInvariant());
                inputDoc.Save(output, global::Aspose.Email.SaveOptions.DefaultMsg);
            }

            return output;
        }

        /// <summary>
        /// Maps a DocumentFormat to the matching Aspose LoadFormat and keeps Auto for every format
        /// not listed, such as Pdf, Xps and Txt, so the library detects those from the content.
        /// </summary>
        private static LoadOptions GetLoadOptionFromFormat(DocumentFormat documentFormat)
        {
            LoadOptions loadOption = new LoadOptions();

            // Default to auto detection
            loadOption.LoadFormat = LoadFormat.Auto;

            switch (documentFormat)
            {
                case DocumentFormat.Doc:
                    loadOption.LoadFormat = LoadFormat.Doc;
                    break;
                case DocumentFormat.Docx:
                    loadOption.LoadFormat = LoadFormat.Docx;
                    break;
                case DocumentFormat.Html:
                    loadOption.LoadFormat = LoadFormat.Html;
                    break;
                case DocumentFormat.Rtf:
                    loadOption.LoadFormat = LoadFormat.Rtf;
                    break;
                case DocumentFormat.WordML:
                    loadOption.LoadFormat = LoadFormat.WordML;
                    break;
                case DocumentFormat.Odt:
                    loadOption.LoadFormat = LoadFormat.Odt;
                    break;
                case DocumentFormat.Mhtml:
                    loadOption.LoadFormat = LoadFormat.Mhtml;
                    break;
                case DocumentFormat.FlatOpc:
                    loadOption.LoadFormat = LoadFormat.FlatOpc;
                    break;
                // DocPreWord97 maps to the library's DocPreWord60 value.
                case DocumentFormat.DocPreWord97:
                    loadOption.LoadFormat = LoadFormat.DocPreWord60;
                    break;
                case DocumentFormat.Dot:
                    loadOption.LoadFormat = LoadFormat.Dot;
                    break;
                case DocumentFormat.Docm:
                    loadOption.LoadFormat = LoadFormat.Docm;
                    break;
                case DocumentFormat.Dotx:
                    loadOption.LoadFormat = LoadFormat.Dotx;
                    break;
                case DocumentFormat.Dotm:
                    loadOption.LoadFormat = LoadFormat.Dotm;
                    break;
                case DocumentFormat.Ott:
                    loadOption.LoadFormat = LoadFormat.Ott;
                    break;
            }

            return loadOption;
        }

        /// <summary>
        /// Builds a DataTable with invariant locale for the mail merge; each object contributes its
        /// flattened XML elements as string columns plus one row of values. Here it is called with
        /// a single HeaderInfoDto.
        /// </summary>
        private DataTable TranslateObjectList(IEnumerable<BaseDto> objects)
        {
            DataTable t = new DataTable { Locale = CultureInfo.InvariantCulture };

            foreach (BaseDto o in objects)
            {
                this.AddObjectToTable(o, t);
            }

            return t;
        }

        /// <summary>
        /// Serializes the object to XML with ObjectSerializer, flattens every element under the
        /// root into name/text pairs, then adds one column per pair and fills one new row. When the
        /// XML has no document element, the table is left unchanged.
        /// </summary>
        private void AddObjectToTable(BaseDto objectToAdd, DataTable table)
        {
            Stream s = ObjectSerializer.SerializeToStream(objectToAdd, null);
            var xml = new XmlDocument();
            xml.Load(s);
            var validElements = new Dictionary<string, string>();

            if (xml.DocumentElement == null)
            {
                return;
            }

            // The root element's name becomes the prefix, e.g. root R with child ReportName gives
            // the column R_ReportName.
            this.CreateElementList(validElements, xml.DocumentElement, xml.DocumentElement.Name);
            this.AddFieldsToTable(validElements, table);

            var toAdd = table.NewRow();

            this.AddValuesToRow(validElements, toAdd);
            table.Rows.Add(toAdd);
        }

        /// <summary>
        /// Walks child elements depth first, naming each one parentName_childName and storing its
        /// InnerText, which for an element with children includes their text as well. Nested names
        /// build on the parent's final name, so R/A/B gives R_A and R_A_B.
        /// </summary>
        private void CreateElementList(Dictionary<string, string> elementList, XmlNode objectToAdd, string parentName)
        {
            foreach (XmlNode node in objectToAdd.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    string name;
                    if (!string.IsNullOrEmpty(parentName))
                    {
                        name = parentName + "_" + node.Name;
                    }
                    else
                    {
                        name = node.Name;
                    }

                    // A repeated name gets the first free numeric suffix: a second R_Item becomes
                    // R_Item1 and a third becomes R_Item2.
                    if (elementList.ContainsKey(name))
                    {
                        //name already existed - to prevent ADD throwing exceptions
                        //find a valid name and continue
                        bool found = false;
                        int i = 1;
                        string newName = name;
                        while (!found)
                        {
                            newName = name + i.ToString(CultureInfo.InvariantCulture);
                            if (!elementList.ContainsKey(newName))
                            {
                                found = true;
                            }

                            i++;
                        }

                        name = newName;
                    }

                    if (!elementList.ContainsKey(name))
                    {
                        elementList.Add(name, node.InnerText);
                    }

                    this.CreateElementList(elementList, node, name);
                }
            }
        }

        /// <summary>
        /// Every column is typed string and named exactly like its key, which is what the
        /// template's merge fields are matched against.
        /// </summary>
        private void AddFieldsToTable(Dictionary<string, string> elementList, DataTable table)
        {
            foreach (string key in elementList.Keys)
            {
                table.Columns.Add(new DataColumn(key, typeof(string)));
            }
        }

        /// <summary>
        /// Fills the row using the same keys, so each column receives its element's text.
        /// </summary>
        private void AddValuesToRow(Dictionary<string, string> elementList, DataRow row)
        {
            foreach (string key in elementList.Keys)
            {
                row[key] = elementList[key];
            }
        }
    }
}
