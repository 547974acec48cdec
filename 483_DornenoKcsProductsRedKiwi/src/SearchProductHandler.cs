/*
 * Handles SearchProductRequest messages from the Rebus bus for this product source. Handle first
 * decides whether to run at all: for an all-sources request it asks ApplicationSettings whether
 * this namespace takes part, otherwise it may answer with an alternate-search response instead of
 * searching. A search then sends, in order, a started notice, the result batches, an optional
 * spell-check suggestions message and a completed notice. An exception at any step is logged and,
 * when a bus is set, followed by a business exception message, an empty result and a completed
 * notice.
 */
using System;
using Dorneno.Kcs.Configuration;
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
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Products.RedKiwi
{
    public class SearchProductHandler : IHandleMessages<SearchProductRequest>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }
        private ILog _logger;
        // the c'tor of your handler will receive an IBus that you may use to reply...
        public SearchProductHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchProductHandler));
        }

        /// <summary>
        /// The source-location check lets the request through when either side is empty or both
        /// match ignoring case; for example, a message NL with setting nl searches, while NL with
        /// BE sends nothing. In the catch block, the empty result and the completed notice go out
        /// even if the failure happened before the started notice was sent.
        /// </summary>
        public async Task Handle(SearchProductRequest message)
        {
            try
            {
                bool sendRequest = true;

                if (message.IsAllSourceRequest)
                {
                    using (var appSettings = new ApplicationSettings())
                    {
                        // When all-sources search is disabled for this namespace, nothing at all
                        // is sent for the request.
                        sendRequest = appSettings.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }
                else
                {
                    // When alternate search is enabled, the request is answered only by the
                    // alternate-search response and no search runs.
                    if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                    {
                        // Awaited, so the handler waits for this send to complete and any fault in
                        // it is caught below.
                        await SendAlternateSearchResponse(message);
                        sendRequest = false;
                    }
                }

                if (sendRequest && (string.IsNullOrEmpty(message.SourceLocation) || string.IsNullOrEmpty(HandlerSettings.SourceLocation) || string.Compare(message.SourceLocation, HandlerSettings.SourceLocation, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    // The start and finish notices are awaited, so they go out before and after the
                    // result messages.
                    await SendSearchStartedNotification(message);
                    await SearchProduct(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (this.Bus != null)
                {
                    // Every send in this block is awaited, in order.
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
                    // The exception message is sent to the PRODUCT hub queue, while the completed
                    // notice goes out through Reply.
                    await AldevikBus.Send(_bus, HubQueueName.PRODUCT, businessExceptionMessage);
                    await SendSearchProductResponse(new List<ProductDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Sets the culture for resource lookups from the request before the caption is built;
        /// CultureLanguageId is set on the Resources type, so the value is shared by all readers.
        /// MessageId comes from the correlation header of the current Rebus message, so this only
        /// works while a message is being handled. The result of InstantiateFrom replaces the
        /// response before it is sent.
        /// </summary>
        private async Task SendAlternateSearchResponse(SearchProductRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            Resources.CultureLanguageId = requestMessage.UICulture;

            AlternateSearchResponse response = new AlternateSearchResponse()
            {
                Handler = this.GetType().Namespace,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                AlternateSearchType = AlternateSearchType.ALTERNATE_SEARCH,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId,
            };

            response = response.InstantiateFrom<SearchProductRequest, AlternateSearchResponse>(requestMessage);
            await AldevikBus.Send(this.Bus, HubQueueName.PRODUCT, response);
        }

        /// <summary>
        /// Returns without sending anything, not even an empty result or spell check, when the
        /// request names another handler. Only the first string criterion is used: its value
        /// becomes the query and spell-check input, but the remote search runs only when its name
        /// upper-cases to the ProductDto name field. For example, a first criterion for another
        /// field sends one empty result plus a spell check for its value. A null criterion name
        /// throws, and Handle catches it.
        /// </summary>
        private async Task SearchProduct(SearchProductRequest searchProductRequest)
        {
            if (!string.IsNullOrEmpty(searchProductRequest.Handler) && string.Compare(searchProductRequest.Handler, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
                return;

            List<ProductDto> productDtoList = new List<ProductDto>();
            _logger.Debug("Entered into Search Product Handler");
            SearchDto searchDto = searchProductRequest.SearchDto;
            Resources.CultureLanguageId = searchProductRequest.UICulture;
            string query = string.Empty;
            if (searchDto != null)
            {
                if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
                {
                    query = searchDto.StringCriteriaList[0].Value;
                    if (searchDto.StringCriteriaList[0].Name.ToUpperInvariant() == "DORNENO.KCS.PRODUCTS.DTOS.PRODUCTDTO.NAME")
                    {
                        productDtoList = new RedKiwiClient().SearchProducts(searchDto.StringCriteriaList[0].Value);
                    }

                    if (productDtoList != null && productDtoList.Count > 0)
                    {
                        // SetScore rates the results against the query; when ShowFullScoreProducts
                        // is on, the list is replaced by what GetFullScroreProduct returns.
                        ProductUtility.SetScore(productDtoList, query);
                        productDtoList = HandlerSettings.ShowFullScoreProducts ? ProductUtility.GetFullScroreProduct(productDtoList) : productDtoList;
                    }
                }
            }

            // Both sends are awaited; the spell check goes out after the result batches.
            await SendResponseInChunks(productDtoList, searchProductRequest);
            await SendSpellCheckResponse(searchProductRequest, query);
        }

        /// <summary>
        /// Sends a suggestions message only when SpellCheck returns at least one suggestion;
        /// otherwise nothing goes out. The query is empty when the request had no criteria.
        /// </summary>
        private async Task SendSpellCheckResponse(SearchProductRequest requestMessage, string query)
        {
            List<string> suggestions = ProductUtility.SpellCheck(query, requestMessage.UICulture, GetType().Namespace);
            if (suggestions != null && suggestions.Count > 0)
            {
                AlternateSearchSuggestionsResponse response = new AlternateSearchSuggestionsResponse()
                {
                    Handler = GetType().Namespace,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    SessionId = requestMessage.SessionId,
                    UserId = requestMessage.UserId,
                    AlternateSearchType = AlternateSearchType.AlternateSuggestionSearch,
                    Suggestions = suggestions,
                    UniqueId = requestMessage.UniqueId,
                };

                response = response.InstantiateFrom<SearchProductRequest, AlternateSearchSuggestionsResponse>(requestMessage);
                await AldevikBus.Send(this.Bus, HubQueueName.PRODUCT, response);
            }
        }

        /// <summary>
        /// A non-empty list is split by ResultPerResponse and each batch from Split is sent as its
        /// own response, in order. A null or empty list still sends exactly one response, carrying
        /// that list as it is.
        /// </summary>
        private async Task SendResponseInChunks(List<ProductDto> productDtoList, Message message)
        {
            if (productDtoList != null && productDtoList.Count > 0)
            {
                foreach (List<ProductDto> chunck in productDtoList.Split(HandlerSettings.ResultPerResponse))
                {
                    await SendSearchProductResponse(chunck, message);
                }
            }
            else
            {
                await SendSearchProductResponse(productDtoList, message);
            }
        }

        /// <summary>
        /// Handler is the full type name here, while the alternate-search and spell-check responses
        /// use only the namespace.
        /// </summary>
        private async Task SendSearchProductResponse(List<ProductDto> productDtoList, Message message)
        {
            SearchProductResponse responseMessage = new SearchProductResponse();

            responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.Handler = this.GetType().FullName;
            responseMessage.ProductDtoList = productDtoList;
            responseMessage.SessionId = message.SessionId;
            responseMessage.UniqueId = message.UniqueId;
            responseMessage = responseMessage.InstantiateFrom<Message, SearchProductResponse>(message);
            await AldevikBus.Send(this._bus, HubQueueName.PRODUCT, responseMessage);
        }

        /// <summary>
        /// Goes back through Reply instead of the PRODUCT queue; ContentType marks the search as a
        /// product search.
        /// </summary>
        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted notificationMessage = new SearchStarted();
            notificationMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            notificationMessage.Handler = this.GetType().FullName;
            notificationMessage.ContentType = Core.Global.EntityFqdn.Product;

            notificationMessage.UniqueId = message.UniqueId;
            notificationMessage = notificationMessage.InstantiateFrom<Message, SearchStarted>(message);
            await AldevikBus.Reply(this.Bus, notificationMessage);
        }

        /// <summary>
        /// Matches the started notice apart from the message type; Handle sends it after a normal
        /// search and again after a failure.
        /// </summary>
        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted notificationMessage = new SearchCompleted();
            notificationMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            notificationMessage.Handler = this.GetType().FullName;
            notificationMessage.ContentType = Core.Global.EntityFqdn.Product;

            notificationMessage.UniqueId = message.UniqueId;
            notificationMessage = notificationMessage.InstantiateFrom<Message, SearchCompleted>(message);
            await AldevikBus.Reply(this.Bus, notificationMessage);
        }
    }
}
