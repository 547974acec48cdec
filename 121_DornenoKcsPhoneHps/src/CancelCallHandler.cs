/*
 * Handles a cancel-call request: it builds a reply tied to the request's correlation id, asks
 * EventSenderToHps to post a cancel for the session's monitored extension, then sends the reply to
 * the request's return address. Any exception is logged and rethrown, so no reply goes out in that
 * case.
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

namespace Dorneno.Kcs.Phone.Hps
{
    public class CancelCallHandler : IHandleMessages<CancelCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus
        {
            get { return _bus; }
        }

        public CancelCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CancelCallHandler));
        }

        public async Task Handle(CancelCallRequest message)
        {
            try
            {
                CancelCallResponse response = new CancelCallResponse().InstantiateFrom(message);
                // rbs2-corr-id is the Rebus correlation-id header of the incoming message; the
                // header dictionary's indexer throws if it is absent.
                response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                response.UniqueId = message.UniqueId;

                EventSenderToHps sender = new EventSenderToHps();
                // The boolean from SendCancelCall is not looked at, so the reply is sent whether
                // or not the cancel reached the integration server.
                sender.SendCancelCall(message.SessionId);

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
