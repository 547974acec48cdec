/*
 * Handles a pickup-call request from the bus. It builds a reply that carries the request's
 * correlation id, tells CallManager the call is established, then sends the reply to the request's
 * return address.
 */
using Dorneno.Kcs.Phone.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using log4net;

namespace Dorneno.Kcs.Phone.Basic
{
    public class PickupCallHandler : IHandleMessages<PickupCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get => _bus; }

        public PickupCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PickupCallHandler));
        }

        public async Task Handle(PickupCallRequest message)
        {
            try
            {
                // The reply is built first, so a missing correlation header throws before
                // ProcessCallEstablished runs.
                PickupCallResponse response = new PickupCallResponse()
                {
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                    UniqueId = message.UniqueId,
                    CallDto = message.CallDto
                }.InstantiateFrom(message);

                CallManager.ProcessCallEstablished(message);
                await Bus.Advanced.Routing.Send(message.ReturnAddress, response);

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Rethrown after logging so the bus sees the failure, and the caller gets no
                // reply.
                throw;
            }
        }
    }
}
