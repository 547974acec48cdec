/*
 * Handles requests to find WhatsApp items related to a set of native objects. It keeps the object
 * ids whose source equals this handler's own namespace, fetches related items through
 * WhatsAppApiHelper using the setting resolved from the first id, and sends a
 * SearchRelatedResponse to the request's return address. Search-started and search-completed
 * notifications surround the search, and the instance field isSearchStartedMessageSent pairs them
 * so that a completion follows only a start. Failures are logged and reported back as a business
 * exception message, followed by the completion notification when a start had been sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedSocialMediaToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set when a start notification is sent and cleared when the matching completion goes out.
        /// The catch path in Handle can therefore send a completion only when a start was sent. For
        /// example, if the search throws after the start notification, the flag is still true, so
        /// the catch block sends exactly one completion.
        /// </summary>
        private bool isSearchStartedMessageSent;

        public IBus Bus => _bus;

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        public async Task Handle(SearchRelatedSocialMediaToNative message)
        {
            try
            {
                var socialMediaIdList = GetSocialMediaIds(message);

                // When no id matches, nothing at all is sent back: no notifications and no empty
                // response.
                if (socialMediaIdList != null && socialMediaIdList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedSocialMedia(message, socialMediaIdList);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    // The exception is wrapped in a message built from the request and sent to the
                    // request's return address. A completion follows only if a start had gone out.
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedSocialMedia(SearchRelatedSocialMediaToNative message, List<string> socialMediaIdList)
        {
            var whatsAppResultDtoList = new List<SocialMediaDto>();
            // The setting is chosen from the first id only, so all ids are searched through one
            // WhatsApp setting. If no setting matches, the list stays empty and an empty response
            // is still sent.
            var whatsAppSetting = HandlerSettings.WhatsAppSettings.GetSettingByMessageId(socialMediaIdList.FirstOrDefault());

            if (whatsAppSetting != null)
            {
                using (var whatsAppApiHelper = new WhatsAppApiHelper(whatsAppSetting))
                {
                    whatsAppResultDtoList = whatsAppApiHelper.SearchRelated(socialMediaIdList);
                }
            }

            // The DTO list is converted to the base DTO type that the response carries.
            await SendResponseMessage(whatsAppResultDtoList.ToList<BaseDto>(), message);
        }

        private List<string> GetSocialMediaIds(SearchRelatedSocialMediaToNative message)
        {
            var socialMediaIdList = new List<string>();

            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
            {
                foreach (var searchRelatedObject in message.SearchRelatedObjectList)
                {
                    // An object is kept only if its ObjectSource equals this class's namespace
                    // string and it has an id. Ids from other sources are skipped, and duplicate
                    // ids are kept as given.
                    if (!string.IsNullOrEmpty(searchRelatedObject.ObjectSource)
                        && searchRelatedObject.ObjectSource == GetType().Namespace
                        && !string.IsNullOrEmpty(searchRelatedObject.ObjectId))
                    {
                        socialMediaIdList.Add(searchRelatedObject.ObjectId);
                    }
                }
            }

            return socialMediaIdList;
        }

        private async Task SendResponseMessage(List<BaseDto> socialMediaList, SearchRelatedSocialMediaToNative message)
        {
            // The response is built from the request with InstantiateFrom. The correlation id
            // taken from the Rebus header of the message being handled, the session and user
            // details, and the WhatsApp entity type are then set on the returned object.
            var response = new SearchRelatedResponse().InstantiateFrom<SearchRelatedSocialMediaToNative, SearchRelatedResponse>(message);
            response.Handler = GetType().FullName;
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            response.SessionId = message.SessionId;
            response.UniqueId = message.UniqueId;
            response.DtoList = socialMediaList;
            response.UserId = message.UserId;
            response.UICulture = message.UICulture;
            response.ResponseEntityType = Core.Global.EntityFqdn.WhatsApp;
            await AldevikBus.Send(Bus, message.ReturnAddress, response);
        }

        private async Task SendSearchStartedNotification(SearchRelatedSocialMediaToNative message)
        {
            var searchStarted = new SearchStarted();
            searchStarted.Handler = GetType().FullName;
            searchStarted.ContentType = Core.Global.EntityFqdn.WhatsApp;
            searchStarted.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            searchStarted.UniqueId = message.UniqueId;

            var reply = searchStarted.InstantiateFrom<SearchRelatedSocialMediaToNative, SearchStarted>(message);
            // The flag is set before the send. If the send fails, the catch block in Handle still
            // sends a completion.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, message.ReturnAddress, reply);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedSocialMediaToNative message)
        {
            if (isSearchStartedMessageSent)
            {
                var searchCompleted = new SearchCompleted();
                searchCompleted.Handler = GetType().FullName;
                searchCompleted.ContentType = Core.Global.EntityFqdn.WhatsApp;
                searchCompleted.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                searchCompleted.UniqueId = message.UniqueId;

                var reply = searchCompleted.InstantiateFrom<SearchRelatedSocialMediaToNative, SearchCompleted>(message);
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, message.ReturnAddress, reply);
            }
        }
    }
}
