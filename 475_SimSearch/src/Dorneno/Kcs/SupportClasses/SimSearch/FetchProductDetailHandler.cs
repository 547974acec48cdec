/*
 * Answers a request for full product details over a Rebus bus. Handle wraps the supplied settings
 * in a HandlerSettings object. FetchProduct fills the partial product through SimSearchHelper and
 * rewrites description links against the base URL, then SendFetchProductDetailResponse sends the
 * result to the request's return address. A request whose product belongs to another object source
 * gets no reply. An exception raised while fetching or replying is logged and sent back to the
 * same return address as a business-exception message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;

namespace Dorneno.Kcs.SupportClasses.SimSearch
{
    /// <summary>
    /// Application gateway for the site sources, this is a place where the business logic is executed to create a result of the incoming request.
    /// </summary>
    public class FetchProductDetailHandler
    {
        /// <summary>
        /// Bus for Message to respond to
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Compared case-insensitively with each product's ObjectSource to decide whether this
        /// handler answers, and passed on to SimSearchHelper.
        /// </summary>
        private string _objectSource;
        private ILog _logger;
        /// <summary>
        /// Replaced on every Handle call and read later by FetchProduct, so it holds the settings
        /// of the most recent request on this instance.
        /// </summary>
        private HandlerSettings _handlerSettings;

        /// <summary>
        /// Gets the Bus
        /// </summary>
        public IBus Bus
        {
            get
            {
                return this._bus;
            }
        }
        public FetchProductDetailHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(FetchProductDetailHandler));
        }

        public async Task Handle(FetchProductDetailRequest message, IDictionary<string, string> settings)
        {
            try
            {
                // Must run before FetchProduct, which reads _handlerSettings. A null dictionary
                // makes HandlerSettings load the configuration on first use.
                _handlerSettings = new HandlerSettings(settings);
                FetchProduct(message);
                
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Bus simply returns _bus, so a handler built with a null bus only logs the
                // exception and sends no error reply.
                if (Bus != null)
                {
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, message.ReturnAddress, businessExceptionMessage);
                }
            }
        }

        /// <summary>
        /// Fetches the details of the partial product in the request when it belongs to this object source, and sends them back.
        /// <param name="fetchProductDetailRequest"> : the request holding the partial product dto</param>
        /// </summary>
        private void FetchProduct(FetchProductDetailRequest fetchProductDetailRequest)
        {
            ProductDto productDto = fetchProductDetailRequest.PartialDto as ProductDto;
            // A PartialDto that is not a ProductDto, or a product from another source, falls
            // through with no reply at all. Example: ObjectSource "SimSearch" matches an
            // _objectSource of "simsearch".
            if (productDto!=null && string.Compare(productDto.ObjectSource, _objectSource, StringComparison.OrdinalIgnoreCase) == 0)
            {
                _logger.Debug("Searching details for product from ID: " + productDto.Id);
                _logger.Debug(string.Format("Product source application deeplink : {0}", fetchProductDetailRequest.PartialDto.SourceApplicationDeeplink));

                SimSearchHelper helper = new SimSearchHelper(_handlerSettings, _objectSource);

                productDto = helper.FillProductDetailFromPartial(productDto);

                // If the helper's result is null or has no descriptions, the link rewrite is
                // skipped. The product, possibly null, is still logged and sent.
                if (productDto != null && productDto.Descriptions != null && productDto.Descriptions.Count > 0)
                {
                    for (int i = 0; i < productDto.Descriptions.Count; i++)
                    {
                        // Each description is rewritten in place using BaseUrl. If that key cannot
                        // be read, BaseUrl throws a BusinessException, which reaches Handle's
                        // catch.
                        productDto.Descriptions[i].Description = HtmlParser.ConvertRelativeToAboluteLinks(productDto.Descriptions[i].Description, _handlerSettings.BaseUrl);
                    }
                }
                SimSearchHelper.LogMessage(productDto);
                // Blocks on the async send. GetResult rethrows the original exception rather than
                // an AggregateException, so Handle's catch sees the real failure.
                SendFetchProductDetailResponse(productDto, fetchProductDetailRequest).GetAwaiter().GetResult();
            }
        }

        private async Task SendFetchProductDetailResponse(ProductDto productDto, FetchProductDetailRequest requestMessage)
        {
            var responseMessage = new FetchProductDetailResponse();
            responseMessage.Handler = this.GetType().FullName;
            // Reads the correlation id of the message being handled, so this only works while a
            // Rebus message context is active. Outside one, MessageContext.Current is null.
            responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.DetailDto = productDto;
            responseMessage.SessionId = requestMessage.SessionId;

            var message = responseMessage.InstantiateFrom(requestMessage);
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, message);
        }
    }
}
