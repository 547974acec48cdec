using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Phone.Mitel
{
    using System;
    using System.Threading.Tasks;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Phone.Messages;

    /// <summary>
    /// Cancels a dialled call for a CancelCallRequest and answers the sender with a
    /// CancelCallResponse.
    /// </summary>
    public class CancelCallHandler : IHandleMessages<CancelCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// The service Bus.
        /// </summary>
        public Rebus.Bus.IBus Bus
        {
            get { return this._bus; }
        }

        public CancelCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CancelCallHandler));
        }

        public async Task Handle(CancelCallRequest message)
        {
            _logger.Debug(">>CancelCallRequest");
            try
            {
                CancelCallResponse cancelCallResponseToPublish = new CancelCallResponse();
                // The reply carries the incoming message's correlation id, so the sender can match
                // the response to its request.
                cancelCallResponseToPublish.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId].ToString();
                cancelCallResponseToPublish.UniqueId = message.UniqueId;

                // The response is built from the request, then given the MessageId and UniqueId
                // set just above.
                var cancelCallResponse = cancelCallResponseToPublish.InstantiateFrom<CancelCallRequest, CancelCallResponse>(message);
                cancelCallResponse.MessageId = cancelCallResponseToPublish.MessageId;
                cancelCallResponse.UniqueId = cancelCallResponseToPublish.UniqueId;

                // Use the dialer to cancel the call
                CallManager.Dialer.CancelCall(message.SessionId, false);

                // The reply goes to the request's own return address rather than a configured
                // endpoint.
                await AldevikBus.Send(Bus, message.ReturnAddress, cancelCallResponse);
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown, so a failed cancel is retried by the bus.
                _logger.Error(ex);
                throw;
            }
            _logger.Debug("<<CancelCallRequest");
        }
    }
}
