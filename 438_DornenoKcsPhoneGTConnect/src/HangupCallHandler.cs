using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.GTConnect
{
    // Handle the HangUp request message
    public class HangupCallHandler : IHandleMessages<HangupCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public HangupCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HangupCallHandler));
        }

        /// <summary>
        /// Builds the reply before the hang-up is sent, so the reply is prepared from the request
        /// alone. Any exception is logged and, unless the correlation header is missing, answered
        /// with a reply with Success false.
        /// </summary>
        public async Task Handle(HangupCallRequest message)
        {
            try
            {
                var responseMessage = new HangupCallResponse();
                // Copies the Rebus correlation id of the incoming message, so the caller can match
                // this reply to its request.
                responseMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.UniqueId = message.UniqueId;
                responseMessage.Success = true;
                responseMessage.CallDto = message.CallDto;

                var actionMessage = responseMessage.InstantiateFrom(message);

                // Perform any action specific for this request message
                CallManager.GTConnector.TerminateCall(message.SessionId);

                // This runs only after TerminateCall has returned without throwing, so Success is
                // never reported for a call that threw.
                await Bus.Advanced.Routing.Send(message.ReturnAddress, actionMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                var failureMessage = new HangupCallResponse { MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, Success = false, CallDto = message.CallDto };
                await Bus.Advanced.Routing.Send(message.ReturnAddress, failureMessage.InstantiateFrom(message));
            }
        }
    }
}
