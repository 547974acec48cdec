/*
 * Republishes each SearchRelatedEmailToEntity message unchanged on the bus and does no searching
 * itself; with no catch, a publish error propagates to Rebus.
 */
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Email.Messages;

namespace Dorneno.Kcs.Email.Coordinator
{
    /// <summary>
    /// SearchRelatedEmailToEntityHandler Class
    /// </summary>
    public class SearchRelatedEmailToEntityHandler : IHandleMessages<SearchRelatedEmailToEntity>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }
        /// <summary>
        /// The logger is created per instance when the field is initialized, so the constructor
        /// only has to store the bus.
        /// </summary>
        private readonly ILog _logger = LogManager.GetLogger(typeof(SearchRelatedEmailToEntityHandler));

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bus"></param>
        public SearchRelatedEmailToEntityHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Handles Search Email Inside Dorneno Product
        /// </summary>
        /// <param name="message">SearchRelatedEmailToEntity</param>
        public async Task Handle(SearchRelatedEmailToEntity message)
        {
            await Bus.Publish(message);
        }
    }
}
