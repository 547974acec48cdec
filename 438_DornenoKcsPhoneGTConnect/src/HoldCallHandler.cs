using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.GTConnect
{
    // Handle the HoldCall request message
    public class HoldCallHandler : IHandleMessages<HoldCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public HoldCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HoldCallHandler));
        }

        /// <summary>
        /// Same shape as the other call handlers: it replies with Success only when HoldCall
        /// returns, and if anything throws it logs and replies with Success false.
        /// </summary>
        public async Task Handle(HoldCallRequest message)
        {
            try
            {
                var responseMessage = new HoldCallResponse();
                // Copies the Rebus correlation id of the incoming message, so the caller can pair
                // the reply with its request.
                responseMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.UniqueId = message.UniqueId;
                responseMessage.Success = true;
                responseMessage.CallDto = message.CallDto;

                var actionMessage = responseMessage.InstantiateFrom(message);

                // Perform any action specific for this request message
                CallManager.GTConnector.HoldCall(message.SessionId);

                await Bus.Advanced.Routing.Send(message.ReturnAddress, actionMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                var failureMessage = new HoldCallResponse { MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, Success = false, CallDto = message.CallDto };
                await Bus.Advanced.Routing.Send(message.ReturnAddress, failureMessage.InstantiateFrom(message));
            }
        }
    }
}
