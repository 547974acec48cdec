/*
 * Handles a product search request arriving on the bus and answers it through a fixed sequence of
 * outgoing messages. `Handle` first decides between an alternate-search reply and the normal
 * search, then checks that the request's source location matches this handler's. For the normal
 * search it sends a started notification, then the product results, then spelling suggestions,
 * then a completed notification. Every outgoing message copies the `rbs2-corr-id` header from
 * `MessageContext.Current`, so these helpers only work while a message is being handled. On any
 * exception it reports the error, sends an empty result and still sends the completed
 * notification.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using RebusHost;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Products.SimSite
{
    /// <summary>
    /// `IHandleMessages&lt;SearchProductRequest&gt;` makes Rebus call `Handle` for each incoming
    /// request. The bus is supplied through the constructor.
    /// </summary>
    [Schema(ClassType.HANDLER)]
    public class SearchProductHandler : IHandleMessages<SearchProductRequest>
    {
         #region Global Declarations

        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Gets the Bus
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Initializes a new instance of the SearchProductHandler class.
        /// </summary>
        /// <param name="bus">The bus.</param>

        public SearchProductHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchProductHandler));
        }
        #endregion

        /// <summary>
        /// Handles SearchProductRequest message by communicating with product data source to fetch the product details and sends SearchProductResponse.
        /// After completion of this handler sends a SearchCompleted notification.
        /// </summary>
        /// <param name="message">The search product request.</param>
        public async Task Handle(SearchProductRequest message)
        {
            try
            {
                // Starts true so that a request that is neither an all-source request nor an
                // alternate search goes straight to the normal search.
                Boolean allSourceRequest = true;

                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings settings = new ApplicationSettings())
                    {
                        // For an all-source request, whether this handler takes part comes from
                        // the application settings for this namespace, not from the message.
                        allSourceRequest = settings.IsAllSourcesSearchEnabled(this.GetType().Namespace);
                    }
                }
                else if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, this.GetType().Namespace))
                {
                    // Awaited, so it is sent before this handler goes on. The flag below makes an
                    // alternate search replace the normal search rather than add to it.
                    await SendAlternateSearchResponse(message);
                    allSourceRequest = false;
                }
                if (allSourceRequest)
                {
                    // The search runs when either location is empty or the two match ignoring
                    // case. For example, "EU" against "eu" proceeds, while "EU" against "US" sends
                    // nothing at all, not even the started or completed notifications.
                    if (string.IsNullOrEmpty(message.SourceLocation) || string.IsNullOrEmpty(HandlerSettings.SourceLocation) || String.Compare(message.SourceLocation, HandlerSettings.SourceLocation, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // The three sends below are awaited, so they reach the bus in the order
                        // in which they are issued.
                        await SendSearchStartedNotification(message);
                        // Runs synchronously and blocks on its own sends, so all result chunks and
                        // any suggestions are sent before the completed notification.
                        SearchProduct(message);
                        await SendSearchCompletedNotification(message);
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // The error report goes out first, followed by an empty result and a completed
                // notification. The receiver therefore gets a completion even when the failure
                // happened after the started notification or some result chunks were already sent.
                if (Bus != null)
                {
                    BusinessExceptionMessage innerMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(_bus, HubQueueName.PRODUCT, innerMessage);
                    await SendSearchProductResponse(new List<ProductDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// This method will send the AlternateSearchResponse
        /// </summary>
        /// <param name="requestMessage">The search product request.</param>
        private async Task SendAlternateSearchResponse(SearchProductRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            // Sets a shared static culture from the request before the handler caption is read
            // below.
            Core.Resources.Resources.CultureLanguageId = requestMessage.UICulture;
            AlternateSearchResponse responseMessge = new AlternateSearchResponse();
            responseMessge.Handler = this.GetType().Namespace;
            responseMessge.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessge.AlternateSearchType = AlternateSearchType.ALTERNATE_SEARCH;
            responseMessge.SessionId = requestMessage.SessionId;
            responseMessge.HandlerCaption = ApplicationSettings.GetHandlerCaption(this.GetType().Namespace);
            responseMessge.UserId = requestMessage.UserId;
            responseMessge.UniqueId = requestMessage.UniqueId;
            // `InstantiateFrom` builds the outgoing message from the response and the request, and
            // that result, not `responseMessge`, is what gets sent.
            AlternateSearchResponse mergedMessage = MessageExtension.InstantiateFrom<SearchProductRequest, AlternateSearchResponse>(responseMessge, requestMessage);
            await AldevikBus.Send(Bus, HubQueueName.PRODUCT, mergedMessage);
        }

        /// <summary>
        /// Searches the products.
        /// </summary>
        /// <param name="searchProductRequest">The search product request.</param>
        private void SearchProduct(SearchProductRequest searchProductRequest)
        {
            // A request addressed to another handler is ignored. An empty `Handler` means the
            // request applies to any handler, and the comparison ignores case.
            if (!string.IsNullOrEmpty(searchProductRequest.Handler) && String.Compare(searchProductRequest.Handler, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }
            // Without search criteria nothing is sent from here, although `Handle` still sends the
            // started and completed notifications around this call.
            if (searchProductRequest.SearchDto != null && searchProductRequest.SearchDto.StringCriteriaList != null && searchProductRequest.SearchDto.StringCriteriaList.Count > 0)
            {
                SimSiteHelper simSiteHelper = new SimSiteHelper(null);
                List<ProductDto> productDtoList = new List<ProductDto>();
                // Only the first string criterion is considered; any further criteria are ignored.
                StringCriteriaDto stringCriteria = searchProductRequest.SearchDto.StringCriteriaList[0];
                string searchQuery = stringCriteria.Value;
                // The criterion name is upper-cased before comparison, so
                // "Dorneno.Kcs.Products.Dtos.ProductDto.Name" matches. Any other criterion, or an
                // empty value, leaves the list empty. An empty response is still sent and the
                // spell check still runs with that value. A null `Name` throws here and ends in
                // the catch of `Handle`.
                if (stringCriteria.Name.ToUpperInvariant() == "DORNENO.KCS.PRODUCTS.DTOS.PRODUCTDTO.NAME" && !string.IsNullOrEmpty(searchQuery))
                {
                    productDtoList = simSiteHelper.SearchProductByQuery(searchQuery);
                }
                if (productDtoList != null && productDtoList.Count > 0)
                {
                    // Scores are set before the optional full-score filter, which receives the
                    // synonyms flag and the query along with the scored list.
                    ProductUtility.SetScore(productDtoList, searchQuery);
                    productDtoList = HandlerSettings.ShowFullScoreProducts ? ProductUtility.GetFullScroreProduct(productDtoList, HandlerSettings.ShowSynonymsResult, searchQuery) : productDtoList;
                }
                SendResponseInChunks(productDtoList, searchProductRequest);
                // Blocks until the suggestions are sent, because the caller is synchronous and
                // `Handle` sends the completed notification right after it returns.
                SendSpellCheckResponse(searchProductRequest, searchQuery).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Sends the Spell check suggestions list
        /// </summary>
        /// <param name="requestMessage">The search product request.</param>
        /// <param name="query">The search query.</param>
        private async Task SendSpellCheckResponse(SearchProductRequest requestMessage, string query)
        {
            var suggestions = ProductUtility.SpellCheck(query, requestMessage.UICulture, this.GetType().Namespace);
            // A suggestion message is sent only when the spell check returns at least one
            // suggestion; otherwise nothing goes out.
            if (suggestions != null && suggestions.Count > 0)
            {
                AlternateSearchSuggestionsResponse messageToPublish = new AlternateSearchSuggestionsResponse();
                messageToPublish.Handler = this.GetType().Namespace;
                messageToPublish.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                messageToPublish.SessionId = requestMessage.SessionId;
                messageToPublish.UserId = requestMessage.UserId;
                messageToPublish.AlternateSearchType = AlternateSearchType.AlternateSuggestionSearch;
                messageToPublish.Suggestions = suggestions;
                messageToPublish.UniqueId = requestMessage.UniqueId;
                AlternateSearchSuggestionsResponse mergedMessageToPublish = MessageExtension.InstantiateFrom<SearchProductRequest, AlternateSearchSuggestionsResponse>(messageToPublish, requestMessage);
                await AldevikBus.Send(Bus, HubQueueName.PRODUCT, mergedMessageToPublish);
            }
        }

        /// <summary>
        /// Sends the search response in chunks.
        /// </summary>
        /// <param name="productDtoList">The product dto list.</param>
        /// <param name="message">The message.</param>
        private void SendResponseInChunks(List<ProductDto> productDtoList, Message message)
        {
            if (productDtoList != null && productDtoList.Count > 0)
            {
                // The chunk size comes from `ResultPerResponse` (20 unless configured). Each list
                // produced by `Split` goes out as its own response, in turn.
                IEnumerable<List<ProductDto>> lists = productDtoList.Split(HandlerSettings.ResultPerResponse);
                foreach (List<ProductDto> dtoList in lists)
                {
                    SendSearchProductResponse(dtoList, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                // An empty or null list is still sent as a single response, so the receiver always
                // gets at least one result message for a search.
                SendSearchProductResponse(productDtoList, message).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Send Search Product Response to Product Common handler
        /// </summary>
        /// <param name="productDtoList">The product dto list.</param>
        /// <param name="message">The message.</param>
        private async Task SendSearchProductResponse(List<ProductDto> productDtoList, Message message)
        {
            SearchProductResponse response = new SearchProductResponse();
            response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            // `Handler` is set to the full type name here and in the started and completed
            // notifications. The alternate and suggestion messages use the namespace instead.
            response.Handler = this.GetType().FullName;
            response.ProductDtoList = productDtoList;
            response.SessionId = message.SessionId;
            response.UniqueId = message.UniqueId;
            SearchProductResponse mergedMessage = MessageExtension.InstantiateFrom<Message, SearchProductResponse>(response, message);
            await AldevikBus.Send(_bus, HubQueueName.PRODUCT, mergedMessage);
        }

        /// <summary>
        /// Sends SearchStarted notification to Common Handler.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted messageToSearchStarted = new SearchStarted();
            messageToSearchStarted.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            messageToSearchStarted.Handler = this.GetType().FullName;
            messageToSearchStarted.ContentType =EntityFqdn.Product;
            messageToSearchStarted.UniqueId = message.UniqueId;
            SearchStarted mergedMessage = MessageExtension.InstantiateFrom<Message, SearchStarted>(messageToSearchStarted, message);
            // Started and completed notifications are sent as replies to the incoming message,
            // while results, suggestions and errors are sent to the product hub queue.
            await AldevikBus.Reply(Bus, mergedMessage);
        }

        /// <summary>
        /// Sends SearchCompleted notification to Common Handler.
        /// </summary>
        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted responseMessage = new SearchCompleted();
            responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.Handler = this.GetType().FullName;
            responseMessage.ContentType = EntityFqdn.Product;
            responseMessage.UniqueId = message.UniqueId;
            SearchCompleted mergedResponceMessage = MessageExtension.InstantiateFrom<Message, SearchCompleted>(responseMessage, message);
            await AldevikBus.Reply(Bus, mergedResponceMessage);
        }
    }
}
