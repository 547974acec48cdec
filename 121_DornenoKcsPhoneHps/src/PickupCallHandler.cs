/*
 * Handles a pickup request by posting an offhook action for the session's monitored extension and
 * replying with the request's CallDto under the same correlation id. Errors are logged and
 * rethrown, so a failing message produces no reply and is left to the bus's failure handling.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Handlers;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Phone.Global;

namespace Dorneno.Kcs.Phone.Hps
{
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
            try{
            PickupCallResponse response = new PickupCallResponse().InstantiateFrom(message);
            response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            response.UniqueId = message.UniqueId;
            response.CallDto = message.CallDto;

            EventSenderToHps sender = new EventSenderToHps();
            // The result of SendPickupCall is dropped and no success value is set on the reply, so
            // it goes out whether or not the post worked.
            sender.SendPickupCall(message.SessionId);

            await AldevikBus.Send(Bus, message.ReturnAddress, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }
    }
}
