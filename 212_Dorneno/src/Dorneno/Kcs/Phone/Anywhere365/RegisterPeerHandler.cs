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
    /// RegisterPeerHandler
    /// </summary>
    public class RegisterPeerHandler : IHandleMessages<RegisterPeerRequest>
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
        /// Creates instance of RegisterPeerHandler
        /// </summary>
        /// <param name="bus">IBus</param>
        public RegisterPeerHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(RegisterPeerHandler));
        }

        #region Implementation of IHandleMessages<in RegisterPeerRequest>

        /// <summary>
        /// Handle the register peer request
        /// </summary>
        /// <param name="message">RegisterPeerRequest</param>
        /// <returns>Task</returns>
        public async Task Handle(RegisterPeerRequest message)
        {
            // Errors are logged and rethrown, so the bus can retry the message if registration
            // or sending fails.
            try
            {
                // The response's MessageId carries the request's correlation id so the requester
                // can match the reply; RegisterPeer runs while the response is built, before
                // anything is sent.
                RegisterPeerResponse response = new RegisterPeerResponse()
                {
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = message.UniqueId,
                    Success = CallManager.RegisterPeer(message.Extension, message.SessionId, message.LogOnName)
                }.InstantiateFrom(message);

                await AldevikBus.Send(Bus, message.ReturnAddress, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }
        #endregion Implementation of IHandleMessages<in RegisterPeerRequest>
    }
}
