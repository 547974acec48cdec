/*
 * Answers a FetchSocialMediaDetailRequest for WhatsApp by finding the account setting that owns
 * the partial DTO's Id. It fetches full details through a WhatsAppApiHelper for that account and
 * sends them to the request's ReturnAddress. A request of another type, or one whose message Id
 * matches no configured account, gets no reply. Any exception is logged and, when a bus is
 * present, answered with a business exception message.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    /// <summary>
    /// WhatsApp fetch detail handler.
    /// </summary>
    [Schema(ClassType.Processor)]
    public class FetchWhatsAppDetailHandler : IHandleMessages<FetchSocialMediaDetailRequest>
    {
        /// <summary>
        /// Rebus bus. Can be used to send notifications etc.
        /// </summary>
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }
        private ILog _logger;
        public FetchWhatsAppDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchWhatsAppDetailHandler));
        }

        /// <summary>
        /// Handler for fetch message detail.
        /// </summary>
        public async Task Handle(FetchSocialMediaDetailRequest message)
        {
            try
            {
                // Requests of any other type fall through without a response.
                if (message.Type == SocialMediaType.WhatsApp)
                {
                    var whatsAppDto = message.PartialDto as WhatsAppDto;

                    // The account is looked up by message.PartialDto.Id, so a null PartialDto
                    // throws here and ends in the catch below.
                    var whatsAppSetting = HandlerSettings.WhatsAppSettings.GetSettingByMessageId(message.PartialDto.Id);
                    if (whatsAppSetting != null)
                    {
                        // Like the other handlers, this helper is disposed here.
                        using (var whatsAppApiHelper = new WhatsAppApiHelper(whatsAppSetting))
                        {
                            whatsAppDto = whatsAppApiHelper.FetchDetail(whatsAppDto);
                            // The response is sent inside the using block, before the helper is
                            // disposed.
                            await SendFetchWhatsAppDetailResponse(whatsAppDto, message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    var socialMediaBusinessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, socialMediaBusinessExceptionMessage);
                }
            }
        }

        /// <summary>
        /// Send WhatsApp fetch detail response.
        /// </summary>
        private async Task SendFetchWhatsAppDetailResponse(BaseDto whatsAppDto, FetchSocialMediaDetailRequest requestMessage)
        {
            // MessageId is the CorrelationId header of the message currently being handled, and
            // DetailDto carries the fetched WhatsAppDto.
            var response = new FetchSocialMediaDetailResponse()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                DetailDto = whatsAppDto,
                SessionId = requestMessage.SessionId,
            }.InstantiateFrom<FetchSocialMediaDetailRequest, FetchSocialMediaDetailResponse>(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
        }
    }
}
