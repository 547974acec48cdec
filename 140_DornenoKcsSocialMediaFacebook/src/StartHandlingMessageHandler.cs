/*
 * Records the start of handling for a Facebook conversation by saving the contact sent in the
 * request and returning it to the caller. Handle converts the request's DTO to a contact entity,
 * drops the entity's history list, saves it, converts the saved entity back and sends it in a
 * MessageHandlingResponse. Requests that are null, lack a DTO or are not Facebook get no response,
 * and any exception is logged and answered with a null DTO.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using System;
using System.Threading.Tasks;
using Rebus.Bus;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    [Schema(ClassType.Handler)]
    public class StartHandlingMessageHandler :
        Rebus.Handlers.IHandleMessages<StartHandlingMessageRequest>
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
        public StartHandlingMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StartHandlingMessageHandler));
        }

        public async System.Threading.Tasks.Task Handle(StartHandlingMessageRequest message)
        {
            try
            {
                if (message != null)
                {
                    if (message.SocialMediaMessageDto != null)
                    {
                        if (message.SocialMediaMessageDto.Type == SocialMediaType.Facebook)
                        {
                            SocialMediaContact socialMediaContact = SocialMediaContact.FromDto(message.SocialMediaMessageDto);
                            // FromDto can yield null, in which case nothing is saved or sent.
                            if(socialMediaContact!=null)
                            {
                                // The history entries carried by the DTO are removed from the
                                // entity before saving, so only the contact is written here.
                                socialMediaContact.SocialMediaContactHistoryList = null;
                                using (var persistenceManager = new Core.Repository.PersistenceManager())
                                {
                                    using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                                    {
                                        cdrPersistenceManager.Save<SocialMediaContact>(socialMediaContact);
                                        // Converted after Save, so the response reflects the
                                        // entity as it stands after saving.
                                        SocialMediaContactDto socialMediaContactDto = SocialMediaContact.ToDto(socialMediaContact);
                                        await this.SendHandlingMessageResponse(socialMediaContactDto, message);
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
                // The failure response carries a null DTO.
                await this.SendHandlingMessageResponse(null, message);
            }
        }


        /// <summary>
        /// Uses the current Rebus correlation id header, so it must run inside message handling;
        /// unlike ReplyMessageHandler, it always sends to the return address.
        /// </summary>
        private async Task SendHandlingMessageResponse(SocialMediaContactDto socialMediaContactDto, Message message)
        {
            var messageHandlingResponse = new MessageHandlingResponse
            {
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                SocialMediaMessageDto=socialMediaContactDto,
                SessionId=message.SessionId,
                UniqueId=message.UniqueId

            }.InstantiateFrom(message);
            await AldevikBus.Send(Bus, message.ReturnAddress, messageHandlingResponse);
        }
    }
}
