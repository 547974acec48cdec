/*
 * Handles SearchRelatedSocialMediaToNative. It collects the ObjectIds of related objects whose
 * ObjectSource equals this handler's namespace and loads unprocessed Facebook SocialMediaContact
 * rows whose MessageParentId is one of them. For each distinct parent id it fetches the related
 * private message or public post through a FacebookHelper built from the matching setting. Each
 * found dto is sent on its own as a SearchRelatedResponse to the request's ReturnAddress.
 * SearchStarted and SearchCompleted, sent to the same address, bracket these responses. The
 * instance flag isSearchStartedMessageSent pairs the two notifications, so SearchCompleted is sent
 * at most once and only after SearchStarted.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedSocialMediaToNative>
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
        /// <summary>
        /// True only between a sent SearchStarted and its SearchCompleted; it is per handler
        /// instance.
        /// </summary>
        private bool isSearchStartedMessageSent;

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        /// <summary>
        /// When no related object belongs to this namespace, nothing at all is sent, not even
        /// SearchStarted or SearchCompleted.
        /// </summary>
        public async Task Handle(SearchRelatedSocialMediaToNative message)
        {
            try
            {
                var socialMediaIdList = GetSocialMediaIds(message);
                // The non-empty check also guarantees the IN list passed to the query is never
                // empty.
                if (socialMediaIdList != null && socialMediaIdList.Count > 0)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedSocialMedia(socialMediaIdList, message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    var busMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    // Errors go to the request's ReturnAddress, not to the hub queue.
                    await AldevikBus.Send(Bus, message.ReturnAddress, busMessage);
                    // The flag decides this: if the failure came before SearchStarted was
                    // attempted, no SearchCompleted follows.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Maps each distinct MessageParentId to the IsPrivate value of the first matching row
        /// returned. For example, rows (p1,false), (p1,true), (p2,true) give {p1:false, p2:true}.
        /// Only Facebook contacts with status Unprocessed are matched, so ids with no such row are
        /// dropped.
        /// </summary>
        private Dictionary<string, bool> SearchSocialMediaIds(List<string> socialMediaIdList)
        {
            var socialMediaMessageId = new Dictionary<string, bool>();
            // Both persistence managers are disposed when the query finishes, before any Facebook
            // call is made.
            using (var uof = new PersistenceManager())
            {
                using (var cdrPersistenceManager = uof.CdrPersistenceManager())
                {
                    var query = cdrPersistenceManager.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.Type=:Type and sm.MessageParentId IN (:SocialMediaIdList) and sm.CurrentStatus=:CurrentStatus")
                                    .SetTimeout(-1);
                    query.SetParameterList("SocialMediaIdList", socialMediaIdList);
                    query.SetParameter<SocialMediaType>("Type", SocialMediaType.Facebook);
                    query.SetParameter<SocialMediaStatus>("CurrentStatus", SocialMediaStatus.Unprocessed);
                    var socialMediaContactList = query.List<SocialMediaContact>();
                    if (socialMediaContactList != null && socialMediaContactList.Any())
                    {
                        foreach (var item in socialMediaContactList)
                        {
                            if (!socialMediaMessageId.ContainsKey(item.MessageParentId))
                            {
                                socialMediaMessageId.Add(item.MessageParentId, item.IsPrivate);
                            }
                        }
                    }
                }
            }
            return socialMediaMessageId;
        }

        /// <summary>
        /// Ids with no setting from GetSettingByMessageId, or whose fetch returns null, are skipped
        /// silently. Every other id yields exactly one response message.
        /// </summary>
        private async Task SearchRelatedSocialMedia(List<string> socialMediaIdList, SearchRelatedSocialMediaToNative message)
        {
            var socialMediaDictionary = SearchSocialMediaIds(socialMediaIdList);
            foreach (var item in socialMediaDictionary)
            {
                var setting = HandlerSettings.FacebookSettings.GetSettingByMessageId(item.Key);
                if (setting != null)
                {
                    using (var facebookHelper = new FacebookHelper(setting))
                    {
                        FacebookDto socialMediaDto;
                        // IsPrivate from the stored contact picks between the private message and
                        // public post lookups.
                        if (item.Value)
                        {
                            socialMediaDto = facebookHelper.SearchRelatedPrivateMessage(item.Key);
                        }
                        else
                        {
                            socialMediaDto = facebookHelper.SearchRelatedPublicPost(item.Key);
                        }
                        if (socialMediaDto != null)
                        {
                            socialMediaDto.Partial = true;
                            socialMediaDto.ObjectSource = GetType().Namespace;
                            // The list is typed as BaseDto because the response's DtoList carries
                            // the dto.
                            var socialMediaList = new List<Core.Dtos.BaseDto>();
                            socialMediaList.Add(socialMediaDto);
                            await SendResponseMessage(socialMediaList, message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only ids whose ObjectSource equals this namespace, the value SearchFacebookHandler
        /// stamps on its results. For example, sources [this namespace, other, this namespace with
        /// empty id] give one id. Duplicate ids are kept here; the dictionary in
        /// SearchSocialMediaIds removes them later.
        /// </summary>
        private List<string> GetSocialMediaIds(SearchRelatedSocialMediaToNative message)
        {
            var socialMediaIdList = new List<string>();
            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Count > 0)
            {
                foreach (var searchRelatedObject in message.SearchRelatedObjectList)
                {
                    if (!string.IsNullOrEmpty(searchRelatedObject.ObjectSource)
                        && searchRelatedObject.ObjectSource == GetType().Namespace && !string.IsNullOrEmpty(searchRelatedObject.ObjectId))
                    {
                        socialMediaIdList.Add(searchRelatedObject.ObjectId);
                    }
                }
            }
            return socialMediaIdList;
        }

        private async Task SendResponseMessage(List<Core.Dtos.BaseDto> socialMediaList, SearchRelatedSocialMediaToNative message)
        {
            // Fields are copied from the request first and then set explicitly, so the values
            // assigned below take precedence.
            var response = new SearchRelatedResponse().InstantiateFrom<SearchRelatedSocialMediaToNative, SearchRelatedResponse>(message);
            response.Handler = GetType().FullName;
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            response.SessionId = message.SessionId;
            response.UniqueId = message.UniqueId;
            response.DtoList = socialMediaList;
            response.UserId = message.UserId;
            response.UICulture = message.UICulture;
            response.ResponseEntityType = EntityFqdn.SocialMedia;
            await AldevikBus.Send(Bus, message.ReturnAddress, response);
        }

        private async Task SendSearchStartedNotification(SearchRelatedSocialMediaToNative message)
        {
            var searchStarted = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.SocialMedia,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = message.UniqueId
            }.InstantiateFrom<SearchRelatedSocialMediaToNative, SearchStarted>(message);
            // The flag is set before sending. If this send throws, the catch in Handle still sends
            // SearchCompleted.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, message.ReturnAddress, searchStarted);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedSocialMediaToNative message)
        {
            if (isSearchStartedMessageSent)
            {
                var searchCompleted = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.SocialMedia,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = message.UniqueId
                }.InstantiateFrom<SearchRelatedSocialMediaToNative, SearchCompleted>(message);
                // Clearing the flag before sending means that if this send throws, the retry from
                // the catch block finds the flag false and sends nothing.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, message.ReturnAddress, searchCompleted);
            }
        }
    }
}
