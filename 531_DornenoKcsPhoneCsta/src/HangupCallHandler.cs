/*
 * Handles a hangup request by terminating the session's call through CallManager.Dialer and
 * replying to the request's return address with a HangupCallResponse.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.Csta
{
    public class HangupCallHandler : Rebus.Handlers.IHandleMessages<HangupCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger = null;
       
        public HangupCallHandler(IBus bus)
        {            
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HangupCallHandler));
        }

        public async Task Handle(HangupCallRequest message)
        {            
            try
            {
                // The correlation header is read by its literal name; if reading it or building
                // the reply throws, the outer catch only logs and no reply is sent.
                var response = new HangupCallResponse { MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, Success = true, CallDto = message.CallDto };
                HangupCallResponse hangupResponse = response.InstantiateFrom<HangupCallRequest, HangupCallResponse>(message);
                // If termination throws, the error is logged and the reply reports the hangup as
                // unsuccessful.
                try
                {
                    CallManager.Dialer.TerminateCall(message.SessionId);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    hangupResponse.Success = false;
                }
                // The reply is sent after either outcome of the termination, carrying Success
                // false when it threw.
                await AldevikBus.Send(_bus, message.ReturnAddress, hangupResponse); 
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
