using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Message = Dorneno.Kcs.Core.Messages.Message;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    /// <summary>
    ///  Class that handle the reception of the messages that request the 
    ///  twitter section.
    /// </summary>
    [Schema(ClassType.Handler)]
    public class SearchTwitterHandler : IHandleMessages<SearchSocialMediaRequest>
    {
        /// <summary>
        /// The <see cref="IBus"/> object is an abstraction for a bus instance that provides simple, convenient 
        /// ways to send and publish messages.
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchTwitterHandler"/> class.
        /// </summary>
        /// <param name="bus">The object that implements the <see cref="IBus"/> interface.</param>
        public SearchTwitterHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchTwitterHandler));
        }

        private ILog _logger;

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// This method is the handler of the messages that request 
        /// the twitter section.
        /// </summary>
        public async Task Handle(SearchSocialMediaRequest message)
        {
            try
            {
                // SocialMediaType.All also triggers this handler, alongside the handlers for other
                // types.
                if (message.Type == SocialMediaType.Twitter || message.Type == SocialMediaType.All)
                {
                    // These calls are awaited, so failures in them reach the catch below, and
                    // started, results and completed go out on the queue in that order.
                    await SendSearchStartedNotification(message);
                    SearchTwitter(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger?.Error(ex);
                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.SOCIALMEDIA, businessExceptionMessage);
                    // After a failure an empty result is still sent, so the receiver gets a
                    // response for this handler.
                    await SendSearchTwitterResponse(new List<SocialMediaDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Searches the twitter.
        /// </summary>
        /// <param name="searchTwitterRequest">The search twitter request.</param>
        private void SearchTwitter(SearchSocialMediaRequest searchTwitterRequest)
        {
            // Sets a static culture shared by everything that reads Resources, not a value scoped
            // to this request.
            Core.Resources.Resources.CultureLanguageId = searchTwitterRequest.UICulture;
            foreach (var accountSettings in HandlerSettings.TwitterSettings.TwitterSettingList)
            {
                using (TwitterHelper twitterHelper = new TwitterHelper(accountSettings))
                {
                    // Every configured account is searched in turn. Each account's results are
                    // sent as soon as they are found, not gathered into one list.
                    List<SocialMediaDto> twitterDtoList = twitterHelper.SearchPublic(searchTwitterRequest);
                    SendResponseInChunks(twitterDtoList, searchTwitterRequest);

                    // Private messages are searched only when the search type is not All.
                    if (searchTwitterRequest.SearchType != SocialMediaSearchType.All)
                    {
                        twitterDtoList = twitterHelper.SearchPrivateMessage(searchTwitterRequest);
                        SendResponseInChunks(twitterDtoList, searchTwitterRequest);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the SearchTwitterResponse in chunks.
        /// </summary>
        /// <param name="twitterDtoList">The twitter dto list.</param>
        /// <param name="message">The message.</param>
        private void SendResponseInChunks(List<SocialMediaDto> twitterDtoList, Message message)
        {
            if (twitterDtoList != null)
            {
                twitterDtoList.ForEach(twitterDto =>
                {
                    // Every item is marked Partial because the results arrive across several
                    // responses.
                    twitterDto.Partial = true;
                    twitterDto.ObjectSource = this.GetType().Namespace;
                });
                // Breaks the results into groups of HandlerSettings.ResultPerResponse. For
                // example, 25 results with a size of 10 go out as 10, 10 and 5. An empty list
                // sends nothing.
                foreach (var twitterDtos in twitterDtoList.Split(HandlerSettings.ResultPerResponse))
                {
                    SendSearchTwitterResponse(twitterDtos, message).GetAwaiter().GetResult();
                }
            }
        }

        /// <summary>
        /// Sends the search twitter response.
        /// </summary>
        /// <param name="twitterDtoList">The twitter dto list.</param>
        /// <param name="message">The message.</param>
        private async Task SendSearchTwitterResponse(List<SocialMediaDto> twitterDtoList, Message message)
        {
            SearchSocialMediaResponse searchTwitterResponse = new SearchSocialMediaResponse()
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                SocialMediaList = twitterDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
            }.InstantiateFrom(message);
            await AldevikBus.Send(Bus, HubQueueName.SOCIALMEDIA, searchTwitterResponse);
        }

        /// <summary>
        /// Sends the search started notification.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted searchStarted = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                ContentType = EntityFqdn.SocialMedia,
                UniqueId = message.UniqueId,
            }.InstantiateFrom(message);
            // Notices are sent through AldevikBus.Reply, while results and errors are sent to
            // HubQueueName.SOCIALMEDIA.
            await AldevikBus.Reply(Bus, searchStarted);
        }

        /// <summary>
        /// Sends the search completed notification.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted searchCompleted = new SearchCompleted()
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                ContentType = EntityFqdn.SocialMedia,
                UniqueId = message.UniqueId,
            }.InstantiateFrom(message);
            await AldevikBus.Reply(Bus, searchCompleted);
        }
    }
}
