/*
 * Answers a request for products related to a list of objects. Each object whose source matches
 * this handler's source is converted by a SamenwerkendeCatalogiHelper, and the products found go
 * back to the request's return address in batches. The batches are bracketed by search-started and
 * search-completed notifications. Handle must run first, because it builds the _handlerSettings
 * that the later steps read. The isSearchStartedMessageSent flag makes the completed notification
 * go out only after a started one. On any failure, Handle logs the error and sends an exception
 * message.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Products.Dtos;

namespace Dorneno.Kcs.SupportClasses.SamenwerkendeCatalogi
{
    public class SearchRelatedToNativeHandler
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set when the started notification is sent and cleared when the completed one is sent, so
        /// completed goes out at most once per started.
        /// </summary>
        private bool isSearchStartedMessageSent;
        private string _objectSource;
        /// <summary>
        /// Rebuilt from the settings dictionary on every Handle call. The helper and the batch size
        /// read it later.
        /// </summary>
        private HandlerSettings _handlerSettings;

        public IBus Bus => _bus;

        public SearchRelatedToNativeHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        public async Task Handle(SearchRelatedProductToNative message, IDictionary<string, string> settings)
        {
            try
            {
                _handlerSettings = new HandlerSettings(settings);

                // A null or empty list sends nothing, not even the started or completed
                // notifications.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await this.SendSearchStartedNotification(message);
                    await this.SearchRelatedProduct(message);
                    await this.SendSearchCompletedNotification(message);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                // Without a bus the error is only logged. Otherwise the exception message is sent,
                // followed by completed if started had already gone out.
                if (Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, e);
                    await AldevikBus.Send(Bus, message.ReturnAddress, exceptionMessage);
                    await this.SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedProduct(SearchRelatedProductToNative message)
        {
            List<ProductDto> productList = new List<ProductDto>();
            // The helper is disposed before any response is sent, once all objects are converted.
            using (SamenwerkendeCatalogiHelper productConverterHelper = new SamenwerkendeCatalogiHelper(_handlerSettings, _objectSource))
            {
                foreach (SearchRelatedObject searchRelatedObject in message.SearchRelatedObjectList)
                {
                    // Objects with a null or empty source are skipped. Sources are matched
                    // ignoring case, so "ABC" matches "abc".
                    if (!string.IsNullOrEmpty(searchRelatedObject.ObjectSource) && string.Compare(searchRelatedObject.ObjectSource, _objectSource, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        ProductDto productDto = productConverterHelper.RelatedSearchProduct(searchRelatedObject.ObjectId);
                        // Objects the helper cannot resolve give null and are dropped.
                        if (productDto != null)
                        {
                            productList.Add(productDto);
                        }
                    }
                }
            }

            // If nothing was found, no response is sent, but Handle still sends completed.
            if (productList.Count > 0)
            {
                _logger.Debug("No. of product " + productList.Count);
                await SendResponseMessage(productList.ToList<BaseDto>(), message);
            }
            else
            {
                _logger.Debug("No. of product is 0 ");
            }
        }

        private async Task SendResponseMessage(List<BaseDto> productDtoList, SearchRelatedProductToNative requestMessage)
        {
            // One response message is sent for each chunk that Split returns, sized by
            // ResultPerResponse.
            var splitProductList = productDtoList.Split(_handlerSettings.ResultPerResponse);
            foreach (var tempProductDtoList in splitProductList)
            {
                SearchRelatedResponse responseMessage = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                //Set mandatory parameters
                responseMessage.Handler = GetType().FullName;
                // Copies the correlation id of the incoming Rebus message, so this must run while
                // a message is being handled.
                responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = tempProductDtoList.ToList();
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.Product;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedProductToNative requestMessage)
        {
            var message = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Product,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };
            var searchStartedMessage = message.InstantiateFrom(requestMessage);
            // Set before sending, so if the send throws, the catch in Handle still tries to send
            // completed.
            this.isSearchStartedMessageSent = true;
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedProductToNative requestMessage)
        {
            if (this.isSearchStartedMessageSent)
            {
                var message = new SearchCompleted
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Product,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId
                };
                var searchCompletedMessage = message.InstantiateFrom(requestMessage);
                // Cleared before sending, so a later call from the catch path cannot send
                // completed a second time.
                this.isSearchStartedMessageSent = false;
                await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchCompletedMessage);
            }
        }
    }
}
