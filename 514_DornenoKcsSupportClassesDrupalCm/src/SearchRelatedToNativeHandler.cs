/*
 * Loads the products that a request's related objects point to when those objects belong to this
 * handler's source. It fetches each product by id through DrupalCmsHelper and sends the found
 * products in chunks to the request's return address, between started and completed notifications.
 * The _isSearchStartedMessageSent flag pairs the two notifications: a completed notification goes
 * out only after a started one, and sending it clears the flag. On an exception, Handle logs it,
 * sends a business exception to the return address and, if started was sent, a completed
 * notification.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SupportClasses.DrupalCms
{
    public class SearchRelatedToNativeHandler
    {
        private readonly IBus _bus;
        private readonly string _objectSource;
        private HandlerSettings _handlerSettings;
        private ILog _logger;
        /// <summary>
        /// Set when the started notification is sent and cleared when the completed notification is
        /// sent, so completed is sent at most once per started.
        /// </summary>
        private bool _isSearchStartedMessageSent;
        private IMessageContext _messageContext;

        public IBus Bus
        {
            get { return _bus; }
        }
        public IMessageContext MessageContextObj
        {
            get { return _messageContext ?? MessageContext.Current; }
        }

        public SearchRelatedToNativeHandler(IBus bus, String objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        public SearchRelatedToNativeHandler(IBus bus, IMessageContext messageContext, String objectSource)
        {
            _bus = bus;
            _messageContext = messageContext;
            _objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        public async Task Handle(SearchRelatedProductToNative message, IDictionary<String, String> settings)
        {
            try
            {
                _handlerSettings = new HandlerSettings(settings);

                // Nothing is sent, not even notifications, when the list is null or empty.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedProduct(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Because completed depends on the started flag, a failure before the started
                // notification, for example while building the settings, sends only the exception
                // message.
                if (Bus != null)
                {
                    BusinessExceptionMessage be = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, be);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedProduct(SearchRelatedProductToNative message)
        {
            List<ProductDto> productDtoList = new List<ProductDto>();
            // The helper is disposed once every related object has been looked up.
            using (DrupalCmsHelper drupalCmsHelper = new DrupalCmsHelper(_handlerSettings))
            {

                foreach (SearchRelatedObject searchRelatedObject in message.SearchRelatedObjectList)
                {
                    // Objects with an empty source or another source are skipped; the comparison
                    // ignores case.
                    if (!string.IsNullOrEmpty(searchRelatedObject.ObjectSource) && string.Compare(searchRelatedObject.ObjectSource, _objectSource, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        ProductDto productDto = drupalCmsHelper.GetProductFromId(searchRelatedObject.ObjectId);
                        // Ids the helper returns no product for are left out rather than sent as
                        // nulls.
                        if (productDto != null)
                        {
                            productDtoList.Add(productDto);
                        }
                    }
                }

            }
            // When nothing is found, no response is sent and only a debug line is logged; Handle
            // still sends the completed notification.
            if (productDtoList.Count > 0)
            {
                _logger.Debug("No. of product " + productDtoList.Count.ToString());
                // Converted to a BaseDto list because the response's DtoList takes base DTOs.
                await SendResponseMessage(productDtoList.ToList<BaseDto>(), message);
            }
            else { _logger.Debug("No. of product is 0 "); }
        }

        private async Task SendResponseMessage(List<BaseDto> productDtoList, SearchRelatedProductToNative requestMessage)
        {
            // Each sublist from Split becomes one response, sent in order to the return address.
            List<List<BaseDto>> responseProductDtoList = productDtoList.Split(_handlerSettings.ResultPerResponse);
            foreach (List<BaseDto> productSubDtoList in responseProductDtoList)
            {
                // Built from the request by InstantiateFrom, then the routing fields below are set
                // explicitly for each chunk.
                SearchRelatedResponse responseMessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedProductToNative, SearchRelatedResponse>(requestMessage);
                responseMessage.Handler = _objectSource;
                responseMessage.MessageId = MessageContextObj.Headers[Rebus.Messages.Headers.CorrelationId].ToString();
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = productSubDtoList;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.Product;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);

            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedProductToNative requestMessage)
        {
            SearchStarted msg = new SearchStarted();
            msg.Handler = _objectSource;
            msg.ContentType = EntityFqdn.Product;
            msg.MessageId = MessageContextObj.Headers[Rebus.Messages.Headers.CorrelationId].ToString();
            msg.UniqueId = requestMessage.UniqueId;

            // The flag is set before the send, so if the send throws, the exception path still
            // tries to send completed.
            _isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, msg);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedProductToNative requestMessage)
        {
            if (_isSearchStartedMessageSent)
            {
                SearchCompleted msg = new SearchCompleted();
                msg.Handler = _objectSource;
                msg.ContentType = EntityFqdn.Product;
                msg.MessageId = MessageContextObj.Headers[Rebus.Messages.Headers.CorrelationId].ToString();
                msg.UniqueId = requestMessage.UniqueId;

                // Cleared before sending so a second call, such as from the exception path after a
                // failed send, does not send completed again.
                _isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, msg);
            }
        }
    }
}
