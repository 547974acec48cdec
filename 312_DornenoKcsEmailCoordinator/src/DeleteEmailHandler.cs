/*
 * Takes each DeleteEmailRequest and publishes it unchanged on the bus, so whatever subscribes to
 * that message type receives it. A null message is ignored, and a publish failure is logged and
 * rethrown so it reaches Rebus's error handling.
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
    /// DeleteEmailHandler Class
    /// </summary>
    public class DeleteEmailHandler : IHandleMessages<DeleteEmailRequest>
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
        public DeleteEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteEmailHandler));
        }

        /// <summary>
        /// Handles delete Email
        /// </summary>
        /// <param name="message"></param>
        public async Task Handle(DeleteEmailRequest message)
        {
            try
            {
                if (message != null)
                {
                    await Bus.Publish(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // A bare throw keeps the original stack trace while still failing the message.
                throw;
            }
        }
    }
}
