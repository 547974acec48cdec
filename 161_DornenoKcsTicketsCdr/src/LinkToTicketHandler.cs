/*
 * Links a ticket to other entities as a Rebus saga started by a LinkEntityRequest and keyed by the
 * request's UniqueId. The first request stores the caller's identifiers and saves one
 * RelatedEntity row per destination object. It then logs a link-added history entry and walks the
 * destinations: documents go to the documents component, and inbox or sent-box e-mails go to the
 * e-mail coordinator. If no e-mail request was sent, the LinkEntityResponse goes out at once and
 * the saga completes. Otherwise the response waits for a FetchEmailAsFileResponse, which can push
 * the fetched e-mail file to the external system before answering. When synchronisation is
 * enabled, linked documents and fetched e-mails are also passed to TicketSyncManager.
 */
using System;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Tickets.Entities;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Sagas;
using CoreMessages = Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Cdr
{
    public class LinkToTicketHandler : Saga<LinkToTicketSagaData>,
        IAmInitiatedBy<CoreMessages.LinkEntityRequest>,
        IHandleMessages<CoreMessages.LinkEntityRequest>,
        IHandleMessages<FetchEmailAsFileResponse>
    {
        private IBus _bus;
        public IBus Bus => _bus;
        private readonly ILog _logger = LogManager.GetLogger(typeof(LinkToTicketHandler));

        public LinkToTicketHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Pushes the archived e-mail file to the external system only when sync is enabled and the
        /// ticket number is positive. A ticket number of 0 is skipped.
        /// </summary>
        private void AddEmailAsDocumentToCase(int ticketNumber, string archiveFile)
        {
            if (HandlerSettings.TicketSyncConfiguration.EnableSync && (ticketNumber > 0))
            {
                _logger.Debug("Link-Email: Synchronizing data with external system");
                using (var ticketSyncManager = new TicketSyncManager())
                {
                    ticketSyncManager.LinkEmailAsDocumentToCase(ticketNumber, archiveFile);
                }
            }
        }

        /// <summary>
        /// Saga entry point. Any exception in it, or rethrown from ProcessLinkedItems, ends in a
        /// Failed LinkEntityResponse, which also completes the saga.
        /// </summary>
        public async Task Handle(LinkEntityRequest message)
        {
            try
            {
                // A request whose UniqueId correlates to an existing saga reaches an instance that
                // is not new, and it is ignored with no response.
                if (!IsNew)
                {
                    return;
                }
                // Data.Id is taken from the caller's UniqueId (a fresh Guid when the caller sends
                // none, as the tickets hub does), and it is sent as UniqueId on the outgoing
                // document and e-mail requests; replies correlate on it.
                Data.Id = Guid.TryParse(message.UniqueId, out var uniqueId) ? uniqueId : Guid.NewGuid();
                // The return address is taken from the Rebus header of the incoming message and
                // kept in the saga data.
                Data.ReturnAddress = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-return-address"];
                // A copy of the caller's identifiers is kept because responses sent later,
                // possibly while handling another message, are built from it.
                Data.RequestMessage = new CoreMessages.Message
                {
                    MessageId = message.MessageId,
                    UserId = message.UserId,
                    UniqueId = message.UniqueId,
                    SessionId = message.SessionId,
                    UICulture = message.UICulture
                };
                // Relation rows are written only when there is a source and at least one
                // destination. Each destination becomes a row whose TicketId is the source
                // object's id.
                if (message.SourceObject != null && (message.DestinationObjects != null && message.DestinationObjects.Any()))
                {
                    using (var pm = new PersistenceManager())
                    {
                        using (var pmCdr = pm.CdrPersistenceManager())
                        {
                            foreach (var destinationObject in message.DestinationObjects)
                            {
                                var relatedEntity = new RelatedEntity
                                {
                                    TicketId = message.SourceObject.ObjectId,
                                    EntityId = destinationObject.ObjectId,
                                    ObjectSource = destinationObject.ObjectSource,
                                    EntityType = StringFunctions.ToEntityFqdn(destinationObject.ObjectType)
                                };
                                pmCdr.Save(relatedEntity);
                            }
                        }
                    }
                }
                // The history entry is sent outside the null check above, so a request without a
                // SourceObject throws here and ends as a Failed response.
                EntityHistoryHelper.SendEntityHistoryRequestLinkAdded(message, message.SourceObject.ObjectId.ToString(), typeof(Ticket).FullName, typeof(LinkToTicketHandler).Namespace, _bus);
                await ProcessLinkedItems(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await SendLinkEntityResponse(ActionResult.Failed, string.Empty);
            }
        }
        
        /// <summary>
        /// Exceptions here are logged and rethrown, so the caller sends a Failed response.
        /// </summary>
        private async Task ProcessLinkedItems(LinkEntityRequest requestMessage)
        {
            try
            {
                // Stays true unless an e-mail request was sent. In that case the response is left
                // to Handle(FetchEmailAsFileResponse).
                var sendResponse = true;
                if (requestMessage.DestinationObjects != null && requestMessage.DestinationObjects.Any())
                {
                    foreach (var relatedEntity in requestMessage.DestinationObjects)
                    {
                        if (StringFunctions.ToEntityFqdn(relatedEntity.ObjectType) ==
                            EntityFqdn.Document)
                        {
                            // Each document destination gets its own ProcessDocumentRequest. No
                            // document reply is correlated by this saga, so documents never hold
                            // back the response.
                            await SendProcessDocumentRequest(relatedEntity.ObjectId, relatedEntity.ObjectSource, requestMessage);

                            if (HandlerSettings.TicketSyncConfiguration.EnableSync)
                            {
                                _logger.Debug("Link-Document: Synchronizing data with external system");
                                using (var ticketSyncManager = new TicketSyncManager())
                                {
                                    ticketSyncManager.LinkDcoumentToCase(relatedEntity.ObjectId,
                                        requestMessage.SourceObject.ObjectId);
                                }
                            }
                        }
                        else if (StringFunctions.ToEntityFqdn(relatedEntity.ObjectType) == EntityFqdn.Email)
                        {
                            // E-mail ids are matched case-insensitively on a folder marker.
                            // Example: "42|Inbox" becomes "42|INBOX" and is archived, while
                            // "42|Drafts" matches neither marker and is skipped.
                            if (!string.IsNullOrEmpty(relatedEntity.ObjectId))
                            {
                                if (relatedEntity.ObjectId.ToUpperInvariant().Contains("|INBOX"))
                                {
                                    await SendArchiveEmailRequest(relatedEntity.ObjectId,
                                        requestMessage.SourceObject.ObjectId, requestMessage);
                                    // With several e-mails the saga still waits for one response.
                                    // The first correlated FetchEmailAsFileResponse answers the
                                    // caller and completes the saga.
                                    sendResponse = false;
                                }
                                else if (relatedEntity.ObjectId.ToUpperInvariant().Contains("|SENTBOX"))
                                {
                                    await SendFetchEmailAsFileRequest(relatedEntity.ObjectId,
                                        requestMessage.SourceObject.ObjectId, requestMessage);
                                    sendResponse = false;
                                }
                            }
                        }
                    }
                }
                // Reached when no e-mail request went out, for example with only documents,
                // unrecognised types or an empty destination list.
                if (sendResponse)
                {
                    await SendLinkEntityResponse(ActionResult.Success, string.Empty);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }
        
        /// <summary>
        /// Builds the reply from the stored request identifiers, so Data.RequestMessage must
        /// already be set. Sending it marks the saga complete, so Rebus removes the saga data.
        /// </summary>
        private async Task SendLinkEntityResponse(ActionResult result, string entityId)
        {
            var message = new LinkEntityResponse
            {
                SessionId = Data.RequestMessage.SessionId,
                UniqueId = Data.RequestMessage.UniqueId,
                Result = result,
                MessageId = Data.RequestMessage.MessageId,
                FromHandler = "Dorneno.Kcs.Tickets.Cdr",
                EntityId = entityId,
            };
            _logger.Debug("Sending LinkEntityResponse");
            await AldevikBus.Send(Bus, HubQueueName.TICKET, message);
            this.MarkAsComplete();
        }

        private async Task SendProcessDocumentRequest(string relatedObjectId, string relatedObjectSource, Message message)
        {
            _logger.Debug(">> SendProcessDocumentRequest");
            // The saga id goes out as UniqueId rather than the caller's value. It is the same
            // value whenever the caller sent a parsable Guid.
            var request = new ProcessDocumentRequest
            {
                UserId = message.UserId,
                MessageId = message.MessageId,
                SessionId = message.SessionId,
                UniqueId = Data.Id.ToString(),
                FromHandler = "Dorneno.Kcs.Tickets.Cdr",
                DocumentDto = new DocumentDto { Id = relatedObjectId, ObjectSource = relatedObjectSource}
            };
            await AldevikBus.Send(_bus, ComponentQueueName.DOCUMENTS_VELVIVIA, request);
            _logger.Debug("<< SendProcessDocumentRequest");
        }

        private async Task SendArchiveEmailRequest(string relatedEmailId, string TicketId, Message message)
        {
            _logger.DebugFormat(">>SendArchiveEmailRequest EmailId: {0} Ticket id: {1} UniqueId: {2}", relatedEmailId, TicketId, message.UniqueId);
            // Archiving is requested as a file. ExternalId carries the ticket id, and FromRequest
            // names this handler type.
            var request = new ArchiveEmailRequest
            {
                UserId = message.UserId,
                UniqueId = Data.Id.ToString(),
                MessageId = message.MessageId,
                EntityId = relatedEmailId,
                SessionId = message.SessionId,
                ArchiveAsFile = true,
                FromHandler = "Dorneno.Kcs.Tickets.Cdr",
                ExternalId = TicketId,
                FromRequest = GetType().FullName,
            };
            await AldevikBus.Send(_bus, ComponentQueueName.EMAIL_COORDINATOR, request);
            _logger.Debug("<< SendArchiveEmailRequest");
        }

        private async Task SendFetchEmailAsFileRequest(string emailId, string TicketId, Message message)
        {
            _logger.DebugFormat(">> FetchEmailAsFileRequest EmailId: {0} Ticket id: {1} UniqueId: {2}", emailId, TicketId, message.UniqueId);
            // The ticket id is kept in the saga data because the FetchEmailAsFileResponse handler
            // looks the ticket up through Data.TicketId.
            Data.TicketId = TicketId;
            var request = new FetchEmailAsFileRequest
            {
                UserId = message.UserId,
                UniqueId = Data.Id.ToString(),
                MessageId = message.MessageId,
                EmailId = emailId,
                SessionId = message.SessionId,
                FromHandler = "Dorneno.Kcs.Tickets.Cdr"
            };
            await AldevikBus.Send(_bus, ComponentQueueName.EMAIL_COORDINATOR, request);
            _logger.Debug("<< FetchEmailAsFileRequest");
        }

        protected override void CorrelateMessages(ICorrelationConfig<LinkToTicketSagaData> config)
        {
            // Both message types find their saga by matching the message's UniqueId against
            // Data.Id. This is why outgoing requests carry Data.Id as UniqueId.
            config.Correlate<FetchEmailAsFileResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<LinkEntityRequest>(m => m.UniqueId, d => d.Id);
        }

        /// <summary>
        /// Completes an e-mail link. The reply is Success even when sync is off, no download ticket
        /// id came back, or the ticket or download ticket is not found; only an exception gives
        /// Failed.
        /// </summary>
        public async Task Handle(FetchEmailAsFileResponse fetchEmailAsFileResponse)
        {
            _logger.DebugFormat("Handle FetchEmailAsFileResponse, DownloadTicketId: {0}  TicketId: {1}",
                fetchEmailAsFileResponse.DownloadTicketId, Data.TicketId);
            try
            {
                if (HandlerSettings.TicketSyncConfiguration.EnableSync &&
                    !string.IsNullOrEmpty(fetchEmailAsFileResponse.DownloadTicketId))
                {
                    using (var pm = new PersistenceManager())
                    {
                        using (var pmCdr = pm.CdrPersistenceManager())
                        {
                            var query =
                                pmCdr.Session.CreateQuery(
                                    "select t from Dorneno.Kcs.Tickets.Entities.Ticket t where t.Id =:TicketId");
                            query.SetParameter("TicketId", Data.TicketId);
                            query.SetTimeout(-1);
                            // query kan twee keer hetzelfde TicketNummer retourneren, daarom Distinct()
                            var result = query.List<Ticket>().Distinct().ToList();
                            // Distinct removes repeated rows, and only the first ticket's Number
                            // is used.
                            if (result != null && result.Any())
                            {
                                _logger.Debug("Finding downloadticket");
                                // The download ticket is looked up by the returned id together
                                // with the response's session id.
                                var downloadTicket = DownloadTicket.FindFromTicket(
                                    fetchEmailAsFileResponse.DownloadTicketId,
                                    fetchEmailAsFileResponse.SessionId);
                                if (downloadTicket != null)
                                {
                                    // The file is expected in the application temp folder under
                                    // the download ticket's original file name.
                                    var archiveFile = Path.Combine(StringFunctions.GetApplicationTempFolderPath(),
                                        downloadTicket.OriginalFileName);
                                    AddEmailAsDocumentToCase(result[0].Number, archiveFile);
                                }
                                else
                                {
                                    _logger.DebugFormat("No downloadticket found with Id:{0}",
                                        fetchEmailAsFileResponse.DownloadTicketId);
                                }
                            }
                            else
                            {
                                _logger.DebugFormat("No ticket found with Id: {0}", Data.TicketId);
                            }
                        }
                    }
                }

                await SendLinkEntityResponse(ActionResult.Success, string.Empty);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await SendLinkEntityResponse(ActionResult.Failed, string.Empty);
            }
            // Also reached after an exception, once the Failed response has been sent.
            this.MarkAsComplete();
            // Completion is requested twice on this path, once inside SendLinkEntityResponse and
            // again above.
            _logger.Debug("<< Handle FetchEmailAsFileResponse");
        }
    }
}
