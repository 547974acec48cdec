/*
 * Handles a related-news request by looking up, through WordPressClient, each related object whose
 * source is this handler's namespace, and sending the found items back to the request's return
 * address. A non-empty request produces a search-started message, then zero or more response
 * batches, then a search-completed message. The isSearchStartedMessageSent field ties the two
 * notifications together: completed goes out only after started has set it, and resets it. If
 * anything throws, the error is logged and a business exception message is sent to the return
 * address, followed by the completed notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.News.Dtos;
using Dorneno.Kcs.News.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.News.WordPress
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedNewsToNative>
    {
        private readonly IBus _bus;
        private readonly ILog _logger;
        /// <summary>
        /// Set just before the started message is sent and cleared when the completed message is
        /// built, so one completed notification follows each started notification.
        /// </summary>
        private bool isSearchStartedMessageSent;

        public IBus Bus { get { return _bus; } }

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        public async Task Handle(SearchRelatedNewsToNative message)
        {
            try
            {
                // A null or empty list skips all processing, so the sender gets neither
                // notifications nor responses.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedNews(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // Without a bus, nothing can be sent, so the failure is only logged.
                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<NewsBusinessExceptionMessage>(message, ex);

                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);

                    // Because the flag is set before the started message is sent, a failure in
                    // that send or any later step still leads to a completed notification here. A
                    // failure while the started message is being built leaves the flag false, and
                    // nothing is sent.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedNews(SearchRelatedNewsToNative message)
        {
            List<ItemDto> newsDtoList = new List<ItemDto>();

            using (WordPressClient wordPressClient = new WordPressClient())
            {
                // Objects are looked up one after another with one shared client, so each lookup's
                // HTTP call finishes before the next starts.
                foreach (SearchRelatedObject searchObject in message.SearchRelatedObjectList)
                {
                    // Only objects tagged with this namespace, compared without regard to case,
                    // belong to this source. WordPressClient stamps its items with the same
                    // namespace, since both classes share it.
                    if (!string.IsNullOrEmpty(searchObject.ObjectSource) && string.Compare(searchObject.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // A blank id or an empty HTTP response gives null, and that object is
                        // skipped.
                        ItemDto newsDto = wordPressClient.RelatedSearchNews(searchObject.ObjectId);

                        if (newsDto != null)
                        {
                            newsDtoList.Add(newsDto);
                        }
                    }
                }
            }

            // When nothing is found, no response message is sent, but the started and completed
            // notifications have still been sent by Handle.
            if (newsDtoList.Count > 0)
            {
                _logger.Debug("No. of news " + newsDtoList.Count);
                await SendResponseMessage(newsDtoList.ToList<BaseDto>(), message);
            }
            else
            {
                _logger.Debug("No. of news is 0 ");
            }
        }

        private async Task SendResponseMessage(List<BaseDto> newsDtoList, SearchRelatedNewsToNative requestMessage)
        {
            // Each list returned by Split becomes its own response message, so large results reach
            // the sender in several messages.
            List<List<BaseDto>> splittedDtoList = newsDtoList.Split<BaseDto>(HandlerSettings.ResultPerResponse);

            foreach (List<BaseDto> dtoList in splittedDtoList)
            {
                // Fields are first copied from the request through InstantiateFrom. The
                // assignments below then set the handler, correlation and session details
                // explicitly.
                SearchRelatedResponse responseMessage = (new SearchRelatedResponse()).InstantiateFrom<SearchRelatedNewsToNative, SearchRelatedResponse>(requestMessage);

                responseMessage.Handler = GetType().FullName;
                // The correlation id is read from the Rebus message context of the message being
                // handled, so these send methods only work while a message is being processed.
                responseMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = dtoList;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.News;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedNewsToNative requestMessage)
        {
            SearchStarted searchStartedMessage = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.News,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom<SearchRelatedNewsToNative, SearchStarted>(requestMessage);

            // The flag is set before the send so that a failure in the send itself still lets the
            // catch block in Handle send a completed notification.
            isSearchStartedMessageSent = true;

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedNewsToNative requestMessage)
        {
            // Without a prior started notification, the completed message is not sent.
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompletedMessage = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.News,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                }.InstantiateFrom<SearchRelatedNewsToNative, SearchCompleted>(requestMessage);

                // Cleared before sending, so a second call, such as the one from the catch block
                // after a failed send, does not repeat the notification.
                isSearchStartedMessageSent = false;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompletedMessage);
            }
        }
    }
}
