/*
 * Answers a FetchSocialMediaMessageCountRequest by asking each configured WhatsApp account for the
 * requesting user's message count, each through its own WhatsAppApiHelper. It sends one response
 * per account to the request's ReturnAddress. With several accounts the requester receives several
 * responses, and with an empty account list it receives none. On any exception it logs and sends
 * one more response whose count DTO has only Type set to WhatsApp.
 */
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.SocialMedia.Messages;
using System.Threading.Tasks;
using System;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Dorneno.Kcs.SocialMedia.Dtos;
using Rebus.Pipeline;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    public class FetchWhatsAppMessageCountHandler : IHandleMessages<FetchSocialMediaMessageCountRequest>
    {
        /// <summary>
        /// Rebus bus. Can be used to send notifications etc.
        /// </summary>
        private readonly IBus _bus;

        public IBus Bus { get { return _bus; } }

        private ILog _logger;

        public FetchWhatsAppMessageCountHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchWhatsAppMessageCountHandler));
        }

        public async Task Handle(FetchSocialMediaMessageCountRequest message)
        {
            try
            {
                // When no settings are loaded, HandlerSettings.WhatsAppSettings is null. This line
                // then throws, and the catch below sends the empty WhatsApp count.
                foreach (var whatsAppSetting in HandlerSettings.WhatsAppSettings.WhatsAppSettingList)
                {
                    using (var whatsAppHelper = new WhatsAppApiHelper(whatsAppSetting))
                    {
                        var messageCount = whatsAppHelper.FetchMessageCount(message.UserId);
                        await SendWhatsAppMessageCountResponse(message, messageCount);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Responses already sent for earlier accounts stand, so the requester gets those
                // plus this empty one.
                await SendWhatsAppMessageCountResponse(message, new SocialMediaMessageCountDto() { Type = SocialMediaType.WhatsApp });
            }
        }

        private async Task SendWhatsAppMessageCountResponse(FetchSocialMediaMessageCountRequest requestMessage, SocialMediaMessageCountDto messageCountDto)
        {
            var response = new FetchSocialMediaMessageCountResponse()
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                MessageCount = messageCountDto,
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId,
            }.InstantiateFrom<FetchSocialMediaMessageCountRequest, FetchSocialMediaMessageCountResponse>(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
        }
    }
}
