/*
 * Answers a create-social-media request for WhatsApp or for all types with a Success or Failed
 * result, without contacting WhatsApp. The result is Failed only when the DTO is missing or its
 * message is empty. Requests for any other type get no reply at all. Any exception is logged and
 * reported to the return address as a business exception message.
 */
using System;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    public class CreateSocialMediaHandler : IHandleMessages<CreateSocialMediaMessageRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus
        { get { return _bus; } }
        public CreateSocialMediaHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateSocialMediaHandler));
        }

        public async Task Handle(CreateSocialMediaMessageRequest requestMessage)
        {
            try
            {
                // A request for any other social media type falls through and gets no response
                // from this handler.
                if ((requestMessage.SocialMediaType == SocialMediaType.WhatsApp) || (requestMessage.SocialMediaType == SocialMediaType.All))
                {
                    var result = ActionResult.Success;
                    
                    // Example: a DTO whose Message is an empty string gives Failed, and the
                    // response is still sent.
                    if (requestMessage.SocialMediaMessageDto == null || string.IsNullOrEmpty(requestMessage.SocialMediaMessageDto.Message))
                        result = ActionResult.Failed;
                    
                    await SendCreateSocialMediaPostResponse(requestMessage, result);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = Dorneno.Kcs.Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(requestMessage, e);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, businessExceptionMessage);
                }
            }
        }
        private async Task SendCreateSocialMediaPostResponse(CreateSocialMediaMessageRequest requestMessage, ActionResult result)
        {
            CreateSocialMediaMessageResponse response = new CreateSocialMediaMessageResponse()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SocialMediaMessageDto = requestMessage.SocialMediaMessageDto,
                Result = result,
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId
            };
            var replyMessage = response.InstantiateFrom(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, replyMessage);
        }
    }
}
