/*
 * Handles a SearchSocialMediaRequest only when its Type is Facebook or All. It replies with
 * SearchStarted, then searches public posts for each configured Facebook setting, and private
 * messages too unless the search type is Timeline. Results go to the SOCIALMEDIA hub queue as
 * chunked SearchSocialMediaResponse messages, followed by a SearchCompleted reply. On any
 * exception it logs the error and, when a bus exists, sends a SocialMediaBusinessExceptionMessage,
 * an empty response and SearchCompleted. Every send reads the Rebus correlation id from the
 * current message context, so these helpers only work while a message is being handled.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    [Schema(ClassType.Handler)]
    public class SearchFacebookHandler : IHandleMessages<SearchSocialMediaRequest>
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

        public SearchFacebookHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchFacebookHandler));
        }
        /// <summary>
        /// A null message or one of another social media type is ignored, with no reply of any
        /// kind.
        /// </summary>
        public async Task Handle(SearchSocialMediaRequest message)
        {
            try
            {
                if (message != null && (message.Type == SocialMediaType.Facebook
                    || message.Type == SocialMediaType.All))
                {
                    // SearchStarted goes out before any result and SearchCompleted after all of
                    // them, so the receiver can bracket the partial responses.
                    await SendSearchStartedNotification(message);
                    // The search runs synchronously and blocks on each chunk send, so every
                    // response is on the bus before SearchCompleted is replied.
                    SearchFacebook(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // Without a bus the exception is only logged and the requester gets neither an
                // error nor a completion message.
                if (Bus != null)
                {
                    var busMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.SOCIALMEDIA, busMessage);
                    // An empty result list is sent so the requester still receives a response,
                    // even if the failure came before SearchStarted.
                    await SendSearchFacebookResponse(new List<SocialMediaDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private void SearchFacebook(SearchSocialMediaRequest searchFacebookRequest)
        {
            // The culture is set from the request before any helper runs, so text the helpers
            // produce uses the requester's UI language.
            Resources.CultureLanguageId = searchFacebookRequest.UICulture;
            foreach (var setting in HandlerSettings.FacebookSettings.FacebookSettingList)
            {
                // Each setting gets its own FacebookHelper, disposed before the next setting is
                // searched.
                using (var facebookHelper = new FacebookHelper(setting))
                {
                    var foundContacts = facebookHelper.SearchPublicPost(searchFacebookRequest);
                    SendResponseInChunks(foundContacts, searchFacebookRequest);

                    // A Timeline search covers public posts only, while any other search type also
                    // fetches private messages with the same helper.
                    if (searchFacebookRequest.SearchType != SocialMediaSearchType.Timeline)
                    {
                        foundContacts = facebookHelper.SearchPrivateMessage(searchFacebookRequest);
                        SendResponseInChunks(foundContacts, searchFacebookRequest);
                    }
                }
            }
        }

        /// <summary>
        /// A null list sends nothing. Each dto is first marked Partial and tagged with this
        /// namespace as ObjectSource; SearchRelatedToNativeHandler, in the same namespace, selects
        /// related objects by comparing against that value.
        /// </summary>
        private void SendResponseInChunks(List<SocialMediaDto> facebookDtoList, Message message)
        {
            if (facebookDtoList != null)
            {
                facebookDtoList.ForEach(delegate (SocialMediaDto facebookDto)
                {
                    facebookDto.Partial = true;
                    facebookDto.ObjectSource = GetType().Namespace;
                });

                foreach (var chargeInChunks in facebookDtoList.Split(HandlerSettings.ResultPerResponse))
                {
                    // Each group from Split, sized by HandlerSettings.ResultPerResponse, is sent
                    // and awaited before the next, keeping chunks in order.
                    SendSearchFacebookResponse(chargeInChunks, message).GetAwaiter().GetResult();
                }
            }
        }

        private async Task SendSearchFacebookResponse(List<SocialMediaDto> facebookDtoList, Message message)
        {
            // The response is sent to the SOCIALMEDIA queue rather than replied, and it carries
            // the session and unique id of the request.
            var searchFacebookResponse = new SearchSocialMediaResponse()
            {
                Handler = this.GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                SocialMediaList = facebookDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchSocialMediaResponse>(message);
            await AldevikBus.Send(Bus, HubQueueName.SOCIALMEDIA, searchFacebookResponse);
        }

        private async Task SendSearchStartedNotification(Message message)
        {
            var searchStarted = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                ContentType = EntityFqdn.SocialMedia,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchStarted>(message);
            // The notifications are replies to the incoming message, unlike the results, which are
            // sent to the hub queue.
            await AldevikBus.Reply(Bus, searchStarted);
        }

        private async Task SendSearchCompletedNotification(Message message)
        {
            var searchCompleted = new SearchCompleted()
            {
                Handler = this.GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                ContentType = EntityFqdn.SocialMedia,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchCompleted>(message);
            await AldevikBus.Reply(Bus, searchCompleted);
        }
    }
}
