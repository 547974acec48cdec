/*
 * Turns an email that arrives as numbered text slices into three outputs: an EML file, a ZIP of
 * its attachments and a JSON metadata record. SaveEmailMessage is the entry point. It builds the
 * target paths from a Config and then runs SaveMailUsingGraph synchronously. That method waits for
 * the slices, lets Eml parse them into a Graph Message while writing the EML, zips the
 * attachments, collects metadata and moves the temporary files into place. The slices are removed
 * afterwards whether or not saving worked. RemoveJoinItem separately deletes a recent join item
 * that never received BLOB children, and the methods trace exceptions rather than throw them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Office.AddIn.Model;
using Microsoft.Graph;
using Dorneno.Office.AddIn;
using Dorneno.Office.AddIn.DocProps;
using File = System.IO.File;
using ICSharpCode.SharpZipLib.Zip;

namespace Dorneno.Office.AddIn.Graph
{
    /// <summary>
    /// Owns no files or streams, because each method opens and closes its own; Dispose only drops
    /// the App reference.
    /// </summary>
    public class Email : IDisposable
    {
        /// <summary>
        /// Used by the instance methods for Config, item, user and setting lookups; only
        /// MailAddressText checks it for null.
        /// </summary>
        private App m_App = null;
        /// <summary>
        /// Age limit for RemoveJoinItem: a join item 10 minutes old or older is kept even if it has
        /// no BLOB children.
        /// </summary>
        private const int MAX_JOIN_ITEM_AGE_MINUTES = 10;

        public Email(App app)
        {
            m_App = app;
        }

        public void Dispose()
        {
            m_App = null;
        }

        /// <summary>
        /// Blocks the caller until the whole save has finished. The bool result of
        /// SaveMailUsingGraph is not used, so the caller sees neither success nor failure, and
        /// exceptions are only traced.
        /// </summary>
        public void SaveEmailMessage(MailRequest mr)
        {
            try
            {
                using (Config c = new Config(m_App))
                {
                    // clean up no longer needed files
                    c.CleanupOldEmailData();
                    // save token for future use
                    c.SaveMailRequestToken(mr);
                    // compose EML and ZIP target file paths from MailRequestToken
                    string sEmlName = c.UserEmlFileName(mr.Id);
                    string sEmlPath = Path.Combine(c.CommonPath, sEmlName); // full path of target EML file
                    // The ZIP shares the EML's folder and base name, so a target ending abc.eml
                    // gives one ending abc.zip and the two files pair up by name.
                    string sZipPath = Path.ChangeExtension(sEmlPath, ".zip");
                    // save email using Net-Graph API via Task.Run() in a SyncronizationContext safe way
                    AsyncHelper.RunSync(() => SaveMailUsingGraph(c, mr, sEmlPath, sZipPath));
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Deletes the join item for mr only when four conditions hold: a key is known, the item
        /// exists, it is younger than MAX_JOIN_ITEM_AGE_MINUTES and it has no BLOB children; in
        /// every other case nothing is changed.
        /// </summary>
        public void RemoveJoinItem( MailRequest mr)
        {
            try
            {
                using (Config c = new Config(m_App))
                {
                    string sKey = c.GetMailRequestJoinItemKey(mr);
                    if (!string.IsNullOrEmpty(sKey))
                    {
                        if (m_App.Item.ItemExists(sKey))
                        {
                            string sTimestamp = m_App.Item.GetItemTimeStamp(sKey);
                            // Age is the local time now minus the item's timestamp; for example, a
                            // 4-minute-old timestamp gives 4.0 and allows deletion, while a
                            // 12-minute-old one keeps the item.
                            double dAgeMinutes = DateTime.Now.Subtract(DornenoGlobal.TimestampToDate(sTimestamp)).TotalMinutes;
                            if (dAgeMinutes < MAX_JOIN_ITEM_AGE_MINUTES && !m_App.Item.HasChildren(sKey, "BLOB"))
                            {
                                IGaltaNia di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, m_App);
                                // ...join item still exists and has no children, so delete it now
                                di.DeleteItem();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Returns true only when a message was parsed and the temporary EML is non-empty; in that
        /// case the files are moved into place and the metadata JSON is written last. On any other
        /// outcome the final paths are not written, although the old memo metadata has already been
        /// removed by then.
        /// </summary>
        private async Task<bool> SaveMailUsingGraph(Config c, MailRequest mr, string sEmlPath, string sZipPath)
        {
            try
            {
                Trace.WriteLine("Saving e-mail message Id " + mr.Id + " to EML file " + sEmlPath);
                // save using temp (tmp) file extension first to prevent other users using reading the size
                //  files (sZipTmp) before EML has been saved (sEmlPath).
                string sTmp = DornenoGlobal.TimestampString();
                // One timestamp suffix pairs the two temp files, as in x.eml.<stamp> and
                // x.zip.<stamp>; the final names appear only through the moves below.
                string sEmlTmp = sEmlPath + "." + sTmp;
                string sZipTmp = sZipPath + "." + sTmp;
                // remove old meta information from memos
                c.RemoveEmailMetaDataFromGlobalMemo(mr.Id);
                // get message from file slices
                //  ..save created EML to file sEmlTmp and at the same time also the ZIP attachments to file sZipTmp
                Message message = await TryGetMessageFromFileSlices(mr, sEmlTmp, sZipTmp);
                if (message != null)
                {
                    // collect meta data of email message
                    EmailMetaData emailMetadata = CollectMetaData(message);
                    emailMetadata.Id = mr.Id;

                    // get size of EML file and write final files
                    int iSize = 0;
                    // An EML file that is missing or empty counts as failure, so no file is moved
                    // and no metadata is written.
                    if (File.Exists(sEmlTmp))
                    {
                        iSize = (int)DornenoFso.FileLength(sEmlTmp);
                        if (iSize > 0)
                        {
                            // write tmp files to final targets
                            emailMetadata.TotalSize = iSize;
                            // The ZIP is moved before the EML, so when both moves work the ZIP is
                            // already in place once the EML appears. A failed move is only traced
                            // and does not stop the next steps. If no temp ZIP was written, any
                            // earlier ZIP at the target stays.
                            TryMoveFile(sZipTmp, sZipPath);
                            TryMoveFile(sEmlTmp, sEmlPath);
                            // Metadata is saved only after both moves, so it never refers to files
                            // that were not yet moved.
                            c.SaveEmailMetadataToJson(emailMetadata);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            finally
            {
                // The finally block runs on every exit from the try, so the slices for mr.Id are
                // removed after success, failure and exception alike, and a later call for the
                // same Id finds none.
                using (FileSlice fs = new FileSlice(m_App, mr.Id))
                {
                    fs.RemoveSlices();
                }
                // Requests a full collection once the large strings and byte arrays of the message
                // are no longer referenced.
                GC.Collect();
            }
            return false;
        }

        /// <summary>
        /// Replaces the target with the temp file. The old target is deleted first because
        /// File.Move throws when the destination already exists. A missing temp file leaves the
        /// target unchanged, and errors are traced rather than thrown.
        /// </summary>
        private void TryMoveFile(string sTmpPath, string sTargetPath)
        {
            try
            {
                if (File.Exists(sTmpPath))
                {
                    // delete possibly exisiting previous copy of targe file
                    DornenoFso.DeleteFile(sTargetPath);
                    File.Move(sTmpPath, sTargetPath);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }


        /// <summary>
        /// Polls the slices every 500 ms until all have arrived or a timeout passes. Returns the
        /// parsed Message, or null if no content arrived, parsing failed or an exception occurred.
        /// As side effects it writes the EML to sEmlPath and the attachments to sZipPath, which are
        /// the temp paths here.
        /// </summary>
        private async Task<Message> TryGetMessageFromFileSlices(MailRequest mr, string sEmlPath, string sZipPath)
        {
            // get mime data from file slices

            try
            {
                StringBuilder content = null;
                using (FileSlice fs = new FileSlice(m_App, mr.Id))
                {
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    while (true)
                    {
                        // TryGetTextFromSlices sets the error count on each pass, so the limit
                        // follows the latest attempt: 0 errors allows 40 s of total elapsed time,
                        // and 2 errors allow 40000 * 3 = 120 s.
                        int iErrorCount = 0;
                        // The loop also exits on timeout, and content then holds whatever the last
                        // call returned; if that is null, nothing is parsed and null is returned.
                        if (fs.TryGetTextFromSlices(mr.FileSliceCount, out content, out iErrorCount)
                            || sw.ElapsedMilliseconds > 40000 * (1+iErrorCount))
                        {
                            break;
                        }
                        await Task.Delay(500);
                    }
                    sw.Stop();

                    if (content != null)
                    {
                        // create EML and process inline images as Net-Graph attachments,
                        // save attachments to file that could be bigger than EML file
                        Message email = Eml.CreateGraphMessageFromEmlData(content, sEmlPath);
                        if (email != null)
                        {
                            // The ZIP is written only for a parsed message; the entry count
                            // returned by SaveAttachmentsToZip is not used here.
                            SaveAttachmentsToZip(mr, email, sZipPath);
                        }
                        return email;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Fills the fields in order. One exception stops the rest: later fields, including
        /// Attachments, keep their defaults, but emd is still returned. A failure on a single
        /// attachment only skips that attachment.
        /// </summary>
        private EmailMetaData CollectMetaData(Message message)
        {
            EmailMetaData emd = new EmailMetaData();
            try
            {
                emd.Subject = message.Subject;
                emd.EmlFileName = GetFileName(message.Subject, ".eml");
                emd.BodyText = MailClassificationPredictionRequest.EmailBodyPlainText(message.Body.Content);
                if (message.SentDateTime != null)
                {
                    // Messages built by Eml set only ReceivedDateTime, so for them Sent and
                    // LastModified keep their default values.
                    emd.Sent = message.SentDateTime.Value.LocalDateTime;
                }
                if (message.ReceivedDateTime != null)
                {
                    emd.Received = message.ReceivedDateTime.Value.LocalDateTime;
                }
                if (message.CreatedDateTime != null)
                {
                    emd.LastModified = message.CreatedDateTime.Value.LocalDateTime;
                }
                emd.From = MailAddressText(message.From);
                emd.To = MailAddressText(message.ToRecipients);
                emd.CC = MailAddressText(message.CcRecipients);
                // The message counts as received unless the sender text matches the current user;
                // when names are enabled, that text has the form "Name <address>".
                emd.IsReceived = !m_App.User.EmailAddressMatchesUser(emd.From);
                // TotalSize starts as the body length in characters and grows by the size of each
                // kept attachment; SaveMailUsingGraph later overwrites it with the EML file size.
                emd.TotalSize = message.Body.Content.Length;

                List<AttachmentMetaData> attachments = new List<AttachmentMetaData>();
                if (message.HasAttachments.Value)
                {
                    int i = 0;
                    foreach (var a in message.Attachments)
                    {
                        try
                        {
                            // Inline parts are excluded here because Eml keeps them in the
                            // Attachments collection alongside real attachments.
                            if (a.IsInline == null || !a.IsInline.Value)
                            {
                                string sExtension = Path.GetExtension(a.Name);
                                AttachmentMetaData amd = new AttachmentMetaData();
                                // Index counts only kept attachments, so it matches the ZIP entry
                                // names written by SaveAttachmentsToZip, which applies the same
                                // inline and ATT0/.bin filters in the same order. The match holds
                                // as long as no attachment throws before i++.
                                amd.Index = i;
                                amd.Extension = sExtension;
                                if (!SkipAttachment(a.Name, sExtension, emd.Subject))
                                {
                                    if (a.Size == null)
                                    {
                                        // Attachments built by Eml carry no Size, so the size is
                                        // taken from the decoded byte count; non-file attachments
                                        // get 0.
                                        a.Size = GetSizeFromContentBytes(a);
                                    }
                                    amd.Name = GetFileName(a.Name, sExtension);
                                    amd.ContentType = a.ContentType;
                                    amd.Size = a.Size.Value;
                                    emd.TotalSize += amd.Size;
                                    GetDocumentProperties(a, amd);
                                    attachments.Add(amd);
                                    i++;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex);
                        }
                    }
                }
                emd.Attachments = attachments.ToArray();
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return emd;
        }

        /// <summary>
        /// Returns the length of the content bytes, which are already decoded from base64.
        /// Non-file attachments return 0.
        /// </summary>
        private int GetSizeFromContentBytes(Attachment a)
        {
            // RFC4648 and RFC2045 specify that Base64 encoding is:
            // * incoded as 3 bytes of input to 4 bytes of output - 4 character in ASCII
            // * last block will be padded with = to the right to fill up 4 bytes, or
            //   there will be 1-2 '=' characters at the end.
            //   
            // Size can be calculated from base64 text as follows
            //  Size = 3 * (Length / 4)
            //  Size -=  2 bytes if the last two symbols of the encoded representation are "==",
            //  Size -=  1 byte if only the last symbol is "=".
            //
            //  ref https://stackoverflow.com/questions/4715415/base64-what-is-the-worst-possible-increase-in-space-usage
            //  ref https://stackoverflow.com/questions/13378815/base64-length-calculation
            //  ref http://en.wikipedia.org/wiki/Base64#Padding
            //  ref http://tools.ietf.org/html/rfc3548#section-3
            //  ref https://stackoverflow.com/questions/29846436/base64-length-after-removing-the-padding

            int i = 0;
            // An exception while reading ContentBytes is traced and leaves the result 0.
            try
            {
                if (a is FileAttachment)
                {
                    FileAttachment fa = a as FileAttachment;
                    // ContentBytes holds decoded bytes, so its length is the size
                    i = fa.ContentBytes.Length;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return i;
        }

        /// <summary>
        /// Returns true for a null or empty name and for names starting with ATT0 (in any case)
        /// that have a .bin extension. For example, ATT00001.bin is skipped, while ATT00001.txt and
        /// att.bin are kept. The subject is used only for the trace line, and a missing extension
        /// is derived from the name.
        /// </summary>
        private static bool SkipAttachment(string sName, string sExtension = null, string sEmailSubject = null)
        {
            // return true for meta data stuff Outlook inserts into e-mail attachments in EML format...
            if (string.IsNullOrEmpty(sName))
                return true;

            if (sExtension == null) {
                sExtension = Path.GetExtension(sName);
            }

            if (sName.StartsWith("ATT0", StringComparison.InvariantCultureIgnoreCase) && string.Compare(sExtension, ".bin", true)==0)
            {
                // write small debug message, just for fun...
                if (sEmailSubject != null) {
                    Trace.WriteLine(
                        String.Format("Skipped attachment {0} in e-mail {1}",
                        sName, sEmailSubject));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only file attachments get properties, which are built from their bytes and name; a
        /// failure leaves amd.DocumentProperties unset and is traced.
        /// </summary>
        private void GetDocumentProperties(Attachment a, AttachmentMetaData amd)
        {
            try
            {
                FileAttachment fa = a as FileAttachment;
                if (fa != null)
                {
                    using (DocumentProperties props = new DocumentProperties(fa.ContentBytes, fa.Name))
                    {
                        amd.DocumentProperties = props.Dictionary;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Write attachments of Graph EmailMessage into a ZIP file with each name being the index
        /// of the attachment. Inline icons will not be included.
        /// </summary>
        /// <param name="email">Graph EmailMessage</param>
        /// <param name="sZipFilePath">Full file name of target Zip-archive file</param>
        /// <remarks>NOTE: can take 10 seconds if message has many or huge attachments</remarks>
        public static int SaveAttachmentsToZip(MailRequest mr, Message email, string sZipFilePath)
        {
            // i counts the entries written and is returned. It is 0 when the message has no
            // attachments or the ZIP could not be opened, and it holds the count reached so far if
            // a later step throws.
            int i = 0;
            // write Netgraph e-mail message to ZIP file that will include attachments and meta data files
            try
            {
                if (email.HasAttachments.Value)
                {
                    Trace.WriteLine("Saving attachments of e-mail message Id " + mr.Id + " to ZIP file " + sZipFilePath);
                    // FileMode.Create truncates any existing file, and FileShare.ReadWrite lets
                    // other processes open the file while it is being written.
                    using (FileStream fs = new FileStream(sZipFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        using (ZipOutputStream zipStream = new ZipOutputStream(fs))
                        {
                            // Level 3 trades a larger archive for faster compression.
                            zipStream.SetLevel(3); //0-9, 9 being the highest level of compression

                            foreach (var a in email.Attachments)
                            {
                                // These two filters must stay the same as those in CollectMetaData
                                // so that entry names keep matching the metadata Index values.
                                if (a.IsInline != null && a.IsInline.Value)
                                    continue;
                                if (SkipAttachment(a.Name))
                                    continue;
                                // Entries are named only by a running index (0, 1, 2 …) with no
                                // original name or extension; CollectMetaData records the name and
                                // extension under the same Index.
                                ZipEntry entry = new ZipEntry((i++).ToString());
                                if (a.LastModifiedDateTime != null)
                                {
                                    entry.DateTime = a.LastModifiedDateTime.Value.UtcDateTime;
                                }
                                else
                                {
                                    entry.DateTime = DateTime.UtcNow;
                                }
                                // The entry is opened before the content is read, so a failed read
                                // still leaves an empty entry and keeps the later indexes aligned.
                                zipStream.PutNextEntry(entry);

                                try
                                {
                                    // File attachments copy their decoded bytes. Other kinds fall
                                    // back to a base64 ContentBytes value in AdditionalData, whose
                                    // key is matched case-insensitively. An entry with neither
                                    // source stays empty.
                                    if (a is FileAttachment)
                                    {
                                        using (MemoryStream memStream = new MemoryStream((a as FileAttachment).ContentBytes))
                                        {
                                            memStream.CopyTo(zipStream);
                                        }
                                    }
                                    else if (a.AdditionalData != null)
                                    {
                                        foreach (var keyValuePair in a.AdditionalData)
                                        {
                                            if (string.Compare(keyValuePair.Key, "ContentBytes", true) == 0)
                                            {
                                                using (MemoryStream memStream = new MemoryStream(System.Convert.FromBase64String(keyValuePair.Value as string)))
                                                {
                                                    memStream.CopyTo(zipStream);
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    Trace.Write(e);
                                }
                                zipStream.CloseEntry();
                                // With IsStreamOwner cleared, closing zipStream leaves fs open,
                                // and fs is then closed by its own using block.
                                zipStream.IsStreamOwner = false;
                            }

                            // Finish writes the ZIP central directory, without which the archive
                            // cannot be read.
                            zipStream.Finish();
                            zipStream.Close();
                        }
                    }
                    Trace.WriteLine("Saved attachments of e-mail message Id " + mr.Id + " to ZIP file " + sZipFilePath);
                }
                else
                {
                    Trace.WriteLine("No attachments to save for e-mail message Id " + mr.Id);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return i;
        }

        /// <summary>
        /// Returns "N &lt;A&gt;" for a name N and address A when the
        /// OfficeAddInIncludeNameInEmailAddresses setting is on; otherwise, or when there is no
        /// App, it returns only A.
        /// </summary>
        private string MailAddressText(Recipient recipient)
        {
            if (m_App != null && m_App.Config.OfficeAddInIncludeNameInEmailAddresses)
            {
                return recipient.EmailAddress.Name + " <" + recipient.EmailAddress.Address + ">";
            }
            else
            {
                return recipient.EmailAddress.Address;
            }
        }

        /// <summary>
        /// Joins the recipients with ';' and no spaces, as in A;B; an empty list gives an empty
        /// string.
        /// </summary>
        private string MailAddressText(IEnumerable<Recipient> recipients)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Recipient recipient in recipients)
            {
                if (sb.Length > 0) sb.Append(';');
                sb.Append(MailAddressText(recipient));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds a file name of at most 100 characters. It strips illegal characters, removes a
        /// trailing copy of the extension case-insensitively, trims whitespace, cuts the base to
        /// 100 minus the extension length and then re-adds the extension. For example, a
        /// 120-character subject with .eml keeps 96 characters plus .eml. A null name gives just
        /// the extension.
        /// </summary>
        private string GetFileName(string sName, string sExtension)
        {
            sName = DornenoGlobal.StripIlligalDirChars(sName ?? string.Empty);
            if (sExtension == null) {
                sExtension = string.Empty;
            }
            if (sExtension.Length > 0 && sName.EndsWith(sExtension, StringComparison.InvariantCultureIgnoreCase))
            {
                sName = sName.Substring(0, sName.Length - sExtension.Length);
            }
            sName = sName.Trim();
            int maxContentLength = 100 - sExtension.Length;
            if (sName.Length > maxContentLength)
            {
                sName = sName.Substring(0, maxContentLength).TrimEnd();
            }

            return sName + sExtension;
        }
    }
}
