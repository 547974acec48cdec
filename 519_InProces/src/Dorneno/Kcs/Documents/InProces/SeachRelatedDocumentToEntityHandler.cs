/*
 * Answers a request for documents related to another entity. When the related object is a case, it
 * looks up that case's documents through InProcesClient under the requester's logon name and sends
 * them in batches to the request's ReturnAddress. Handle wraps the search between a SearchStarted
 * and a SearchCompleted notification, both sent to the same address. The
 * isSearchStartedMessageSent field ties the two notifications together so that completed follows
 * started only once, including from the catch block.
 */
namespace Dorneno.Kcs.Documents.InProces
{
    using Dorneno.Kcs.Core.Exceptions;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Documents.Messages;

    using log4net;

    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Rebus.Bus;
    using Rebus.Handlers;
    using System.Linq;
    using Dtos;
    using Dorneno.Kcs.Core.Dtos;
    using Rebus.Pipeline;

    public class SeachRelatedDocumentToEntityHandler : IHandleMessages<SearchRelatedDocumentToEntity>
    {
        private readonly IBus _bus;

        private ILog _logger;

        /// <summary>
        /// Set before the started send and cleared before the completed send, so at most one
        /// completed follows each started, even when Handle's catch block calls the completed step
        /// again.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        public IBus Bus => _bus;

        public SeachRelatedDocumentToEntityHandler(IBus bus)
        {
            _bus = bus;
            this._logger = LogManager.GetLogger(typeof(SeachRelatedDocumentToEntityHandler));
        }

        /// <summary>
        /// A message with no SearchRelatedObject gets no reply at all, not even the notifications.
        /// If the search throws after started was sent, the catch sends the exception message and
        /// then completed. If the completed send itself throws, the flag is already cleared and no
        /// second completed follows.
        /// </summary>
        public async Task Handle(SearchRelatedDocumentToEntity message)
        {
            try
            {
                if (message.SearchRelatedObject != null)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedDocument(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                if (Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(this.Bus, message.ReturnAddress, exceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedDocument(SearchRelatedDocumentToEntity message)
        {
            // An empty ObjectType, or one that does not map to EntityFqdn.CASE, sends no results,
            // while Handle still sends started and completed.
            if (!string.IsNullOrEmpty(message.SearchRelatedObject.ObjectType))
            {
                using (var client = new InProcesClient(message.LogOnName))
                {
                    EntityFqdn fqdn = StringFunctions.ToEntityFqdn(message.SearchRelatedObject.ObjectType);
                    if (fqdn == EntityFqdn.CASE)
                    {
                        // Count and ToList are called on this result with no null check, so a null
                        // result throws and takes Handle's catch path.
                        var documentDtoList = client.SearchByCaseId(message.SearchRelatedObject.ObjectId);

                        _logger.DebugFormat("Found no. of documents: {0}", documentDtoList.Count);

                        await this.SendResponseMessage(documentDtoList.ToList<BaseDto>(), message);
                    }
                }
            }
        }

        private async Task SendResponseMessage(List<BaseDto> documentDtoList, SearchRelatedDocumentToEntity requestMessage)
        {
            // Each sublist returned by Split becomes its own SearchRelatedResponse, so a list that
            // Split cuts into three parts reaches the requester as three messages sharing one
            // UniqueId.
            var listOfDtoList = documentDtoList.Split(HandlerSettings.ResultPerResponse).ToList();
            foreach (var dtoList in listOfDtoList)
            {
                // InstantiateFrom runs first and the request fields are assigned afterwards, so
                // these explicit assignments are what the response carries for those properties.
                SearchRelatedResponse response = new SearchRelatedResponse().InstantiateFrom<SearchRelatedDocumentToEntity, SearchRelatedResponse>(requestMessage);
                response.Handler = this.GetType().FullName;
                // Copies the incoming message's Rebus correlation id header so the requester can
                // match responses to its request; MessageContext.Current exists only while a Rebus
                // handler runs.
                response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                response.SessionId = requestMessage.SessionId;
                response.UniqueId = requestMessage.UniqueId;
                response.DtoList = dtoList;
                response.UserId = requestMessage.UserId;
                response.UICulture = requestMessage.UICulture;
                response.ResponseEntityType = EntityFqdn.DOCUMENT;
                await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, response);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedDocumentToEntity requestMessage)
        {
            SearchStarted message = new SearchStarted
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.DOCUMENT,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId,
            };
            var searchStartedMessage = message.InstantiateFrom<SearchRelatedDocumentToEntity, SearchStarted>(requestMessage);
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedDocumentToEntity requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted message = new SearchCompleted
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.DOCUMENT,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId,
                };
                var searchCompletedMessage = message.InstantiateFrom<SearchRelatedDocumentToEntity, SearchCompleted>(requestMessage);
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchCompletedMessage);
            }
        }
    }
}
