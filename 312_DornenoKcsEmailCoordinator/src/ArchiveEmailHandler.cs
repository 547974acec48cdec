using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Email.Messages;

namespace Dorneno.Kcs.Email.Coordinator
{
    /// <summary>
    /// Republishes the request unchanged, so that subscribers of ArchiveEmailRequest handle it.
    /// Errors are logged and thrown again, so Rebus retries the message.
    /// </summary>
    public class ArchiveEmailHandler : IHandleMessages<ArchiveEmailRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public ArchiveEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ArchiveEmailHandler));
        }

        public async Task Handle(ArchiveEmailRequest message)
        {
            try
            {
                if (message != null)
                {
                    await _bus.Publish(message);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                throw;
            }            
        }
    }
}
