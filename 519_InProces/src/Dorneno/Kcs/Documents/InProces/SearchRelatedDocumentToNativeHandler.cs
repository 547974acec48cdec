/*
 * Handles a request to look up related documents by id. When the request carries a non-empty list
 * of related objects, it sends a search-started notification, looks up each matching object
 * through an InProces client, sends the found documents back in batches to the request's return
 * address, and then sends a search-completed notification. The private flag
 * isSearchStartedMessageSent links the two notifications, so a completed message goes out only
 * after a started one. Any exception is logged and reported to the return address as a business
 * exception message, followed by a completed notification if a started one was sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Documents.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Documents.InProces
{
    public class SearchRelatedDocumentToNativeHandler : IHandleMessages<SearchRelatedDocumentToNative>
    {
        private readonly IBus _bus;

        public IBus Bus
        {
            get
            {
                return this._bus;
            }
        }

        private ILog _logger;
        /// <summary>
        /// Instance state shared by the two notification methods: it is set just before the started
        /// message is sent and cleared when the completed message is sent, so at most one completed
        /// message follows each started one.
        /// </summary>
        private bool isSearchStartedMessageSent;

        public SearchRelatedDocumentToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedDocumentToNativeHandler));
        }

        /// <summary>
        /// A null or empty SearchRelatedObjectList produces no messages at all. The three steps run
        /// in order, and if the search throws, the catch can still send the completed notification
        /// because the started step has already set the flag.
        /// </summary>
        public async Task Handle(SearchRelatedDocumentToNative message)
        {
            try
            {
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedDocument(message);
                    await SendSearchCompletedNotification(message);
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // With no bus the error is only logged and nothing is sent back.
                if (this.Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(this.Bus, message.ReturnAddress, exceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }


        private async Task SearchRelatedDocument(SearchRelatedDocumentToNative message)
        {
            var documentDtoList = new List<DocumentDto>();
            // This repeats the guard from Handle; when it fails, no response is sent, not even an
            // empty one.
            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
            {
                // One client, created for the request's log-on name, serves every lookup and is
                // disposed after the loop, before any response is sent.
                using (var inProcesClient = new InProcesClient(message.LogOnName))
                {
                    foreach (var searchRelatedObject in message.SearchRelatedObjectList)
                    {
                        _logger.DebugFormat("Searching handler setting by object source:{0}", searchRelatedObject.ObjectSource);
                        var m = searchRelatedObject;
                        // Only entries whose object type maps to the documents entity and whose
                        // source contains this handler's namespace, ignoring case, are looked up;
                        // every other entry is skipped without a log of the reason.
                        if (!string.IsNullOrEmpty(m.ObjectType) && EntityFqdn.Documents == m.ObjectType.ToEntityFqdn() &&
                            !string.IsNullOrEmpty(m.ObjectSource) && m.ObjectSource.Contains(this.GetType().Namespace, StringComparison.OrdinalIgnoreCase))
                        {
                            var documentDto = inProcesClient.SearchById(m.ObjectId);
                            // Ids that find nothing are dropped, so the response can hold fewer
                            // documents than there were matching entries.
                            if (documentDto != null)
                            {
                                documentDtoList.Add(documentDto);
                            }
                        }
                    }
                }
                _logger.DebugFormat("Found no. of documents: {0}", documentDtoList != null ? documentDtoList.Count : 0);
                // The list is passed on even when no document was found.
                await SendResponseMessage(documentDtoList.ToList<BaseDto>(), message);
            }
        }

        private async Task SendResponseMessage(List<BaseDto> documentDtoList, SearchRelatedDocumentToNative requestMessage)
        {
            // Results are split into chunks of HandlerSettings.ResultPerResponse items, and one
            // response carrying the same request data is sent for each chunk that Split returns.
            List<List<BaseDto>> splitList = documentDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (List<BaseDto> list in splitList)
            {
                var response = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                response.Handler = this.GetType().FullName;
                // The correlation id header of the message being handled becomes the response's
                // MessageId, tying every response to the incoming request; reading
                // MessageContext.Current requires a message-handling context.
                response.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                response.SessionId = requestMessage.SessionId;
                response.UniqueId = requestMessage.UniqueId;
                response.DtoList = list;
                response.UserId = requestMessage.UserId;
                response.UICulture = requestMessage.UICulture;
                response.ResponseEntityType = EntityFqdn.Documents;
                await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, response);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedDocumentToNative requestMessage)
        {
            var searchStartedMessage = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Documents,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId,
            };
            var message = searchStartedMessage.InstantiateFrom(requestMessage);
            // The flag is set before the send, so if the send throws, the catch in Handle still
            // attempts a completed notification.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, message);
        }
        private async Task SendSearchCompletedNotification(SearchRelatedDocumentToNative requestMessage)
        {
            // Without a prior started message this does nothing, so an exception thrown before the
            // started step leads only to the error message.
            if (isSearchStartedMessageSent == true)
            {
                var searchCompletedMessage = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.Documents,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                };
                var message = searchCompletedMessage.InstantiateFrom(requestMessage);
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, message);
            }
        }
    }
}
