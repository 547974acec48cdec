/*
 * Answers a product detail request over Rebus for products that came from this namespace's source.
 * Handle calls FetchProduct, which ignores any request whose PartialDto is not a ProductDto with
 * ObjectSource equal to this namespace. For a match it loads the detail through WordPressClient,
 * rewrites relative links in each description against HandlerSettings.BaseUrl and sends a
 * FetchProductDetailResponse to the request's ReturnAddress. Any exception on that path, including
 * one from sending, is logged and turned into a ProductBusinessExceptionMessage sent to the same
 * address.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Products.WordPress
{
    public class FetchProductDetailHandler : IHandleMessages<FetchProductDetailRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;


        public IBus Bus
        {
            get { return _bus; }
        }

        public FetchProductDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchProductDetailHandler));
        }

      
        public async Task Handle(FetchProductDetailRequest message)
        {
            try
            {
                FetchProduct(message);
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the error is only logged and the requester gets no reply.
                if (Bus != null)
                {
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, message.ReturnAddress, businessExceptionMessage);
                }
            }

        }

        private void FetchProduct(FetchProductDetailRequest fetchProductDetailRequest)
        {
            ProductDto productDto = fetchProductDetailRequest.PartialDto as ProductDto;

            // The comparison ignores case; a request for a product from any other source returns
            // without sending anything.
            if (productDto != null && String.Compare(productDto.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
            {
                _logger.Debug("Searching details for product from ID: " + productDto.Id);
                var client = new WordPressClient();
                productDto = client.FetchDetail(productDto);
                // If FetchDetail returns null the loop is skipped, but a response with a null
                // DetailDto is still sent.
                if (productDto != null && productDto.Descriptions != null && productDto.Descriptions.Count > 0)
                {
                    for (int i = 0; i < productDto.Descriptions.Count; i++)
                    {
                        productDto.Descriptions[i].Description = HtmlParser.ConvertRelativeToAboluteLinks(
                            productDto.Descriptions[i].Description,
                            HandlerSettings.BaseUrl);
                    }
                }

                // Blocking with GetAwaiter().GetResult() keeps the send inside Handle's try block
                // and rethrows the original exception rather than an AggregateException.
                SendFetchProductDetailResponse(productDto, fetchProductDetailRequest).GetAwaiter().GetResult();
            }
        }

        private async Task SendFetchProductDetailResponse(ProductDto productDto, FetchProductDetailRequest requestMessage)
        {
            FetchProductDetailResponse responseMessage = new FetchProductDetailResponse();
            responseMessage.Handler = this.GetType().FullName;
            // Reads the correlation id header from the message currently being handled, so this
            // only works while called from within Handle.
            responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.DetailDto = productDto;

            responseMessage.SessionId = requestMessage.SessionId;

            FetchProductDetailResponse newDetailResponseMessage = responseMessage.InstantiateFrom<FetchProductDetailRequest, FetchProductDetailResponse>(requestMessage);
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, newDetailResponseMessage);

        }

    }
}
