/*
 * Answers the incoming call for the request's session through CallManager.Dialer and replies to
 * the return address with a PickupCallResponse.
 */
using Rebus.Bus;
using System;
using System.Threading.Tasks;
using log4net;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Phone.Csta
{
    public class PickupCallHandler : Rebus.Handlers.IHandleMessages<PickupCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger = null;
        public IBus Bus { get { return _bus; } }
        public PickupCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PickupCallHandler));
        }

        public async Task Handle(PickupCallRequest message)
        {            
            try
            {
                // Unlike the hold and hangup replies, no Success value is set here; a reply is
                // sent only after the answer returned.
                var response = new PickupCallResponse {MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId, CallDto = message.CallDto};
                PickupCallResponse pickupResponse = response.InstantiateFrom<PickupCallRequest, PickupCallResponse>(message);
                CallManager.Dialer.AnswerIncomingCall(message.SessionId);

                await AldevikBus.Send(Bus, message.ReturnAddress, pickupResponse); 
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Rethrowing hands the failure back to Rebus, so no reply is sent and the
                // message's failure handling is left to the bus.
                throw;
            }
        }
    }
}
