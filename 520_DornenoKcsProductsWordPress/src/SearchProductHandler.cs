/*
 * Handles product search requests for the WordPress source. Each request takes one of three
 * routes: a search over every configured category, an alternate-search reply, or a single
 * source-location search, and each route sends its results over the bus. Both search routes wrap
 * their work in a SearchStarted reply and a SearchCompleted reply. Products go to the PRODUCT hub
 * queue in chunks of HandlerSettings.ResultPerResponse, followed by spell-check suggestions when
 * there are any. Every outgoing message reads the correlation id from MessageContext.Current, so
 * these methods only work while a Rebus message is being handled.
 */
using Dorneno.Kcs.Core.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using log4net;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Configuration;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Products.WordPress
{
    public class SearchProductHandler : IHandleMessages<SearchProductRequest>
    {
        /// <summary>
        /// Injected bus used for all sends and replies. The Bus property exposes it, and the catch
        /// block checks that property for null before reporting an error.
        /// </summary>
        readonly IBus _bus;
        ILog _logger;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public SearchProductHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchProductHandler));
        }

        public async Task Handle(SearchProductRequest message)
        {
            try
            {
                // All-source requests run SearchProduct once per configured category, reusing the
                // same message. If the feature is disabled for this namespace or no categories
                // exist, nothing at all is sent, not even the notifications. This route always
                // returns before the alternate or single-source logic.
                if (message.IsAllSourceRequest)
                {
                    using (var applicationSettings = new ApplicationSettings())
                    {
                        if (applicationSettings.IsAllSourcesSearchEnabled(GetType().Namespace) && HandlerSettings.Categoties.Any())
                        {
                            await SendSearchStartedNotification(message);
                            foreach (Category category in HandlerSettings.Categoties)
                            {
                                // The message's SourceLocation is overwritten on every pass, so
                                // after the loop it holds the last category's value.
                                message.SourceLocation = category.Value;
                                SearchProduct(message);
                            }
                            await SendSearchCompletedNotification(message);
                        }
                    }
                    return;
                }

                // Alternate search takes precedence over a normal search. Only an
                // AlternateSearchResponse is sent, with no started or completed notification.
                if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                {
                    await SendAlternateSearchResponse(message);
                    return;
                }

                // A single-source search runs when no location is given or when the location
                // equals some category's Value. For example, with categories "A" and "B",
                // SourceLocation "C" is skipped silently and nothing is sent.
                if(string.IsNullOrEmpty(message.SourceLocation) || (HandlerSettings.Categoties.Any() && HandlerSettings.Categoties.Where(x => x.Value == message.SourceLocation).Any()))
                {
                    await SendSearchStartedNotification(message);

                    SearchProduct(message);

                    await SendSearchCompletedNotification(message);
                }   
            }
            catch (System.Exception exception)
            {
                // The failure is reported to the PRODUCT queue, then an empty product list and a
                // completion reply are sent. The completion goes out whether or not a started
                // reply was sent earlier.
                _logger.Error(exception);
                if (Bus != null)
                {
                    BusinessExceptionMessage productBusinessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(_bus, HubQueueName.PRODUCT, productBusinessExceptionMessage);
                    await SendSearchProductResponse(new List<ProductDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        async Task SendAlternateSearchResponse(SearchProductRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            // CultureLanguageId is set through the type name, so it is static: it affects every
            // later resource lookup in the process, not just this request.
            Core.Resources.Resources.CultureLanguageId = requestMessage.UICulture;

            AlternateSearchResponse alternateSearchResponse = new AlternateSearchResponse
            {
                Handler = GetType().Namespace,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                AlternateSearchType = AlternateSearchType.ALTERNATE_SEARCH,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom(requestMessage);

            await AldevikBus.Send(Bus, HubQueueName.PRODUCT, alternateSearchResponse);
        }

        /// <summary>
        /// A non-empty Handler that differs, ignoring case, from this namespace means the request
        /// is meant for another handler, so the method returns and nothing is sent. An empty
        /// Handler is accepted.
        /// </summary>
        void SearchProduct(SearchProductRequest searchProductRequest)
        {
            if (!string.IsNullOrEmpty(searchProductRequest.Handler) && string.Compare(searchProductRequest.Handler, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            List<ProductDto> productDtoList = new List<ProductDto>();
            _logger.Debug("Entered into Search Product Handler");
            var searchDto = searchProductRequest.SearchDto;
            Core.Resources.Resources.CultureLanguageId = searchProductRequest.UICulture;
            string query = string.Empty;
            // Only the first string criterion is used. If the dto or criteria are missing, query
            // stays empty, and an empty product response plus a spell check of the empty string
            // still follow.
            if (searchDto != null && searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
            {
                query = searchDto.StringCriteriaList[0].Value;
                // The name is upper-cased before comparing, so
                // "Dorneno.Kcs.Products.Dtos.ProductDto.Name" in any casing selects the WordPress
                // query. Any other criterion name leaves the list empty.
                if (searchDto.StringCriteriaList[0].Name.ToUpperInvariant() == "DORNENO.KCS.PRODUCTS.DTOS.PRODUCTDTO.NAME")
                {
                    WordPressClient wordPressClient = new WordPressClient();
                    productDtoList = wordPressClient.SearchProducts(searchDto.StringCriteriaList[0].Value, searchProductRequest.SourceLocation);
                }


                if (productDtoList != null && productDtoList.Count > 0)
                {
                    // Scores are computed against the query text. When ShowFullScoreProducts is
                    // on, the list is then replaced by the result of GetFullScroreProduct.
                    ProductUtility.SetScore(productDtoList, query);
                    productDtoList = HandlerSettings.ShowFullScoreProducts ? ProductUtility.GetFullScroreProduct(productDtoList) : productDtoList;
                }
            }
            // Both sends block until they finish, so every product chunk is sent before the
            // suggestions, and both are sent before Handle sends its completion reply.
            SendResponseInChunks(productDtoList, searchProductRequest);
            SendSpellCheckResponse(searchProductRequest, query).GetAwaiter().GetResult();
        }

        /// <summary>
        /// A suggestion message goes out only when SpellCheck returns a non-empty list. A null or
        /// empty result sends nothing.
        /// </summary>
        async Task SendSpellCheckResponse(SearchProductRequest requestMessage, string query)
        {
            List<string> suggestions = ProductUtility.SpellCheck(query, requestMessage.UICulture, GetType().Namespace);
            if (suggestions != null && suggestions.Count > 0)
            {
                AlternateSearchSuggestionsResponse alternateSearchSuggestionsResponse = new AlternateSearchSuggestionsResponse
                {
                    Handler = GetType().Namespace,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    SessionId = requestMessage.SessionId,
                    UserId = requestMessage.UserId,
                    AlternateSearchType = AlternateSearchType.AlternateSuggestionSearch,
                    Suggestions = suggestions,
                    UniqueId = requestMessage.UniqueId
                }.InstantiateFrom(requestMessage);

                await AldevikBus.Send(this.Bus, HubQueueName.PRODUCT, alternateSearchSuggestionsResponse);
            }
        }

        /// <summary>
        /// A non-empty list is split by ResultPerResponse and each piece is sent in turn as its own
        /// response. A null or empty list is sent as a single response, so every search produces at
        /// least one product response.
        /// </summary>
        void SendResponseInChunks(List<ProductDto> productDtoList, Message message)
        {
            if (productDtoList != null && productDtoList.Count > 0)
            {
                foreach (var productDtoChunk in productDtoList.Split(HandlerSettings.ResultPerResponse))
                {
                    SendSearchProductResponse(productDtoChunk, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                SendSearchProductResponse(productDtoList, message).GetAwaiter().GetResult();
            }
        }

        async Task SendSearchProductResponse(List<ProductDto> productDtoList, Message message)
        {
            // Handler is the class's full name here, while the alternate-search and suggestion
            // responses use only the namespace.
            SearchProductResponse productResponse = new SearchProductResponse
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                ProductDtoList = productDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
            }.InstantiateFrom(message);
            await AldevikBus.Send(_bus, HubQueueName.PRODUCT, productResponse);
        }

        async Task SendSearchStartedNotification(Message message)
        {
            // Started and completed notifications are replies to the incoming message rather than
            // sends to the PRODUCT queue.
            SearchStarted response = new SearchStarted
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Product,
                UniqueId = message.UniqueId,
            }.InstantiateFrom(message);
            await AldevikBus.Reply(Bus, response);
        }

        async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted response = new SearchCompleted
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Product,
                UniqueId = message.UniqueId,
            }.InstantiateFrom(message);
            await AldevikBus.Reply(Bus, response);
        }
    }
}
