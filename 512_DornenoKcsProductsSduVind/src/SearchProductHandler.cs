/*
 * Handles SearchProductRequest messages from the bus and decides whether to run a real product
 * search. All-source requests go ahead only if all-sources search is enabled for this namespace.
 * Other requests may instead get an AlternateSearchResponse when alternate search is enabled. A
 * real search runs only when the source locations agree. It is wrapped in started and completed
 * notifications. SearchProduct queries through SduVindHelper, scores the results and sends them in
 * pages to the PRODUCT hub queue, followed by any spell-check suggestions. On any exception,
 * Handle sends an error message, an empty result and a completed notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Products.SduVind
{
    /// <summary>
    /// Handler class to do the Search Product handler
    /// </summary>
    public class SearchProductHandler : IHandleMessages<SearchProductRequest>
    {
        /// <summary>
        /// Bus used for every outgoing message. The catch block in Handle checks it for null before
        /// sending anything.
        /// </summary>
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Gets Bus
        /// </summary>
        public IBus Bus => _bus;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchProductHandler"/> class.
        /// </summary>
        /// <param name="bus">bus parameter</param>
        public SearchProductHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchProductHandler));
        }

        /// <summary>
        /// Handle method
        /// </summary>
        /// <param name="message">Message parameter</param>
        /// <returns>returns the task</returns>
        public async Task Handle(SearchProductRequest message)
        {
            // Any exception from the settings checks, the search or the sends lands in the catch
            // below.
            try
            {
                // Defaults to true so that a plain request, neither all-source nor alternate, goes
                // on to the real search.
                bool sendActualResponse = true;

                // Checks AllSourceRequest Enabled or not
                if (message.IsAllSourceRequest)
                {
                    // ApplicationSettings is disposed right after the check. A false result means
                    // nothing at all is sent for this all-source request, not even notifications.
                    using (ApplicationSettings settings = new ApplicationSettings())
                    {
                        sendActualResponse = settings.IsAllSourcesSearchEnabled(this.GetType().Namespace);
                    }
                }

                // Checks AlternateSearch Enabled or not
                else if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, this.GetType().Namespace))
                {
                    // Because of the else-if, this path is only reached by requests that are not
                    // all-source. It sends only the alternate response and skips the real search.
                    await SendAlternateSearchResponse(message);
                    sendActualResponse = false;
                }

                if (sendActualResponse)
                {
                    // The search runs if either location is empty or both match ignoring case. For
                    // example, "NL" against a configured "nl" matches, while "BE" against "NL"
                    // sends nothing. HandlerSettings.SourceLocation yields an empty string when
                    // the setting cannot be read.
                    if (string.IsNullOrEmpty(message.SourceLocation)
                          || string.IsNullOrEmpty(HandlerSettings.SourceLocation)
                          || string.Compare(message.SourceLocation, HandlerSettings.SourceLocation, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // The order matters: started first, then SearchProduct, which sends the
                        // results and the suggestions, then completed.
                        await SendSearchStartedNotification(message);
                        await SearchProduct(message);
                        await SendSearchCompletedNotification(message);
                    }

                }

            }
            catch (Exception e)
            {
                _logger.Error(e);
                if (_bus != null)
                {
                    // Builds the error message from both the request and the exception.
                    BusinessExceptionMessage businessExceptionMessage =
                      ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, e);

                    // The error goes to the PRODUCT hub queue. An empty result list and a
                    // completed notification follow, whether or not a started notification went
                    // out earlier.
                    await AldevikBus.Send(_bus, HubQueueName.PRODUCT, businessExceptionMessage);
                    await SendSearchProductResponse(new List<ProductDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Sends the Alternate Search Response
        /// </summary>
        /// <param name="requestMessage">requestMessage parameters</param>
        /// <returns>Returns the task</returns>
        private async Task SendAlternateSearchResponse(SearchProductRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            // Sets the shared culture from the request's UI culture before the response and its
            // handler caption are built.
            Resources.CultureLanguageId = requestMessage.UICulture;
            // MessageId copies the incoming Rebus correlation header, so the response carries the
            // request's correlation id.
            AlternateSearchResponse alternateSearchResponse = new AlternateSearchResponse()
            {
                Handler = this.GetType().Namespace,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                AlternateSearchType = AlternateSearchType.ALTERNATE_SEARCH,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(this.GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom(requestMessage);

            await AldevikBus.Send(this.Bus, HubQueueName.PRODUCT, alternateSearchResponse);
        }

        /// <summary>
        /// SearchProduct method
        /// </summary>
        /// <param name="searchProductRequest">SearchProductRequest parameter</param>
        /// <returns>returns the task</returns>
        private async Task SearchProduct(SearchProductRequest searchProductRequest)
        {
            // An empty Handler means the request is for any handler. A different, case-insensitive
            // name returns here, so no results or suggestions are sent, although Handle still
            // sends started and completed.
            if (!string.IsNullOrEmpty(searchProductRequest.Handler)
                && string.Compare(searchProductRequest.Handler, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            // Starts empty so that a request without criteria, or with a non-name criterion, still
            // gets an empty response.
            List<ProductDto> productDtos = new List<ProductDto>();
            _logger.Debug("Entered into Search Product Handler");
            SearchDto searchDto = searchProductRequest.SearchDto;
            Resources.CultureLanguageId = searchProductRequest.UICulture;
            string searchQuery = string.Empty;
            if (searchDto != null && searchDto.StringCriteriaList != null
            && searchDto.StringCriteriaList.Count > 0)
            {
                // Only the first string criterion is used. The query is kept even when that
                // criterion is not the product name, so the spell check still runs on it.
                searchQuery = searchDto.StringCriteriaList[0].Value;
                _logger.Debug("searchQuery : " + searchQuery);
                // The criterion name is upper-cased with the invariant culture before the
                // comparison, so its casing does not matter.
                if (searchDto.StringCriteriaList[0].Name.ToUpperInvariant() == "DORNENO.KCS.PRODUCTS.DTOS.PRODUCTDTO.NAME")
                {
                    _logger.Debug("Searching by Product Name");
                    productDtos = SearchProductByQuery(searchDto.StringCriteriaList[0].Value);
                }

                // Guards against both a null and an empty result from the search.
                if (productDtos != null && productDtos.Count > 0)
                {
                    _logger.Debug("Got Product DTO List" + productDtos.Count.ToString());
                    // Scores the products against the query first. When ShowFullScoreProducts is
                    // true, only full-score products are kept; a missing or unparseable setting
                    // counts as false.
                    ProductUtility.SetScore(productDtos, searchQuery);
                    productDtos = HandlerSettings.ShowFullScoreProducts
                        ? ProductUtility.GetFullScroreProduct(productDtos)
                        : productDtos;
                }
                else
                {
                    _logger.Debug("No products found for this search result");
                }
            }

            // Results are sent before the suggestions.
            await SendResponseInChunks(productDtos, searchProductRequest);
            // Called even when searchQuery is empty.
            await SendSpellCheckResponse(searchProductRequest, searchQuery);
        }

        /// <summary>
        /// Send the spell check response
        /// </summary>
        /// <param name="requestMessage">request parameters</param>
        /// <param name="query">query for spell check</param>
        /// <returns>Returns the task</returns>
        private async Task SendSpellCheckResponse(SearchProductRequest requestMessage, string query)
        {
            // A message is sent only when there is at least one suggestion.
            List<string> suggestions = ProductUtility.SpellCheck(query, requestMessage.UICulture, this.GetType().Namespace);
            if (suggestions != null && suggestions.Count > 0)
            {
                AlternateSearchSuggestionsResponse alternateSearchResponse = new AlternateSearchSuggestionsResponse()
                {
                    Handler = this.GetType().Namespace,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    SessionId = requestMessage.SessionId,
                    UserId = requestMessage.UserId,
                    AlternateSearchType = AlternateSearchType.AlternateSuggestionSearch,
                    Suggestions = suggestions,
                    UniqueId = requestMessage.UniqueId
                }.InstantiateFrom(requestMessage);

                await AldevikBus.Send(this.Bus, HubQueueName.PRODUCT, alternateSearchResponse);
            }
        }

        /// <summary>
        /// gets the product from SDU based on the query.
        /// </summary>
        /// <param name="query">search query</param>
        /// <returns>List of ProductDto</returns>
        private static List<ProductDto> SearchProductByQuery(string query)
        {
            // A new helper is created for each query.
            SduVindHelper sduVindHelper = new SduVindHelper();
            return sduVindHelper.SearchProduct(query);
        }

        /// <summary>
        /// Send the response to hub.
        /// </summary>
        /// <param name="productDtoList">response value</param>
        /// <param name="message">message pertaining to the request</param>
        /// <returns>result of task</returns>
        private async Task SendResponseInChunks(List<ProductDto> productDtoList, Message message)
        {
            // A non-empty list is cut by Split into pages sized by ResultPerResponse, which falls
            // back to 20 when the setting is missing or not a number. Each page goes out as its
            // own response.
            if (productDtoList != null && productDtoList.Count > 0)
            {
                List<List<ProductDto>> productDtoListPaged = productDtoList.Split(HandlerSettings.ResultPerResponse);
                foreach (var productDetailList in productDtoListPaged)
                {
                    await SendSearchProductResponse(productDetailList, message);
                }
            }
            else
            {
                // A null or empty list still produces exactly one response, so the receiver gets
                // an explicit empty result.
                await SendSearchProductResponse(productDtoList, message);
            }
        }

        /// <summary>
        /// Method to Send Search Product Response
        /// </summary>
        /// <param name="productDtoList">productDtoList parameter</param>
        /// <param name="message">message parameter</param>
        /// <returns>returns the task</returns>
        private async Task SendSearchProductResponse(List<ProductDto> productDtoList, Message message)
        {
            // Handler here is the full type name, while the alternate and spell-check responses
            // use only the namespace.
            SearchProductResponse searchResponse = new SearchProductResponse()
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                ProductDtoList = productDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);

            await AldevikBus.Send(_bus, HubQueueName.PRODUCT, searchResponse);
        }

        /// <summary>
        /// Method to Send Search Started Notification
        /// </summary>
        /// <param name="message">message parameter</param>
        /// <returns>returns the task</returns>
        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted searchStarted = new SearchStarted()
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Product,
                UniqueId = message.UniqueId,
            }.InstantiateFrom(message);

            // Started and completed notifications go through Reply, unlike results and errors,
            // which are sent to the PRODUCT hub queue.
            await AldevikBus.Reply(this.Bus, searchStarted);
        }

        /// <summary>
        /// Method to Send Search Completed Notification
        /// </summary>
        /// <param name="message">message parameter</param>
        /// <returns>returns the task</returns>
        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted searchCompleted = new SearchCompleted()
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Product,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);

            await AldevikBus.Reply(this.Bus, searchCompleted);
        }
    }
}
