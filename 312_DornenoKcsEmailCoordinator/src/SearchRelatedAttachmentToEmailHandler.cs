/*
 * Forwards each SearchRelatedAttachmentToEmailRequest to its subscribers by publishing it
 * unchanged; no attachment search runs here. Null messages are dropped, and publish failures are
 * logged and then rethrown so the message still fails in Rebus.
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
    /// SearchRelatedAttachmentToEmailHandler Class
    /// </summary>
    public class SearchRelatedAttachmentToEmailHandler : IHandleMessages<SearchRelatedAttachmentToEmailRequest>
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
        public SearchRelatedAttachmentToEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedAttachmentToEmailHandler));
        }

        
        /// <summary>
        /// Handles Search Related Attachment To Email
        /// </summary>
        /// <param name="message">SearchRelatedAttachmentToEmailRequest</param>
        public async Task Handle(SearchRelatedAttachmentToEmailRequest message)
        {
            try
            {
                // A null message ends the call normally, so Rebus counts it as handled.
                if (message != null)
                {
                    await Bus.Publish(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // A bare throw keeps the original exception and stack trace for Rebus.
                throw;
            }
        }
    }
}
