using Dorneno.Kcs.Availability.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;

namespace Dorneno.Prinolor.Availability.Coordinator
{
    /// <summary>
    /// This handles the incoming SearchEmployeePresenceRequest
    /// </summary>
    public class SearchEmployeePresenceHandler : IHandleMessages<SearchEmployeePresenceRequest>
    {
        private readonly IBus _bus;
        /// <summary>
        /// Logger
        /// </summary>
        private log4net.ILog _logger;

        /// <summary>
        /// Rebus Main Bus
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SearchEmployeePresenceHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchEmployeePresenceHandler));
        }

        /// <summary>
        /// Handles the incoming SearchEmployeePresenceRequest
        /// </summary>
        /// <param name="message">SearchEmployeePresenceRequest</param>
        /// <returns> Task</returns>
        public async Task Handle(SearchEmployeePresenceRequest message)
        {
            // The incoming correlation id header is parsed as a Guid, so a missing or non-Guid
            // header throws and the message goes to Rebus retry handling.
            message.UniqueId = new Guid((string)MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            // The caller's return address is copied into the message so subscribers of the
            // republished event know where to reply.
            message.ReturnAddress = (string)MessageContext.Current.Headers["rbs2-return-address"];
            // The request is republished as an event to every subscriber of its topic, not sent to
            // a single queue.
            await Bus.Publish(message);
        }
    }
}
