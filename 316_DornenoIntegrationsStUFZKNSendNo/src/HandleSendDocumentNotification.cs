/*
 * Handles a final document notification by choosing one of four paths from the change type. File
 * link, file property and file parent changes, and any type not listed, take a per-id lock in the
 * database. Under that lock they query the document with its metadata and case, then pass it to a
 * DocumentRequestTransmitor. The transmitor sends the message-distribution request and, when a
 * file with an external id exists, the per-vendor requests. Deletes go straight to the transmitor,
 * and file unlinks first look up the owning document to borrow its linked case. RequestMessage and
 * documentLockTaken are instance state that Handle overwrites on every call and the helpers read
 * afterwards.
 */
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.Messages;
using DI.StUFZKN.Repository;
using log4net;
using Rebus.Bus;
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Integrations.Configuration;

using SendCaseNotificationTypeDto = Dorneno.Integrations.Base.Dtos.SendCaseNotificationTypeDto;

namespace Dorneno.Integrations.StUFZKN.SendNotificationHandler
{
    public class HandleSendDocumentNotification
    {
        // ReSharper disable once InconsistentNaming
        private static readonly ILog logger = LogManager.GetLogger(typeof(HandleSendDocumentNotification));
        /// <summary>
        /// Gets or sets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus { get; set; }
        private IDBUtility dbUtility;
        /// <summary>
        /// True only between SetDocumentLock and RemoveDocumentLock in SendDoumentNotification.
        /// Handle's catch reads it to decide whether the lock still has to be released.
        /// </summary>
        private bool documentLockTaken;
        /// <summary>
        /// Gets or sets the database utility.
        /// </summary>
        /// <value>
        /// The database utility.
        /// </value>
        public IDBUtility DbUtility
        {
            get
            {
                // The first read creates a DBUtility unless one was assigned through the setter.
                // Later reads reuse the same instance.
                return dbUtility ?? (dbUtility = new DBUtility(SQLDBFactory.GetInstance()));
            }

            set
            {
                dbUtility = value;
            }
        }
        private IConfigurationSettingManager configurationSettingManager;
     /// <summary>
        /// Gets or sets the Configuration Setting Manager.
        /// </summary>
        /// <value>
        /// The Configuration Setting Manager.
        /// </value>
        public IConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                // Falls back to the static manager on BootStraper on the first read. A value
                // assigned through the setter takes precedence.
                return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager);
            }
            set
            {
                configurationSettingManager = value;
            }
        }
        /// <summary>
        /// Gets or sets the request message.
        /// </summary>
        /// <value>
        /// The request message.
        /// </value>
        public SendFinalDocumentNotificationRequest RequestMessage { get; set; }
        /// <summary>
        /// Handles the specified request.
        /// </summary>
        /// <param name="message">The request.</param>
        /// <returns></returns>
        public Task Handle(SendFinalDocumentNotificationRequest message)
        {
            // All work runs on the thread pool. Exceptions from the dispatch are logged in the
            // catch below instead of faulting the returned task.
            return Task.Run(() =>
            {
                // The Transaction is built from the message's distributed tracing data and covers
                // the whole dispatch, including the final log line.
                using (var trans = new Transaction($"HandleSendDocumentNotification", "SendFinalDocumentNotificationRequest", message.DistributedTracingData))
                {
                    logger.Debug("Handle(SendFinalDocumentNotificationRequest): Starts");
                    try
                    {
                        RequestMessage = message;
                        // Reset on each call so a flag left over from an earlier message on this
                        // instance cannot cause a lock removal for the new one.
                        documentLockTaken = false;
                        logger.DebugFormat("SendDocumentNotificationType is {0}", RequestMessage.ChangeType);

                        // These three file change types query by FileExternalId using
                        // NewDocument.UniqueId. Types not listed anywhere here, for example
                        // PropertiesUpdated, reach the final else and query by DocumentExternalId
                        // instead.
                        if (RequestMessage.ChangeType == SendCaseNotificationTypeDto.FileLinked ||
                            RequestMessage.ChangeType == SendCaseNotificationTypeDto.FilePropertiesUpdated ||
                            RequestMessage.ChangeType == SendCaseNotificationTypeDto.FileParentChanged)
                        {
                            SendDoumentNotification("FileExternalId", RequestMessage.NewDocument.UniqueId);
                        }
                        else if (RequestMessage.ChangeType == SendCaseNotificationTypeDto.Deleted)
                        {
                            // Deleted runs no query and takes no lock. NewDocument goes to the
                            // transmitor as received, with no old document.
                            GetDocumentRequestTransmitor(RequestMessage.NewDocument).SendDeleteNotificationForMessageDestribution();

                        }
                        else if (RequestMessage.ChangeType == SendCaseNotificationTypeDto.FileUnlinked)
                        {
                            // FileUnlinked also takes no lock and gets its linked case from a
                            // lookup of the owning document.
                            SendFileDeleteNotification(RequestMessage.NewDocument);
                        }
                        else
                        {
                            SendDoumentNotification("DocumentExternalId", RequestMessage.NewDocument.UniqueId);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex, ex);
                        // A failure can leave the lock from SendDoumentNotification in place,
                        // which would silently skip later notifications for this id. Releasing it
                        // here prevents that. The lock is only released when this handler took it.
                        if (documentLockTaken && !string.IsNullOrEmpty(RequestMessage.NewDocument.UniqueId))
                        {
                            DbUtility.RemoveDocumentLock(RequestMessage.NewDocument.UniqueId);
                            documentLockTaken = false;
                        }
                    }
                    logger.Debug("Handle(SendFinalDocumentNotificationRequest): Ends");
                }
            });
        }

        /// <summary>
        /// Sends the notification.
        /// </summary>
        /// <param name="documents">The documents.</param>
        private void SendNotification(System.Collections.Generic.List<DocumentDto> documents)
        {
            logger.Debug("SendNotification: Starts");
            try
            {
                // A null or empty result logs and sends nothing. Only the first document is used,
                // and any further matches are ignored.
                if (documents != null && documents.Any())
                {
                    DocumentDto newDocumentDto = documents[0];

                    #region Null Entity Validations
                    if (newDocumentDto == null)
                    {
                        logger.Error("Request aborted ! No document found");
                        return;
                    }

                    // Without a linked case nothing is sent, neither the distribution request nor
                    // the vendor requests.
                    if (newDocumentDto.LinkedCase == null)
                    {
                        logger.Info("Request aborted ! There is no case linked to this document");
                        return;
                    }

                    #endregion

                    DocumentDto clonenewDocumentDto = newDocumentDto;
                    DocumentDto oldDocumentDto = null;
                    //Old Case required in case of property changed event.
                    if (RequestMessage.ChangeType == SendCaseNotificationTypeDto.PropertiesUpdated && RequestMessage.OldDocument != null)
                    {
                        logger.DebugFormat("Mapping old case details...");
                        oldDocumentDto = RequestMessage.OldDocument;
                        oldDocumentDto.LinkedCase = clonenewDocumentDto.LinkedCase;
                    }

                    // For these two file types the new document is passed as both new and old
                    // document to the transmitor.
                    if (RequestMessage.ChangeType == SendCaseNotificationTypeDto.FilePropertiesUpdated ||
                        RequestMessage.ChangeType == SendCaseNotificationTypeDto.FileParentChanged)
                    {
                        logger.DebugFormat("Data.SendDocumentNotificationType is: {0}", RequestMessage.ChangeType);
                        oldDocumentDto = clonenewDocumentDto;
                    }

                    var docDto = GetDocumentRequestTransmitor(clonenewDocumentDto, oldDocumentDto);
                    // The distribution request is sent whenever a linked case exists. The vendor
                    // requests below also need at least one file with an external id.
                    docDto.SendRequestForMessageDistribution();

                    // CheckRequiredField also replaces FileList on this document with only the
                    // files that have an external id, and it does so before the vendor requests
                    // are sent.
                    if (CheckRequiredField(clonenewDocumentDto))
                    {
                        docDto.SendRequestsForEachVendors();
                    }
                }
                else
                {
                    logger.Debug("No documents found");
                }
            }
            catch (NullReferenceException ex)
            {
                logger.Error(ex, ex);
            }
            catch (StUFZKNBusinessException ex)
            {
                logger.Error(ex, ex);
            }

            logger.Debug("SendNotification: Ends");
        }

        /// <summary>
        /// Sends the doument notification.
        /// </summary>
        /// <param name="filterType">Type of the filter.</param>
        /// <param name="filterValue">The filter value.</param>
        private void SendDoumentNotification(string filterType, string filterValue)
        {
            logger.Debug("SendDoumentNotification:Start");
            // If the id is already locked, nothing is sent for this message and the method only
            // logs. Otherwise the order is set lock, query, send, remove lock.
            if (!DbUtility.GetDocumentLock(filterValue))
            {
                DbUtility.SetDocumentLock(filterValue);
                documentLockTaken = true;
                FilterDto filterDto = new FilterDto();
                filterDto.Filters = new System.Collections.Specialized.NameValueCollection();
                filterDto.Filters.Add(filterType, filterValue);
                filterDto.Filters.Add("ApplicationCode", "SkipApplicationCode");
                // Case is included in the query so the returned document carries the LinkedCase
                // that SendNotification requires.
                LinkedObjectEnum documentQueryOption = LinkedObjectEnum.Metadata | LinkedObjectEnum.Case;
                System.Collections.Generic.List<DocumentDto> documents = new ConnectRepository(ConfigurationSettingManager).DocumentQueryRequest(filterDto, documentQueryOption);
                SendNotification(documents);
                DbUtility.RemoveDocumentLock(filterValue);
                documentLockTaken = false;
            }

            logger.Debug("SendDoumentNotification:End");
        }

        /// <summary>
        /// Sends the file delete notification.
        /// </summary>
        /// <param name="document">The document.</param>
        private void SendFileDeleteNotification(DocumentDto document)
        {

            logger.Debug("SendFileDeleteNotification:Start");

            // Used only for the log line below. The null-conditional chain yields null when the
            // document, its FileList or the first file is null.
            var externalID = document?.FileList?.FirstOrDefault()?.ExternalId;
            logger.DebugFormat("Processing delete notification for file[Id={0}]", externalID);
            // Document associated with file which has been deleted
            FilterDto filterDto = new FilterDto();
            filterDto.Filters = new System.Collections.Specialized.NameValueCollection();
            // Looks up the owning document by document.Number so the file's delete notification
            // can borrow that document's linked case.
            filterDto.Filters.Add("DocumentExternalId", document.Number);
            filterDto.Filters.Add("ApplicationCode", "SkipApplicationCode");
            LinkedObjectEnum documentQueryOption = LinkedObjectEnum.Metadata;
            System.Collections.Generic.List<DocumentDto> needle = new ConnectRepository(ConfigurationSettingManager).DocumentQueryRequest(filterDto, documentQueryOption);

            DocumentDto result = needle?.FirstOrDefault();

            // No match logs a warning, and a match without a case logs an error. In both cases
            // nothing is sent.
            if (result == null)
            {
                logger.WarnFormat("No Document found. It may possible it has get deleted too. Request aborted !!!");
            }
            else if (result.LinkedCase == null)
            {
                logger.Error("Retrived document doesn't contain linked case details. Request aborted !!!");
            }
            else
            {
                // The incoming document is sent with the looked-up case attached and no old
                // document.
                document.LinkedCase = result.LinkedCase;
                GetDocumentRequestTransmitor(document).SendDeleteNotificationForMessageDestribution();
            }
            logger.Debug("SendFileDeleteNotification:End");
        }

        /// <summary>
        /// Checks the required field.
        /// </summary>
        /// <param name="newDocumentDto">The newDocumentDto Dto.</param>
        /// <returns></returns>
        private bool CheckRequiredField(DocumentDto newDocumentDto)
        {
            bool isFileAvalable = true;
            logger.Debug("CheckRequiredField:Start");
            // Returns false when FileList is null or empty, or when no file has a non-blank
            // ExternalId. Example: files with ids "A", "" and "  " leave FileList as just ["A"]
            // and return true.
            if (newDocumentDto.FileList == null || !newDocumentDto.FileList.Any())
            {
                logger.Error("There is no file linked to this document..");
                isFileAvalable = false;
            }
            else
            {
                logger.DebugFormat("Total File(s) Linked ={0}", newDocumentDto.FileList.Count);
                //Now only one file is required ,
                newDocumentDto.FileList = newDocumentDto.FileList.Where(x => !string.IsNullOrWhiteSpace(x.ExternalId)).ToList();
                logger.DebugFormat("Total File(s) Which have ExternalID ={0}", newDocumentDto.FileList.Count);

                if (!newDocumentDto.FileList.Any())
                {
                    logger.Error("No linked file have externalId.");

                    isFileAvalable = false;
                }
            }
            logger.Debug("CheckRequiredField:Ends");

            return isFileAvalable;
        }



        /// <summary>
        /// Gets the document request transmitor.
        /// </summary>
        /// <param name="newDocumentDto">The newDocumentDto Dto.</param>
        /// <param name="oldDocumentDto">The old newDocumentDto Dto.</param>
        /// <returns></returns>
        DocumentRequestTransmitor GetDocumentRequestTransmitor(DocumentDto newDocumentDto, DocumentDto oldDocumentDto = null)
        {
            // A new transmitor is built on each call. SendCaseNotificationType always comes from
            // RequestMessage.ChangeType, so RequestMessage must be set first, which Handle does
            // before dispatching.
            return new DocumentRequestTransmitor { ConfigurationSettingManager = this.ConfigurationSettingManager,RequestMessage = RequestMessage, NewDocument = newDocumentDto, OldDocument = oldDocumentDto, DbUtility = DbUtility, SendCaseNotificationType=RequestMessage.ChangeType};
        }
    }
}
