/*
 * Answers SearchRelatedProductToNative requests. For each related object whose source is this
 * namespace, it loads the product by id through one SduVindHelper, then sends the products in
 * pages to the request's return address. Started and completed notifications, also sent to the
 * return address, bracket the work. The isSearchStartedMessageSent field makes sure a completed
 * notification goes out only after a started one. On failure, a business exception message goes to
 * the return address, followed by the completed notification if started was sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Products.SduVind
{
    /// <summary>
    /// Handler class to do the Search Related Documents handler
    /// </summary>
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set when the started notification is prepared and cleared when the completed one is
        /// sent. It pairs the two notifications for this handler instance.
        /// </summary>
        private bool isSearchStartedMessageSent;

        /// <summary>
        /// Gets Bus
        /// </summary>
        public IBus Bus => _bus;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedToNativeHandler"/> class.
        /// </summary>
        /// <param name="bus">bus parameter</param>
        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }
        /// <summary>
        /// Handle method
        /// </summary>
        /// <param name="message">Message parameter</param>
        /// <returns>returns the task</returns>
        public async Task Handle(SearchRelatedProductToNative message)
        {
            try
            {
                // A null or empty list produces no message at all, not even notifications.
                if (message.SearchRelatedObjectList != null
                    && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedProduct(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                if (_bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage =
                      ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, e);

                    // Unlike the product search handler, the error goes to the request's return
                    // address rather than the hub queue. The completed notification that follows
                    // is sent only if started was sent.
                    await AldevikBus.Send(this.Bus, message.ReturnAddress, businessExceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// SearchRelatedProduct method
        /// </summary>
        /// <param name="message">SearchProductRequest parameter</param>
        /// <returns>returns the task</returns>
        private async Task SearchRelatedProduct(SearchRelatedProductToNative message)
        {
            List<ProductDto> productDtoList = new List<ProductDto>();
            // A single helper serves every item and is disposed once the loop ends.
            using (SduVindHelper sduVindHelper = new SduVindHelper())
            {
                foreach (SearchRelatedObject item in message.SearchRelatedObjectList)
                {
                    // Items from other sources are skipped. The source is compared with this
                    // namespace ignoring case.
                    if (!string.IsNullOrEmpty(item.ObjectSource) && string.Compare(item.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Items without an id, and ids for which the helper returns null, add
                        // nothing to the list.
                        if (!string.IsNullOrEmpty(item.ObjectId))
                        {
                            var productDto = sduVindHelper.GetProductFromId(item.ObjectId);
                            if (productDto != null)
                            {
                                productDtoList.Add(productDto);
                            }
                        }
                    }
                }
            }

            // With no products found, no response is sent; only the started and completed
            // notifications go out.
            if (productDtoList.Count > 0)
            {
                _logger.Debug("No. of product " + productDtoList.Count.ToString());
                // The list is converted to BaseDto elements because the response's DtoList takes
                // base DTOs.
                await SendResponseMessage(productDtoList.ToList<BaseDto>(), message);
            }
            else
            {
                _logger.Debug("No. of product is 0 ");
            }
        }

        /// <summary>
        /// Method to send response
        /// </summary>
        /// <param name="productDtoList">productDtoList parameter</param>
        /// <param name="requestMessage">requestMessage parameter</param>
        /// <returns>returns the task</returns>
        private async Task SendResponseMessage(List<BaseDto> productDtoList, SearchRelatedProductToNative requestMessage)
        {
            // Pages are sized by ResultPerResponse, which defaults to 20.
            List<List<BaseDto>> productDtoListPaged = productDtoList.Split(HandlerSettings.ResultPerResponse);

            foreach (var productList in productDtoListPaged)
            {

                // InstantiateFrom runs first, so the assignments below win over any values it
                // copied.
                SearchRelatedResponse searchResponse = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                searchResponse.Handler = this.GetType().FullName;
                searchResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                searchResponse.SessionId = requestMessage.SessionId;
                searchResponse.UniqueId = requestMessage.UniqueId;
                searchResponse.DtoList = productList;
                searchResponse.UserId = requestMessage.UserId;
                searchResponse.UICulture = requestMessage.UICulture;
                searchResponse.ResponseEntityType = EntityFqdn.Product;

                await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchResponse);
            }
        }

        /// <summary>
        /// Method to Send Search Started Notification
        /// </summary>
        /// <param name="requestMessage">message parameter</param>
        /// <returns>returns the task</returns>
        private async Task SendSearchStartedNotification(SearchRelatedProductToNative requestMessage)
        {
            SearchStarted searchStarted = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Product,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom(requestMessage);

            // The flag is set before the send. If the send throws, the catch in Handle still sends
            // a completed notification.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchStarted);
        }

        /// <summary>
        /// Method to Send Search Completed Notification
        /// </summary>
        /// <param name="requestMessage">message parameter</param>
        /// <returns>returns the task</returns>
        private async Task SendSearchCompletedNotification(SearchRelatedProductToNative requestMessage)
        {
            // Without a prior started notification nothing is sent, so an early failure produces
            // only the error message.
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompleted = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.Product,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId
                }.InstantiateFrom(requestMessage);

                // The flag is cleared before sending, so a second call on this instance sends
                // nothing.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchCompleted);
            }
        }
    }
}
