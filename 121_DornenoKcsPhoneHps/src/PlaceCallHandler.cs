/*
 * Handles a place-call request: SendDialCall posts a dial to the target for the session's
 * extension, resumes any held call first and records a new outbound call in CallManager, then the
 * reply goes to the return address.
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
    public class PlaceCallHandler : IHandleMessages<PlaceCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus
        {
            get { return _bus; }
        }

        public PlaceCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PlaceCallHandler));
        }

        public async Task Handle(PlaceCallRequest message)
        {
            try
            {
                PlaceCallResponse response = new PlaceCallResponse().InstantiateFrom(message);
                response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                response.UniqueId = message.UniqueId;

                EventSenderToHps sender = new EventSenderToHps();
                // The dial result is not passed on, so the reply is sent even after a failed post;
                // an exception is logged and swallowed, so then no reply is sent and, with nothing
                // rethrown, the bus does not retry.
                sender.SendDialCall(message.SessionId, message.Target);

                await AldevikBus.Send(Bus, message.ReturnAddress, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
