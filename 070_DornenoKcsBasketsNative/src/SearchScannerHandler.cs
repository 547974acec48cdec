/*
 * Handles a request for the available scanners by calling Scanner.SearchScanner, then replying on
 * the BASKET queue with the list of strings it returned. A failure is logged and reported as a
 * BasketBusinessExceptionMessage. The response is still sent afterwards, carrying the empty list
 * the handler started with.
 */
using Dorneno.Kcs.Baskets.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Baskets.Native
{
    public class SearchScannerHandler : IHandleMessages<SearchScannerRequest>
    {
         private readonly IBus _bus;
        private ILog _logger;
        private List<string> ticketIdList;

        public IBus Bus
        {
            get { return _bus; }
        }

        public SearchScannerHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchScannerHandler));
        }

        public async Task Handle(SearchScannerRequest requestMessage)
        {
            // Starts empty, so the reply after a failure carries an empty list rather than null.
            List<string> scannerList = new List<string>();
            try
            {
                using (Scanner scanner = new Scanner())
                {
                    scannerList = scanner.SearchScanner();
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

            // Sits outside the try, so the requester gets this reply whether or not the search
            // succeeded, after any error message has been sent.
            await SearchScannerResponseMessage(requestMessage, scannerList);
        }

        private async Task SearchScannerResponseMessage(SearchScannerRequest requestMessage, List<string> scannerList)
        {
            SearchScannerResponse responseMsg = new SearchScannerResponse()
            {
                Handler = this.GetType().FullName,
                UserId = requestMessage.UserId,
                MessageId = requestMessage.MessageId,
                ScannerList = scannerList
            };
            await AldevikBus.Send(Bus, HubQueueName.BASKET, responseMsg);
        }
    }
}
