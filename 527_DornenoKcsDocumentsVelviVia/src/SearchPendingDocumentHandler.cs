/*
 * Handles a request to find documents still pending processing in VelviVia collections and reports
 * the result to the requester's return address over the bus. When dashboard collection identifiers
 * are configured, it sends a search-started notification, runs the search synchronously, then
 * sends a search-completed notification. The search opens a connection and filters on the
 * is-processed condition. It gathers documents from document-based collections and, when a
 * document method is configured, from case-based collections. It then replies either with one
 * count or with the documents in chunks, enriched with lock holders and handlers from two
 * databases. Any exception is logged and, when a bus exists, answered with a business exception
 * message, an empty result and a completion notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Documents.Entities;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using VelviViaService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Documents.VelviVia
{
    public sealed class SearchPendingDocumentHandler : IHandleMessages<SearchPendingDocumentRequest>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        private readonly ILog _logger = LogManager.GetLogger(typeof(SearchPendingDocumentHandler));
        /// <summary>
        /// Set in the constructor and used to split collections into document-based and case-based
        /// ones and to fetch their documents.
        /// </summary>
        public Helper Helper;

        public SearchPendingDocumentHandler(IBus bus)
        {
            _bus = bus;
            Helper = new Helper();
        }

        public async Task Handle(SearchPendingDocumentRequest message)
        {
            try
            {
                // When no dashboard collections are configured, the requester receives nothing at
                // all, not even the started or completed notifications.
                if (!string.IsNullOrEmpty(HandlerSettings.DashboardCollectionIdentifiers))
                {
                    await SendSearchStartedNotification(message);
                    // Runs synchronously and blocks on its own sends, so every result message goes
                    // out before the completion notification below.
                    SearchPendingDocument(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            #region Exceptions
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    // send back to requesting party
                    var busisnessExceptionMessage =
                        ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
                    // The order matters to the requester: first the exception, then an empty
                    // result list so it still gets a response, then the completion notification
                    // that ends the search.
                    await AldevikBus.Send(Bus, message.ReturnAddress, busisnessExceptionMessage);

                    await SendResponseMessage(new List<DocumentDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
            #endregion
        }

        private void SearchPendingDocument(SearchPendingDocumentRequest searchDocumentRequest)
        {
            // The culture is set from the request before any work, so resource lookups made during
            // the search use the requester's UI language.
            Resources.CultureLanguageId = searchDocumentRequest.UICulture;
            
            var connectServiceConnection = new ConnectServiceConnection(
                    searchDocumentRequest.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode,
                    HandlerSettings.ConnectUrl, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
            connectServiceConnection.InitConnection();
            // The finally block closes the connection even when the search throws; the exception
            // then reaches the catch in Handle.
            try
            {

            if (connectServiceConnection.VelviViaClient != null)
            {
                var filter = GetFilter(searchDocumentRequest.SearchDto);
                if (filter.FilterConditions != null && filter.FilterConditions.Count > 0)
                {
                    var documentDtoList = new List<DocumentDto>();
                    var collectionIdentifiers = ConnectCollections
                        .SplitCollections(HandlerSettings.DashboardCollectionIdentifiers);
                    var documentCollectionIds = new List<string>();
                    // Returns the case-based collection ids and writes the document-based ids to
                    // the out parameter, which replaces the empty list created above.
                    var documentCaseCollectionIds = Helper.GetCaseDocumentBasedCollection(out documentCollectionIds,
                        collectionIdentifiers, connectServiceConnection.VelviViaClient);
                    if (documentCollectionIds != null && documentCollectionIds.Count > 0)
                    {
                        documentDtoList = Helper.GetDocuments(connectServiceConnection.VelviViaClient,
                            documentCollectionIds, filter);
                    }

                    // Case-based collections are queried only when the configured document method
                    // differs from the enum's default value; their documents are appended after
                    // the plain documents.
                    if (HandlerSettings.DocumentMethod != default(DocumentMethod)
                        && documentCaseCollectionIds != null && documentCaseCollectionIds.Count > 0)
                    {
                        var documentCaseDtoList = Helper.GetCaseDocuments(connectServiceConnection.VelviViaClient,
                            documentCaseCollectionIds, filter);
                        if (documentCaseDtoList != null && documentCaseDtoList.Count > 0)
                        {
                            documentDtoList.AddRange(documentCaseDtoList);
                        }
                    }

                    // A count request gets a single count reply and no documents, so the lock and
                    // handler lookups are skipped for it.
                    if (searchDocumentRequest.IsCountRequest)
                    {
                        SendPendingDocumentCountResponse(documentDtoList, searchDocumentRequest).GetAwaiter().GetResult();
                    }
                    else
                    {
                        if (documentDtoList.Any())
                        {
                            AssignLookingOn(documentDtoList);
                            AssignHandler(documentDtoList, searchDocumentRequest.UserId);
                        }

                        // Reached for empty results too, so the requester always gets at least one
                        // response message.
                        SendResponseInChunks(documentDtoList, searchDocumentRequest);
                    }
                }
            }
            else
            {
                _logger.Error("Failed to initialize VelviVia Connection!!!");
            }

            }
            finally
            {
                connectServiceConnection.CloseConnection();
                connectServiceConnection = null;
            }
        }

        private VelviViaService.Filter GetFilter(SearchDto searchDto)
        {
            var filter = new VelviViaService.Filter();
            // A limit of -1 leaves the record range unset. Any other value, for example 200,
            // limits the filter to records 0 through 200.
            if (HandlerSettings.ApplySearchRecordLimit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = HandlerSettings.ApplySearchRecordLimit;
            }

            var filterConditions = new List<VelviViaService.FilterCondition>();
            filterConditions.Add(Helper.GetIsProcessedFilterCondition());

            // The filter holds its conditions as a list of objects, so the typed list is converted
            // here.
            filter.FilterConditions = filterConditions.ToList<object>();
            return filter;
        }

        /// <summary>
        /// Builds one count entry of type Document. For example, 7 found documents produce a single
        /// entry with count 7 in the response.
        /// </summary>
        private async Task SendPendingDocumentCountResponse(List<DocumentDto> documentDtoList, Message message)
        {
            var pendingItemsCountDtoList = new List<PendingItemsCountDto>();
            pendingItemsCountDtoList.Add(new PendingItemsCountDto()
            {
                ItemType = PendingItemType.Document,
                Count = documentDtoList.Count
            });
            var fetchPendingItemCountResponse = new FetchPendingItemCountResponse()
            {
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                PendingItemsCountDtoList = pendingItemsCountDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);
            await AldevikBus.Send(Bus, message.ReturnAddress, fetchPendingItemCountResponse);
        }

        private void SendResponseInChunks(List<DocumentDto> documentDtoList, Message message)
        {
            if (documentDtoList != null && documentDtoList.Count > 0)
            {
                // Each chunk of at most the configured size per response becomes its own response
                // message.
                var documentDtoListInChunks = documentDtoList
                    .Split(HandlerSettings.ResultPerResponse);
                foreach (var chunk in documentDtoListInChunks)
                {
                    // Blocking on each send keeps chunks in order and makes sure all are sent
                    // before SearchPendingDocument returns.
                    SendResponseMessage(chunk, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                SendResponseMessage(documentDtoList, message).GetAwaiter().GetResult();
            }
        }

        private async Task SendResponseMessage(List<DocumentDto> documentDtoList, Message message)
        {
            if (documentDtoList != null && documentDtoList.Count > 0)
            {
                _logger.DebugFormat("Sending {0} documents to client.", documentDtoList.Count);
                // Changes the DTOs in place, marking each as a letter whose object source is this
                // handler's namespace.
                documentDtoList.ForEach(documentDto =>
                {
                    documentDto.ObjectSource = GetType().Namespace;
                    documentDto.IsLetter = true;
                });
            }

            var searchDocumentResponse = new SearchDocumentResponse()
            {
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                DocumentDtoList = documentDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);
            await AldevikBus.Send(Bus, message.ReturnAddress, searchDocumentResponse);
        }

        private async Task SendSearchStartedNotification(Message message)
        {
            // The Document content type tells the requester which kind of search has started.
            var notification = new SearchStarted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Document,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);
            await AldevikBus.Send(Bus, message.ReturnAddress, notification);
        }

        private async Task SendSearchCompletedNotification(Message message)
        {
            // Sent on both the success and the failure path, with the same fields as the started
            // notification.
            var notification = new SearchCompleted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Document,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);
            await AldevikBus.Send(Bus, message.ReturnAddress, notification);
        }

        /// <summary>
        /// Loads every lock row for the document entity type, then compares each document with each
        /// lock. If several locks match one document id, the last one in the list sets LookingOn.
        /// Errors here are not caught locally, so they fail the whole request through the catch in
        /// Handle.
        /// </summary>
        private void AssignLookingOn(List<DocumentDto> documentDtoList)
        {
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager dbPM = persistenceManager.CdrPersistenceManager())
                {
                    IQuery query = dbPM.Session.CreateQuery("select el from Dorneno.Kcs.Core.Entities.EntityLock el where el.EntityType = :entityType");
                    query.SetParameter("entityType", "Dorneno_Kcs_Documents_Entities_Document");
                    query.SetTimeout(-1);
                    IList<EntityLock> lookingOnList = query.List<EntityLock>();
                    if (lookingOnList != null && lookingOnList.Any())
                    {
                        foreach (var documentDto in documentDtoList)
                        {
                            foreach (var lookingOn in lookingOnList)
                            {
                                if (lookingOn.EntityId == documentDto.Id)
                                {
                                    documentDto.LookingOn = lookingOn.LockedBy;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads every user-document relationship and, for each document, takes the first
        /// relationship with a matching document id. HandlerBySelf is true when that relationship's
        /// user is the requesting user. Failures are logged and swallowed, so the documents are
        /// still sent without handler data.
        /// </summary>
        private void AssignHandler(List<DocumentDto> documentDtoList, string userId)
        {
            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager dbPM = persistenceManager.NativePersistenceManager())
                    {
                        var query = dbPM.Session.CreateQuery("select ud from Dorneno.Kcs.Documents.Entities.UserDocumentRelationship ud");
                        query.SetTimeout(-1);
                        IList<UserDocumentRelationship> userDocumentRelationships = query.List<UserDocumentRelationship>();
                        if (userDocumentRelationships != null && userDocumentRelationships.Any())
                        {
                            foreach (var documentDto in documentDtoList)
                            {
                                var userDocumentRelationship = userDocumentRelationships
                                    .FirstOrDefault(x => x.DocumentId == documentDto.Id);
                                if (userDocumentRelationship != null)
                                {
                                    documentDto.HandlerId = userDocumentRelationship.UserId;
                                    documentDto.HandlerBySelf = userDocumentRelationship.UserId == userId;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
