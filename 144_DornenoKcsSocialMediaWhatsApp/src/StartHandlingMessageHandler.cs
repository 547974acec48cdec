/*
 * Records the start of handling for an incoming WhatsApp message. If no contact with the same
 * message id is stored yet, it builds a SocialMediaContact from the request DTO, saves it without
 * its history list, and returns the saved contact as a DTO. If such a contact already exists, it
 * returns the request's DTO unchanged. Any failure is logged and answered with a null DTO, and
 * every response goes to the request's return address.
 */
using System;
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
    public class StartHandlingMessageHandler : IHandleMessages<StartHandlingMessageRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public StartHandlingMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StartHandlingMessageHandler));
        }

        public async Task Handle(StartHandlingMessageRequest message)
        {
            try
            {
                // Requests of any other type get no response at all.
                if (message != null && message.SocialMediaMessageDto?.Type == SocialMediaType.WhatsApp)
                {
                    if (message.SocialMediaMessageDto != null)
                    {
                        // The lookup uses MessageId, so a repeated request for the same message
                        // does not create a second contact. It gets back the DTO it sent instead.
                        if (!IsMessageExist(message.SocialMediaMessageDto.MessageId))
                        {
                            var contact = SocialMediaContact.FromDto(message.SocialMediaMessageDto);

                            // When FromDto gives null, nothing is saved and no response is sent.
                            if (contact != null)
                            {
                                // The history list is cleared before saving, so only the contact
                                // itself is stored and the returned DTO is built without that
                                // history.
                                contact.SocialMediaContactHistoryList = null;
                                using (var persistanceManager = new PersistenceManager())
                                {
                                    using (var cdrPersistenceManager = persistanceManager.CdrPersistenceManager())
                                    {
                                        cdrPersistenceManager.Save(contact);
                                        var messageDto = SocialMediaContact.ToDto(contact);
                                        await SendHandlingMessageResponse(messageDto, message);
                                    }
                                }
                            }
                        }
                        else
                        {
                            await SendHandlingMessageResponse(message.SocialMediaMessageDto, message);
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

        private bool IsMessageExist(string messageId)
        {
            var isExist = false;
            using (var persistanceManager = new PersistenceManager())
            {
                using (var cdrPersistenceManager = persistanceManager.CdrPersistenceManager())
                {
                    // SingleOrDefault gives null when no contact has this message id, and the
                    // method then reports that the message does not exist.
                    var socialMediaContact = cdrPersistenceManager.Session.QueryOver<SocialMediaContact>().Where(x => x.MessageId == messageId).SingleOrDefault();

                    if (socialMediaContact == null)
                    {
                        _logger.Debug("Duplicate message is not found");
                        isExist = false;
                    }
                    else
                    {
                        _logger.Debug("Duplicate message is found");
                        isExist = true;
                    }
                }
            }
            return isExist;
        }

        private async Task SendHandlingMessageResponse(SocialMediaContactDto socialMediaContactDto, Message message)
        {
            var messageHandlingResponse = new MessageHandlingResponse();
            messageHandlingResponse.Handler = GetType().FullName;
            // The response MessageId is the correlation id from the Rebus header of the message
            // being handled.
            messageHandlingResponse.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            messageHandlingResponse.SocialMediaMessageDto = socialMediaContactDto;
            messageHandlingResponse.SessionId = message.SessionId;
            messageHandlingResponse.UniqueId = message.UniqueId;
            var response = messageHandlingResponse.InstantiateFrom<Message, MessageHandlingResponse>(message);
            await AldevikBus.Send(Bus, message.ReturnAddress, response);
        }
    }
}
