/*
 * Answers a search for WhatsApp conversations related to a business object. It finds the WhatsApp
 * accounts linked to the object and collects message ids from their open contacts and from stored
 * WhatsApp messages of those chats. It then asks the WhatsApp API for related items per id and
 * returns all results in one response. That response is framed by SearchStarted and
 * SearchCompleted notifications, and an instance flag makes SearchCompleted follow only a sent
 * SearchStarted, including on failure.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    public class SearchRelatedToEntityHandler : IHandleMessages<SearchRelatedSocialMediaToEntity>
    {
        #region Fields
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set when SearchStarted is sent and cleared when SearchCompleted is sent. This pairing
        /// means completion goes out at most once and never without a start, even when it is called
        /// again from the catch block in Handle.
        /// </summary>
        private bool isSearchStartedMessageSent;
        #endregion


        #region Public properties

        public IBus Bus
        {
            get { return _bus; }
        }

        #endregion
        public SearchRelatedToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToEntityHandler));
        }

        /// <summary>
        /// When no ids are found the method returns without any notification or response, so the
        /// requester gets neither SearchStarted nor a result.
        /// </summary>
        public async Task Handle(SearchRelatedSocialMediaToEntity message)
        {
            try
            {
                List<string> socialMediaIdList = GetSocialMediaIds(message);
                if (socialMediaIdList == null || !socialMediaIdList.Any())
                {
                    return;
                }
                await SendSearchStartedNotification(message);
                await SearchRelatedSocialMedia(message, socialMediaIdList);
                await SendSearchCompletedNotification(message);
            }
            catch (Exception e)
            {
                _logger.Error(e);
                if (Bus != null)
                {
                    // On failure a business exception message goes to ReturnAddress, followed by
                    // SearchCompleted only if SearchStarted was already sent. A failure during id
                    // collection therefore sends only the error, and with a null Bus nothing is
                    // sent.
                    BusinessExceptionMessage errorMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, e);
                    await AldevikBus.Send(Bus, message.ReturnAddress, errorMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Each id is searched with the WhatsApp setting that owns it, and ids without a setting
        /// are skipped. Every result gets its LinkedEntity from the DTO's User.Id. All results of
        /// all ids go into one list, which is sent even when empty.
        /// </summary>
        private async Task SearchRelatedSocialMedia(SearchRelatedSocialMediaToEntity message, List<string> socialMediaIdList)
        {
            List<SocialMediaDto> socialMediaList = new List<SocialMediaDto>();
            foreach (var id in socialMediaIdList)
            {
                WhatsAppSetting messageIdSetting = HandlerSettings.WhatsAppSettings.GetSettingByMessageId(id);
                if (messageIdSetting != null)
                {
                    using (var whatsAppHelper = new WhatsAppApiHelper(messageIdSetting))
                    {
                        // SearchRelated takes a list, but each call gets a single id, because the
                        // helper is bound to that id's own setting.
                        var messageIds = new List<string>() { id };
                        var socialMediaLinkList = whatsAppHelper.SearchRelated(messageIds);
                        if (socialMediaLinkList != null && socialMediaLinkList.Any())
                        {
                            foreach (SocialMediaDto socialMedaDto in socialMediaLinkList)
                            {
                                socialMedaDto.LinkedEntity = SocialMediaManager.GetEntity(socialMedaDto.User.Id);
                                socialMediaList.Add(socialMedaDto);
                            }
                        }
                    }
                }
            }

            await SendResponseMessage(socialMediaList.ToList<BaseDto>(), message);
        }

        /// <summary>
        /// Returns an empty list, never null, when the request has no SearchRelatedObject or the
        /// object has no linked WhatsApp accounts. The linked accounts' SourceIds select open
        /// WhatsApp SocialMediaContact rows by UserId, and their MessageParentId values are added
        /// first. SetRelatedFromNewMessages then adds ids from stored messages, using the same
        /// session.
        /// </summary>
        private List<string> GetSocialMediaIds(SearchRelatedSocialMediaToEntity message)
        {
            List<string> socialMediaIds = new List<string>();
            if (message.SearchRelatedObject != null)
            {
                List<LinkSocialMediaDto> linkedAccountList = SocialMediaManager.GetEntities(message.SearchRelatedObject.ObjectId, message.SearchRelatedObject.ObjectType, message.SearchRelatedObject.ObjectSource, SocialMediaType.WhatsApp);
                if (linkedAccountList != null && linkedAccountList.Any())
                {
                    _logger.DebugFormat("LinkedAccounts: {0}", linkedAccountList.Count);
                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    {
                        using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                        {
                            List<string> sourceIds = linkedAccountList.Select(x => x.SourceId).ToList();
                            var query = cdrPersistenceManager.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.Type=:Type and sm.UserId in (:UserId) and sm.CurrentStatus=:CurrentStatus");
                            query.SetTimeout(-1);
                            // SetParameterList expands sourceIds into the IN clause, one bound
                            // value per linked account.
                            query.SetParameterList("UserId", sourceIds);
                            query.SetParameter("Type", SocialMediaType.WhatsApp);
                            query.SetParameter("CurrentStatus", SocialMediaStatus.Open);
                            var socialMediaContactList = query.List<SocialMediaContact>();
                            _logger.DebugFormat("socialMediaContactList count {0}", socialMediaContactList.Count);

                            if (socialMediaContactList != null && socialMediaContactList.Any())
                            {
                                foreach (SocialMediaContact socialMediaContact in socialMediaContactList)
                                {
                                    // Ids from contacts are added as they come, with no duplicate
                                    // check; only ids added later in SetRelatedFromNewMessages are
                                    // checked against this list.
                                    socialMediaIds.Add(socialMediaContact.MessageParentId);
                                }
                            }
                            SetRelatedFromNewMessages(socialMediaIds, cdrPersistenceManager, sourceIds);
                           
                        }
                    }
                }
            }
            return socialMediaIds;
        }

        /// <summary>
        /// Loads WhatsAppMessage rows whose ChatId is one of the linked accounts' SourceIds and
        /// groups them by SourceId, which is used to find the setting by mobile number. It adds
        /// each message's formatted ChatId once. For example, three messages of one chat under one
        /// SourceId call ToFormattedId three times but add one id. Groups whose SourceId has no
        /// setting add nothing, and empty formatted ids are skipped.
        /// </summary>
        private static void SetRelatedFromNewMessages(List<string> relatedSocialMediaIds, IPersistenceManager cdrPersistenceManager, List<string> sourceIds) 
        {
            var query = cdrPersistenceManager.Session.CreateQuery("SELECT wm FROM Dorneno.Kcs.SocialMedia.Entities.WhatsAppMessage wm where wm.ChatId in (:chatId)");
            query.SetParameterList("chatId", sourceIds);
            query.SetTimeout(-1);
            List<WhatsAppMessage> whatsAppMessages = query.List<WhatsAppMessage>().Distinct().ToList();
            if (whatsAppMessages != null && whatsAppMessages.Any())
            {
                // Within a group, messages are ordered by Time, so new ids are appended in the
                // order of each chat's earliest message.
                var chatMessages = whatsAppMessages.GroupBy(x => x.SourceId).Select(x => new
                {
                    Key = x.Key,
                    List = x.OrderBy(t => t.Time)
                }).ToList();
                if (chatMessages != null && chatMessages.Any())
                {
                    foreach (var chatMessage in chatMessages)
                    {
                        WhatsAppSetting messageIdSetting = HandlerSettings.WhatsAppSettings.GetSettingByMobileNumber(chatMessage.Key);
                        if (messageIdSetting != null)
                        {
                            using (var whatsAppHelper = new WhatsAppApiHelper(messageIdSetting))
                            {
                                foreach (var whatsAppMessage in chatMessage.List)
                                {
                                    var msgId = whatsAppHelper.ToFormattedId(whatsAppMessage.ChatId);
                                    if (!string.IsNullOrEmpty(msgId) && !relatedSocialMediaIds.Contains(msgId))
                                    {
                                       relatedSocialMediaIds.Add(msgId);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies request data into a new SearchRelatedResponse through InstantiateFrom, then sets
        /// the routing fields, the DTO list and ResponseEntityType SocialMedia, and sends it to
        /// ReturnAddress. It reads the Rebus correlation header, so it must run while the request
        /// is being handled.
        /// </summary>
        private async Task SendResponseMessage(List<BaseDto> socialMediaList, SearchRelatedSocialMediaToEntity message)
        {
            var searchRelatedResponse = MessageExtension.InstantiateFrom<SearchRelatedSocialMediaToEntity, SearchRelatedResponse>(new SearchRelatedResponse(), message);
            searchRelatedResponse.Handler = this.GetType().FullName;
            searchRelatedResponse.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"].ToString();
            searchRelatedResponse.SessionId = message.SessionId;
            searchRelatedResponse.UniqueId = message.UniqueId;
            searchRelatedResponse.DtoList = socialMediaList;
            searchRelatedResponse.UserId = message.UserId;
            searchRelatedResponse.UICulture = message.UICulture;
            searchRelatedResponse.ResponseEntityType = EntityFqdn.SocialMedia;
            await AldevikBus.Send(Bus, message.ReturnAddress, searchRelatedResponse);
        }

        private async Task SendSearchStartedNotification(SearchRelatedSocialMediaToEntity message)
        {
            var searchStarted = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.SocialMedia,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                UniqueId = message.UniqueId
            };
            // The flag is set before the send, so if this send throws, the catch in Handle still
            // sends SearchCompleted.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, message.ReturnAddress, searchStarted);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedSocialMediaToEntity message)
        {
            if (isSearchStartedMessageSent)
            {
                var searchCompleted = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.SocialMedia,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                    UniqueId = message.UniqueId
                };
                // The flag is cleared before the send, so if the completion send throws in the
                // normal path, the catch in Handle does not send it again.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, message.ReturnAddress, searchCompleted);
            }
        }
    }
}
