using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.IO.Abstractions;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Xsl;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.ObleRix;
using System.Diagnostics;
using System.Text.RegularExpressions;


namespace Dorneno.ObleRix
{
    /// <summary>
    /// Instance state belongs to one import or export run: the context item, the parent book for
    /// CSV imports, the current import file path and flags set by one call are read by later calls.
    /// Overlapping runs on one instance would therefore see each other's values.
    /// </summary>
    public class GaltaNiaXml : IGaltaNiaXml
    {
        /// <summary>
        /// Carries one parsed value for a named item column from the XML scan in ImportNode to the
        /// write loop. Each constructor fills only its own value member, and the rest keep their
        /// defaults (null, false, DateTime.MinValue, 0). The write loop picks the member by
        /// App.ItemFieldType of the field name, not by which constructor was used.
        /// </summary>
        public class Field
        {
            public string FieldName;
            public string StringValue;
            public bool BooleanValue;
            public DateTime DateValue;
            public double NumberValue;

            public Field(string sName, string sValue)
            {
                this.FieldName = sName;
                this.StringValue = sValue;
            }

            /// <summary>
            /// A DateTime.MinValue passed here is the marker that ImportNode turns into DBNull when
            /// the item row is written, which is how an EMPTY="1" date clears the column.
            /// </summary>
            public Field(string sName, DateTime dValue)
            {
                this.FieldName = sName;
                this.DateValue = dValue;
            }

            public Field(string sName, double lValue)
            {
                this.FieldName = sName;
                this.NumberValue = lValue;
            }

            public Field(string sName, bool bBoolean)
            {
                this.FieldName = sName;
                this.BooleanValue = bBoolean;
            }
        }

        /// <summary>
        /// Signature of the lookup that turns an item key, application and item type into an item
        /// object; ImportNode uses it only to reopen a BLOB item before storing its file.
        /// </summary>
        internal delegate IGaltaNia GetIGaltaNiaFromKey(string sItemKey, App app, string sItemType);

        /// <summary>
        /// Path of an XSLT stylesheet; when non-empty, ImportFile transforms each input through it
        /// before importing, and Export applies it to the generated XML.
        /// </summary>
        private string m_sTransformationFile = String.Empty;

        /// <summary>
        /// Context item set by Init; its Application supplies the data connection, configuration
        /// and cache, and Export(sItemKey, ...) repoints its ItemKey to the exported item.
        /// </summary>
        private Dorneno.GaltaNia.IGaltaNia m_Item;
        /// <summary>
        /// Key of the last item updated or created by ImportNode; deletes leave it unchanged.
        /// </summary>
        private string m_sLastItemKey = String.Empty;
        /// <summary>
        /// When true, existing items matched during import get ARCHIVED set to "N" if that field is
        /// defined.
        /// </summary>
        private bool m_bUnarchiveRecords = false;
        /// <summary>
        /// Set by CreateXmlFromCSVOrText for a TABLECON file whose header contains TEXT2, and read
        /// by the untransformed branch of ImportFile to renumber levels afterwards; nothing here
        /// resets it between runs.
        /// </summary>
        private bool m_bIsMultiLevelTable = false;
        /// <summary>
        /// Keys of ITEMREL rows already written during the current Export, so a relation reached
        /// from both of its ends or from several exported items appears once.
        /// </summary>
        private HybridDictionary m_HDItemRels = null;
        /// <summary>
        /// Path of the XML file passed to ImportFile, kept before any transform replaces the local
        /// path, so ImportNode can resolve %XMLPATH% and %XMLNAME% and run memo or BLOB stylesheets
        /// against the file the caller gave.
        /// </summary>
        private string m_sImportFile = string.Empty;
        /// <summary>
        /// Backing field for CreateIGaltaNiaFromKey; null means the default lookup is installed on
        /// the next read.
        /// </summary>
        private GetIGaltaNiaFromKey m_dlgGetIGaltaNiaFromKey = null;
        /// <summary>
        /// Fallback parent key for Import when the document names none; CreateXmlFromCSVOrText sets
        /// it to the context item's key.
        /// </summary>
        private string m_sImportBook = string.Empty;
        /// <summary>
        /// When non-empty, written to ITEM_CREATED_BY of every item that ImportNode creates or
        /// updates.
        /// </summary>
        private string m_sImportCreatedBy = string.Empty;
        /// <summary>
        /// Raised from Import after each top-level child node, with a percentage, the number of
        /// nodes handled and the total.
        /// </summary>
        public event Dorneno.GaltaNia.GaltaNiaXml.StatusCallbackHandler StatusCallback;
        /// <summary>
        /// Reset at the start of each ImportNode call and set by FindKey when the connection's SQL
        /// exception counter grew during its query; while it is set, ImportNode does not create an
        /// item that has no explicit ITEM_KEY.
        /// </summary>
        private bool bIsExceptionOccured = false;
        /// <summary>
        /// Copied onto every imported item before its relation pass and commit, so a caller can
        /// switch math macros off for a whole import.
        /// </summary>
        public bool DisableMathMacros;

        public GaltaNiaXml()
        {
        }

        /// <summary>
        /// Stores the context item; Conn, Application, configuration and cache all come through it,
        /// so Init must run before any import or export call.
        /// </summary>
        public void Init(IGaltaNia it)
        {
            this.m_Item = it;
        }

        /// <summary>
        /// Read through the context item on every access, so it reflects that item's current
        /// application and throws if Init has not been called.
        /// </summary>
        private Dorneno.DornenoApp.IDornenoDataConn Conn
        {
            get
            {
                return this.m_Item.Application.DataConn;
            }
        }

        /// <summary>
        /// Raises StatusCallback only when a handler is attached; Import already skips the
        /// percentage math when there is none.
        /// </summary>
        private void OnStatusCallback(int iPercentage, int iRecordsDone, int iTotalRecords)
        {
            if (StatusCallback != null)
                StatusCallback(iPercentage, iRecordsDone, iTotalRecords);
        }

        /// <summary>
        /// Created on first use with case-insensitive keys, so relation keys that differ only in
        /// letter case count as the same relation.
        /// </summary>
        private HybridDictionary HDItemRels
        {
            get
            {
                if (m_HDItemRels == null)
                    m_HDItemRels = new HybridDictionary(true);

                return m_HDItemRels;
            }
        }

        public string ImportBook
        {
            get
            {
                return m_sImportBook;
            }
            set
            {
                m_sImportBook = value;
            }
        }

        public string ImportCreatedBy
        {
            get
            {
                return m_sImportCreatedBy;
            }
            set
            {
                m_sImportCreatedBy = value;
            }
        }

        public bool UnarchiveRecords
        {
            get
            {
                return m_bUnarchiveRecords;
            }
            set
            {
                m_bUnarchiveRecords = value;
            }
        }

        public string TransformationFile
        {
            get
            {
                return m_sTransformationFile;
            }
            set
            {
                m_sTransformationFile = value;
            }
        }

        /// <summary>
        /// Defaults to GaltaNia.GetIGaltaNiaFromKey on first read; the setter lets callers supply
        /// another resolver, and assigning null brings the default back on the next read.
        /// </summary>
        internal GetIGaltaNiaFromKey CreateIGaltaNiaFromKey
        {
            get
            {
                if (m_dlgGetIGaltaNiaFromKey == null)
                    m_dlgGetIGaltaNiaFromKey = new GetIGaltaNiaFromKey(Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey);

                return m_dlgGetIGaltaNiaFromKey;
            }
            set
            {
                m_dlgGetIGaltaNiaFromKey = value;
            }
        }

        /// <summary>
        /// Create an XML representation of a (MS Excel) CSV or Text file
        /// </summary>
        /// <param name="sFilePath">The file to convert</param>
        /// <returns></returns>
        public bool CreateXmlFromCSVOrText(string sFilePath, char cDelim, string sBookType)
        {
            // Short form without validation: the log path is discarded, and because bValidateItems
            // is false no log file is created and every row is written.
            string sLogFile;
            return CreateXmlFromCSVOrText(sFilePath, cDelim, sBookType, out sLogFile, false);
        }

        /// <summary>
        /// Create an XML representation of a (MS Excel) CSV or Text file
        /// </summary>
        /// <param name="sFilePath">The file to convert</param>
        /// <returns>true when all items are successfully validated, otherwise false</returns>
        public bool CreateXmlFromCSVOrText(string sFilePath, char cDelim, string sBookType, out string sLogFile, bool bValidateItems)
        {
            // Becomes true once the whole source has been read and the XML file written, however
            // many rows failed validation; it stays false when the source is missing or the outer
            // try throws.
            bool bSuccessfullValidation = false;
            string sKey = DornenoGlobal.ConvertNullAndTrim(this.m_Item.ItemKey);
            // Every generated ITEM gets this key as IT_PARENT_KEY, and Import falls back to it
            // when the XML itself names no parent.
            this.ImportBook = this.m_Item.ItemKey;
            int iRecordcounter = 0;
            int iValidationCounter = 0;
            string sLogData = string.Empty;
            string sValidationMessage = string.Empty;
            string sField = string.Empty;
            string[] saLogData;
            bool bValidationRequested = false;
            DornenoProfile profiledItemType = null;
            string sSourceFile = DornenoGlobal.FileSystem.Path.GetFileName(sFilePath);
            string sLogFilePath = string.Empty;

            string sSourcePath = DornenoGlobal.FileSystem.Path.GetDirectoryName(sFilePath);
            string sSourceFileName = sFilePath;
            string sLogLine = string.Empty;
            sLogFile = string.Empty;

            // Create log file
            if (bValidateItems)
            {
                // The log sits in the configured temp folder and is named after the item key and a
                // yyyyMMddHHmmss stamp, so runs in different seconds get separate logs.
                sLogFilePath = DornenoGlobal.AssemblePath(this.m_Item.Application.Config.TempPath,
                    "CSVImport-" + this.m_Item.ItemKey + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log");

                // A rerun within the same second would produce the same name; deleting first keeps
                // the new header from being appended to the older log.
                if (DornenoFSO.FileExists(sLogFilePath))
                    DornenoFSO.DeleteFile(sLogFilePath);
                
                // Header line: timestamp, tab, then the CSV_IMPORT text with %1 replaced by the
                // book name and %2 by the item key.
                sLogData = DateTime.Now.ToString("yyyyMMddHHmmss") + "\t";
                sLogData += this.m_Item.Application.LoadString("CSV_IMPORT").Replace("%1",this.m_Item.Application.Item.BookName(ImportBook)).Replace("%2",this.m_Item.ItemKey);
                sLogData += Environment.NewLine;
                
                DornenoFSO.WriteText(sLogFilePath, sLogData);
                sLogData = string.Empty;
            }

            // A missing source returns false with an empty sLogFile, although a header-only log
            // may already have been written above.
            if (!DornenoGlobal.FileSystem.File.Exists(sSourceFileName))
            {
                Trace.WriteLine("Source file does not exist: " + sSourceFileName);
                sLogFile = string.Empty;
                return bSuccessfullValidation;
            }

            //Create an xml file into the same folder as the csv/txt file
            string sTargetFile = DornenoGlobal.FileSystem.Path.ChangeExtension(sSourceFileName, "xml");

            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version='1.0'?>");

            string sLine = string.Empty;
            Encoding encSource;
            // The reader comes back with its detected encoding; it is closed after the last record
            // and again in finally, and a second Close on a StreamReader has no effect.
            StreamReader srSource = DornenoGlobal.OpenStreamReaderWithEncoding(sSourceFileName, out encSource);
            string[] saFields = null;
            string[] saValues = null;
            XmlDocument xmlDest = new XmlDocument();
            XmlNode xmlRootNode, xmlNode, xmlField, xmlNewField;
            XmlAttribute xmlAttr;

            try
            {
                // The root ITEMS element carries the book type as TYPE, which Import requires. The
                // XML file is written beside the source with the extension changed to xml,
                // replacing any earlier file of that name.
                xmlRootNode = xmlDest.CreateElement("ITEMS");
                xmlAttr = xmlDest.CreateAttribute("TYPE");
                xmlAttr.Value = sBookType;
                xmlRootNode.Attributes.Append(xmlAttr);

                // The first line is the header; its raw text is kept in sLogLine for the KEY and
                // TEXT2 checks, while saFields gets the split and possibly renamed column names.
                sLine = srSource.ReadLine();
                sLogLine = sLine;
                // For an empty file saFields stays null, the next use of it throws, and the outer
                // catch makes the method return false without writing XML.
                if (sLine != null)
                {
                    saFields = sLine.Split(cDelim);
                }
                // For TABLECON files the columns CODE and DESCRIPTION, in any case, are renamed to
                // TEXT1 and SUBJECT1 so they land in the item fields that a table value uses.
                if (string.Compare(sBookType,"TABLECON",true)==0)
                {
                    for(int i_Field=0;i_Field<saFields.Length;i_Field++)
                    {
                        if (0==string.Compare(saFields[i_Field],"CODE",true))
                        {
                            saFields[i_Field] = "TEXT1";
                        }
                        else if(0==string.Compare(saFields[i_Field],"DESCRIPTION",true))
                        {
                            saFields[i_Field] = "SUBJECT1";
                        }
                    }
                    // A case-sensitive substring test on the raw header; the flag stays on the
                    // instance for ImportFile, which then recomputes level numbers and names after
                    // the import.
                    m_bIsMultiLevelTable = sLogLine.IndexOf(@"TEXT2") > -1;
                }

                // Stops at the first column that is a known item field or KEY; if there is none,
                // no profile validation runs and the log gets the invalid-content message instead
                // of a summary.
                for (int fieldNo = 0; fieldNo < saFields.Length; fieldNo++)
                {
                    bValidationRequested = this.m_Item.Application.Item.IsItemField(saFields[fieldNo]) || 0 == string.Compare(saFields[fieldNo], "KEY", true);
                    if (bValidationRequested)
                        break;
                }

                // The profile is built only when the caller asked for validation and the header
                // has a usable column; otherwise sValidationMessage stays empty and every row
                // passes.
                if (bValidateItems && bValidationRequested)
                    profiledItemType = new DornenoProfile(this.m_Item.Application, this.m_Item.ItemProfileKey, DornenoProfile.ProfileType.ImportCSV);


                // Each remaining line is one record; iRecordcounter counts every record, failed or
                // not, and supplies the 1-based number used in failure log lines.
                while ((sLine = srSource.ReadLine()) != null)
                {
                    iRecordcounter ++;
                    try
                    {
                        saValues = DornenoGlobal.GetCsvValues(sLine, srSource, cDelim);

                        //Get All the Fields:

                        if (profiledItemType != null)
                            sValidationMessage = profiledItemType.ValidateItem(saFields, saValues);

                        // A row is converted when the profile reported nothing, and always when
                        // the caller did not ask for validation.
                        if (sValidationMessage.Length == 0 || !bValidateItems)
                        {
                            xmlNode = xmlDest.CreateElement("ITEM");

                            //Add ITEM-Parent key:
                            xmlField = xmlDest.CreateElement("IT_PARENT_KEY");
                            // IT_PARENT_KEY is written for every row, so Import and ImportNode
                            // place each record under the import book even when the XML root has
                            // no PARENTKEY.
                            xmlField.InnerText = this.ImportBook;

                            xmlNode.AppendChild(xmlField);

                            // Checks whether the header has a KEY column. Spaces are removed and
                            // the header is wrapped in delimiters before the search: with ';' the
                            // header "NAME; KEY;CITY" becomes ";NAME;KEY;CITY;", which contains
                            // ";KEY;". The test is case-sensitive.
                            if ((cDelim + sLogLine.Replace(" ", "") + cDelim).IndexOf(cDelim + "KEY" + cDelim) <= -1)
                            {
                                //Add KEY
                                xmlField = xmlDest.CreateElement("KEY");
                                // Without a KEY column the row's own values are hashed. Identical
                                // rows give the same KEY, which ImportNode uses as the import key,
                                // so importing the same file again updates the items it created
                                // before instead of adding new ones.
                                xmlField.InnerText = DornenoGlobal.ConvertNumToStr(CalculateCRC(saFields, saValues));

                                xmlNode.AppendChild(xmlField);
                            }

                            try
                            {
                                // Iterates over values, not headers. Columns past the last value
                                // are omitted, and a row with more values than header columns
                                // throws on saFields, so the catch below drops that row without
                                // counting it as converted.
                                for (int fieldNo = 0; fieldNo < saValues.Length; fieldNo++)
                                {
                                    sField = saFields[fieldNo].Trim().ToUpper();
                                    // Only columns that are known item fields, KEY or MEMO become
                                    // elements; any other column is left out of the XML.
                                    if ((sField.Length > 0) && (this.m_Item.Application.Item.IsItemField(sField)
                                    || (0 == string.Compare(sField, "KEY", true) || (0 == string.Compare(sField, "MEMO", true)))))
                                    {
                                        // The literal marker %CR%%LF%, in any case, becomes a real
                                        // line break, letting a single-line CSV value carry a
                                        // multi-line text such as a memo.
                                        saValues[fieldNo] = Regex.Replace(saValues[fieldNo].Trim(), @"%CR%%LF%", "\r\n", RegexOptions.IgnoreCase);
                                        xmlField = xmlDest.CreateElement(saFields[fieldNo]);
                                        // An empty value produces an element with EMPTY="1"
                                        // instead of text. ImportNode reads that attribute to
                                        // clear the field, whereas a text field element with
                                        // neither text nor the attribute leaves the existing value
                                        // unchanged.
                                        if (saValues[fieldNo].Length > 0)
                                        {
                                            xmlField.InnerText = saValues[fieldNo];
                                        }
                                        else
                                        {
                                            xmlAttr = DornenoGlobal.CreateAttribute(ref xmlDest, "EMPTY", "1");
                                            xmlField.Attributes.Append(xmlAttr);
                                        }
                                        xmlNode.AppendChild(xmlField);
                                    }
                                }
                                // Counts rows that made it through field conversion; the summary
                                // reports this as successes and its difference to iRecordcounter
                                // as failures.
                                iValidationCounter ++;
                                // For TABLECON rows, TEXT1 and SUBJECT1 are mirrored so both carry
                                // a value: a row with CODE "A1" and no description gets SUBJECT1
                                // "A1", and a row with only DESCRIPTION "Red" gets TEXT1 "Red".
                                if (string.Compare(sBookType, "TABLECON", true) == 0)
                                {
                                    XmlNode xText1 = xmlNode.SelectSingleNode("TEXT1");
                                    XmlNode xSubject1 = xmlNode.SelectSingleNode("SUBJECT1");
                                    if (xText1!=null && xText1.InnerText.Length > 0)
                                    {
                                        if (xSubject1 == null)
                                        {
                                            xSubject1 = xmlDest.CreateElement("SUBJECT1");
                                            xSubject1.InnerText = xText1.InnerText.Trim();
                                            xmlNode.AppendChild(xSubject1);
                                        }
                                        else if (xSubject1.InnerText.Length == 0)
                                        {
                                            xSubject1.InnerText = xText1.InnerText.Trim();
                                        }
                                    }
                                    else if (xSubject1!=null && xSubject1.InnerText.Length > 0)
                                    {
                                        if (xText1 == null)
                                        {
                                            xText1 = xmlDest.CreateElement("TEXT1");
                                            xText1.InnerText = xSubject1.InnerText.Trim();
                                            xmlNode.AppendChild(xText1);
                                        }
                                        else if (xText1.InnerText.Length == 0)
                                        {
                                            xText1.InnerText = xSubject1.InnerText.Trim();
                                        }
                                    }
                                }
                                // The ITEM is attached to the root only after all its fields are
                                // built, so a failure midway leaves no partial ITEM in the output.
                                xmlRootNode.AppendChild(xmlNode);
                            }
                            catch (Exception ex)
                            {
                                // A conversion error for one row is traced and the loop moves on;
                                // that row appears neither in the XML nor in the failure log.
                                Trace.WriteLine(System.DateTime.Today.ToString() + "\n" + ex.ToString());
                            }
                        }
                        else
                        {
                            // On a validation failure the message is split on CRLF, and one log
                            // line is written per part except the last element of the split:
                            // "A\r\nB\r\n" splits into "A", "B" and "", giving two lines.
                            saLogData = new string[sValidationMessage.Length];
                            saLogData = Regex.Split(sValidationMessage, "\r\n");
                            for (int i_LogData = 0; i_LogData < saLogData.Length-1; i_LogData++)
                            {
                                // Each line is timestamp, tab, IMPORT_RECORD_FAILED with %1 set to
                                // the record number, a comma, and the message part.
                                sLogData += DateTime.Now.ToString("yyyyMMddHHmmss") + "\t" + this.m_Item.Application.LoadString("IMPORT_RECORD_FAILED").Replace("%1", DornenoGlobal.ConvertNumToStr(iRecordcounter));
                                sLogData += ", ";
                                sLogData += saLogData[i_LogData] + Environment.NewLine;
                            }
                            // Appends this record's lines and clears the buffer so the next
                            // failure writes only its own lines.
                            DornenoFSO.WriteText(sLogFilePath, sLogData,true);
                            sLogData = string.Empty;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception while splitting or validating a record is traced and skips
                        // only that record.
                        Trace.WriteLine(ex);
                    }
                }

                if (bValidateItems)
                {
                    // With a usable column the log ends with a summary; without one it gets
                    // INVALID_LOGFILE_CONTENT with the book name, so the log shows that nothing
                    // was validated.
                    if (bValidationRequested)
                    {
                        // TOTAL_RECORDS fills %1 with the record count and %2 with the source file
                        // name. SUCCESFULLY_IMPORTED is appended afterwards, so its own %1, %2 and
                        // %3 become successes, total and failures: 10 records with 8 converted
                        // give 8, 10 and 2.
                        sLogData = this.m_Item.Application.LoadString("TOTAL_RECORDS");
                        sLogData = sLogData.Replace("%1", DornenoGlobal.ConvertNumToStr(iRecordcounter));
                        sLogData = sLogData.Replace("%2", sSourceFile);
                        sLogData = sLogData + "," + this.m_Item.Application.LoadString("SUCCESFULLY_IMPORTED");
                        sLogData = sLogData.Replace("%1", DornenoGlobal.ConvertNumToStr(iValidationCounter));
                        sLogData = sLogData.Replace("%2", DornenoGlobal.ConvertNumToStr(iRecordcounter));
                        sLogData = sLogData.Replace("%3", DornenoGlobal.ConvertNumToStr((iRecordcounter - iValidationCounter  )));
                        sLogData = DateTime.Now.ToString("yyyyMMddHHmmss") + "\t" + sLogData;
                        sLogData += Environment.NewLine;
                        DornenoFSO.WriteText(sLogFilePath, sLogData, true);
                    }
                    else
                        DornenoFSO.WriteText(sLogFilePath, this.m_Item.Application.LoadString("INVALID_LOGFILE_CONTENT").Replace("%1",this.m_Item.Application.Item.BookName(ImportBook)), true);


                }

                // The root is attached only now, after all rows, and the document's markup is
                // written to the .xml path; no XML declaration node is added to xmlDest.
                xmlDest.AppendChild(xmlRootNode);
                srSource.Close();
                DornenoGlobal.FileSystem.File.WriteAllText(sTargetFile, xmlDest.InnerXml);
                bSuccessfullValidation = true;
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            finally
            {
                // Closes the reader when an exception skipped the close above.
                if (srSource != null)
                    srSource.Close();
            }
            // The log path is handed back even when the conversion failed after the log was
            // created; without validation it is empty.
            sLogFile = sLogFilePath;
            return bSuccessfullValidation;
        }

        public string LastItemKey
        {
            get
            {
                return m_sLastItemKey;
            }
        }

        /// <summary>
        /// The null is cast so the two-argument overload is chosen, which catches exceptions and
        /// returns -1001 for them.
        /// </summary>
        public int ImportFile(string sXmlFile)
        {
            return ImportFile(sXmlFile, (XsltArgumentList)null);
        }

        /// <summary>
        /// Loads the stylesheet from TransformationFile once and imports every file with it,
        /// returning one result per input in the same order. The shared argument list receives the
        /// extension object during the first import, and later files find it already there. Errors
        /// while loading the stylesheet are not caught here.
        /// </summary>
        public int[] ImportFiles(string[] sXmlFiles)
        {
            XsltArgumentList arglist = new XsltArgumentList();
            XslTransform xslt = new XslTransform();
            int[] iResult = new int[sXmlFiles.Length];

            using (XmlTextReader xtrTransformation = new XmlTextReader(this.m_sTransformationFile))
            {
                xslt.Load(xtrTransformation, null, Assembly.GetExecutingAssembly().Evidence);
            }

            for (int i = 0; i < sXmlFiles.Length; i++)
                iResult[i] = ImportFile(sXmlFiles[i], arglist, xslt);

            return iResult;
        }

        /// <summary>
        /// Without a preloaded stylesheet, ImportFile transforms from file paths when
        /// TransformationFile is set; any exception becomes -1001.
        /// </summary>
        public int ImportFile(string sXmlFile, XsltArgumentList arglist)
        {
            try
            {
                return ImportFile(sXmlFile, arglist, null);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                return -1001;
            }
        }

        /// <summary>
        /// Loads one XML file, transforms it first when TransformationFile is set, and passes the
        /// document to Import. Returns Import's count, or -1001 when anything throws. In the
        /// untransformed branch the input file itself is deleted after the import; in the
        /// file-to-file transform branch only the transform output is deleted.
        /// </summary>
        public int ImportFile(string sXmlFile, XsltArgumentList arglist, XslTransform xslt)
        {
            System.Diagnostics.Trace.WriteLine("sXmlFile="+sXmlFile);
            try
            {
                bool bExtensionObjectExists = true;
                int iResult = 0;

                // Recorded before sXmlFile may be replaced by a transform result, so ImportNode's
                // placeholders and stylesheets refer to the file the caller passed.
                this.m_sImportFile = sXmlFile;
                XmlDocument xdDoc = new XmlDocument();

                if (this.m_sTransformationFile.Length > 0)
                {
                    if (m_Item != null && m_Item.Application.Config.IsProfiling)
                        System.Diagnostics.Trace.WriteLine("Transforming XML and XSL..");

                    // The extension object is registered under urn:DornenoXslExtension when the
                    // argument list is missing or lacks it. A caller's list is changed in place,
                    // which is how ImportFiles reuses the object across files.
                    if (arglist == null)
                    {
                        bExtensionObjectExists = false;
                        arglist = new XsltArgumentList();
                    }
                    else if (arglist.GetExtensionObject("urn:DornenoXslExtension") == null)
                        bExtensionObjectExists = false;

                    if (!bExtensionObjectExists)
                    {
                        DornenoXslExtension decoscodebehindXSL = new DornenoXslExtension(this.m_Item.Application);

                        arglist.AddExtensionObject("urn:DornenoXslExtension", decoscodebehindXSL);
                    }

                    if (m_Item != null && m_Item.Application.Config.IsProfiling)
                    {
                        System.Diagnostics.Trace.WriteLine(sXmlFile);
                        System.Diagnostics.Trace.WriteLine("Transform done, loading XML...");
                    }

                    // File-to-file transform: sXmlFile now names the transform result, which is
                    // loaded, imported and then deleted, while the caller's input stays.
                    if (xslt == null)
                    {
                        sXmlFile = DornenoGlobal.XslTransformFiles(sXmlFile, this.m_sTransformationFile, arglist);

                        using (Stream s = DornenoGlobal.FileSystem.File.OpenRead(sXmlFile))
                        {
                            xdDoc.Load(s);
                        }

                        iResult = Import(xdDoc);

                        DornenoGlobal.FileSystem.File.Delete(sXmlFile);
                    }
                    else
                    {
                        // With a preloaded stylesheet the input is transformed as a stream,
                        // nothing is written to disk, and the input file is left in place.
                        using (Stream s = DornenoGlobal.FileSystem.File.OpenRead(sXmlFile))
                        {
                            using (Stream sResult = DornenoGlobal.XslTransformStreams(s, xslt, arglist))
                            {
                                xdDoc.Load(sResult);    
                            }
                        }

                        iResult = Import(xdDoc);
                    }
                }
                else
                {
                    // Untransformed input is loaded directly, imported, and then deleted from
                    // disk.
                    using (Stream s = DornenoGlobal.FileSystem.File.OpenRead(sXmlFile))
                    {
                        xdDoc.Load(s);    
                    }
                    iResult = Import(xdDoc);
                    DornenoGlobal.FileSystem.File.Delete(sXmlFile);
                    // After a TABLECON import from a header with TEXT2, level numbers and missing
                    // level names of the table item are recalculated. The level count is the
                    // number of TEXT-prefixed children of the first node: an ITEM with
                    // IT_PARENT_KEY, KEY, TEXT1, TEXT2 and SUBJECT1 gives 2.
                    if (m_bIsMultiLevelTable)
                    {
                        UpdateLevels(m_Item.ItemKey);
                        if (xdDoc.DocumentElement!=null && xdDoc.DocumentElement.ChildNodes[0]!=null)
                            UpdateTableLevelNames(m_Item.ItemKey, xdDoc.DocumentElement.ChildNodes[0].SelectNodes("*[starts-with(name(), 'TEXT')]").Count);
                    }
                }

                xdDoc = null;

                return (iResult);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                return -1001;
            }
        }

        /// <summary>
        /// Imports a whole ITEMS document: resolves the parent, reads the root flags, processes
        /// root-level ITEMREL entries and each ITEM child through ImportNode, and reports progress.
        /// The result adds up items written or deleted and relations newly linked; it is -1000 when
        /// Validate rejects the document and -1001 when no parent key can be found.
        /// </summary>
        public int Import(XmlDocument xdDoc)
        {
            int iResult = 0;
            string sParentKey = string.Empty;
            bool bScan = false;
            bool bDelete = false;
            bool bUpdateOnly = false;
            bool bUnlinkParent = false;
            string sUnlinkRelType = string.Empty;

            if (!this.Validate(xdDoc))
            {
                System.Diagnostics.Trace.WriteLine("XML is not valid");
                return (-1000);
            }

            string sRootQuery;
            // Parent resolution order: a PARENTQRY child run through FindKey takes precedence over
            // the PARENTKEY attribute, then a PARENTKEYS child matched by import key, then
            // ImportBook.
            XmlNode xnRootQuery = xdDoc.DocumentElement.SelectSingleNode("PARENTQRY");
            if (xdDoc.DocumentElement.Attributes["PARENTKEY"] != null || xnRootQuery != null)
            {
                if (xnRootQuery != null)
                    sRootQuery = FindKey(xnRootQuery);
                else
                    sRootQuery = xdDoc.DocumentElement.Attributes["PARENTKEY"].Value;

                if (sRootQuery.Length > 0)
                {
                    sParentKey = sRootQuery;
                }
            }

            // PARENTKEYS is consulted only when the earlier sources produced nothing, which
            // includes a PARENTQRY that found no item.
            if (sParentKey.Length == 0 && xdDoc.DocumentElement.SelectSingleNode("PARENTKEYS") != null)
            {
                sParentKey = FindKeyFromImportKey(xdDoc.DocumentElement.SelectSingleNode("PARENTKEYS"));
            }


            if (sParentKey.Length == 0)
                sParentKey = this.m_sImportBook;

            // No parent from the document or from ImportBook ends the import before any item is
            // touched.
            if (sParentKey.Length == 0)
            {
                return (-1001);
            }

            // Root flags count as set only for the exact value "1"; values such as "true" or "yes"
            // leave them false.
            if (xdDoc.DocumentElement.Attributes["SCAN"] != null)
            {
                bScan = 0 == String.Compare(xdDoc.DocumentElement.Attributes["SCAN"].Value, "1");
            }
            else
                bScan = false;

            if (xdDoc.DocumentElement.Attributes["UNLINKPARENT"] != null)
            {
                bUnlinkParent = 0 == String.Compare(xdDoc.DocumentElement.Attributes["UNLINKPARENT"].Value, "1");
            }
            else
                bUnlinkParent = false;

            if (xdDoc.DocumentElement.Attributes["UNLINKRELTYPE"] != null)
            {
                sUnlinkRelType = xdDoc.DocumentElement.Attributes["UNLINKRELTYPE"].Value;
            }

            if (xdDoc.DocumentElement.Attributes["DELETE"] != null)
            {
                bDelete = 0 == String.Compare(xdDoc.DocumentElement.Attributes["DELETE"].Value, "1");
            }
            else
                bDelete = false;

            if (xdDoc.DocumentElement.Attributes["UPDATEONLY"] != null)
            {
                bUpdateOnly = 0 == String.Compare(xdDoc.DocumentElement.Attributes["UPDATEONLY"].Value, "1");
            }
            else
                bUpdateOnly = false;

            // TYPE is required: a missing attribute throws here, and ImportFile turns that into
            // -1001.
            string sItemType = xdDoc.DocumentElement.Attributes["TYPE"].Value;

            // The progress total counts every child node of the root, including ITEMREL and
            // PARENTQRY entries, so the percentage advances on those too.
            int iNodes = xdDoc.DocumentElement.ChildNodes.Count;
            int iSubItems = 0;
            int iPerc = 0;
            string sImportKey = "";
            // The children are copied once so the non-primary relation pass, the item loop and the
            // primary relation pass all work on the same list.
            ArrayList alSubItems = new ArrayList();

            foreach (XmlNode it in xdDoc.DocumentElement.ChildNodes)
            {
                alSubItems.Add(it);
            }

            // Root-level ITEMREL entries not marked PRIMARY_REL are linked before any item is
            // imported. They have no surrounding item to fill a missing end, so they must name
            // both ends through attributes, queries or import keys.
            iResult += ImportRelations(null, string.Empty, alSubItems, ImportRelationType.NonPrimary);

            foreach (XmlNode it in alSubItems)
            {

                iSubItems++;
                // Only ITEM children are imported; other root children still count toward
                // progress.
                if (0 == String.Compare(it.Name, "ITEM"))
                {
                    sImportKey = "";
                    // An IT_PARENT_KEY child on the ITEM overrides the document parent for that
                    // item only.
                    XmlNode child = it.SelectSingleNode("IT_PARENT_KEY");
                    if (child != null)
                    {
                        sImportKey = child.InnerText;
                    }

                    if (sImportKey.Length == 0)
                    {
                        sImportKey = sParentKey;
                    }

                    // Root-level items get no outer item to link to. The root DELETE flag is
                    // passed in the bDeleteFiles position, so it decides whether stored source
                    // files are removed afterwards; whether an item itself is deleted comes from
                    // that ITEM's own DELETE attribute.
                    iResult += ImportNode(it, sImportKey, sItemType, "", "", bScan, bDelete, bUnlinkParent, sUnlinkRelType, bUpdateOnly);
                }

                if (StatusCallback != null)
                {
                    // Percentage of root children handled: 3 of 8 gives 37.5, which
                    // Convert.ToInt32 rounds to the even 38.
                    iPerc = Convert.ToInt32((float)(((float)iSubItems / (float)iNodes)) * 100);
                    OnStatusCallback(iPerc, iSubItems, iNodes);
                }
            }

            // Primary relations are linked only after every item has been imported, so import-key
            // and query lookups in them can find items created by this run.
            iResult += ImportRelations(null, string.Empty, alSubItems, ImportRelationType.Primary);
            Trace.WriteLine("Imported " + iSubItems.ToString() + " " + sItemType + " nodes");
            return iResult;
        }

        public void ImportRelation(XmlNode xnNode)
        {
            ImportRelation(xnNode, "");
        }

        public void ImportRelation(XmlNode xnNode, string sItemKey)
        {
            ImportRelation(xnNode, sItemKey, false);
        }

        /// <summary>
        /// Exceptions are traced and swallowed, and the link result is discarded.
        /// </summary>
        public void ImportRelation(XmlNode xnNode, string sItemKey, bool bCopyLinkFields)
        {
            try
            {
                bool bDummy;
                ImportRelation(xnNode, sItemKey, bCopyLinkFields, out bDummy);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Public form without an in-memory target item, so link fields copied to a child are saved
        /// on a freshly loaded and committed child.
        /// </summary>
        public void ImportRelation(XmlNode xnNode, string sItemKey, bool bCopyLinkFields, out bool bIsLinked)
        {
            ImportRelationInternal(xnNode, sItemKey, bCopyLinkFields, null, out bIsLinked);
        }

        /// <summary>
        /// Links or unlinks one ITEMREL node. Parent and child keys come from attributes (new and
        /// old names), then PARENTQRY/CHILDQRY queries, then PARENTKEYS/CHILDKEYS import keys, and
        /// a side still empty is filled with sItemKey when the other side is known. bIsLinked is
        /// true only when LinkOrRelink took its new-relation path; every exception is traced and
        /// swallowed.
        /// </summary>
        private void ImportRelationInternal(XmlNode xnNode, string sItemKey, bool bCopyLinkFields, IGaltaNia itCopyLinkFieldsTargetItem, out bool bIsLinked)
        {
            bIsLinked = false;
            try
            {
                bool bDelete = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValueFromNode(xnNode, "DELETE", "0"));
                string sParentKey = DornenoGlobal.GetAttributeValueFromNode(xnNode, "PARENTKEY", string.Empty);

                if (sParentKey.Length == 0)
                {
                    // Support old-style parent/child attribute names...
                    sParentKey = DornenoGlobal.GetAttributeValueFromNode(xnNode, "PARENT_KEY", string.Empty);
                }

                string sChildKey = DornenoGlobal.GetAttributeValueFromNode(xnNode, "CHILDKEY", string.Empty);

                if (sChildKey.Length == 0)
                {
                    // Support old-style parent/child attribute names...
                    sChildKey = DornenoGlobal.GetAttributeValueFromNode(xnNode, "CHILD_KEY", string.Empty);
                }

                if (sParentKey.Length == 0 && xnNode.SelectSingleNode("PARENTQRY") != null)
                {
                    sParentKey = FindKey(xnNode.SelectSingleNode("PARENTQRY"));
                }

                if (sChildKey.Length == 0 && xnNode.SelectSingleNode("CHILDQRY") != null)
                {
                    sChildKey = FindKey(xnNode.SelectSingleNode("CHILDQRY"));
                }

                if (sChildKey.Length == 0 && xnNode.SelectSingleNode("CHILDKEYS") != null)
                {
                    sChildKey = FindKeyFromImportKey(xnNode.SelectSingleNode("CHILDKEYS"));
                }

                if (sParentKey.Length == 0 && xnNode.SelectSingleNode("PARENTKEYS") != null)
                {
                    sParentKey = FindKeyFromImportKey(xnNode.SelectSingleNode("PARENTKEYS"));
                }

                // An ITEMREL inside an item that names only its child makes the surrounding item
                // the parent, so CHILDKEY="K9" inside item K1 links K1 to K9; naming only the
                // parent makes the item the child. When neither side is named, both stay empty and
                // nothing is linked.
                if (sParentKey.Length == 0 && sChildKey.Length > 0)
                {
                    sParentKey = sItemKey;
                }

                if (sChildKey.Length == 0 && sParentKey.Length > 0)
                {
                    sChildKey = sItemKey;
                }

                // Deleting stamps ITEMREL_DELETED with the current time instead of removing the
                // row, and needs both keys plus a non-empty RELTYPE_KEY; a missing attribute is
                // swallowed and nothing changes.
                if (bDelete)
                {
                    if (sChildKey.Length > 0 && sParentKey.Length > 0)
                    {
                        string sReltypeKey = "";
                        try
                        {
                            sReltypeKey = xnNode.Attributes["RELTYPE_KEY"].Value;
                        }
                        catch
                        {
                        }

                        if (sReltypeKey.Length > 0)
                        {
                            Conn.SqlExec("UPDATE ITEMREL SET ITEMREL_DELETED=" + Conn.SqlEncode(DateTime.Now) +
                                " WHERE PARENT_KEY=" + Conn.SqlEncode(sParentKey) +
                                " AND CHILD_KEY=" + Conn.SqlEncode(sChildKey) +
                                " AND RELTYPE_KEY=" + Conn.SqlEncode(sReltypeKey));
                        }
                    }
                }
                else
                {
                    if (sChildKey.Length > 0 && sParentKey.Length > 0)
                    {
                        // SEQUENCE defaults to -1 and PRIMARY_REL to false when the attributes are
                        // absent.
                        long lSeq = DornenoGlobal.ConvertNullToInt64(DornenoGlobal.GetAttributeValueFromNode(xnNode, "SEQUENCE", "-1"));
                        bool bPrimaryRel = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValueFromNode(xnNode, "PRIMARY_REL", "0"));
                        string sItemRelExtKey = DornenoGlobal.GetAttributeValueFromNode(xnNode, "ITEMREL_EXTENSION_KEY", string.Empty);
                        string sChildType = DornenoGlobal.GetAttributeValueFromNode(xnNode, "CHILD_TYPE", string.Empty);
                        string sParentType = DornenoGlobal.GetAttributeValueFromNode(xnNode, "PARENT_TYPE", string.Empty);

                        // RELTYPE_KEY is read without a fallback here, so a node lacking it throws
                        // and is only traced.
                        bIsLinked = LinkOrRelink(sParentKey, sChildKey, xnNode.Attributes["RELTYPE_KEY"].Value, sParentType, sChildType, bCopyLinkFields, lSeq, bPrimaryRel, sItemKey, itCopyLinkFieldsTargetItem);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Looks for an ITEMREL row with the exact parent, child and relation type. An existing row
        /// is revived by clearing ITEMREL_DELETED, and false is returned without copying link
        /// fields. Otherwise the parent is loaded, the link is made unless ItemRelExists already
        /// reports it, link fields are optionally copied to the child, and true is returned.
        /// </summary>
        private bool LinkOrRelink(string sParent, string sChild, string sRelType, string sParentType, string sChildType, bool bCopyLinkFields, long lSeq, bool bPrimaryRel, string sItemRelExtKey, IGaltaNia itCopyLinkFieldsTargetItem)
        {
            bool bIsLinked = false;

            DataRow dr = Conn.SqlFirstRow(
                "SELECT ITEMREL_KEY, ITEMREL_DELETED" +
                " FROM ITEMREL WHERE" +
                " PARENT_KEY=" + Conn.SqlEncode(sParent) +
                " AND CHILD_KEY=" + Conn.SqlEncode(sChild) +
                " AND RELTYPE_KEY=" + Conn.SqlEncode(sRelType)
                );

            if (dr != null)
            {
                //relation already exists
                string sLinkKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEMREL_KEY"]);

                // A non-empty ITEMREL_DELETED marks a soft-deleted relation; clearing it restores
                // the same row and key rather than adding another.
                if (DornenoGlobal.ConvertNullAndTrim(dr["ITEMREL_DELETED"]).Length > 0)
                {
                    //we need to undelete it
                    Conn.SqlExec("UPDATE ITEMREL SET ITEMREL_DELETED = NULL WHERE ITEMREL_KEY=" + Conn.SqlEncode(sLinkKey));
                }
            }
            else
            {
                IGaltaNia itParent = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParent, this.m_Item.Application, sParentType);

                if (sRelType != null)
                {
                    bIsLinked = true;

                    // The parent's own type can be empty; the caller's PARENT_TYPE is then used so
                    // the existence check and the link get a type.
                    if (itParent.ItemType.Length == 0 && sParentType != null && sParentType.Length > 0)
                    {
                        //Added because in version 8.x, the itParent.ItemType might be empty
                        itParent.ItemType = sParentType;
                    }

                    //link without specifying type because we don't know the type of either parent or child
                    if ("|DOCUMENTACT|FOLDERACT|ADDRESSACT|USERACT|".IndexOf(sRelType) > 0)
                    {
                        // Relation types found in the pipe-separated activity list are checked and
                        // linked without a child type, through the LinkItemByKey overload without
                        // sequence or primary flag. Every other type is checked and linked with
                        // sequence, primary flag and CHILD_TYPE. Membership is a substring search
                        // in that list.
                        if (!this.m_Item.Application.Item.ItemRelExists(itParent.ItemKey, sChild, itParent.ItemType, string.Empty, sRelType))
                            itParent.LinkItemByKey(sChild, sRelType, false, true);
                    }
                    else
                    {
                        //everything else should still be linked with the type
                        if (!this.m_Item.Application.Item.ItemRelExists(itParent.ItemKey, sChild, itParent.ItemType, sChildType, sRelType))
                            itParent.LinkItemByKey(sChild, sRelType, false, lSeq, bPrimaryRel, sChildType);
                    }

                    // When the caller's in-memory item is the child (keys compared
                    // case-insensitively), fields are copied into that object and committing is
                    // left to the caller; ImportNode's non-primary pass runs before its Commit, so
                    // the copied fields are saved with the item. Any other child is loaded and
                    // committed here.
                    if (bCopyLinkFields)
                    {
                        if ((itCopyLinkFieldsTargetItem != null) && (String.Compare(itCopyLinkFieldsTargetItem.ItemKey,sChild,true)==0))
                        {
                            itCopyLinkFieldsTargetItem.CopyLinkFields(sParent);
                        }
                        else
                        {
                            IGaltaNia itChild = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sChild, this.m_Item.Application, sChildType);

                            itChild.CopyLinkFields(sParent);
                            itChild.Commit();
                        }
                    }
                }
            }

            // True for every newly linked relation, including the case where ItemRelExists
            // reported the link and no link call was made.
            return bIsLinked;
        }

        /// <summary>
        /// Builds and runs a SELECT ITEM_KEY query from a query element and returns the first key
        /// found. A nested PARENTQRY is resolved first and limits the search to that parent, and
        /// every other child named like a column becomes a condition typed by App.ItemFieldType:
        /// &lt;TEXT1&gt;A&lt;/TEXT1&gt;&lt;NUM1&gt;5&lt;/NUM1&gt; gives WHERE TEXT1='A' AND
        /// NUM1=&lt;encoded 5&gt; AND ITEM_DELETED IS NULL.
        /// </summary>
        private string FindKey(XmlNode xnQueryNode)
        {
            string sParentKey = "";
            string sIndexHint = "";

            XmlNode xnNestedQuery = xnQueryNode.SelectSingleNode("PARENTQRY");

            if (xnNestedQuery != null)
            {
                sParentKey = FindKey(xnNestedQuery);
            }

            string sSql = "SELECT ITEM_KEY FROM ITEM WHERE";

            if (sParentKey.Length > 0)
            {
                // The nested parent becomes an IT_PARENT_KEY condition, widened to every possible
                // sub-book when the parent is a hierarchical book.
                sSql = sSql + " " + GetItParentKeySql(sParentKey);

                sIndexHint = "ITEM_IDX7";
            }

            XmlNode xnIndexHint;
            string sKeys;
            foreach (XmlNode xn in xnQueryNode.ChildNodes)
            {
                // INDEXHINT and PARENTQRY are instructions, not columns; names that are not plain
                // identifiers are skipped because element names go into the SQL unquoted.
                if (String.Compare(xn.Name.ToUpper(), "INDEXHINT", true) != 0 && String.Compare(xn.Name.ToUpper(), "PARENTQRY", true) != 0 && IsSqlName(xn.Name))
                {
                    // The first condition follows WHERE directly; later ones are joined with AND.
                    if (!sSql.EndsWith("WHERE"))
                        sSql += " AND";

                    // An IT_PARENT_KEY element goes through GetItParentKeySql so a hierarchical
                    // book matches its sub-books too.
                    if (0 == String.Compare(xn.Name, "IT_PARENT_KEY", true))
                    {
                        sSql = sSql + " " + GetItParentKeySql(xn.InnerText);
                    }
                    else
                    {
                        sSql = sSql + " " + xn.Name.ToUpper();
                        switch (App.ItemFieldType(xn.Name.ToUpper()))
                        {
                            case App.FieldType.ftString:
                            case App.FieldType.ftBoolean:
                                // Text and boolean columns compare as quoted strings. A LIKE
                                // attribute, whatever its value, makes this a contains-search:
                                // <TEXT1 LIKE="1">ab</TEXT1> gives TEXT1 LIKE '%ab%' for a value
                                // the encoding leaves unchanged. SqlEncode is called with false,
                                // and the quotes and wildcards are written around its result here.
                                if (xn.SelectSingleNode("@LIKE") != null)
                                    sSql += " LIKE '%";
                                else
                                    sSql += "='";

                                sSql += m_Item.Application.DataConn.SqlEncode(xn.InnerText,false);

                                if (xn.SelectSingleNode("@LIKE") != null)
                                    sSql += "%' ";
                                else
                                    sSql += "' ";

                                break;
                            // A number that does not convert leaves the column compared with the
                            // text 'DUMMY' instead of aborting the lookup.
                            case App.FieldType.ftLongInteger:
                                try
                                {
                                    sSql += "=";
                                    sSql += m_Item.Application.DataConn.SqlEncode(DornenoGlobal.ConvertStrToNum(xn.InnerText));
                                }
                                catch
                                {
                                    sSql += "'DUMMY'";
                                }
                                break;
                            // Dates are parsed with StringToDate and fall back to 'DUMMY' the same
                            // way when parsing fails.
                            case App.FieldType.ftDate:
                                try
                                {
                                    sSql += "=";
                                    sSql += m_Item.Application.DataConn.SqlEncode(DornenoGlobal.StringToDate(xn.InnerText));
                                }
                                catch
                                {
                                    sSql += "'DUMMY'";
                                }
                                break;
                        }
                    }
                }
            }

            // Soft-deleted items are excluded whatever the query element asks for.
            sSql += " AND ITEM_DELETED IS NULL";

            xnIndexHint = xnQueryNode.SelectSingleNode("INDEXHINT");

            // Index hint priority: an explicit INDEXHINT element, else ITEM_IDX7 when a nested
            // parent restricted the query; with neither, no hint is added.
            if (xnIndexHint != null)
            {
                sSql = m_Item.Application.DataConn.AddIndexHint(sSql, xnIndexHint.InnerText);
            }
            else
            {
                if (sParentKey.Length > 0)
                {
                    sSql = m_Item.Application.DataConn.AddIndexHint(sSql, "ITEM_IDX7");
                }
                else
                {
                    if (sIndexHint.Length > 0)
                    {
                        sSql = m_Item.Application.DataConn.AddIndexHint(sSql, sIndexHint);
                    }
                }
            }

            System.Diagnostics.Trace.WriteLine("SQL for parentqry is: " + sSql);
            // The connection counts SQL exceptions. Comparing the count before and after tells a
            // failed query apart from one that found nothing, and ImportNode then does not create
            // an item without an explicit key.
            int exceptionCountBeforeExec = m_Item.Application.DataConn.SqlExceptions;
            sKeys = m_Item.Application.DataConn.SqlFirstString(sSql);
            if (exceptionCountBeforeExec < m_Item.Application.DataConn.SqlExceptions)
            {
                bIsExceptionOccured = true;
            }

            return sKeys;
        }

        /// <summary>
        /// Accepts a letter or underscore followed by letters, digits or underscores: TEXT1 and
        /// IT_SEQUENCE pass, while "1TEXT" and "TEXT 1" fail.
        /// </summary>
        private static bool IsSqlName(string sName)
        {
            return sName != null && Regex.IsMatch(sName, @"^[A-Za-z_][A-Za-z0-9_]*$");
        }

        /// <summary>
        /// Imports one ITEM element and, recursively, its nested ITEMS. It scans the children into
        /// control values, typed Field entries and deferred ITEMS/ITEMREL nodes, finds an existing
        /// item by LOOKUP query or import key, then deletes, updates or creates the item. It writes
        /// the fields, links the item to sLinkTo, and commits between the two relation passes. The
        /// result counts items written or deleted and relations newly linked, nested ones included.
        /// </summary>
        public int ImportNode(XmlNode xnNode, string sParentKey, string sItemType, string sLinkTo = "", string sLinkToRelType = "", bool bLinkFilesAsScan = false, bool bDeleteFiles = true, bool bUnlinkParent = false, string sUnlinkRelType = "", bool bUpdateOnly = false)
        {
            // Slots 1 to 4 receive KEY1 to KEY4 and feed GetImportRecordKey; an element named KEY5
            // to KEY9, or KEY followed by a non-digit, throws and abandons the node.
            string[] saKey = new string[5];//we use key1..4 - use idx 1..4
            ArrayList alFields = new ArrayList();
            int iMaxKey = 0;
            int iResult = 0;
            ArrayList alSubItems = new ArrayList();

            IGaltaNia itChild;
            string sItItemProfile2;
            string sItemKey = "";
            string r_Key = "";
            bool bIsBlob = false;
            bool bDelete = false;
            XmlNode xnItemProfile = null;
            string sMemoXmlData = string.Empty;
            string sMemoXmlSchema = string.Empty;
            string sMemoFile = string.Empty;
            string sMemoFieldName = string.Empty;
            string sImportKey = string.Empty;
            string sUnlinkSearchKey = string.Empty;
            // Cleared per node, so a failed query for one node does not block creation for later
            // siblings.
            bIsExceptionOccured = false;

            try
            {
                foreach (XmlNode xn in xnNode.ChildNodes)
                {
                    // LINKASSCAN replaces the scan flag inherited from the caller for this node,
                    // "1" meaning store files as scans.
                    if (String.Compare(xn.Name.ToUpper(), "LINKASSCAN", true) == 0)
                    {
                        if (String.Compare(xn.InnerText, "1") == 0)
                        {
                            bLinkFilesAsScan = true;
                        }
                        else
                        {
                            bLinkFilesAsScan = false;
                        }
                    }
                    else if (String.Compare(xn.Name, "PARENT_LOOKUP", true) == 0)
                    {
                        // Several PARENT_LOOKUP children are joined with the separator "', '", so
                        // keys A and B give "A', 'B"; FindImportedItem splits on the same
                        // separator to search under all of them.
                        if (sUnlinkSearchKey.Length > 0)
                        {
                            sUnlinkSearchKey += "', '";
                        }
                        sUnlinkSearchKey += GetParentLookupKeyFromNode(xn);
                    }
                    else if (String.Compare(xn.Name, "ITEMS", true) == 0 || String.Compare(xn.Name, "ITEMREL", true) == 0)
                    {
                        // ITEMS and ITEMREL children are only collected here; they are processed
                        // after the item itself exists.
                        alSubItems.Add(xn);

                        if (String.Compare(xn.Name, "ITEMREL", true) == 0)
                        {
                            // Based on experience, we found that the sub-item element
                            // may also have a reltype attribute that should be used
                            // instead of the one on the ITEM element
                            string sRelType = DornenoGlobal.GetAttributeValueFromNode(xn, "RELTYPE_KEY", string.Empty);

                            // A RELTYPE_KEY on an ITEMREL child replaces the relation type used to
                            // link this item to sLinkTo; with several, the last non-empty one
                            // wins.
                            if (sRelType.Length > 0 && String.Compare(sRelType, sLinkToRelType, true) != 0)
                            {
                                sLinkToRelType = sRelType;
                            }
                        }
                    }
                    else if (string.Compare(xn.Name.ToUpper(), "PARENTQRY", true) == 0)
                    {
                        // A PARENTQRY or PARENTKEYS child replaces the inherited parent only when
                        // it resolves to a key; if both are present, the later one in document
                        // order that resolves wins.
                        string sParentQueryKey = FindKey(xn);
                        if (sParentQueryKey.Length > 0)
                        {
                            sParentKey = sParentQueryKey;
                        }
                    }
                    else if (String.Compare(xn.Name, "PARENTKEYS", true) == 0)
                    {
                        string sParentKeyKey = FindKeyFromImportKey(xn);
                        if (sParentKeyKey.Length > 0)
                        {
                            sParentKey = sParentKeyKey;
                        }
                    }
                    else if (String.Compare(xn.Name, "KEY", true) == 0)
                    {
                        // A KEY element is taken as the finished import key, as
                        // CreateXmlFromCSVOrText writes it, and KEY1 to KEY4 are then not hashed.
                        sImportKey = xn.InnerText;
                    }
                    else if (xn.Name.ToUpper().StartsWith("KEY") && xn.Name.Length == 4)
                    {
                        //key fields found
                        int idx = Convert.ToInt32(xn.Name.ToUpper().Replace("KEY", ""));
                        // iMaxKey records the highest KEYn index seen.
                        if (idx > iMaxKey)
                            iMaxKey = idx;
                        saKey[idx] = xn.InnerText;
                    }
                    else if (String.Compare(xn.Name, "ITEM_KEY", true) == 0)
                    {
                        // An explicit ITEM_KEY is used when creating a new item, or for deleting
                        // when no existing item was matched.
                        sItemKey = xn.InnerText;
                    }
                    else if (String.Compare(xn.Name, "DECOSSTRINGS", true) == 0)
                    {
                        //import dorneno strings
                        ImportDornenoStrings(xn);
                    }
                    else if (String.Compare(xn.Name.ToUpper(), "#TEXT", true) != 0)
                    {
                        //if there is a lookup, use it to find values, otherwise use node's values
                        if (xn.SelectSingleNode("ITEMLOOKUP") != null)
                        {
                            // The field value is read from another item: SELECT VALUEFIELD FROM
                            // ITEM WHERE an optional IT_PARENT_KEY condition, an optional ITEM_KEY
                            // found through the ITEMQRY import keys and an optional
                            // LOOKUPFIELD=LOOKUPVALUE condition, joined by AND. A missing
                            // VALUEFIELD or LOOKUPVALUE attribute throws and skips only this
                            // field.
                            XmlNode xnLookup = xn.SelectSingleNode("ITEMLOOKUP");
                            //extract All the relevant info
                            try
                            {
                                string sParentLookup = DornenoGlobal.GetAttributeValueFromNode(xnLookup, "PARENTKEY", string.Empty);
                                string sLookupField = DornenoGlobal.GetAttributeValueFromNode(xnLookup, "LOOKUPFIELD", string.Empty);
                                string sValueField = xnLookup.Attributes.GetNamedItem("VALUEFIELD").Value;
                                string sLookupValue = xnLookup.Attributes.GetNamedItem("LOOKUPVALUE").Value;

                                // Column names from these attributes go into the SQL unquoted, so
                                // a VALUEFIELD or LOOKUPFIELD that is not a plain identifier skips
                                // this field.
                                if (!IsSqlName(sValueField) || (sLookupField != null && sLookupField.Length > 0 && !IsSqlName(sLookupField)))
                                    continue;

                                XmlNode xnSubquery = xnLookup.SelectSingleNode("ITEMQRY");

                                //build query
                                string sLookup = string.Empty;
                                string sSubquery = string.Empty;
                                sLookup = "SELECT " + sValueField + " FROM ITEM WHERE ";

                                if (sParentLookup != null && sParentLookup.Length > 0)
                                {
                                    sLookup = sLookup + " " + GetItParentKeySql(sParentLookup) + " AND ";
                                }

                                if (xnSubquery != null)
                                {
                                    // ITEMQRY holds KEYn children resolved through the import key,
                                    // not a FindKey-style query.
                                    sSubquery = FindKeyFromImportKey(xnSubquery);
                                    if (sSubquery != null && sSubquery.Length > 0)
                                    {
                                        sLookup = sLookup + " ITEM_KEY =" + Conn.SqlEncode(sSubquery) + " AND ";
                                    }
                                }

                                if (sLookupField != null && sLookupField.Length > 0)
                                {
                                    sLookup = sLookup + sLookupField + "=" + m_Item.Application.DataConn.SqlEncode(sLookupValue);
                                }

                                // Removes the trailing "AND " left by the last optional part, so
                                // "... ITEM_KEY =<encoded key> AND " becomes "... ITEM_KEY
                                // =<encoded key> ".
                                if (sLookup.EndsWith(" AND "))
                                {
                                    sLookup = sLookup.Substring(0, sLookup.Length - 4);
                                }

                                // ITEM_IDX7 is hinted only when the query filters on
                                // IT_PARENT_KEY.
                                if (sLookup.IndexOf("IT_PARENT_KEY") > 0)
                                {
                                    sLookup = m_Item.Application.DataConn.AddIndexHint(sLookup, "ITEM_IDX7");
                                }

                                if (m_Item != null && m_Item.Application.Config.IsProfiling)
                                    System.Diagnostics.Trace.WriteLine("Lookup SQL is " + sLookup);
                                //execute the query
                                switch (
                                    App.ItemFieldType(xn.Name.ToUpper()))
                                {
                                    case App.FieldType.ftString:
                                    case App.FieldType.ftBoolean:
                                        // The type of the result follows the element name, not
                                        // VALUEFIELD; for string and boolean columns the first
                                        // value is fetched as trimmed text.
                                        sLookup = DornenoGlobal.ConvertNullAndTrim(m_Item.Application.DataConn.SqlFirstString(sLookup));
                                        if (string.Compare(sItemType, "WORKFLOWLINKINSTANCE") == 0
                                            || string.Compare(sItemType, "ACTIVITY") == 0)
                                        {
                                            string parentItemSequence = string.Empty;
                                            // For workflow link instances and activities, a
                                            // looked-up IT_SEQUENCE is prefixed with a text:
                                            // QueryField is asked for IT_PARENT_KEY of the ITEMQRY
                                            // item and then for TEXT1 of that result, and a
                                            // non-empty result is joined with a hyphen, so "WF7"
                                            // and "3" give "WF7-3".
                                            if (string.Compare(sValueField, "IT_SEQUENCE") == 0)
                                            {
                                                parentItemSequence = m_Item.Application.Item.QueryField("IT_PARENT_KEY", sSubquery);
                                                if (parentItemSequence != null && parentItemSequence.Length > 0)
                                                {
                                                    parentItemSequence = m_Item.Application.Item.QueryField("TEXT1", parentItemSequence);
                                                    sLookup = parentItemSequence + "-" + sLookup;
                                                }
                                            }
                                        }
                                        alFields.Add(new Field(xn.Name.ToUpper(), sLookup));
                                        break;
                                    // Date and number lookups use the typed first-value helpers; a
                                    // number is stored through the double-valued Field.
                                    case App.FieldType.ftDate:
                                        alFields.Add(new Field(xn.Name.ToUpper(), m_Item.Application.DataConn.SqlFirstDate(sLookup)));
                                        break;
                                    case App.FieldType.ftLongInteger:
                                        alFields.Add(new Field(xn.Name.ToUpper(), (double)m_Item.Application.DataConn.SqlFirstNum(sLookup)));
                                        break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failure in the lookup skips this field, and the scan
                                // continues with the next child.
                                Trace.WriteLine(ex);
                            }
                        }
                        else if (String.Compare(xn.Name.ToUpper(), "ITEMPROFILENAME", true) == 0 && String.Compare(sItemType, "CONTAINER") == 0)
                        {
                            //4.2 item with a profile name, instead of profile key
                            alFields.Add(new Field("ITEMPROFILE_KEY2", FindItemProfileKeyByName(xn.InnerText)));
                        }
                        else if (String.Compare(xn.Name.ToUpper(), "LOOKUP", true) == 0)
                        {
                            // A LOOKUP child is kept as a FindKey query that identifies the
                            // existing item in place of the import key. Just above, an
                            // ITEMPROFILENAME on a CONTAINER is turned into its profile key
                            // through FindItemProfileKeyByName and stored under ITEMPROFILE_KEY2.
                            xnItemProfile = xn;
                        }
                        else if (String.Compare(xn.Name.ToUpper(), "MEMOXML", true) == 0)
                        {
                            // MEMOXML is imported only with an XSD attribute, which becomes the
                            // item's schema. Its data is either the whole import file transformed
                            // by the XSLTRANSFORM stylesheet or, without one, the element's inner
                            // XML.
                            XmlNode xnSchemaNode = xn.Attributes.GetNamedItem("XSD");
                            if (xnSchemaNode != null)
                            {
                                sMemoXmlSchema = xnSchemaNode.Value;
                                XmlNode xnTransformNode = xn.SelectSingleNode("XSLTRANSFORM");
                                if (xnTransformNode != null)
                                {
                                    XmlNode xnXslNode = xnTransformNode.Attributes.GetNamedItem("XSL");
                                    if (xnXslNode != null)
                                    {
                                        // Make sure both possible streams are closed before we continue
                                        using (Stream sourceStream = DornenoGlobal.FileSystem.File.OpenRead(this.m_sImportFile))
                                        {
                                            // The transform input is m_sImportFile, not the
                                            // MEMOXML element, so the stylesheet sees the complete
                                            // document.
                                            using (Stream xslStream = DornenoGlobal.FileSystem.File.OpenRead(xnXslNode.Value))
                                            {
                                                sMemoXmlData = new StreamReader(DornenoGlobal.XslTransformStreams(sourceStream, xslStream)).ReadToEnd();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Should be pure XML here
                                    sMemoXmlData = xn.InnerXml;
                                }
                            }
                            else
                            {
                                // Without XSD the memo XML is skipped and the item keeps its
                                // current XML data.
                                Trace.WriteLine("MEMOXML node is missing XSD attribute. Not importing");
                            }
                        }
                        else
                        {
                            switch (
                                App.ItemFieldType(xn.Name.ToUpper()))
                            {
                                case App.FieldType.ftString:
                                    // SUBJECT2 of a BLOB names the file to store. It can come from
                                    // an XSLTRANSFORM (the import file transformed into a new
                                    // file), from a BASE64FILE (decoded into a temp file) or from
                                    // plain text; TARGETFILENAME, when present, supplies the name
                                    // to store it under.
                                    if (string.Compare(xn.Name, "SUBJECT2", true) == 0 && string.Compare(sItemType, "BLOB", true) == 0)
                                    {
                                        var targetFileNameAttribute = xn.Attributes.GetNamedItem("TARGETFILENAME");
                                        // Reset for every BLOB SUBJECT2, so a target name does not
                                        // carry over from an earlier element.
                                        sMemoFieldName = string.Empty;

                                        if (targetFileNameAttribute != null && targetFileNameAttribute.Value.Length > 0)
                                        {
                                            sMemoFieldName = targetFileNameAttribute.Value;
                                        }

                                        // The value should be an url to a xsl file that will be used for transformation
                                        XmlNode xnTransformNode = xn.SelectSingleNode("XSLTRANSFORM");
                                        if (xnTransformNode != null)
                                        {
                                            // An XSLTRANSFORM without an XSL or EXTENSION
                                            // attribute skips the whole element through continue.
                                            XmlNode xnXslNode = xnTransformNode.Attributes.GetNamedItem("XSL");

                                            // Make sure we got a name of a XSL..
                                            if (xnXslNode == null)
                                                continue;

                                            string sXslFile = xnXslNode.Value;

                                            XmlNode extensionNode = xnTransformNode.Attributes.GetNamedItem("EXTENSION");

                                            // Make sure we got the file extensions..
                                            if (extensionNode == null)
                                                continue;

                                            // The whole import file, not this element, is the
                                            // transform input; the returned path names the result
                                            // file.
                                            string sTransedResult = DornenoGlobal.XslTransformFiles(this.m_sImportFile, sXslFile);

                                            // The .tmp of the result is replaced by EXTENSION,
                                            // which must include its dot: "abc.tmp" with ".pdf"
                                            // becomes "abc.pdf", while "pdf" would give "abcpdf".
                                            // Every occurrence of ".tmp" in the path is replaced.
                                            string sRealFilename = sTransedResult.Replace(".tmp", extensionNode.Value);

                                            // A leftover file with the target name is removed
                                            // first because File.Move fails when the destination
                                            // exists.
                                            if (DornenoGlobal.FileSystem.File.Exists(sRealFilename))
                                                DornenoGlobal.FileSystem.File.Delete(sRealFilename);

                                            DornenoGlobal.FileSystem.File.Move(sTransedResult, sRealFilename);

                                            alFields.Add(new Field(xn.Name.ToUpper(), sRealFilename));

                                            continue;
                                        }

                                        // This is used to point to a base64 encoded string which when decoded
                                        // results in a actual file that we need to import/store...
                                        XmlNode xnBase64FileNode = xn.SelectSingleNode("BASE64FILE");
                                        if (xnBase64FileNode != null)
                                        {
                                            XmlNode extensionNode = xnBase64FileNode.Attributes.GetNamedItem("EXTENSION");
                                            // Make sure we got the file extensions..
                                            if (extensionNode == null)
                                                continue;


                                            // GetTempFileName creates an empty .tmp file; it is
                                            // deleted at once and only its name is reused with the
                                            // new extension, so no empty file stays behind.
                                            string sTempFile = DornenoGlobal.FileSystem.Path.GetTempFileName();

                                            DornenoGlobal.FileSystem.File.Delete(sTempFile);

                                            // Same .tmp-to-EXTENSION renaming as for the
                                            // stylesheet output, so EXTENSION must include the dot
                                            // here too.
                                            string sRealFilename = sTempFile.Replace(".tmp", extensionNode.Value);



                                            // Malformed base64 throws, which abandons the whole
                                            // node through the outer catch.
                                            byte[] decodedContent = System.Convert.FromBase64String(xnBase64FileNode.InnerText.Trim());

                                            DornenoGlobal.FileSystem.File.WriteAllBytes(sRealFilename, decodedContent);

                                            alFields.Add(new Field(xn.Name.ToUpper(), sRealFilename));

                                            continue;
                                        }


                                        // Otherwise the text itself is the file path; an empty
                                        // element stores an empty value only with EMPTY="1" and is
                                        // ignored without it.
                                        if (xn.InnerText.Length != 0)
                                        {
                                            alFields.Add(new Field(xn.Name.ToUpper(), xn.InnerText));
                                            continue;
                                        }

                                        if (xn.Attributes["EMPTY"] != null && 0 == string.Compare("1", xn.Attributes["EMPTY"].Value))
                                            alFields.Add(new Field(xn.Name.ToUpper(), string.Empty));

                                        continue;
                                    }
                                    else
                                    {
                                        // Ordinary text fields: non-empty text is taken as is, and
                                        // empty text clears the field only with EMPTY="1";
                                        // otherwise the field is left unchanged.
                                        if (xn.InnerText.Length != 0)
                                        {
                                            alFields.Add(new Field(xn.Name.ToUpper(), xn.InnerText));
                                            continue;
                                        }

                                        if (xn.Attributes["EMPTY"] != null && 0 == string.Compare("1", xn.Attributes["EMPTY"].Value))
                                            alFields.Add(new Field(xn.Name.ToUpper(), string.Empty));
                                        continue;
                                    }

                                case App.FieldType.ftDate:
                                    // %NOW%, in any case, stamps the current time; EMPTY="1"
                                    // stores MinValue, which is later written as DBNull; anything
                                    // else is parsed after removing CRLF pairs.
                                    if (String.Compare(xn.InnerText.ToUpper().Trim(), "%NOW%", true) == 0)
                                    {
                                        alFields.Add(new Field(xn.Name.ToUpper(), DateTime.Now));
                                    }
                                    else if (xn.Attributes["EMPTY"] != null && 0 == string.Compare("1", xn.Attributes["EMPTY"].Value))
                                    {
                                        alFields.Add(new Field(xn.Name.ToUpper(), DateTime.MinValue));
                                    }
                                    else
                                    {
                                        alFields.Add(new Field(xn.Name.ToUpper(), DornenoDate.StringToDate(xn.InnerText.Trim().Replace("\r\n", ""))));
                                    }
                                    break;

                                case App.FieldType.ftLongInteger:
                                    // Text that ConvertStrToNum cannot parse leaves the field
                                    // unchanged unless EMPTY="1", which stores 0.
                                    double dCheckLong = 0;
                                    bool bValidLong = false;
                                    try
                                    {
                                        dCheckLong = DornenoGlobal.ConvertStrToNum(xn.InnerText);
                                        bValidLong = true;
                                    }
                                    catch
                                    {
                                    }
                                    if (bValidLong)
                                    {
                                        alFields.Add(new Field(xn.Name.ToUpper(), dCheckLong));
                                    }
                                    else if (xn.Attributes["EMPTY"] != null && 0 == string.Compare("1", xn.Attributes["EMPTY"].Value))
                                        alFields.Add(new Field(xn.Name.ToUpper(), 0d));
                                    break;

                                case App.FieldType.ftBoolean:
                                    bool bCheckBoolean = false;
                                    //Do a check whether the value to be imported is one of the true values:
                                    string sVal = xn.InnerText.ToUpper();
                                    // True only for TRUE, 1, Y or J in any case, matched as whole
                                    // tokens between pipes; everything else, including empty text
                                    // or "YES", is false.
                                    if ("|TRUE|1|Y|J|".IndexOf("|" + sVal + "|") != -1)//it's true
                                    {
                                        bCheckBoolean = true;
                                    }
                                    else//it's false
                                    {
                                        bCheckBoolean = false;
                                    }
                                    alFields.Add(new Field(xn.Name.ToUpper(), bCheckBoolean));
                                    break;
                            }
                        }
                    }
                }

                //Change for 5.3 changes to BLOBs - it's possible that we don't have a sParentKey anymore, make a new workflow item to attach this to...
                bool bManualWf = false;
                // A workflow link instance whose parent's type occurs in DOCUMENT|ADDRESS|FOLDER
                // gets AddManualWorkflow called on that parent, and the returned item's key
                // becomes its parent. bManualWf then makes the creation step take a manual
                // activity instead of calling CreateItem.
                if (sParentKey.Length > 0 && string.Compare(sItemType, "WORKFLOWLINKINSTANCE", true) == 0)
                {
                    string sParentType = this.m_Item.Application.Item.GetItemType(sParentKey);
                    if ("DOCUMENT|ADDRESS|FOLDER".IndexOf(sParentType) > -1)
                    {
                        IGaltaNiaWorkFlow itWF = (IGaltaNiaWorkFlow)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("WORKFLOW");
                        ((IGaltaNia)itWF).Application = this.m_Item.Application;
                        sParentKey = ((IGaltaNia)itWF.AddManualWorkflow(sParentKey, false)).ItemKey;
                        bManualWf = true;
                    }
                }

                //key now holds the import search key.
                if (sImportKey.Length == 0)
                {
                    // Without a KEY element the import key is four CRC32 hashes of KEY1 to KEY4,
                    // 32 hex characters in all.
                    sImportKey = GetImportRecordKey(saKey);
                }

                // A LOOKUP query takes precedence. Otherwise the import key is used, and a key
                // made only of zeros counts as absent, so no search is done.
                if (xnItemProfile == null)
                {
                    //check if the record was already inserted - for 4.3+ we use the parentkey and the ITEM_KEY - if we can't print the parentkey, use itemprofile_key2 (4.2)
                    if (sImportKey.Replace("0", "").Length > 0)
                    {
                        // With UNLINKPARENT the item is searched under any parent, since it is
                        // about to be relinked and may sit elsewhere; otherwise only under
                        // sParentKey.
                        if (bUnlinkParent)
                        {
                            r_Key = FindImportedItem("", sImportKey, sItemType);
                        }
                        else
                        {
                            r_Key = FindImportedItem(sParentKey, sImportKey, sItemType);
                        }
                    }
                }
                else
                {
                    r_Key = FindKey(xnItemProfile);
                    xnItemProfile = null;
                }

                // If nothing matched, the PARENT_LOOKUP parents are searched with the same import
                // key.
                if (r_Key.Length == 0 && sUnlinkSearchKey.Length > 0)
                {
                    r_Key = FindImportedItem(sUnlinkSearchKey, sImportKey, sItemType);
                }

                // UPDATEONLY with no existing match imports nothing, not even the nested ITEMS and
                // ITEMREL children.
                if (bUpdateOnly && string.IsNullOrEmpty(r_Key))
                    return 0;

                // DELETE on the ITEM element, exact "1", deletes the matched item or, failing a
                // match, the item named by ITEM_KEY.
                XmlNode xnDelete = xnNode.Attributes.GetNamedItem("DELETE");
                if (xnDelete != null)
                {
                    bDelete = 0 == String.Compare(xnDelete.Value, "1");
                }

                // A blank item of the type carries the application; for a new item it is replaced
                // by the result of CreateItem.
                itChild = GaltaNia.GaltaNia.GetItemFromType(sItemType);
                itChild.Application = this.m_Item.Application;
                if (r_Key.Length > 0)
                {
                    itChild.ItemKey = r_Key;

                    // When PARENT_LOOKUP children were given and an existing item was found, it is
                    // moved under sParentKey.
                    if (sUnlinkSearchKey.Length > 0)
                    {
                        // Move item.
                        bool bResult = true;
                        itChild.MoveItem(sParentKey, ref bResult);
                    }

                    // Deleting an existing item writes no fields, skips all nested processing and
                    // counts one.
                    if (bDelete)
                    {
                        Trace.WriteLine("Deleting item");
                        itChild.DeleteItem();
                        iResult++;
                    }
                    else
                    {
                        m_sLastItemKey = itChild.ItemKey;
                        // Unlink parent relations.
                        if (bUnlinkParent && sUnlinkRelType != null && sUnlinkRelType.Length > 0)
                        {
                            // GetRelItemKeys is asked for keys by the new parent's item type and
                            // UNLINKRELTYPE; each key returned is unlinked with that type, and
                            // then one link of that type to sParentKey is made.
                            string sParentType = this.m_Item.Application.Item.GetItemType(sParentKey);
                            string[] sRelItemKeys = itChild.GetRelItemKeys(sParentType, sUnlinkRelType, false);
                            if (sRelItemKeys != null && sRelItemKeys.Length > 0)
                            {
                                for (int i = 0; i < sRelItemKeys.Length; i++)
                                {
                                    if (sRelItemKeys[i] != null && sRelItemKeys[i].Length > 0)
                                        itChild.UnlinkItemByKey(sRelItemKeys[i], sUnlinkRelType, true);
                                }
                            }

                            itChild.LinkItemByKey(sParentKey, sUnlinkRelType, true);
                        }

                        // Only existing items are unarchived; new items keep whatever the imported
                        // fields set.
                        if (m_bUnarchiveRecords && itChild.Application.Item.IsItemField("ARCHIVED"))
                        {
                            alFields.Add(new Field("ARCHIVED", "N"));
                        }

                        // bIsBlob marks an existing BLOB, whose SUBJECT2 file later replaces the
                        // content through Update; a new BLOB stores its file through StoreFile.
                        if (String.Compare(sItemType, "BLOB") == 0)
                        {
                            bIsBlob = true;
                        }
                    }
                }
                else
                {
                    // CONTAINER items keep the import key in ITEMPROFILE_KEY and other items in
                    // ITEMPROFILE_KEY2, the same columns FindImportedItem searches.
                    if (String.Compare(sItemType, "CONTAINER") == 0)
                    {
                        sItItemProfile2 = "ITEMPROFILE_KEY";
                    }
                    else
                    {
                        sItItemProfile2 = "ITEMPROFILE_KEY2";
                    }

                    // Without a match, DELETE acts only when ITEM_KEY names the item; otherwise
                    // nothing is done and 0 is returned.
                    if (bDelete)
                    {
                        if (sItemKey.Length > 0)
                        {
                            Trace.WriteLine("Deleting item");
                            itChild.ItemKey = sItemKey;
                            itChild.DeleteItem();
                            iResult++;
                        }
                    }
                    else
                    {
                        if (!bManualWf)
                        {
                            // New items are created under sParentKey with the given ITEM_KEY or,
                            // when none was given, a generated one.
                            if (sItemKey.Length > 0)
                            {
                                itChild = m_Item.Application.Item.CreateItem(sParentKey, sItemType, sItemKey);
                            }
                            else
                            {
                                // After a failed query in FindKey no item is created without an
                                // explicit key, and itChild stays the blank object.
                                if (!bIsExceptionOccured)
                                    itChild = m_Item.Application.Item.CreateItem(sParentKey, sItemType);
                            }

                            m_sLastItemKey = itChild.ItemKey;

                            // Stamping the import key is what lets a later import of the same
                            // record find and update this item.
                            if (sImportKey.Replace("0", "").Length > 0)
                            {
                                itChild.ItemDataRow[sItItemProfile2] = sImportKey;
                            }
                        }
                        else
                        {
                            // In the manual workflow case AddManualActivity on the workflow
                            // instance supplies the item, and no import key is stamped.
                            itChild = new Dorneno.GaltaNias.OGaltaNiaWFInstance(sParentKey, this.m_Item.Application).AddManualActivity();
                        }
                    }
                }
                // Everything below applies to updated and created items; both delete paths end
                // here.
                if (!bDelete)
                {
                    // Applied to updates of existing items as well, so a re-import also overwrites
                    // the recorded creator.
                    if (m_sImportCreatedBy.Length > 0)
                        itChild.ItemDataRow["ITEM_CREATED_BY"] = m_sImportCreatedBy;

                    //Added for 4.3
                    if (sMemoXmlData.Length > 0)
                    {
                        // Memo XML and its schema are set together, before the field loop.
                        itChild.XmlData = sMemoXmlData;
                        itChild.XsdSchema = sMemoXmlSchema;
                    }
                    //EndAdded for 4.3

                    foreach (Field df in alFields)
                    {
                        //translate the fields to update and the values...
                        df.FieldName = GetFieldName(df.FieldName);
                        // MEMO goes to the item's Memo property rather than to a column.
                        if (String.Compare(df.FieldName, "MEMO") == 0)
                        {
                            itChild.Memo = df.StringValue;
                        }
                        else if (String.Compare(df.FieldName, "SUBJECT2") == 0 && string.Compare(sItemType, "BLOB") == 0)  //file blob
                        {
                            string sImportFile = df.StringValue;
                            // %XMLPATH% becomes the import file's directory and %XMLNAME% its name
                            // without extension: for an import file D:\in\batch.xml, the value
                            // %XMLPATH%\%XMLNAME%.pdf becomes D:\in\batch.pdf. An import file name
                            // without a dot throws in Substring and abandons the node.
                            if (this.m_sImportFile.Length > 0)
                            {
                                //Added For 4.3 - allow for %XMLPATH% and %XMLNAME% replacement
                                sImportFile = sImportFile.Replace("%XMLPATH%", DornenoGlobal.FileSystem.Path.GetDirectoryName(this.m_sImportFile));
                                string sXmlName = DornenoGlobal.FileSystem.Path.GetFileName(this.m_sImportFile);
                                sXmlName = sXmlName.Substring(0, sXmlName.LastIndexOf("."));
                                sImportFile = sImportFile.Replace("%XMLNAME%", sXmlName);
                            }
                            //EndAdded 4.3

                            sImportFile = sImportFile.Trim();
                            System.Diagnostics.Trace.WriteLine("Storing file " + sImportFile);
                            // The item is reopened as a BLOB through the resolver delegate, using
                            // the key that the created or matched item now has.
                            IGaltaNiaBlob itThrowAway = (CreateIGaltaNiaFromKey(itChild.ItemKey, itChild.Application, "BLOB")) as IGaltaNiaBlob;
                            string sFilePath = DornenoGlobal.FileSystem.Path.GetDirectoryName(sImportFile);
                            // The part after the last backslash is used as a Directory.GetFiles
                            // search pattern, so a value like C:\scan\*.pdf matches several files;
                            // only the first match is stored, but every match is deleted when
                            // bDeleteFiles is set.
                            string sFileName = sImportFile.Substring(sImportFile.LastIndexOf("\\") + 1); 

                            string [] saFiles = DornenoGlobal.FileSystem.Directory.GetFiles(sFilePath, sFileName);
                            if (saFiles.Length == 0)
                            {
                                Trace.WriteLine("File not found: " + DornenoGlobal.AssemblePath(sFilePath, sFileName));
                            }
                            else
                            {
                                if (bLinkFilesAsScan)
                                {
                                    // For an absolute directory GetFiles returns rooted paths, and
                                    // Path.Combine returns its second argument when that is
                                    // rooted, so the combined path is the matched file itself.
                                    // StoreScan returns the stored pages; null means failure,
                                    // which is traced and also written to the event log, whose own
                                    // failure is only traced.
                                    string[] saResult = itThrowAway.StoreScan(DornenoGlobal.FileSystem.Path.Combine(sFilePath, saFiles[0]));
                                    if (saResult == null)
                                    {
                                        Trace.WriteLine(String.Format(@"Failed to store file '{0}' as scan in JOIN", saFiles[0]), @"ERROR");
                                        try
                                        {
                                            DornenoGlobal.WriteEventLog(@"XMLImport", String.Format(@"Failed to store file '{0}' as scan in JOIN", saFiles[0]), EventLogEntryType.Error, 1205);
                                        }
                                        catch (Exception ex)
                                        {
                                            Trace.WriteLine(String.Format(@"Additional error when writing to the event log: {0}", ex.Message));
                                        }
                                    }
                                    else
                                        Trace.WriteLine(String.Format(@"Successfully Linked {0} pages from file {1}", saResult.Length, saFiles[0]), @"INFO");
                                }
                                else if (bIsBlob)
                                {
                                    // An existing BLOB gets its content replaced by the file.
                                    itThrowAway.Update(saFiles[0], true);
                                }
                                else
                                {
                                    // A new BLOB stores the file under sParentKey, named after
                                    // TARGETFILENAME when given, otherwise after the matched path.
                                    if (sMemoFieldName != null && sMemoFieldName.Length > 0)
                                    {
                                        itThrowAway.StoreFile(sParentKey, DornenoGlobal.FileSystem.Path.Combine(sFilePath, saFiles[0]), sMemoFieldName);
                                    }
                                    else
                                    {
                                        itThrowAway.StoreFile(sParentKey, DornenoGlobal.FileSystem.Path.Combine(sFilePath, saFiles[0]), saFiles[0]);
                                    }
                                }

                                // Source files are removed only after storing, and a file that
                                // cannot be deleted is silently kept.
                                if (bDeleteFiles)
                                {
                                    for (int i = 0; i < saFiles.Length; i++)
                                    {
                                        try
                                        {
                                            DornenoGlobal.FileSystem.File.Delete(DornenoGlobal.FileSystem.Path.Combine(sFilePath, saFiles[i]));
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        else if (itChild.ItemDataRow != null && itChild.ItemDataRow.Table.Columns.Contains(df.FieldName))
                        {
                            // Other fields are written only when the item row has a column of that
                            // name, and other names are dropped without notice. Which value member
                            // is read depends on the column type.
                            switch (
                                App.ItemFieldType(df.FieldName))
                            {
                                case App.FieldType.ftString:
                                    itChild.ItemDataRow[df.FieldName] = df.StringValue;
                                    break;
                                case App.FieldType.ftDate:
                                    // DateTime.MinValue, from EMPTY="1" or from a Field built for
                                    // another type, clears the column to DBNull.
                                    if (df.DateValue != DateTime.MinValue)
                                    {
                                        itChild.ItemDataRow[df.FieldName] = df.DateValue;
                                    }
                                    else if (df.DateValue == DateTime.MinValue)
                                    {
                                        itChild.ItemDataRow[df.FieldName] = DBNull.Value;
                                    }
                                    break;
                                case App.FieldType.ftLongInteger:
                                    itChild.ItemDataRow[df.FieldName] = df.NumberValue;
                                    break;
                                // Booleans are stored as text: PROCESSED as "Y" when the default
                                // language is EN and "J" otherwise, with "N" for false; every
                                // other boolean column as "1" or "0".
                                case App.FieldType.ftBoolean:
                                    //Added to support Dutch/English globalization..:
                                    if (df.BooleanValue)
                                    {
                                        if (String.Compare(df.FieldName.ToUpper(), "PROCESSED") == 0)
                                        {
                                            if (String.Compare(itChild.Application.Config.DefaultLanguage, "EN") == 0)
                                                itChild.ItemDataRow[df.FieldName] = "Y";
                                            else
                                                itChild.ItemDataRow[df.FieldName] = "J";
                                        }
                                        else
                                        {
                                            itChild.ItemDataRow[df.FieldName] = "1";
                                        }
                                    }
                                    else
                                    {
                                        if (String.Compare(df.FieldName.ToUpper(), "PROCESSED") == 0)
                                        {
                                            itChild.ItemDataRow[df.FieldName] = "N";
                                        }
                                        else
                                        {
                                            itChild.ItemDataRow[df.FieldName] = "0";
                                        }
                                    }
                                    break;
                            }
                        }
                    }

                    // Fills empty lower levels of multi-level table fields from the table's values
                    // once the imported level values are in the row.
                    FillMultiLevelTableValues(ref itChild);

                    // sLinkTo is the item owning the ITEMS block this node came from;
                    // LINKASPARENT="0" reverses the direction so this item becomes the parent.
                    // Link fields are copied from sLinkTo in both cases.
                    if (sLinkTo.Length > 0)
                    {
                        bool bParentLink = true;
                        XmlNode xnLinkAsParent = xnNode.Attributes.GetNamedItem("LINKASPARENT");
                        if (xnLinkAsParent != null && (0 == String.Compare(xnLinkAsParent.Value, "0", true)))
                        {
                            bParentLink = false;
                        }

                        if (bParentLink)
                        {
                            // Link item as child of sLinkTo.
                            LinkOrRelink(sLinkTo, itChild.ItemKey, sLinkToRelType, string.Empty, itChild.ItemType, false, -1, false, string.Empty, null);
                        }
                        else
                        {
                            // Link item as parent of sLinkTo.
                            LinkOrRelink(itChild.ItemKey, sLinkTo, sLinkToRelType, itChild.ItemType, string.Empty, false, -1, false, string.Empty, null);
                        }

                        // Copy linkfields.
                        itChild.CopyLinkFields(sLinkTo);
                    }

                    // Only new items inherit link fields from their parent, so an update keeps its
                    // own values in those fields.
                    if (r_Key.Length == 0)
                    {
                        itChild.CopyLinkFields(sParentKey);
                    }

                    itChild.DisableMathMacros = this.DisableMathMacros;

                    iResult++;

                    bool bInnerScan = false;
                    bool bInnerDelete = false;

                    // Non-primary ITEMREL children are linked before Commit, so link fields they
                    // copy into itChild are saved with it; primary ones follow after the nested
                    // ITEMS.
                    iResult += ImportRelations(itChild, String.Empty, alSubItems, ImportRelationType.NonPrimary);

                    itChild.Commit();

                    // Nested ITEMS blocks are imported after this item is committed, so its key
                    // exists for their parent and link lookups. A failure in one block is traced
                    // and does not stop the others.
                    foreach (XmlNode xnSub in alSubItems)
                    {
                        try
                        {
                            if (String.Compare(xnSub.Name.ToUpper(), "ITEMS", true) == 0)
                            {
                                //get some default values
                                string sParentSubKey = string.Empty;
                                string sChildSubKey = string.Empty;
                                string sSubRelType = string.Empty;
                                // TYPE is required; a missing attribute throws and only this block
                                // is skipped.
                                string sSubType = xnSub.Attributes["TYPE"].Value;
                                XmlNode xnSubParentQuery = xnSub.SelectSingleNode("PARENTQRY");
                                // When the block names its own parent through PARENTKEY or
                                // PARENTQRY, its items are created there and linked to this item
                                // with RELTYPE or the type GetRelType derives; otherwise they are
                                // created under this item and not linked separately.
                                if (xnSub.Attributes["PARENTKEY"] != null || xnSubParentQuery != null)
                                {
                                    //Load parent key
                                    if (xnSubParentQuery != null)
                                    {
                                        sParentSubKey = FindKey(xnSubParentQuery);
                                    }
                                    else
                                    {
                                        sParentSubKey = xnSub.Attributes["PARENTKEY"].Value;
                                        // For 8.5+, custom folder sub items should end up in '06-Xml Import'
                                        if (xnSub.Attributes["SUBTYPE"] != null && string.Compare(itChild.ItemType, "FOLDER", true) == 0)
                                        {
                                            // For a FOLDER, a SUBTYPE attribute sends the
                                            // sub-items into the exclusive document book of that
                                            // name under the folder's parent when one exists,
                                            // replacing PARENTKEY.
                                            string sFolderBookKey =  FindExclusiveDocumentBookByName(itChild.ParentItem, xnSub.Attributes["SUBTYPE"].Value);
                                            if (sFolderBookKey != null && sFolderBookKey.Length > 0)
                                            {
                                                sParentSubKey = sFolderBookKey;
                                            }
                                        }
                                    }

                                    //Load child key
                                    sChildSubKey = itChild.ItemKey;
                                    //Use part of old code to find relation type
                                    string sNestedRelType = string.Empty;
                                    if (xnSub.Attributes["RELTYPE"] != null)
                                        sNestedRelType = xnSub.Attributes["RELTYPE"].Value;
                                    else
                                        sNestedRelType = itChild.Application.Item.GetRelType(itChild.ItemType, sSubType);

                                    sSubRelType = sNestedRelType;
                                }
                                else
                                {
                                    sParentSubKey = itChild.ItemKey;
                                }

                                // SCAN, UNLINKPARENT, DELETE and UPDATEONLY are re-read for each
                                // block and default to off. UNLINKRELTYPE is only overwritten when
                                // present, so without it the value from the caller or an earlier
                                // block carries over.
                                if (xnSub.Attributes["SCAN"] != null)
                                {
                                    bInnerScan = String.Compare(xnSub.Attributes["SCAN"].Value, "1", true) == 0;
                                }
                                else
                                    bInnerScan = false;

                                if (xnSub.Attributes["UNLINKPARENT"] != null)
                                {
                                    bUnlinkParent = String.Compare(xnSub.Attributes["UNLINKPARENT"].Value, "1", true) == 0;
                                }
                                else
                                    bUnlinkParent = false;

                                if (xnSub.Attributes["UNLINKRELTYPE"] != null)
                                {
                                    sUnlinkRelType = xnSub.Attributes["UNLINKRELTYPE"].Value;
                                }

                                // A block's DELETE is passed in the bDeleteFiles position, so it
                                // controls removal of stored source files for its items.
                                if (xnSub.Attributes["DELETE"] != null)
                                {
                                    bInnerDelete = String.Compare(xnSub.Attributes["DELETE"].Value, "1", true) == 0;
                                }
                                else
                                    bInnerDelete = false;

                                if (xnSub.Attributes["UPDATEONLY"] != null)
                                {
                                    bUpdateOnly = String.Compare(xnSub.Attributes["UPDATEONLY"].Value, "1", true) == 0;
                                }
                                else
                                    bUpdateOnly = false;

                                string sSubKey = string.Empty;
                                //import node(s) 
                                foreach (XmlNode xnItem in xnSub.ChildNodes)
                                {
                                    sSubKey = string.Empty;
                                    XmlNode child2 = xnItem.SelectSingleNode("IT_PARENT_KEY");
                                    if (child2 != null)
                                    {
                                        sSubKey = child2.InnerText;
                                    }

                                    // Each sub-item may override the block parent through
                                    // IT_PARENT_KEY; with neither, the sub-item is skipped.
                                    if (sSubKey.Length == 0)
                                    {
                                        sSubKey = sParentSubKey.TrimEnd();
                                    }

                                    if (sSubKey.Length > 0)
                                        iResult += ImportNode(xnItem, sSubKey, sSubType, sChildSubKey, sSubRelType, bInnerScan, bInnerDelete, bUnlinkParent, sUnlinkRelType, bUpdateOnly);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex);
                        }
                    }

                    // Primary ITEMREL children are linked last, after the item and its nested
                    // items exist.
                    iResult += ImportRelations(itChild, String.Empty, alSubItems, ImportRelationType.Primary);
                }
            }
            catch (Exception ex)
            {
                // Any exception abandons the rest of this node; items already committed, nested
                // ones included, remain, and the count so far is returned.
                Trace.WriteLine("Exception while importing node");
                Trace.WriteLine(ex);
            }
            return iResult;
        }

        /// <summary>
        /// Finds the CONTAINER linked to the folder book through FOLDEXCLDOCBOOK whose TEXT1 equals
        /// the name regardless of case. Results, empty ones included, are cached in the
        /// application's in-memory cache under a key built from both inputs, so a book added later
        /// is not seen while that entry stays cached.
        /// </summary>
        private string FindExclusiveDocumentBookByName(string sFolderBookKey, string sChildBookName)
        {
            string sItemCacheKey = "XmlFoldExclDocKey_" + sFolderBookKey + sChildBookName;
            if (!m_Item.Application.Cache.InMemoryCache.Contains(sItemCacheKey))
            {
                string sKey = string.Empty;

                string sSQL = "SELECT ITEM_KEY FROM ITEMREL R, ITEM I WHERE PARENT_KEY = " + m_Item.Application.DataConn.SqlEncode(sFolderBookKey) +
                    " AND CHILD_TYPE = 'CONTAINER' AND RELTYPE_KEY = 'FOLDEXCLDOCBOOK' AND ITEMREL_DELETED IS NULL AND CHILD_KEY = ITEM_KEY AND " +
                    m_Item.Application.DataConn.UpperWhenNeeded("TEXT1") + " = " + m_Item.Application.DataConn.SqlEncode(sChildBookName.ToUpper());

                sKey = m_Item.Application.DataConn.SqlFirstString(sSQL, Index.ItemRelIdx4, "R");
                m_Item.Application.Cache.InMemoryCache[sItemCacheKey] = sKey;
            }

            return m_Item.Application.Cache.InMemoryCache[sItemCacheKey] as string;
        }

        /// <summary>
        /// Returns the IT_PARENT_KEY condition for a parent: for a hierarchical book an IN list of
        /// all possible sub-book keys plus the parent itself, and a plain equality otherwise. The
        /// condition is cached per parent key in the application's in-memory cache.
        /// </summary>
        private string GetItParentKeySql(string sParentKey)
        {
            string sItemCacheKey = "XmlImportHierarchicalBookKeys_" + sParentKey;
            if (!m_Item.Application.Cache.InMemoryCache.Contains(sItemCacheKey))
            {
                string sSql = string.Empty;
                IGaltaNiaContainer itParent = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, this.m_Item.Application, "CONTAINER") as IGaltaNiaContainer;
                // A key that does not load as a container, or a container that is not
                // hierarchical, gets the plain equality.
                if (itParent != null && itParent.IsHierarchicalBook)
                {
                    string sParentKeys = m_Item.Application.Item.GetPossibleHierachicalBookKeys(sParentKey, string.Empty, string.Empty, "N");
                    DornenoGlobal.AddStringToList(ref sParentKeys, m_Item.Application.DataConn.SqlEncode(sParentKey), ", ");
                    sSql = "IT_PARENT_KEY IN (" + sParentKeys + ")";
                }
                else
                {
                    sSql = "IT_PARENT_KEY=" + m_Item.Application.DataConn.SqlEncode(sParentKey);
                }

                m_Item.Application.Cache.InMemoryCache[sItemCacheKey] = sSql;
            }

            return m_Item.Application.Cache.InMemoryCache[sItemCacheKey] as string;
        }

        /// <summary>
        /// Links the ITEMREL nodes of a list whose PRIMARY_REL matches the requested pass: Primary
        /// handles PRIMARY_REL read as true, NonPrimary the rest, and All both. With an item, its
        /// key fills the missing relation end and it receives copied link fields. Returns the
        /// number of newly linked relations; an error skips only the offending node.
        /// </summary>
        private int ImportRelations(IGaltaNia it, string sItemKey, ArrayList alSubItems, ImportRelationType irtRelationType)
        {
            int iResult = 0;

            if (it != null)
                sItemKey = it.ItemKey;

            foreach (XmlNode xnSub2 in alSubItems)
            {
                try
                {
                    if (String.Compare(xnSub2.Name.ToUpper(), "ITEMREL", true) == 0)
                    {
                        // COPYLINKFIELDS defaults to off.
                        bool bCopyLinkFields = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValueFromNode(xnSub2, "COPYLINKFIELDS", "0"));
                        bool bPrimaryRel = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValueFromNode(xnSub2, "PRIMARY_REL", "0"));

                        if ((bPrimaryRel && ((irtRelationType & ImportRelationType.Primary) == ImportRelationType.Primary)) || ((!bPrimaryRel) && ((irtRelationType & ImportRelationType.NonPrimary) == ImportRelationType.NonPrimary)))
                        {
                            bool bIsLinked;
                            ImportRelationInternal(xnSub2, sItemKey, bCopyLinkFields, it, out bIsLinked);

                            if (bIsLinked)
                            {
                                ++iResult;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
            }

            return iResult;
        }

        /// <summary>
        /// Normalises an import field name: trimmed and upper-cased, SEQUENCE maps to IT_SEQUENCE,
        /// and FUNCTION and DFUNCTION both map to DFUNCTION on the Sql provider and to FUNCTION
        /// elsewhere, so input may use either name.
        /// </summary>
        private string GetFieldName(string sFieldName)
        {
            string sResult = sFieldName.Trim().ToUpper();

            try
            {
                switch (sResult)
                {
                    case "SEQUENCE":
                        sResult = "IT_SEQUENCE";
                        break;
                    case "FUNCTION":
                    case "DFUNCTION":
                        if (m_Item.Application.DataConn.DbType != DbProvider.Sql)
                            sResult = "FUNCTION";
                        else
                            sResult = "DFUNCTION";
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception while changing field name.");
                Trace.WriteLine(ex);
            }

            return sResult;
        }

        /// <summary>
        /// Bit flags, so All (3) passes both checks in ImportRelations.
        /// </summary>
        private enum ImportRelationType
        {
            Primary = 0x01,
            NonPrimary = 0x02,
            All = Primary | NonPrimary
        }

        /// <summary>
        /// For each table key used by the item's form fields, takes the level-1 value from the row
        /// and fills every empty field of levels 2 up to the smaller of the highest level and the
        /// table's sub-level count with TEXTn of the first matching table value. Values found or
        /// already present join the filter for the next level: level 1 "Fruit" and an empty level 2
        /// take TEXT2 of the first value under "Fruit". Errors are traced and leave the row as
        /// filled so far.
        /// </summary>
        private void FillMultiLevelTableValues(ref IGaltaNia it)
        {
            try
            {
                Hashtable htMLTLevelFields = new Hashtable();
                ArrayList alMLTKeys = new ArrayList();
                int iMaxLevel = 0;
                foreach (DornenoField df in it.FormFields)
                {
                    // Only form fields bound to a table with a non-zero level take part; iMaxLevel
                    // is the highest level over all tables.
                    if (DornenoGlobal.ConvertNullAndTrim(df.TableKey).Length > 0 && df.TableLevel != 0)
                    {
                        // Maps "tableKey|level" to the column holding that level, such as "T1|2"
                        // to TEXT4.
                        htMLTLevelFields[df.TableKey + "|" + df.TableLevel.ToString()] = df.Field;
                        if (iMaxLevel < df.TableLevel)
                            iMaxLevel = df.TableLevel;
                        if (!alMLTKeys.Contains(df.TableKey))
                            alMLTKeys.Add(df.TableKey);
                    }
                }
                foreach (string sTableKey in alMLTKeys)
                {
                    Dorneno.GaltaNias.OGaltaNiaTable itMlt = new Dorneno.GaltaNias.OGaltaNiaTable(sTableKey, it.Application);
                    Hashtable htMLTValues = new Hashtable();
                    // Collects only the level-1 value; without it no lower level of that table is
                    // filled.
                    for (int i = 1; i <= 1; i++)
                    {
                        if (DornenoGlobal.ConvertNullAndTrim(it.ItemDataRow[DornenoGlobal.ConvertNullAndTrim(htMLTLevelFields[sTableKey + "|" + i.ToString()])]).Length > 0)
                        {
                            htMLTValues.Add(i, DornenoGlobal.ConvertNullAndTrim(it.ItemDataRow[DornenoGlobal.ConvertNullAndTrim(htMLTLevelFields[sTableKey + "|" + i.ToString()])]));
                        }
                    }
                    if (htMLTValues[1] != null)
                    {
                        // A level without a mapped field is skipped; a lookup that finds nothing
                        // leaves the field empty and keeps it out of the filter for higher levels.
                        for (int i = 2; i <= iMaxLevel && i <= itMlt.SubLevels.Count; i++)
                        { 
                            if (htMLTLevelFields.ContainsKey(sTableKey + "|" + i.ToString()))
                            {
                                if (string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(it.ItemDataRow[DornenoGlobal.ConvertNullAndTrim(htMLTLevelFields[sTableKey + "|" + i.ToString()])])))
                                {
                                    // GetTableValues receives the level, the lower-level values
                                    // found so far and the item's parent; the first row's TEXTn, n
                                    // being the level, becomes the value.
                                    DataSet dsMLTValues = itMlt.GetTableValues(sTableKey, "TABLECON", string.Empty, false, i, htMLTValues, it.ParentItem);
                                    if (dsMLTValues != null && dsMLTValues.Tables.Count > 0 && dsMLTValues.Tables[0].Rows.Count > 0)
                                    {
                                        it.ItemDataRow[DornenoGlobal.ConvertNullAndTrim(htMLTLevelFields[sTableKey + "|" + i.ToString()])] = DornenoGlobal.ConvertNullAndTrim(dsMLTValues.Tables[0].Rows[0]["TEXT" + i.ToString()]);
                                        htMLTValues.Add(i, DornenoGlobal.ConvertNullAndTrim(it.ItemDataRow[DornenoGlobal.ConvertNullAndTrim(htMLTLevelFields[sTableKey + "|" + i.ToString()])]));
                                    }
                                }
                                else
                                {
                                    htMLTValues.Add(i, DornenoGlobal.ConvertNullAndTrim(it.ItemDataRow[DornenoGlobal.ConvertNullAndTrim(htMLTLevelFields[sTableKey + "|" + i.ToString()])]));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Matches the profile name regardless of case: the column goes through UpperWhenNeeded and
        /// the value is upper-cased; the first key found is returned.
        /// </summary>
        private string FindItemProfileKeyByName(string sName)
        {
            //profielnaam werd niet uppercased voordat werd geprobeerd te vergelijken...
            return m_Item.Application.DataConn.SqlFirstString("SELECT ITEMPROFILE_KEY FROM ITEMPROFILE WHERE " + m_Item.Application.DataConn.UpperWhenNeeded("PROFILE_NAME") + "=" + m_Item.Application.DataConn.SqlEncode(sName.ToUpper()));
        }

        public string FindImportedItem(string sParentKey, string sItemProfileKey2)
        {
            return FindImportedItem(sParentKey, sItemProfileKey2, string.Empty);
        }
        /// <summary>
        /// Finds a live item by import key. CONTAINER items are searched on ITEMPROFILE_KEY and
        /// others on ITEMPROFILE_KEY2, optionally restricted to one parent, a list of parents or an
        /// item type. A parent list is the "', '"-joined form built from PARENT_LOOKUP, split and
        /// encoded again here. Returns the first key found.
        /// </summary>
        public string FindImportedItem(string sParentKey, string sItemProfileKey2, string sItemType)
        {
            string sItItemProfile2;
            if (String.Compare(sItemType, "CONTAINER") == 0)
            {
                sItItemProfile2 = "ITEMPROFILE_KEY";
            }
            else
            {
                sItItemProfile2 = "ITEMPROFILE_KEY2";
            }

            string sSQL = "SELECT ITEM_KEY FROM ITEM ";
            string sls_mid = string.Empty;
            // A parent key containing a comma is treated as a list.
            if (sParentKey != null && sParentKey.Length > 0)
            {
                if (sParentKey.IndexOf(',') < 0)
                {
                    sls_mid += "IT_PARENT_KEY=" + m_Item.Application.DataConn.SqlEncode(sParentKey);
                }
                else
                {
                    string sParentKeys = string.Empty;
                    // "A', 'B" splits into A and B, each encoded and joined into IT_PARENT_KEY IN
                    // (<A>, <B>).
                    foreach (string sKey in sParentKey.Split(new string[] { "', '" }, StringSplitOptions.None))
                        DornenoGlobal.AddStringToList(ref sParentKeys, m_Item.Application.DataConn.SqlEncode(sKey), ", ");
                    sls_mid += "IT_PARENT_KEY IN (" + sParentKeys + ") ";
                }
            }
            if (sItemType.Length > 0)
            {
                if (sParentKey != null && sParentKey.Length > 0)
                    sls_mid += " AND";
                sls_mid = sls_mid + " ITEMTYPE_KEY=" + Conn.SqlEncode(sItemType);
            }

            // The index hint follows the leading condition: ITEM_IDX7 or ITEM_IDX4 for CONTAINER
            // searches with or without a parent, ITEM_IDX3 when the search starts from
            // ITEMPROFILE_KEY2.
            if (String.Compare(sItItemProfile2, "ITEMPROFILE_KEY") == 0)
            {
                sSQL = sSQL + "WHERE " + sls_mid + " AND " + sItItemProfile2 + "=" + m_Item.Application.DataConn.SqlEncode(sItemProfileKey2);

                if (sParentKey != null && sParentKey.Length > 0)
                {
                    sSQL = m_Item.Application.DataConn.AddIndexHint(sSQL, "ITEM_IDX7");
                }
                else
                {
                    sSQL = m_Item.Application.DataConn.AddIndexHint(sSQL, "ITEM_IDX4");
                }
            }
            else
            {
                sSQL = sSQL + "WHERE " + sItItemProfile2 + "=" + m_Item.Application.DataConn.SqlEncode(sItemProfileKey2) + " AND " + sls_mid;
                sSQL = m_Item.Application.DataConn.AddIndexHint(sSQL, "ITEM_IDX3");
            }
            // Soft-deleted items are excluded.
            sSQL += " AND ITEM_DELETED IS NULL";
            return m_Item.Application.DataConn.SqlFirstString(sSQL);
        }

        /// <summary>
        /// Builds the 32-character import key from slots 1 to 4: each value is trimmed, hashed with
        /// DornenoCrc32 and written as 8 upper-case hex digits; slot 0 is ignored. The same key is
        /// stamped on items at creation and recomputed for lookups, so both sides must fill the
        /// same slots.
        /// </summary>
        public string GetImportRecordKey(string[] sKey)
        {
            //alleen maar geld tot 32 char. dan idx errors

            //use key1..4

            int iKeys;
            if (sKey.Length < 5)
            {
                iKeys = sKey.Length;
            }
            else
            {
                iKeys = 5;
            }
            string sResult = string.Empty;

            for (int i = 1; i < 5; i++)
            {
                int l;

                if (i > iKeys)
                {
                    l = DornenoGlobal.DornenoCrc32("");
                }
                else
                {
                    l = DornenoGlobal.DornenoCrc32(DornenoGlobal.ConvertNullAndTrim(sKey[i]));
                }

                // A negative hash is formatted as its 32-bit two's complement, so it also fits in
                // 8 digits.
                string sCrc32 = l.ToString("X");
                //now add 0 to the left
                sCrc32 = "00000000" + sCrc32; //max 32 bit => 4294967295 => hex FFFFFFFF 8 chars. tot 32 characters in 4 hashes
                // Left-padding and then taking the last 8 characters gives a fixed width: 1A2B
                // becomes 00001A2B.
                sCrc32 = sCrc32.Substring(sCrc32.Length - 8);//last 8 chars
                sResult += sCrc32;
            }

            return sResult;
        }

        public bool Validate(XmlDocument xdDoc)
        {
            return true; //basic checking useless
        }

        /// <summary>
        /// Returns a DTD text for the basic ITEMS/ITEM layout and the TYPE values it lists.
        /// </summary>
        public string GetImportDTD()
        {
            return "<!ELEMENT ITEMS (ITEM*)>\r\n" +
                "<!ELEMENT ITEM (ITEMS*,MARK?,SUBJECT1?,SUBJECT2?,DOCUMENT_DATE?,RECEIVED_DATE?,PROCESSED?,COMPANY?,MAILADDRESS?,ZIPCODE?,CITY?,COUNTRY?,PHONE1?,PHONE2?,PHONE3?,FAX1?,FAX2?,URL?,SALUTATION?,INITIALS?,SURNAME?,FIRSTNAME?,PREFIX?,TITLE?,FUNCTION?,DEPARTMENT?,SEX?,EMAIL1?,EMAIL2?,EMAIL3?,TEXT1?,TEXT2?,TEXT3?,TEXT4?,TEXT5?,TEXT6?,TEXT7?,TEXT8?,TEXT9?,DATE1?,DATE2?,DATE3?,DATE4?,DATE5?,DATE6?,DATE7?,DATE8?,NUM1?,NUM2?,NUM3?,NUM4?,NUM5?,NUM6?,BOL1?,BOL2?,BOL3?,BOL4?,BOL5?,BOL6?,BOL7?,BOL8?,BOL9?,BOL10?,ITEM_TIMESTAMP?,MEMO?,ITEM_CREATED?,ITEM_CREATED_BY?,ITEM_APPLIES_TO?,BARCODE?)>\r\n" +
                "<!ATTLIST ITEMS TYPE (DOCUMENT|ADDRESS|FOLDER|CONTACT|TABLECON|BLOB) #REQUIRED>\r\n" +
                "<!ATTLIST ITEMS PARENTKEY CDATA #IMPLIED>\r\n";
        }

        #region Export

        public string Export()
        {
            return Export(m_Item.ItemKey);
        }

        public string Export(int iExportSub)
        {
            return Export(m_Item.ItemKey, iExportSub);
        }


        /// <summary>
        /// The default options are 2, all children one level deep, with empty values and primary
        /// relations included.
        /// </summary>
        public string Export(string sItemKey)
        {
            return Export(sItemKey, 2);
        }

        /// <summary>
        /// Exports one item with its relations and, depending on iExportSub, one level of children
        /// as an ITEMS document, transformed through TransformationFile when set. The context item
        /// is repointed to sItemKey, so the root's TYPE and PARENTKEY describe the exported item,
        /// and the relation set is cleared so each call starts fresh.
        /// </summary>
        public string Export(string sItemKey, int iExportSub)
        {
            if (String.Compare(m_Item.ItemKey, sItemKey) != 0)
                m_Item.ItemKey = sItemKey;

            HDItemRels.Clear();

            XmlDocument xdDoc = new XmlDocument();
            XmlNode xnItem;
            XmlNode xnRoot = xdDoc.CreateElement("ITEMS");

            XmlAttribute xeType = xdDoc.CreateAttribute("TYPE");
            xeType.Value = m_Item.ItemType;

            XmlAttribute xeParent = xdDoc.CreateAttribute("PARENTKEY");
            xeParent.Value = m_Item.ParentItem;

            xnRoot.Attributes.Append(xeType);
            xnRoot.Attributes.Append(xeParent);

            //Maak hoofditem
            xdDoc.AppendChild(xnRoot);

            //Exporteer sleutel item
            xnItem = ExportItem(sItemKey, xdDoc, iExportSub);

            xnRoot.AppendChild(xnItem);

            // Relation elements were appended to the document root by ExportRelations, beside the
            // item, which is where Import reads root-level ITEMREL entries.
            string sTranslated = xdDoc.OuterXml;
            if (DornenoGlobal.ConvertNullAndTrim(TransformationFile).Length > 0)
            {
                string sTransformsheet = DornenoGlobal.FileSystem.File.ReadAllText(TransformationFile);
                sTranslated = DornenoGlobal.XslTransform(sTranslated, sTransformsheet);
            }

            //Return the translated result
            return sTranslated;
        }

        /// <summary>
        /// Bit flags for iExportSub. Primary and All choose which children are exported and apply
        /// only to the first level; SkipEmptyValues and SkipPrimaryItemRel filter values and
        /// relations at every level.
        /// </summary>
        private enum ExportSub
        {
            None = 0x00,
            Primary = 0x01,
            All = 0x02,
            SkipEmptyValues = 0x04,
            SkipPrimaryItemRel = 0x08
        }

        private XmlNode ExportItem(string sKey, XmlDocument xdDoc)
        {
            return ExportItem(sKey, xdDoc, 0);
        }

        /// <summary>
        /// Turns one live item into an ITEM element: one child per ITEM column formatted by field
        /// type, its strings, its relations at the document root, and ITEMS groups of children when
        /// Primary or All is set. Returns null when the query finds no row, skipping relations and
        /// children. With SkipEmptyValues, null columns and elements without a value are left out.
        /// </summary>
        private XmlNode ExportItem(string sKey, XmlDocument xdDoc, int iExportSub)
        {
            XmlNode xnParent = xdDoc.CreateElement("ITEM");
            XmlNode xnChild;

            ExportSub esOption = (ExportSub)iExportSub;
            bool bExportEmptyValues = !(((esOption & ExportSub.SkipEmptyValues) == ExportSub.SkipEmptyValues));
            bool bExportPrimaryItemRel = !((esOption & ExportSub.SkipPrimaryItemRel) == ExportSub.SkipPrimaryItemRel);


            DataSet dsLoadedItem = new DataSet("ITEM");

            //DataAdapter met query
            Conn.SqlQuery("SELECT * FROM ITEM WHERE ITEM_KEY=" + Conn.SqlEncode(sKey) + " AND ITEM_DELETED IS NULL", dsLoadedItem, "ITEM");
            if (dsLoadedItem.Tables.Count > 0)
            {
                if (dsLoadedItem.Tables[0].Rows.Count > 0)
                {
                    foreach (DataColumn coItem in dsLoadedItem.Tables[0].Columns)
                    {
                        DataRow drLoadedItem = dsLoadedItem.Tables[0].Rows[0];

                        // A null column is skipped only with SkipEmptyValues; otherwise the
                        // element is still created and may stay empty.
                        if (bExportEmptyValues || !drLoadedItem.IsNull(coItem))
                        {
                            bool bSkipElement = true;

                            XmlNode xn = xdDoc.CreateElement(coItem.ColumnName.ToUpper().Trim());

                            switch (App.ItemFieldType(coItem.ColumnName.ToUpper().Trim()))
                            {
                                case App.FieldType.ftString:
                                    string sItemValue = dsLoadedItem.Tables[0].Rows[0][coItem].ToString().Trim();
                                    if (sItemValue.Length > 0)
                                    {
                                        xn.InnerText = sItemValue;
                                        bSkipElement = false;
                                    }
                                    break;
                                case App.FieldType.ftLongInteger:
                                    string sItemValue2 = dsLoadedItem.Tables[0].Rows[0][coItem].ToString().Trim();
                                    if (sItemValue2.Length > 0)
                                    {
                                        xn.InnerText = sItemValue2;
                                        bSkipElement = false;
                                    }
                                    break;
                                // Dates are written as yyyyMMddHHmmss, and DateTime.MinValue
                                // counts as no value.
                                case App.FieldType.ftDate:
                                    string sItemValue3 = dsLoadedItem.Tables[0].Rows[0][coItem].ToString().Trim();
                                    DateTime dDate = DateTime.MinValue;
                                    if (sItemValue3.Length > 0)
                                    {
                                        dDate = System.Convert.ToDateTime(dsLoadedItem.Tables[0].Rows[0][coItem]);
                                        if (dDate != DateTime.MinValue)
                                        {
                                            xn.InnerText = dDate.ToString("yyyyMMddHHmmss");
                                            bSkipElement = false;
                                        }
                                    }
                                    break;
                                case App.FieldType.ftBoolean:
                                    //Support for Dutch/Englisch booleans...
                                    string sBoolVal = dsLoadedItem.Tables[0].Rows[0][coItem].ToString().Trim();
                                    bool bDummy = false;
                                    // Booleans "1", "Y" and "J", exact case, export as "1" and
                                    // anything else as "0", so a boolean element always has text.
                                    if ("|1|Y|J|".IndexOf("|" + sBoolVal + "|") != -1)//it's true
                                    {
                                        bDummy = true;
                                    }
                                    else//it's false
                                    {
                                        bDummy = false;
                                    }
                                    if (bDummy)
                                    {
                                        xn.InnerText = "1";
                                    }
                                    else
                                    {
                                        xn.InnerText = "0";
                                    }
                                    break;
                            }

                            // Elements whose type matched no case, or whose value was empty, are
                            // kept only when empty values are exported.
                            if (bExportEmptyValues || !bSkipElement)
                                xnParent.AppendChild(xn);
                        }
                    }

                    //export known dorneno strings
                    ExportDornenoStrings(xnParent, DornenoGlobal.ConvertNullAndTrim(dsLoadedItem.Tables[0].Rows[0]["STRING_KEY"]));
                }
                else
                {
                    return null;
                }
            }
            // Relations where this item is parent and where it is child are both exported; the
            // shared key set keeps a relation between two exported items from appearing twice.
            ExportRelations(sKey, xdDoc, true, bExportPrimaryItemRel);
            ExportRelations(sKey, xdDoc, false, bExportPrimaryItemRel);

            // Children are grouped by CHILD_TYPE and RELTYPE_KEY into one ITEMS element each, with
            // TYPE and RELTYPE attributes, the form Import reads back for nested ITEMS; Primary
            // restricts them to PRIMARY_REL='1'.
            if ((esOption & (ExportSub.Primary | ExportSub.All)) != 0)
            {
                dsLoadedItem = new DataSet("ITEM");
                string sSQL = string.Empty;
                sSQL = "SELECT DISTINCT CHILD_TYPE, RELTYPE_KEY " +
                    " FROM ITEMREL WHERE PARENT_KEY=" + Conn.SqlEncode(sKey) + " AND ITEMREL_DELETED IS NULL";

                if ((esOption & ExportSub.Primary) == ExportSub.Primary)
                {
                    sSQL += " AND PRIMARY_REL='1'";
                }

                m_Item.Application.DataConn.SqlQuery(sSQL, dsLoadedItem, "ITEM");
                if (dsLoadedItem.Tables.Count > 0)
                {
                    foreach (DataRow loadedItem in dsLoadedItem.Tables[0].Rows)
                    {
                        //childkeys only...
                        string sChildType = DornenoGlobal.ConvertNullAndTrim(loadedItem["CHILD_TYPE"]);
                        string sRelType = DornenoGlobal.ConvertNullAndTrim(loadedItem["RELTYPE_KEY"]);

                        XmlNode xnSub = xdDoc.CreateElement("ITEMS");

                        XmlAttribute xaSubType = xdDoc.CreateAttribute("TYPE");
                        xaSubType.Value = sChildType;
                        xnSub.Attributes.Append(xaSubType);

                        XmlAttribute xaSubRelType = xdDoc.CreateAttribute("RELTYPE");
                        xaSubRelType.Value = sRelType;
                        xnSub.Attributes.Append(xaSubRelType);

                        DataSet dsLoadedChildItem = new DataSet("ITEM");

                        // Child keys per group are read from live relations only.
                        Conn.SqlQuery("SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY=" + Conn.SqlEncode(sKey) + " AND CHILD_TYPE=" + Conn.SqlEncode(sChildType) + " AND RELTYPE_KEY=" + Conn.SqlEncode(sRelType) + " AND ITEMREL_DELETED IS NULL", dsLoadedChildItem, "ITEM", Index.ItemRelIdx4);

                        if (dsLoadedChildItem.Tables.Count > 0)
                        {
                            foreach (DataRow loadedChildItem in dsLoadedChildItem.Tables[0].Rows)
                            {
                                string sChildkey;
                                sChildkey = DornenoGlobal.ConvertNullAndTrim(loadedChildItem["CHILD_KEY"]);
                                if (sChildkey.Length > 0)
                                {
                                    // The Primary and All bits are cleared for the recursion, so
                                    // only direct children are exported while the skip options
                                    // carry on: options 6 become 4.
                                    XmlNode itemNode = ExportItem(sChildkey, xdDoc, iExportSub & (~(int)(ExportSub.Primary | ExportSub.All)));

                                    // A child without a live row returns null and is left out; the
                                    // ITEMS element is appended even if it ends up empty.
                                    if (itemNode != null)
                                        xnSub.AppendChild(itemNode);
                                }
                            }
                        }
                        xnParent.AppendChild(xnSub);
                    }
                }
            }
            return xnParent;
        }

        /// <summary>
        /// Writes each live ITEMREL row with the item on the chosen side as an ITEMREL element at
        /// the document root, one attribute per column except ITEMREL_KEY and ITEMREL_DELETED. That
        /// yields the PARENT_KEY, CHILD_KEY and RELTYPE_KEY attributes ImportRelationInternal
        /// reads. Rows already exported in this run are skipped; errors are traced.
        /// </summary>
        private void ExportRelations(string sKey, XmlDocument xdDoc, bool bIsParent, bool bExportPrimaryItemRel)
        {
            try
            {
                string sItemRel;
                Dorneno.DornenoApp.Db.Index iIdx;
                XmlAttribute xa;
                if (bIsParent)
                {
                    sItemRel = "PARENT_KEY";
                    iIdx = Index.ItemRelIdx4;
                }
                else
                {
                    sItemRel = "CHILD_KEY";
                    iIdx = Index.ItemRelIdx5;
                }
                string sSQL = "SELECT * FROM ITEMREL WHERE " + sItemRel + "=" + m_Item.Application.DataConn.SqlEncode(sKey) + " AND ITEMREL_DELETED IS NULL";

                // PRIMARY_REL NULL counts as non-primary when primary relations are excluded.
                if (!bExportPrimaryItemRel)
                {
                    sSQL += " AND (PRIMARY_REL IS NULL OR PRIMARY_REL='0')";
                }

                sSQL = m_Item.Application.DataConn.AddIndexHint(sSQL, iIdx);


                DataSet dsRels = new DataSet("ITEMS");
                m_Item.Application.DataConn.SqlQuery(sSQL, dsRels, "ITEM");

                if (dsRels.Tables.Count > 0 && dsRels.Tables[0].Rows.Count > 0)
                {
                    XmlNode xn = null;
                    string sColumnName = string.Empty;
                    string sNewKey = string.Empty;
                    foreach (DataRow dr in dsRels.Tables[0].Rows)
                    {
                        sNewKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEMREL_KEY"]);
                        if (!HDItemRels.Contains(sNewKey))
                        {
                            //export ALL relations, even parentkeys!
                            xn = xdDoc.CreateElement("ITEMREL");

                            foreach (DataColumn dc in dsRels.Tables[0].Columns)
                            {
                                sColumnName = dc.ColumnName.ToUpper();
                                // Leaving out ITEMREL_KEY and ITEMREL_DELETED means an import
                                // finds or creates relations by their ends and type rather than by
                                // key.
                                if ("|ITEMREL_KEY|ITEMREL_DELETED|".IndexOf("|" + sColumnName + "|") == -1)
                                {
                                    xa = xdDoc.CreateAttribute(sColumnName);
                                    xa.Value = DornenoGlobal.ConvertNullAndTrim(dr[dc]);
                                    xn.Attributes.Append(xa);
                                }
                            }

                            xdDoc.DocumentElement.AppendChild(xn);
                            HDItemRels.Add(sNewKey, sNewKey);
                        }
                    }
                }
            }
            //if we dont have relations then we need no relations at all, so no problem
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Appends a DECOSSTRINGS element with one DECOSSTRING per row of the string key, each
        /// column as a child element. Values pass through XmlEncode before InnerText, and
        /// ImportDornenoStrings applies XmlDecode to InnerText when reading them back.
        /// </summary>
        private void ExportDornenoStrings(XmlNode xnItem, string sStringKey)
        {
            try
            {
                if (sStringKey != null && sStringKey.Length > 0 && xnItem != null)
                {
                    string sSql = string.Empty;
                    sSql = "SELECT * FROM DORNENO_STRING WHERE STRING_KEY = " + m_Item.Application.DataConn.SqlEncode(sStringKey);
                    DataSet dsStrings = new DataSet("DECOSSTRINGS");
                    m_Item.Application.DataConn.SqlQuery(sSql, dsStrings, "DECOSSTRING", Index.DornenoStringIdx1);
                    if (dsStrings != null && dsStrings.Tables.Count > 0)
                    {
                        XmlElement xeDornenoStrings = xnItem.OwnerDocument.CreateElement("DECOSSTRINGS");
                        XmlElement xeDornenoString = null;
                        XmlElement xeChild = null;

                        foreach (DataRow drString in dsStrings.Tables[0].Rows)
                        {
                            xeDornenoString = xeDornenoStrings.OwnerDocument.CreateElement("DECOSSTRING");
                            foreach (DataColumn dc in dsStrings.Tables[0].Columns)
                            {
                                xeChild = xeDornenoString.OwnerDocument.CreateElement(dc.ColumnName.ToUpper());
                                xeChild.InnerText = DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(drString[dc]));
                                xeDornenoString.AppendChild(xeChild);
                            }
                            xeDornenoStrings.AppendChild(xeDornenoString);
                        }
                        // The container is appended even when the key has no rows.
                        xnItem.AppendChild(xeDornenoStrings);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Reads each DECOSSTRING entry's STRING_KEY, LANGUAGE_CODE, STRING_TYPE (upper-cased) and
        /// DESCRIPTION, then inserts the string or updates its value for that type and language.
        /// The variables are not reset between entries, so a column missing from an entry keeps the
        /// previous entry's value. ImportNode calls this during its scan, before the item itself is
        /// written.
        /// </summary>
        private void ImportDornenoStrings(XmlNode xnStrings)
        {
            try
            {
                if (xnStrings != null && xnStrings.ChildNodes.Count > 0)
                {
                    DornenoString ds = null;
                    string sStringKey;
                    string sLanguageCode;
                    string sStringType;
                    string sDescription;
                    string sVal = string.Empty; sStringKey = sVal; sStringType = sVal; sDescription = sVal; sLanguageCode = sVal;
                    foreach (XmlNode xnDornenoStrings in xnStrings.ChildNodes)
                    {
                        foreach (XmlNode xnString in xnDornenoStrings.ChildNodes)
                        {
                            // Each value is passed through XmlDecode, matching the XmlEncode
                            // applied on export.
                            sVal = DornenoGlobal.XmlDecode(xnString.InnerText);
                            switch (xnString.Name.ToUpper())
                            {
                                case "STRING_KEY":
                                    sStringKey = sVal;
                                    break;
                                case "LANGUAGE_CODE":
                                    sLanguageCode = sVal;
                                    break;
                                case "STRING_TYPE":
                                    sStringType = sVal.ToUpper();
                                    break;
                                case "DESCRIPTION":
                                    sDescription = sVal;
                                    break;
                            }
                        }

                        // Entries without a string key are skipped.
                        if (sStringKey.Length > 0)
                        {
                            //import dorneno strings
                            ds = new DornenoString(m_Item.Application, sStringKey);

                            // Exists is checked for this string type and language; a match is
                            // updated with SetValue, otherwise a new string entry is created.
                            if (!ds.Exists(sStringType, sLanguageCode))
                            {
                                //insert dorneno string
                                ds.NewDornenoString(sStringKey, sStringType, sDescription, sLanguageCode);
                            }
                            else
                            {
                                //update dorneno string
                                ds.SetValue(sStringType, sDescription, sLanguageCode, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Recomputes the import key from KEYn children and looks for an item stamped with it,
        /// first through ITEMPROFILE_KEY2 and then a CONTAINER through ITEMPROFILE_KEY. Returns the
        /// empty lookup result when neither matches.
        /// </summary>
        public string FindKeyFromImportKey(XmlNode xn)
        {
            string[] saKey = new string[5];
            string sKey, sResult;
            //try to resolve our key. this way referring to items not known in this server database is possible
            foreach (XmlNode xnChild in xn.ChildNodes)
            {
                //key fields found
                if (xnChild.Name.ToUpper().StartsWith("KEY") && xnChild.Name.Length == 4)
                {
                    // KEY0 lands in slot 0, which the hash ignores; KEY5 and above throw out of
                    // this method.
                    int idx = Convert.ToInt32(xnChild.Name.ToUpper().Replace("KEY", ""));
                    saKey[idx] = xnChild.InnerText;
                }
            }

            Trace.WriteLine("Finding imported item with keys: [" + string.Join("][", saKey) + "]");
            sKey = GetImportRecordKey(saKey);
            sResult = Conn.SqlFirstString("SELECT ITEM_KEY FROM ITEM WHERE ITEMPROFILE_KEY2=" + Conn.SqlEncode(sKey), "ITEM_IDX3");

            if (sResult.Length == 0)
            {
                // CONTAINER items carry the import key in ITEMPROFILE_KEY, as ImportNode stamps
                // it.
                sResult = Conn.SqlFirstString("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY='CONTAINER' AND ITEMPROFILE_KEY=" + Conn.SqlEncode(sKey), "ITEM_IDX4");
            }

            if (sResult.Length == 0)
            {
                Trace.WriteLine("Imported item with ITEMPROFILE_KEY(2) OF '" + sKey + "' has not been found.");
            }

            return sResult;
        }

        /// <summary>
        /// Hashes a CSV row into one running CRC32 over the trimmed values of every column except
        /// MEMO, PROCESSED, KEY and names beginning with "IT", the last test being case-sensitive.
        /// The caller turns the result into the row's KEY, and any exception returns the hash
        /// accumulated so far.
        /// </summary>
        private int CalculateCRC(string[] saFields, string[] saValues)
        {
            int crc32Value = 0;
            string sField = string.Empty, sValue = string.Empty;
            try
            {
                for (int i = 0; i < saFields.Length; i++)
                {
                    sField = saFields[i];
                    if (String.Compare(sField, "MEMO", true) != 0 && String.Compare(sField, "PROCESSED", true) != 0 && String.Compare(sField, "KEY", true) != 0 && !sField.StartsWith("IT"))
                    {
                        //Deze kolommen worden alleen gebruikt door gesynchroniseerde systemen.
                        if (i < saValues.Length)
                        {
                            sValue = DornenoGlobal.ConvertNullAndTrim(saValues[i]);
                        }
                        // Each value feeds the running CRC, so column order matters: swapping two
                        // values changes the key.
                        crc32Value = DornenoGlobal.DornenoCrc32(crc32Value, sValue);
                    }
                }
            }
            catch { }
            return crc32Value;
        }

        /// <summary>
        /// Recomputes NUM1 as the level of every value under a table item. Rows are read sorted by
        /// TEXT1 to TEXT9, and each row's level is the first TEXTn that differs, ignoring case,
        /// from the previous row: rows (A), (A, X), (B) get levels 1, 2 and 1. NUM1 is updated only
        /// where it differs.
        /// </summary>
        private void UpdateLevels(string sTableKey)
        {
            string sSQL = string.Empty;
            DataSet dsMLTValues = new DataSet();
            int iLowestChangedLevel = -1;
            string sLevelKey = string.Empty;
            string[] previousLevelValues = new string[9];
            
            try
            {
                sSQL = "SELECT ITEM_KEY, TEXT1, TEXT2, TEXT3, TEXT4, TEXT5, TEXT6, TEXT7, TEXT8, TEXT9, NUM1 FROM ITEM WHERE IT_PARENT_KEY =" 
                    + m_Item.Application.DataConn.SqlEncode(sTableKey) + "AND ITEM_DELETED IS NULL ORDER BY TEXT1, TEXT2, TEXT3, TEXT4, TEXT5, TEXT6, TEXT7, TEXT8, TEXT9";
                m_Item.Application.DataConn.SqlQuery(sSQL, dsMLTValues, "TableValues", Index.ItemIdx7);
                if (dsMLTValues.Tables.Count > 0 && dsMLTValues.Tables["TableValues"].Rows.Count > 0)
                {
                    foreach (DataRow drMLTValue in dsMLTValues.Tables["TableValues"].Rows)
                    {
                        iLowestChangedLevel = -1;
                        // previousLevelValues starts as nulls and a non-null string compares
                        // unequal to null, so the first row gets level 1.
                        for (int i = 0; i < 9; i++)
                        {
                            sLevelKey = "TEXT" + (i+1).ToString();
                            if (string.Compare(DornenoGlobal.ConvertNullAndTrim(drMLTValue[sLevelKey]), previousLevelValues[i], true) != 0)
                            {
                                iLowestChangedLevel = i+1;
                                // The whole row becomes the new comparison baseline only when a
                                // difference is found.
                                for (int j = 0; j < 9; j++)
                                {
                                    sLevelKey = "TEXT" + (j + 1).ToString();
                                    previousLevelValues[j] = DornenoGlobal.ConvertNullAndTrim(drMLTValue[sLevelKey]);
                                }
                                break;
                            }
                        }
                        // A row identical to its predecessor leaves the level at -1 and is not
                        // updated.
                        if (iLowestChangedLevel > 0 && DornenoGlobal.ConvertNullToInt32(drMLTValue["NUM1"]) != iLowestChangedLevel)
                        {
                            m_Item.Application.DataConn.SqlExec("UPDATE ITEM SET NUM1 = " + iLowestChangedLevel.ToString() + " WHERE ITEM_KEY = " + m_Item.Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(drMLTValue["ITEM_KEY"])));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Gives the table item a caption in each empty TEXT1 to TEXTn up to the level count, the
        /// IMPORT_TABLELEVEL_CAPTION text followed by the level number, all in one UPDATE; names
        /// already filled are kept. A count above 9 reaches an unselected column, throws and is
        /// traced.
        /// </summary>
        private void UpdateTableLevelNames(string sTableKey, int iTableLevelCount)
        {
            string sSQL = string.Empty;
            DataSet dsMainTable = new DataSet();

            try
            {
                if(iTableLevelCount > 0)
                {
                    sSQL = "SELECT TEXT1, TEXT2, TEXT3, TEXT4, TEXT5, TEXT6, TEXT7, TEXT8, TEXT9 FROM ITEM WHERE ITEM_KEY ="
                        + m_Item.Application.DataConn.SqlEncode(sTableKey) + "AND ITEM_DELETED IS NULL";
                    m_Item.Application.DataConn.SqlQuery(sSQL, dsMainTable, "MainTable", Index.ItemIdx1);
                    if (dsMainTable.Tables.Count > 0 && dsMainTable.Tables["MainTable"].Rows.Count > 0)
                    {
                        string sTableLevelName = string.Empty;
                        DornenoStringList slFieldValues = new DornenoStringList(false, false, ',');
                        string sUpdateFields = string.Empty;

                        for(int i = 1;i <= iTableLevelCount;i++)
                        {
                            sTableLevelName = "TEXT" + i.ToString();
                            if(string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(dsMainTable.Tables["MainTable"].Rows[0][sTableLevelName])))
                            {
                                // With count 3 and only TEXT2 empty, only TEXT2 is set, to the
                                // caption text followed by 2.
                                slFieldValues.AddStringToList(sTableLevelName + " = " + m_Item.Application.DataConn.SqlEncode(m_Item.Application.LoadString("IMPORT_TABLELEVEL_CAPTION")+i.ToString()));
                            }
                        }

                        sUpdateFields = slFieldValues.ToString();
                        if(sUpdateFields.Length > 0)
                        {
                            string sSql = "UPDATE ITEM SET " + sUpdateFields + " WHERE ITEM_KEY = " + m_Item.Application.DataConn.SqlEncode(sTableKey);
                            m_Item.Application.DataConn.SqlExec(sSql);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// A PARENT_LOOKUP holding plain text is the key itself. One with child elements, detected
        /// because InnerText then differs from InnerXml, is resolved through FindKeyFromImportKey,
        /// as for &lt;PARENT_LOOKUP&gt;&lt;KEY1&gt;X&lt;/KEY1&gt;&lt;/PARENT_LOOKUP&gt;. Errors
        /// yield an empty key.
        /// </summary>
        private string GetParentLookupKeyFromNode(XmlNode lookupNode)
        {
            string sResult = string.Empty;

            try
            {
                if (lookupNode.ChildNodes.Count == 0 || string.Compare(lookupNode.InnerText, lookupNode.InnerXml) == 0)
                {
                    sResult = lookupNode.InnerText;
                }
                else
                {
                    sResult = FindKeyFromImportKey(lookupNode);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sResult;
        }
        #endregion
        #region ItemPrint

        /// <summary>
        /// Builds print XML for the context item: an ITEM element with BOOKNAME and SEQUENCE
        /// attributes, a FIELD per form field with the memo last, and for folders a TAB per tab
        /// holding the print XML of each viewable document under it. Returns an empty string when
        /// the item does not exist; after an exception it returns what was built so far.
        /// </summary>
        public string CreateItemPrintXML()
        {
            string sField = string.Empty;
            string sValue = string.Empty;
            string sBook = string.Empty;
            XmlDocument xdResult = new XmlDocument();

            try
            {
                if (m_Item != null && m_Item.Exists)
                {
                    xdResult.LoadXml("<ITEM></ITEM>");
                    XmlAttribute attr;
                    XmlNode xnItem = xdResult.DocumentElement;
                    XmlNode xnField;
                    string sBookKey = m_Item.ParentItem;
                    int i_iSequence = DornenoGlobal.ConvertNullToInt32(m_Item.ItemDataRow["IT_SEQUENCE"]);
                    string sWFName = string.Empty;

                    // For a workflow link instance the book and sequence come from its main item,
                    // and the workflow name is added as a WORKFLOW field.
                    if (m_Item is IGaltaNiaWFLinkInstance)
                    {
                        sBookKey = (((IGaltaNiaWFLinkInstance)m_Item).MainItem).ParentItem;
                        i_iSequence = DornenoGlobal.ConvertNullToInt32(((IGaltaNiaWFLinkInstance)m_Item).MainItem.ItemDataRow["IT_SEQUENCE"]);
                        sWFName = ((IGaltaNiaWFLinkInstance)m_Item).WorkflowInstance.WorkflowName;
                    }

                    attr = DornenoGlobal.CreateAttribute(ref xdResult, "BOOKNAME", m_Item.Application.Item.BookName(sBookKey));
                    if (attr != null)
                        xnItem.Attributes.Append(attr);

                    // Folders show MARK as sequence when the configuration uses marks, and
                    // everything else shows IT_SEQUENCE; an empty MARK leaves out the SEQUENCE
                    // attribute.
                    if ((String.Compare(m_Item.ItemType, "FOLDER") == 0) && (m_Item.Application.Config.UseMark))
                    {
                        sValue += DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(m_Item.ItemDataRow["MARK"]));
                    }
                    else
                    {
                        sValue += DornenoGlobal.XmlEncode(i_iSequence.ToString());
                    }

                    if (sValue.Length > 0)
                    {
                        attr = DornenoGlobal.CreateAttribute(ref xdResult, "SEQUENCE", sValue);
                        if (attr != null)
                            xnItem.Attributes.Append(attr);
                    }

                    if (!string.IsNullOrEmpty(sWFName))
                    {
                        xnField = CreateField(xdResult, null, sWFName, "WORKFLOW");

                        if (xnField != null)
                            xnItem.AppendChild(xnField);
                    }

                    foreach (DornenoField defField in m_Item.FormFields)
                    {
                        // MEMO is skipped here so it appears once, after the other fields.
                        if(string.Compare(defField.Field,"MEMO")!=0)
                        {
                            sField = DornenoGlobal.TranslateItemField(defField.Field);
                            // Field names are translated to columns, and values go through the
                            // application's field formatter rather than being written raw.
                            sValue = m_Item.Application.FieldFormat.GetFormattedField(defField, m_Item.ItemDataRow[sField]);
                            xnField = CreateField(xdResult, defField, sValue, sField);

                            if (xnField != null)
                                xnItem.AppendChild(xnField);
                        }
                    }
                    // Memo field is always added here
                    xnField = CreateField(xdResult, m_Item.FormFields.MemoField, m_Item.Memo, "MEMO");

                    if (xnField != null)
                        xnItem.AppendChild(xnField);

                    //Get all the tabs:
                    if (string.Compare(m_Item.ItemType, "FOLDER") == 0)
                    {
                        // The context item's FolderTab and KeysOnly are changed while tab
                        // documents are collected; only FolderTab is cleared again afterwards.
                        m_Item.FolderTab = string.Empty;
                        if (m_Item.HasChildren("TABS"))
                        {
                            DataSet dsTabs = new DataSet();
                            // Tabs are the live TABS children of the folder.
                            string sSkeys = "SELECT ITEM_KEY, TEXT1 FROM ITEM WHERE IT_PARENT_KEY=" + m_Item.Application.DataConn.SqlEncode(m_Item.ItemKey);
                            sSkeys += " AND ITEMTYPE_KEY='TABS' AND ITEM_DELETED IS NULL";
                            m_Item.Application.DataConn.SqlQuery(sSkeys, dsTabs, "ITEM", Index.ItemIdx7);

                            if (dsTabs != null && dsTabs.Tables.Count > 0 && dsTabs.Tables[0].Rows.Count > 0)
                            {
                                IGaltaNia itChild = Dorneno.GaltaNia.GaltaNia.GetItemFromType("DOCUMENT");
                                itChild.Application = m_Item.Application;
                                foreach (DataRow drInnerTab in dsTabs.Tables[0].Rows)
                                {
                                    xnField = xdResult.CreateElement("TAB");
                                    attr = DornenoGlobal.CreateAttribute(ref xdResult, "NAME", DornenoGlobal.ConvertNullAndTrim(drInnerTab["TEXT1"]));
                                    if (attr != null)
                                        xnField.Attributes.Append(attr);

                                    sValue = DornenoGlobal.ConvertNullAndTrim(drInnerTab["ITEM_KEY"]);
                                    m_Item.FolderTab = sValue;

                                    // With FolderTab set to this tab, SetItemFromRel is called for
                                    // DOCUMENT and FOLDERDOC1 with KeysOnly set, and the document
                                    // keys are read from the folder's ItemDataSet.
                                    m_Item.KeysOnly = true;
                                    m_Item.SetItemFromRel("DOCUMENT", "FOLDERDOC1", true, -1, -1);
                                    if (m_Item.ItemDataSet != null && m_Item.ItemDataSet.Tables.Count > 0 && m_Item.ItemDataSet.Tables[0].Rows.Count > 0)
                                    {
                                        foreach (DataRow drTab in m_Item.ItemDataSet.Tables[0].Rows)
                                        {
                                            itChild.ItemKey = DornenoGlobal.ConvertNullAndTrim(drTab["ITEM_KEY"]);
                                            // One document object is reused for every key, and
                                            // only existing documents the user may view are
                                            // printed.
                                            if (itChild.Exists && itChild.Rights.MayView)
                                            {
                                                // Each document's print XML is parsed into the TAB
                                                // element by appending to InnerXml.
                                                xnField.InnerXml += itChild.Xml.CreateItemPrintXML();
                                            }
                                        }
                                    }
                                    xnItem.AppendChild(xnField);
                                }
                            }
                        }
                        m_Item.FolderTab = string.Empty;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            if (xdResult != null)
                return (xdResult.OuterXml);
            return (string.Empty);
        }

        /// <summary>
        /// Builds a FIELD element with NAME, DESC and the value. DESC is the form field's
        /// description or, without a form field, the application string keyed by the field name.
        /// The value is XmlEncode'd and assigned as InnerXml, so it becomes text content rather
        /// than markup. Returns null if creating the element throws.
        /// </summary>
        private XmlElement CreateField(XmlDocument xd, DornenoField df, string sValue, string sField)
        {
            XmlElement result = null;
            try
            {
                result = xd.CreateElement("FIELD");
                XmlAttribute attr = DornenoGlobal.CreateAttribute(ref xd, "NAME", sField);
                if (attr != null)
                    result.Attributes.Append(attr);

                attr = DornenoGlobal.CreateAttribute(ref xd, "DESC", df == null ? m_Item.Application.LoadString(sField) : df.Description);
                if (attr != null)
                    result.Attributes.Append(attr);

                result.InnerXml = DornenoGlobal.XmlEncode(sValue);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return result;
        }

        /// <summary>
        /// Finds the print stylesheet under DotRoot\~printxsl, most specific first:
        /// print-&lt;parent&gt;-&lt;type&gt;.xsl, then print-&lt;type&gt;.xsl, then print.xsl.
        /// Without any of them, the embedded ObleRix.DefaultPrintXSL.xml resource is loaded and
        /// serialised again. Any exception yields an empty string.
        /// </summary>
        public string CreateItemPrintXSL()
        {
            string sFileName = string.Empty;
            string sContent = string.Empty;
            try
            {
                // Check for presence of xsl file..
                sFileName = DornenoGlobal.AssemblePath(m_Item.Application.Config.DotRoot, "~printxsl\\print-" + m_Item.ParentItem + "-" + m_Item.ItemType + ".xsl");
                if (!DornenoFSO.FileExists(sFileName))
                {
                    sFileName = DornenoGlobal.AssemblePath(m_Item.Application.Config.DotRoot, "~printxsl\\print-" + m_Item.ItemType + ".xsl");
                    if (!DornenoFSO.FileExists(sFileName))
                    {
                        sFileName = DornenoGlobal.AssemblePath(m_Item.Application.Config.DotRoot, "~printxsl\\print.xsl");
                        if (!DornenoFSO.FileExists(sFileName))
                            sFileName = string.Empty;
                    }
                }

                // Check for existence of xsl
                if (sFileName.Length > 0)
                {
                    sContent = DornenoFSO.ReadAllText(sFileName);
                }
                else 
                {
                    // Use embedded resource as defaut xslt...
                    XmlDocument xd = new XmlDocument();
                    using (Stream s = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ObleRix.DefaultPrintXSL.xml"))
                    {
                        xd.Load(s);
                    }
                    sContent = xd.OuterXml;
                }
            }
            catch
            {
            }

            return sContent;
        }

        #endregion
    }
}
