/*
 * Answers a request for file documents related to a document entity held in the InProces source.
 * It fetches the files by the object's id through InProcesClient and returns them to the request's
 * ReturnAddress in one SearchRelatedResponse typed FILEDOCUMENT. Handle brackets the search with
 * SearchStarted and SearchCompleted notifications to the same address. The
 * isSearchStartedMessageSent field makes completed follow only a started that was attempted, even
 * from the catch block. Failures are logged and sent back as a DocumentBusinessExceptionMessage.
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
    using Dorneno.Kcs.Core.Dtos;
    using Rebus.Pipeline;

    public class SeachRelatedFileDocumentToEntityHandler : IHandleMessages<SearchRelatedFileDocumentToEntity>
    {
        private readonly IBus _bus;

        private ILog _logger;
        
        /// <summary>
        /// Raised before the started send and lowered before the completed send. A completed goes
        /// out only while the flag is raised, which keeps the catch block from sending completed
        /// without started and from sending a second completed.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        public IBus Bus => _bus;

        public SeachRelatedFileDocumentToEntityHandler(IBus bus)
        {
            _bus = bus;
            this._logger = LogManager.GetLogger(typeof(SeachRelatedFileDocumentToEntityHandler));
        }

        /// <summary>
        /// Without a SearchRelatedObject nothing is sent. When the search is skipped by its filters
        /// or finds nothing, the requester still receives started and then completed, with no
        /// response in between.
        /// </summary>
        public async Task Handle(SearchRelatedFileDocumentToEntity message)
        {
            try
            {
                if (message.SearchRelatedObject != null)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedFileDocument(message);                    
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

        private async Task SearchRelatedFileDocument(SearchRelatedFileDocumentToEntity message)
        {
            // Every condition must hold: ObjectType must map to EntityFqdn.DOCUMENT and
            // ObjectSource must contain ".INPROCES" in any letter case. For example, a source of
            // "Dorneno.Kcs.Documents.InProces" passes after ToUpperInvariant, while a null or
            // other source skips the search.
            if (message != null
                && message.SearchRelatedObject != null
                && !string.IsNullOrEmpty(message.SearchRelatedObject.ObjectType)
                && StringFunctions.ToEntityFqdn(message.SearchRelatedObject.ObjectType) == EntityFqdn.DOCUMENT
                && message.SearchRelatedObject.ObjectSource != null
                && message.SearchRelatedObject.ObjectSource.ToUpperInvariant().Contains(".INPROCES"))
            {
                using (var client = new InProcesClient(message.LogOnName))
                {
                    var fileDocumentDtoList = client.SearchFileById(message.SearchRelatedObject.ObjectId);

                    // A null or empty result sends no response message, only a debug log line.
                    if (fileDocumentDtoList != null && fileDocumentDtoList.Any())
                    {
                        _logger.Debug("No. of file documents " + fileDocumentDtoList.Count);

                        await this.SendResponseMessage(fileDocumentDtoList.ToList<BaseDto>(), message);
                    }
                    else
                    {
                        _logger.Debug("No. of file document is 0 ");
                    }
                }
            }
        }

        private async Task SendResponseMessage(List<BaseDto> fileDocumentDtoList, SearchRelatedFileDocumentToEntity requestMessage)
        {
            // Unlike the related-document handler, the whole list goes out in a single response,
            // with no splitting by HandlerSettings.ResultPerResponse.
            SearchRelatedResponse response = new SearchRelatedResponse().InstantiateFrom<SearchRelatedFileDocumentToEntity, SearchRelatedResponse>(requestMessage);
            response.Handler = this.GetType().FullName;
            // Carries the incoming Rebus correlation id header so the requester can match this
            // response to its request.
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            response.SessionId = requestMessage.SessionId;
            response.UniqueId = requestMessage.UniqueId;
            response.DtoList = fileDocumentDtoList;
            response.UserId = requestMessage.UserId;
            response.UICulture = requestMessage.UICulture;
            response.ResponseEntityType = EntityFqdn.FILEDOCUMENT;            
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, response);
        }

        private async Task SendSearchStartedNotification(SearchRelatedFileDocumentToEntity requestMessage)
        {
            SearchStarted message = new SearchStarted
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.FILEDOCUMENT,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId,
            };
            // The flag is raised only after InstantiateFrom returns, so if building the message
            // throws, the flag stays down and the catch block sends no completed.
            var searchStartedMessage = message.InstantiateFrom<SearchRelatedFileDocumentToEntity, SearchStarted>(requestMessage);
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedFileDocumentToEntity requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted message = new SearchCompleted
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.FILEDOCUMENT,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId,
                };
                var searchCompletedMessage = message.InstantiateFrom<SearchRelatedFileDocumentToEntity, SearchCompleted>(requestMessage);
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchCompletedMessage);
            }
        }
    }
}
