/*
 * Relays each SearchAndLinkReplyMailRequest by publishing it unchanged on the bus; the search and
 * linking are not done in this handler. A null message is skipped silently, and a publish error is
 * logged, then rethrown so Rebus still treats the message as failed.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Email.Messages;

namespace Dorneno.Kcs.Email.Coordinator
{
    /// <summary>
    /// SearchAndLinkReplyMailHandler Class
    /// </summary>
    public class SearchAndLinkReplyMailHandler : IHandleMessages<SearchAndLinkReplyMailRequest>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }
        private ILog _logger;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bus"></param>
        public SearchAndLinkReplyMailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchAndLinkReplyMailHandler));
        }

        /// <summary>
        /// Handles Search and link reply to email
        /// </summary>
        /// <param name="message">SearchAndLinkReplyMailRequest</param>
        public async Task Handle(SearchAndLinkReplyMailRequest message)
        {
            try
            {
                if (message != null)
                {
                    await _bus.Publish(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Rethrowing after logging lets Rebus apply its retry and error-queue handling to
                // this message.
                throw;
            }
        }
    }
}
