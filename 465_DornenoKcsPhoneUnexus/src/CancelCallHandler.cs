namespace Dorneno.Kcs.Phone.Unexus
{
    using System;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Phone.Messages;
    using log4net;
	using Rebus.Pipeline;
	using Rebus.Handlers;
    using System.Threading.Tasks;
    using Rebus.Bus;
    using Rebus.Messages;

    /// <summary>
    /// Handler class for CancelCall.
    /// </summary>
    public class CancelCallHandler : IHandleMessages<CancelCallRequest>
    {
        /// <summary>
        /// Gets the bus.
        /// </summary>
        public IBus Bus => _bus;

        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="CancelCallHandler"/> class.
        /// </summary>
        public CancelCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CancelCallHandler));
        }

        /// <summary>
        /// Handles the inbound message.
        /// </summary>
        /// <param name="message">The incoming message.</param>
        /// <returns>The handled result task.</returns>
        public async Task Handle(CancelCallRequest message)
        {
            try
            {
                // The response carries the correlation id from the current message context so the
                // requester can pair it with its cancel request.
                var responseMessage = new CancelCallResponse
                {
                    MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                    UniqueId = message.UniqueId,
                };

                CancelCallResponse response = responseMessage.InstantiateFrom<CancelCallRequest, CancelCallResponse>(message);
				
                // The dial attempt is cancelled before the response is sent. If Cancel throws, no
                // response goes out.
                CallManager.UxDialer.Cancel(message.SessionId);
                await AldevikBus.Send(Bus, message.ReturnAddress, response);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and rethrown, so a failed cancel is retried by the bus.
                this._logger.Error(ex);
                throw;
            }
        }
    }
}
