/*
 * Answers an incoming call when a PickupCallRequest arrives, then sends a PickupCallResponse to
 * the request's ReturnAddress carrying the correlation id, UniqueId and CallDto.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.GTConnect
{
    // Handle the PickupCallRequest request message
    public class PickupCallHandler : IHandleMessages<PickupCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public PickupCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PickupCallHandler));
        }

        public async Task Handle(PickupCallRequest message)
        {
            try
            {
                var responseMessage = new PickupCallResponse();
                responseMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.UniqueId = message.UniqueId;
                responseMessage.CallDto = message.CallDto;

                // The reply is built from the request before answering, so nothing from the answer
                // itself goes into it.
                var actionMessage = responseMessage.InstantiateFrom(message);

                // Perform any action specific for this request message
                CallManager.GTConnector.AnswerIncomingCall(message.SessionId);

                await Bus.Advanced.Routing.Send(message.ReturnAddress, actionMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Unlike the placing and transfer handlers, this rethrows after logging, so no
                // reply is sent and the bus sees the handler fail.
                throw;
            }
        }
    }
}
