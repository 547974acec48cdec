/*
 * Relays FileDocumentDownloadRequest messages to their subscribers by publishing them again on the
 * injected bus, which Handle reaches through the field because this class exposes no Bus property.
 */
using log4net;
using Rebus.Bus;
using System.Threading.Tasks;
using Dorneno.Kcs.Email.Messages;
using System;
using Rebus.Handlers;

namespace Dorneno.Kcs.Email.Coordinator
{
    public class FileDocumentDownloadHandler : IHandleMessages<FileDocumentDownloadRequest>
    {
        private log4net.ILog _logger;
        private readonly IBus _bus;

        public FileDocumentDownloadHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(FileDocumentDownloadHandler));
        }

        /// <summary>
        /// A null message is dropped. Publish errors are logged and thrown again, so Rebus
        /// retries.
        /// </summary>
        public async Task Handle(FileDocumentDownloadRequest message)
        {
            try
            {
                if (message != null)
                {
                    // The message object is published as received, with no fields changed.
                    await _bus.Publish(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }
    }
}
