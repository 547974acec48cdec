/*
 * Handles social media search requests of the WhatsApp and Web types, unless the search type is
 * Objects. It replies with a search-started notification and searches every configured WhatsApp
 * setting in turn. Each setting's results go to the social media hub queue, split by
 * HandlerSettings.ResultPerResponse, and the handler ends by replying with a search-completed
 * notification. On failure it logs the error, sends a business exception message and one empty
 * result response to the hub queue, and replies with completion.
 */
using Dorneno.Kcs.Core.Dtos;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    [Schema(ClassType.Handler)]
    public class SearchWhatsAppHandler : IHandleMessages<SearchSocialMediaRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public SearchWhatsAppHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchWhatsAppHandler));
        }

        public async Task Handle(SearchSocialMediaRequest message)
        {
            try
            {
                _logger.Debug(">> SearchSocialMediaRequest");

                // Other types, and searches of type Objects, are ignored without any notification
                // or response.
                if (message.Type == SocialMediaType.WhatsApp || message.Type == SocialMediaType.Web)
                {
                    if (message.SearchType != SocialMediaSearchType.Objects)
                    {
                        await SendSearchStartedNotification(message);
                        // SearchWhatsApp runs synchronously, so the completion reply is sent only
                        // after the results for all settings have been sent.
                        SearchWhatsApp(message);
                        await SendSearchCompletedNotification(message);
                    }
                }

                _logger.Debug("<< SearchSocialMediaRequest");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.SOCIALMEDIA, businessExceptionMessage);
                    await SendSearchWhatsAppResponse(new List<SocialMediaDto>(), message);
                    // Completion is replied here whether or not the start reply had been sent.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private void SearchWhatsApp(SearchSocialMediaRequest searchWhatsAppRequest)
        {
            // The culture for Resources is taken from the request's UI culture before any setting
            // is searched.
            Resources.CultureLanguageId = searchWhatsAppRequest.UICulture;

            // Each setting is searched with its own helper, which is disposed after that setting's
            // results are sent. An exception for one setting ends the loop, so later settings are
            // not searched.
            foreach (var whatsAppSetting in HandlerSettings.WhatsAppSettings.WhatsAppSettingList)
            {
                using (var whatsAppApiHelper = new WhatsAppApiHelper(whatsAppSetting))
                {
                    var whatsAppDtoList = whatsAppApiHelper.Search(searchWhatsAppRequest);
                    SendResponseInChunks(whatsAppDtoList, searchWhatsAppRequest);
                }
            }
        }

        private void SendResponseInChunks(List<SocialMediaDto> whatsAppDtoList, Message message)
        {
            if (whatsAppDtoList != null)
            {
                // Each item that Split returns is sent as its own response. A null result list
                // sends nothing for that setting.
                var socialMediaListChunks = whatsAppDtoList.Split(HandlerSettings.ResultPerResponse);

                foreach (var item in socialMediaListChunks)
                {
                    // Chunks are sent one at a time, in order, blocking on each send because this
                    // method is synchronous.
                    SendSearchWhatsAppResponse(item, message).GetAwaiter().GetResult();
                }
            }
        }

        private async Task SendSearchWhatsAppResponse(List<SocialMediaDto> whatsAppDtoList, Message message)
        {
            var searchWhatsAppResponse = new SearchSocialMediaResponse();
            searchWhatsAppResponse.Handler = GetType().FullName;
            searchWhatsAppResponse.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            searchWhatsAppResponse.SocialMediaList = whatsAppDtoList;
            searchWhatsAppResponse.SessionId = message.SessionId;
            searchWhatsAppResponse.UniqueId = message.UniqueId;
            var whatsAppResponse = searchWhatsAppResponse.InstantiateFrom<Message, SearchSocialMediaResponse>(message);
            await AldevikBus.Send(Bus, HubQueueName.SOCIALMEDIA, whatsAppResponse);
        }

        private async Task SendSearchStartedNotification(Message message)
        {
            var searchStarted = new SearchStarted();
            searchStarted.Handler = GetType().FullName;
            searchStarted.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            searchStarted.ContentType = EntityFqdn.WhatsApp;
            searchStarted.UniqueId = message.UniqueId;
            var reply = searchStarted.InstantiateFrom<Message, SearchStarted>(message);
            // Start and completion notifications are replies to the sender of the request, while
            // result chunks and error messages are sent to the hub queue.
            await AldevikBus.Reply(Bus, reply);
        }

        private async Task SendSearchCompletedNotification(Message message)
        {
            var searchCompleted = new SearchCompleted();
            searchCompleted.Handler = GetType().FullName;
            searchCompleted.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            searchCompleted.ContentType = EntityFqdn.WhatsApp;
            searchCompleted.UniqueId = message.UniqueId;
            var reply = searchCompleted.InstantiateFrom<Message, SearchCompleted>(message);
            await AldevikBus.Reply(Bus, reply);
        }
    }
}
