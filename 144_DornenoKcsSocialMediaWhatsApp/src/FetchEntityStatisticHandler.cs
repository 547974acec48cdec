/*
 * Adds up the created and opened WhatsApp counts across every configured WhatsApp setting and
 * sends the totals to the social media hub queue. Each setting gets its own WhatsAppApiHelper,
 * which is disposed once its counts are read. If one setting fails, the error is logged and the
 * totals gathered so far are still sent, so the response can be partial. The response goes to the
 * fixed hub queue, not to the request's return address.
 */
using log4net;
using System;
using Rebus.Bus;
using Rebus.Handlers;
using System.Threading.Tasks;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SocialMedia.Messages;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    [Schema(Core.Global.ClassType.InformationSystem)]
    public class FetchEntityStatisticHandler : IHandleMessages<FetchEntityStatisticRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus
        { get { return _bus; } }
        public FetchEntityStatisticHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchEntityStatisticHandler));
        }

        public async Task Handle(FetchEntityStatisticRequest request)
        {
            // Stays null in the response only if creating the DTO fails. In every other case the
            // response carries whatever was summed.
            EntityStatisticDto whatsappStatisticDto = null;
            try
            {
                whatsappStatisticDto = new EntityStatisticDto();
                int Created;
                int Opened;

                foreach (var item in HandlerSettings.WhatsAppSettings.WhatsAppSettingList)
                {
                    using (WhatsAppApiHelper whatsAppApiHelper = new WhatsAppApiHelper(item))
                    {
                        // The counts come back through out parameters and are added to the running
                        // totals. For example, settings that report 3 and 5 created give Created
                        // 8.
                        whatsAppApiHelper.FetchWhatsAppCount(out Created, out Opened);

                        whatsappStatisticDto.Created = whatsappStatisticDto.Created + Created;
                        whatsappStatisticDto.Opened = whatsappStatisticDto.Opened + Opened;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            // Sits outside the try, so a response is sent even after a failure.
            await SendStatisticResponseMessage(request, whatsappStatisticDto);
        }
        private async Task SendStatisticResponseMessage(FetchEntityStatisticRequest message, EntityStatisticDto whatsappStatisticDto)
        {
            FetchWhatsAppStatisticResponse response = new FetchWhatsAppStatisticResponse()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
                WhatsAppStatisticDto = whatsappStatisticDto
            };

            _logger.Debug("Sending response...");
            // Sent to the fixed SOCIALMEDIA hub queue whatever address the request came from.
            await AldevikBus.Send(Bus, Core.Global.HubQueueName.SOCIALMEDIA, response);
        }
    }
}
