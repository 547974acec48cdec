/*
 * Answers a request to find Twitter items related to one entity. Handle sends a started notice,
 * runs the search, then sends a completed notice, all to the request's ReturnAddress. The search
 * loads the entity's Twitter records through SocialMediaManager and turns each record's SourceId
 * into an account id. For each account it queries the open Twitter contacts stored under it, and
 * groups their MessageParentId values by the screen name TwitterHelper derives from each. Each
 * group is searched with the Twitter setting matched to one of its ids, and all results go back in
 * one SearchRelatedResponse.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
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
    /// <summary>
    /// The isSearchStartedMessageSent flag is shared by every call on this instance, so the started
    /// and completed notices pair up for one message at a time per instance.
    /// </summary>
    public class SearchRelatedToEntityHandler : IHandleMessages<SearchRelatedSocialMediaToEntity>
    {

        /// <summary>
        /// The <see cref="IBus"/> object is an abstraction for a bus instance that provides simple, convenient 
        /// ways to send and publish messages.
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedToEntityHandler"/> class.
        /// </summary>
        /// <param name="bus">The object that implements the <see cref="IBus"/> interface.</param>
        public SearchRelatedToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToEntityHandler));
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
        /// Set just before the started notice is sent and cleared when the completed notice goes
        /// out. SendSearchCompletedNotification sends nothing while it is false, so at most one
        /// completed notice follows each started one.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        /// <summary>
        /// This method is the handler of the messages that request 
        /// the twitter section.
        /// </summary>
        public async Task Handle(SearchRelatedSocialMediaToEntity message)
        {
            // Any exception from the three awaited steps lands in the catch below, including the
            // correlation header reads inside them.
            try
            {
                // With no SearchRelatedObject, the handler returns without sending a started
                // notice, a response or an error.
                if (message.SearchRelatedObject != null)
                {
                    // The order matters. The started notice sets the flag that lets the completed
                    // notice through, and the response is sent from inside
                    // SearchRelatedSocialMedia before completion is announced.
                    await SendSearchStartedNotification(message);
                    await SearchRelatedSocialMedia(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                // Logs the exception, then reports the failure to the same ReturnAddress as a
                // SocialMediaBusinessExceptionMessage built from the request and the exception.
                _logger?.Error(ex);
                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
                    // Closes the search only if a started notice was sent and not yet closed. A
                    // failure before the flag was set, or after the completed notice, sends no
                    // further completed notice.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Searches the social media ids.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns>Helps to find the Social media ids.</returns>
        private Dictionary<string, Dictionary<string, bool>> SearchSocialMediaIds(string userId)
        {
            // Maps each screen name to the MessageParentId values found under it, each id paired
            // with its contact's IsPrivate flag. For example, two contacts whose parent ids a and
            // b both yield screen name x give one entry, x, holding both a and b.
            Dictionary<string, Dictionary<string, bool>> socialMediaIds = new Dictionary<string, Dictionary<string, bool>>();
            using (PersistenceManager socialMediaContactRepository = new PersistenceManager())
            {
                using (var cdrPersistanceManager = socialMediaContactRepository.CdrPersistenceManager())
                {
                    // HQL over SocialMediaContact, limited to Twitter contacts of the given UserId
                    // whose CurrentStatus is Open. The parameters are bound by name below.
                    var query = cdrPersistanceManager.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.Type=:Type and sm.UserId=:UserId and sm.CurrentStatus=:CurrentStatus");
                    query.SetTimeout(-1);
                    query.SetParameter("UserId", userId);
                    query.SetParameter("Type", SocialMediaType.Twitter);
                    query.SetParameter("CurrentStatus", SocialMediaStatus.Open);
                    var socialMediaContactList = query.List<SocialMediaContact>();

                    if (socialMediaContactList != null && socialMediaContactList.Any())
                    {
                        foreach (var socialMediaContact in socialMediaContactList)
                        {
                            // The group key comes from the contact's parent id, not from the
                            // account that was queried. Contacts found under different accounts
                            // can therefore share a key.
                            string key = TwitterHelper.GetScreenName(socialMediaContact.MessageParentId);

                            if (socialMediaIds.ContainsKey(key))
                            {
                                // A MessageParentId that turns up twice under one key is kept
                                // once, so the rest of the search still runs.
                                socialMediaIds[key][socialMediaContact.MessageParentId] = socialMediaContact.IsPrivate;
                            }
                            else
                            {
                                // Each new group starts with one id, so no inner dictionary is
                                // ever empty.
                                socialMediaIds.Add(key, new Dictionary<string, bool> { { socialMediaContact.MessageParentId, socialMediaContact.IsPrivate } });
                            }
                        }
                    }
                }
            }
            // An account with no matching contacts yields an empty dictionary, which the caller
            // skips.
            return socialMediaIds;
        }

        /// <summary>
        /// Search the Social media.
        /// </summary>
        /// <param name="message">The SearchRelatedSocialMediaToEntity message.</param>
        private async Task SearchRelatedSocialMedia(SearchRelatedSocialMediaToEntity message)
        {
            // Stays empty if nothing matches, and is still sent as the response.
            List<BaseDto> twitterDtoList = new List<BaseDto>();

            if (message.SearchRelatedObject != null)
            {
                // Looks up the entity's Twitter records by its id, type and source.
                var socialMediaList = SocialMediaManager.GetEntities(message.SearchRelatedObject.ObjectId, message.SearchRelatedObject.ObjectType, message.SearchRelatedObject.ObjectSource, SocialMediaType.Twitter);

                if (socialMediaList != null && socialMediaList.Any())
                {
                    Dictionary<string, Dictionary<string, bool>> twitterSocialMediaIds = new Dictionary<string, Dictionary<string, bool>>();

                    foreach (var socialMedia in socialMediaList)
                    {
                        // SourceId is treated as a screen name. Records for which no account id
                        // comes back are skipped.
                        var twitterAccountId = TwitterHelper.GetTwitterAccountIdByScreenName(socialMedia.SourceId);
                        if (!string.IsNullOrEmpty(twitterAccountId))
                        {
                            Dictionary<string, Dictionary<string, bool>> socialMediaIds = SearchSocialMediaIds(twitterAccountId);

                            if (socialMediaIds != null && socialMediaIds.Any())
                            {
                                foreach (var item in socialMediaIds)
                                {
                                    // When two accounts yield the same key, their message ids are
                                    // merged into one group.
                                    if (twitterSocialMediaIds.ContainsKey(item.Key))
                                    {
                                        foreach (var messageId in item.Value)
                                        {
                                            twitterSocialMediaIds[item.Key][messageId.Key] = messageId.Value;
                                        }
                                    }
                                    else
                                    {
                                        // The first group for a key is stored as returned, and
                                        // later accounts with the same key write their ids into
                                        // that same dictionary.
                                        twitterSocialMediaIds.Add(item.Key, item.Value);
                                    }
                                }
                            }
                        }
                    }

                    if (twitterSocialMediaIds.Any())
                    {
                        foreach (var item in twitterSocialMediaIds)
                        {
                            // The setting is chosen from the first id the group enumerates. A
                            // group with no matching setting adds no results.
                            var setting = HandlerSettings.TwitterSettings.GetSettingByMessageId(item.Value.Keys.FirstOrDefault());
                            if (setting != null)
                            {
                                // A TwitterHelper is created and disposed for each group, and all
                                // of that group's ids are searched in one call.
                                using (TwitterHelper twitterHelper = new TwitterHelper(setting))
                                {
                                    twitterDtoList.AddRange(twitterHelper.SearchRelated(item.Value.Keys.ToList()));
                                }
                            }
                        }
                    }
                }
            }
            // Runs whether or not anything was found.
            await SendResponseMessage(twitterDtoList, message);
        }

        /// <summary>
        /// Sends the response message.
        /// </summary>
        /// <param name="socialMediaList">The Social media list.</param>
        /// <param name="message">The SearchRelatedSocialMediaToEntity message.</param>
        private async Task SendResponseMessage(List<BaseDto> socialMediaList, SearchRelatedSocialMediaToEntity message)
        {
            // Copies the request's common fields first, then sets the reply fields on the returned
            // object.
            SearchRelatedResponse searchRelatedToNativeResponse = new SearchRelatedResponse().InstantiateFrom(message);
            searchRelatedToNativeResponse.Handler = this.GetType().FullName;
            // Reads the correlation id header of the message being handled. MessageContext.Current
            // exists only while Rebus runs a handler, so this send must happen within Handle.
            searchRelatedToNativeResponse.MessageId = MessageContext.Current.Headers[Headers.CorrelationId].ToString();
            searchRelatedToNativeResponse.SessionId = message.SessionId;
            searchRelatedToNativeResponse.UniqueId = message.UniqueId;
            searchRelatedToNativeResponse.DtoList = socialMediaList;
            searchRelatedToNativeResponse.UserId = message.UserId;
            searchRelatedToNativeResponse.UICulture = message.UICulture;
            searchRelatedToNativeResponse.ResponseEntityType = EntityFqdn.SocialMedia;
            await AldevikBus.Send(Bus, message.ReturnAddress, searchRelatedToNativeResponse);
        }

        /// <summary>
        /// Sends the search started message.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchStartedNotification(SearchRelatedSocialMediaToEntity message)
        {
            SearchStarted searchStarted = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.SocialMedia,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId].ToString(),
                UniqueId = message.UniqueId,
            };
            // The object returned by InstantiateFrom is the one that gets sent.
            searchStarted = searchStarted.InstantiateFrom(message);
            // The flag is set before the send, so if the send throws, the catch in Handle still
            // sends a completed notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, message.ReturnAddress, searchStarted);
        }

        /// <summary>
        /// Sends the search completed message.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchCompletedNotification(SearchRelatedSocialMediaToEntity message)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompleted = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.SocialMedia,
                    MessageId = MessageContext.Current.Headers[Headers.CorrelationId].ToString(),
                    UniqueId = message.UniqueId,
                };
                searchCompleted = searchCompleted.InstantiateFrom(message);
                // Cleared before sending, so a throw from this send does not lead to another
                // completed notice from Handle's catch.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, message.ReturnAddress, searchCompleted);
            }
        }
    }
}
