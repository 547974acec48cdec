/*
 * Handles a HoldCallRequest by putting the session's call on hold through
 * CallManager.Dialer.HoldCall, then replying to the request's return address with a
 * HoldCallResponse built from the request. Unlike the hangup handler, it always reads the ambient
 * Rebus message context. Exceptions are logged and answered with a failure response rather than
 * rethrown.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Phone.Cisco
{
    public class HoldCallHandler : IHandleMessages<HoldCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public HoldCallHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(HoldCallHandler));
        }

        public async Task Handle(HoldCallRequest message)
        {
            try {
                var response = new HoldCallResponse() { MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"].ToString(), UniqueId = message.UniqueId, Success = true, CallDto = message.CallDto };
                // The response is replaced by what InstantiateFrom returns, and the catch passes
                // its failure response through the same call.
                response = response.InstantiateFrom<HoldCallRequest, HoldCallResponse>(message);

              

                // If HoldCall throws, this response is not sent; the catch sends one with Success
                // false.
                CallManager.Dialer.HoldCall(message.SessionId);

                await AldevikBus.Send(_bus, message.ReturnAddress, response);
            } catch (Exception exc) {
                _logger.Error(exc);
                var failure = new HoldCallResponse() { MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"].ToString(), UniqueId = message.UniqueId, Success = false, CallDto = message.CallDto };
                await AldevikBus.Send(_bus, message.ReturnAddress, failure.InstantiateFrom<HoldCallRequest, HoldCallResponse>(message));
        }
    }
}
}
