/*
 * Answers a request to find Twitter items related to a list of objects the caller already holds.
 * GetSocialMediaIds keeps the objects whose ObjectSource equals this handler's namespace, which is
 * the value SearchTwitterHandler stamps on its results. It groups their ObjectId values by the
 * screen name TwitterHelper derives from each. Only when that grouping is non-empty does Handle
 * send started, the search response and completed to the request's ReturnAddress. Each group is
 * searched with the Twitter setting matched to its first id, and an instance flag keeps the
 * completed notice tied to a started one.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedSocialMediaToNative>
    {

        /// <summary>
        /// The <see cref="IBus"/> object is an abstraction for a bus instance that provides simple, convenient 
        /// ways to send and publish messages.
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedToNativeHandler"/> class.
        /// </summary>
        /// <param name="bus">The object that implements the <see cref="IBus"/> interface.</param>
        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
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
        /// True from just before the started notice until the completed notice. A completed notice
        /// is sent only while it is true, and the flag is shared by every call on this instance.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        /// <summary>
        /// This method is the handler of the messages that request 
        /// the twitter section.
        /// </summary>
        public async Task Handle(SearchRelatedSocialMediaToNative message)
        {
            try
            {
                // The ids are gathered before any notice. An error here therefore reaches the
                // catch with the flag still false, and only the error message is sent.
                Dictionary<string, List<string>> socialMediaIdList = GetSocialMediaIds(message);

                // No matching objects means no started notice, no response and no completed
                // notice.
                if (socialMediaIdList != null && socialMediaIdList.Count > 0)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedSocialMedia(message, socialMediaIdList);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                // Logs the exception and reports the failure to the ReturnAddress. It then closes
                // the search if a started notice is still open.
                _logger?.Error(ex);
                if (Bus != null)
                {
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Search the Social Media.
        /// </summary>
        /// <param name="message">The SearchRelatedSocialMediaToNative message.</param>
        /// <param name="socialMediaIdList">The social media identifier list.</param>
        private async Task SearchRelatedSocialMedia(SearchRelatedSocialMediaToNative message, Dictionary<string, List<string>> socialMediaIdList)
        {
            List<BaseDto> socialMediaList = new List<BaseDto>();

            if (socialMediaIdList != null && socialMediaIdList.Count > 0)
            {
                foreach (var item in socialMediaIdList)
                {
                    // Each group's list is non-empty, so this is the group's first-added ObjectId.
                    // That id picks the Twitter setting, and a group with no setting adds nothing.
                    var setting = HandlerSettings.TwitterSettings.GetSettingByMessageId(item.Value.FirstOrDefault());
                    if (setting != null)
                    {
                        // One TwitterHelper is created per group and disposed after the group's
                        // ids are searched in one call.
                        using (TwitterHelper twitterHelper = new TwitterHelper(setting))
                        {
                            socialMediaList.AddRange(twitterHelper.SearchRelated(item.Value));
                        }
                    }
                }
            }
            // Sent even when every group was skipped, in which case DtoList is empty.
            await SendResponseMessage(socialMediaList, message);
        }

        /// <summary>
        /// Gets the social media ids seaarch related social media to native.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns> Social media ids seaarch related social media to native</returns>
        private Dictionary<string, List<string>> GetSocialMediaIds(SearchRelatedSocialMediaToNative message)
        {
            Dictionary<string, List<string>> socialMediaIds = new Dictionary<string, List<string>>();

            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Count > 0)
            {
                foreach (var socialMedia in message.SearchRelatedObjectList)
                {
                    // Only objects from this namespace are taken. Objects from other sources, and
                    // those with an empty ObjectId, are ignored.
                    if (!string.IsNullOrEmpty(socialMedia.ObjectSource) && socialMedia.ObjectSource == this.GetType().Namespace)
                    {
                        if (!string.IsNullOrEmpty(socialMedia.ObjectId))
                        {
                            // Groups by screen name, and an ObjectId listed twice is kept twice.
                            // For example, ids a and b that yield one screen name give one entry
                            // with the list [a, b].
                            string key = TwitterHelper.GetScreenName(socialMedia.ObjectId);

                            if (socialMediaIds.ContainsKey(key))
                            {
                                socialMediaIds[key].Add(socialMedia.ObjectId);
                            }
                            else
                            {
                                socialMediaIds.Add(key, new List<string> { socialMedia.ObjectId });
                            }
                        }
                    }
                }
            }
            return socialMediaIds;
        }

        /// <summary>
        /// Sends the response message.
        /// </summary>
        /// <param name="socialMediaList">The social media list.</param>
        /// <param name="message">The SearchRelatedSocialMediaToNative message.</param>
        private async Task SendResponseMessage(List<BaseDto> socialMediaList, SearchRelatedSocialMediaToNative message)
        {
            SearchRelatedResponse searchRelatedResponse = new SearchRelatedResponse().InstantiateFrom(message);
            searchRelatedResponse.Handler = this.GetType().FullName;
            // Correlation id of the message being handled. MessageContext.Current is available
            // only while Rebus runs a handler.
            searchRelatedResponse.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            searchRelatedResponse.SessionId = message.SessionId;
            searchRelatedResponse.UniqueId = message.UniqueId;
            searchRelatedResponse.DtoList = socialMediaList;
            searchRelatedResponse.UserId = message.UserId;
            searchRelatedResponse.UICulture = message.UICulture;
            searchRelatedResponse.ResponseEntityType = EntityFqdn.SocialMedia;
            await AldevikBus.Send(Bus, message.ReturnAddress, searchRelatedResponse);
        }

        /// <summary>
        /// Sends the search started message.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchStartedNotification(SearchRelatedSocialMediaToNative message)
        {
            SearchStarted searchStarted = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.SocialMedia,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                UniqueId = message.UniqueId,
            };
            searchStarted = searchStarted.InstantiateFrom(message);
            // Set before the send, so a failing send still lets the catch in Handle send a
            // completed notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, message.ReturnAddress, searchStarted);
        }

        /// <summary>
        /// Sends the search completed message.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchCompletedNotification(SearchRelatedSocialMediaToNative message)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompleted = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.SocialMedia,
                    MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                    UniqueId = message.UniqueId,
                };
                searchCompleted = searchCompleted.InstantiateFrom(message);
                // Cleared before the send, so a throw here does not cause a second completed
                // notice.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, message.ReturnAddress, searchCompleted);
            }
        }

    }
}
