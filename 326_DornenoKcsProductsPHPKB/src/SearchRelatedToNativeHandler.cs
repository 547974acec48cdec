/*
 * Answers a request for knowledge-base items related to objects from other sources by fetching
 * each referenced article by id and returning it as a product. Handle acts only on a non-empty
 * related-object list. It then sends a started notification, the chunked results and a completed
 * notification, all addressed to the request's return address. Only related objects whose
 * ObjectSource names this namespace are fetched. The isSearchStartedMessageSent field pairs the
 * notifications: completed follows only a started and goes out at most once per started, including
 * on the failure path.
 */
using System;
using System.Collections.Generic;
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
using Rebus.Messages;
using Rebus.Pipeline;
using System.Linq;

namespace Dorneno.Kcs.Products.PHPKB
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        #region Data members
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set when the started notification is prepared and cleared when completed is sent. The
        /// catch block relies on it to avoid a second completed after a successful run, or a
        /// completed with no started.
        /// </summary>
        private bool isSearchStartedMessageSent;
        #endregion Data members

        #region Constructor
        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }
        #endregion Constructor

        #region Exposed methods
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Searches the related product to native.
        /// </summary>
        /// <param name="message">The search related product to native.</param>
        public async Task Handle(SearchRelatedProductToNative message)
        {
            try
            {
                // A null or empty list sends nothing, not even notifications.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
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
                    var messsage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, exception);
                    // Failures go to the request's return address, not to the hub queue
                    // SearchProductHandler uses.
                    await AldevikBus.Send(Bus, message.ReturnAddress, messsage);

                    await this.SendSearchCompletedNotification(message);
                }
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Search the related document for the given object and send the response to the sender.
        /// </summary>
        /// <param name="message">The search product related request.</param>
        private async Task SearchRelatedProduct(SearchRelatedProductToNative message)
        {
            List<ProductDto> productList = new List<ProductDto>();
            using (PHPKBClient client = new PHPKBClient())
            {
                foreach (var relatedobj in message.SearchRelatedObjectList)
                {
                    // ObjectSource must equal this namespace ignoring case, the same value
                    // PHPKBHelper writes into Source; objects from other sources are skipped.
                    if (!string.IsNullOrEmpty(relatedobj.ObjectSource) && string.Compare(relatedobj.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Each article is downloaded separately. An exception for any one of them
                        // ends the loop, and the failure path runs instead, so nothing collected
                        // so far is sent.
                        var productDto = client.GetArticleById(relatedobj.ObjectId).ToProductDto();
                        if (productDto != null)
                        {
                            productList.Add(productDto);
                        }
                    }
                }
            }
            // When nothing matched, no response is sent, only the two notifications.
            if (productList.Count > 0)
            { 
                // ToList<BaseDto> upcasts the products to the element type SendResponseMessage
                // takes.
                await this.SendResponseMessage(productList.ToList<BaseDto>(), message);
            }
        }

        /// <summary>
        /// Sends the response message.
        /// </summary>
        /// <param name="productDtoList">The product dto list.</param>
        /// <param name="requestMessage">The message.</param>
        private async Task SendResponseMessage(List<BaseDto> productDtoList, SearchRelatedProductToNative requestMessage)
        {
            // Chunk size is ResultPerResponse; each chunk becomes its own response message, sent
            // in order.
            var chunkedIssueDtoCollection = productDtoList.Split(HandlerSettings.ResultPerResponse);
            
            foreach (var list in chunkedIssueDtoCollection)
            {
                // InstantiateFrom runs first and the assignments below come after it, so their
                // values are the ones that remain.
                SearchRelatedResponse searchRelatedResponse = new SearchRelatedResponse().InstantiateFrom<SearchRelatedProductToNative, SearchRelatedResponse>(requestMessage);
                searchRelatedResponse.Handler = this.GetType().FullName;
                searchRelatedResponse.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
                searchRelatedResponse.SessionId = requestMessage.SessionId;
                searchRelatedResponse.UniqueId = requestMessage.UniqueId;
                searchRelatedResponse.DtoList = list;
                searchRelatedResponse.UserId = requestMessage.UserId;
                searchRelatedResponse.UICulture = requestMessage.UICulture;
                searchRelatedResponse.ResponseEntityType = EntityFqdn.Products;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchRelatedResponse);
            }
        }

        /// <summary>
        /// Send a notification the start of the search.
        /// </summary>
        /// <param name="requestMessage">The message.</param>
        private async Task SendSearchStartedNotification(SearchRelatedProductToNative requestMessage)
        {
            SearchStarted searchStartedNotification = new SearchStarted
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Products,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            };

            searchStartedNotification = searchStartedNotification.InstantiateFrom<SearchRelatedProductToNative, SearchStarted>(requestMessage);
            // The flag is set before the send, so if that send fails the catch block still sends
            // completed.
            this.isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStartedNotification);
        }

        /// <summary>
        /// Sends the completed notification.
        /// </summary>
        /// <param name="requestmessage">The message.</param>
        private async Task SendSearchCompletedNotification(SearchRelatedProductToNative requestmessage)
        {
            // Skipped when started was never sent or when completed already went out for it.
            if (this.isSearchStartedMessageSent)
            {
                SearchCompleted searchCompletedNotification = new SearchCompleted
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.Products,
                    MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                    UniqueId = requestmessage.UniqueId
                };

                searchCompletedNotification = searchCompletedNotification.InstantiateFrom<SearchRelatedProductToNative, SearchCompleted>(requestmessage);
                this.isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestmessage.ReturnAddress, searchCompletedNotification);
            }
        }
        #endregion Private methods
    }
}
