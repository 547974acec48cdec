/*
 * Processes a search request message for one configured product source: it decides whether this
 * source should search at all, then sends a started notification, the product results and a
 * completed notification over the bus. The decision checks the all-sources switch or an
 * alternate-search redirect, then whether the request's source location matches the configured
 * one. Results come from SamenwerkendeCatalogiHelper, are scored, optionally filtered to
 * full-score products, and sent in chunks, followed by spelling suggestions. Each outgoing message
 * takes its correlation id from the current Rebus message context, so these methods must run while
 * a Rebus message is being handled. A failure is logged and, when a bus is present, answered with
 * an exception message, an empty result and a completed notification.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SupportClasses.SamenwerkendeCatalogi
{
    /// <summary>
    /// Handles the SamenwerkendeCatalogi Search request messages.
    /// </summary>
    public class SearchProductHandler
    {
        #region Fields
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Identifies this handler's source; compared with the request's Handler filter and used as
        /// the key for configuration lookups, captions and spell checking.
        /// </summary>
        private string _objectSource;
        /// <summary>
        /// Replaced at the start of each Handle call and read later by SearchProduct and
        /// SendResponseInChunks, so those methods see the settings passed with the current message.
        /// </summary>
        private HandlerSettings _handlerSettings;

        #endregion

        #region Properties
        public IBus Bus
        {
            get { return _bus; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchProductHandler"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        /// <param name="objectSource">The object source.</param>
        public SearchProductHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(SearchProductHandler));
        }
        #endregion

        /// <summary>
        /// Handles the specified <see cref="SearchProductRequest" />.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="settings">The settings.</param>
        /// <returns></returns>
        public async Task Handle(SearchProductRequest message, IDictionary<string, string> settings)
        {
            try
            {
                // Must be set before anything below reads settings, including the source-location
                // check.
                _handlerSettings = new HandlerSettings(settings);
                bool continueSearching = true;
                // For an all-sources request the search goes ahead only when all-sources search is
                // enabled for this source; the alternate-search check is skipped in that case.
                if (message.IsAllSourceRequest)
                {
                    using (var appSettings = new ApplicationSettings())
                    {
                        continueSearching = appSettings.IsAllSourcesSearchEnabled(_objectSource);
                    }
                }
                else
                {
                    // When an alternate search applies to this request, this source answers with
                    // an AlternateSearchResponse instead of results, and no started or completed
                    // notifications are sent.
                    if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, _objectSource))
                    {
                        await SendAlternateSearchResponse(message);
                        continueSearching = false;
                    }
                }

                //When the SourceLocation is set in the SeaarchProductRequest, the search should occur on the matching HandlerSettings.SourceLocation only.
                if (continueSearching
                        && (string.IsNullOrEmpty(message.SourceLocation)
                        || string.IsNullOrEmpty(_handlerSettings.SourceLocation)
                        || string.Compare(message.SourceLocation, _handlerSettings.SourceLocation, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    // Searching is allowed when either location is empty or both match ignoring
                    // case, e.g. request "A" with setting "a" searches while "B" does not; when
                    // the request has no location the setting is never read, so a missing
                    // SOURCELOCATION key only throws when a location is given. Started is sent
                    // before the search and completed after, with results sent in between.
                    await SendSearchStartedNotification(message);
                    SearchProduct(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus nothing can be reported, so the exception is only logged.
                if (Bus != null)
                {
                    var exceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, HubQueueName.PRODUCT, exceptionMessage);
                    // Sends the same closing sequence as a successful search, an empty result
                    // followed by the completed notification.
                    await SendSearchProductResponse(new List<ProductDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Sends the alternate search response by RebusSend
        /// </summary>
        /// <param name="requestMessage">The request message.</param>
        /// <returns></returns>
        private async Task SendAlternateSearchResponse(SearchProductRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");

            // Sets a shared static culture so the caption lookup below is resolved in the
            // request's UI language.
            Kcs.Core.Resources.Resources.CultureLanguageId = requestMessage.UICulture;
            AlternateSearchResponse alternateSearchResponse = new AlternateSearchResponse
            {
                Handler = this._objectSource,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                AlternateSearchType = AlternateSearchType.AlternateHandlerSearch,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(this._objectSource),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            };

            var alternateSearchResponseMessage = MessageExtension.InstantiateFrom<SearchProductRequest, AlternateSearchResponse>(alternateSearchResponse, requestMessage);

            await AldevikBus.Send(Bus, HubQueueName.PRODUCT, alternateSearchResponseMessage);
        }

        /// <summary>
        /// Searches the product.
        /// </summary>
        /// <param name="searchProductRequest">The search product request.</param>
        private void SearchProduct(SearchProductRequest searchProductRequest)
        {
            // A request that names a different handler is ignored here without sending any
            // results, though Handle still sends both notifications around this call.
            if (!string.IsNullOrEmpty(searchProductRequest.Handler) && string.Compare(searchProductRequest.Handler, this._objectSource, StringComparison.OrdinalIgnoreCase) != 0)
            {
                //Request message is only for certain (filtered) handler
                return;
            }
            // Only the first string criterion is used, and only when it targets the product name
            // and has a value; otherwise the result list stays empty and an empty response is
            // still sent, followed by the spell check.
            if (searchProductRequest.SearchDto != null && searchProductRequest.SearchDto.StringCriteriaList != null && searchProductRequest.SearchDto.StringCriteriaList.Count > 0)
            {
                SamenwerkendeCatalogiHelper samenwerkendeCatalogiHelper = new SamenwerkendeCatalogiHelper(_handlerSettings, _objectSource);
                List<ProductDto> resultList = new List<ProductDto>();
                StringCriteriaDto stringCriteriaDto = searchProductRequest.SearchDto.StringCriteriaList[0];
                string query = stringCriteriaDto.Value;
                if (stringCriteriaDto.Name.ToUpperInvariant() == "DORNENO.KCS.PRODUCTS.DTOS.PRODUCTDTO.NAME" && !string.IsNullOrEmpty(query))
                {
                    resultList = samenwerkendeCatalogiHelper.SearchProductsByQuery(query);
                }

                if (resultList != null)
                {
                    // Scores are set against the query before the optional ShowFullScoreProducts
                    // filter runs on the scored list.
                    ProductUtility.SetScore(resultList, query);
                    resultList = _handlerSettings.ShowFullScoreProducts ? ProductUtility.GetFullScroreProduct(resultList) : resultList;
                }
                // Blocks on the asynchronous sends so all result chunks go out before the
                // spell-check response; SearchProduct itself is synchronous.
                SendResponseInChunks(resultList, searchProductRequest);
                SendSpellCheckResponse(searchProductRequest, query).GetAwaiter().GetResult();
            }
        }
        /// <summary>
        /// Sends the spell check response.
        /// </summary>
        /// <param name="requestMessage">The request message.</param>
        /// <param name="query">The query.</param>
        /// <returns></returns>
        private async Task SendSpellCheckResponse(SearchProductRequest requestMessage, string query)
        {
            // Suggestions go out as a separate message only when SpellCheck returns at least one.
            List<string> suggestions = ProductUtility.SpellCheck(query, requestMessage.UICulture, _objectSource);
            if (suggestions != null && suggestions.Count > 0)
            {
                AlternateSearchSuggestionsResponse messageResult = new AlternateSearchSuggestionsResponse
                {
                    Handler = this._objectSource,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    SessionId = requestMessage.SessionId,
                    UserId = requestMessage.UserId,
                    AlternateSearchType = AlternateSearchType.AlternateSuggestionSearch,
                    Suggestions = suggestions,
                    UniqueId = requestMessage.UniqueId
                };

                var message = MessageExtension.InstantiateFrom<SearchProductRequest, AlternateSearchSuggestionsResponse>(messageResult, requestMessage);

                await AldevikBus.Send(Bus, HubQueueName.PRODUCT, message);
            }
        }

        /// <summary>
        /// Sends the response in chunks.
        /// </summary>
        /// <param name="productDtoList">The product dto list.</param>
        /// <param name="message">The message.</param>
        private void SendResponseInChunks(List<ProductDto> productDtoList, Message message)
        {
            if (productDtoList != null && productDtoList.Count > 0)
            {
                // Each group, sized by ResultPerResponse (20 unless configured), is sent as its
                // own SearchProductResponse and awaited before the next.
                foreach (List<ProductDto> innerList in productDtoList.Split(_handlerSettings.ResultPerResponse))
                {
                    SendSearchProductResponse(innerList, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                // An empty or null list is still sent as a single response, so the requester
                // receives a result message even with no matches.
                SendSearchProductResponse(productDtoList, message).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Sends the search product response.
        /// </summary>
        /// <param name="productDtoList">The product dto list.</param>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        private async Task SendSearchProductResponse(List<ProductDto> productDtoList, Message message)
        {
            SearchProductResponse searchProductResponse = new SearchProductResponse()
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                ProductDtoList = productDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };
            var searchProductResponseMessage = MessageExtension.InstantiateFrom<Message, SearchProductResponse>(searchProductResponse, message);

            await AldevikBus.Send(_bus, HubQueueName.PRODUCT, searchProductResponseMessage);
        }

        /// <summary>
        /// Sends the search started notification.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted searchStarted = new SearchStarted()
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Product,
                UniqueId = message.UniqueId

            };
            var message1 = MessageExtension.InstantiateFrom<Message, SearchStarted>(searchStarted, message);

            // Notifications are sent as replies to the incoming message, whereas results and
            // alternate responses are sent to the product hub queue.
            await AldevikBus.Reply(Bus, message1);
        }

        /// <summary>
        /// Sends the search completed notification.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted searchCompleted = new SearchCompleted()
            {

                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Product,
                UniqueId = message.UniqueId
            };
            var message1 = MessageExtension.InstantiateFrom<Message, SearchCompleted>(searchCompleted, message);

            await AldevikBus.Reply(Bus, message1);
        }
    }
}
