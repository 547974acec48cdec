/*
 * Runs a background worker that polls a signing-service customer queue for signed-document
 * messages and applies each message to the matching local item. Work opens the queue, drains an
 * in-memory retry list before every poll, and passes each message to ProcessMessageAsync. When the
 * item is not found, ProcessMessageAsync requeues the message with a first-seen timestamp kept in
 * AdditionalData. Otherwise it downloads the signed PDF and audit log, updates signing status and
 * sets the completion field. Messages that fail with HttpRequestException are kept in a static
 * ConcurrentQueue for a later pass without a queue. A shared CancellationTokenSource, cancelled in
 * OnServiceStop, ends the loops and cuts short their WaitOne pauses.
 */
using Dorneno.DornenoApp;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Dorneno.SigningService.Client;
using Dorneno.Signing.Common;
using Dorneno.GaltaNia;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public class DornenoContinuousProcessSigned : DornenoContinuousBackgroundProcess
    {
        /// <summary>
        /// Upper bound, in minutes since the first requeue, for putting a message whose item is not
        /// found back on the queue; at 90 or more the message is dropped with a trace.
        /// </summary>
        private const int MAXREQUEUEMINUTES = 90;
        /// <summary>
        /// Prefix that marks requeue data at the start of message.AdditionalData, written as
        /// "REQUEUE:&lt;timestamp&gt;" and joined to any earlier AdditionalData with a '|'.
        /// </summary>
        private const string REQUEUE_ = "REQUEUE:";
        /// <summary>
        /// Milliseconds, so 5 seconds. Used as the pause after a requeue when the queue already
        /// held messages, between retried messages, and before reopening the queue in Work.
        /// </summary>
        private const int WAITAFTERREQUEUEWHENNONEMPTY = 5000;
        /// <summary>
        /// Milliseconds, so 50 seconds. Used as the pause after a requeue into a queue that was
        /// empty, because the requeued message would be the next one read.
        /// </summary>
        private const int WAITAFTERREQUEUEWHENEMPTY = 50000;
        /// <summary>
        /// Cancelled by OnServiceStop. Every loop checks it through Continue, and its WaitHandle
        /// lets the one-second and retry pauses end early.
        /// </summary>
        private CancellationTokenSource m_cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Static, so shared by every instance. QueueForRetryAsync adds messages that failed with
        /// an HttpRequestException, and RetryPreviousMessages drains them before each queue poll.
        /// </summary>
        private static readonly ConcurrentQueue<SignedDocumentMessage> m_RetryMessages = new ConcurrentQueue<SignedDocumentMessage>();

        public override string GetName()
        {
            return "SIGNED";
        }

        public override string DisplayName
        {
            get
            {
                return "Process signed documents";
            }
        }

        public override void Initialize()
        {
            // The task is added only when signing is enabled and the configured queue ID converts
            // to a non-empty Guid; otherwise CanAddService is false.
            if (Application.Config.SigningServiceEnabled)
            {
                CanAddService = !Conversion.ToGuid(Application.Config.SigningServiceQueueId).Equals(Guid.Empty);
                if (!CanAddService)
                {
                    Trace.WriteLine(string.Format("Cannot start SIGNED background task because retrieving the queue ID for {0} failed.", Application.Config.SigningServiceCustomerId), "WARNING");
                }
            }
            else
            {
                CanAddService = false;
            }
            this.Interval = 30;
        }

        public override void Work()
        {
            // Each pass of this outer loop opens a fresh CustomerQueue. After an inner break or an
            // exception, the queue is reopened after a 5-second sleep.
            while (Continue())
            {
                // Reset on every outer pass, so it only tracks error results within one opened
                // queue.
                bool bPreviousFailed = false;
                try
                {
                    // Messages kept after HTTP failures are processed first, before a new queue is
                    // opened.
                    RetryPreviousMessages();
                    using (CustomerQueue cq = new CustomerQueue(Application.Config.SigningServiceQueuePrefix, Conversion.ToGuid(Application.Config.SigningServiceQueueId), CustomerQueueType.Input))
                    {
                        while (Continue())
                        {
                            // Drained again before every poll, so kept messages are handled
                            // between queue reads. They are processed with a null queue and
                            // therefore never requeued.
                            RetryPreviousMessages();
                            SignedDocumentMessage message = cq.GetNextSignedDocument(10, 30, m_cancellationTokenSource.Token);
                            if (message != null)
                            {
                                Trace.WriteLine("Received SignedDocumentMessage: " + Newtonsoft.Json.JsonConvert.SerializeObject(message));
                                // Blocking on .Result handles messages one at a time. A false
                                // result means the message was requeued, dropped or failed, and
                                // nothing more is done with it here.
                                bool result = ProcessMessageAsync(message, cq, m_cancellationTokenSource.Token).Result;
                            }
                            else if (!string.IsNullOrEmpty(cq.LastError))
                            {
                                // On a non-empty LastError with no message, both branches end the
                                // inner loop; the flag only decides whether the warning is traced
                                // first.
                                if (bPreviousFailed)
                                {
                                    // Prevent constant flooding on same error
                                    break;
                                }
                                else
                                {
                                    bPreviousFailed = true;
                                }
                                Trace.WriteLine("Error in customer queue handling: " + cq.LastError, "WARNING");
                                break; // Stop the queue handling, we can't do anything here. Let the service try again and hope it will go better the next time.
                            }
                            else
                            {
                                // A null message with no error means the queue had nothing to
                                // deliver.
                                bPreviousFailed = false;
                            }
                            // One-second pause between polls; cancelling the token ends it at
                            // once.
                            m_cancellationTokenSource.Token.WaitHandle.WaitOne(1000);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Any exception, including one from opening the queue, is traced, and the
                    // outer loop tries again after the sleep.
                    Trace.Write(exc);
                }
                if (Continue())
                {
                    // Unlike the WaitOne pauses, this sleep does not end on cancellation; it runs
                    // only when Continue was still true just before it.
                    Thread.Sleep(WAITAFTERREQUEUEWHENNONEMPTY);
                }
            }
        }

        /// <summary>
        /// Takes kept messages one at a time until the list is empty or Continue fails, then waits
        /// 5 seconds or until cancellation after each one. The null queue makes ProcessMessageAsync
        /// skip requeueing. A message that fails again with an HTTP error is enqueued anew, so it
        /// can come up again later in this same loop.
        /// </summary>
        private void RetryPreviousMessages()
        {
            SignedDocumentMessage message;
            while (Continue() && m_RetryMessages.TryDequeue(out message))
            {
                bool result = ProcessMessageAsync(message, null, m_cancellationTokenSource.Token).Result;
                m_cancellationTokenSource.Token.WaitHandle.WaitOne(WAITAFTERREQUEUEWHENNONEMPTY);
            }
        }

        /// <summary>
        /// Ends the work and retry loops when the base class reports IntervalElapsed or the token
        /// is cancelled; each check also forces a garbage collection.
        /// </summary>
        private bool Continue()
        {
            GC.Collect();
            return !this.IntervalElapsed && !m_cancellationTokenSource.IsCancellationRequested;
        }

        public override void OnServiceStop()
        {
            // Cancelling first wakes any WaitOne pause in Work or RetryPreviousMessages, so those
            // loops see Continue return false.
            m_cancellationTokenSource.Cancel();
            base.OnServiceStop();
        }

        /// <summary>
        /// Returns true only when ProcessSignedFileMessageAsync handled a signed file; requeued,
        /// dropped, unknown-key and error cases all return false. A null queue marks a retry from
        /// the in-memory list. In that case a missing item is not requeued and ends with a plain
        /// false.
        /// </summary>
        private async Task<bool> ProcessMessageAsync(SignedDocumentMessage message, CustomerQueue queue, CancellationToken token = default(CancellationToken))
        {
            try
            {
                // Messages without ExternalId, or whose ID does not convert to an item key, are
                // skipped and return false.
                if (message.ExternalId.HasValue)
                {
                    string sItemKey = Conversion.ToItemKey(message.ExternalId.Value);
                    if (sItemKey != null)
                    {
                        IGaltaNia diItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Application);
                        // Covers both a key that resolves to nothing and an item that neither
                        // exists nor is marked deleted. A deleted item skips this block and is
                        // then turned away by the Exists check below.
                        if (diItem == null || !diItem.ExistsOrDeleted)
                        {
                            if (queue != null)
                            {
                                // Empty when the message carries no valid requeue timestamp. That
                                // leaves the age at 0, so a first requeue is always allowed.
                                string sFirst = GetRequeueTimestamp(message);
                                int iMinutesSinceFirst = 0;
                                if (EvdaBex.DornenoGlobal.IsTimestamp(sFirst))
                                {
                                    // Example: first requeued at 10:00 UTC and read again at 11:31
                                    // gives 91 minutes, which fails the check below, so the
                                    // message is dropped. Convert.ToInt32 rounds the fractional
                                    // minutes.
                                    iMinutesSinceFirst = Convert.ToInt32(DateTime.UtcNow.Subtract(EvdaBex.DornenoGlobal.TimestampToDateUTC(sFirst)).TotalMinutes);
                                }
                                Trace.WriteLine(string.Format("Received SignedDocumentMessage with item key {0} not in this JOIN database. First requeued {1} minute(s) ago.", sItemKey, iMinutesSinceFirst), "WARNING");

                                if (iMinutesSinceFirst < MAXREQUEUEMINUTES)
                                {
                                    // Keeps an existing first timestamp and only stamps the
                                    // current time on the first requeue, so the 90-minute limit
                                    // counts from the first time the message was put back.
                                    sFirst = SetRequeueTimestamp(message);
                                    // Peeked before adding, so this shows whether other messages
                                    // were already waiting.
                                    bool bWasEmpty = queue.CloudQueue.PeekMessage() == null;
                                    queue.AddMessage(message, token);
                                    Trace.WriteLine(string.Format("SignedDocumentMessage was requeued with timestamp {0}: {1}", sFirst, Newtonsoft.Json.JsonConvert.SerializeObject(message)));
                                    await Task.Delay(bWasEmpty ? WAITAFTERREQUEUEWHENEMPTY : WAITAFTERREQUEUEWHENNONEMPTY);
                                }
                                else
                                {
                                    Trace.WriteLine(string.Format("SignedDocumentMessage was first seen at {0} UTC ({1} minutes ago), will not requeue it again. {2}{3}", sFirst, iMinutesSinceFirst, Environment.NewLine, Newtonsoft.Json.JsonConvert.SerializeObject(message)));
                                }
                                // Whether requeued or dropped, the message is not processed
                                // further here.
                                return false;
                            }
                        }

                        if (diItem != null && diItem.Exists)
                        {
                            // The requeue prefix is removed so that UpdateSigningProgressData,
                            // which checks AdditionalData for a leading "SGERR_", sees the text as
                            // it was sent.
                            if (MessageHasRequeueData(message))
                            {
                                Trace.WriteLine(string.Format("SignedDocumentMessage was requeued. Please check other JOIN environments for duplicate signing configuration: {0}{1}", Environment.NewLine, Newtonsoft.Json.JsonConvert.SerializeObject(message)), "WARNING");
                                RemoveRequeueData(message);
                            }

                            Guid customerId = Conversion.ToGuid(Application.Config.SigningServiceCustomerId);

                            bool bSigned = false;
                            using (SigningService.Client.Client client = new SigningService.Client.Client())
                            {
                                // The signed PDF is fetched only for a signed event on a blob
                                // where SignedBy and NotSignedBy are both zero. Every other
                                // message on an existing item only updates progress data.
                                if (message.SignedOn.HasValue && message.SignedBy == 0 && message.NotSignedBy == 0 && diItem is IGaltaNiaBlob)
                                {
                                    bSigned = await ProcessSignedFileMessageAsync(client, message, diItem as IGaltaNiaBlob, customerId, token);
                                }

                                // Runs for every existing item, after the file step, using the
                                // same client.
                                await UpdateSigningProgressData(client, message, diItem, customerId, token);
                            }

                            return bSigned;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
                // Only HttpRequestException failures are kept for retry; other exceptions are
                // traced and the message ends with false.
                await QueueForRetryAsync(message, exc, token);
            }
            finally
            {
                GC.Collect();
            }
            return false;
        }

        /// <summary>
        /// Reads the timestamp between the "REQUEUE:" prefix and the next '|' or the end of the
        /// string, and returns it only if IsTimestamp accepts it, otherwise string.Empty. Example:
        /// "REQUEUE:&lt;ts&gt;|SGERR_1" yields "&lt;ts&gt;", while "REQUEUE:|x" finds the pipe
        /// right at the prefix length, fails the length check and yields empty.
        /// </summary>
        public static string GetRequeueTimestamp(SignedDocumentMessage message)
        {
            if (MessageHasRequeueData(message))
            {
                // Searching from the prefix length means only a pipe after the prefix counts.
                int iPipeIndex = message.AdditionalData.IndexOf('|', REQUEUE_.Length);
                if (iPipeIndex < 0)
                {
                    iPipeIndex = message.AdditionalData.Length;
                }
                if (iPipeIndex > REQUEUE_.Length)
                {
                    string sFirst = message.AdditionalData.Substring(REQUEUE_.Length, iPipeIndex - REQUEUE_.Length);
                    if (EvdaBex.DornenoGlobal.IsTimestamp(sFirst))
                    {
                        return sFirst;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the stored first timestamp unchanged when it is valid. Otherwise it removes any
        /// malformed requeue prefix, stamps the current UTC time and puts that in front of the
        /// existing AdditionalData. Example: "SGERR_1" becomes "REQUEUE:&lt;now&gt;|SGERR_1", and
        /// null becomes "REQUEUE:&lt;now&gt;".
        /// </summary>
        public static string SetRequeueTimestamp(SignedDocumentMessage message)
        {
            string sFirst = GetRequeueTimestamp(message);
            if (string.IsNullOrEmpty(sFirst))
            {
                RemoveRequeueData(message);
                sFirst = EvdaBex.DornenoGlobal.TimestampString(DateTime.UtcNow);
                string sReQueueData = REQUEUE_ + sFirst;
                if (message.AdditionalData == null)
                {
                    message.AdditionalData = sReQueueData;
                }
                else
                {
                    message.AdditionalData = sReQueueData + "|" + message.AdditionalData;
                }
            }
            return sFirst;
        }

        /// <summary>
        /// Reverses SetRequeueTimestamp by dropping everything up to and including the first '|'
        /// after the prefix, which restores the earlier AdditionalData; with no pipe it sets
        /// AdditionalData to null. Example: "REQUEUE:&lt;ts&gt;|SGERR_1" becomes "SGERR_1", and
        /// "REQUEUE:&lt;ts&gt;" becomes null.
        /// </summary>
        public static void RemoveRequeueData(SignedDocumentMessage message)
        {
            if (MessageHasRequeueData(message))
            {
                int iPipeIndex = message.AdditionalData.IndexOf('|', REQUEUE_.Length);
                // The search starts at the prefix length, so any found pipe is past index 0, and
                // this test only tells found from not found.
                if (iPipeIndex > 0)
                {
                    message.AdditionalData = message.AdditionalData.Substring(iPipeIndex + 1);
                }
                else
                {
                    message.AdditionalData = null;
                }
            }
        }

        /// <summary>
        /// Case-sensitive prefix test; a null AdditionalData counts as having no requeue data.
        /// </summary>
        private static bool MessageHasRequeueData(SignedDocumentMessage message)
        {
            return message.AdditionalData != null && message.AdditionalData.StartsWith(REQUEUE_);
        }

        /// <summary>
        /// An "SGERR_" AdditionalData is stored as a failed report on any item type and on its
        /// source item. For blobs without an error, the current document status is fetched and
        /// stored. Non-blob items without an error get nothing. HTTP-related exceptions send the
        /// message to the retry list.
        /// </summary>
        private static async Task UpdateSigningProgressData(SigningService.Client.Client client, SignedDocumentMessage message, IGaltaNia di, Guid customerId, CancellationToken token = default(CancellationToken))
        {
            try
            {
                if (di is IGaltaNiaBlob)
                {
                    Trace.WriteLine(string.Format("Update signing progress for {0}", Path.GetFileName((di as IGaltaNiaBlob).FileName)));
                }

                if (message.AdditionalData != null && message.AdditionalData.StartsWith("SGERR_"))
                {
                    // Error occured during signing, store this in the source document
                    List<string> lsErrors = new List<string>();
                    // The whole AdditionalData string, prefix included, becomes the single error
                    // entry.
                    lsErrors.Add(message.AdditionalData);
                    DornenoApp.Signing.SetSigningInfo(di, DornenoApp.Signing.InfoType.SignReportFailed, lsErrors);
                    await SetSourceItemSigningInfo(client, message, di, customerId, lsErrors, token);
                }
                else if (di is IGaltaNiaBlob)
                {
                    // Get the document status
                    Document document = await client.Documents_GetAsync(customerId, message.TransactionId, message.DocumentId);
                    if (document != null)
                    {
                        DornenoApp.Signing.SetSigningInfo(di, DornenoApp.Signing.InfoType.DocumentStatus, document);
                        // Null errors make SetSourceItemSigningInfo store the transaction status
                        // instead.
                        await SetSourceItemSigningInfo(client, message, di as IGaltaNiaBlob, customerId, null, token);
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
                await QueueForRetryAsync(message, exc, token);
            }
        }

        /// <summary>
        /// A blob is swapped for the item named by the transaction's ExternalId, and the
        /// transaction fetched on the way is kept; a non-blob item is used as given, with no
        /// transaction. Errors are then stored as a failed report, otherwise the transaction status
        /// is stored, so a non-blob item without errors gets nothing.
        /// </summary>
        private static async Task SetSourceItemSigningInfo(SigningService.Client.Client client, SignedDocumentMessage message, IGaltaNia di, Guid customerId, List<string> lsErrors, CancellationToken token = default(CancellationToken)) 
        {
            Transaction t = null;

            // di is blob, find the (internal) item via the TransactionId
            if (di is IGaltaNiaBlob)
            {
                DornenoApp.App app = di.Application;
                // Cleared first, so a missing transaction, ExternalId or item key leaves nothing
                // to update.
                di = null;
                t = await client.Transactions_GetAsync(customerId, message.TransactionId, token);
                if (t != null)
                {
                    if (t.ExternalId.HasValue)
                    {
                        string sItemKey = Conversion.ToItemKey(t.ExternalId.Value);
                        if (sItemKey != null)
                        {
                            di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, app);
                        }
                    }
                }
            }
            if (di != null && di.Exists)
            {
                if (lsErrors != null)
                {
                    DornenoApp.Signing.SetSigningInfo(di, DornenoApp.Signing.InfoType.SignReportFailed, lsErrors);
                }
                else if (t != null)
                {
                    DornenoApp.Signing.SetSigningInfo(di, DornenoApp.Signing.InfoType.TransactionStatus, t);
                }
            }
        }

        /// <summary>
        /// Finds or creates the signed PDF blob, records signer data and audit records, stores the
        /// audit log PDF as its own blob, and on a completed transaction sets the completion field.
        /// Returns true once the steps after the download have run, even when the transaction or
        /// document is not found. Download or blob creation failures and exceptions return false.
        /// The temporary files are deleted in finally on every path.
        /// </summary>
        private static async Task<bool> ProcessSignedFileMessageAsync(SigningService.Client.Client client, SignedDocumentMessage message, IGaltaNiaBlob dibOriginalFile, Guid customerId, CancellationToken token = default(CancellationToken))
        {
            string sTempPdfPath = EvtaDorFile.GetTempFileName(dibOriginalFile.Application.Config.TempPath, ".pdf");
            string sTempAuditPdfPath = null;
            try
            {
                // The separate signed blob is created with the key derived from DocumentId, so a
                // repeated message finds it here and skips the download and creation.
                IGaltaNiaBlob dibSigned = FindProcessedBlob(message, dibOriginalFile);
                if (dibSigned == null)
                {
                    // Normal case: message is received for the first time...
                    if (!await client.DownloadFileAsync(customerId, message.TransactionId, message.DocumentId, sTempPdfPath, token))
                    {
                        Trace.WriteLine(string.Format("Failed to download signed PDF (document ID {0}) for blob {1}", message.DocumentId, dibOriginalFile.ItemKey), "WARNING");
                        return false; // Maybe transient, retry later. Downloading is always async and a queue message is retried after some delay.
                    }
                    if (dibOriginalFile.Application.Config.SignedPdfReplacesOriginalFile)
                    {
                        // With this option the original blob takes the signed PDF and is itself
                        // treated as the signed blob.
                        dibOriginalFile.ProcessConvertedPdf(sTempPdfPath, true);
                        dibSigned = dibOriginalFile;
                    }
                    else
                    {
                        string sPdfFileName = Path.GetFileNameWithoutExtension(dibOriginalFile.FileName) + "-signed.pdf";
                        dibSigned = CreateSeparateFile(dibOriginalFile, sTempPdfPath, sPdfFileName, SigningService.Client.Conversion.ToItemKey(message.DocumentId));
                        if (dibSigned == null)
                        {
                            Trace.WriteLine(string.Format("Failed to create signed PDF blob (document ID {0}) for blob {1}", message.DocumentId, dibOriginalFile.ItemKey), "WARNING");
                            return false;
                        }
                        dibOriginalFile.LinkSignedPdf(dibSigned, true);
                    }
                }

                var transaction = await client.Transactions_GetAsync(customerId, message.TransactionId, token);
                if (transaction != null)
                {
                    // Only the document matching the message's DocumentId supplies the signing
                    // time. Without it the signer and audit steps are skipped, but completion
                    // handling still runs.
                    Document document = transaction.Documents.Where(d => d.Id.Equals(message.DocumentId)).FirstOrDefault();
                    if (document != null)
                    {
                        if (document.Signed.HasValue)
                        {
                            foreach (Signature signature in transaction.Signatures)
                            {
                                // Each signature of the transaction is applied with the same
                                // document signing time, converted to local time.
                                dibSigned.UpdateAfterSign(signature.EmailAddress, signature.Name, document.Signed.Value.LocalDateTime);
                            }

                            string sAuditMemo = DornenoApp.Signing.SignatureAuditMemo("SIGNED", transaction.Signatures, document.Signed.Value.LocalDateTime);
                            dibOriginalFile.Application.AuditRecord("ITEM", dibSigned.ItemKey, DornenoApp.App.AuditType.Signed, string.Empty, DornenoApp.Db.Index.Index_ProcessingDate, sAuditMemo);
                            // Avoids writing the same audit record twice when the signed PDF
                            // replaced the original.
                            if (dibSigned != dibOriginalFile)
                            {
                                dibOriginalFile.Application.AuditRecord("ITEM", dibOriginalFile.ItemKey, DornenoApp.App.AuditType.Signed, string.Empty, DornenoApp.Db.Index.Index_ProcessingDate, sAuditMemo);
                            }

                            if (document.AuditLogBlobStorageKey.HasValue)
                            {
                                sTempAuditPdfPath = EvtaDorFile.GetTempFileName(dibOriginalFile.Application.Config.TempPath, ".pdf");
                                if (!await client.DownloadAuditLogAsync(customerId, message.TransactionId, message.DocumentId, sTempAuditPdfPath, token))
                                {
                                    Trace.WriteLine(string.Format("Failed to download audit log PDF (document ID {0}) for blob {1}", message.DocumentId, dibOriginalFile.ItemKey), "WARNING");
                                }
                                else
                                {
                                    string sPdfFileName = Path.GetFileNameWithoutExtension(dibOriginalFile.FileName) + "-audit.pdf";
                                    // Created without a derived item key, unlike the signed PDF
                                    // blob.
                                    var dib = CreateSeparateFile(dibOriginalFile, sTempAuditPdfPath, sPdfFileName);
                                    if (dib != null)
                                    {
                                        dib.Commit();
                                        dibOriginalFile.Application.AuditRecord("ITEM", dib.ItemKey, DornenoApp.App.AuditType.Signed, string.Empty, DornenoApp.Db.Index.Index_ProcessingDate, sAuditMemo);
                                    }
                                }
                            }
                        }
                    }
                    // Completion is handled even when the document or its signing time was not
                    // found above.
                    if (message.TransactionCompleted)
                    {
                        if (transaction.ExternalId.HasValue)
                        {
                            // Stays null when the key, AdditionalData, deserialization or lookup
                            // fails; SetDocumentCompletionField then falls back to the blob's
                            // parent document.
                            IGaltaNia diTransactionItem = null;
                            string sItemKey = Conversion.ToItemKey(transaction.ExternalId.Value);
                            if (sItemKey != null)
                            {
                                if (!string.IsNullOrEmpty(transaction.AdditionalData))
                                {
                                    try // no harm to fail, perhaps the transaction was constructed outside JOIN
                                    {
                                        SigningRequestAdditionalData signingRequestAdditionalData = Newtonsoft.Json.JsonConvert.DeserializeObject<SigningRequestAdditionalData>(transaction.AdditionalData);

                                        diTransactionItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, dibOriginalFile.Application);
                                        if (diTransactionItem != null && diTransactionItem.Exists && diTransactionItem is IGaltaNiaWFLinkInstance)
                                        {
                                            // A workflow link instance is replaced by its main
                                            // item, after its activity may have been handled as
                                            // the requesting user.
                                            diTransactionItem = HandleSigningTransactionWorkflowLinkInstance(diTransactionItem, signingRequestAdditionalData);
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        Trace.Write(exc);
                                        // Traced, and processing goes on to set the completion
                                        // field.
                                        await QueueForRetryAsync(message, exc, token);
                                    }
                                }
                            }
                            SetDocumentCompletionField(dibOriginalFile, diTransactionItem);
                        }
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
                await QueueForRetryAsync(message, exc, token);
            }
            finally
            {
                DornenoFso.DeleteFile(sTempPdfPath);
                if (sTempAuditPdfPath != null)
                {
                    DornenoFso.DeleteFile(sTempAuditPdfPath);
                }
                GC.Collect();
            }
            return false;
        }

        /// <summary>
        /// Sets the configured completion field on the transaction item when it is a document, or
        /// else on the DOCUMENT item that is the parent of the given blob. Nothing happens when no
        /// field is configured, and errors are only traced.
        /// </summary>
        private static void SetDocumentCompletionField(IGaltaNiaBlob dibSigned, IGaltaNia diTransactionItem)
        {
            try
            {
                DornenoApp.App app = dibSigned.Application;
                string sCompletionField = app.Config.SigningServiceCompletionField;
                if (sCompletionField != null)
                {
                    IGaltaNiaDocument diDocument = (IGaltaNiaDocument)(diTransactionItem is IGaltaNiaDocument ? diTransactionItem : GaltaNia.GaltaNia.GetIGaltaNiaFromKey(dibSigned.ParentItem, app, "DOCUMENT"));
                    if (diDocument != null && diDocument.Exists)
                    {
                        // Example: field "PROCESSED" with user language "en" wants "Y" and any
                        // other language wants "J"; any other field name wants "1".
                        string sWanted = sCompletionField == "PROCESSED" ? (string.Compare(app.User.Language, "EN", true) == 0 ? "Y" : "J") : "1";
                        string sCurrent = EvdaBex.DornenoGlobal.ConvertNullAndTrim(diDocument.ItemDataRow[sCompletionField]);
                        // Case-insensitive compare, so a current "y" already counts as done and no
                        // commit is made.
                        if (string.Compare(sWanted, sCurrent, true) != 0)
                        {
                            diDocument.DisableMathMacros = false; // prevent stupid error message
                            diDocument.DisableUpdateLinkedMathMacros = false; // prevent exception for cross-reached dependencies
                            (diDocument.DisplayContext as IDictionary)["DisableAutomaticWorkflow"] = false; // workflow automations may react on completion field
                            diDocument.ItemDataRow[sCompletionField] = sWanted;
                            diDocument.Commit();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
            finally
            {
                GC.Collect();
            }
        }
        /// <summary>
        /// Returns the link instance's main item, even when handling the activity is skipped or
        /// throws after that point. If an exception occurs before MainItem is read, the given item
        /// is returned.
        /// </summary>
        private static IGaltaNia HandleSigningTransactionWorkflowLinkInstance(IGaltaNia diTransactionItem, SigningRequestAdditionalData additionalData)
        {
            try
            {
                IGaltaNiaWFLinkInstance wfl = diTransactionItem as IGaltaNiaWFLinkInstance;
                diTransactionItem = wfl.MainItem;
                string sUserLogin;
                // The activity is handled only when the link asks for handling after signing and
                // the requesting user's item key from the transaction data resolves to a login.
                if (wfl.HandleAfterSigning && EvdaBex.DornenoUser.FindUserByItemKey(wfl.Application, additionalData.UserItemKey, out sUserLogin))
                {
                    // The application user is replaced on the shared Application object while the
                    // activity is handled, and the previous user is restored afterwards.
                    var previousUser = wfl.Application.User;
                    wfl.Application.User = new EvdaBex.DornenoUser(wfl.Application, sUserLogin); // user may use another user signing in, we should handle as the user who started the workflow
                    try
                    {
                        // Handle GR and GI
                        if (EditFormService.HandleActivity(wfl))
                        {
                            // The note and memo are written only when HandleActivity reports
                            // success.
                            wfl.AddNote(wfl.Application.LoadString("HANDLED_AFTER_SIGNING"), Note.enNoteType.nType_General);
                            wfl.CommitMemo();
                        }
                    }
                    finally
                    {
                        wfl.Application.User = previousUser;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
            finally
            {
                GC.Collect();
            }
            return diTransactionItem;
        }

        /// <summary>
        /// Keeps the message only for HttpRequestException failures; other failures leave it
        /// dropped. The head of the static queue is compared by reference, so the same message
        /// object is not added again when it is already first in line. Exceptions here are traced
        /// and not rethrown.
        /// </summary>
        private static async Task QueueForRetryAsync(SignedDocumentMessage message, Exception ex, CancellationToken token = default(CancellationToken))
        {
            try
            {
                // When an HttpRequestException was the cause for the error, keep this message in memory for retry...
                if (ex is HttpRequestException)
                {
                    SignedDocumentMessage messageNext;
                    bool bFound = m_RetryMessages.TryPeek(out messageNext) && object.ReferenceEquals(messageNext, message);
                    if (!bFound)
                    {
                        m_RetryMessages.Enqueue(message);
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }

        /// <summary>
        /// Looks up a BLOB item whose key is derived from the message's DocumentId; lookup errors
        /// are traced and treated as not found.
        /// </summary>
        private static IGaltaNiaBlob FindProcessedBlob(SignedDocumentMessage message, IGaltaNiaBlob dibOriginalFile)
        {
            try
            {
                IGaltaNiaBlob dibSigned = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(Conversion.ToItemKey(message.DocumentId), dibOriginalFile.Application, "BLOB") as IGaltaNiaBlob;
                if (dibSigned != null && dibSigned.Exists)
                {
                    return dibSigned; // We've found it, we can end now
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }

            return null;
        }

        /// <summary>
        /// Creates a new BLOB item under the original blob's parent from the temporary PDF, with
        /// the given file name and optional item key, and returns null when NewItem fails.
        /// </summary>
        private static IGaltaNiaBlob CreateSeparateFile(IGaltaNiaBlob dibOriginalFile, string sTempPdfPath, string sPdfFileName, string sNewItemKey = null)
        {
            IGaltaNiaBlob dib = GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
            IGaltaNiaBlob dibCreated = null;

            dib.Application = dibOriginalFile.Application;
            if (sNewItemKey == null)
            {
                // A null key is passed on as an empty string.
                sNewItemKey = string.Empty;
            }

            if (dib.NewItem(dibOriginalFile.ParentItem, "BLOB", sNewItemKey, sTempPdfPath, sPdfFileName))
            {
                dibCreated = dib;
                dibCreated.ItemDataRow["BOL8"] = "1"; // Standard link
            }
            // Null is returned when NewItem fails. The audit log path and the signed PDF path
            // both check for it.
            return dibCreated;                
        }
    }
}
