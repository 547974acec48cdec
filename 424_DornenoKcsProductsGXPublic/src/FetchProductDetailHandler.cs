/*
 * Handles FetchProductDetailRequest messages from a Rebus bus, acting only on products whose
 * ObjectSource equals this handler's namespace. FetchProduct fills the partial ProductDto through
 * GxPublicHelper, passes each description through HtmlParser.ConvertRelativeToAboluteLinks with
 * HandlerSettings.BaseUrl, and calls SendFetchProductDetailResponse to reply to the request's
 * ReturnAddress. Any exception is logged and, when a bus is present, is sent back to that same
 * address as a ProductBusinessExceptionMessage.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Products.GXPublic
{
    /// <summary>
    /// Definition for FetchProductDetailHandler
    /// </summary>
    public class FetchProductDetailHandler : IHandleMessages<FetchProductDetailRequest>
    {

        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Read-only view of the injected bus. Both the error path and the response path send
        /// through it.
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Constructor to forward message
        /// </summary>
        /// <param name="bus"></param>
        public FetchProductDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchProductDetailHandler));
        }

        /// <summary>
        /// Handles the FetchProductDetailRequest
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns> 
        public async Task Handle(FetchProductDetailRequest message)
        {
            // FetchProduct blocks until its send finishes, so failures in lookup and in sending
            // all reach this catch. Requests meant for another source return without any reply.
            try
            {
                FetchProduct(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The bus comes from the constructor unchecked, so the error reply is skipped when
                // it is null. The exception is still logged.
                if (Bus != null)
                {
                    // The request is cast to Message for the exception envelope. A request that is
                    // not a Message would throw here, inside the catch.
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>((Message)message, ex);
                    await AldevikBus.Send(_bus, message.ReturnAddress, businessExceptionMessage);
                }
            }

        }

        /// <summary>
        /// Fetches the Product and sends it in FetchProductDetailResponse
        /// </summary>
        /// <param name="fetchProductDetailRequest"></param>
        private void FetchProduct(FetchProductDetailRequest fetchProductDetailRequest)
        {
            // The `as` cast gives null when PartialDto is not a ProductDto, and then nothing is
            // sent. The source check ignores case: an ObjectSource of
            // "dorneno.kcs.products.gxpublic" matches the namespace, the same string the defaults
            // use as NamespaceFqdn.
            ProductDto productDto = fetchProductDetailRequest.PartialDto as ProductDto;
            // Handle the request only if the message is targeted at us
            if (productDto != null && (String.Compare(productDto.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0))
            {
                _logger.Debug("Searching details for product from ID: " + productDto.Id);
                GxPublicHelper helper = new GxPublicHelper(null);
                // Even if the helper returns null, the response is still sent, with a null
                // DetailDto.
                productDto = helper.FillDetailProductDto(productDto);
                if (productDto != null)
                {
                    if (productDto.Descriptions != null && productDto.Descriptions.Count > 0)
                    {
                        // Each description is replaced in place, so the DTO that is sent carries
                        // the converted text.
                        for (int i = 0; i < productDto.Descriptions.Count; i++)
                        {
                            productDto.Descriptions[i].Description = HtmlParser.ConvertRelativeToAboluteLinks(productDto.Descriptions[i].Description, HandlerSettings.BaseUrl);
                        }
                    }
                }
                // GetAwaiter().GetResult() blocks on the async send and rethrows its original
                // exception, not an AggregateException, into Handle's catch.
                SendFetchProductDetailResponse(productDto, fetchProductDetailRequest).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Builds a FetchProductDetailResponse object and sends it in the response bus
        /// </summary>
        /// <param name="productDto"></param>
        /// <param name="requestMessage"></param>
        private async Task SendFetchProductDetailResponse(ProductDto productDto, FetchProductDetailRequest requestMessage)
        {
            FetchProductDetailResponse fetchProductDetailResponse = new FetchProductDetailResponse();
            fetchProductDetailResponse.Handler = this.GetType().FullName;
            // Reuses the correlation-id header of the incoming message. This needs an active Rebus
            // MessageContext, and the header indexer throws if the header is absent.
            fetchProductDetailResponse.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            fetchProductDetailResponse.DetailDto = productDto;
            fetchProductDetailResponse.SessionId = requestMessage.SessionId;
            // The message sent is the object InstantiateFrom returns, built from the response
            // above and the request.
            FetchProductDetailResponse fetchProductDetailResponseUpdated = fetchProductDetailResponse.InstantiateFrom(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, fetchProductDetailResponseUpdated);
        }
    }
}
