using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Products.SduVind
{
    /// <summary>
    /// This Module contains request Handle for Product Details based on Partials.
    /// </summary>
    public class FetchProductDetailHandler : IHandleMessages<FetchProductDetailRequest>
    {
        private readonly IBus _bus;

        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// This is the Default constructor for Product Detail handler.
        /// </summary>
        /// <param name="bus"></param>
        public FetchProductDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchProductDetailHandler));
        }

        /// <summary>
        /// This is the default request handler for Products Detail operations for Products partial response.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(FetchProductDetailRequest message)
        {
            try
            {
                // Any failure is caught below and sent back as a business exception message, so
                // the requester receives either a response or an error message.
                await FetchProduct(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // When there is no bus, the error is only logged and no reply is sent.
                if (this.Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, message.ReturnAddress, businessExceptionMessage);
                }
            }
        }

        /// <summary>
        /// This handles the FetchProduct from DB operation for partial response.
        /// </summary>
        /// <param name="fetchProductDetailRequest"></param>
        /// <returns></returns>
        private async Task FetchProduct(FetchProductDetailRequest fetchProductDetailRequest)
        {
            ProductDto productDto = null;
            ProductDto productDtoParam = fetchProductDetailRequest.PartialDto as ProductDto;
            // Only partials whose ObjectSource equals this handler's namespace, ignoring case, are
            // handled; any other request gets no reply at all.
            if (productDtoParam != null && string.Compare(productDtoParam.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
            {
                SduVindHelper helper = new SduVindHelper();
                productDto = helper.GetProductDetailFromPartial(productDtoParam);

                if(productDto!=null && productDto.Descriptions!=null && productDto.Descriptions.Count>0)
                {
                    for( int desI=0;desI< productDto.Descriptions.Count;desI++)
                    {
                        // Rewrites relative links in each description against the configured
                        // BaseUrl, so the links still work outside the catalogue site.
                        productDto.Descriptions[desI].Description = HtmlParser.ConvertRelativeToAboluteLinks(productDto.Descriptions[desI].Description, HandlerSettings.BaseUrl);
                    }
                }

                // Also sent when the helper returned null, so the requester then receives a
                // response with a null DetailDto.
                await SendFetchProductDetailResponse(productDto, fetchProductDetailRequest);
            }
        }

        /// <summary>
        /// This sends Product Detail for requested Partial.
        /// </summary>
        /// <param name="productDto"></param>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        private async Task SendFetchProductDetailResponse(ProductDto productDto, FetchProductDetailRequest requestMessage)
        {
            /* Preparing response message*/
            FetchProductDetailResponse originalMessage = new FetchProductDetailResponse();

            /* Mandatory properties of response message*/
            originalMessage.Handler = this.GetType().FullName;
            // Copies the incoming correlation id so the requester can match this response; it must
            // run inside a Rebus message context.
            originalMessage.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];

            /* Setting the result to response's ProductDto property*/
            originalMessage.DetailDto = productDto;
            originalMessage.SessionId = requestMessage.SessionId;
            /* This instantiate the response message ready for WCF*/
            FetchProductDetailResponse fetchProductDetailResponse = originalMessage.InstantiateFrom(requestMessage);

            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, fetchProductDetailResponse);
        }
    }
}
