/*
 * Handles HoldCallRequest messages from the bus and answers each at its ReturnAddress with a
 * HoldCallResponse tagged with the incoming message's correlation id.
 */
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
    /// Puts the session's call on hold and replies with Success true, or false when the hold
    /// throws.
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
                // The response starts as Success true, with the request's UniqueId and CallDto
                // carried over; the object InstantiateFrom returns is the one that is sent.
                var response = new HoldCallResponse {MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId, Success = true, CallDto = message.CallDto };
                HoldCallResponse holdResponse = response.InstantiateFrom<HoldCallRequest, HoldCallResponse>(message);
                // A success reply is sent only if the hold does not throw.
                CallManager.Dialer.HoldCall(message.SessionId);
                await AldevikBus.Send(_bus, message.ReturnAddress, holdResponse);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The failure reply is built anew because the exception may be raised before
                // holdResponse exists, for example while reading the correlation header.
                var failure = new HoldCallResponse {MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId, Success = false, CallDto = message.CallDto };
                HoldCallResponse failResponse = failure.InstantiateFrom<HoldCallRequest, HoldCallResponse>(message);
                await AldevikBus.Send(_bus, message.ReturnAddress, failResponse);
            }
        }
    }
}
