/*
 * Ends the handling of a Facebook conversation. It loads the contact by the Id in the request,
 * marks it FINISHED with an end time, stores any history entries not already saved and answers
 * with the updated contact. When a chat-end text is configured, it then queues a local
 * ReplyMessageRequest so that ReplyMessageHandler posts that text to the conversation without
 * answering the caller. An unknown Id or any exception is answered with a null DTO, while a
 * request that is null, is not Facebook or lacks an Id gets no response.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    [Schema(ClassType.Handler)]
    public class StopHandlingMessageHandler :
        Rebus.Handlers.IHandleMessages<StopHandlingMessageRequest>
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
        public StopHandlingMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StopHandlingMessageHandler));
        }

        public async System.Threading.Tasks.Task Handle(StopHandlingMessageRequest message)
        {
            try
            {
                if (message != null)
                {
                    if (message.SocialMediaMessageDto != null)
                    {
                        if (message.SocialMediaMessageDto.Type == SocialMediaType.Facebook)
                        {
                            if (!string.IsNullOrEmpty(message.SocialMediaMessageDto.Id))
                            {
                                using (var persistenceManager = new Core.Repository.PersistenceManager())
                                {
                                    using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                                    {
                                        // Finds the contact by its Id, which is bound as a named
                                        // parameter.
                                        var query = cdrPersistenceManager.Session.CreateQuery("select sm from " + typeof(SocialMediaContact).FullName + " sm where sm.Id=:SociaMediaContactId");
                                        query.SetParameter<string>("SociaMediaContactId", message.SocialMediaMessageDto.Id);
                                        query.SetTimeout(-1);
                                        var queryResult = query.List<SocialMediaContact>();
                                        // An id that matches no contact sends back a failure
                                        // response with a null DTO.
                                        if (queryResult != null && queryResult.Count > 0)
                                        {
                                            SocialMediaContact socialMediaContact = queryResult[0];
                                            // Status and end time are changed and saved before the
                                            // history is handled.
                                            socialMediaContact.CurrentStatus = SocialMediaStatus.FINISHED;
                                            socialMediaContact.EndDate = DateTime.Now;
                                            cdrPersistenceManager.Save<SocialMediaContact>(socialMediaContact);
                                            // If the saved contact has no Id, no response is sent.
                                            if (!string.IsNullOrEmpty(socialMediaContact.Id))
                                            {
                                                SocialMediaContactDto sociMediaMessageDto = SocialMediaContact.ToDto(socialMediaContact);
                                                // The response is sent after the history is stored.
                                                // A failure while saving history therefore produces
                                                // only a response with a null DTO.
                                                // History rows already stored under this contact are
                                                // loaded so that messages the reply handler has
                                                // already saved are not inserted again.
                                                var hqlQuery = "select smch from  " + typeof(SocialMediaContactHistory).FullName + " smch where smch.SocialMediaContactId =:SociaMediaContactId";
                                                var historyQuery = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
                                                historyQuery.SetParameter<string>("SociaMediaContactId", message.SocialMediaMessageDto.Id);
                                                historyQuery.SetTimeout(-1);
                                                var socialMediaContactHistoryResult = historyQuery.List<SocialMediaContactHistory>();
                                                // Each request entry is saved only when no stored
                                                // row has the same MessageId; the stored list is
                                                // read once before the loop, so two request entries
                                                // that share a new MessageId are both saved.
                                                foreach (SocialMediaContactHistoryDto contactHistoryMessage in message.SocialMediaMessageDto.SocialMediaContactHistoryList)
                                                {
                                                    if (!socialMediaContactHistoryResult.Any(x => x.MessageId == contactHistoryMessage.MessageId))
                                                    {
                                                        var contactHistory = SocialMediaContactHistory.FromDto(contactHistoryMessage);
                                                        cdrPersistenceManager.Save<SocialMediaContactHistory>(contactHistory);
                                                    }
                                                }
                                                await this.SendHandlingMessageResponse(sociMediaMessageDto, message);
                                                // The chat-end reply is queued only after the
                                                // response has been sent, and only when a text is
                                                // configured.
                                                if (!string.IsNullOrEmpty(HandlerSettings.ChatEndMessage))
                                                {
                                                    this.SendReplyMessage(sociMediaMessageDto, message);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            await this.SendHandlingMessageResponse(null, message);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await this.SendHandlingMessageResponse(null, message);
            }
        }

        /// <summary>
        /// Builds a reply aimed at the finished contact: ParentMessageId selects the Facebook
        /// setting in ReplyMessageHandler, and HandlingId becomes the SocialMediaContactId of the
        /// stored reply row.
        /// </summary>
        private void SendReplyMessage(SocialMediaContactDto sociMediaMessageDto, StopHandlingMessageRequest message)
        {
            SocialMediaReplyMessageDto replyMessageDto = new SocialMediaReplyMessageDto();
            replyMessageDto.Message = HandlerSettings.ChatEndMessage;
            replyMessageDto.SocialUserId = sociMediaMessageDto.UserId;
            replyMessageDto.DateTime = DateTime.Now;
            replyMessageDto.IsPrivate = sociMediaMessageDto.IsPrivate;
            replyMessageDto.ParentMessageId = sociMediaMessageDto.MessageParentId;
            replyMessageDto.HandlingId = sociMediaMessageDto.Id;
            replyMessageDto.Type = sociMediaMessageDto.Type;

            // FromHandler is set to this namespace, which keeps ReplyMessageHandler from sending a
            // response; ReturnAddress and the user fields are passed on from the stop request.
            ReplyMessageRequest replyMessage = new ReplyMessageRequest
            {
                UserId = message.UserId,
                SessionId = message.SessionId,
                MessageId = message.MessageId,
                LogOnName = message.LogOnName,
                FromHandler = GetType().Namespace,
                ReplyMessage = replyMessageDto,
                Type = sociMediaMessageDto.Type,
                ReturnAddress = message.ReturnAddress
            };
            // SendLocal puts the request on this endpoint's own input queue, where the
            // ReplyMessageRequest handler picks it up.
            Bus.SendLocal(replyMessage, null);
        }
        /// <summary>
        /// Same response shape as in StartHandlingMessageHandler, sent to the return address with
        /// the current correlation id.
        /// </summary>
        private async Task SendHandlingMessageResponse(SocialMediaContactDto socialMediaContactDto, Message message)
        {
            var messageHandlingResponse = new MessageHandlingResponse
            {
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                SocialMediaMessageDto = socialMediaContactDto,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId

            }.InstantiateFrom(message);
            await AldevikBus.Send(Bus, message.ReturnAddress, messageHandlingResponse);
        }
    }
}
