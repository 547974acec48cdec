/*
 * Answers a GetNewsMessagesRequest by reading the news items from each configured feed URL and
 * sending one GetNewsMessagesResponse per feed to the request's return address. Feeds are handled
 * one after another, and each response is awaited before the next feed is read. Any exception is
 * logged and turned into a NewsBusinessExceptionMessage, which goes to the same return address.
 * Responses already sent stay sent, and the remaining feeds are skipped.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.News.Dtos;
using Dorneno.Kcs.News.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebus.Handlers;

namespace Dorneno.Kcs.News.Rss
{
    /// <summary>
    /// Provides functionality of the GetNewsMessagesHandler.
    /// </summary>
    [Schema(ClassType.Handlers)]
    public class GetNewsMessagesHandler : IHandleMessages<GetNewsMessagesRequest>
    {
        /// <summary>Logger object</summary>
        private ILog _logger;

        /// <summary>
        /// Injected bus used for every outgoing send; the Bus property exposes the same instance.
        /// </summary>
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        /// <summary>Konstruktor</summary>
        public GetNewsMessagesHandler(IBus bus)
        {
            // Handlers are registered as transient in RebusHost, so each resolution builds a new
            // instance with its own logger.
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(GetNewsMessagesHandler));
        }

        /// <summary>
        /// Message handler for GetNewsMessages.
        /// </summary>
        /// <param name="message">The instance of the message</param>
        public async Task Handle(GetNewsMessagesRequest message)
        {
            try
            {
                // The FEEDURLS value is split on '|': "a|b" gives two feeds and two responses, and
                // a value without '|' gives a single feed. An empty value still yields one empty
                // entry, so the loop runs once.
                foreach (string feedUrl in HandlerSettings.FeedUrls.Split('|'))
                {
                    RssHandler rssHandler = new RssHandler(feedUrl, _logger);
                    List<ItemDto> itemDtoList = rssHandler.GetNews();
                    // Awaited inside the loop, so responses leave in feed order and a failure
                    // stops the remaining feeds.
                    await SendNewsResponse(itemDtoList, message);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                // The exception is wrapped into a message built from the request, so the receiver
                // can match the error to its request.
                var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<NewsBusinessExceptionMessage>(message, e);
                await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
            }
        }

        /// <summary>
        /// Send The GetNewsMessagesResponse object to the return address.
        /// </summary>
        /// <param name="itemDtoList">A list of Item object</param>
        /// <param name="message">request message</param>
        /// <return>void</return>
        private async Task SendNewsResponse(List<ItemDto> itemDtoList, GetNewsMessagesRequest message)
        {
            // The correlation id header of the message now being handled becomes the response's
            // MessageId, so this only works inside a Rebus handler context.
            GetNewsMessagesResponse getNewsResponse =
                new GetNewsMessagesResponse
                {
                    Handler = GetType().FullName,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    Items = itemDtoList,
                    SessionId = message.SessionId,
                    UniqueId = message.UniqueId
                };
            // The object sent is the result of InstantiateFrom with the request, not
            // getNewsResponse itself.
            GetNewsMessagesResponse newsResponse = getNewsResponse.InstantiateFrom<GetNewsMessagesRequest,
                GetNewsMessagesResponse>(message);
            //Return the results
            await AldevikBus.Send(Bus, message.ReturnAddress, newsResponse);
        }
    }
}
