/*
 * Runs a document search in the InProces source for a SearchDocumentRequest, after deciding
 * whether this handler should take part. An all-sources request goes ahead only if all-sources
 * search is enabled for this namespace. Otherwise, an enabled alternate search answers with an
 * AlternateSearchResponse instead of searching. A search that proceeds is framed by SearchStarted
 * and SearchCompleted, validates the criteria, queries InProcesClient and sends results in
 * batches. Notifications and validation results go back by Rebus Reply, while results, alternate
 * responses and exceptions go to the HubQueueName.DOCUMENT queue.
 */
namespace Dorneno.Kcs.Documents.InProces
{
    using Dorneno.Kcs.Core.Exceptions;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Documents.Dtos;
    using Dorneno.Kcs.Documents.Messages;

    using log4net;

    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Rebus.Bus;
    using Rebus.Handlers;
    using System.Linq;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Resources;
    using Rebus.Pipeline;
    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.SupportClasses.AllHandlers;

    public class SearchDocumentHandler : IHandleMessages<SearchDocumentRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public IBus Bus => _bus;

        public SearchDocumentHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchDocumentHandler));
        }

        public async Task Handle(SearchDocumentRequest message)
        {
            try
            {                
                // Defaults to true, so a request that is not an all-sources request and has no
                // enabled alternate search is processed.
                bool isToBeProcess = true;
                // The alternate-search check applies only when IsAllSourceRequest is not true, so
                // an all-sources request never produces an AlternateSearchResponse.
                if (message.IsAllSourceRequest == true)
                {
                    using (var manager = new ApplicationSettings())
                    {
                        isToBeProcess = manager.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }
                else if (Dorneno.Kcs.SupportClasses.AllHandlers.Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                {
                    // Alternate search is enabled send the alternate search response and do not process this message
                    await SendAlternateSearchResponse(message);
                    isToBeProcess = false;
                }

                if (isToBeProcess)
                {
                    await SendSearchStartedNotification(message);
                    await SearchDocument(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                // There is no started flag in this handler, so completed is sent after any
                // exception while Bus is set. That includes exceptions raised before started went
                // out, such as from ApplicationSettings.
                _logger.Error(exception);
                if (exception.InnerException != null)
                {
                    _logger.Error(exception.InnerException);
                }

                if (Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(this.Bus, HubQueueName.DOCUMENT, exceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Sends the alternate search response message.
        /// </summary>
        /// <param name="requestMessage">The request message.</param>
        private async Task SendAlternateSearchResponse(SearchDocumentRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            // The request's UICulture is stored before the handler caption is read for the
            // response.
            Resources.CultureLanguageId = requestMessage.UICulture;
            AlternateSearchResponse message = new AlternateSearchResponse
            {
                Handler = this.GetType().Namespace,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                AlternateSearchType = AlternateSearchType.ALTERNATE_SEARCH,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(this.GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            };

            AlternateSearchResponse alternateSearchResponse = message.InstantiateFrom<SearchDocumentRequest, AlternateSearchResponse>(requestMessage);
            await AldevikBus.Send(this.Bus, HubQueueName.DOCUMENT, alternateSearchResponse);
        }

        private async Task SearchDocument(SearchDocumentRequest searchDocumentRequest)
        {
            // A request naming another handler is ignored, compared case-insensitively against
            // this namespace. For example, Handler "dorneno.kcs.documents.inproces" matches, while
            // any other non-empty value returns here, though Handle still sends started and
            // completed around it. An empty Handler searches.
            if (!string.IsNullOrEmpty(searchDocumentRequest.Handler) && string.Compare(searchDocumentRequest.Handler, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            Resources.CultureLanguageId = searchDocumentRequest.UICulture;
            SearchValidationResultDto validationResult = SearchValidator.ParseAdvanceSearch(searchDocumentRequest.SearchDto, SearchSupportedFields.SupportedSearchDto, this.GetType().Namespace);

            // Any result other than SUCCES is reported, and any result other than FAIL still
            // searches. So any other result value both sends a validation response and runs the
            // search.
            if (validationResult.Result != SearchValidationResult.SUCCES)
            {
                await this.SendSearchValidationResponseMessage(validationResult, searchDocumentRequest);
            }

            if (validationResult.Result != SearchValidationResult.FAIL)
            {
                _logger.Debug("Searching document in");
                var documentDtoList = new List<DocumentDto>();
                using (InProcesClient client = new InProcesClient(searchDocumentRequest.LogOnName))
                {
                    // Replaces the empty list. A null from Search is handled below by logging 0
                    // and sending no response.
                    documentDtoList = client.Search(searchDocumentRequest.SearchDto);
                }

                _logger.DebugFormat("Found documents:{0}", documentDtoList == null ? 0 : documentDtoList.Count);
                await this.SendSearchDocumentResponseMessage(documentDtoList, searchDocumentRequest);
            }
        }

        private async Task SendSearchValidationResponseMessage(SearchValidationResultDto searchValidationResultDto, Dorneno.Kcs.Core.Messages.Message message)
        {
            SearchValidationResponse response = new SearchValidationResponse
            {
                Handler = this.GetType().FullName,
                SearchValidationResultDto = searchValidationResultDto,
                UniqueId = message.UniqueId
            };

            // Reply goes to the sender of the incoming message, unlike result batches, which are
            // sent to the hub queue.
            await AldevikBus.Reply(this.Bus, response);
        }

        private async Task SendSearchDocumentResponseMessage(List<DocumentDto> documentDtoList, Dorneno.Kcs.Core.Messages.Message message)
        {
            // A null or empty result sends nothing. Otherwise, each sublist from Split on
            // HandlerSettings.ResultPerResponse is sent as its own SearchDocumentResponse with the
            // same UniqueId and correlation id.
            if (documentDtoList != null && documentDtoList.Any())
            {
                var listOfDtoList = documentDtoList.Split(HandlerSettings.ResultPerResponse).ToList();
                foreach (var dtoList in listOfDtoList)
                {
                    _logger.DebugFormat("Sending response with {0} document(s)", dtoList.Count);
                    SearchDocumentResponse response = new SearchDocumentResponse
                    {
                        MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                        Handler = this.GetType().FullName,
                        DocumentDtoList = dtoList,
                        SessionId = message.SessionId,
                        UniqueId = message.UniqueId
                    };

                    SearchDocumentResponse searchDocumentResponse = response.InstantiateFrom<Message, SearchDocumentResponse>(message);
                    await AldevikBus.Send(this.Bus, HubQueueName.DOCUMENT, searchDocumentResponse);
                }
            }
        }

        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted messageObj = new SearchStarted
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.DOCUMENT,
                UniqueId = message.UniqueId,
            };

            SearchStarted searchStartedMessage = messageObj.InstantiateFrom<Message, SearchStarted>(message);
            await AldevikBus.Reply(this.Bus, searchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted messageObj = new SearchCompleted
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.DOCUMENT,
                UniqueId = message.UniqueId,
            };

            SearchCompleted searchCompletedMessage = messageObj.InstantiateFrom<Message, SearchCompleted>(message);
            await AldevikBus.Reply(this.Bus, searchCompletedMessage);
        }
    }
}
