/*
 * Handles a product-detail request on the Rebus bus. When the request's partial DTO is a product
 * whose source is this handler's namespace, it fetches the full detail through a new client and
 * rewrites each description with the configured base URL. It then replies to the request's return
 * address with a detail response. Requests from any other source get no reply, and any failure is
 * logged and answered with a business exception message instead.
 */
using System;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;
using log4net;
using Rebus.Pipeline;
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Products.RedKiwi
{
    public class FetchProductDetailHandler : IHandleMessages<FetchProductDetailRequest>
    {
        #region Private Fields

        private readonly IBus _bus;
        private ILog _logger;

        #endregion 

        #region Public Properties
        public IBus Bus
        {
            get { return _bus; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bus">The Rebus Allows messages to be sent to queues and subscribes to messages</param>
        public FetchProductDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchProductDetailHandler));
        }
        #endregion

        #region Public Methods

        public async Task Handle(FetchProductDetailRequest message)
        {
            try
            {
                // FetchProduct is awaited, so anything it throws, including a failed reply send, is
                // caught below.
                await FetchProduct(message);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                if(Bus != null)
                {
                    ProductBusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, exception);
                    // If this send throws, the exception leaves Handle and is passed to Rebus.
                    await AldevikBus.Send(_bus, message.ReturnAddress, businessExceptionMessage);
                }
            } 
        }

        #endregion

        #region Non Public Methods
        private async Task FetchProduct(FetchProductDetailRequest fetchProductDetailRequest)
        {
            // The `as` cast yields null when PartialDto is not a ProductDto, and the check below
            // turns that case into no reply at all.
            ProductDto productDto = fetchProductDetailRequest.PartialDto as ProductDto;

            // The comparison is ordinal and ignores case, so a source that differs only in case
            // still matches; a null ObjectSource compares unequal and is skipped.
            if (productDto != null && string.Compare(productDto.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
            {
                _logger.Debug("Searching details for product from ID: " + productDto.Id);
                RedKiwiClient rk = new RedKiwiClient();
                // The fetched DTO replaces the one from the request. It may be null, and in that
                // case the reply below is still sent with a null DetailDto.
                productDto = rk.FetchDetail(productDto);
                if(productDto != null &&  productDto.Descriptions != null && productDto.Descriptions.Count > 0)
                {
                    for(int i=0; i< productDto.Descriptions.Count; i ++)
                    {
                        // Each description is replaced by the result of the HtmlParser call.
                        // BaseUrl is read from the settings cache on every pass, and a failed
                        // lookup throws a BusinessException that Handle catches.
                        productDto.Descriptions[i].Description = HtmlParser.ConvertRelativeToAboluteLinks(productDto.Descriptions[i].Description, HandlerSettings.BaseUrl);
                    }
                }
                await SendFetchProductDetailResponse(productDto, fetchProductDetailRequest);
            }
        }

        private async Task SendFetchProductDetailResponse(ProductDto productDto, FetchProductDetailRequest requestMessage)
        {
            // The MessageId comes from the correlation-id header of the message being handled, so
            // this method only works while Rebus is handling a message.
            FetchProductDetailResponse responseMessage = new FetchProductDetailResponse() { Handler = GetType().FullName, MessageId = MessageContext.Current.Headers["rbs2-corr-id"], DetailDto = productDto, SessionId = requestMessage.SessionId };
            // The object returned by InstantiateFrom is what gets sent, not responseMessage
            // itself.
            FetchProductDetailResponse productDetailResponseMessage = responseMessage.InstantiateFrom(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, productDetailResponseMessage);
        }
        #endregion
    }
}
