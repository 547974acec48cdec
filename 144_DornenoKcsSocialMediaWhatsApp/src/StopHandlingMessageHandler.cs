/*
 * Closes the handling of a WhatsApp contact. For a request that carries a contact id, it resolves
 * the WhatsApp setting from the parent message id, loads the stored contact, marks it Closed with
 * the current end time and saves it. It then stores the request's history entries that are not
 * stored yet and sends the closed contact to the return address. Finally it sends the setting's
 * chat end message, if there is one, and removes the contact from the helper's cached messages. An
 * unknown contact id, or any failure, produces a response with a null DTO.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    [Schema(ClassType.Handler)]
    public class StopHandlingMessageHandler : IHandleMessages<StopHandlingMessageRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public StopHandlingMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StopHandlingMessageHandler));
        }

        public async Task Handle(StopHandlingMessageRequest message)
        {
            try
            {
                // A request that fails these checks, or whose setting is not found, gets no
                // response at all.
                if (message != null
                    && message.SocialMediaMessageDto != null
                    && message.SocialMediaMessageDto.Type == SocialMediaType.WhatsApp
                    && !string.IsNullOrEmpty(message.SocialMediaMessageDto.Id))
                {
                    // The setting is looked up by the DTO's MessageParentId, not by the contact
                    // id.
                    var whatsAppSetting = HandlerSettings.WhatsAppSettings.GetSettingByMessageId(message.SocialMediaMessageDto.MessageParentId);

                    if (whatsAppSetting != null)
                    {
                        using (var whatsAppApiHelper = new WhatsAppApiHelper(whatsAppSetting))
                        {
                            using (var persistanceManager = new PersistenceManager())
                            {
                                using (var cdrPersistenceManager = persistanceManager.CdrPersistenceManager())
                                {
                                    // An HQL query on the contact's Id. Its parameter name must
                                    // match the name passed to SetParameter below.
                                    var query = cdrPersistenceManager.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.Id=:SociaMediaContactId");
                                    query.SetParameter("SociaMediaContactId", message.SocialMediaMessageDto.Id);
                                    query.SetTimeout(-1);
                                    var socialMediaList = query.List<SocialMediaContact>();

                                    if (socialMediaList != null && socialMediaList.Any())
                                    {
                                        // Only the first contact in the result is closed.
                                        var socialMediaMessage = socialMediaList[0];

                                        socialMediaMessage.CurrentStatus = SocialMediaStatus.Closed;
                                        // DateTime.Now records the server's local time, not UTC.
                                        socialMediaMessage.EndDate = DateTime.Now;
                                        cdrPersistenceManager.Save(socialMediaMessage);

                                        // The history, response, chat end message and cache steps
                                        // run only when the loaded contact has an id.
                                        if (!string.IsNullOrEmpty(socialMediaMessage.Id))
                                        {
                                            var dto = SocialMediaContact.ToDto(socialMediaMessage);
                                            // The closed contact is reported after its history is
                                            // stored, so a failure leads only to the null-DTO
                                            // response of the catch block.
                                            var queryHistory = cdrPersistenceManager.Session.CreateQuery("select smch from  Dorneno.Kcs.SocialMedia.Entities.SocialMediaContactHistory smch where smch.SocialMediaContactId =:SociaMediaContactId");
                                            queryHistory.SetParameter("SociaMediaContactId", message.SocialMediaMessageDto.Id);
                                            queryHistory.SetTimeout(-1);
                                            var socialMediaHistoryList = queryHistory.List<SocialMediaContactHistory>();
                                            // Each history entry in the request is saved unless a
                                            // stored entry has the same MessageId, so resending a
                                            // stop request does not duplicate history. The stored
                                            // list is read once before the loop, so an entry
                                            // repeated within one request is saved each time it
                                            // appears.
                                            foreach (var contactHistoryMessage in message.SocialMediaMessageDto.SocialMediaContactHistoryList)
                                            {
                                                if (!socialMediaHistoryList.Any(x => x.MessageId == contactHistoryMessage.MessageId))
                                                {
                                                    var causesToProcess = SocialMediaContactHistory.FromDto(contactHistoryMessage);
                                                    // Messages longer than 3499 characters are cut to
                                                    // their first 3499. For example, a 5000-character
                                                    // message is saved as characters 0 to 3498.
                                                    if(causesToProcess.Message.Length > 3499)
                                                    {
                                                        causesToProcess.Message = causesToProcess.Message.Substring(0, 3499);
                                                    }
                                                    cdrPersistenceManager.Save(causesToProcess);
                                                }
                                            }
                                            // The response is sent before the chat end message and
                                            // the cache removal. If either of those later steps
                                            // fails, the catch block sends a second response with
                                            // a null DTO.
                                            await SendHandlingMessageResponse(dto, message);

                                            if (!string.IsNullOrEmpty(whatsAppSetting.ChatEndMessage))
                                            {
                                                // The end message is addressed to the contact's
                                                // parent message id under a fixed user name.
                                                var replyMessageRequest = new ReplyMessageRequest()
                                                {
                                                    ReplyMessage = new SocialMediaReplyMessageDto()
                                                    {
                                                        Message = whatsAppSetting.ChatEndMessage,
                                                        ParentMessageId = socialMediaMessage.MessageParentId,
                                                        UserName = "Systeem"
                                                    }
                                                };
                                                whatsAppApiHelper.SendReplyMessage(replyMessageRequest);
                                            }

                                            // The contact is removed from the cache whether or not
                                            // a chat end message was sent.
                                            whatsAppApiHelper.DeleteFromCachedMessages(socialMediaMessage);
                                        }
                                    }
                                    else
                                    {
                                        // A contact id that matches no stored contact is answered
                                        // with a null DTO.
                                        await SendHandlingMessageResponse(null, message);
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
                await SendHandlingMessageResponse(null, message);
            }
        }

        private async Task SendHandlingMessageResponse(SocialMediaContactDto socialMediaContactDto, Message message)
        {
            var messageHandlingResponse = new MessageHandlingResponse();
            messageHandlingResponse.Handler = GetType().FullName;
            messageHandlingResponse.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            messageHandlingResponse.SocialMediaMessageDto = socialMediaContactDto;
            messageHandlingResponse.SessionId = message.SessionId;
            messageHandlingResponse.UniqueId = message.UniqueId;
            var response = messageHandlingResponse.InstantiateFrom<Message, MessageHandlingResponse>(message);
            await AldevikBus.Send(Bus, message.ReturnAddress, response);
        }
    }
}
