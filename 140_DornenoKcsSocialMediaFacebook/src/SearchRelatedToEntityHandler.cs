/*
 * Answers a search for Facebook conversations linked to a business object by sending a started
 * notice, zero or more partial results and a completed notice to the caller's return address.
 * SearchRelatedSocialMedia resolves the object to linked entries. It uses each entry's SourceId to
 * find that user's Facebook contacts that are still in PROCESSING and merges their parent message
 * ids. Each parent id is then searched as a private message or a public post, depending on the
 * contact's IsPrivate flag, and every hit goes out as its own one-item response. The
 * isSearchStartedMessageSent field pairs the completed notice with the started notice, so at most
 * one completed notice follows each started one even when the error path also sends it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    public class SearchRelatedToEntityHandler
        : Rebus.Handlers.IHandleMessages<SearchRelatedSocialMediaToEntity>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set just before the started notice is sent and cleared just before the completed notice
        /// is sent.
        /// </summary>
        private bool isSearchStartedMessageSent;
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }
        public SearchRelatedToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToEntityHandler));
        }

        /// <summary>
        /// A request without SearchRelatedObject is ignored and no notices are sent.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(SearchRelatedSocialMediaToEntity message)
        {
            try
            {
                if (message.SearchRelatedObject != null)
                {
                    //send search Started Notification
                    await SendSearchStartedNotification(message);
                    await this.SearchRelatedSocialMedia(message);
                    //send search Completed Notification
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // On failure, a business exception message goes to the caller, followed by the
                // completed notice if a started notice was already marked as sent, for example
                // when the search itself throws.
                if (Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                   await AldevikBus.Send(Bus, message.ReturnAddress, exceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Maps the parent message id of each PROCESSING Facebook contact of the given user to that
        /// contact's IsPrivate flag; an empty map means there is nothing to search for that user.
        /// </summary>
        private Dictionary<string, bool> SearchSocialMediaIds(string userId)
        {
            Dictionary<string, bool> returnValue = new Dictionary<string, bool>();
            using (var persistenceManager = new Core.Repository.PersistenceManager())
            {
                    using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
            {
                // HQL over the mapped entity's full type name, with all three filters bound as
                // named parameters.
                string hqlQuery = "select sm from " + typeof(SocialMediaContact).FullName + " sm where sm.Type=:Type and sm.UserId=:UserId and sm.CurrentStatus=:CurrentStatus";
                var query = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
                query.SetTimeout(-1);
                query.SetParameter("UserId", userId);
                query.SetParameter("Type", SocialMediaType.Facebook);
                query.SetParameter("CurrentStatus", SocialMediaStatus.PROCESSING);
                var queryResult = query.List<SocialMediaContact>();
                if (queryResult != null && queryResult.Any())
                {
                    foreach (SocialMediaContact entity in queryResult)
                    {
                        // Contacts with no MessageParentId, or whose MessageParentId is already
                        // present, are skipped so the rest of the search still runs.
                        if (entity.MessageParentId != null && !returnValue.ContainsKey(entity.MessageParentId))
                        {
                            returnValue.Add(entity.MessageParentId, entity.IsPrivate);
                        }
                    }
                }
            }
            }
            return returnValue;
        }

        private async System.Threading.Tasks.Task SearchRelatedSocialMedia(SearchRelatedSocialMediaToEntity message)
        {
            if (message.SearchRelatedObject != null)
            {
                // Returns the entries linked to the object for Facebook; a null or empty list ends
                // the search with no result messages.
                List<LinkSocialMediaDto> socialMediaContactList =
                SocialMediaManager.GetEntities(message.SearchRelatedObject.ObjectId, message.SearchRelatedObject.ObjectType, message.SearchRelatedObject.ObjectSource, SocialMediaType.Facebook);
                if (socialMediaContactList != null)
                {
                    if (socialMediaContactList.Any())
                    {
                        Dictionary<string, bool> parentMessageIds = new Dictionary<string, bool>();
                        foreach (LinkSocialMediaDto socialMedia in socialMediaContactList)
                        {
                            // The linked entry's SourceId is used as the contact UserId.
                            var result = this.SearchSocialMediaIds(socialMedia.SourceId);
                            if (result.Any())
                            {
                                foreach (var item in result)
                                {
                                    // A parent message id already returned for an earlier linked
                                    // entry is skipped.
                                    if (!parentMessageIds.ContainsKey(item.Key))
                                    {
                                        parentMessageIds.Add(item.Key, item.Value);
                                    }
                                }
                            }
                        }
                        // Example: entries for users U1 and U2, where U1 has P1 as private and U2
                        // has P1 as public and P2 as public, give {P1: true, P2: false}, because
                        // the first flag seen for an id is kept. P1 is then searched as a private
                        // message and P2 as a public post, and two responses are sent.
                        if (parentMessageIds.Any())
                        {
                            foreach (var item in parentMessageIds)
                            {
                                // Null ids were filtered earlier but empty strings were not, so
                                // empty ones are skipped here.
                                if (!string.IsNullOrEmpty(item.Key))
                                {
                                    FacebookSetting setting = HandlerSettings.FacebookSettings.GetSettingByMessageId(item.Key);
                                    // A parent id with no matching Facebook setting is skipped
                                    // without any message.
                                    if (setting != null)
                                    {
                                        using (var facebookHelper = new FacebookHelper(setting))
                                        {
                                            FacebookDto facebookDto = null;
                                            if (item.Value)
                                            {
                                                facebookDto = facebookHelper.SearchRelatedPrivateMessage(item.Key);
                                            }
                                            else
                                            {
                                                facebookDto = facebookHelper.SearchRelatedPublicPost(item.Key);
                                            }
                                            if (facebookDto != null)
                                            {
                                                // Each hit is marked Partial and tagged with this
                                                // handler's namespace as its source before being
                                                // sent alone.
                                                facebookDto.Partial = true;
                                                facebookDto.ObjectSource = this.GetType().Namespace;
                                                List<BaseDto> socialMediaList = new List<BaseDto>();
                                                socialMediaList.Add(facebookDto);
                                                await this.SendResponseMessage(socialMediaList, message);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the response from the request, then sets the routing fields, the single-item
        /// result list and the SocialMedia entity type before sending it to the return address.
        /// </summary>
        private async System.Threading.Tasks.Task SendResponseMessage(List<BaseDto> socialMediaList, SearchRelatedSocialMediaToEntity message)
        {
            SearchRelatedResponse result = new SearchRelatedResponse().InstantiateFrom(message);
            result.Handler = GetType().FullName;
            result.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"].ToString();
            result.SessionId = message.SessionId;
            result.UniqueId = message.UniqueId;
            result.DtoList = socialMediaList;
            result.UserId = message.UserId;
            result.UICulture = message.UICulture;
            result.ResponseEntityType = Core.Global.EntityFqdn.SocialMedia;
            await AldevikBus.Send(Bus, message.ReturnAddress, result);
        }

        private async Task SendSearchStartedNotification(SearchRelatedSocialMediaToEntity message)
        {
            //send search started
            SearchStarted searchStarted = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = Core.Global.EntityFqdn.SocialMedia,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                UniqueId = message.UniqueId,

            }.InstantiateFrom(message);
            // The flag is set before sending, so if this send throws, the catch block in Handle
            // still sends a completed notice.
            isSearchStartedMessageSent = true;
           await AldevikBus.Send(Bus, message.ReturnAddress, searchStarted);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedSocialMediaToEntity message)
        {
            // Without a preceding started notice, nothing is sent.
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompleted = new SearchCompleted
                {
                    Handler = GetType().FullName,
                    ContentType = Core.Global.EntityFqdn.SocialMedia,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                    UniqueId = message.UniqueId,

                }.InstantiateFrom(message);
                // Clearing the flag first means that if this send throws, the catch block in
                // Handle does not send a second completed notice.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, message.ReturnAddress, searchCompleted);
            }
        }
    }
}
