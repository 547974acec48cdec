/*
 * Answers FetchProductDetailRequest messages for products whose ObjectSource is this handler's
 * namespace. It fetches the full article through PHPKBClient, converts it to a non-partial
 * ProductDto, and sends a FetchProductDetailResponse to the request's ReturnAddress. Requests for
 * other sources get no reply. On any error it logs the exception and sends a
 * ProductBusinessExceptionMessage to the same address. Errors caught here do not reach Rebus's
 * retry handling.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Rebus.Pipeline;
using Dorneno.Kcs.Products.Dtos;

namespace Dorneno.Kcs.Products.PHPKB
{
    public class FetchProductDetailHandler : IHandleMessages<FetchProductDetailRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public FetchProductDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchProductDetailHandler));
        }

        public async Task Handle(FetchProductDetailRequest message)
        {
            try
            {
                using (PHPKBClient client = new PHPKBClient())
                {
                    var productDto = message.PartialDto as ProductDto;
                    // GetType().Namespace is "Dorneno.Kcs.Products.PHPKB", the same ObjectSource
                    // that PHPKBHelper writes. Matching ignores case, and a PartialDto that is not
                    // a ProductDto is skipped.
                    if (productDto != null && string.Compare(productDto.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Because GetArticleById's result converts through the Article overload of
                        // ToProductDto, the reply carries the body and deeplink and has Partial
                        // set to false.
                        var product = client.GetArticleById(message.PartialDto.Id).ToProductDto();
                        await SendFetchProductDetailResponse(product, message);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // The error reply is sent only when a bus was injected; otherwise the exception is
                // only logged.
                if (Bus != null)
                {
                    var busExMssg = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, message.ReturnAddress, busExMssg);
                }
            }
        }

        /// <summary>
        /// Must run inside Handle, because it reads the correlation id from MessageContext.Current,
        /// which Rebus sets only while a message is being handled.
        /// </summary>
        private async Task SendFetchProductDetailResponse(ProductDto productDto, FetchProductDetailRequest requestMessage)
        {
            var response = new FetchProductDetailResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                DetailDto = productDto,
                SessionId = requestMessage.SessionId
            };

            FetchProductDetailResponse message = response.InstantiateFrom(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
        }
    }
}
