/*
 * Answers SearchNewsRequest messages by searching WordPress news titles and reporting the results
 * to the SYSTEMCOMPONENT hub queue. For each accepted request it sends SearchStarted, then one or
 * more SearchNewsResponse messages, then SearchCompleted, in that order. The search runs
 * synchronously between the two notifications, so the hub sees completion only after every result
 * chunk has been sent. On any exception it reports a NewsBusinessExceptionMessage, an empty
 * response and a completion.
 */
using System;
using System.Collections.Generic;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.News.Messages;
using System.Threading.Tasks;
using Dorneno.Kcs.News.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.News.WordPress
{
    public class SearchNewsHandler : IHandleMessages<SearchNewsRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public SearchNewsHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchNewsHandler));
        }

        public async Task Handle(SearchNewsRequest message)
        {
            try
            {
                // Requests aimed at a single source are always processed; only all-source requests
                // consult the application setting.
                Boolean isAllSourcesSearchEnabled = true; 
                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings applicationSettings = new ApplicationSettings())
                    {
                        // When all-source search is disabled for this namespace, the handler sends
                        // nothing at all, not even start or completion notices.
                        isAllSourcesSearchEnabled = applicationSettings.IsAllSourcesSearchEnabled(this.GetType().Namespace);
                    }
                }

                if (isAllSourcesSearchEnabled)
                {
                    await SendSearchStartedNotification(message);
                    // SearchNews may return without sending any response when the request names
                    // another handler, yet the started and completed notices are still sent.
                    SearchNews(message);

                    await SendSearchCompletedNotification(message);
                }                
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                if (Bus != null)
                {
                    var messageBusinessException = ExceptionTransmitter.GetMessageUsingException<NewsBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(Bus, HubQueueName.SYSTEMCOMPONENT, messageBusinessException);
                    // The empty response and the completion notice let the hub close the search
                    // even after a failure; both go out only when a bus exists.
                    await SendSearchNewsResponse(new List<ItemDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private void SearchNews(SearchNewsRequest searchNewsRequest)
        {
            // An empty Handler means the request is for any handler; a non-empty one must equal
            // this namespace, ignoring case.
            if (!string.IsNullOrEmpty(searchNewsRequest.Handler)
                && string.Compare(searchNewsRequest.Handler, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            List<ItemDto> newsDtoList = new List<ItemDto>();
            _logger.Debug("Entered into Search News Handler");
            SearchDto searchDto = searchNewsRequest.SearchDto;
            // The request's UI culture is assigned to the static Resources.CultureLanguageId
            // before any search work.
            Resources.CultureLanguageId = searchNewsRequest.UICulture;

            // Only the first string criterion is examined; any further criteria are ignored.
            if (searchDto != null && searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
            {
                string propertyName = searchDto.StringCriteriaList[0].Name;

                // Only a title search is supported; any other property name leaves the list empty,
                // and that empty list is still sent as one response.
                if (propertyName.ToUpperInvariant() == "DORNENO.KCS.NEWS.DTOS.ITEMDTO.TITLE")
                {
                    newsDtoList = new WordPressClient().SearchNews(searchDto.StringCriteriaList[0].Value);
                }
            }
            SendResponseInChunks(newsDtoList, searchNewsRequest);
        }

        private void SendResponseInChunks(List<ItemDto> newsDtoList, Message message)
        {
            if ((newsDtoList != null) & (newsDtoList.Count > 0))
            {
                // The results are split using HandlerSettings.ResultPerResponse as the size, and
                // one response message is sent for each chunk returned by Split.
                foreach (List<ItemDto> chunkOfnewsDtoList in newsDtoList.Split(HandlerSettings.ResultPerResponse))
                {
                    // Each send is awaited synchronously, so chunks go out one after another in
                    // list order before the caller sends SearchCompleted.
                    SendSearchNewsResponse(chunkOfnewsDtoList, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                // An empty result still produces exactly one response, so the hub always receives
                // at least one SearchNewsResponse.
                SendSearchNewsResponse(newsDtoList, message).GetAwaiter().GetResult();
            }
        }

        private async Task SendSearchNewsResponse(List<ItemDto> newsDtoList, Message message)
        {
            SearchNewsResponse searchNewsResponse = new SearchNewsResponse()
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = GetType().FullName,
                ItemDtoList = newsDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };
            var resultMessage = MessageExtension.InstantiateFrom<Message, SearchNewsResponse>(searchNewsResponse, message);
            // Unlike FetchNewsDetailHandler, results go to the fixed SYSTEMCOMPONENT queue rather
            // than to a return address.
            await AldevikBus.Send(Bus, HubQueueName.SYSTEMCOMPONENT, resultMessage);
        }

        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted searchStarted = new SearchStarted()
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.News,
                UniqueId = message.UniqueId
            };
            var messageSearchStarted = MessageExtension.InstantiateFrom<Message, SearchStarted>(searchStarted, message);
            await AldevikBus.Send(Bus, HubQueueName.SYSTEMCOMPONENT, messageSearchStarted);
        }

        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted searchCompleted = new SearchCompleted()
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.News,
                UniqueId = message.UniqueId
            };
            var messageSearchCompleted = MessageExtension.InstantiateFrom<Message, SearchCompleted>(searchCompleted, message);
            await AldevikBus.Send(Bus, HubQueueName.SYSTEMCOMPONENT, messageSearchCompleted);
        }
    }
}
