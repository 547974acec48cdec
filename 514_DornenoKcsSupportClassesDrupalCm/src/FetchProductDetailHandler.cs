/*
 * Answers a product detail request for one configured source over a Rebus bus. Handle builds
 * HandlerSettings from the settings dictionary and stores them in a field that FetchProduct then
 * reads, so each call replaces the settings of the previous call. FetchProduct acts only on a
 * ProductDto whose ObjectSource matches this handler's source. It fetches the full product by Id,
 * makes description links absolute against the feed URL and sends a FetchProductDetailResponse to
 * the request's return address. Any exception on that path is logged and, when a bus is set, sent
 * back to that address as a ProductBusinessExceptionMessage.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;


namespace Dorneno.Kcs.SupportClasses.DrupalCms
{
    public class FetchProductDetailHandler
    {
        #region Private Fields
        private readonly IBus _bus;
        private readonly string _objectSource;
        private HandlerSettings _handlerSettings;
        private ILog _logger;
        private IMessageContext _messageContext;

        #endregion Private Fields

        #region Public Properties

        public IBus Bus
        {
            get { return _bus; }
        }

        public IMessageContext MessageContextObj
        {
            // With the first constructor no context is stored, so this falls back to Rebus's
            // ambient MessageContext.Current, which is only set while a message is being handled.
            get { return _messageContext == null ? MessageContext.Current : _messageContext; }
        }

        #endregion Public Properties

        #region Constructor

        public FetchProductDetailHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;

            _logger = LogManager.GetLogger(typeof(FetchProductDetailHandler));
        }

        public FetchProductDetailHandler(IBus bus, IMessageContext messageContext, string objectSource)
        {
            _bus = bus;
            _messageContext = messageContext;
            _objectSource = objectSource;

            _logger = LogManager.GetLogger(typeof(FetchProductDetailHandler));
        }
        #endregion Constructor

        public async Task Handle(FetchProductDetailRequest message, IDictionary<string, string> settings)
        {
            try
            {
                // Settings are built inside the try, so a failure while reading them is reported
                // the same way as a failed lookup or send.
                _handlerSettings = new HandlerSettings(settings);
                FetchProduct(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // With no bus, the error is only logged and the caller gets no reply.
                if (Bus != null)
                {
                    var exceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, message.ReturnAddress, (Message)exceptionMessage);
                }
            }
        }

        #region Private Methods

        /// <param name="fetchProductDetailRequest"></param>
        private void FetchProduct(FetchProductDetailRequest fetchProductDetailRequest)
        {
            // A request whose PartialDto is not a ProductDto, or that belongs to another source,
            // gets neither a response nor an error. The comparison ignores case, so "PRODUCTS"
            // matches "products", and two null sources also compare equal.
            var productDto = fetchProductDetailRequest.PartialDto as ProductDto;

            if (productDto != null && String.Compare(productDto.ObjectSource
                              , _objectSource, StringComparison.OrdinalIgnoreCase) == 0)
            {
                // The query is kept here because the lookup below replaces productDto with the
                // returned object; the query is copied back onto that result further down.
                string query = productDto.Query;
                _logger.Debug("Searching details for product from ID: " + productDto.Id);

                DrupalCmsHelper search = new DrupalCmsHelper(_handlerSettings);
                productDto = search.GetProductFromId(productDto.Id);

                // Sometime the HTML Content does not have HTML Tag while the ProductDto Descriptions are there
                // This can end in NullReferenceException we check this cases and return only if we have any descriptions to work on on productDto.
                if ( productDto != null && productDto.Descriptions != null && productDto.Descriptions.Count > 0)
                {
                    for (int count = 0; count < productDto.Descriptions.Count; count++)
                    {
                        // Each description is rewritten in place, with FeedUrl as the base for
                        // relative links.
                        productDto.Descriptions[count].Description = HtmlParser.ConvertRelativeToAboluteLinks(productDto.Descriptions[count].Description, _handlerSettings.FeedUrl);
                    }
                    // The query is restored, and the prefill URL overridden, only when
                    // descriptions exist; a product without descriptions is sent back exactly as
                    // the lookup returned it.
                    productDto.Query = query;
                    ProductUtility.OverridePrefillEFormUrlFromCache(productDto);
                }

                // A response is sent even when the lookup returns null or finds no descriptions,
                // so the caller always gets an answer. The task this call returns is waited on,
                // so a failure while sending is caught by Handle.
                SendFetchProductDetailResponse(productDto, fetchProductDetailRequest).GetAwaiter().GetResult();
            }
        }

        #endregion Private Methods

        #region SendMessage Calls

        private async Task SendFetchProductDetailResponse(ProductDto productDto
                    , FetchProductDetailRequest requestMessage)
        {
            // MessageId is taken from the correlation id header of the message being handled.
            var responseMessage = new FetchProductDetailResponse()
            {
                Handler = _objectSource,
                MessageId = this.MessageContextObj.Headers[Rebus.Messages.Headers.CorrelationId].ToString(),
                DetailDto = productDto,
                SessionId = requestMessage.SessionId
            };

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }

        #endregion SendMessage Calls
    }
}
