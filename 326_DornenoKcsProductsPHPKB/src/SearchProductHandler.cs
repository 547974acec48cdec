/*
 * Answers a product search request by querying the knowledge base and sending the results to the
 * product hub queue. Handle first decides whether to search at all. An all-sources request
 * proceeds only if application settings enable this namespace for all-source search; otherwise an
 * enabled alternate search sends an alternate response instead. When the search proceeds and the
 * source location fits, the product responses and any spell-check suggestions are bracketed by
 * started and completed notifications replied to the sender. Failures are logged and turned into a
 * business exception message, an empty product response and a completed notification.
 */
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
using Rebus.Messages;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Message = Dorneno.Kcs.Core.Messages.Message;

namespace Dorneno.Kcs.Products.PHPKB
{
    public class SearchProductHandler : IHandleMessages<SearchProductRequest>
    {
        #region Data members
        /// <summary>
        /// Used for every outgoing message and exposed through Bus.
        /// </summary>
        private readonly IBus _bus;
        private ILog _logger;
        #endregion Data members

        #region Constructor
        public SearchProductHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchProductHandler));
        }
        #endregion Constructor

        #region Exposed methods
        /// <summary>
        /// This will search the product from remote phpKB search URL
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchProductRequest message)
        {
            try
            {
                bool shouldRequestContinue = true;
                // For all-source requests the alternate-search check is skipped; only the
                // all-sources setting decides.
                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings appSetting = new ApplicationSettings())
                    {
                        shouldRequestContinue = appSetting.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }
                else if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                {
                    // The alternate response is sent and no search follows.
                    await SendAlternateSearchResponse(message);
                    shouldRequestContinue = false;
                }

                if (shouldRequestContinue)  
                {
                    // Runs when either location is empty or both match ignoring case. For example,
                    // request Main against setting main proceeds, while other against main sends
                    // nothing at all, not even the started notification.
                    if (string.IsNullOrEmpty(message.SourceLocation) || string.IsNullOrEmpty(HandlerSettings.SourceLocation) || string.Compare(message.SourceLocation, HandlerSettings.SourceLocation, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // These sends are awaited, so they go out on the bus in this order.
                        await SendSearchStartedNotification(message);
                        // Synchronous and blocking on its own sends, so the product and suggestion
                        // messages are out before the completed notification is sent.
                        SearchProduct(message);
                        await SendSearchCompletedNotification(message);
                    }
                }
            }
            catch (Exception exception)
            {
                // Reached for failures anywhere in the flow, including before the started
                // notification, so completed can arrive without a preceding started.
                _logger.Error(exception);
                if (Bus != null)
                {
                    var messsage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(_bus, HubQueueName.PRODUCT, messsage);
                    // An empty product list is sent so the hub still receives a product response
                    // for this request.
                    await SendSearchProductResponse(new List<ProductDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Exposes the injected bus; Handle checks it for null before reporting a failure.
        /// </summary>
        public IBus Bus { get { return _bus; } }

        private async Task SendAlternateSearchResponse(SearchProductRequest requestMessage)
        {
            // Sets the shared culture id from the request before the handler caption is read
            // below.
            Resources.CultureLanguageId = requestMessage.UICulture;
            // MessageContext.Current describes the message being handled, so this and the other
            // send helpers must run inside Rebus message handling, and the correlation id header
            // must be present for the lookup to succeed.
            AlternateSearchResponse alternateSearchResponse = new AlternateSearchResponse
            {
                Handler = this.GetType().Namespace,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                AlternateSearchType = AlternateSearchType.ALTERNATE_SEARCH,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(this.GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            };
            alternateSearchResponse = alternateSearchResponse.InstantiateFrom<SearchProductRequest, AlternateSearchResponse>(requestMessage);
            await AldevikBus.Send(this.Bus, HubQueueName.PRODUCT, alternateSearchResponse);
        }

        /// <summary>
        /// Search product.
        /// </summary>
        /// <param name="searchProductRequest">The search product request.</param>
        private void SearchProduct(SearchProductRequest searchProductRequest)
        {
            List<ProductDto> productDtoList = new List<ProductDto>();

            using (PHPKBClient client = new PHPKBClient())
            {
                // The same query text is used for the remote search, for scoring and for
                // spell-checking.
                string query = searchProductRequest.SearchDto.GetQuery();
                // The parser never puts null entries in its list, so each reference yields a DTO
                // here.
                productDtoList = client.Search(query).Select(r => r.ToProductDto()).ToList();
                _logger.Debug(string.Format("Found {0} total product(s)", productDtoList.Count));
                if (productDtoList != null && productDtoList.Count > 0)
                {
                    // Scores each DTO against the query; the optional full-score filter below
                    // works on these scores.
                    ProductUtility.SetScore(productDtoList, query);

                    productDtoList = HandlerSettings.ShowFullScoreProducts ? ProductUtility.GetFullScroreProduct(productDtoList) : productDtoList;
                }
                _logger.Debug(string.Format("Sending {0} total product(s)", productDtoList.Count));

                // Results go out before the spell-check suggestions, and both finish before
                // SearchProduct returns.
                SendResponseInChunks(productDtoList, searchProductRequest);
                SendSpellCheckResponse(searchProductRequest, query).GetAwaiter().GetResult();
            }
        }

        private async Task SendSpellCheckResponse(SearchProductRequest requestMessage, string query)
        {
            // Suggestions are looked up for the request's UI culture; a null or empty result sends
            // no message.
            var suggestions = ProductUtility.SpellCheck(query, requestMessage.UICulture, GetType().Namespace);
            if (suggestions != null && suggestions.Count > 0)
            {
                AlternateSearchSuggestionsResponse alternateSearchResponse = new AlternateSearchSuggestionsResponse
                {
                    Handler = this.GetType().Namespace,
                    MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                    SessionId = requestMessage.SessionId,
                    UserId = requestMessage.UserId,
                    AlternateSearchType = AlternateSearchType.AlternateSuggestionSearch,
                    Suggestions = suggestions,
                    UniqueId = requestMessage.UniqueId
                };
                alternateSearchResponse = alternateSearchResponse.InstantiateFrom<SearchProductRequest, AlternateSearchSuggestionsResponse>(requestMessage);
                await AldevikBus.Send(this.Bus, HubQueueName.PRODUCT, alternateSearchResponse);
            }
        }

        /// <summary>
        /// Send Product list in chunks, i.e., <c>HandlerSetting.ResultPerResponse</c> no. of products per message
        /// </summary>
        /// <param name="productDtoList">The product dto list.</param>
        /// <param name="message">The message.</param>
        private void SendResponseInChunks(List<ProductDto> productDtoList, Message message)
        {
            // A non-empty list goes out in chunks. An empty list still produces one response
            // carrying the empty list, so the receiver always gets at least one product response.
            if (productDtoList != null & productDtoList.Count > 0)
            {
                // Chunk size comes from ResultPerResponse, 20 by default; each chunk Split returns
                // is sent as its own response, one after another.
                var productList = productDtoList.Split(HandlerSettings.ResultPerResponse);
               
                foreach (var list in productList)
                {
                    SendSearchProductResponse(list, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                SendSearchProductResponse(productDtoList, message).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Sends the search product response.
        /// </summary>
        /// <param name="productDtoList">The product dto list.</param>
        /// <param name="message">The message.</param>
        private async Task SendSearchProductResponse(List<ProductDto> productDtoList, Message message)
        {
            // Handler here is the full type name, while the alternate and suggestion responses use
            // only the namespace.
            SearchProductResponse searchProductResponse = new SearchProductResponse
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                ProductDtoList = productDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };

            searchProductResponse = searchProductResponse.InstantiateFrom<Message, SearchProductResponse>(message);

            // Product responses go to the PRODUCT hub queue, whereas the started and completed
            // notifications are replies to the request's sender.
            await AldevikBus.Send(_bus, HubQueueName.PRODUCT, searchProductResponse);
        }

        /// <summary>
        /// Send a notification the start of the search.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted searchStartedNotification = new SearchStarted
            {
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Products,
                UniqueId = message.UniqueId
            };

            searchStartedNotification = searchStartedNotification.InstantiateFrom<Message, SearchStarted>(message);
            // Reply addresses the sender of the message being handled, so this only works inside
            // message handling.
            await AldevikBus.Reply(Bus, searchStartedNotification);
        }

        /// <summary>
        /// Sends the completed notification.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted searchCompletedNotification = new SearchCompleted
            {
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Products,
                UniqueId = message.UniqueId
            };

            searchCompletedNotification = searchCompletedNotification.InstantiateFrom<Message, SearchCompleted>(message);
            await AldevikBus.Reply(Bus, searchCompletedNotification);
        }
        #endregion Product methods
    }
}
