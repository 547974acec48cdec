/*
 * Answers product-detail requests that arrive over the Rebus bus, but only for the object source
 * this instance was built with. Handle rebuilds the handler settings from the dictionary on each
 * call and stores them in a field. It passes the partial product to a helper for enrichment and
 * sends the result to the request's return address. Requests whose DTO is not a ProductDto, or
 * whose source differs, are dropped without a reply. Any exception is logged and, when a bus
 * exists, sent back to the same address as a product business-exception message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using Rebus.Pipeline;

namespace Dorneno.Kcs.SupportClasses.SamenwerkendeCatalogi
{
    public class FetchProductDetailHandler
    {
        private readonly IBus _bus;
        /// <summary>
        /// Fixed at construction; it decides which requests this instance answers.
        /// </summary>
        private string _objectSource;
        /// <summary>
        /// Replaced on every Handle call, so calls running at the same time on one instance share
        /// this field and overwrite it.
        /// </summary>
        private HandlerSettings _handlerSettings;
        private log4net.ILog _logger;
        public IBus Bus
        {
            get { return _bus; }
        }

        public FetchProductDetailHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
            _logger = log4net.LogManager.GetLogger(typeof(FetchProductDetailHandler));
        }

        /// <summary>
        /// Handles the message and executes the handler.
        /// </summary>
        /// <param name="fetchProductDetailRequest">The request holding the partial product</param>
        /// <param name="settings">The handler settings</param>
        /// <returns>The running task</returns>
        public async Task Handle(Products.Messages.FetchProductDetailRequest fetchProductDetailRequest, IDictionary<string, string> settings)
        {
            try
            {

                _handlerSettings = new HandlerSettings(settings);
                ProductDto productDto = fetchProductDetailRequest.PartialDto as ProductDto;

                // The source check ignores case, so a product with source ABC is handled by an
                // instance built with abc.
                if (productDto != null && string.Compare(productDto.ObjectSource, _objectSource, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    _logger.Debug("Searching details for product from ID: " + productDto.Id);

                    SamenwerkendeCatalogiHelper samenwerkendeCataloqHelper = new SamenwerkendeCatalogiHelper(_handlerSettings, _objectSource);
                    productDto = samenwerkendeCataloqHelper.FetchDetailProductDto(productDto); // Get product detail, eg. prefill eform, external link, internal memo

                    // Send fetch product detail response including details.
                    await SendFetchProductDetailResponse(productDto, fetchProductDetailRequest);

                }
            }
            catch (Exception expException)
            {
                _logger.Error(expException);
                // Without a bus the error is only logged and the requester gets no reply.
                if (Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(fetchProductDetailRequest, expException);
                    await AldevikBus.Send(_bus, fetchProductDetailRequest.ReturnAddress, exceptionMessage);
                }
            }
        }

        /// <summary>
        /// Must run while Rebus is handling the incoming message, because the correlation id is
        /// read from MessageContext.Current. The response's MessageId is that id, and Handler is
        /// the full type name of this class.
        /// </summary>
        private async Task SendFetchProductDetailResponse(ProductDto productDto, FetchProductDetailRequest requestMessage)
        {
            FetchProductDetailResponse fetchProductDetailResponse = new FetchProductDetailResponse();
            fetchProductDetailResponse.Handler = this.GetType().FullName;
            fetchProductDetailResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            fetchProductDetailResponse.DetailDto = productDto;
            fetchProductDetailResponse.SessionId = requestMessage.SessionId;
            FetchProductDetailResponse message = fetchProductDetailResponse.InstantiateFrom(requestMessage);
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, message);
        }
    }
}
