/*
 * Sends StUF 0310 notifications about one document change to the configured subscriber vendors,
 * for the document as a whole or for each of its files. A caller sets the public properties, then
 * calls one of the three public send methods, and each of those picks its vendors in its own way.
 * For each vendor and item, a processed flag in DbUtility decides what happens: the requested type
 * is sent as is, it is turned into NewDocument or NewFile, or a delete is dropped.
 * SendNotificationRequest applies the exclusion rules and dispatches by StUF version to the 0310
 * builders, which fill in sender details and call ISendNotificationService. Successful or excluded
 * new notifications are recorded as processed, and each send runs under its own log4net SessionId,
 * which is used afterwards to update the message log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUFZKN.StUF0310;
using Dorneno.Integrations.Configuration;

using SendCaseNotificationTypeDto = Dorneno.Integrations.Base.Dtos.SendCaseNotificationTypeDto;

namespace Dorneno.Integrations.StUFZKN.SendNotificationHandler
{
    /// <summary>
    /// One instance carries the state of a single document change in settable properties.
    /// NewDocument, RequestMessage, DbUtility and ConfigurationSettingManager are dereferenced
    /// directly by the send paths, so they must be set before any public method is called.
    /// </summary>
    public class DocumentRequestTransmitor
    {
        #region DataMembers

        /// <summary>
        /// Per-class debug and error logger used throughout the send paths.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(DocumentRequestTransmitor));
        /// <summary>
        /// Shared logger named "EventLogger". Only the catch blocks of the two public distribution
        /// methods write to it, and they log just the exception message.
        /// </summary>
        private static readonly log4net.ILog logEvent = log4net.LogManager.GetLogger("EventLogger");
        /// <summary>
        /// Backing field for SendNotification. It stays null until the getter first builds a
        /// default service or a caller injects one.
        /// </summary>
        private ISendNotificationService sendNotificationService;

        #endregion

        #region Public Properties

        /// <summary>
        /// Incoming request. Its ExcludeFiles, ChangeType, InitiatedBy and CorrelationId are read
        /// while choosing, filtering and building notifications.
        /// </summary>
        public SendFinalDocumentNotificationRequest RequestMessage { get; set; }

        /// <summary>
        /// Current state of the document. A non-empty FileList switches every path to one
        /// notification per file instead of one for the document.
        /// </summary>
        public DocumentDto NewDocument { get; set; }

        /// <summary>
        /// Previous state of the document. It is compared on IsPublished for ChangedDocument
        /// requests and is copied into changed-document requests, so it must be set for those.
        /// </summary>
        public DocumentDto OldDocument { get; set; }

        /// <summary>
        /// Requested notification type. Each vendor and item works on a local copy, which may be
        /// turned into NewDocument or NewFile when nothing was sent before.
        /// </summary>
        public SendCaseNotificationTypeDto SendCaseNotificationType { get; set; }

        public string OrganizationType { get; set; }

        /// <summary>
        /// Store of per-item, per-vendor processed flags, keyed by an external id and a vendor id
        /// string. Those flags decide between new, changed and dropped notifications.
        /// </summary>
        public IDBUtility DbUtility { get; set; }

        /// <summary>
        /// Source of separators, vendor lists, confidentiality levels, sender settings and instance
        /// metadata. The lazily built notification service also receives it.
        /// </summary>
        public IConfigurationSettingManager ConfigurationSettingManager { get; set; }

        public ISendNotificationService SendNotification
        {
            get
            {
                // The default service is built on first access from the current
                // ConfigurationSettingManager, so that property must be set before the first send.
                // A service assigned through the setter is used instead and is never replaced.
                return sendNotificationService ?? (sendNotificationService = new SendNotificationService(ConfigurationSettingManager));
            }
            set
            {
                sendNotificationService = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs the web portal pass before the back office pass. Neither pass catches exceptions,
        /// so a failure in the web pass skips the back office pass and propagates to the caller.
        /// </summary>
        public void SendRequestsForEachVendors()
        {
            logger.Debug("SendRequestsForEachVendors: Start");
            SendRequestForWebPortal();
            SendRequestForBackOffice();
            logger.Debug("SendRequestsForEachVendors: Ends");
        }

        /// <summary>
        /// Notifies the single JOINSamen vendor, but only when the linked case type lists it as a
        /// subscriber and the case is already recorded as processed for it. All exceptions are
        /// logged and swallowed, so the caller gets no signal of failure.
        /// </summary>
        public void SendRequestForMessageDistribution()
        {
            logger.Debug("SendRequestForMessageDistribution:Start");
            try
            {
                // Only the first character of this setting is used as the separator, so a
                // configured value of ";," splits on ';' alone.
                var sepeartor = ConfigurationSettingManager.GetStringValue("InitiatorSubscriberSeparator", ",");
                if (NewDocument.LinkedCase != null && NewDocument.LinkedCase.CaseType != null)
                {
                    // The subscriber list is split without trimming. With a ", " separator in the
                    // data, an entry becomes " JOINSamen" and the exact Contains check below does
                    // not match it.
                    var subscribers = NewDocument.LinkedCase.CaseType.Subscribers.Split(sepeartor.ToCharArray()[0]);
                    if (subscribers.Length > 0 && subscribers.Contains("JOINSamen"))
                    {
                        // The case counts as processed if either its ExternalId or its UniqueId
                        // has a flag. Because of short-circuit evaluation, the UniqueId lookup
                        // only runs when the ExternalId lookup returns false.
                        var isLinkedCaseProcessed = DbUtility.GetCaseProcessStatus(NewDocument.LinkedCase.ExternalId, "JOINSamen") || DbUtility.GetCaseProcessStatus(NewDocument.LinkedCase.UniqueId, "JOINSamen");
                        logger.DebugFormat("Is linked case processed by CMD: {0}", isLinkedCaseProcessed);
                        if (isLinkedCaseProcessed)
                        {
                            JOINSamen CMDVendor = CommonUtility.GetCMDVendor(null);
                            // The Guid constructor throws FormatException when InstanceId is not a
                            // GUID string. The catch below absorbs that, and no notification is
                            // sent.
                            CMDVendor.ProductInstanceId = new Guid(this.ConfigurationSettingManager.Metadata.InstanceId);
                            if (NewDocument.FileList != null && NewDocument.FileList.Any())
                            {
                                logger.DebugFormat("Parent external id of file:{0}", NewDocument.ItemKey);
                                foreach (var linkedFile in NewDocument.FileList)
                                {
                                    // Files whose ExternalId appears in
                                    // RequestMessage.ExcludeFiles are skipped. The comparison is
                                    // plain string equality on the id.
                                    if (RequestMessage.ExcludeFiles != null && RequestMessage.ExcludeFiles.Any() && RequestMessage.ExcludeFiles.Contains(linkedFile.ExternalId))
                                    {
                                        logger.DebugFormat("Skipping the notification for file '{0}' as its notification will be sent with file event.", linkedFile.ExternalId);
                                        continue;
                                    }
                                    logger.DebugFormat("File External ID {0} and VendorId {1} ", linkedFile.ExternalId, CMDVendor.Id.ToString());
                                    // Passing the file makes VerifyAndSendNotificationRequest turn
                                    // an unsent item into NewFile rather than NewDocument, and
                                    // makes the request carry that file.
                                    VerifyAndSendNotificationRequest(linkedFile.ExternalId, CMDVendor, SendCaseNotificationType, linkedFile);
                                }
                                // For a ChangedDocument request, the document's own id is flagged
                                // for the CMD vendor after the file loop, whatever each file send
                                // did. The id is taken from RequestMessage.NewDocument, not from
                                // the NewDocument property.
                                if (RequestMessage.ChangeType == SendCaseNotificationTypeDto.ChangedDocument)
                                {
                                    logger.DebugFormat("It's document request for {0}. Making document id as processed.", CMDVendor.Id.ToString());
                                    DbUtility.SetDocumentProcessStatus(RequestMessage.NewDocument.ExternalId, CMDVendor.Id.ToString());
                                }
                            }
                            else
                            {
                                logger.DebugFormat("Document ID {0} and VendorId {1} ", NewDocument.ExternalId, CMDVendor.Id.ToString());
                                // With no files, the document itself is checked and sent, so an
                                // unsent document turns into NewDocument.
                                VerifyAndSendNotificationRequest(NewDocument.ExternalId, CMDVendor, SendCaseNotificationType);
                            }
                        }
                        else
                        {
                            logger.DebugFormat("Linked Case with UniqueID:{0} and ExternalId:{1} is not yet processed by CMD.", NewDocument.LinkedCase.UniqueId, NewDocument.LinkedCase.ExternalId);
                        }
                    }
                }
                else
                    logger.Debug("No linked CaseType found for Case");
            }
            catch (Exception ex)
            {
                // An exception here stops the remaining files from being sent. It is written to
                // both loggers and is not rethrown.
                logger.Error(ex, ex);
                logEvent.Error(ex.Message);
            }
            logger.Debug("SendRequestForMessageDistribution:Ends");
        }

        /// <summary>
        /// Sends to the JOINSamen vendor without checking subscribers or case status, and without
        /// applying ExcludeFiles. VerifyAndSendNotificationRequest still drops delete types for any
        /// item that was never recorded as sent to that vendor.
        /// </summary>
        public void SendDeleteNotificationForMessageDestribution()
        {
            try
            {
                JOINSamen CMDVendor = CommonUtility.GetCMDVendor(null);
                logger.DebugFormat("Sending delete notification VendorId={0}.ExternalId={1}", CMDVendor.Id.ToString(), NewDocument.ExternalId);
                CMDVendor.ProductInstanceId = new Guid(this.ConfigurationSettingManager.Metadata.InstanceId);
                if (NewDocument.FileList != null && NewDocument.FileList.Any())
                {
                    logger.DebugFormat("Parent external id of file:{0}", NewDocument.ItemKey);
                    foreach (var linkedFile in NewDocument.FileList)
                    {
                        logger.DebugFormat("File External ID {0} and VendorId {1} ", linkedFile.ExternalId, CMDVendor.Id.ToString());
                        // Each file is verified on its own, so only files that were announced to
                        // the vendor before receive the notification.
                        VerifyAndSendNotificationRequest(linkedFile.ExternalId, CMDVendor, SendCaseNotificationType, linkedFile);
                    }
                }
                else
                {
                    logger.DebugFormat("Document ID {0} and VendorId {1} ", NewDocument.ExternalId, CMDVendor.Id.ToString());
                    VerifyAndSendNotificationRequest(NewDocument.ExternalId, CMDVendor, SendCaseNotificationType);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged to both loggers and swallowed, like in
                // SendRequestForMessageDistribution.
                logger.Error(ex, ex);
                logEvent.Error(ex.Message);
            }
            logger.DebugFormat("Sent delete notification to {0} successfully.");
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// This method sends the document notification to the back office vendors that subscribe to the
        /// case type of the linked case.
        /// </summary>
        private void SendRequestForBackOffice()
        {
            logger.Debug("SendRequestForBackOffice:Start");
            // This pass has no try/catch. A null Subscribers value, or any failed send, ends the
            // pass and reaches the caller of SendRequestsForEachVendors.
            var sepeartor = ConfigurationSettingManager.GetStringValue("InitiatorSubscriberSeparator", ",");
            if (NewDocument.LinkedCase != null && NewDocument.LinkedCase.CaseType != null)
            {
                var subscribers = NewDocument.LinkedCase.CaseType.Subscribers.Split(sepeartor.ToCharArray()[0]);
                if (subscribers.Length > 0)
                    foreach (var subscriberCode in subscribers)
                    {
                        logger.DebugFormat("Subscriber = {0}", subscriberCode);
                        // The vendor list is reloaded and filtered for each subscriber code. If a
                        // code is listed twice, for example "X,X", the matching vendors are
                        // processed twice.
                        List<Vendor> vendors = ConfigurationSettingManager.GetVendors();
                        // Keeps vendors whose OrganizationType is BackOffice and whose Application
                        // equals the subscriber code, both compared ignoring case. They also need
                        // a non-blank SubscriberEndPoint and must not have
                        // SkipDocumentNotifications set.
                        vendors = vendors.Where(x => x.OrganizationType.ToString().Equals("BackOffice", StringComparison.InvariantCultureIgnoreCase) && x.Application.Equals(subscriberCode, StringComparison.InvariantCultureIgnoreCase) && !string.IsNullOrWhiteSpace(x.SubscriberEndPoint) && !x.SkipDocumentNotifications).ToList();
                        if (vendors.Any())
                        {
                            foreach (var vendor in vendors)
                            {                                
                                logger.DebugFormat("Processing for vendor: {0} (ID={1})...", vendor.Application, vendor.Id);
                                if (NewDocument.FileList != null && NewDocument.FileList.Any())
                                {
                                    foreach (var linkedFile in NewDocument.FileList)
                                    {
                                        if (RequestMessage.ExcludeFiles != null && RequestMessage.ExcludeFiles.Any() && RequestMessage.ExcludeFiles.Contains(linkedFile.ExternalId))
                                        {
                                            logger.DebugFormat("Skipping the notification for file '{0}' as its notification will be sent with file event.", linkedFile.ExternalId);
                                            continue;
                                        }
                                        // Copied per file so that turning one file's type into
                                        // NewFile does not carry over to the next file or vendor.
                                        var sendCaseNotificationType = SendCaseNotificationType;
                                        logger.Debug("Sending Notification for each linked file");
                                        logger.DebugFormat("File External ID {0} and VendorId {1} ", linkedFile.ExternalId, vendor.Id.ToString());
                                        // The flag is keyed by the file's ExternalId and the
                                        // vendor id string. It becomes true once a NewFile
                                        // notification for that pair succeeded or was excluded.
                                        if (!DbUtility.GetDocumentProcessStatus(linkedFile.ExternalId, vendor.Id.ToString()))
                                        {
                                            // A delete for a file the vendor never received is
                                            // skipped, since there is nothing on the vendor side
                                            // to remove.
                                            if (sendCaseNotificationType == SendCaseNotificationTypeDto.DeleteDocument || sendCaseNotificationType == SendCaseNotificationTypeDto.DeleteFile)
                                            {
                                                logger.DebugFormat("New Notification not send previously for Vendor={0}. Ignoring Delete notification", vendor.Id.ToString());
                                                continue;
                                            }
                                            logger.DebugFormat("New Notification for Vendor {0} is not send yet. Sending new notification", vendor.Id.ToString());
                                            // Example: a ChangedFile request for a file that was
                                            // never sent goes out as NewFile. If that succeeds,
                                            // SendNotificationRequest sets the flag, so the next
                                            // change goes out as ChangedFile.
                                            sendCaseNotificationType = SendCaseNotificationTypeDto.NewFile;
                                        }
                                        SendNotificationRequest(vendor, sendCaseNotificationType, linkedFile);
                                    }
                                }
                                else
                                {
                                    var sendCaseNotificationType = SendCaseNotificationType;
                                    logger.DebugFormat("Document ID {0} and VendorId {1} ", NewDocument.ExternalId, vendor.Id.ToString());
                                    // Same decision for the whole document: an unsent document
                                    // turns into NewDocument and an unsent delete is dropped.
                                    if (!DbUtility.GetDocumentProcessStatus(NewDocument.ExternalId, vendor.Id.ToString()))
                                    {
                                        if (sendCaseNotificationType == SendCaseNotificationTypeDto.DeleteDocument || sendCaseNotificationType == SendCaseNotificationTypeDto.DeleteFile)
                                        {
                                            logger.DebugFormat("New Notification not send previously for Vendor={0}. Ignoring Delete notification", vendor.Id.ToString());
                                        }
                                        else
                                        {
                                            logger.DebugFormat("New Notification for Vendor {0} is not send yet. Sending new notification", vendor.Id.ToString());
                                            sendCaseNotificationType = SendCaseNotificationTypeDto.NewDocument;
                                            SendNotificationRequest(vendor, sendCaseNotificationType);
                                        }
                                    }
                                    else
                                    {
                                        // The document is already recorded for this vendor, so the
                                        // requested type is sent unchanged, including deletes.
                                        SendNotificationRequest(vendor, sendCaseNotificationType);
                                    }
                                }                                
                                logger.DebugFormat("Processed for vendor: {0} (ID={1})...", vendor.Application, vendor.Id);
                            }
                        }
                        else
                        {
                            logger.DebugFormat("No backoffice Vendors found for Document with subscriberCode={0}.", subscriberCode);
                        }
                    }
            }
            else
                logger.Debug("No linked CaseType found for Case");
            logger.Debug("SendRequestForBackOffice:End");
        }

        /// <summary>
        /// This method sends the document notification to the web portal if its confidentialityLevel
        /// matches one of the configured confidentiality levels
        /// </summary>
        private void SendRequestForWebPortal()
        {
            logger.Debug("SendRequestForWebPortal:Start");
            // Web vendors only receive notifications when the linked case type's confidentiality
            // is one of the configured levels. Otherwise the whole pass is skipped.
            if (CheckForConfidentiality(this.NewDocument))
            {
                var vendors = ConfigurationSettingManager.GetVendors();
                // Selects every Web vendor with a non-blank endpoint that does not skip document
                // notifications. Unlike the back office pass, this one does not match the case
                // type's subscriber codes.
                vendors = vendors.Where(x => x.OrganizationType.ToString().Equals("Web", StringComparison.InvariantCultureIgnoreCase) && !string.IsNullOrWhiteSpace(x.SubscriberEndPoint) && !x.SkipDocumentNotifications).ToList();
                if (vendors.Any())
                {
                    foreach (var vendor in vendors)
                    {
                        logger.DebugFormat("Processing for vendor: {0} (ID={1})...", vendor.Application, vendor.Id);                        
                        if (NewDocument.FileList != null && NewDocument.FileList.Any())
                        {
                            foreach (var linkedFile in NewDocument.FileList)
                            {
                                if (RequestMessage.ExcludeFiles!=null && RequestMessage.ExcludeFiles.Any() && RequestMessage.ExcludeFiles.Contains(linkedFile.ExternalId))
                                {
                                    logger.DebugFormat("Skipping the notification for file '{0}' as its notification will be sent with file event.", linkedFile.ExternalId);
                                    continue;
                                }                                
                                // Local copy per file, for the same reason as in the back office
                                // pass.
                                var sendCaseNotificationType = SendCaseNotificationType;
                                logger.Debug("Sending Notification for each linked file");
                                logger.DebugFormat("File ID {0} and VendorId {1} ", linkedFile.ExternalId, vendor.Id);
                                // vendor.Id is passed here without ToString, while the other paths
                                // pass vendor.Id.ToString().
                                if (!DbUtility.GetDocumentProcessStatus(linkedFile.ExternalId, vendor.Id))
                                {
                                    if (sendCaseNotificationType == SendCaseNotificationTypeDto.DeleteDocument || sendCaseNotificationType == SendCaseNotificationTypeDto.DeleteFile)
                                    {
                                        logger.DebugFormat("New Notification not send previously for Vendor={0}. Ignoring Delete notification", vendor.Id.ToString());
                                        continue;
                                    }
                                    logger.DebugFormat("New Notification for Vendor {0} is not send yet. Sending new notification", vendor.Id.ToString());
                                    sendCaseNotificationType = SendCaseNotificationTypeDto.NewFile;
                                }
                                SendNotificationRequest(vendor, sendCaseNotificationType, linkedFile);
                            }
                        }
                        else
                        {
                            // Document-level branch, used when the document has no files. The
                            // logic matches the back office branch.
                            var sendCaseNotificationType = SendCaseNotificationType;
                            logger.DebugFormat("Document ID {0} and VendorId {1} ", NewDocument.ExternalId, vendor.Id);
                            if (!DbUtility.GetDocumentProcessStatus(NewDocument.ExternalId, vendor.Id))
                            {
                                if (sendCaseNotificationType == SendCaseNotificationTypeDto.DeleteDocument || sendCaseNotificationType == SendCaseNotificationTypeDto.DeleteFile)
                                {
                                    logger.DebugFormat("New Notification not send previously for Vendor={0}. Ignoring Delete notification", vendor.Id.ToString());
                                }
                                else
                                {
                                    logger.DebugFormat("New Notification for Vendor {0} is not send yet. Sending new notification", vendor.Id.ToString());
                                    sendCaseNotificationType = SendCaseNotificationTypeDto.NewDocument;
                                    SendNotificationRequest(vendor, sendCaseNotificationType);
                                }
                            }
                            else
                            {
                                SendNotificationRequest(vendor, sendCaseNotificationType);
                            }
                        }                                
                        logger.DebugFormat("Processed for vendor: {0} (ID={1})...", vendor.Application, vendor.Id);
                    }
                }
                else
                {
                    logger.DebugFormat("No WebSystems found for Document.","");
                }
            }
            logger.Debug("SendRequestForWebPortal:End");
        }

        /// <summary>
        /// Returns true only when a linked case type exists and its Confidentiality equals one of
        /// the '|'-separated ConfidentialityLevels entries, ignoring case. Example: with the
        /// setting "A|B" and a case value of "b", the result is true. With "A| B", the entry " B"
        /// keeps its space and does not match.
        /// </summary>
        private bool CheckForConfidentiality(DocumentDto newDocument)
        {
            string confidentialityLevelValue;
            var confidentialityLevels = string.Empty;
            bool IsConfidentialityValueMatches = false;
            logger.Debug("CheckForConfidentiality:Start");

            if (newDocument.LinkedCase != null && newDocument.LinkedCase.CaseType != null)
            {
                confidentialityLevelValue = newDocument.LinkedCase.CaseType.Confidentiality;
                logger.DebugFormat("CaseType Confidentiality value is {0}", confidentialityLevelValue);
                // A missing or blank setting leaves the result false, so no web vendor is
                // notified.
                confidentialityLevels = ConfigurationSettingManager.GetStringValue("ConfidentialityLevels");
                if (!string.IsNullOrWhiteSpace(confidentialityLevels) &&
                    confidentialityLevels.Split('|').Any(levels => string.Compare(levels, confidentialityLevelValue, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    IsConfidentialityValueMatches = true;
                }
            }
            logger.DebugFormat("Confidentiality Matched {0}", IsConfidentialityValueMatches);
            logger.Debug("CheckForConfidentiality:End");
            return IsConfidentialityValueMatches;
        }

        /// <summary>
        /// This method is used to send the document notification request to the different vendors
        /// </summary>
        private void SendNotificationRequest(Vendor vendor, SendCaseNotificationTypeDto notificationType, FileDto file = null)
        {
            // Each send gets a fresh 32-hex-digit id ("N" format). It is stored in log4net's
            // logical thread context so every log line of this send carries it, and it is cleared
            // in the finally block.
            var sessionId = Guid.NewGuid().ToString("N");
            log4net.LogicalThreadContext.Properties["SessionId"] = sessionId;

            // Exclusion is worked out before any sending. An excluded message is not sent, but it
            // is still recorded as processed further down.
            var IsExcludedMessage = ExcludedMessage(vendor, notificationType, file);
            bool IsSuccess = false;
            // The file's id is used when a file is given, otherwise the document's. The same value
            // is written to the message log in the finally block.
            var externalId = file == null ? NewDocument?.ExternalId : file.ExternalId;
            logger.InfoFormat("ExternalId:'{0}'", externalId);
            try
            {
                if (!IsExcludedMessage)
                {
                    logger.DebugFormat("Sending request for OrganisationType='{0}' Application='{1}' StUFVersion='{2}' SessionID='{3}'", vendor.OrganizationType, vendor.Application, vendor.StUFVersion, sessionId);
                    // "0310" is sent, "0310LZ" is only logged and leaves IsSuccess false, and any
                    // other version throws a business exception naming vendor.Organization.
                    switch (vendor.StUFVersion)
                    {
                        case "0310":
                            IsSuccess = SendNotificationRequest0310(vendor, notificationType, file);
                            break;
                        case "0310LZ":
                            logger.DebugFormat("Document notification is not supported for StUFVersoin '{0}'.The notification is ignored for Organisation Type '{1}' and Application '{2}' ", "0310LZ", vendor.OrganizationType, vendor.Application);
                            break;
                        default:
                            throw new StUFZKNBusinessException("BE300001", new[] { vendor.Organization });                            
                    }
                }
                // Only NewDocument and NewFile set the processed flag. Because an excluded new
                // message is recorded too, the next change for that item goes out as its requested
                // type instead of being turned into a new notification again.
                if (notificationType== SendCaseNotificationTypeDto.NewDocument || notificationType== SendCaseNotificationTypeDto.NewFile)
                {
                    if (IsExcludedMessage || IsSuccess)
                    {
                        // The type decides which id is recorded. NewFile therefore needs a
                        // non-null file here.
                        var externalIdProcessed = notificationType == SendCaseNotificationTypeDto.NewDocument ? NewDocument.ExternalId : file.ExternalId;
                        //Setting document as processed
                        DbUtility.SetDocumentProcessStatus(externalIdProcessed, vendor.Id);
                    }
                }
            }
            finally
            {
                // Runs even when sending threw, so the message log entry for this SessionId always
                // gets the document Number and the external id.
                StUFZKNMessageLogger.UpdateMessageLogDetails(sessionId, this.NewDocument.Number, externalId);
                log4net.LogicalThreadContext.Properties["SessionId"] = null;
            }
        }

        /// <summary>
        /// Verifies whether the document notification was already send by vendor. If not send new notification
        /// Else send other types of notifications(like update,delete)
        /// </summary>
        private void VerifyAndSendNotificationRequest(string externalId, Vendor vendor, SendCaseNotificationTypeDto notificationType, FileDto file = null)
        {
            // Same decision rule as the inline blocks in the web and back office passes. Here the
            // presence of a file chooses between NewFile and NewDocument.
            if (!DbUtility.GetDocumentProcessStatus(externalId, vendor.Id.ToString()))
            {
                // A DeleteDocument or DeleteFile for an unrecorded item is dropped here; other
                // types are sent as NewFile or NewDocument.
                if (notificationType == SendCaseNotificationTypeDto.DeleteDocument || notificationType == SendCaseNotificationTypeDto.DeleteFile)
                {
                    logger.DebugFormat("New Notification not send previously for Vendor={0}. Ignoring Delete notification", vendor.Id.ToString());
                    return;
                }
                logger.DebugFormat("New Notification for Vendor {0} is not send yet. Sending new notification", vendor.Id.ToString());
                if (file != null)
                {
                    notificationType = SendCaseNotificationTypeDto.NewFile;
                    SendNotificationRequest(vendor, notificationType, file);
                    return;
                }
                notificationType = SendCaseNotificationTypeDto.NewDocument;
                SendNotificationRequest(vendor, notificationType);
                return;
            }
            // The item is already recorded for this vendor, so the requested type, a delete
            // included, is sent unchanged.
            if (file != null)
                SendNotificationRequest(vendor, notificationType, file);
            else
                SendNotificationRequest(vendor, notificationType);
        }

        /// <summary>
        /// This method verifies whether the message should be skipped or not 
        /// If vendor has disabled the delete notification sending and if it is an delete notification request.
        /// If exclude configuration has LastModifiedOn and sending system.
        /// </summary>
        private bool ExcludedMessage(Vendor vendor, SendCaseNotificationTypeDto notificationType, FileDto file)
        {
            // Two independent rules are checked in order. The Exclude list is only consulted when
            // the delete rule has not already excluded the message.
            bool IsExcludedMessage = false;
            logger.Debug("Verifing whether the message should be skipped....");
            if (notificationType == SendCaseNotificationTypeDto.DeleteDocument || notificationType == SendCaseNotificationTypeDto.DeleteFile)
            {
                // A delete is excluded for vendors with SendDeleteNotifications off.
                // SendNotificationRequest then skips it without sending.
                if (!vendor.SendDeleteNotifications)
                {
                    logger.DebugFormat("Vendor has disabled the delete notification. This message is skipped.","");
                    IsExcludedMessage = true;
                }
            }
            if (!string.IsNullOrEmpty(vendor.Exclude) && !IsExcludedMessage)
            {
                logger.DebugFormat("Excluded Vendors\\users = {0}", vendor.Exclude);
                string fileLastModifiedBy;
                // File-level types compare against the file's LastModifiedBy, so file must be
                // non-null for them. Every other type, DeleteFile included, uses the document's
                // LastModifiedBy.
                if (notificationType == SendCaseNotificationTypeDto.NewFile
                    || notificationType == SendCaseNotificationTypeDto.ChangedFile
                    || notificationType == SendCaseNotificationTypeDto.ChangedFileContent)
                {
                    fileLastModifiedBy = file.LastModifiedBy;
                    logger.DebugFormat("File is LastModifiedBy = {0}", file.LastModifiedBy);
                }
                else
                {
                    fileLastModifiedBy = NewDocument.LastModifiedBy;
                    logger.DebugFormat("Document is LastModifiedBy = {0}", NewDocument.LastModifiedBy);
                }
                logger.DebugFormat("Request is initiatedBy = {0}", RequestMessage.InitiatedBy);
                // Exclude is split on ';' with empty entries removed. Any entry equal to the
                // request's InitiatedBy or to the last modifier, ignoring case, excludes the
                // message. Example: with Exclude "sysA;;userB" and InitiatedBy "SYSA", the message
                // is excluded.
                if (vendor.Exclude.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries).Any(x => string.Equals(x, RequestMessage.InitiatedBy, StringComparison.InvariantCultureIgnoreCase) || string.Equals(x, fileLastModifiedBy, StringComparison.InvariantCultureIgnoreCase)))
                {
                    logger.DebugFormat("Vendor\\Users details are in excluded list. This message is skipped.","");
                    IsExcludedMessage = true;
                }
            }
            return IsExcludedMessage;
        }

        /// <summary>
        /// Based on the notification type it calls the respective methods
        /// </summary>
        private bool SendNotificationRequest0310(Vendor vendor, SendCaseNotificationTypeDto notificationType, FileDto file)
        {            
            // Maps each notification type to a new, changed or delete request. Delete requests
            // report no result, and unmatched types send nothing, so both return false.
            bool isSuccess = false;
            if (notificationType == SendCaseNotificationTypeDto.NewDocument || notificationType == SendCaseNotificationTypeDto.NewFile)
            {                
                isSuccess = SendNewDocumentRequest0310(vendor, file);
            }
            else if (notificationType == SendCaseNotificationTypeDto.ChangedDocument)
            {
                //Checking whether the document is published or unpublished, if it is unpublished then we will need to send the Delete notification
                if (OldDocument.IsPublished != null
                    && NewDocument.IsPublished != null
                    && string.Compare(vendor.OrganizationType.ToString(), "Web", StringComparison.InvariantCultureIgnoreCase) == 0
                    && !NewDocument.IsPublished.Value && OldDocument.IsPublished.Value)
                {
                    // OldDocument is dereferenced in these conditions, so it must be set whenever
                    // ChangedDocument is processed.
                    this.SendDeleteDocumentRequest0310(vendor, file);
                }
                else if (OldDocument.IsPublished != null
                    && NewDocument.IsPublished != null
                    && string.Compare(vendor.OrganizationType.ToString(), "Web", StringComparison.InvariantCultureIgnoreCase) == 0
                    && NewDocument.IsPublished.Value && !OldDocument.IsPublished.Value)
                {
                    isSuccess = SendNewDocumentRequest0310(vendor, file);
                }
                else
                {
                    isSuccess = SendChangedDocumentRequest0310(vendor, file);
                }
            }
            else if (notificationType == SendCaseNotificationTypeDto.ChangedFile || notificationType == SendCaseNotificationTypeDto.ChangedFileContent)
            {
                // Both file change types share the changed-document request. The content flag is
                // derived later from RequestMessage.ChangeType.
                isSuccess = SendChangedDocumentRequest0310(vendor, file);
            }
            else if (notificationType == SendCaseNotificationTypeDto.DeleteDocument || notificationType == SendCaseNotificationTypeDto.DeleteFile)
            {
                // The delete result is not captured, so isSuccess stays false for this branch.
                this.SendDeleteDocumentRequest0310(vendor, file);
            }
            return isSuccess;
        }

        /// <summary>
        /// This method will process new document notification requests and send via StufAccess library
        /// </summary>  
        private bool SendNewDocumentRequest0310(Vendor vendor, FileDto file)
        {
            logger.Debug("SendNewDocumentRequest0310: Starts");

            // With file null this describes the whole document; with a file it describes that file
            // under NewDocument.
            NewDocumentRequest0310 newDocRequest0310 = new NewDocumentRequest0310
            {
                NewDocument = this.NewDocument,
                File = file,
                CorrelationId = this.RequestMessage.CorrelationId
            };
            // Setting sender Detail
            this.SetSenderDetail(newDocRequest0310, vendor);
            newDocRequest0310.Vendor = vendor;

            // The service's boolean result becomes IsSuccess in SendNotificationRequest, and that
            // value decides whether the item is flagged as processed.
            bool isSendNewDocumentNotification = this.SendNotification.SendNewDocumentNotification(newDocRequest0310);
            logger.Debug("SendNewDocumentRequest0310: Ends");
            return isSendNewDocumentNotification;
        }

        /// <summary>
        /// This methods send the update request
        /// </summary>
        private bool SendChangedDocumentRequest0310(Vendor vendor, FileDto file)
        {
            logger.Debug("SendChangedDocumentRequest0310: Starts");

            // Carries both the old and the new document so the service can describe the change.
            ChangedDocumentRequest0310 changedDocRequest0310 = new ChangedDocumentRequest0310
            {
                NewDocument = this.NewDocument,
                File = file,
                OldDocument = this.OldDocument,
                CorrelationId = this.RequestMessage.CorrelationId
            };
            // Setting sender Detail
            this.SetSenderDetail(changedDocRequest0310, vendor);
            changedDocRequest0310.Vendor = vendor;
            // Taken from RequestMessage.ChangeType rather than from the notification type passed
            // in. A request that was turned into another type still reflects the original change
            // kind.
            changedDocRequest0310.IsFileContentChanged = this.RequestMessage.ChangeType == SendCaseNotificationTypeDto.ChangedFileContent;

            bool isSendChangedDocumentNotification = this.SendNotification.SendUpdateDocumentNotification(changedDocRequest0310);
            logger.Debug("SendChangedDocumentRequest0310: Ends");
            return isSendChangedDocumentNotification;
        }

        /// <summary>
        /// This methods send the delete request
        /// </summary>
        private void SendDeleteDocumentRequest0310(Vendor vendor, FileDto file)
        {
            logger.Debug("SendDeleteDocumentRequest0310: Starts");
            DeleteDocumentRequest0310 deleteDocRequest0310 = new DeleteDocumentRequest0310
            {
                NewDocument = this.NewDocument,
                File = file,
                CorrelationId = this.RequestMessage.CorrelationId
            };
            // Setting sender Detail
            this.SetSenderDetail(deleteDocRequest0310, vendor);
            deleteDocRequest0310.Vendor = vendor;

            // The service's result is discarded, so callers cannot tell whether the delete
            // succeeded.
            this.SendNotification.SendDeleteDocumentNotification(deleteDocRequest0310);
            logger.Debug("SendDeleteDocumentRequest0310: Ends");
        }

        /// <summary>
        /// Fills the sender fields, CorrelationId and Vendor of any 0310 document request. A null
        /// request is left untouched.
        /// </summary>
        private void SetSenderDetail(DocumentRequest0310 request, Vendor vendor)
        {
            logger.Debug("SetSenderDetail: Start");
            if (request != null)
            {
                request.CorrelationId = this.RequestMessage.CorrelationId;
                // JOINSamen vendors get the customer id and their own JOINEnvironment as sender.
                // All other vendors, Web vendors included, get the configured back office sender
                // settings.
                if (vendor is Base.Dtos.JOINSamen)
                {
                    var cmdVendor = vendor as Base.Dtos.JOINSamen;
                    request.SenderOrganization = this.ConfigurationSettingManager.Metadata.CustomerId;
                    request.SenderApplication = cmdVendor.JOINEnvironment;
                }
                else
                {
                    request.SenderOrganization = this.ConfigurationSettingManager.GetStringValue("SenderOrganizationBackOffice");
                    request.SenderApplication = this.ConfigurationSettingManager.GetStringValue("SenderApplicationBackOffice");
                }
                request.Vendor = vendor;
            }
            logger.Debug("SetSenderDetail: End");
        }

        #endregion
    }
}
