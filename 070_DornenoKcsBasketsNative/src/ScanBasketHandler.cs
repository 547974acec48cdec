/*
 * Handles a scan request by running one scan through Scanner with the request's settings, then
 * replying on the BASKET queue with the resulting file name and the configured scan folder. A
 * failure in the scan is logged and reported as a BasketBusinessExceptionMessage, and the response
 * is still sent afterwards with an empty file name.
 */
using Dorneno.Kcs.Baskets.Dtos;
using Dorneno.Kcs.Baskets.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Baskets.Native
{
    public class ScanBasketHandler : IHandleMessages<ScanBasketRequest>
    {
         private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public ScanBasketHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ScanBasketHandler));
        }

        public async Task Handle(ScanBasketRequest requestMessage)
        {
            string fileName = string.Empty;
            try
            {
                // The Scanner is disposed as soon as Scan returns or throws.
                using (Scanner scanner = new Scanner())
                {
                    fileName = scanner.Scan(requestMessage.Setting);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    var errorMsg = ExceptionTransmitter.GetMessageUsingException<BasketBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, errorMsg);
                }
            }

            // Sits outside the try, so a reply follows both success and failure. An empty name
            // means the scan produced no file.
            await SendScanBasketResponseMessage(requestMessage, fileName);
        }

        private async Task SendScanBasketResponseMessage(ScanBasketRequest requestMessage, string fileName)
        {
            // FilePath carries the configured scan folder, while FileName holds only the name
            // within that folder.
            ScanBasketResponse responseMsg = new ScanBasketResponse()
            {
                Handler = this.GetType().FullName,
                UserId = requestMessage.UserId,
                MessageId = requestMessage.MessageId,
                FileName = fileName,
                FilePath = HandlerSettings.ScanPath
            };
            await AldevikBus.Send(Bus, HubQueueName.BASKET, responseMsg);
        }
    }
}
