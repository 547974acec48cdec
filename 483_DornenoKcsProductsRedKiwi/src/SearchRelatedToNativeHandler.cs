/*
 * Answers a request for products related to a list of native objects. For each object whose source
 * is this handler's namespace, it asks a client for one related product. The products found are
 * sent back in chunks sized by ResultPerResponse, between search-started and search-completed
 * notifications to the request's return address. A per-instance flag ties the two notifications
 * together, so completed goes out at most once and only after started was attempted. This holds on
 * the failure path too, where a business exception message is sent first. A null or empty object
 * list makes the handler send nothing.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dd = Dorneno.Kcs.Products.Dtos;
using CoreDtos = Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Products.RedKiwi
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        #region Private Fields

        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// The flag is set just before the started message is sent and cleared just before the
        /// completed message is sent; SendSearchCompletedNotification checks it.
        /// </summary>
        private bool isSearchStartedMessageSent = false;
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
        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// This method initiates the search for Related Product fro Native object
        /// </summary>
        /// <param name="message">request message for searching related products</param>
        /// <returns>Search Result sent to Search Response</returns>
        public async Task Handle(SearchRelatedProductToNative message)
        {
            try
            {
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    // The order matters: the started notification sets the flag that allows the
                    // completed notification to go out.
                    await SendSearchStartedNotification(message);
                    await SearchRelatedProduct(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                if (Bus != null)
                {
                    ProductBusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
                    // Completed is sent here only if started was attempted. If the failure came
                    // from the completed send itself, the flag is already false and nothing more
                    // is sent.
                    await SendSearchCompletedNotification(message);
                }
            }
        }
        #endregion

        #region Non Public Methods
        private async Task SearchRelatedProduct(SearchRelatedProductToNative message)
        {
            List<Dd.ProductDto> productList = new List<Dd.ProductDto>();

            // The client is disposed when the loop ends, before any response is sent.
            using (RedKiwiClient redKiwiClient = new RedKiwiClient())
            {
                foreach (var searchRelatedObject in message.SearchRelatedObjectList)
                {
                    // Objects from other sources are skipped without a lookup, and the source
                    // comparison ignores case.
                    if (!String.IsNullOrEmpty(searchRelatedObject.ObjectSource)
                   && string.Compare(searchRelatedObject.ObjectSource, this.GetType().Namespace,
                        StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        Dd.ProductDto productDto = redKiwiClient.RelatedSearchProduct(searchRelatedObject.ObjectId);

                        // A null result is dropped. For example, three objects, two from this
                        // source and one of those yielding null, leave one product to send.
                        if (productDto != null)
                        {
                            productList.Add(productDto);
                        }
                    }
                }
            }
            // With no products, no response is sent, but Handle still sends the started and
            // completed notifications.
            if (productList.Count > 0)
            {
                _logger.Debug("No. of product " + productList.Count);
                // ToList<BaseDto> copies the products into a new list typed as the base DTO, which
                // is the list type SendResponseMessage takes.
                await SendResponseMessage(productList.ToList<CoreDtos.BaseDto>(), message);
            }
            else
            {
                _logger.Debug("No. of product is 0 ");
            }
        }

        private async Task SendResponseMessage(List<CoreDtos.BaseDto> productDtoList, SearchRelatedProductToNative requestMessage)
        {
            // Each chunk returned by Split becomes its own SearchRelatedResponse. The chunk size
            // comes from HandlerSettings.ResultPerResponse, which falls back to 20.
            List<List<CoreDtos.BaseDto>> dtoListArray = productDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (List<CoreDtos.BaseDto> dtoList in dtoListArray)
            {
                SearchRelatedResponse responseMessage = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                // These assignments come after InstantiateFrom, so they override any values it set
                // for the same fields.
                responseMessage.Handler = this.GetType().FullName;
                // Reading this header needs the message context of the message being handled.
                responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = dtoList;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.Product;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedProductToNative requestMessage)
        {
            SearchStarted searchStartedMessage = new SearchStarted() { Handler = this.GetType().FullName, ContentType = EntityFqdn.Product, MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = requestMessage.UniqueId };
            SearchStarted searchStartedNotificationMessage = searchStartedMessage.InstantiateFrom(requestMessage);
            // The flag is set before the send, so if the send throws, the catch in Handle still
            // sends the completed notification.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStartedNotificationMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedProductToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompletedMessage = new SearchCompleted() { Handler = this.GetType().FullName, ContentType = EntityFqdn.Product, MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = requestMessage.UniqueId };
                SearchCompleted searchCompletedNotificationMessage = searchCompletedMessage.InstantiateFrom(requestMessage);
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompletedNotificationMessage);
            }
        }
        #endregion
    }
}
