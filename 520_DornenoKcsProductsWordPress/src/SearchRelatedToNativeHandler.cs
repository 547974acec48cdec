/*
 * Answers requests for products related to native objects. For each listed object whose
 * ObjectSource matches this namespace, the product is fetched from WordPress, and the found
 * products are sent back in chunks to the request's ReturnAddress. The work is wrapped in
 * SearchStarted and SearchCompleted messages. The isSearchStartedMessageSent flag lets a
 * completion go out only after a started message, and only once for each started message. A null
 * or empty object list produces no messages at all.
 */
using Dorneno.Kcs.Core.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using log4net;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Products.WordPress
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        readonly IBus _bus;
        ILog _logger;
        /// <summary>
        /// Instance state: set when a started message is sent and cleared when the completion is
        /// sent. A completion is skipped while it is false.
        /// </summary>
        bool isSearchStartedMessageSent;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }


        public async Task Handle(SearchRelatedProductToNative message)
        {
            try
            {
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);

                    await SearchRelatedProduct(message);

                    await SendSearchCompletedNotification(message);
                }
            }
            catch (System.Exception exception)
            {
                _logger.Error(exception);
                if (Bus != null)
                {
                    BusinessExceptionMessage productBusinessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, exception);
                    // Errors go to the request's ReturnAddress, not the PRODUCT queue, and no
                    // empty product response is sent. The completion follows only if the flag was
                    // set.
                    await AldevikBus.Send(Bus, message.ReturnAddress, productBusinessExceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        async Task SearchRelatedProduct(SearchRelatedProductToNative message)
        {
            var productDtoList = new List<Dorneno.Kcs.Products.Dtos.ProductDto>();
            // One client serves all objects and is disposed when the loop ends.
            using (var wordPressClient = new WordPressClient())
            {
                foreach (var relatedSearchObject in message.SearchRelatedObjectList)
                {
                    // Objects from other sources are skipped using a case-insensitive comparison,
                    // and null products are dropped. For example, three objects of which two match
                    // and one fetch returns null yield one product.
                    if (!string.IsNullOrEmpty(relatedSearchObject.ObjectSource) && string.Compare(relatedSearchObject.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var productDto = wordPressClient.RelatedSearchProduct(relatedSearchObject.ObjectId);
                        if (productDto != null)
                        {
                            productDtoList.Add(productDto);
                        }
                    }
                }
            }

            // When nothing is found, no SearchRelatedResponse is sent, only the started and
            // completed messages.
            if (productDtoList.Count > 0)
            {
                _logger.Debug("No. of product " + productDtoList.Count);
                // The list is converted to BaseDto elements because the response's DtoList takes
                // base dtos.
                await SendResponseMessage(productDtoList.ToList<Core.Dtos.BaseDto>(), message);
            }
            else
            {
                _logger.Debug("No. of product is 0 ");
            }

        }

        async Task SendResponseMessage(List<Core.Dtos.BaseDto> productDtoList, SearchRelatedProductToNative requestMessage)
        {
            var searchRelatedDtoList = productDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (var searchRelatedDto in searchRelatedDtoList)
            {
                // The property assignments run after InstantiateFrom, so their values win over
                // anything it copied.
                SearchRelatedResponse searchRelatedResponse = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                searchRelatedResponse.Handler = GetType().FullName;
                searchRelatedResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString();
                searchRelatedResponse.SessionId = requestMessage.SessionId;
                searchRelatedResponse.UniqueId = requestMessage.UniqueId;
                searchRelatedResponse.DtoList = searchRelatedDto;
                searchRelatedResponse.UserId = requestMessage.UserId;
                searchRelatedResponse.UICulture = requestMessage.UICulture;
                searchRelatedResponse.ResponseEntityType = EntityFqdn.Product;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchRelatedResponse);
            }
        }
        async Task SendSearchStartedNotification(SearchRelatedProductToNative requestMessage)
        {
            var products = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Product,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                UniqueId = requestMessage.UniqueId,
            }.InstantiateFrom(requestMessage);
            // The flag is set before the send, so if the send itself throws, the catch block still
            // attempts a completion.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, products);
        }

        async Task SendSearchCompletedNotification(SearchRelatedProductToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                var products = new SearchCompleted
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Product,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                    UniqueId = requestMessage.UniqueId,
                }.InstantiateFrom(requestMessage);
                // Clearing the flag stops a second completion, for example when one has already
                // been sent and the catch block runs.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, products);
            }
        }
    }
}
