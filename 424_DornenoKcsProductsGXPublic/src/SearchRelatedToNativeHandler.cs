/*
 * Finds the products related to a list of objects from a request and sends them to the request's
 * ReturnAddress. When the list has items, a started notification goes first. Then each object
 * whose ObjectSource matches this namespace, ignoring case, is looked up, and the found products
 * are sent in chunks. A completed notification ends the sequence. A null or empty list produces no
 * messages. The isSearchStartedMessageSent field links the two notifications, so completed follows
 * only a started message, once for each.
 */
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Dorneno.Kcs.Products.Dtos;

namespace Dorneno.Kcs.Products.GXPublic
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        private readonly IBus _bus;

        public IBus Bus { get { return _bus; } }
        private log4net.ILog _logger;

        /// <summary>
        /// Set when a started notification is built and cleared when the completed one is sent. The
        /// error path therefore sends completed only if started went out first.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        public async Task Handle(SearchRelatedProductToNative message)
        {
            try
            {
                // A null or empty list skips everything, so not even the started or completed
                // notifications are sent.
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
                if (Bus != null)
                {
                     
                    BusinessExceptionMessage responseMessage = ExceptionTransmitter.GetMessageUsingException<Messages.ProductBusinessExceptionMessage>(message, ex);
                     
                    // Errors go to the request's ReturnAddress; the product search handler sends
                    // them to the hub queue instead.
                    await AldevikBus.Send(Bus, message.ReturnAddress, responseMessage);
                    // If the failure came before the started notification, the flag is still false
                    // and no completed notification is sent.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedProduct(SearchRelatedProductToNative message)
        {
            List<ProductDto> productDtoList = new List<ProductDto>();
            // One helper serves every object and is disposed after the loop.
            using (GxPublicHelper gxHelper = new GxPublicHelper(null))
            {
                foreach (SearchRelatedObject relatedObject in message.SearchRelatedObjectList)
                {
                    // Objects from other sources are skipped, and so are lookups that return null.
                    if (!string.IsNullOrEmpty(relatedObject.ObjectSource) && string.Compare(relatedObject.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        ProductDto productDto = gxHelper.RelatedSearchProduct(relatedObject.ObjectId);
                        if (productDto != null)
                        {
                            productDtoList.Add(productDto);
                        }                        
                    }
                }
            }

            // With no products found, no response message is sent; the client gets only the
            // started and completed notifications.
            if (productDtoList.Count > 0)
            {
                _logger.Debug("No. of product " + productDtoList.Count.ToString());
                // The list is converted to BaseDto because the response's DtoList and the chunking
                // both work on that type.
                await SendResponseMessage(productDtoList.ToList<BaseDto>(), message);
            }
            else
            {
                _logger.Debug("No. of product is 0 ");
            }
        }

        private async Task SendResponseMessage(List<BaseDto> productDtoList, SearchRelatedProductToNative requestMessage)
        {
            var taskDtoChunks = productDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (List<BaseDto> dtoList in taskDtoChunks)
            {
                // The fields are assigned after InstantiateFrom, so these are the values carried
                // by each chunk's message.
                SearchRelatedResponse searchProductResponse = new SearchRelatedResponse().InstantiateFrom<SearchRelatedProductToNative, SearchRelatedResponse>(requestMessage);
                searchProductResponse.Handler = GetType().FullName;
                searchProductResponse.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                searchProductResponse.SessionId = requestMessage.SessionId;
                searchProductResponse.UniqueId = requestMessage.UniqueId;
                searchProductResponse.DtoList = dtoList;
                searchProductResponse.UserId = requestMessage.UserId;
                searchProductResponse.UICulture = requestMessage.UICulture;
                searchProductResponse.ResponseEntityType = EntityFqdn.Product;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchProductResponse);
            }
        }
        private async Task SendSearchStartedNotification(Messages.SearchRelatedProductToNative requestMessage)
        {            
            SearchStarted message = new SearchStarted()
            {
                
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Product,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            };
              
            SearchStarted searchStarted = message.InstantiateFrom(requestMessage);
            // The flag is set before the send, so a failure from here on still leads the error
            // path to send a completed notification.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStarted);
        }

        private async Task SendSearchCompletedNotification(Messages.SearchRelatedProductToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                 
                SearchCompleted message = new SearchCompleted()
                {
                     
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.Product,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                };
                SearchCompleted searchCompletedMessage = message.InstantiateFrom(requestMessage);
                // Cleared before the send so that a second call cannot send another completed
                // notification.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompletedMessage);
            }
        }

         
    }
}
