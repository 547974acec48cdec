using System;
using System.Data;
using System.Text;
using System.Linq;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

using DocumentFormat.OpenXml.CustomProperties;
using DocumentFormat.OpenXml.VariantTypes;
using Dorneno.OpenXml;
using Dorneno.OpenXml.QR;

#pragma warning disable IDE1006
namespace Dorneno.OpenXml
{   // Class
    public class OpenXmlContentControlTemplate : Dorneno.EvdaBex.EvtaDorlateFile
    {
        #region Constants
        private const string NEWLINE = "\n";
        private const string NEWLINE_CARRIAGE = "\r\n";
        #endregion

        #region Local Variables                  
        //Dictionary containing the actual text run for placeholder text fields
        private Dictionary<string, Run> m_placeholderTextRuns;

        // Supported types of Content Control fields
        private enum SdtFieldType
        {
            Text,
            Date,
            Checkbox
        }
        #endregion

        #region public interface
        public string SupportedExtensions
        {
            get
            {
                return "DOTX";
            }
        }

        /// <summary>
        /// Extracts fields from a template - Fixed coding for IPN00078040/IPN00078084
        /// </summary>
        /// <param name="sFile">Template File</param>
        /// <returns>List of fields from the template in filed1|field2</returns> 
        public string GetFields(string sFile)
        {
            StringBuilder sFields = new StringBuilder();
            try
            {
                using (WordprocessingDocument wpdDoc = WordprocessingDocument.Open(sFile, false))
                {
                    //Variable to hold all Sdt elements - all multilines will be parsed
                    List<SdtElement> sdtElements1 = GetSdtElements(wpdDoc);
                    foreach (var sdtElement in sdtElements1)
                    {
                        // Every control contributes a name followed by a pipe, including controls
                        // whose name is empty.
                        sFields = sFields.Append(ParseName(sdtElement) + "|");
                    }

                    // adding table fields to the list of fields
                    OpenXmlTemplate openXmlTemplate = new OpenXmlTemplate();
                    // Table fields from OpenXmlTemplate are appended after the control names and
                    // are not de-duplicated against them.
                    string sTableFields = openXmlTemplate.GetFields(sFile);
                    if (sTableFields.Length > 0)
                    {
                        sFields.Append(sTableFields);
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return sFields.ToString();
        } //GetFields

        /// <summary>
        /// Parses the allias of the content control
        /// </summary>
        /// <param name="sdtElement">Content Control</param>
        /// <returns>Alias of the content control</returns>
        private string ParseName(SdtElement sdtElement)
        {
            string name = string.Empty;
            try
            {
                // The properties are expected to be the first child; otherwise the name stays
                // empty.
                SdtProperties sdtProps = sdtElement.FirstChild as SdtProperties;

                if (sdtProps != null)
                {
                    IEnumerable<Tag> aliasElements = sdtProps.Descendants<Tag>();
                    // The first tag found anywhere under the properties is the field name, and a
                    // control without one gives an empty name.
                    if (aliasElements.Count() > 0)
                    {
                        name = (string)((Tag)aliasElements.First()).Val;
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }

            return name;
        }  // ParseName

        /// <summary>
        /// Returns content controls and its values (new functionality)
        /// </summary>
        /// <param name="sFile">Input filename of the document (content control template)</param>
        /// <returns>Content control fields</returns> 
        public Hashtable GetContentControlFieldValues(string sFile)
        {
            Hashtable htFieldValues = new Hashtable();
            try
            {
                using (WordprocessingDocument wpdDoc = WordprocessingDocument.Open(sFile, false))
                {
                    //Variable to hold all Sdt elements - multilines will be parsed
                    List<SdtElement> sdtElements = GetSdtElements(wpdDoc);

                    // Combine the content control fields and hash tables to from a resulting hash tables with all fields
                    foreach (var sdtElement in sdtElements)
                    {
                        GetElementValue(sdtElement, htFieldValues);
                    }
                }
                // Update custom properties with values and remove translated values from hashtable
                if (htFieldValues.Count > 0)
                {
                    // Running this before the property pass fills empty controls from the template
                    // defaults and pushes edited values into the file.
                    UpdateCustomProperties(htFieldValues, sFile);
                }
                // Get the remaining custom properties (ie properties for icons etc) and combine them with the other results.
                GetCustomPropertyFieldValues(ref htFieldValues, sFile);
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return htFieldValues;
        } // GetContentControlFieldValues  

        /// <summary>
        /// Returns all fields and respective values
        /// </summary>
        /// <param name="sdtElement">Content Control</param>
        /// <param name="htFieldValues">Result hashtable consisting field key and value strings</param>
        private void GetElementValue(SdtElement sdtElement, Hashtable htFieldValues)
        {
            try
            {
                SdtFieldType sdtFieldType = GetOpenXmlFieldType(sdtElement);
                IEnumerable<Tag> aliasElements = ((SdtProperties)((OpenXmlElement)sdtElement).FirstChild).Descendants<Tag>();
                if (aliasElements.Count() > 0)
                {
                    OpenXmlCompositeElement value = ((OpenXmlElement)sdtElement).LastChild as OpenXmlCompositeElement;
                    // Controls whose content element is empty add no entry at all, which differs
                    // from the placeholder case that adds an empty string.
                    if ((value != null) && (value.ChildElements.Count > 0))
                    {
                        Tag alias = aliasElements.First();
                        if (alias != null)
                        {
                            string sKey = OpenXmlGlobal.ConvertNullAndTrim(alias.Val);
                            // Blank tags are skipped and the first control with a given tag wins,
                            // which also covers header and footer duplicates.
                            if (sKey.Length > 0 && !htFieldValues.Contains(sKey))
                            {
                                // check for placeholder text
                                bool isPlaceholderShown = false;
                                // A control still showing its placeholder is read as an empty
                                // string, so the placeholder's prompt text is never returned as
                                // data.
                                foreach (var property in sdtElement.SdtProperties.ChildElements)
                                {
                                    if (property.LocalName == "showingPlcHdr")
                                    {
                                        isPlaceholderShown = true;
                                        break;
                                    }
                                }
                                if (isPlaceholderShown)
                                {
                                    htFieldValues.Add(sKey, string.Empty);
                                    return; // leave early
                                }

                                // skip translation of number values to dates
                                OpenXmlGlobal.FieldType fieldType = OpenXmlGlobal.ItemFieldType(sKey);
                                switch (sdtFieldType)
                                {
                                    case SdtFieldType.Date:
                                        // Date controls only return the stored ISO full date when
                                        // the key is typed as a date; otherwise the visible text
                                        // is returned.
                                        if (fieldType == OpenXmlGlobal.FieldType.FieldTypeDate)
                                        {
                                            if (sdtElement.SdtProperties != null)
                                            {
                                                // The date definition is assumed to be the last
                                                // property child. If it is not, FullDate stays null
                                                // and no entry is added.
                                                SdtContentDate sdtContentDate = new SdtContentDate(sdtElement.SdtProperties.LastChild.OuterXml);
                                                if ((sdtContentDate != null) && (sdtContentDate.FullDate != null))
                                                {
                                                    htFieldValues.Add(sKey, sdtContentDate.FullDate.InnerText);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            htFieldValues.Add(sKey, PrepareFieldValue(value.ChildElements.ToList()));
                                        }
                                        break;
                                    case SdtFieldType.Checkbox:
                                        if (sdtElement.SdtProperties != null)
                                        {
                                            for (int i = 0; i < sdtElement.SdtProperties.ChildElements.Count; i++)
                                            { // find the checkbox definition 
                                                if (sdtElement.SdtProperties.ChildElements[i].LocalName == "checkbox")
                                                {
                                                    // Convert the checkbox value to 'true' or 'false', regardless of the default value
                                                    DocumentFormat.OpenXml.Office2010.Word.OnOffValues sCheckboxValue = ((DocumentFormat.OpenXml.Office2010.Word.SdtContentCheckBox)(sdtElement.SdtProperties.ChildElements[i] as DocumentFormat.OpenXml.Office2010.Word.SdtContentCheckBox)).Checked.Val.Value;
                                                    if ((sCheckboxValue == DocumentFormat.OpenXml.Office2010.Word.OnOffValues.True) ||
                                                        (sCheckboxValue == DocumentFormat.OpenXml.Office2010.Word.OnOffValues.One))
                                                    {
                                                        // True and One both count as checked, so the result
                                                        // is always "1" or "0" and never a glyph.
                                                        htFieldValues.Add(sKey, "1");
                                                    }
                                                    else
                                                    {
                                                        htFieldValues.Add(sKey, "0");
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    default:
                                        htFieldValues.Add(sKey, PrepareFieldValue(value.ChildElements.ToList()));
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
        } // GetElementValue 

        /// <summary>
        /// Gets a List<SdtElement> (including multilines) from an OpenXmlDocument
        /// NOTE: The call to Descendants in the runOriginalFormatting function returns an IEnumerable<Sdt> since Descendants 
        /// is a method of the OpenXmlCompositeElement (and aren't implemented against the IEnumerable interface)
        /// </summary>
        /// <param name="wpdDoc">WordProcessingDocument</param>
        /// <returns>List of SdtElements</returns>
        private List<SdtElement> GetSdtElements(WordprocessingDocument wpdDoc)
        {
            List<SdtElement> sdtElements = new List<SdtElement>();
            try
            {
                //Variable to hold all Sdt elements - all multilines will be parsed
                sdtElements = wpdDoc.MainDocumentPart.Document.Descendants<SdtElement>().ToList<SdtElement>();
                foreach (HeaderPart part in wpdDoc.MainDocumentPart.HeaderParts)
                {
                    sdtElements.AddRange(part.Header.Descendants<SdtElement>().ToList<SdtElement>());
                }

                foreach (FooterPart part in wpdDoc.MainDocumentPart.FooterParts)
                {
                    sdtElements.AddRange(part.Footer.Descendants<SdtElement>().ToList<SdtElement>());
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return sdtElements;
        } // GetSdtElements 

        /// <summary>Transform elements into a string</summary>
        /// <param name="oxeFieldNodes">The elements</param>
        /// <returns>Result string</returns>
        private string PrepareFieldValue(List<OpenXmlElement> oxeFieldNodes)
        { // PrepareFieldValue
            // Paragraph content is read as all runs across paragraphs; PrepareRunValues inserts
            // CRLF where the parent paragraph changes.
            if ((oxeFieldNodes.Count >= 1) && (oxeFieldNodes[0] is Paragraph))
            {
                return PrepareRunValues(oxeFieldNodes.SelectMany(oParagraph => oParagraph.Descendants<Run>()).ToList<Run>());
            }
            if ((oxeFieldNodes.Count >= 1) && (oxeFieldNodes[0] is TableCell))
            {
                // Cell content returns only the first cell's concatenated text, without line
                // separators.
                return oxeFieldNodes[0].InnerText;
            }
            List<Run> oxeChildRuns = oxeFieldNodes.OfType<Run>().ToList<Run>();
            return PrepareRunValues(oxeChildRuns);
        } // PrepareFieldValue

        /// <summary>Transform Runs into a string</summary>
        /// <param name="oxeFieldNodes">The Runs</param>
        /// <returns>Result string</returns>
        private string PrepareRunValues(List<Run> oxeFieldNodes)
        { // PrepareRunValues
            StringBuilder fieldStringBuilder = new StringBuilder(string.Empty);
            bool lastBreak = false;
            for (int i = 0; i < oxeFieldNodes.Count; i++)
            {
                if (oxeFieldNodes[i] != null)
                {
                    if (i == 0)
                    {
                        fieldStringBuilder.Append(oxeFieldNodes[i].InnerText);
                    }
                    else
                    {
                        //conditional to handle OpenXmlElement.Equals not working
                        if (lastBreak)
                        {
                            fieldStringBuilder.Append((char)13); //carriage return
                            fieldStringBuilder.Append((char)10); //line feed                           
                        }
                        else if (!oxeFieldNodes[i].Parent.Equals(oxeFieldNodes[i - 1].Parent))
                        {
                            fieldStringBuilder.Append((char)13); //carriage return
                            fieldStringBuilder.Append((char)10); //line feed                           
                        }
                        fieldStringBuilder.Append(oxeFieldNodes[i].InnerText);
                    }

                    if (oxeFieldNodes[i].Descendants<Break>().Count() > 0)
                    {
                        lastBreak = true;
                        // A break in the last run adds a trailing CRLF, so a value that ended in a
                        // line break keeps it.
                        if (i == (oxeFieldNodes.Count - 1))
                        {
                            fieldStringBuilder.Append((char)13); //carriage return
                            fieldStringBuilder.Append((char)10); //line feed
                        }
                    }
                    else
                    {
                        lastBreak = false;
                    }
                }
            }
            return fieldStringBuilder.ToString();
        } // PrepareRunValues 
        #endregion

        #region Merge functionality

        /// <summary>
        /// Merges the values with the content control's as specified by the hashtable
        /// </summary>
        /// <param name="sTemplateFile">Input filename of the document (content control template)</param>
        /// <param name="sOutputFile">Path of the output file</param>
        /// <param name="drData">Item values</param>
        /// <returns>true/false</returns>
        public Boolean MergeRow(string sTemplateFile, string sOutputFile, DataRow drData, Hashtable htCustomProperties)
        {
            bool bResult = false;
            try
            {
                OpenXmlTemplate openxmlTemplate = new OpenXmlTemplate();
                // The table merge first produces the output file, and then the content controls
                // and properties are merged into that same file in place.
                openxmlTemplate.MergeRow(sTemplateFile, sOutputFile, drData);
                Merge(sOutputFile, drData);
                // Properties passed by the caller are written last, so they override values
                // synchronized during Merge.
                SetCustomProperties(sOutputFile, htCustomProperties);
                bResult = true;
            }
            catch (Exception oException)
            {
                bResult = false;
                Trace.WriteLine(oException);
            }
            return bResult;
        } // MergeRow  

        /// <summary>
        /// Set default values for custom properties where not source data has been provided.
        /// </summary>
        /// 
        /// <param name="drData">Item values</param>
        /// <param name="sOutputFile">Path of the output file</param>
        private void SetDefaultValues(ref DataRow drData, string sOutputFile)
        {
            try
            {
                Hashtable valuesHashtable = new Hashtable();
                string sValue = string.Empty;
                string sCustomProperty = string.Empty;
                string sColumnName = string.Empty;

                if (!string.IsNullOrEmpty(sOutputFile) && (drData != null))
                {
                    foreach (DataColumn drColumn in drData.Table.Columns)
                    {
                        sColumnName = OpenXmlGlobal.ConvertNullAndTrim(drColumn.ColumnName);
                        // This mirrors UpdateCustomProperties, but it works on the DataRow: empty
                        // columns take the template default before merging, and non-empty
                        // differing values are pushed to the properties.
                        if (string.Compare("ITEM_KEY", sColumnName, true) != 0)
                        {
                            sCustomProperty = GetCustomProperty(sOutputFile, sColumnName);

                            if (sCustomProperty.Length > 0)
                            {
                                sValue = OpenXmlGlobal.ConvertNullAndTrim(drData[sColumnName]);
                                if (sValue.Length == 0)
                                {
                                    // No value has been set, so use the default given in the template
                                    drData[sColumnName] = sCustomProperty;
                                }
                                else if ((string.Compare(sCustomProperty, sValue, true) != 0) && (!valuesHashtable.ContainsKey(sColumnName)))
                                {
                                    // Value has been set, so update custom properties to align with the changes made.
                                    valuesHashtable.Add(sColumnName, sValue);
                                }
                            }
                        }
                    }

                    if (valuesHashtable.Count > 0)
                    {
                        // The properties are written before Merge opens the document for editing,
                        // so the two opens do not overlap.
                        SetCustomProperties(sOutputFile, valuesHashtable);
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
        }

        /// <summary>
        /// UpdateCustomProperties 
        /// </summary>
        /// <see>
        /// https://msdn.microsoft.com/en-us/library/office/cc964266(v=office.12).aspx
        /// 
        /// DocumentProperties section: (https://msdn.microsoft.com/en-us/library/office/cc964266(v=office.12).aspx#sectionsection3)
        /// What is used by the DocumentProperties service to determine the available document properties:
        /// 
        /// CustomXML data stored in the docProps\custom.xml part in the EWDF of the Office Open XML file format 
        /// </see>
        /// 
        /// <param name="htValues">Item values</param>
        /// <param name="sOutputFile">Path of the output file</param>
        private void UpdateCustomProperties(Hashtable htValues, string sOutputFile)
        {
            try
            {
                Hashtable valuesHashtable = new Hashtable();
                string sValue = string.Empty;
                string sCustomProperty = string.Empty;
                string sKey = string.Empty;

                if (!string.IsNullOrEmpty(sOutputFile) && htValues != null && htValues.Count > 0)
                {
                    // The loop runs over a copy of the table because the body assigns into
                    // htValues, and changing a Hashtable while enumerating it throws.
                    foreach (DictionaryEntry fieldHashRow in new Hashtable(htValues))
                    {
                        sKey = OpenXmlGlobal.ConvertNullAndTrim(fieldHashRow.Key);
                        // ITEM_KEY is never synchronized to or from custom properties, and the
                        // comparison ignores case.
                        if (string.Compare("ITEM_KEY", sKey, true) != 0)
                        {
                            sCustomProperty = GetCustomProperty(sOutputFile, sKey);
                            // Only keys that already have a non-empty custom property in the file
                            // take part; other keys are left as they are.
                            if (sCustomProperty.Length > 0)
                            {
                                sValue = OpenXmlGlobal.ConvertNullAndTrim(fieldHashRow.Value);
                                if (sValue.Length == 0)
                                {
                                    // No value has been set, so use the default given in the template
                                    htValues[fieldHashRow.Key] = sCustomProperty;
                                }
                                else if ((string.Compare(sCustomProperty, sValue, true) != 0) && (!valuesHashtable.ContainsKey(sKey)))
                                {
                                    // Value has been set, so update custom properties to align with the changes made.
                                    valuesHashtable.Add(sKey, sValue);
                                }
                            }
                        }
                    }

                    if (valuesHashtable.Count > 0)
                    {
                        SetCustomProperties(sOutputFile, valuesHashtable);
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
        }


        /// <summary>
        /// Merges new field values into the content controls of the document
        /// </summary>
        /// <param name="sFile">Input filename of the document (content control template)</param>
        /// <param name="drNewFieldValues">DataRow possibly containing new field values</param>
        /// <returns>true/false</returns>
        public Boolean UpdateContentControlFields(string sFile, DataRow drNewFieldValues)
        {
            return Merge(sFile, drNewFieldValues);

        } // UpdateContentControlFields

        /// <summary>
        /// Merges the content control's values with the provided values
        /// </summary>
        /// <param name="sOutputFile">Input filename of the document (content control template)</param>
        /// <param name="drData">Item values</param>
        /// <returns>true/false</returns>
        private Boolean Merge(string sOutputFile, DataRow drData)
        {
            bool bResult = false;

            try
            {
                // Check if the passed data has some field (primarily custom properties), which need updating.
                SetDefaultValues(ref drData, sOutputFile);

                // Line breaks in the row are converted before merging, so the NEWLINE check in
                // MergeText decides between single-line and multi-line handling.
                OpenXmlGlobal.ReplaceCrLfByCharactersFromDataRow(ref drData);

                using (WordprocessingDocument wpdDoc = WordprocessingDocument.Open(sOutputFile, true))
                {
                    // Placeholder runs are cached per document in a field, so
                    // GetMatchingPlaceholderTextRun only sees the document currently being merged.
                    // This makes the instance unsuitable for concurrent merges.
                    m_placeholderTextRuns = GetAllPlaceholderTextRuns(wpdDoc);
                    string sKey = string.Empty;
                    string sValue = string.Empty;
                    List<SdtElement> sdtElements = GetSdtElements(wpdDoc);
                    foreach (var sdtElement in sdtElements)
                    {
                        sKey = ParseName(sdtElement);
                        // Controls with no tag, or with a tag that has no matching column, are
                        // left unchanged.
                        if (sKey.Length > 0 && (drData.Table.Columns.Contains(sKey)))
                        {
                            sValue = OpenXmlGlobal.ConvertNullAndTrim(drData[sKey]);
                            // formatting date values according to field definition
                            if (OpenXmlGlobal.ItemFieldType(sKey) == OpenXmlGlobal.FieldType.FieldTypeDate)
                            {
                                sValue = GetFormattedDateValue(sValue, sdtElement);
                            }
                            MergeText(sdtElement, sValue, wpdDoc.MainDocumentPart);
                        }
                    }

                    // Only the main, header and footer parts are saved explicitly, and those are
                    // the only parts this method edits.
                    SaveDocument(wpdDoc);
                }
                bResult = true;
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return bResult;
        } // Merge 

        /// <summary>Gets all placeholder text runs</summary>
        /// <param name="wpdDocument">WordProcessingDocument</param>
        /// <returns>Dictionary containing a mapping between the id of the document part and the run</returns>
        private static Dictionary<string, Run> GetAllPlaceholderTextRuns(WordprocessingDocument wpdDocument)
        {
            Dictionary<string, Run> placeholderTextRuns = new Dictionary<string, Run>();
            // A document without a glossary part has no placeholder runs, so an empty mapping
            // is returned.
            if (wpdDocument.MainDocumentPart.GlossaryDocumentPart == null)
            {
                return placeholderTextRuns;
            }
            List<DocPartBody> docPartBodies = wpdDocument.MainDocumentPart.GlossaryDocumentPart.GlossaryDocument.Descendants<DocPartBody>().ToList();
            foreach (var docPartBody in docPartBodies)
            {
                ParagraphStyleId styleID = docPartBody.Descendants<ParagraphStyleId>().FirstOrDefault();
                Run docPartRun = docPartBody.Descendants<Run>().FirstOrDefault();
                if (styleID != null && docPartRun != null)
                {
                    // The key is the paragraph style id of the first paragraph in each glossary
                    // body, and the first body wins on duplicates. Matching later uses StartsWith
                    // against the doc part reference.
                    if (!placeholderTextRuns.ContainsKey(styleID.Val))
                    {
                        placeholderTextRuns.Add(styleID.Val, docPartRun);
                    }
                }
            }
            return placeholderTextRuns;
        }

        /// <summary>
        /// Formats the date value according to the definition within the sdtField
        /// </summary>
        /// <param name="sOriginalDateValue">Unformatted date in string</param>
        /// <param name="sdtField">Field definition</param>
        /// <returns>Formatted date as string</returns>
        private string GetFormattedDateValue(string sOriginalDateValue, SdtElement sdtField)
        {
            string dateValue = sOriginalDateValue;
            try
            {
                if ((sdtField.SdtProperties != null) && (sOriginalDateValue.Length > 0))
                {
                    // The date definition is assumed to be the last property child of the control.
                    SdtContentDate dateElement = new SdtContentDate(sdtField.SdtProperties.LastChild.OuterXml);
                    if (dateElement != null)
                    {
                        string sDateFormat = OpenXmlGlobal.ConvertNullAndTrim(dateElement.DateFormat.Val);
                        if (sDateFormat.Length > 0)
                        {
                            // Convert.ToDateTime uses the current culture, so the input must parse
                            // under the culture the process runs in. A failure leaves the original
                            // text.
                            DateTime dtOriginalDate = Convert.ToDateTime(sOriginalDateValue);
                            // The control's format string is used directly as a .NET format. For
                            // example, with "dd.MM.yyyy", 2024-03-05 would become "05.03.2024".
                            dateValue = string.Format("{0:" + sDateFormat + "}", dtOriginalDate);
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }

            return dateValue;
        } // GetFormattedDateValue

        /// <summary>
        /// Saves the document
        /// Since we are working with original copy of the file, this is basically a call to save main document part
        /// </summary>
        /// <param name="wpdDocument">WordProcessingDocument</param>
        private void SaveDocument(WordprocessingDocument wpdDocument)
        {
            // save main document part, since we are dealing with a new copy of the file
            wpdDocument.MainDocumentPart.Document.Save();

            // save any footer parts
            foreach (FooterPart part in wpdDocument.MainDocumentPart.FooterParts)
            {
                part.Footer.Save();
            }

            // save any header parts
            foreach (HeaderPart part in wpdDocument.MainDocumentPart.HeaderParts)
            {
                part.Header.Save();
            }
        }

        /// <summary>
        /// Merges a single sdtElement according to the given value and keeps the original formatting of the Run
        /// </summary>
        /// <param name="sdtElement">Content Control</param>
        /// <param name="sValue">Future value of the content control</param>
        private Boolean MergeText(SdtElement sdtElement, string sValue, MainDocumentPart mainDocPart)
        {
            bool bResult = false;
            try
            {
                // check if this should be a image content control
                string sdtElementName = ParseName(sdtElement);
                // Tags QRVCARD and QRREF are rendered as an image at the first text element, so
                // their value is never written as text. The tag must match a whole pipe-delimited
                // token.
                if (!string.IsNullOrEmpty(sdtElementName) && "|QRVCARD|QRREF|".IndexOf("|" + sdtElementName + "|") >= 0)
                {
                    List<Text> texts = sdtElement.Descendants<Text>().ToList();
                    // An image control with no text element is skipped without changes.
                    if (texts != null && texts.Count >= 1)
                    {
                        ImageElement.CreateImageElement(mainDocPart, sValue, sdtElementName, texts[0]);
                    }
                }
                else
                {
                    // NOTE (IPN00075926): Multi-line values replaces \n with <w:br /> hence each row will create new RunProperties.
                    // Copying existing RunProperties between new RunProperties to avoid losing font (e.g. bold or other propeties after the replace has occured)
                    if (sValue.Contains(NEWLINE))
                    {
                        bResult = MergeMultilineText(sdtElement, sValue);
                    }
                    else
                    {
                        bResult = MergeSinglelineText(sdtElement, sValue);
                    }

                    // preserve the placeholder text if required
                    Run placeholderTextRun = string.IsNullOrEmpty(sValue) ? GetMatchingPlaceholderTextRun(sdtElement) : null;
                    ShowingPlaceholder showingPlaceholder = sdtElement.SdtProperties.Descendants<ShowingPlaceholder>().FirstOrDefault();
                    if (showingPlaceholder != null)
                    {
                        // The showingPlcHdr flag is kept only when a placeholder run was actually
                        // inserted. Otherwise it is removed, so Word shows the merged text and not
                        // placeholder styling.
                        if (!string.IsNullOrEmpty(sValue) || !TryAddPlaceholderTextRun(sdtElement, placeholderTextRun))
                        {
                            showingPlaceholder.Remove();
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return bResult;
        } // MergeText

        /// <summary>
        /// Gets a matching placeholder text run for the specified sdtElement if available
        /// </summary>
        /// <param name="sdtElement">Content Control</param>
        /// <returns>A matching placeholder text run if available; Otherwise <value>null</value></returns>
        private Run GetMatchingPlaceholderTextRun(SdtElement sdtElement)
        {
            try
            {
                SdtPlaceholder placeholder = sdtElement.SdtProperties.Descendants<SdtPlaceholder>().FirstOrDefault();
                if (placeholder != null)
                {
                    string docPartReference = placeholder.DocPartReference.Val;
                    if (!string.IsNullOrEmpty(docPartReference))
                    {
                        foreach (var placeholderTextRun in m_placeholderTextRuns)
                        {
                            // This is a prefix match on the style-id key and the first hit in
                            // dictionary order is returned, so several keys sharing a prefix give
                            // an unpredictable match.
                            if (placeholderTextRun.Key.StartsWith(docPartReference))
                            {
                                // found a match
                                return placeholderTextRun.Value;
                            }
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.Write(oException);
            }

            // no matching placeholder text run available
            return null;
        }

        /// <summary>
        /// Attempts to add a text run with placeholder text to the specified sdtElement. If the placeholder text run is <value>null</value>,
        /// the <see cref="RunProperties"/> will simply be removed (effectively resetting the placeholder text to the default run).
        /// </summary>
        /// <param name="sdtElement">Content Control</param>
        /// <param name="placeholderTextRun">The optional placeholder text <see cref="Run"/></param>
        /// <returns></returns>
        private bool TryAddPlaceholderTextRun(SdtElement sdtElement, Run placeholderTextRun)
        {
            try
            {
                // Only inline (run-level) controls are handled; block and cell controls always
                // report failure and so lose the placeholder flag.
                SdtContentRun sdtContentRun = sdtElement.Descendants<SdtContentRun>().FirstOrDefault();
                if (sdtContentRun != null)
                {
                    // NOTE: Even if no matching placeholder text is present, the default will be added to the sdtContentRun
                    if (placeholderTextRun != null)
                    {
                        // The existing content is replaced by a clone, because the cached run
                        // belongs to the glossary tree and cannot have two parents.
                        sdtContentRun.RemoveAllChildren();
                        sdtContentRun.AppendChild((Run)placeholderTextRun.Clone());
                        return true;
                    }
                    else
                    {
                        // just reset the text run to the default placeholder text
                        var runProperties = sdtContentRun.Descendants<RunProperties>().FirstOrDefault();
                        if (runProperties != null)
                        {
                            runProperties.Remove();
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.Write(oException);
            }

            // failed to add placeholder text
            return false;
        }

        /// <summary>
        /// Handles merging of multiline values
        /// </summary>
        /// <param name="sdtElement">Content Conrol</param>
        /// <param name="sValue">Value to be merged into content control</param>
        /// <returns></returns>
        private Boolean MergeMultilineText(SdtElement sdtElement, string sValue)
        {
            bool bResult = false;
            try
            {
                List<OpenXmlElement> openXmlElementsParent = new List<OpenXmlElement>();
                List<OpenXmlElement> openXmlElementsChild = new List<OpenXmlElement>();

                // check whether a date should be included and update the value accordingly
                SdtFieldType sdtFieldType = GetOpenXmlFieldType(sdtElement);
                // A date that cannot be parsed aborts the merge of this control and leaves its
                // content unchanged.
                if (sdtFieldType == SdtFieldType.Date)
                {
                    bResult = UpdateDateField(sdtElement, sValue);
                    if (!bResult)
                    {
                        // return early
                        return bResult;
                    }
                }
                else if (sdtFieldType == SdtFieldType.Checkbox)
                {
                    // For checkboxes the merged text becomes the checked or unchecked glyph, and
                    // the checked state is updated at the same time.
                    sValue = TranslateCheckboxValue(sdtElement, sValue);
                }

                // The content element is taken as the last child of the control, which assumes the
                // content follows the properties.
                OpenXmlCompositeElement lastChild = ((OpenXmlElement)sdtElement).LastChild as OpenXmlCompositeElement;
                switch (sdtElement.GetType().Name.ToUpper())
                {
                    case "SDTRUN":
                        openXmlElementsParent = new List<OpenXmlElement>();
                        openXmlElementsParent.Add(((OpenXmlElement)sdtElement).Parent);
                        openXmlElementsChild = ((OpenXmlElement)sdtElement).LastChild.ToList();
                        break;
                    case "SDTBLOCK":
                        // For block controls the first paragraph of the content supplies paragraph
                        // and run formatting.
                        openXmlElementsParent = ((OpenXmlElement)sdtElement).LastChild.ToList();
                        if ((openXmlElementsParent.Count > 0) && (openXmlElementsParent[0] is Paragraph))
                        {
                            openXmlElementsChild = ((Paragraph)openXmlElementsParent[0]).ChildElements.ToList();
                        }
                        break;
                    case "SDTCELL": // SDT Table Cell. 
                        if ((((OpenXmlElement)sdtElement).LastChild != null) && (((OpenXmlElement)sdtElement).LastChild.LastChild != null))
                        {
                            openXmlElementsParent = ((OpenXmlElement)sdtElement).LastChild.LastChild.ToList();
                            // For cell controls the second child of the cell is used as the sample
                            // paragraph; the first child is expected to be the cell properties.
                            if ((openXmlElementsParent.Count > 1) && (openXmlElementsParent[1] is Paragraph))
                            {
                                openXmlElementsChild = ((Paragraph)openXmlElementsParent[1]).ChildElements.ToList();
                            }
                        }
                        break;
                    default:
                        break;
                }

                Paragraph paragraphSample = GetSampleParagraph(openXmlElementsParent);
                Run runSample = GetSampleRun(openXmlElementsChild);
                // Each line becomes its own run that copies the sample run's formatting. For
                // example "a\nb" gives two runs with a break between them.
                string[] splitValue = sValue.Split(new string[] { NEWLINE, NEWLINE_CARRIAGE }, StringSplitOptions.None);
                OpenXmlElement[] newLines = new OpenXmlElement[splitValue.Length];
                for (int i = 0; i < splitValue.Length; i++)
                {
                    newLines[i] = CreateRun(splitValue[i], runSample);
                }
                Paragraph newParagraph = new Paragraph();
                CopyParagraphProperties(newParagraph, paragraphSample);
                Run newRun = null;
                // Any existing text definition is replaced by a multi-line one, so the properties
                // hold a single text element.
                SdtContentText sdtContentText = new SdtContentText() { MultiLine = true };
                SdtContentText existingContentText = sdtElement.SdtProperties.GetFirstChild<SdtContentText>();
                if (existingContentText != null)
                {
                    existingContentText.Remove();
                }
                Run sampleBreak = null;
                Paragraph newParagraphTableCell = new Paragraph();
                // The block and cell cases both use this paragraph, which also carries the sample
                // paragraph's attributes; newParagraph is built but not inserted.
                CopyAttributes(newParagraphTableCell, paragraphSample);
                CopyParagraphProperties(newParagraphTableCell, paragraphSample);

                // The switch relies on the runtime type names of the content elements, so a
                // renamed SDK type would fall through to default and leave the content unchanged.
                switch (lastChild.GetType().Name.ToUpper())
                {
                    case "SDTCONTENTBLOCK":
                        ((SdtBlock)(sdtElement as SdtBlock)).SdtProperties.Append(sdtContentText);
                        (sdtElement as SdtBlock).SdtContentBlock = new SdtContentBlock();
                        // In block and cell content the breaks go in separate runs between the
                        // text runs, and no run follows the last line.
                        for (int i = 0; i < (newLines.Length - 1); i++)
                        {
                            newRun = newLines[i] as Run;
                            newParagraphTableCell.Append(newRun);
                            //Trouble inserting new open XML elements into Word 2007/2010 when using Open XML SDK                            
                            sampleBreak = new Run();
                            sampleBreak.Append(new Break());
                            newParagraphTableCell.Append(sampleBreak);
                        }
                        newRun = newLines[newLines.Length - 1] as Run;
                        newParagraphTableCell.Append(newRun);
                        ((SdtBlock)(sdtElement as SdtBlock)).SdtContentBlock.Append(newParagraphTableCell);
                        break;
                    case "SDTCONTENTRUN":
                        ((SdtRun)(sdtElement as SdtRun)).SdtProperties.Append(sdtContentText);
                        (sdtElement as SdtRun).SdtContentRun = new SdtContentRun();
                        for (int i = 0; i < (newLines.Length - 1); i++)
                        {
                            newRun = newLines[i] as Run;
                            // In inline content the break is placed inside each text run except
                            // the last, since a run cannot hold paragraphs.
                            newRun.Append(new Break());
                            ((SdtRun)(sdtElement as SdtRun)).SdtContentRun.Append(newRun);
                        }
                        newRun = newLines[newLines.Length - 1] as Run;
                        ((SdtRun)(sdtElement as SdtRun)).SdtContentRun.Append(newRun);
                        break;
                    case "SDTCONTENTCELL": // SDT Table Cell. SDT as table cell                                          
                        ((SdtCell)(sdtElement as SdtCell)).SdtProperties.Append(sdtContentText);
                        (sdtElement as SdtCell).SdtContentCell = new SdtContentCell();
                        for (int i = 0; i < (newLines.Length - 1); i++)
                        {
                            newRun = newLines[i] as Run;
                            newParagraphTableCell.Append(newRun);
                            //Trouble inserting new open XML elements into Word 2007/2010 when using Open XML SDK                            
                            sampleBreak = new Run();
                            sampleBreak.Append(new Break());
                            newParagraphTableCell.Append(sampleBreak);
                        }
                        newRun = newLines[newLines.Length - 1] as Run;
                        newParagraphTableCell.Append(newRun);
                        ((SdtCell)(sdtElement as SdtCell)).SdtContentCell.Append(
                                    new TableCell(
                                           newParagraphTableCell
                                        )
                                );
                        break;
                    default:
                        break;
                }

                bResult = true;
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return bResult; // MergeMultilineText
        }

        /// <summary>Handles merging of single line values</summary>
        /// <param name="sdtElement">Content Control</param>
        /// <param name="sValue">Value to be merged into content control</param>
        /// <returns>Boolean success</returns>
        private bool MergeSinglelineText(SdtElement sdtElement, string sValue)
        { // MergeSinglelineText
            bool bResult = false;
            try
            {
                List<OpenXmlElement> openXmlElementsParent = new List<OpenXmlElement>();
                List<OpenXmlElement> openXmlElementsChild = new List<OpenXmlElement>();

                // check whether a date should be included and update the value accordingly
                SdtFieldType sdtFieldType = GetOpenXmlFieldType(sdtElement);
                if (sdtFieldType == SdtFieldType.Date)
                {
                    bResult = UpdateDateField(sdtElement, sValue);
                    if (!bResult)
                    {
                        // return early
                        return bResult;
                    }
                }
                else if (sdtFieldType == SdtFieldType.Checkbox)
                {
                    sValue = TranslateCheckboxValue(sdtElement, sValue);
                }

                OpenXmlCompositeElement contentElement = ((OpenXmlElement)sdtElement).LastChild as OpenXmlCompositeElement;
                switch (sdtElement.GetType().Name.ToUpper())
                {
                    case "SDTRUN":
                        openXmlElementsParent = new List<OpenXmlElement>();
                        openXmlElementsParent.Add(((OpenXmlElement)sdtElement).Parent);
                        openXmlElementsChild = ((OpenXmlElement)sdtElement).LastChild.ToList();
                        break;
                    case "SDTBLOCK":
                        openXmlElementsParent = ((OpenXmlElement)sdtElement).LastChild.ToList();
                        if ((openXmlElementsParent.Count > 0) && (openXmlElementsParent[0] is Paragraph))
                        {
                            openXmlElementsChild = ((Paragraph)openXmlElementsParent[0]).ChildElements.ToList();
                        }
                        break;
                    case "SDTCELL": // SDT Table Cell. 
                        if ((((OpenXmlElement)sdtElement).LastChild != null) && (((OpenXmlElement)sdtElement).LastChild.LastChild != null))
                        {
                            openXmlElementsParent = ((OpenXmlElement)sdtElement).LastChild.LastChild.ToList();
                            if ((openXmlElementsParent.Count > 1) && (openXmlElementsParent[1] is Paragraph))
                            {
                                openXmlElementsChild = ((Paragraph)openXmlElementsParent[1]).ChildElements.ToList();
                            }
                        }
                        break;
                    default:
                        break;
                }

                Paragraph paragraphSample = GetSampleParagraph(openXmlElementsParent);
                Run newRun = CreateRun(sValue, GetSampleRun(openXmlElementsChild));
                Paragraph newParagraph = new Paragraph();
                CopyParagraphProperties(newParagraph, paragraphSample);
                newParagraph.Append(newRun);

                // A plain SdtContent element is left untouched, and its text is never replaced.
                switch (contentElement.GetType().Name.ToUpper())
                {
                    case "SDTCONTENTBLOCK":
                        (sdtElement as SdtBlock).SdtContentBlock = new SdtContentBlock(newParagraph);
                        break;
                    case "SDTCONTENTRUN":
                        (sdtElement as SdtRun).SdtContentRun = new SdtContentRun();
                        (sdtElement as SdtRun).SdtContentRun.Append(new Run(newRun.OuterXml));
                        break;
                    case "SDTCONTENTCELL":
                        (sdtElement as SdtCell).SdtContentCell = new SdtContentCell(
                                            new TableCell(newParagraph)
                                        );
                        break;
                    case "SDTCONTENT":
                        break;
                    default:
                        break;
                }
                bResult = true;
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return bResult; // MergeSinglelineText
        } // MergeSinglelineText

        /// <summary>
        /// Prepares date content control by replacing the (assumptiuon todays date) 
        /// date field with the new date field.
        /// </summary>
        /// <param name="sdtElement">Content Conrol</param>
        /// <param name="sValue">Value to be merged into content control</param>
        /// <returns>Boolean success</returns>
        private static Boolean UpdateDateField(SdtElement sdtElement, string sValue)
        {
            bool bResult = false;

            // first update the actual date in the date control
            DateTime dtResult = OpenXmlGlobal.StringToDate(sValue);
            // StringToDate signals failure with MinValue, so the minimum date itself cannot be
            // merged.
            if (dtResult == DateTime.MinValue)
            {
                // return early
                return bResult;
            }

            for (int i = 0; i < sdtElement.SdtProperties.ChildElements.Count; i++)
            { // Find the date definition
                if (sdtElement.SdtProperties.ChildElements[i].LocalName == "date")
                {
                    (sdtElement.SdtProperties.ChildElements[i] as SdtContentDate).FullDate = new DateTimeValue(dtResult);
                    bResult = true;
                }
            } // for
            return bResult;
        } // UpdateDateField

        /// <summary>
        /// Prepares checkbox content control by converting sValue to 2610 (unchecked) or 2612 (checked) as the symbol stored in Item_field 
        /// hold the string true or false and thereby easy searchable in the content control until the content control is merged 
        /// to an unknown document format u2013 perform function replace field with value in ContentControl where sValue is the unknown document format 
        /// (u2019true or falseu2019)
        /// </summary>
        /// <param name="sdtElement">Content Conrol</param>
        /// <param name="sValue">Value to be merged into content control</param>
        /// <returns>Boolean success</returns>
        private static string TranslateCheckboxValue(SdtElement sdtElement, string sValue)
        {
            // The text is converted with ConvertNullToBool, whose accepted spellings are set in
            // OpenXmlGlobal.
            bool bBoolean = OpenXmlGlobal.ConvertNullToBool(sValue);
            for (int i = 0; i < sdtElement.SdtProperties.ChildElements.Count; i++)
            { // Find the checkbox definition 
                if (sdtElement.SdtProperties.ChildElements[i].LocalName == "checkbox")
                {
                    // Convert the checkbox value to 'true' or 'false', regardless of the default value
                    (sdtElement.SdtProperties.ChildElements[i] as DocumentFormat.OpenXml.Office2010.Word.SdtContentCheckBox).Checked.Val = ((bBoolean == true) ? DocumentFormat.OpenXml.Office2010.Word.OnOffValues.One : DocumentFormat.OpenXml.Office2010.Word.OnOffValues.Zero);
                    if (bBoolean == true)
                    {
                        if ((sdtElement.SdtProperties.ChildElements[i] as DocumentFormat.OpenXml.Office2010.Word.SdtContentCheckBox).CheckedState.Val.HasValue)
                        {
                            // The state value is a hexadecimal code point. For example "2612"
                            // parses to 0x2612 and becomes a one-character string.
                            sValue = Char.ConvertFromUtf32(Convert.ToInt32((sdtElement.SdtProperties.ChildElements[i] as DocumentFormat.OpenXml.Office2010.Word.SdtContentCheckBox).CheckedState.Val.Value, 16));
                        }
                        else
                        {
                            sValue = Char.ConvertFromUtf32(0x2612);
                        }
                    }
                    else
                    {
                        if ((sdtElement.SdtProperties.ChildElements[i] as DocumentFormat.OpenXml.Office2010.Word.SdtContentCheckBox).UncheckedState.Val.HasValue)
                        {
                            sValue = Char.ConvertFromUtf32(Convert.ToInt32((sdtElement.SdtProperties.ChildElements[i] as DocumentFormat.OpenXml.Office2010.Word.SdtContentCheckBox).UncheckedState.Val.Value, 16));
                        }
                        else
                        {
                            sValue = Char.ConvertFromUtf32(0x2610);
                        }
                    }
                }
            } // for

            return sValue;
        } // TranslateCheckboxValue

        /// <summary>
        /// Gets the type of a content control
        /// </summary>
        /// <param name="sdtElement">Content Conrol</param>
        /// <returns>type of sdtElement</returns>
        private SdtFieldType GetOpenXmlFieldType(SdtElement sdtElement)
        {
            SdtFieldType sdtFieldType = SdtFieldType.Text;
            try
            {
                // The first date or checkbox child decides the type; a control with neither, or
                // with no properties, is treated as text.
                foreach (var sdtProperty in sdtElement.SdtProperties.ChildElements)
                {
                    if (sdtProperty.LocalName == "date")
                    {
                        return SdtFieldType.Date;
                    }
                    else if (sdtProperty.LocalName == "checkbox")
                    {
                        return SdtFieldType.Checkbox;
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return sdtFieldType;
        } // GetOpenXmlFieldType

        /// <summary>Creates a new <see cref="Run"/></summary>
        /// <param name="sValue">The value as <paramref name="string"/> object</param>
        /// <param name="runSample">The sample Run whose formatting to keep</param>
        /// <returns>A <paramref name="Run"/> object containing <paramref name="sValue"/> as text and <paramref name="runSample"/> as formatting</returns>
        private Run CreateRun(string sValue, Run runSample)
        { // CreateRun
            Run newRun = new Run(new Text(sValue) { Space = SpaceProcessingModeValues.Preserve });
            if (runSample != null)
            {
                CopyAttributes(newRun, runSample);
                IEnumerable<RunProperties> runProperties = runSample.Descendants<RunProperties>();
                if (runProperties != null)
                {
                    foreach (var runProperty in runProperties)
                    {
                        // The run style is removed from the sample's own properties before
                        // cloning, so the source control is changed too and new text never keeps
                        // placeholder styling.
                        if ((runProperty.RunStyle != null) && (runProperty.RunStyle.Val.Value == "PlaceholderText"))
                        {
                            runProperty.RunStyle.Remove();
                        }
                        // Each clone is inserted at index 0, so the properties come before the
                        // text as the schema requires. With several property elements their order
                        // is reversed.
                        newRun.InsertAt(runProperty.CloneNode(true), 0);
                    }
                }
            }
            return newRun;
        } // CreateRun

        /// <summary>Copies the attributes from one OpenXmlElement to another</summary>
        /// <param name="oxeDestinationElement">OpenXmlElement to copy attributes to</param>
        /// <param name="oxeSourceElement">OpenXmlElement to copy attributes from</param>
        private void CopyAttributes(OpenXmlElement oxeDestinationElement, OpenXmlElement oxeSourceElement)
        { // CopyAttributes
            IList<OpenXmlAttribute> oxeSourceAttributes = oxeSourceElement.GetAttributes();
            if (oxeSourceAttributes != null)
            {
                foreach (var oxeSourceAttribute in oxeSourceAttributes)
                {
                    // Attributes are copied by prefix, name and namespace, and an attribute that
                    // already exists is overwritten.
                    oxeDestinationElement.SetAttribute(new OpenXmlAttribute(oxeSourceAttribute.Prefix, oxeSourceAttribute.LocalName, oxeSourceAttribute.NamespaceUri, oxeSourceAttribute.Value));
                }
            }
        } // CopyAttributes

        /// <summary>Takes a paragraph name and  copies the paragraph properties from a source paraagraph to a destination paragraph</summary>
        /// <param name="paraDestination">Paragraph to copy attributes to</param>
        /// <param name="paraSource">Paragraph to copy attributes from</param>
        private void CopyParagraphProperties(Paragraph paraDestination, Paragraph paraSource)
        { // CopyParagraphProperties
            if (paraSource != null)
            {
                IEnumerable<ParagraphProperties> propertyElements = paraSource.Descendants<ParagraphProperties>();
                foreach (var propertyElement in propertyElements)
                {
                    // Paragraph properties are inserted first for the same reason; several sources
                    // end up in reverse order.
                    paraDestination.InsertAt(propertyElement.CloneNode(true), 0);
                }
            }
        } // CopyParagraphProperties

        /// <summary>Takes the first paragraph as sample paragraph from a list of open XML elements</summary>
        /// <param name="oxeFields">List of OpenXmlElements</param>
        /// <returns>A paragraph object</returns>
        private Paragraph GetSampleParagraph(List<OpenXmlElement> oxeFields)
        { // GetSampleParagraph
            Paragraph paraSampleParagraph = null;
            IEnumerable<Paragraph> paraChildren = oxeFields.OfType<Paragraph>();
            if (paraChildren.Count() > 0)
            {
                paraSampleParagraph = paraChildren.First();
            }
            return paraSampleParagraph;
        } // GetSampleParagraph

        /// <summary>Takes the first run as sample run from a list of open XML elements</summary>
        /// <param name="oxeFields">List of OpenXmlElements</param>
        /// <returns>A run object</returns>
        private Run GetSampleRun(List<OpenXmlElement> oxeFields)
        { // GetSampleRun
            Run runSample = null;
            IEnumerable<Run> runChildren = oxeFields.OfType<Run>();
            if (runChildren.Count() > 0)
            {
                runSample = runChildren.First();
            }
            return runSample;
        } // GetSampleRun
        #endregion

        #region Helper methods
        #region Custom Properties

        /// <summary>
        /// Read a custom property value by the property name
        /// </summary>
        /// <param name="sFile">File name to read the custom property from</param>
        /// <param name="propertyName">Name of the custom property</param>
        /// <returns></returns>
        public string GetCustomProperty(string sFileName, string propertyName)
        {

            string sPropertyValue = string.Empty;

            // The file is opened read-only once per call, and SetDefaultValues and
            // UpdateCustomProperties call this once for each column or key.
            using (var document = WordprocessingDocument.Open(sFileName, false))
            {
                DocumentFormat.OpenXml.Packaging.CustomFilePropertiesPart customFilePropertiesPart = document.CustomFilePropertiesPart;

                if (customFilePropertiesPart != null)
                {
                    var properties = customFilePropertiesPart.Properties;

                    if (properties != null)
                    {
                        var matchingProperty =
                            properties.Where(
                                p => ((CustomDocumentProperty)p).Name.Value == propertyName)
                                .FirstOrDefault();

                        if (matchingProperty != null)
                        {
                            // InnerText returns the text of the value child, whatever its variant
                            // type is.
                            sPropertyValue = matchingProperty.InnerText;
                        }
                    }
                }
            }

            return sPropertyValue;
        }

        /// <summary>
        ///  Read all custom properties name-value combinations. 
        /// </summary>
        /// <see cref="https://msdn.microsoft.com/en-us/library/office/cc964266(v=office.12).aspx#sectionsection3 ">
        /// 
        /// DocumentProperties section:
        /// What is used by the DocumentProperties service to determine the available document properties:
        /// 
        /// CustomXML data stored in the docProps\custom.xml part in the EWDF of the Office Open XML file format 
        /// </see>
        /// <param name="sFile">File name with custom properties</param>
        /// <returns>Hashtable with all custom properties name-value combinations in source file.</returns>
        public Hashtable GetAllCustomProperties(string sFileName)
        {
            Hashtable htFieldValues = new Hashtable();
            try
            {
                using (var document = WordprocessingDocument.Open(sFileName, false))
                {
                    DocumentFormat.OpenXml.Packaging.CustomFilePropertiesPart customFilePropertiesPart = document.CustomFilePropertiesPart;

                    if (customFilePropertiesPart != null)
                    {
                        var properties = customFilePropertiesPart.Properties;
                        if (properties != null)
                        {
                            string sKey = string.Empty;
                            foreach (CustomDocumentProperty propertyRow in properties)
                            {
                                sKey = OpenXmlGlobal.ConvertNullAndTrim(propertyRow.Name);
                                // Blank names and duplicate names are skipped, so for a repeated
                                // name the first property's value is kept.
                                if (sKey.Length > 0 && !(htFieldValues.ContainsKey(sKey)))
                                {
                                    htFieldValues.Add(sKey, OpenXmlGlobal.ConvertNullAndTrim(propertyRow.InnerText));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return htFieldValues;

        } // GetAllCustomProperties

        private void GetCustomPropertyFieldValues(ref Hashtable htFieldValues, string sFileName)
        {
            try
            {
                Hashtable htCustomProperties = new Hashtable();
                // An empty file name leaves the table empty, so the method adds nothing.
                if (sFileName.Length > 0)
                {
                    htCustomProperties = GetAllCustomProperties(sFileName);
                }
                if (htCustomProperties.Count > 0)
                {
                    string sKey = string.Empty;
                    string sValue = string.Empty;
                    foreach (DictionaryEntry propertyHashRow in htCustomProperties)
                    {
                        sKey = OpenXmlGlobal.ConvertNullAndTrim(propertyHashRow.Key);
                        sValue = OpenXmlGlobal.ConvertNullAndTrim(propertyHashRow.Value);

                        // Replace previous line feed code chars by new line characters. 
                        // Since the Word document automatically adds the carry return (i.e. \r) when it sees the line feed code (i.e. \n)
                        if ("|MEMO|".IndexOf("|" + sKey + "|") >= 0)
                        {
                            sValue = OpenXmlGlobal.ReplaceEndOfLineCharactersFromString(sValue);
                        }

                        if (
                            (sKey.Length > 0) &&
                            ("|CONTAINER_ITEM_KEY|BLOB_ITEM_KEY|".IndexOf("|" + sKey + "|") < 0) &&
                            (!htFieldValues.ContainsKey(sKey))
                           )
                        {
                            htFieldValues.Add(sKey, sValue);
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return;
        } // GetCustomPropertyFieldValues

        //  ODF may use cp:keywords, docProps\custom.xml, custom.xml 
        /// <summary>
        /// Defines all custom properties with the values in the hashtable
        /// </summary>
        /// <param name="sFile">Template filename</param>
        /// <param name="htCustomProperties">Hastable with all custom properties</param>
        public static void SetCustomProperties(string sFile, Hashtable htCustomProperties)
        {
            try
            {
                using (var document = WordprocessingDocument.Open(sFile, true))
                {
                    SetCustomProperties(document, htCustomProperties);
                }
            }
            catch (System.IO.FileFormatException)
            {
                using (var document = WordprocessingDocument.Create(sFile,
                 WordprocessingDocumentType.Template, true))
                {
                    MainDocumentPart mdp = document.AddMainDocumentPart();

                    // Create the document structure and add some text.
                    mdp.Document = new Document();
                    Body body = new Body();
                    Paragraph para = new Paragraph();
                    Run run = new Run();
                    // An empty text run gives the new template a minimal body that opens as a
                    // valid document.
                    Text txt = new Text("");

                    run.Append(txt);
                    para.Append(run);
                    body.Append(para);
                    mdp.Document.Append(body);
                    mdp.Document.Save();
                    SetCustomProperties(document, htCustomProperties);
                }
            }
            catch (Exception)
            {
                // Since the tempfile may already exist but with 0 length then try creating a new template file with FileFormat.Template.
                if (File.Exists(sFile) && new FileInfo(sFile).Length > 0)
                {
                    throw;
                }
                using (var document = WordprocessingDocument.Create(sFile, DocumentFormat.OpenXml.WordprocessingDocumentType.Template, true))
                {
                    MainDocumentPart mdp = document.AddMainDocumentPart();

                    // Create the document structure and add some text.
                    mdp.Document = new Document();
                    Body body = new Body();
                    Paragraph para = new Paragraph();
                    Run run = new Run();
                    Text txt = new Text("");

                    run.Append(txt);
                    para.Append(run);
                    body.Append(para);
                    mdp.Document.Append(body);
                    mdp.Document.Save();
                    SetCustomProperties(document, htCustomProperties);
                }

            }
        }

        /// <summary>Sets the custom properties of an WordprocessingDocument with the values in the hashtable</summary>
        /// <param name="wpdoc">Path to an <paramref name="WordprocessingDocument"/></param>
        /// <param name="htCustomProperties">Hastable with all custom properties</param>
        private static void SetCustomProperties(WordprocessingDocument wpdoc, Hashtable htCustomProperties)
        {   // SetCustomProperties
            // Property ids are numbered from this base plus the current property count.
            int nIndex = 2;
            CustomDocumentProperty customDocumentProperty;
            DocumentFormat.OpenXml.Packaging.CustomFilePropertiesPart customFilePropertiesPart = wpdoc.CustomFilePropertiesPart;
            if (customFilePropertiesPart == null)
            {
                customFilePropertiesPart = wpdoc.AddCustomFilePropertiesPart();
                // A newly added part gets an empty Properties root and the vt namespace, so that
                // VTLPWSTR children serialize with the expected prefix.
                customFilePropertiesPart.Properties = new DocumentFormat.OpenXml.CustomProperties.Properties();
                customFilePropertiesPart.Properties.AddNamespaceDeclaration("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");
            }

            var properties = customFilePropertiesPart.Properties;
            if (properties != null)
            {
                // Existing properties are only updated when present in the table. Properties not
                // named in the table are left as they are.
                foreach (CustomDocumentProperty propertyRow in properties)
                {
                    // The name is trimmed before the lookup, but the table is read and the entry
                    // removed with the untrimmed name, so a stored name with surrounding spaces is
                    // matched yet keeps its old entry in the table.
                    if (htCustomProperties.ContainsKey(OpenXmlGlobal.ConvertNullAndTrim(propertyRow.Name)))
                    {
                        propertyRow.VTLPWSTR = new VTLPWSTR(OpenXmlGlobal.ConvertNullAndTrim(htCustomProperties[propertyRow.Name.Value]));
                        // Matched entries are removed from the caller's hashtable, so only names
                        // without an existing property reach the append loop below; the caller's
                        // table is changed by this call.
                        htCustomProperties.Remove(propertyRow.Name.ToString());
                    }
                }
                if (properties.ChildElements.Count > 0)
                {
                    // New property ids continue after the existing children, starting at 2 plus
                    // the child count. For example, three existing properties give ids 5, 6, 7 for
                    // the new ones, so they do not reuse ids already in the part.
                    nIndex = nIndex + properties.ChildElements.Count;
                }
                if (htCustomProperties.Count > 0)
                {
                    // The using disposes the document passed in by the caller once the new
                    // properties are appended, and the method returns from inside it. The caller's
                    // own using then disposes it again.
                    using (wpdoc)
                    {
                        foreach (DictionaryEntry inputRow in htCustomProperties)
                        {
                            customDocumentProperty = new CustomDocumentProperty();
                            customDocumentProperty.VTLPWSTR = new VTLPWSTR(OpenXmlGlobal.ConvertNullAndTrim(inputRow.Value));
                            customDocumentProperty.FormatId = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";
                            customDocumentProperty.Name = inputRow.Key.ToString();
                            customDocumentProperty.PropertyId = nIndex;
                            properties.AppendChild(customDocumentProperty);
                            // Saving after each append writes the part once per new property; the
                            // part is always written before the document is disposed.
                            properties.Save();
                            nIndex++;
                        }
                        return;
                    }

                }
            }
        } // SetCustomProperties
        #endregion
        #endregion
    }//ContentControlTemplate
}//Dorneno.OpenXml
