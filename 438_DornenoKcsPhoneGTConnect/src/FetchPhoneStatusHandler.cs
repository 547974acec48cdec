/*
 * Answers a FetchPhoneStatusRequest from the bus. When phone-status monitoring is enabled and the
 * request has a status list, it passes the list to PhoneHelper.GetPhoneStatus. It wraps the result
 * with the Rebus correlation id and the request's UniqueId, and sends it to the request's
 * ReturnAddress.
 */
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;
using Message = Dorneno.Kcs.Core.Messages.Message;
using MessageExtension = Dorneno.Kcs.Core.Messages.MessageExtension;

namespace Dorneno.Kcs.Phone.GTConnect
{
    public class FetchPhoneStatusHandler : IHandleMessages<FetchPhoneStatusRequest>
    {
        private readonly IBus _bus;

        public IBus Bus => _bus;
        private ILog _logger;

        public FetchPhoneStatusHandler(IBus bus)
        {
            this._bus = bus;

            _logger = log4net.LogManager.GetLogger(typeof(FetchPhoneStatusHandler));
        }

        public async Task Handle(FetchPhoneStatusRequest message)
        {
            try
            {
                // If ENABLEPHONESTATUS is false or unparsable, or StatusList is null, no response
                // is sent at all.
                if ((HandlerSettings.EnablePhoneStatusMonitoring) && (message.StatusList != null))
                {
                    FetchPhoneStatusResponse fetchphonestatusresponse = new FetchPhoneStatusResponse
                    {
                        MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                        UniqueId = message.UniqueId,
                        StatusList = PhoneHelper.GetPhoneStatus(message.StatusList)
                    };
                    var phonestatusresponse = MessageExtension.InstantiateFrom(fetchphonestatusresponse, message);
                    await AldevikBus.Send(Bus, message.ReturnAddress, phonestatusresponse);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so Rebus treats the message as handled and
                // does not retry it.
                _logger.Error(ex);
            }
        }
    }
}
