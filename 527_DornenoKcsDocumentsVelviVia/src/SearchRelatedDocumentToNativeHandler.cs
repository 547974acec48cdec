/*
 * Handles a request for documents related to objects this handler produced, and sends them to the
 * request's return address. When the request lists objects, Handle sends a started notice, runs
 * SearchRelatedDocument and sends a completed notice. SearchRelatedDocument opens one connection
 * and checks each listed object: for a document stamped with this handler's namespace, it gathers
 * related documents and, when case-based collections exist, the object's own case entity. It then
 * sends the combined list in chunks. The isSearchStartedMessageSent flag ties each completed
 * notice to an earlier started notice, including on the error path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Task = System.Threading.Tasks.Task;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Documents.VelviVia
{
    public class SearchRelatedDocumentToNativeHandler : IHandleMessages<SearchRelatedDocumentToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// True from the moment a started notice is sent until the matching completed notice; it
        /// lives on the instance, so it carries over between calls on the same handler.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        /// <summary>
        /// Passed to ConnectServiceConnection when the connection is built; null unless set from
        /// outside.
        /// </summary>
        public IEntityServiceChannel VelviViaClient;

        public Helper Helper;

        public SearchRelatedDocumentToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedDocumentToNativeHandler));
            Helper = new Helper();
        }

        public IBus Bus
        {
            get { return _bus; }
        }

        public async Task Handle(SearchRelatedDocumentToNative message)
        {
            try
            {
                // An empty or null list ends the call with no messages at all.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedDocument(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                // The exception message goes to the return address; the completed notice follows
                // only if a started notice had been sent.
                _logger.Error(exception);

                if (Bus != null)
                {
                    var busMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message,
                        exception);

                    await AldevikBus.Send(Bus, message.ReturnAddress, busMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedDocument(SearchRelatedDocumentToNative message)
        {
            // Uses the related-collection setting, not the search handler's document collections;
            // when it yields none, no connection is opened and nothing is sent.
            var collections = ConnectCollections.SplitCollections(HandlerSettings.RelatedCollectionIdentifiers);


            if (collections != null && collections.Count > 0
                && message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Count > 0)
            {

                var connectServiceHelper = new ConnectServiceConnection(
                    message.LogOnName,
                    HandlerSettings.ConnectPassword,
                    HandlerSettings.ConnectSystemCode,
                    HandlerSettings.ConnectUrl,
                    VelviViaClient,
                    null,
                HandlerSettings.EnableHttpsOffloading,
                    HandlerSettings.ConnectViaUrl);

                // InitConnection runs before the try, so the finally closes only a connection
                // whose setup did not throw.
                connectServiceHelper.InitConnection();
                try
                {


                if (connectServiceHelper.VelviViaClient != null)
                {
                    List<string> caseBasedcollections;

                    var caseDocumentBasedCollection = Helper.GetCaseDocumentBasedCollection(out caseBasedcollections, collections, connectServiceHelper.VelviViaClient);

                    var documentDtoList = new List<DocumentDto>();


                    message.SearchRelatedObjectList.ForEach(m =>
                    {
                        // Searches only objects whose type maps to Documents and whose
                        // ObjectSource equals this namespace, ignoring case; SearchDocumentHandler
                        // stamps that namespace on each document it returns.
                        if (!string.IsNullOrEmpty(m.ObjectType) && EntityFqdn.Documents == m.ObjectType.ToEntityFqdn() 
                        && !string.IsNullOrEmpty(m.ObjectSource) && string.Compare(m.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            var filter = Helper.GetRelatedSearchFilter();
                            // Related items are fetched only when the out list from
                            // GetCaseDocumentBasedCollection is not empty, and the query then runs
                            // over all the related collections.
                            if (caseBasedcollections != null && caseBasedcollections.Count > 0)
                            {
                                List<DocumentDto> resultList = null;
                                var result = connectServiceHelper.GetRelatedItems(m.ObjectId, EntityFqdn.Documents, EntityFqdn.Documents,
                                  collections, false, false, filter);
                                if (result != null && result.Count > 0)
                                {
                                    var docs = new List<Document>();
                                    foreach (var res in result)
                                    {
                                        docs.Add(res as Document);
                                    }
                                    resultList = Helper.ToDocumentDtoList(docs);
                                }


                                if (resultList != null && resultList.Count > 0)
                                {
                                    documentDtoList.AddRange(resultList);
                                }
                            }

                            if (HandlerSettings.DocumentMethod != DocumentMethod.Document
                                && caseDocumentBasedCollection != null && caseDocumentBasedCollection.Count > 0)
                            {
                                //no related call for case based documents. Work around to get
                                try
                                {
                                    // Fetches the listed object itself as a case entity and adds
                                    // it as a document; a failure here is logged and the loop
                                    // moves on to the next object.
                                    var caseWithDocuments = connectServiceHelper.GetEntity(m.ObjectType.ToEntityFqdn(), m.ObjectId, false, true);
                                    if (caseWithDocuments != null)
                                    {
                                        var caseBRelatedDocument = Helper.ToDocumentDto(caseWithDocuments as Document);
                                        if (caseBRelatedDocument != null)
                                        {
                                            documentDtoList.Add(caseBRelatedDocument);
                                        }
                                    }


                                }

                                catch (Exception ex)
                                {
                                    _logger.Error("Exception while searching case based document ");

                                    _logger.Error(ex);

                                }
                            }
                        }
                    });

                    // Nothing is sent when no document was found, so the caller gets only the
                    // started and completed notices.
                    if (documentDtoList != null && documentDtoList.Count > 0)
                    {
                        await SendResponseMessage(documentDtoList.ToList<BaseDto>(), message);
                    }
                }
                else
                {
                    _logger.Error("Failed to initialize VelviVia Connection!!!");
                }
                }
                finally
                {
                    connectServiceHelper.CloseConnection();
                    connectServiceHelper = null;
                }
            }
        }

        private async Task SendResponseMessage(List<BaseDto> documentDtoList, SearchRelatedDocumentToNative requestMessage)
        {
            // One SearchRelatedResponse goes out per group of ResultPerResponse items, each
            // finished before the next.
            var splitBaseDtoList = documentDtoList.Split(HandlerSettings.ResultPerResponse);

            foreach (var baseDtoList in splitBaseDtoList)
            {
                var searchRelatedResponse = new SearchRelatedResponse().InstantiateFrom(requestMessage);

                searchRelatedResponse.Handler = GetType().FullName;
                searchRelatedResponse.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                searchRelatedResponse.SessionId = requestMessage.SessionId;
                searchRelatedResponse.UniqueId = requestMessage.UniqueId;
                searchRelatedResponse.DtoList = baseDtoList;
                searchRelatedResponse.UserId = requestMessage.UserId;
                searchRelatedResponse.UICulture = requestMessage.UICulture;
                searchRelatedResponse.ResponseEntityType = EntityFqdn.Documents;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchRelatedResponse);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedDocumentToNative requestMessage)
        {
            var searchStarted = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Documents,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom(requestMessage);

            // Set before the send, so if the send throws, the error path in Handle still sends a
            // completed notice.
            isSearchStartedMessageSent = true;

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStarted);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedDocumentToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                var searchCompleted = new SearchCompleted
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Documents,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                }.InstantiateFrom(requestMessage);

                // Cleared before sending, so a later call does not send a second completed notice.
                isSearchStartedMessageSent = false;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompleted);
            }
        }
    }
}
