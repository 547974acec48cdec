/*
 * Produces a downloadable file from a Word template filled with one basket item's data.
 * MergeDocument flattens the item's JSON into a one-row DataTable whose column names are
 * underscore-joined XML element paths, runs the mail merge, then MergeDocumentContents adds
 * entity-specific content: description documents inserted at a [filename] placeholder or appended,
 * or extra rows in the template's second table. Leftover [filename] text is then cleared, Label
 * templates get envelope paper, and the document is saved in the requested format and wrapped in a
 * DownloadTicket. Temporary HTML input and the saved output file are written to the application
 * temp folder and deleted once used.
 */
using Aspose.Words.MailMerging;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.Serialization;
using Dorneno.Kcs.Tickets.Dtos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Document = Aspose.Words.Document;
using SaveFormat = Aspose.Words.SaveFormat;
using NodeType = Aspose.Words.NodeType;
using ImportFormatMode = Aspose.Words.ImportFormatMode;
using FindReplaceOptions = Aspose.Words.Replacing.FindReplaceOptions;

namespace Dorneno.Kcs.SupportClasses.Aspose
{
    /// <summary>
    /// Has no fields, so each call works only on the arguments and files it is given.
    /// </summary>
    public class MergeDocumentHelper
    {
        /// <summary>
        /// Returns an empty DownloadTicket without error when templateFile is empty or does not
        /// exist; any exception while merging or saving is rethrown. The order matters: mail merge
        /// first, then content insertion, then page setup, then save.
        /// </summary>
        public DownloadTicket MergeDocument(BasketItemDto basketItemDto, string templateFile, DocumentFormat outputFormat, string clientId, string UICulture)
        {
            var result = new DownloadTicket();
            try
            {
                if (!string.IsNullOrEmpty(templateFile) && File.Exists(templateFile))
                {
                    global::Aspose.Words.License license = new global::Aspose.Words.License();
                    // The license is set before the template is opened so that loading, merging
                    // and saving all run under it.
                    license.SetLicense("Aspose.Total.lic");
                    
                    var doc = new Document(templateFile);
                   
                    // Paragraphs left empty by the merge are dropped instead of leaving blank
                    // lines.
                    doc.MailMerge.CleanupOptions = MailMergeCleanupOptions.RemoveEmptyParagraphs;

                    // The root element name doubles as the column-name prefix: for Kcs_Person a
                    // JSON property Name becomes the merge field Kcs_PersonEntityDto_Name, so
                    // template fields must use that form.
                    var objectToProcess = ConvertSpecificType(basketItemDto.Type);
                    doc.MailMerge.Execute(TranslateObjectList(basketItemDto.JsonItem, objectToProcess));
                    // Fields with no matching column stay in the document after Execute; deleting
                    // them keeps field codes out of the output.
                    doc.MailMerge.DeleteFields();
                    // A GUID under the temp folder gives a unique base name; the extension is
                    // added per format in the switch below.
                    var outputFile = Path.Combine(StringFunctions.GetApplicationTempFolderPath(), Guid.NewGuid().ToString());
                    var pdfFile = string.Empty;
                    // Runs after the mail merge, so inserted description documents and table rows
                    // are not themselves mail-merged.
                    MergeDocumentContents(doc, clientId, basketItemDto);
                    var templateName = Path.GetFileName(templateFile);
                    // Only templates whose file name starts with Label, in any letter case, get
                    // the DL envelope paper size.
                    if (!string.IsNullOrEmpty(templateName) && templateName.StartsWith("Label", StringComparison.OrdinalIgnoreCase))
                    {
                        SetEnvolopePage(doc);
                    }
                    switch (outputFormat)
                    {
                        case DocumentFormat.Doc:
                            outputFile += ".doc";
                            doc.Save(outputFile, SaveFormat.Doc);
                            break;
                        case DocumentFormat.Docx:
                            outputFile += ".docx";
                            doc.Save(outputFile, SaveFormat.Docx);
                            break;
                        case DocumentFormat.Html:
                            outputFile += ".htm";
                            doc.Save(outputFile, SaveFormat.Html);
                            break;
                        case DocumentFormat.Pdf:
                            outputFile += ".pdf";
                            doc.Save(outputFile, SaveFormat.Pdf);
                            break;
                        case DocumentFormat.Xps:
                            outputFile += ".xps";
                            doc.Save(outputFile, SaveFormat.Xps);
                            break;
                        case DocumentFormat.Txt:
                            outputFile += ".txt";
                            doc.Save(outputFile, SaveFormat.Text);
                            break;
                        case DocumentFormat.XpsAndPdf:
                            // Both files share the GUID base name; the XPS becomes the ticket file
                            // and the PDF is copied alongside it below.
                            pdfFile = outputFile;
                            outputFile += ".xps";
                            doc.Save(outputFile, SaveFormat.Xps);
                            pdfFile += ".pdf";
                            doc.Save(pdfFile, SaveFormat.Pdf);
                            break;
                    }
                    // The ticket is built from the saved file in the temp folder, before that file
                    // is deleted.
                    result = DownloadTicket.CreateFromFile(outputFile, clientId, Path.GetDirectoryName(outputFile));
                    if (result != null && outputFormat == DocumentFormat.XpsAndPdf && !string.IsNullOrEmpty(pdfFile))
                    {
                        // The PDF copy takes the ticket's local file name with .xps swapped for
                        // .pdf, so it carries the same name as the ticket's XPS file.
                        var pdfTicketFile = result.LocalFileName.Replace(".xps", ".pdf");
                        File.Copy(pdfFile, pdfTicketFile);
                    }
                    RemoveTemporaryFiles(outputFile);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Maps the entity type to the XML root element name used for the merge: Kcs_Person and
        /// Cor_Message get the suffix EntityDto, every other value gets Dto, so Kcs_Ticket becomes
        /// Kcs_TicketDto.
        /// </summary>
        private string ConvertSpecificType(EntityFqdn entityFqdn)
        {
            var objectToProces = string.Empty;
            switch (entityFqdn)
            {
                case EntityFqdn.Kcs_Person:
                    objectToProces = EntityFqdn.Kcs_Person.ToString() + "EntityDto";
                    break;
                case EntityFqdn.Cor_Message:
                    objectToProces = EntityFqdn.Cor_Message.ToString() + "EntityDto";
                    break;
                default:
                    objectToProces = entityFqdn.ToString() + "Dto";
                    break;
            }
            return objectToProces;
        }

        /// <summary>
        /// With an empty clientId no entity-specific content is added, but remaining [filename]
        /// placeholders are still removed. Only the five entity types in the switch add content;
        /// others go straight to the placeholder cleanup.
        /// </summary>
        private void MergeDocumentContents(Document doc, string clientId, BasketItemDto basketItemDto)
        {
            if (doc != null)
            {
                if (!string.IsNullOrEmpty(clientId))
                {
                    switch (basketItemDto.Type)
                    {
                        case EntityFqdn.Cor_Job:
                            // The first description document replaces the '[filename]'
                            // placeholder; the rest are appended after the main content. An empty
                            // list adds nothing.
                            var jobExternaldescriptionDocumentList = ToDescriptionDocumentList(basketItemDto.JsonItemList, clientId);
                            if (jobExternaldescriptionDocumentList != null && jobExternaldescriptionDocumentList.Any())
                            {
                                // RemoveAt(0) must follow this call so the document already placed
                                // at [filename] is not appended a second time.
                                MergeDocumentContents(doc, clientId, jobExternaldescriptionDocumentList[0].DownloadTicketId);
                                jobExternaldescriptionDocumentList.RemoveAt(0);
                                MergeDescriptionDocuments(doc, clientId, jobExternaldescriptionDocumentList);
                            }
                            break;
                        // Handled exactly like Cor_Job: first document at [filename], the rest
                        // appended.
                        case EntityFqdn.Cor_JobAlert:
                            var jobAlertexternaldescriptionDocumentList = ToDescriptionDocumentList(basketItemDto.JsonItemList, clientId);
                            if (jobAlertexternaldescriptionDocumentList != null && jobAlertexternaldescriptionDocumentList.Any())
                            {
                                MergeDocumentContents(doc, clientId, jobAlertexternaldescriptionDocumentList[0].DownloadTicketId);
                                jobAlertexternaldescriptionDocumentList.RemoveAt(0);
                                MergeDescriptionDocuments(doc, clientId, jobAlertexternaldescriptionDocumentList);
                            }
                            break;
                        // Only the first description document is used, placed at [filename]; the
                        // rest are neither inserted nor appended.
                        case EntityFqdn.Cor_Message:
                            var messageexternaldescriptionDocumentList = ToDescriptionDocumentList(basketItemDto.JsonItemList, clientId);
                            if (messageexternaldescriptionDocumentList != null && messageexternaldescriptionDocumentList.Any())
                            {
                                MergeDocumentContents(doc, "", messageexternaldescriptionDocumentList[0].DownloadTicketId);
                            }
                            break;
                        case EntityFqdn.Kcs_Ticket:
                            // The ticket's own JSON item, not the list, supplies the field rows.
                            var ticketDto = JsonConvert.DeserializeObject<TicketDto>(basketItemDto.JsonItem);
                            if (ticketDto != null)
                            {
                                if (ticketDto.FieldDataList != null && ticketDto.FieldDataList.Any())
                                {
                                    // Index 1 picks the second table in the document, nested
                                    // tables counted, so the template needs at least two; its last
                                    // row is the pattern for new rows.
                                    global::Aspose.Words.Tables.Table table = (global::Aspose.Words.Tables.Table)doc.GetChild(NodeType.Table, 1, true);
                                    foreach (var ticketField in ticketDto.FieldDataList)
                                    {
                                        if ((ticketField.Field != null))
                                        {
                                            // After the first append the last row is the one just
                                            // added, so each clone copies the previous field's
                                            // row, formatting included.
                                            global::Aspose.Words.Tables.Row newRow = (global::Aspose.Words.Tables.Row)table.LastRow.Clone(true);
                                            // Only the first run of the first paragraph is
                                            // overwritten, so the pattern row's first cell must
                                            // contain text; any further runs stay as cloned.
                                            newRow.Cells[0].Paragraphs[0].Runs[0].Text = ticketField.Field.Title;
                                            // Clearing the cell and calling EnsureMinimum leaves
                                            // exactly one empty paragraph, so FirstParagraph is
                                            // never null and the value replaces everything cloned.
                                            newRow.Cells[1].RemoveAllChildren();
                                            newRow.Cells[1].EnsureMinimum();
                                            newRow.Cells[1].FirstParagraph.Runs.Add(new global::Aspose.Words.Run(doc, (string.IsNullOrEmpty(ticketField.Data) ? "" : (ticketField.Data))));
                                            table.AppendChild(newRow);
                                        }

                                    }
                                }
                            }
                            break;
                        // Contact moments come from JsonItemList; an empty string or JSON null
                        // adds no rows.
                        case EntityFqdn.Kcs_ContactMoment:
                            if (!string.IsNullOrEmpty(basketItemDto.JsonItemList))
                            {
                                var contactMomentDtos = JsonConvert.DeserializeObject<List<ContactMomentDto>>(basketItemDto.JsonItemList);
                                if (contactMomentDtos != null)
                                {
                                    if (contactMomentDtos.Any())
                                    {
                                        // Each contact moment adds one row with five cells: type,
                                        // start, end, subject and memo. The start date must
                                        // have a value or Value throws; a missing end date is left empty.
                                        global::Aspose.Words.Tables.Table table = (global::Aspose.Words.Tables.Table)doc.GetChild(NodeType.Table, 1, true);
                                        foreach (var contactMoment in contactMomentDtos)
                                        {
                                            global::Aspose.Words.Tables.Row newRow = (global::Aspose.Words.Tables.Row)table.LastRow.Clone(true);

                                            newRow.Cells[0].RemoveAllChildren();
                                            newRow.Cells[0].EnsureMinimum();
                                            newRow.Cells[0].FirstParagraph.Runs.Add(new global::Aspose.Words.Run(doc, contactMoment.ContactTypeText));

                                            newRow.Cells[1].RemoveAllChildren();
                                            newRow.Cells[1].EnsureMinimum();
                                            // The month abbreviation in this format follows the
                                            // current thread culture.
                                            newRow.Cells[1].FirstParagraph.Runs.Add(new global::Aspose.Words.Run(doc, contactMoment.StartDate.Value.ToString("dd-MMM-yyyy HH:mm")));

                                            newRow.Cells[2].RemoveAllChildren();
                                            newRow.Cells[2].EnsureMinimum();
                                            newRow.Cells[2].FirstParagraph.Runs.Add(new global::Aspose.Words.Run(doc, contactMoment.EndDate.HasValue ? contactMoment.EndDate.Value.ToString("dd-MMM-yyyy HH:mm") : ""));

                                            newRow.Cells[3].RemoveAllChildren();
                                            newRow.Cells[3].EnsureMinimum();
                                            newRow.Cells[3].FirstParagraph.Runs.Add(new global::Aspose.Words.Run(doc, (string.IsNullOrEmpty(contactMoment.Subject) ? "" : (contactMoment.Subject))));

                                            newRow.Cells[4].RemoveAllChildren();
                                            newRow.Cells[4].EnsureMinimum();
                                            newRow.Cells[4].FirstParagraph.Runs.Add(new global::Aspose.Words.Run(doc, (string.IsNullOrEmpty(contactMoment.Memo) ? "" : (contactMoment.Memo))));

                                            table.AppendChild(newRow);
                                        }
                                    }
                                }
                            }
                            break;

                    }
                }
                // Clears every [filename] placeholder still in the document, for example when
                // there were no description documents or a ticket was not found; this also covers
                // appended description blocks. The brackets are escaped so the regex matches the
                // literal text.
                doc.Range.Replace(new Regex(@"\[filename\]"), string.Empty);
                doc.MailMerge.CleanupOptions = MailMergeCleanupOptions.RemoveEmptyParagraphs;
            }

        }

        /// <summary>
        /// Returns an empty list when jsonList is empty and null when the JSON is the literal null;
        /// callers check both. Each entry with a non-empty HTML Description gets its
        /// DownloadTicketId replaced by the ticket of a newly converted DOCX, which is empty if
        /// conversion returned nothing; entries without a Description keep the id from the JSON.
        /// </summary>
        private List<DescriptionDocumentDto> ToDescriptionDocumentList(string jsonList, string clientId)
        {
            var descriptionDocumentList = new List<DescriptionDocumentDto>();
            if (!string.IsNullOrEmpty(jsonList))
            {
                descriptionDocumentList = JsonConvert.DeserializeObject<List<DescriptionDocumentDto>>(jsonList);
                if (descriptionDocumentList != null)
                {
                    if (descriptionDocumentList.Any())
                    {
                        for (int i = 0; i < descriptionDocumentList.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(descriptionDocumentList[i].Description))
                            {
                                descriptionDocumentList[i].DownloadTicketId = ConvertToDocx(descriptionDocumentList[i].Description, clientId);
                            }
                        }
                    }
                }
            }
            return descriptionDocumentList;
        }

        /// <summary>
        /// Writes the HTML to a temporary .htm file in UTF-8, asks ConvertDocument for a DOCX with
        /// the given style settings, deletes the input file and returns the new ticket id, or an
        /// empty id when no ticket comes back. sessionId receives the caller's clientId.
        /// </summary>
        private string ConvertToDocx(string description, string sessionId)
        {
            var downloadTicketId = string.Empty;
            var convertFileRequest = new ConvertDocumentInfo()
            {
                SessionId = sessionId,
                InputFormat = DocumentFormat.Html,
                ChangeHtmlStyle = true,
                HtmlStyle = @"p, td, body, th, input { font-family: Segoe UI; font-weight: bold; font-size: 12pt; }",
                OutputFormat = DocumentFormat.Docx
            };
            string inputFile = Path.Combine(StringFunctions.GetApplicationTempFolderPath(), Guid.NewGuid().ToString() + ".htm");
            File.WriteAllText(inputFile, description, Encoding.UTF8);
            convertFileRequest.InputFileName = inputFile;

            var convert = new ConvertDocument();
            var convertFile = convert.ConvertToDownloadTicket(convertFileRequest, null);
            RemoveTemporaryFiles(inputFile);
            if (convertFile != null)
            {
                downloadTicketId = convertFile.TicketId;
            }
            return downloadTicketId;
        }

        /// <summary>
        /// Finds the DOCX behind a download ticket and puts its content in place of each paragraph
        /// containing [filename], so any other text in that paragraph is lost too. The empty
        /// replacement text goes unused, since the callback removes the paragraph and returns Skip.
        /// With an empty ticket id or no ticket found, the placeholder stays for the final cleanup
        /// in the other overload.
        /// </summary>
        private static void MergeDocumentContents(Document doc, string clientId, string downloadTicketId)
        {
            if (!string.IsNullOrEmpty(downloadTicketId))
            {
                var downloadTicket = DownloadTicket.FindFromTicket(downloadTicketId, clientId, true, ".docx", string.Empty);
                if (downloadTicket != null)
                {
                    var docFile = downloadTicket.FileDirectoryPath + "\\" + downloadTicket.LocalFileName;
                    var findReplaceOptions = new FindReplaceOptions()
                    {
                        ReplacingCallback = new DocumentReplacingCallback(docFile)
                    };
                    doc.Range.Replace(new Regex(@"\[filename\]"), string.Empty, findReplaceOptions);
                }
            }

        }

        /// <summary>
        /// Appends one block per description document that has a ticket id and is not internal: a
        /// new copy of DescriptionDocument.docx from the EntityTemplatePath setting is mail-merged
        /// with that DTO, gets the converted DOCX at its [filename] placeholder and is appended to
        /// doc. Nothing is appended when the template file is missing.
        /// </summary>
        private void MergeDescriptionDocuments(Document doc, string clientId, List<DescriptionDocumentDto> descriptionDocumentDtoList)
        {
            if (descriptionDocumentDtoList != null)
            {
                if (descriptionDocumentDtoList.Any())
                {
                    string templatePath;
                    using (var settings = new ApplicationSettings())
                    {
                        templatePath = settings.GetApplicationSetting("EntityTemplatePath");
                        templatePath += @"\DescriptionDocument.docx";
                    }
                    if (!string.IsNullOrEmpty(templatePath) && File.Exists(templatePath))
                    {
                        foreach (var description in descriptionDocumentDtoList)
                        {
                            if (!string.IsNullOrEmpty(description.DownloadTicketId) && !description.IsInternal)
                            {
                                var descriptionDocument = new Document(templatePath);
                                descriptionDocument.MailMerge.CleanupOptions = MailMergeCleanupOptions.RemoveEmptyParagraphs;
                                descriptionDocument.MailMerge.Execute(TranslateObjectList(description));
                                descriptionDocument.MailMerge.DeleteFields();
                                MergeDocumentContents(descriptionDocument, clientId, description.DownloadTicketId);
                                // A continuous section start lets each appended block follow the
                                // previous content on the same page instead of starting a new one.
                                descriptionDocument.FirstSection.PageSetup.SectionStart = global::Aspose.Words.SectionStart.Continuous;
                                // Destination styles make the appended block use the main
                                // document's style definitions where style names match.
                                doc.AppendDocument(descriptionDocument, ImportFormatMode.UseDestinationStyles);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Wraps a single DTO in a list so it becomes a one-row table.
        /// </summary>
        private DataTable TranslateObjectList(BaseDto obj)
        {
            var objects = new List<BaseDto>() { obj };
            return TranslateObjectList(objects);
        }

        /// <summary>
        /// Each object goes through AddObjectToTable, which also adds its columns; only the
        /// single-object overload calls this one.
        /// </summary>
        private DataTable TranslateObjectList(IEnumerable<BaseDto> objects)
        {
            var result = new DataTable() { Locale = CultureInfo.InvariantCulture };
            foreach (var obj in objects)
            {
                AddObjectToTable(obj, result);
            }
            return result;
        }

        /// <summary>
        /// Serializes the DTO to XML, flattens the elements under the root into name/value pairs
        /// prefixed with the root element's name, adds a string column per name and fills one row.
        /// Nothing is added when the XML has no root element.
        /// </summary>
        private void AddObjectToTable(BaseDto objectToAdd, DataTable table)
        {
            var dtoAsStream = ObjectSerializer.SerializeToStream(objectToAdd, null);
            var doc = new XmlDocument();
            doc.Load(dtoAsStream);

            var elementList = new Dictionary<string, string>();
            if (doc.DocumentElement == null)
            {
                return;
            }
            CreateElementList(elementList, doc.DocumentElement, doc.DocumentElement.Name);
            AddFieldsToTable(elementList, table);

            var newRow = table.NewRow();

            AddValuesToRow(elementList, newRow);

            table.Rows.Add(newRow);
        }

        /// <summary>
        /// Builds a one-row table from the JSON text, wrapped in an XML root named rootElement.
        /// </summary>
        private DataTable TranslateObjectList(string json, string rootElement)
        {
            var result = new DataTable() { Locale = CultureInfo.InvariantCulture };

            ConvertJObjectToXml(json, rootElement, result);

            return result;
        }

        private void AddObjectToTable(JObject objectToAdd, DataTable table)
        {
            var dtoAsStream = ObjectSerializer.SerializeToStream(objectToAdd, null);
            var doc = new XmlDocument();
            doc.Load(dtoAsStream);

            var elementList = new Dictionary<string, string>();
            if (doc.DocumentElement == null)
            {
                return;
            }
            CreateElementList(elementList, doc.DocumentElement, doc.DocumentElement.Name);
            AddFieldsToTable(elementList, table);

            var newRow = table.NewRow();

            AddValuesToRow(elementList, newRow);

            table.Rows.Add(newRow);
        }

        private void ConvertJObjectToXml(string json, string rootElementName, DataTable table)
        {
            // DeserializeXmlNode puts the JSON under an element named rootElementName; a JSON
            // array property becomes repeated elements of the same name, which CreateElementList
            // then numbers.
            var xmlDoc = JsonConvert.DeserializeXmlNode(json, rootElementName);
            var elementList = new Dictionary<string, string>();
            if (xmlDoc.DocumentElement == null)
            {
                return;
            }
            CreateElementList(elementList, xmlDoc.DocumentElement, xmlDoc.DocumentElement.Name);
            AddFieldsToTable(elementList, table);

            var newRow = table.NewRow();

            AddValuesToRow(elementList, newRow);

            table.Rows.Add(newRow);
        }

        /// <summary>
        /// Walks the elements depth-first, naming each as parent name, underscore, element name,
        /// and storing its InnerText, which for an element with children is all their text joined.
        /// A repeated name gets the first free number: three Item elements under R give R_Item,
        /// R_Item1 and R_Item2, and children of the second use the prefix R_Item1_.
        /// </summary>
        private void CreateElementList(Dictionary<string, string> elementList, XmlNode objectToAdd, string parentName)
        {
            foreach (XmlNode node in objectToAdd)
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

                    if (elementList.ContainsKey(name))
                    {
                        bool haveFiledName = false;
                        int i = 1;
                        var keyName = name;
                        while (!haveFiledName)
                        {
                            keyName = name + i.ToString(CultureInfo.InvariantCulture);
                            if (!elementList.ContainsKey(keyName))
                            {
                                haveFiledName = true;
                            }
                            i++;
                        }
                        name = keyName;
                    }

                    if (!elementList.ContainsKey(name))
                    {
                        elementList.Add(name, node.InnerText);
                    }
                    CreateElementList(elementList, node, name);
                }
            }
        }

        /// <summary>
        /// Adds one string column per key; the table must not already have a column with any of
        /// these names.
        /// </summary>
        private void AddFieldsToTable(Dictionary<string, string> elementList, DataTable table)
        {
            foreach (var key in elementList.Keys)
            {
                table.Columns.Add(new DataColumn(key, typeof(string)));
            }
        }

        /// <summary>
        /// Values are set by column name, so the order of keys does not matter.
        /// </summary>
        private void AddValuesToRow(Dictionary<string, string> elementList, DataRow row)
        {
            foreach (var key in elementList.Keys)
            {
                row[key] = elementList[key];
            }
        }

        /// <summary>
        /// A new DocumentBuilder starts at the beginning of the document and its PageSetup belongs
        /// to the cursor's section, so only the first section gets the DL envelope size.
        /// </summary>
        public static void SetEnvolopePage(Document doc)
        {
            if (doc != null)
            {
                var builder = new global::Aspose.Words.DocumentBuilder(doc);
                builder.PageSetup.PaperSize = global::Aspose.Words.PaperSize.EnvelopeDL;
            }
        }

        /// <summary>
        /// Any exception from the delete is swallowed so cleanup never fails the caller;
        /// File.Delete itself does nothing for a file that does not exist.
        /// </summary>
        private void RemoveTemporaryFiles(string outputFile)
        {
            try
            {
                if (!string.IsNullOrEmpty(outputFile))
                {
                    File.Delete(outputFile);
                }
            }
            catch
            { }
        }
    }
}
