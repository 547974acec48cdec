using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Email.Messages;

namespace Dorneno.Kcs.Email.Coordinator
{
    public class SendEmailHandler : IHandleMessages<SendEmailRequest>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        private readonly ILog _logger = LogManager.GetLogger(typeof(SendEmailHandler));

        public SendEmailHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// A null message is dropped. Publish errors are logged and thrown again, so Rebus
        /// retries; the closing debug line is then not written.
        /// </summary>
        public async Task Handle(SendEmailRequest message)
        {
            _logger.Debug(">> SendEmailRequest");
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
                throw;
            }
            _logger.Debug("<< SendEmailRequest");
        }
    }
}
