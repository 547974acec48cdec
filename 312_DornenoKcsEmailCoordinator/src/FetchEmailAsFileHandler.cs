using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Email.Messages;

namespace Dorneno.Kcs.Email.Coordinator
{
    /// <summary>
    /// Republishes the request unchanged, to be picked up by subscribers. Failures are logged and
    /// thrown again, so Rebus retries the message.
    /// </summary>
    public class FetchEmailAsFileHandler : IHandleMessages<FetchEmailAsFileRequest>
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

        public FetchEmailAsFileHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchEmailAsFileHandler));
        }

        public async Task Handle(FetchEmailAsFileRequest message)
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
