/*
 * Looks up related products for a request and sends them back to the request's return address. It
 * only looks up objects whose source matches this namespace, fetching each one through
 * SimSiteHelper. Handle fixes the order: a search-started notice, then the lookup with its chunked
 * responses, then a search-completed notice. The isSearchStartedMessageSent field pairs the two
 * notices, so a completed notice goes out only after a started one. This includes the error path,
 * where a business exception message is sent first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Products.SimSite
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        public IBus Bus
        {
            get { return _bus; }
        }
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set when the started notice is sent and cleared when the completed notice is sent, so at
        /// most one completed notice follows each started notice.
        /// </summary>
        private bool isSearchStartedMessageSent;

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        public async Task Handle(SearchRelatedProductToNative message)
        {
            try
            {
                // A null or empty list sends nothing, not even the started or completed notices.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedProduct(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                // Any failure, in the lookup or in a send, is logged and reported back as a
                // ProductBusinessExceptionMessage. The completed notice then goes out only if the
                // started notice had already been sent, because that method checks the flag
                // itself.
                _logger.Error(ex);
                if (Bus != null)
                {
                    BusinessExceptionMessage m = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, m);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedProduct(SearchRelatedProductToNative message)
        {
            List<ProductDto> productDtoList = new List<ProductDto>();
            // The helper gets no web client, so it creates its own on the first download and
            // disposes it when the using block ends.
            using (SimSiteHelper helper = new SimSiteHelper(null))
            {
                foreach (SearchRelatedObject relatedObject in message.SearchRelatedObjectList)
                {
                    // Only objects whose ObjectSource equals this class's namespace, compared
                    // case-insensitively, are looked up; the helper stamps the same namespace on
                    // the DTOs it builds. Ids that yield no DTO are skipped.
                    if (!string.IsNullOrEmpty(relatedObject.ObjectSource) && string.Compare(relatedObject.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                    {

                        ProductDto productDto = helper.RelatedSearchProduct(relatedObject.ObjectId);
                        if (productDto != null)
                        {
                            productDtoList.Add(productDto);
                        }
                    }
                }
            }

            // When nothing was found no response is sent, only the started and completed notices.
            if (productDtoList.Count > 0)
            {
                _logger.Debug("No. of product " + productDtoList.Count);
                await SendResponseMessage(productDtoList.ToList<BaseDto>(), message);
            }
            else
            {
                _logger.Debug("No. of product is 0 ");
            }
        }

        private async Task SendResponseMessage(List<BaseDto> productDtoList, SearchRelatedProductToNative requestMessage)
        {
            // Each group returned by Split, sized by ResultPerResponse, becomes its own response
            // message to the same return address.
            List<List<BaseDto>> splitedDtoList = productDtoList.Split(HandlerSettings.ResultPerResponse);

            foreach (List<BaseDto> dtoList in splitedDtoList)
            {
                // Values are copied from the request first, so the explicit assignments below take
                // precedence.
                SearchRelatedResponse response = (new SearchRelatedResponse()).InstantiateFrom<SearchRelatedProductToNative, SearchRelatedResponse>(requestMessage);


                response.Handler = GetType().FullName;
                // MessageContext.Current is only available while Rebus is dispatching a message,
                // so this method must run inside Handle; the request's correlation id links every
                // response to it.
                response.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                response.SessionId = requestMessage.SessionId;
                response.UniqueId = requestMessage.UniqueId;
                response.DtoList = dtoList;
                response.UserId = requestMessage.UserId;
                response.UICulture = requestMessage.UICulture;
                response.ResponseEntityType = EntityFqdn.Product;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedProductToNative requestMessage)
        {
            SearchStarted m = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Product,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            };
            
            SearchStarted searchStarted = m.InstantiateFrom<SearchRelatedProductToNative, SearchStarted>(requestMessage);
            // The flag is set before the send, so if the send throws, the catch in Handle still
            // sends a completed notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStarted);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedProductToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted m = new SearchCompleted
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Product,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                };
                SearchCompleted searchCompleted = m.InstantiateFrom<SearchRelatedProductToNative, SearchCompleted>(requestMessage);
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompleted);
            }
        }
    }
}
