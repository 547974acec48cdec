/*
 * Files e-mails dropped as JSON files into the scan-to-email watch folder. Work maps each JSON
 * into a Message, ensures a DOCUMENT main item via ResolveEmailDocument, then strips the message
 * ID from each matching attachment's name and passes the file to LinkEmailScan. LinkEmailScan
 * either splits the file as a scan, whose batch-complete event EmailScanBatchComplete adds the
 * pages as a blob, possibly redirected by a barcode, or stores it directly as a BLOB. These
 * methods share EmailScanMainItem, m_oEmailScanMessage, m_sEmailMessageID and m_oBarcodeFile, and
 * the JSON mapping resets the first two for each e-mail.
 */
using System;
using System.Collections;
using Dorneno.EvdaBex;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Dorneno.Scanning;
using Dorneno.IxviDex;
using System.Xml;
using Dorneno.GaltaNia;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public class DornenoContinuousScanToEmail : DornenoContinuousBackgroundProcess
    {
        public override void Initialize()
        {
            // The service is offered only when a watch folder is configured, and Work re-checks
            // this on every run.
            CanAddService = !string.IsNullOrEmpty(Application.Config.ScanToEmailWatchFolder);
            Interval = 2;
        }

        public override void OnServiceStop()
        {
            base.OnServiceStop();
        }

        public override void Work()
        {
            try
            {
                if (!string.IsNullOrEmpty(Application.Config.ScanToEmailWatchFolder))
                {
                    System.Diagnostics.Trace.WriteLine("ScanToEmail - Last run: " + LastRun.ToString());
                    // Each *.json in the folder describes one e-mail, and its file name without
                    // extension is the message ID that prefixes that e-mail's attachment files.
                    string[] emails = DornenoFSO.GetFiles(Application.Config.ScanToEmailWatchFolder, "*.json");
                    System.Diagnostics.Trace.WriteLine($"ScanToEmail - Found {emails.Length} emails to be process.");
                    int currentEmailCount = 0;
                    foreach (string sEmailJsonPath in emails)
                    {
                        try
                        {
                            currentEmailCount++;
                            string messageID = Path.GetFileNameWithoutExtension(sEmailJsonPath);
                            string searchPath = messageID + "*";
                            // Mapping also deletes the JSON and clears the main item, so each
                            // e-mail gets its own DOCUMENT. It runs before the attachment search
                            // below, so that search's messageID* pattern no longer finds the
                            // deleted JSON file.
                            m_oEmailScanMessage = MapEmailJsonTomEmailScanMessageObject(sEmailJsonPath);

                            System.Diagnostics.Trace.WriteLine($"ScanToEmail - Processing {currentEmailCount}/{emails.Length} email with id {messageID}.");
                            if (m_oEmailScanMessage != null)
                            {
                                // The pattern is the message ID followed by anything; for example,
                                // ID M42 matches M42-page1.tif and M42_invoice.pdf.
                                string[] attachments = DornenoFSO.GetFiles(Application.Config.ScanToEmailWatchFolder, searchPath);

                                // Attachments are linked only when a main DOCUMENT exists or could
                                // be created in the configured book; otherwise the files stay in
                                // the folder under their prefixed names.
                                if (ResolveEmailDocument(m_oEmailScanMessage))
                                {
                                    foreach (string attachment in attachments)
                                    {
                                        // Every occurrence of the message ID in the full path is
                                        // removed. For example, M42-page1.tif becomes -page1.tif
                                        // in the same folder before it is linked.
                                        string newFileName = attachment.Replace(messageID, string.Empty);
                                        DornenoFso.MoveFile(attachment, newFileName);
                                        // The main item already exists at this point, so
                                        // LinkEmailScan does not delete it when linking a file
                                        // fails.
                                        LinkEmailScan(newFileName, m_oEmailScanMessage, string.Empty, messageID);
                                        System.Diagnostics.Trace.WriteLine($"ScanToEmail - Linked {newFileName} file with item key: {EmailScanMainItem.ItemKey} for email with id {messageID}.");
                                    }
                                }
                            }
                            else
                            {
                                System.Diagnostics.Trace.Write($"DornenoContinuousScanToEmail.Work() - not able to map to email message object from json for id {messageID}.");
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one e-mail is traced, and the loop goes on with the
                            // next one.
                            System.Diagnostics.Trace.WriteLine(ex);
                        }
                    }

                    System.Diagnostics.Trace.WriteLine($"ScanToEmail - Probable Next run: " + NextRun.ToString() + $" In case processing of scans takes more time, next run might be later the scheduled next run.");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        private Message MapEmailJsonTomEmailScanMessageObject(string sEmailJsonPath)
        {
            Message oEmailMessage = null;
            m_oEmailScanMessage = null;
            // Clearing the shared message and main item first means a failed mapping carries no
            // state over from the previous e-mail.
            EmailScanMainItem = null;

            try
            {
                string sEmailJson = DornenoFso.ReadAllText(sEmailJsonPath, Encoding.UTF8).Trim();

                // If deserializing throws, the delete below is skipped, so the JSON stays in the
                // folder and is read again on later runs. A null result still deletes the file.
                Email oEmailEvent = JsonConvert.DeserializeObject<Email>(sEmailJson);

                if (oEmailEvent != null)
                {
                    oEmailMessage = new Message();

                    // From and To are filled only when the JSON supplies those addresses.
                    if (!string.IsNullOrEmpty(oEmailEvent.SenderAddress))
                    {
                        oEmailMessage.From = new Address
                        {
                            EmailAddress = oEmailEvent.SenderAddress
                        };
                    }

                    if (!string.IsNullOrEmpty(oEmailEvent.RecipientAddress))
                    {
                        oEmailMessage.To = new ArrayList
                        {
                            new Address
                            {
                                EmailAddress = oEmailEvent.RecipientAddress
                            }
                        };
                    }

                    // The HTML body later feeds the memo field and the scan for embedded XML
                    // metadata.
                    oEmailMessage.HtmlMessage = oEmailEvent.Html;

                    oEmailMessage.Subject = oEmailEvent.Subject;
                }

                DornenoFso.DeleteFile(sEmailJsonPath);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return oEmailMessage;
        }

        /// <summary>
        /// Item that the current e-mail's files are attached to: the DOCUMENT made by
        /// ResolveEmailDocument, or whatever AddBlob returned after a scan batch.
        /// </summary>
        GaltaNia.IGaltaNia m_didEmailScanMainItem = null;
        public GaltaNia.IGaltaNia EmailScanMainItem
        {
            get
            {
                return m_didEmailScanMainItem;
            }
            set
            {
                m_didEmailScanMainItem = value;
            }
        }

        /// <summary>
        /// Created on each LinkEmailScan call and used by EmailScanBatchComplete to resolve
        /// barcodes and add blobs.
        /// </summary>
        ObriRo.BarcodeFile m_oBarcodeFile = null;

        /// <summary>
        /// Message whose metadata is written to the main item; EmailScanBatchComplete processes a
        /// batch only while it is set.
        /// </summary>
        Message m_oEmailScanMessage = null;

        /// <summary>
        /// Message ID to write into the MARK field of a stored blob. It is set only on the scan
        /// path of LinkEmailScan and is cleared after the first blob is marked.
        /// </summary>
        string m_sEmailMessageID = string.Empty;
        /// <summary>
        /// Returns true when the file was split as a scan or stored as a BLOB.
        /// </summary>
        public bool LinkEmailScan(string sEmailScanFile, Message oMailMessage, string sTargetBookName, string sMessageID)
        {
            bool bResult = false;

            bool bDummyInsert = false;

            try
            {
                if (File.Exists(sEmailScanFile) && ScanJobMonitor.FileCanBeProcessedAsDornenoScan(sEmailScanFile))
                {
                    // PDFs take the scan path only when TreatPDFsAsScansInScanToEmail is set;
                    // every other file that passed the first check takes it.
                    if (Application.Config.TreatPDFsAsScansInScanToEmail || string.Compare(Path.GetExtension(sEmailScanFile), ".pdf", true) != 0)
                    {
                        var vScanSource = Application.Config.ScanSource;

                        m_oEmailScanMessage = oMailMessage;

                        m_sEmailMessageID = sMessageID;

                        using (ScanJobMonitor oScanJobMonitor = new ScanJobMonitor(true))
                        {
                            BarcodeConfig oBarcodeWatcherConfig = null;
                            m_oBarcodeFile = new ObriRo.BarcodeFile(Application, oScanJobMonitor,false);

                            // Barcode lookup is prepared only under the BARC license option, with
                            // the input, work and output paths all set to the temp folder. A null
                            // config makes EmailScanBatchComplete skip both the barcode lookup and
                            // SetMainItemField.
                            if (Application.Config.License.LicenseOptionIsEnabled("BARC"))
                            {
                                oBarcodeWatcherConfig = new BarcodeConfig();

                                //Set barcode file properties
                                oBarcodeWatcherConfig.InputPath = Application.Config.TempPath;
                                oBarcodeWatcherConfig.WorkPath = Application.Config.TempPath;
                                oBarcodeWatcherConfig.OutputPath = Application.Config.TempPath;

                                oBarcodeWatcherConfig.PrintAndScanFolder = true;

                                oBarcodeWatcherConfig.IgnoreNonItemBarcodes = true;
                            }

                            oScanJobMonitor.OnScanBatchComplete += new ScanJobMonitor.ScanBatchComplete(EmailScanBatchComplete);

                            // Success on the scan path means SplitScan returned non-null; filing
                            // the pages is left to the subscribed handler.
                            bResult = oScanJobMonitor.SplitScan(sEmailScanFile, Application.Config.TempPath, oBarcodeWatcherConfig) != null;
                        }
                    }
                }

                // True only when this call itself has to create the main item, because only then
                // is that item deleted again on failure. When called from Work, the item already
                // exists and this stays false.
                bDummyInsert = (EmailScanMainItem == null);

                // If no DOCUMENT could be made, this call created nothing that would need rolling
                // back.
                if (!ResolveEmailDocument(oMailMessage))
                {
                    bDummyInsert = false;
                }

                if (EmailScanMainItem != null)
                {
                    var oScanBlob = (IGaltaNiaBlob)GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB");
                    oScanBlob.Application = Application;

                    String sNewBlobKey = DornenoGlobal.DornenoGetUID();

                    // Covers files not handled on the scan path: the whole file is stored as a new
                    // BLOB under the main item.
                    if (!bResult && oScanBlob.NewItem(EmailScanMainItem.ItemKey, "BLOB", sNewBlobKey, sEmailScanFile))
                    {
                        if (m_sEmailMessageID.Length > 0)
                        {
                            Application.Item.UpdateItemField(sNewBlobKey, "MARK", m_sEmailMessageID);
                            System.Diagnostics.Trace.WriteLine(string.Format("Stored BLOB [{0}] for e-mail message with ID [{1}]", sNewBlobKey, m_sEmailMessageID));
                            m_sEmailMessageID = string.Empty;
                        }

                        bResult = true;
                    }

                    // A DOCUMENT created by this call that ended up with no file is removed again.
                    if (!bResult && bDummyInsert)
                    {
                        EmailScanMainItem.DeleteItem();
                        EmailScanMainItem = null;
                    }

                    // The source file is deleted whenever a main item exists, whether or not
                    // storing succeeded.
                    if (File.Exists(sEmailScanFile))
                    {
                        File.Delete(sEmailScanFile);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                // Same rollback on an exception: an item created by this call is deleted unless
                // something was already stored, and the reference is cleared in both cases.
                if (bDummyInsert)
                {
                    if (!bResult && EmailScanMainItem != null)
                    {
                        EmailScanMainItem.DeleteItem();
                    }
                    EmailScanMainItem = null;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Returns true when a main item already exists or a new DOCUMENT was created in the
        /// EmailScanBookKey book, and false when the key is empty or creation fails. A newly
        /// created document gets the e-mail metadata at once.
        /// </summary>
        private bool ResolveEmailDocument(Message oMailMessage)
        {
            if (EmailScanMainItem == null)
            {
                string sTargetBookKey = this.Application.Config.EmailScanBookKey;

                System.Diagnostics.Trace.WriteLine("Using default EmailScanBookKey: " + sTargetBookKey);

                if (sTargetBookKey.Length > 0)
                {
                    var oEmailScanDocument = (IGaltaNiaDocument)GaltaNia.GaltaNia.GetIGaltaNiaFromType("DOCUMENT");
                    oEmailScanDocument.Application = Application;

                    if (oEmailScanDocument.NewItem(sTargetBookKey, "DOCUMENT"))
                    {
                        EmailScanMainItem = oEmailScanDocument;
                        m_oEmailScanMessage = oMailMessage;
                        UpdateEmailScanDocumentMetaData();
                        return true;
                    }
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs when SplitScan finishes a batch. It reads the page files, picks the target item (a
        /// barcode match or the current main item), adds the pages as a blob, applies the e-mail
        /// metadata and MARK, and then deletes the temporary scan files.
        /// </summary>
        private void EmailScanBatchComplete(string sDsiFilePath, BarcodeConfig oBarcodeWatcherConfig)
        {
            System.Diagnostics.Trace.Write("EmailScanBatchComplete event received from " + sDsiFilePath);

            if (m_oEmailScanMessage != null)
            {
                // Get scan page file paths.
                var arrScanPages = ObriRo.BarcodeFile.GetPages(sDsiFilePath, 300);
                System.Diagnostics.Trace.Write(string.Format("EmailScanBatchComplete event: Total {0} scan pages found.", arrScanPages.Length));




                bool bUseSuppliedMainItemAsMainItem = true;

                bool bMainItemUpdatedByBarcode = false;

                string sItemKey = string.Empty;

                string sItemType = string.Empty;

                // Barcodes are looked up only when LinkEmailScan built a config, which happens
                // under the BARC license option.
                if (oBarcodeWatcherConfig != null)
                {
                    var scanBarcodes = ObriRo.BarcodeFile.GetBarcodes(sDsiFilePath);

                    if (scanBarcodes != null && scanBarcodes.Length > 0)
                    {
                        ObriRo.BarcodeFile.BarcodeItemData barcodeItem;

                        // A barcode match overrides the main item. For any type other than
                        // CONTAINER (exact, case-sensitive match), the e-mail metadata is not
                        // applied to the resulting item.
                        if (m_oBarcodeFile.FindItemFromBarcodes(scanBarcodes, out barcodeItem))
                        {
                            bMainItemUpdatedByBarcode = true;
                            sItemKey = barcodeItem.ItemKey;
                            sItemType = barcodeItem.ItemType;

                            if (string.Compare(sItemType, "CONTAINER") != 0)
                                bUseSuppliedMainItemAsMainItem = false;

                            // Cleared so that, if the barcode key or type turns out empty and
                            // AddBlob is skipped, no earlier main item remains.
                            EmailScanMainItem = null;

                            System.Diagnostics.Trace.Write("EmailScanBatchComplete event: Barcode detected: Using updated main item key: " + sItemKey + " and type: " + sItemType + ".");

                        }
                    }
                }

                if (!bMainItemUpdatedByBarcode)
                {
                    // Without a barcode match, this relies on the main item set earlier by
                    // ResolveEmailDocument.
                    sItemKey = EmailScanMainItem.ItemKey;
                    sItemType = EmailScanMainItem.ItemType;
                    System.Diagnostics.Trace.Write("EmailScanBatchComplete event: No Barcode: Main item key: " + sItemKey + " and type: " + sItemType + ".");
                }

                if (sItemKey.Length > 0 && sItemType.Length > 0)
                {
                    // The item AddBlob returns becomes the main item, and the MARK step below
                    // handles both a blob and a file main item.
                    EmailScanMainItem = m_oBarcodeFile.AddBlob(sItemKey, sItemType, arrScanPages);

                    System.Diagnostics.Trace.Write("EmailScanBatchComplete event: Blob added");

                    if (bUseSuppliedMainItemAsMainItem)
                    {
                        UpdateEmailScanDocumentMetaData(oBarcodeWatcherConfig);

                        System.Diagnostics.Trace.Write("EmailScanBatchComplete event: UpdateEmailScanDocumentMetaData call completed.");
                    }

                    if (m_sEmailMessageID.Length > 0 && EmailScanMainItem != null)
                    {
                        String sBlobKey = String.Empty;

                        if (EmailScanMainItem is GaltaNia.IGaltaNiaBlob)
                        {
                            sBlobKey = EmailScanMainItem.ItemKey;
                        }
                        else if (Application.FileMainItemTypes.IndexOf("|" + EmailScanMainItem.ItemType + "|") >= 0)
                        {
                            sBlobKey = EmailScanMainItem.GetFirstBlobKey();
                        }

                        // The MARK is written to at most one blob per message ID, because the ID
                        // is cleared right after writing.
                        if (sBlobKey.Length > 0)
                        {
                            Application.Item.UpdateItemField(sBlobKey, "MARK", m_sEmailMessageID);
                            System.Diagnostics.Trace.WriteLine(string.Format("Stored BLOB [{0}] for e-mail message with ID [{1}]", sBlobKey, m_sEmailMessageID));
                            m_sEmailMessageID = string.Empty;
                        }
                    }
                }

                // Delete temporary scan files.
                ObriRo.BarcodeFile.DeleteScanFiles(sDsiFilePath, arrScanPages);
            }
            else
            {
                System.Diagnostics.Trace.Write("EmailScanBatchComplete event received from " + sDsiFilePath + " but nothing processed because m_oEmailScanMessage is NULL.");
            }
        }



        /// <summary>
        /// Writes the e-mail's subject, dates, sender and body into the main item and commits it.
        /// It returns true whenever both the main item and the message are set, even if nothing had
        /// to change.
        /// </summary>
        private bool UpdateEmailScanDocumentMetaData(BarcodeConfig oBarcodeWatcherConfig = null)
        {
            System.Diagnostics.Trace.Write("UpdateEmailScanDocumentMetaData: Call received. ");

            if (EmailScanMainItem != null && m_oEmailScanMessage != null)
            {
                string sEmailSender = m_oEmailScanMessage.From.EmailAddress;

                if (!string.IsNullOrEmpty(m_oEmailScanMessage.From.Name))
                {
                    sEmailSender = m_oEmailScanMessage.From.Name + " <" + sEmailSender + ">";
                }

                string sEmail1 = DornenoGlobal.ConvertNullAndTrim(EmailScanMainItem.ItemDataRow["EMAIL1"]);

                // Fields are rewritten only when the sender (compared case-insensitively), the
                // message date or the received date differs from the item, so repeated calls for
                // the same e-mail do not commit again.
                if (string.Compare(sEmailSender, sEmail1, true) != 0 || m_oEmailScanMessage.MessageDate != DornenoGlobal.ConvertNullToDate(EmailScanMainItem.ItemDataRow["DOCUMENT_DATE"]) || m_oEmailScanMessage.ReceivedDate != DornenoGlobal.ConvertNullToDate(EmailScanMainItem.ItemDataRow["RECEIVED_DATE"]))
                {
                    EmailScanMainItem.ItemDataRow["SUBJECT1"] = m_oEmailScanMessage.Subject;
                    EmailScanMainItem.ItemDataRow["DOCUMENT_DATE"] = m_oEmailScanMessage.MessageDate;
                    EmailScanMainItem.ItemDataRow["RECEIVED_DATE"] = m_oEmailScanMessage.ReceivedDate;
                    EmailScanMainItem.ItemDataRow["EMAIL1"] = sEmailSender;


                    string sBodyText = m_oEmailScanMessage.HtmlMessage;

                    System.Diagnostics.Trace.Write("UpdateEmailScanDocumentMetaData: EmailScanMainItem data filled. ");

                    // An HTML body is stored in the Html memo node and converted to text for the
                    // XML scan; without HTML, the plain-text body is stored and scanned as it is.
                    if (string.IsNullOrEmpty(sBodyText))
                    {
                        sBodyText = m_oEmailScanMessage.TextMessage;

                        Application.Item.SetMemoDataInXml(EmailScanMainItem.ItemKey, DornenoApp.Item.MemoNode.PlainText, sBodyText);
                    }
                    else
                    {
                        Application.Item.SetMemoDataInXml(EmailScanMainItem.ItemKey, DornenoApp.Item.MemoNode.Html, sBodyText);

                        sBodyText = DornenoGlobal.HTMLToText(sBodyText, false);
                    }

                    // Values from an embedded XML block are placed in the row before Commit, so
                    // they are saved together with the rest.
                    StoreEmailXmlMetadata(EmailScanMainItem, sBodyText);

                    if (oBarcodeWatcherConfig != null)
                    {
                        ObriRo.BarcodeFile.SetMainItemField(EmailScanMainItem, oBarcodeWatcherConfig.SetMainItemField, oBarcodeWatcherConfig.SetMainItemValue);
                    }

                    EmailScanMainItem.Commit();

                    System.Diagnostics.Trace.Write("UpdateEmailScanDocumentMetaData: EmailScanMainItem data updated. ");
                }

                System.Diagnostics.Trace.Write("UpdateEmailScanDocumentMetaData: Return true. ");
                return true;
            }

            System.Diagnostics.Trace.Write("UpdateEmailScanDocumentMetaData: Return false. ");

            return false;
        }

        /// <summary>
        /// Copies values from an XML block embedded in the body text into item fields of di without
        /// committing. Returns true if at least one field was set.
        /// </summary>
        private bool StoreEmailXmlMetadata(GaltaNia.IGaltaNia di, string sBodyText)
        {
            bool bResult = false;

            try
            {
                // Both searches are case-sensitive and use the first occurrence of each tag.
                var iPosStart = sBodyText.IndexOf("<XML");

                var iPosEnd = sBodyText.IndexOf("</XML>");

                if (iPosStart >= 0 && iPosEnd > iPosStart)
                {
                    // The 6 is the length of "</XML>", so the closing tag is included. For
                    // example, a start of 10 and an end of 40 take 36 characters, positions 10
                    // through 45.
                    var strMailXml = sBodyText.Substring(iPosStart, iPosEnd + 6 - iPosStart);

                    XmlDocument xmlData = new XmlDocument();

                    try
                    {
                        xmlData.LoadXml(strMailXml);
                    }
                    catch (XmlException)
                    {
                        // Malformed XML gets one repair attempt. If that still fails to parse, the
                        // exception reaches the outer catch and false is returned.
                        if (strMailXml.Length > 0)
                        {
                            strMailXml = DornenoGlobal.CorrectXML(strMailXml, true);
                        }

                        if (strMailXml.Length > 0)
                        {
                            xmlData.LoadXml(strMailXml);
                        }
                    }

                    // When an XSL file is available, the transformed text replaces the parsed
                    // document.
                    if (XslTransform(ref strMailXml))
                    {
                        xmlData.LoadXml(strMailXml);
                    }

                    // The expected shape is a root element whose first child holds one element per
                    // field, for example <XML><ROW><SUBJECT1>Hi</SUBJECT1></ROW></XML>.
                    if (xmlData.HasChildNodes && xmlData.DocumentElement.HasChildNodes && xmlData.DocumentElement.FirstChild.HasChildNodes)
                    {
                        foreach (XmlNode item in xmlData.DocumentElement.FirstChild.ChildNodes)
                        {
                            var sItemField = item.Name.ToUpper();

                            // Maps element names to column names. ITEM_KEY is never written,
                            // SEQUENCE goes to IT_SEQUENCE, and FUNCTION and DFUNCTION are
                            // switched to the name the provider uses, which is DFUNCTION on
                            // Oracle.
                            switch (sItemField)
                            {
                                case "ITEM_KEY":
                                    sItemField = string.Empty;
                                    break;

                                case "SEQUENCE":
                                    sItemField = "IT_SEQUENCE";
                                    break;

                                case "FUNCTION":
                                    if (Application.DataConn.DbType == DornenoApp.Db.DbProvider.Oracle)
                                    {
                                        sItemField = "DFUNCTION";
                                    }
                                    break;

                                case "DFUNCTION":
                                    if (Application.DataConn.DbType != DornenoApp.Db.DbProvider.Oracle)
                                    {
                                        sItemField = "FUNCTION";
                                    }
                                    break;
                            }


                            if (sItemField.Length > 0 && Application.Item.IsItemField(sItemField))
                            {
                                try
                                {
                                    var sItemValue = DornenoGlobal.ConvertNullAndTrim(item.InnerText);

                                    if (sItemValue.Length > 0)
                                    {
                                        // Memo values are cut to the form field's UsedLen; for
                                        // example, 300 characters become 255 when UsedLen is 255.
                                        if (DornenoApp.App.ItemFieldType(sItemField) == DornenoApp.App.FieldType.Memo)
                                        {
                                            var ufi = di.FormFields.FindField(sItemField);

                                            if (ufi != null && sItemValue.Length > ufi.UsedLen)
                                            {
                                                sItemValue = sItemValue.Substring(0, ufi.UsedLen);
                                            }
                                        }

                                        di.ItemDataRow[sItemField] = Dorneno.EvdaBex.DornenoGlobal.Parse(sItemField, sItemValue);
                                        bResult = true;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure on one field is traced, and the remaining fields
                                    // are still tried.
                                    System.Diagnostics.Trace.Write(ex);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return bResult;
        }

        /// <summary>
        /// Returns true and replaces sXml only when an XSL text was found and the transform
        /// succeeded; otherwise sXml keeps its value.
        /// </summary>
        private bool XslTransform(ref string sXml)
        {
            bool bResult = false;

            try
            {
                var strScanEmailXsl = GetScanEmailXslText(Application);

                if (strScanEmailXsl.Length > 0)
                {
                    sXml = DornenoGlobal.XslTransform(sXml, strScanEmailXsl);
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return bResult;
        }

        private string GetScanEmailXslText(DornenoApp.App oDornenoApplication)
        {
            var strScanEmailXslPath = GetScanEmailXslFilePath(oDornenoApplication);

            if (strScanEmailXslPath.Length > 0)
            {
                return DornenoFSO.ReadAllText(strScanEmailXslPath);
            }

            return string.Empty;
        }

        private const string XSLDIR = "xsl";
        private const string SCANEMAILXSLFILE = "scanemail.xsl";
        private const string SCANEMAILDEFAULTXSLFILE = "scanemail-default.xsl";


        /// <summary>
        /// Resolves scanemail.xsl in the xsl folder. When the file is missing it is copied from the
        /// default file, and an existing file is never overwritten, so local edits survive. Returns
        /// an empty string when no file can be found or made.
        /// </summary>
        public string GetScanEmailXslFilePath(DornenoApp.App oDornenoApplication)
        {
            var strResult = string.Empty;

            try
            {
                var strScanEmailXslDirectory = GetScanEmailXslDirectory(oDornenoApplication);

                if (strScanEmailXslDirectory.Length > 0)
                {
                    var strScanEmailXslPath = DornenoGlobal.AssemblePath(strScanEmailXslDirectory, SCANEMAILXSLFILE);

                    if (!File.Exists(strScanEmailXslPath))
                    {
                        var strScanEmailDefaultXslPath = GetScanEmailDefaultXslFilePath(oDornenoApplication);

                        if (strScanEmailDefaultXslPath.Length > 0)
                        {
                            File.Copy(strScanEmailDefaultXslPath, strScanEmailXslPath, true);
                        }
                    }

                    if (File.Exists(strScanEmailXslPath))
                    {
                        strResult = strScanEmailXslPath;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return strResult;
        }

        /// <summary>
        /// Applies the same scheme one step back: when scanemail-default.xsl is missing, it is
        /// seeded from Templates/xsl/scanemail.xsl under the application base directory.
        /// </summary>
        public static string GetScanEmailDefaultXslFilePath(DornenoApp.App oDornenoApplication)
        {
            var strResult = string.Empty;

            try
            {
                var strScanEmailXslDirectory = GetScanEmailXslDirectory(oDornenoApplication);

                if (strScanEmailXslDirectory.Length > 0)
                {
                    var strScanEmailDefaultXslPath = DornenoGlobal.AssemblePath(strScanEmailXslDirectory, SCANEMAILDEFAULTXSLFILE);

                    if (!File.Exists(strScanEmailDefaultXslPath))
                    {
                        var strScanEmailXslPath = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(TemplatesDirectory, XSLDIR), SCANEMAILXSLFILE);

                        if (File.Exists(strScanEmailXslPath))
                        {
                            File.Copy(strScanEmailXslPath, strScanEmailDefaultXslPath, true);
                        }
                    }

                    if (File.Exists(strScanEmailDefaultXslPath))
                    {
                        strResult = strScanEmailDefaultXslPath;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return strResult;
        }

        private static string TemplatesDirectory
        {
            get
            {
                return DornenoGlobal.AssemblePath(AppDomain.CurrentDomain.BaseDirectory, "Templates");
            }
        }

        private static string GetScanEmailXslDirectory(DornenoApp.App oDornenoApplication)
        {
            var strResult = string.Empty;

            try
            {
                // The folder is named xsl and sits under DocRoot's parent, next to DocRoot, and is
                // created when missing. Any failure yields an empty string, which callers treat as
                // no XSL.
                strResult = DornenoGlobal.AssemblePath(Directory.GetParent(oDornenoApplication.Config.DocRoot).FullName, XSLDIR);

                if (!Directory.Exists(strResult))
                {
                    Directory.CreateDirectory(strResult);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
                strResult = string.Empty;
            }

            return strResult;
        }

        public override String GetName()
        {
            return "SCANTOEMAIL";
        }

        public override string DisplayName
        {
            get
            {
                return "Scan to email file linking";
            }
        }


        public DornenoContinuousScanToEmail() { }
    }
}
