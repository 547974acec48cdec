/*
 * Resumes the held call for the request's session and replies to its return address with an
 * UnholdCallResponse whose Success tells whether the resume threw.
 */
using System;
using System.Threading.Tasks;
using Rebus.Bus;
using log4net;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using Rebus.Pipeline;
namespace Dorneno.Kcs.Phone.Csta
{
    public class UnholdCallHandler : Rebus.Handlers.IHandleMessages<UnholdCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger = null;
        public IBus Bus { get { return _bus; } }
        public UnholdCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UnholdCallHandler));
        }

        public async Task Handle(UnholdCallRequest message)
        {
            try
            {
                // Success starts true, and UniqueId and CallDto are carried over from the request
                // before InstantiateFrom builds the reply that is sent.
                var response = new UnholdCallResponse {MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId, Success = true, CallDto = message.CallDto };
                UnholdCallResponse holdResponse = response.InstantiateFrom<UnholdCallRequest, UnholdCallResponse>(message);
                // A success reply is sent only if the resume does not throw.
                CallManager.Dialer.ResumeCall(message.SessionId, false);

                await AldevikBus.Send(Bus, message.ReturnAddress, holdResponse); 
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The failure reply is built anew because the exception may be raised before
                // holdResponse exists, for example while reading the correlation header.
                var failure = new UnholdCallResponse {MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId, Success = false, CallDto = message.CallDto };
                UnholdCallResponse failResponse = failure.InstantiateFrom<UnholdCallRequest, UnholdCallResponse>(message);
                await AldevikBus.Send(Bus, message.ReturnAddress, failResponse);
            }
        }
    }
}
