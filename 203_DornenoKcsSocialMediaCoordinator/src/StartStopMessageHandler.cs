using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Coordinator
{
    /// <summary>
    /// This class defines the action that should be taken when a notification about starting and stopping messages is received.
    /// </summary>
    public class StartStopMessageHandler : IHandleMessages<StartHandlingMessageRequest>, IHandleMessages<StopHandlingMessageRequest>
    {
        /// <summary>
        /// Bus
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Bus
        /// </summary>
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Logger
        /// </summary>
        private ILog _logger;
        /// <summary>
        /// Constructor
        /// </summary>
        public StartStopMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StartStopMessageHandler));
        }

        /// <summary>
        /// Handles the start handling message requests.
        /// </summary>
        /// <param name="message">The start handling message request.</param>
        public async Task Handle(StartHandlingMessageRequest message)
        {
            // The rbs2-corr-id header must hold a GUID, or the constructor throws. Normalising it
            // to GUID text gives the published message the same UniqueId format the other handlers
            // use.
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            // The original sender's return address is copied into the message so that subscribers
            // of the publish can still reply to the requester.
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }

        /// <summary>
        /// Handles the stop handling message requests.
        /// </summary>
        /// <param name="message">The stop handling message request.</param>
        public async Task Handle(StopHandlingMessageRequest message)
        {
            // Same as the start request: the correlation id becomes UniqueId, and the return
            // address is kept for subscribers.
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }
    }
}
