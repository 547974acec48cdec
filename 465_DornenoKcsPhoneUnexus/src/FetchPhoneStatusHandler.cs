/*
 * Answers a phone-status request by looking up the statuses it lists and sending the result back
 * to the requester's return address. The reply reuses the incoming message's correlation id and
 * unique id. Nothing is sent when status monitoring is disabled or the request carries no status
 * list.
 */
namespace Dorneno.Kcs.Phone.Unexus
{
    using System;
    using System.Threading.Tasks;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Phone.Global;
    using Dorneno.Kcs.Phone.Messages;
    using log4net;
	using Rebus.Pipeline;
	using Rebus.Handlers;
    using Rebus.Bus;
    using Rebus.Messages;

    /// <summary>
    /// Handler class for FetchPhoneStatus.
    /// </summary>
    public class FetchPhoneStatusHandler : IHandleMessages<FetchPhoneStatusRequest>
    {
        /// <summary>
        /// Gets the bus.
        /// </summary>
        public IBus Bus => _bus;

        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="FetchPhoneStatusHandler"/> class.
        /// </summary>
        public FetchPhoneStatusHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchPhoneStatusHandler));
        }

        /// <summary>
        /// Handles the inbound message.
        /// </summary>
        /// <param name="message">The incoming message.</param>
        /// <returns>The handled result task.</returns>
        public async Task Handle(FetchPhoneStatusRequest message)
        {
            try
            {
                // This early exit sends no reply, so a requester waiting for the response gets
                // nothing back in either case.
                if (!HandlerSettings.EnablePhoneStatusMonitoring || message.StatusList == null)
                {
                    return;
                }

                // The Headers indexer throws if the incoming message has no correlation-id header;
                // the catch below then logs it, and no reply is sent.
                var responseMessage = new FetchPhoneStatusResponse
                {
                    MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                    UniqueId = message.UniqueId,
                    StatusList = PhoneHelper.GetPhoneStatus(message.StatusList),
                };
                FetchPhoneStatusResponse response = responseMessage.InstantiateFrom<FetchPhoneStatusRequest, FetchPhoneStatusResponse>(message);
                await AldevikBus.Send(Bus, message.ReturnAddress, response);
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown, so the bus treats the message as
                // handled and does not retry it.
                this._logger.Error(ex);
            }
        }
    }
}
