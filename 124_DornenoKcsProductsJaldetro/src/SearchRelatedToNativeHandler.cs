/*
 * Answers a SearchRelatedProductToNative request by looking up the related objects that belong to
 * this Jaldetro handler and sending the found products back to the request's ReturnAddress. Handle
 * sends SearchStarted first. SearchRelatedProduct then gathers products through
 * JaldetroHelper.RelatedSearchProduct and hands them to SendResponseMessage, which sends one
 * SearchRelatedResponse per chunk. Finally SearchCompleted is sent. The isSearchStartedMessageSent
 * field links the two notifications, so SearchCompleted goes out only after a SearchStarted and
 * only once for it, also on the error path. All outgoing messages carry the Rebus correlation id
 * of the incoming message as MessageId.
 */
using System.Linq;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;
using log4net;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.SupportClasses.Jaldetro;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Products.Jaldetro
{
    /// <summary>
    /// Search product handler for all Jaldetro products
    /// </summary>
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Shared by the notification methods: it is set when SearchStarted is built and cleared
        /// before SearchCompleted is sent.
        /// </summary>
        private bool isSearchStartedMessageSent = false;
        IKcsOpusWebServiceSoapClient _iKcsOpusWebServiceSoapClient;
        private IMessageContext _messageContext;

        /// <summary>
        /// gets the bus object
        /// </summary>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        /// <summary>
        /// gets the message context
        /// </summary>
        public IMessageContext MessageContextObj
        {
            get
            {
                // An injected context takes precedence. Without one, the ambient Rebus context of
                // the message currently being handled is used.
                return _messageContext ?? MessageContext.Current;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bus"></param>
        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bus"></param>
        public SearchRelatedToNativeHandler(IBus bus, IKcsOpusWebServiceSoapClient iKcsOpusWebServiceSoapClient, IMessageContext messageContext, Dictionary<string, string> handlerSettings)
        {
            _bus = bus;
            _iKcsOpusWebServiceSoapClient = iKcsOpusWebServiceSoapClient;
            _messageContext = messageContext;

            // This overwrites the static HandlerSettings.AppSettings, so every other user of
            // HandlerSettings in the process sees the injected dictionary.
            HandlerSettings.AppSettings = handlerSettings;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        /// <summary>
        /// Handles a message of type <see cref="SearchRelatedProductToNative"/>
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(SearchRelatedProductToNative message)
        {
            try
            {
                // A null or empty list sends nothing at all, not even the start and completion
                // notifications.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);

                    await SearchRelatedProduct(message);

                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                // On failure the caller gets a ProductBusinessExceptionMessage built from the
                // exception, followed by SearchCompleted. SearchCompleted is sent only if
                // SearchStarted was already sent and not yet completed. If the failure happened
                // while building SearchStarted, the flag is still false and no completion follows.
                if (Bus != null)
                {
                    var dto = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, e);
                    await AldevikBus.Send(Bus, message.ReturnAddress, dto);

                    await SendSearchCompletedNotification(message);
                }
            }
        }
        /// <summary>
        /// Looks up the related Jaldetro products for the objects in the message and passes them to SendResponseMessage
        /// </summary>
        /// <param name="message">Message with the related objects to look up.</param>
        /// <returns>Task.</returns>
        private async Task SearchRelatedProduct(SearchRelatedProductToNative message)
        {
            List<ProductDto> productDtoList = new List<ProductDto>();
            using (var jaldetroHelper = new JaldetroHelper())
            {

                // An injected client replaces the client in the shared ServiceSingleton, and the
                // helper's Dispose at the end of this block disposes it.
                if (_iKcsOpusWebServiceSoapClient != null)
                {
                    jaldetroHelper.KcsOpusWebServiceSoapClient = _iKcsOpusWebServiceSoapClient;
                }

                foreach (var searchRelatedObject in message.SearchRelatedObjectList)
                {
                    // Only objects whose ObjectSource equals this class's namespace, ignoring
                    // case, are looked up. For example, "dorneno.kcs.products.jaldetro" matches,
                    // while any other source is skipped, including a longer name that starts with
                    // the namespace.
                    if (!string.IsNullOrEmpty(searchRelatedObject.ObjectSource) &&
                        string.Compare(searchRelatedObject.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var productDto = jaldetroHelper.RelatedSearchProduct(searchRelatedObject.ObjectId);

                        if (productDto != null)
                        {
                            productDtoList.Add(productDto);
                        }
                    }
                }
            }

            // With no product found, no response message is sent, and the caller receives only the
            // start and completion notifications.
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

        /// <summary>
        /// Sends a response message back for search.
        /// </summary>
        /// <param name="productDtoList">product object dto list that returned by Jaldetro search service</param>
        /// <param name="requestMessage">The request message.</param>
        /// <returns>Task.</returns>
        private async Task SendResponseMessage(List<BaseDto> productDtoList, SearchRelatedProductToNative requestMessage)
        {
            // Split search result into multiple response messages based on ResultPerResponse key
            var breakResultObjectList = productDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (var tempDtoList in breakResultObjectList)
            {
                // Each chunk becomes its own response carrying the same correlation id, session,
                // unique id, user and culture from the request.
                var responseMessage = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                responseMessage.Handler = GetType().FullName;
                responseMessage.MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString();
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = tempDtoList;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.Product;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }

        }


        /// <summary>
        /// Sends a notification that the search has started.
        /// </summary>
        /// <param name="requestMessage">The request message.</param>
        /// <returns>Task.</returns>
        private async Task SendSearchStartedNotification(SearchRelatedProductToNative requestMessage)
        {
            var responseMessage = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Product,
                MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString(),
                UniqueId = requestMessage.UniqueId
            };
            // The flag is set before the send, so if the send throws, Handle's catch still sends
            // SearchCompleted.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }

        /// <summary>
        /// Sends a notification that the search has completed.
        /// </summary>
        /// <param name="requestMessage">The request message.</param>
        /// <returns>Task.</returns>
        private async Task SendSearchCompletedNotification(SearchRelatedProductToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                var responseMessage = new SearchCompleted
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Product,
                    MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString(),
                    UniqueId = requestMessage.UniqueId
                };
                // Cleared before sending, so a failure during this send does not cause a second
                // SearchCompleted from Handle's catch.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }

    }
}
