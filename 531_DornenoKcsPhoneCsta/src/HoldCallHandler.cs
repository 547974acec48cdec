using System;
using System.Threading.Tasks;
using Rebus.Bus;
using log4net;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;
namespace Dorneno.Kcs.Phone.Csta
{
    /// <summary>
    /// Puts the session's call on hold and replies with Success always true, since the reply is
    /// built before the dialer call.
    /// </summary>
    public class HoldCallHandler : Rebus.Handlers.IHandleMessages<HoldCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger = null;
        public HoldCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HoldCallHandler));
        }

        public async Task Handle(HoldCallRequest message)
        {
            
            try
            {
                var response = new HoldCallResponse {MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId, Success = true, CallDto = message.CallDto };
                HoldCallResponse holdResponse = response.InstantiateFrom<HoldCallRequest, HoldCallResponse>(message);
                // If the hold throws, the prepared reply is never sent and the error is only
                // logged.
                CallManager.Dialer.HoldCall(message.SessionId);
                await AldevikBus.Send(_bus, message.ReturnAddress, holdResponse);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
