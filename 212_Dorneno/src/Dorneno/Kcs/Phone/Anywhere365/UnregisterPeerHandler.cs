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
    /// UnregisterPeerHandler
    /// </summary>
    public class UnregisterPeerHandler : IHandleMessages<UnregisterPeerRequest>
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
        /// Creates instance of UnregisterPeerHandler
        /// </summary>
        /// <param name="bus">IBus</param>
        public UnregisterPeerHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UnregisterPeerHandler));
        }

        #region Implementation of IHandleMessages<in UnregisterPeerRequest>

        /// <summary>
        /// Handle the unregister peer request
        /// </summary>
        /// <param name="message">UnregisterPeerRequest</param>
        /// <returns>Task</returns>
        public async Task Handle(UnregisterPeerRequest message)
        {
            // Errors are logged and rethrown, so the bus can retry the message if unregistering
            // or sending fails.
            try
            {                
                // The response's MessageId carries the request's correlation id so the requester
                // can match the reply; UnregisterPeer runs before the send.
                UnregisterPeerResponse response = new UnregisterPeerResponse()
                {
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                    UniqueId = message.UniqueId,
                    Success = CallManager.UnregisterPeer(message.Extension, message.SessionId)
                }.InstantiateFrom(message);

                await AldevikBus.Send(Bus, message.ReturnAddress, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }
        #endregion Implementation of IHandleMessages<in UnregisterPeerRequest>
    }
}
