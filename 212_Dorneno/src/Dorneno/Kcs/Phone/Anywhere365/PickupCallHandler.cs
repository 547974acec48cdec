using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.Anywhere365
{
    /// <summary>
    /// PickupCallHandler
    /// </summary>
    public class PickupCallHandler : IHandleMessages<PickupCallRequest>
    {
        /// <summary>
        /// Bus
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Logger
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Gets _bus
        /// </summary>
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Creates instance of PickupCallHandler
        /// </summary>
        /// <param name="bus">IBus</param>
        public PickupCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PickupCallHandler));
        }

        #region Implementation of IHandleMessages<in PickupCallRequest>

        /// <summary>
        /// Handle the pickup call request
        /// </summary>
        /// <param name="message">PickupCallRequest</param>
        /// <returns>Task</returns>
        public async Task Handle(PickupCallRequest message)
        {
            // Every failure, including a missing correlation header, is logged and rethrown, so
            // Rebus does not treat the message as handled and retries it.
            try
            {
                //create response 
                var returnMessage = new PickupCallResponse()
                {
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                    UniqueId = message.UniqueId,
                    CallDto = message.CallDto
                };

                // The call is marked established before the response is sent, so a send failure
                // leaves the call established with no reply to the requester.
                PickupCallResponse response = returnMessage.InstantiateFrom(message);
                CallManager.ProcessCallEstablished(message);
                await AldevikBus.Send(Bus, message.ReturnAddress, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }
        #endregion Implementation of IHandleMessages<in PickupCallRequest>
    }
}
