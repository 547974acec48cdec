/*
 * Answers a SearchNewsRequest by searching the configured RSS feeds and sending the found items in
 * chunks to the system component queue. For a request that targets all sources, it first asks the
 * application settings whether all-sources search is enabled for this namespace, and if not it
 * sends nothing. Otherwise it replies with SearchStarted, runs the search and replies with
 * SearchCompleted. The search checks the user's view rights on news, parses the CONFIGURERSSFEEDS
 * XML into one NewsSetting per feed and runs one NewsProcessor per feed. Errors are logged and
 * sent as a NewsBusinessExceptionMessage to the system component queue.
 */
using Dorneno.Kcs.Configuration;
using  Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.News.Dtos;
using Dorneno.Kcs.News.Messages;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Threading.Tasks;
using Rebus.Handlers;

namespace Dorneno.Kcs.News.Rss
{
    /// <summary>
    /// Provides functionality of the SearchNewsHandler.
    /// </summary>
    public class SearchNewsHandler : IHandleMessages<SearchNewsRequest>
    {
        /// <summary>Logger object</summary>
        private ILog _logger;

        /// <summary>
        /// Injected bus used for responses, replies and error messages; the Bus property exposes
        /// the same instance.
        /// </summary>
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        /// <summary>Konstruktor</summary>
        public SearchNewsHandler(IBus bus)
        {
            // Handlers are registered as transient, so each resolution gets its own bus reference
            // and logger.
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(SearchNewsHandler));
        }

        /// <summary>
        /// Message handler for Search.
        /// </summary>
        /// <param name="message">The instance of the message</param>
        public async Task Handle(SearchNewsRequest message)
        {
            try
            {
                // Starts as true, so a request that does not target all sources always runs the
                // search.
                var searchNewsEnabled = true;
                //Get all source search enabled options
                if (message.IsAllSourceRequest)
                {
                    // The settings object is disposed right after this single check.
                    using (var appsettings = new ApplicationSettings())
                    {
                        // The handler's namespace is the key this check uses.
                        searchNewsEnabled = appsettings.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }

                // When disabled, not even the started or completed notifications are sent.
                if (searchNewsEnabled)
                {
                    // The notification, response and completion sends are awaited in turn, so they
                    // go out in this order and an error in building them reaches the catch below.
                    await SendSearchStartedNotification(message);
                    // When the user lacks rights or no feeds are configured, SearchNews sends no
                    // responses, but the completed notification is still sent.
                    SearchNews(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<NewsBusinessExceptionMessage>(message, e);
                await AldevikBus.Send(Bus, HubQueueName.SYSTEMCOMPONENT, businessExceptionMessage);
            }
        }

        /// <summary>
        /// Search News Item - RSS Feeds
        /// </summary>
        private void SearchNews(SearchNewsRequest requestMessage)
        {
            // Without view rights on news the method returns without sending anything and without
            // raising an error.
            if (AuthorizationManager.HasRights(EntityFqdn.News, requestMessage.UserId, null,
                OperationType.View))
            {
                //First get configured feeds

                string configuredRSSFeedUrl = HandlerSettings.ConfiguredRssFeedUrls;

                // A null or empty feed setting means no search and no responses.
                if (configuredRSSFeedUrl != null && configuredRSSFeedUrl.Length > 0)
                {
                    // Malformed XML or a missing attribute throws here, and Handle reports it as a
                    // business exception.
                    List<NewsSetting> newsSourceList = GetNewsSetting(configuredRSSFeedUrl);
                    if (newsSourceList != null && newsSourceList.Count > 0)
                    {
                        // All processors are built before any search runs, so a constructor
                        // failure for any feed means no feed is searched.
                        var newsProcessingList = new List<NewsProcessor>();
                        foreach (NewsSetting newsSetting in newsSourceList)
                        {
                            var newsProces = new NewsProcessor(requestMessage, newsSetting, _logger);
                            newsProcessingList.Add(newsProces);
                        }

                        // Feeds are searched one at a time, and all of a feed's chunks are sent
                        // before the next feed is searched.
                        foreach (NewsProcessor NewsProc in newsProcessingList)
                        {
                            List<ItemDto> itemDtoList = NewsProc.SearchNews();
                            _logger.Debug(string.Format("Sending search response {0}", itemDtoList.Count));
                            SendResponseInChunks(itemDtoList, requestMessage);
                            _logger.Debug("Sending search completed");
                        }
                    }
                }

            }
        }


        /// <summary>
        /// Reads the configured RSS feeds from the setting.
        /// </summary>
        /// <param name="setting">The configured feeds as xml</param>
        /// <returns>The list of news settings</returns>
        private List<NewsSetting> GetNewsSetting(string setting)
        {
            // Special characters are encoded before parsing so that the value can be parsed as
            // XML; the attributes are decoded again below.
            setting = HtmlParser.EncodeSpecialCharacters(setting);
            List<NewsSetting> newsSettingList = new List<NewsSetting>();

            // Descendants finds RssFeed elements at any depth, whatever the root element is
            // called.
            List<XElement> xRssFeeds =
             XDocument.Parse(setting).Descendants("RssFeed").ToList();
            if (xRssFeeds != null && xRssFeeds.Count > 0)
            {
                foreach (XElement xnewsSetting in xRssFeeds)
                {
                    // A missing attribute makes Attribute return null, and reading Value then
                    // throws. UrlAddress and SourceName are decoded, but ColorCode is used as
                    // stored.
                    string urlAddress = HtmlParser.DecodeSpecialCharacters(xnewsSetting.Attribute("UrlAddress").Value);
                    string colorCode = xnewsSetting.Attribute("ColorCode").Value;
                    string sourceName = HtmlParser.DecodeSpecialCharacters(xnewsSetting.Attribute("SourceName").Value);
                    NewsSetting newsSetting = new NewsSetting(urlAddress, colorCode, sourceName);
                    newsSettingList.Add(newsSetting);
                }
            }

            // Empty when the XML holds no RssFeed element, and SearchNews then searches nothing.
            return newsSettingList;
        }
        /// <summary>The function sends the list of items in chunks</summary>
        private void SendResponseInChunks(List<ItemDto> itemDtoList, Message message)
        {
            //OK, received the document successfully. Let's send back the response message to the return address.
            if (itemDtoList != null)
            {
                // The chunk size comes from RESULTPERRESPONSE and falls back to 20 when that value
                // cannot be parsed.
                var chunks = ExtensionMethods.Split<ItemDto>(itemDtoList, HandlerSettings.ResultPerResponse);
                foreach (var chunk in chunks)
                {
                    // Each send is waited for before the next, so chunks leave in order from this
                    // synchronous method.
                    SendSearchNewsResponse(chunk, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                // A null item list is still sent as one response carrying a null list.
                SendSearchNewsResponse(itemDtoList, message).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Send The SearchNewsResponse object to hub response handler.
        /// </summary>
        /// <param name="itemDtoList">A list of Item object</param>
        /// <param name="message">request message</param>
        /// <return>void</return>
        private async Task SendSearchNewsResponse(List<ItemDto> itemDtoList, Message message)
        {
            // MessageId is the correlation id header of the message being handled, so this needs a
            // current Rebus message context.
            SearchNewsResponse searchNewsResponse =
                new SearchNewsResponse
                {
                    Handler = GetType().FullName,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    ItemDtoList = itemDtoList,
                    SessionId = message.SessionId,
                    UniqueId = message.UniqueId
                };
            // The object sent is the result of InstantiateFrom with the request, not
            // searchNewsResponse itself.
            SearchNewsResponse newsResponse = searchNewsResponse.InstantiateFrom<Message, SearchNewsResponse>(message);
            //Return the results
            await AldevikBus.Send(Bus, HubQueueName.SYSTEMCOMPONENT, newsResponse);
        }

        /// <summary>Called then search started</summary>
        /// <param name="requestMessage">The incomming request</param>
        private async Task SendSearchStartedNotification(Message requestMessage)
        {
            // Uses the same handler name and correlation id as the responses, so receivers can
            // group them with this search.
            var notification = new SearchStarted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.News,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId,
            };
            var response = notification.InstantiateFrom<Message, SearchStarted>(requestMessage);
            // Sent as a reply, unlike the item responses and errors, which go to the system
            // component queue.
            await AldevikBus.Reply(Bus, response);
        }

        /// <summary>Called then search finish</summary>
        /// <param name="requestMessage">The incomming request</param>
        private async Task SendSearchCompletedNotification(Message requestMessage)
        {
            // Built the same way as the started notification but with SearchCompleted, and sent
            // only after every chunk send has finished.
            var notification = new SearchCompleted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.News,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId,
            };
            var response = notification.InstantiateFrom<Message, SearchCompleted>(requestMessage);
            // Also sent as a reply to the incoming request.
            await AldevikBus.Reply(Bus, response);
        }
    }
}
