/*
 * Handles a document search request that arrives over Rebus. It first decides whether to run a
 * search at all. If so, it sends a started notification, queries every configured source through
 * StUFZKNClient, and sends a completed notification. The criteria are checked against
 * SearchSupportedFields before any source is queried, and a validation response goes out when that
 * check is not a clean success. Results go to the DOCUMENT hub queue in chunks sized by
 * SettingManager.ResultPerResponse, while the started and completed notifications are sent as
 * replies. Any exception is logged and turned into a business exception message, followed by an
 * empty result and a completed notification, so the requester still sees the search end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.StUFZKN;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
namespace Dorneno.Kcs.Documents.StUF
{
    public sealed class SearchDocumentHandler : IHandleMessages<SearchDocumentRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus
        {
            get { return _bus; }
        }
        public SearchDocumentHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchDocumentHandler));
        }
        /// <summary>
        /// There are three paths. An all-source request runs only when all-source search is enabled
        /// for this handler's namespace. Otherwise, when alternate search is enabled for the
        /// request's type and handler, only an AlternateSearchResponse is sent and nothing is
        /// searched. In every other case the search runs.
        /// </summary>
        public async Task Handle(SearchDocumentRequest message)
        {
            try
            {
                bool runSearch = true;

                if (message.IsAllSourceRequest)
                {
                    // ApplicationSettings is disposable, so it is scoped to this single lookup.
                    using (ApplicationSettings appSettings = new ApplicationSettings()) {
                        runSearch = appSettings.IsAllSourcesSearchEnabled(this.GetType().Namespace);
                    }
                }
                else if (SupportClasses.AllHandlers.Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, this.GetType().Namespace))
                {
                    await this.SendAlternateSearchResponse(message);
                    runSearch = false;
                }
                if (runSearch)
                {
                    await this.SendSearchStartedNotification(message);
                    // SearchDocument waits on each of its own sends, so all result chunks have
                    // been sent before the completed notification below.
                    this.SearchDocument(message);
                    await this.SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // Without a bus nothing can be reported, so the exception is only logged.
                if (this.Bus != null)
                {
                    BusinessExceptionMessage messageUsingException = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(this.Bus, HubQueueName.DOCUMENT, (Message)messageUsingException);
                    // An empty list still produces a response message, so the requester gets a
                    // result message even though the search failed.
                    await this.SendResponseMessage(new List<DocumentDto>(), message);
                    await this.SendSearchCompletedNotification(message);
                }
            }
        }
        /// <summary>
        /// Tells the requester that this handler answers through an alternate handler search
        /// instead of returning results; the caption comes from application settings keyed by this
        /// namespace.
        /// </summary>
        private async Task SendAlternateSearchResponse(SearchDocumentRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            Resources.CultureLanguageId = requestMessage.UICulture;
            AlternateSearchResponse messageToSend = new AlternateSearchResponse();
            messageToSend.Handler = this.GetType().Namespace;
            // Copies the incoming message's Rebus correlation id so the response can be matched to
            // the request; MessageContext.Current is only available while a message is being
            // handled.
            messageToSend.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            messageToSend.AlternateSearchType = AlternateSearchType.AlternateHandlerSearch;
            messageToSend.SessionId = requestMessage.SessionId;
            messageToSend.HandlerCaption = ApplicationSettings.GetHandlerCaption(this.GetType().Namespace);
            messageToSend.UserId = requestMessage.UserId;
            messageToSend.UniqueId = requestMessage.UniqueId;
            // The object returned by InstantiateFrom, not messageToSend itself, is what gets sent.
            AlternateSearchResponse alternateSearchResponse = messageToSend.InstantiateFrom<SearchDocumentRequest, AlternateSearchResponse>(requestMessage);
            await AldevikBus.Send(this.Bus, HubQueueName.DOCUMENT, alternateSearchResponse);
        }
        /// <summary>
        /// Reports the validation result for criteria that did not pass cleanly, tagged with the
        /// full type name as handler.
        /// </summary>
        private async Task SendSearchValidationResponseMessage(SearchValidationResultDto searchValidationResultDto, Message message)
        {
            SearchValidationResponse messageToSend = new SearchValidationResponse();
            messageToSend.Handler = this.GetType().FullName;
            messageToSend.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            messageToSend.SearchValidationResultDto = searchValidationResultDto;
            messageToSend.UniqueId = message.UniqueId;
            SearchValidationResponse searchValidationResponse = messageToSend.InstantiateFrom<Message, SearchValidationResponse>(message);
            await AldevikBus.Send(this.Bus, HubQueueName.DOCUMENT, searchValidationResponse);
        }
        private void SearchDocument(SearchDocumentRequest searchDocumentRequest)
        {
            // An empty Handler means the request is for any handler. A non-empty one must match
            // this namespace, ignoring case; otherwise nothing is searched, though Handle still
            // sends its started and completed notifications.
            if (!string.IsNullOrEmpty(searchDocumentRequest.Handler) && string.Compare(searchDocumentRequest.Handler, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }
            Resources.CultureLanguageId = searchDocumentRequest.UICulture;
            SearchValidationResultDto searchValidationResultDto = SearchValidator.ParseAdvanceSearch(searchDocumentRequest.SearchDto, SearchSupportedFields.SupportedSearchDto, this.GetType().Namespace);
            if (searchValidationResultDto.Result != SearchValidationResult.Success)
            {
                // Sent synchronously, so the validation response leaves before any result chunks.
                this.SendSearchValidationResponseMessage(searchValidationResultDto, searchDocumentRequest).GetAwaiter().GetResult();
            }
            // Only Error stops the search; any other non-success result is reported above and the
            // search still runs.
            if (searchValidationResultDto.Result != SearchValidationResult.Error)
            {
                foreach (HandlerSetting setting in SettingManager.HandlerSettings)
                {
                    _logger.DebugFormat("Searching document in {0}", setting.SourceName);
                    // One client per configured source, disposed after its search; a source's
                    // results are sent before the next source is queried.
                    using (StUFZKNClient client = new StUFZKNClient(setting, true))
                    {
                        List<DocumentDto> dtoList = client.SearchDocument(searchDocumentRequest.SearchDto);
                        _logger.DebugFormat("Found documents: {0}", dtoList == null ? 0 : dtoList.Count);
                        // Called even when the source returned null or nothing, so every source
                        // yields at least one response.
                        this.SendResponseInChunks(dtoList, searchDocumentRequest);
                    }
                }
            }
        }
        /// <summary>
        /// Splits a non-empty list with Split, using SettingManager.ResultPerResponse (20 unless
        /// configured), and sends one response per piece. A null or empty list is sent unchanged as
        /// a single response.
        /// </summary>
        private void SendResponseInChunks(List<DocumentDto> documentDtoList, Message message)
        {
            if (documentDtoList != null && documentDtoList.Count > 0)
            {
                List<List<DocumentDto>> lists = documentDtoList.Split<DocumentDto>(SettingManager.ResultPerResponse);
                foreach (List<DocumentDto> documentDtoLists in lists)
                {
                    this.SendResponseMessage(documentDtoLists, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                this.SendResponseMessage(documentDtoList, message).GetAwaiter().GetResult();
            }
        }
        /// <summary>
        /// Sets ObjectSource on each returned DTO to this namespace before sending, so every result
        /// carries this handler as its source.
        /// </summary>
        private async Task SendResponseMessage(List<DocumentDto> documentDtoList, Message message)
        {
            if (documentDtoList != null && documentDtoList.Count > 0)
            {
                _logger.Debug(string.Format("Sending {0} documents to client.", documentDtoList.Count));
                documentDtoList.ForEach((documentDto) => documentDto.ObjectSource = this.GetType().Namespace);
            }
            SearchDocumentResponse SearchDocumentResponse = new SearchDocumentResponse();
            SearchDocumentResponse.Handler = this.GetType().FullName;
            SearchDocumentResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            SearchDocumentResponse.DocumentDtoList = documentDtoList;
            SearchDocumentResponse.SessionId = message.SessionId;
            SearchDocumentResponse.UniqueId = message.UniqueId;
            SearchDocumentResponse searchDocumentResponse = SearchDocumentResponse.InstantiateFrom<Message, SearchDocumentResponse>(message);
            await AldevikBus.Send(this.Bus, HubQueueName.DOCUMENT, searchDocumentResponse);
        }
        /// <summary>
        /// Started and completed notifications go out through AldevikBus.Reply rather than to the
        /// DOCUMENT hub queue used for results.
        /// </summary>
        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted notificationMessageToSend = new SearchStarted();
            notificationMessageToSend.Handler = this.GetType().FullName;
            notificationMessageToSend.ContentType = EntityFqdn.DOCUMENT;
            notificationMessageToSend.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            notificationMessageToSend.UniqueId = message.UniqueId;

            SearchStarted notificationMessageToSendFinal = notificationMessageToSend.InstantiateFrom<Message, SearchStarted>(message);
            await AldevikBus.Reply(this.Bus, notificationMessageToSendFinal);
        }
        /// <summary>
        /// Sent after all result chunks on the normal path, and also from the error path in Handle.
        /// </summary>
        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted notificationMessageToSend = new SearchCompleted();
            notificationMessageToSend.Handler = this.GetType().FullName;
            notificationMessageToSend.ContentType = EntityFqdn.DOCUMENT;
            notificationMessageToSend.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            notificationMessageToSend.UniqueId = message.UniqueId;

            SearchCompleted notificationMessageToSendFinal = notificationMessageToSend.InstantiateFrom<Message, SearchCompleted>(message);
            await AldevikBus.Reply(this.Bus, notificationMessageToSendFinal);
        }
    }
}
