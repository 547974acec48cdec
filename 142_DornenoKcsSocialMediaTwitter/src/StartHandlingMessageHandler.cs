using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Message = Dorneno.Kcs.Core.Messages.Message;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    /// <summary>
    /// Handle the StartHandlingMessageRequest
    /// </summary>
    [Schema(ClassType.Handler)]
    public class StartHandlingMessageHandler : IHandleMessages<StartHandlingMessageRequest>
    {
        /// <summary>
        /// The <see cref="IBus"/> object is an abstraction for a bus instance that provides simple, convenient 
        /// ways to send and publish messages.
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Initializes a new instance of the <see cref="StartHandlingMessageHandler"/> class.
        /// </summary>
        /// <param name="bus">The object that implements the <see cref="IBus"/> interface.</param>
        public StartHandlingMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StartHandlingMessageHandler));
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
        /// This method is the handler of the message that request 
        /// to start handling a message.
        /// </summary>
        public async Task Handle(StartHandlingMessageRequest message)
        {
            try
            {
                // SocialMediaMessageDto is checked for null before its Type is read, so a
                // request without a dto falls through without a response.
                if (message != null && message.SocialMediaMessageDto != null && message.SocialMediaMessageDto.Type == SocialMediaType.Twitter)
                {
                    if (message.SocialMediaMessageDto != null)
                    {
                        var twitterEntity = SocialMediaContact.FromDto(message.SocialMediaMessageDto);
                        if (twitterEntity != null)
                        {
                            // The history list is cleared before saving, so history items from the
                            // dto are not saved with the contact.
                            twitterEntity.SocialMediaContactHistoryList = null;
                            using (PersistenceManager persistenceManager = new PersistenceManager())
                            {
                                using (var cdrPersistanceManager = persistenceManager.CdrPersistenceManager())
                                {
                                    cdrPersistanceManager.Save(twitterEntity);
                                    SocialMediaContactDto socialMediaContactDto = SocialMediaContact.ToDto(twitterEntity);
                                    await SendHandlingMessageResponse(socialMediaContactDto, message);
                                    // Returning here leaves the success path with exactly one
                                    // response. Requests that fall through, such as another type
                                    // or a null entity, get no response.
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger?.Error(ex);
                // On a failure, the response carries a null dto. If the message itself is null,
                // this call throws from the catch.
                await SendHandlingMessageResponse(null, message);
            }
        }

        /// <summary>
        /// Sends the handling message response.
        /// </summary>
        /// <param name="socialMediaContactDto">The social media contact DTO.</param>
        /// <param name="message">The message.</param>
        private async Task SendHandlingMessageResponse(SocialMediaContactDto socialMediaContactDto, Message message)
        {
            MessageHandlingResponse messageHandlingResponse = new MessageHandlingResponse()
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                SocialMediaMessageDto = socialMediaContactDto,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);
            await AldevikBus.Send(Bus, message.ReturnAddress, messageHandlingResponse);
        }
    }
}
