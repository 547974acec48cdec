/*
 * Answers a product search request from the bus with a series of messages: a started reply, one or
 * more result messages, an optional spell-check suggestions message and a completed reply. Handle
 * first decides whether to search at all. For an all-source request, a setting for this namespace
 * decides. Otherwise, when an alternate search is enabled, an alternate-search response is sent
 * and the normal search is skipped. The search also needs the request's source location and the
 * configured one to match, ignoring case, unless either is empty. On any exception the handler
 * logs it, then sends a business exception message, an empty result and the completed reply.
 */
using Dorneno.Kcs.Core.Dtos;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.Core.Resources;
using log4net;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Products.GXPublic
{
    public class SearchProductHandler : IHandleMessages<SearchProductRequest>
    {
        private readonly IBus _bus;
        private log4net.ILog _logger;
        public IBus Bus { get { return _bus; } }

        public SearchProductHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(SearchProductHandler));
        }

        public async Task Handle(SearchProductRequest message)
        {
            try
            {
                // Starts as true so that a request which is neither all-source nor
                // alternate-search still goes on to the source-location check.
                bool isSearchEnabled = true;
                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings applicationSettings = new ApplicationSettings())
                    {
                        isSearchEnabled = applicationSettings.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }
                else
                {
                    if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                    {
                        // Awaited, so the handler waits until this send is done. A send failure
                        // is logged by AldevikBus and does not reach the catch below.
                        await SendAlternateSearchResponse(message);
                        // After the alternate-search response, the normal search is skipped, so no
                        // started, result or completed messages follow.
                        isSearchEnabled = false;
                    }
                }

                // Example: request "EU" with configured "eu" compares equal and the search runs.
                // Request "EU" with configured "US" sends nothing at all, not even the started or
                // completed messages.
                if (isSearchEnabled && (string.IsNullOrEmpty(message.SourceLocation) || 
                     string.IsNullOrEmpty(HandlerSettings.SourceLocation) ||  
                     string.Compare(message.SourceLocation, HandlerSettings.SourceLocation, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    // Started, result and completed messages are awaited, so they are sent in
                    // order before the handler returns.
                    await SendSearchStartedResponse(message);
                    // SearchProduct is synchronous and blocks on each of its own sends, so every
                    // result and suggestion message goes out before the completed reply.
                    SearchProduct(message);
                    await SendSearchCompletedResponse(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the exception is only logged. With one, the client still gets an
                // error message, an empty result list and a completed reply, even if the failure
                // came before the started reply.
                if (Bus != null)
                {
                     
                    BusinessExceptionMessage responseMessage = ExceptionTransmitter.GetMessageUsingException<Messages.ProductBusinessExceptionMessage>(message, ex);
                     
                    await AldevikBus.Send(_bus, HubQueueName.PRODUCT, responseMessage);
                    await SendSearchProductResponse(new List<ProductDto>(), message);
                    await SendSearchCompletedResponse(message);
                }
            }
        }       

        private async Task SendAlternateSearchResponse(SearchProductRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            Resources.CultureLanguageId = requestMessage.UICulture;

            AlternateSearchResponse response = new AlternateSearchResponse();
            response.Handler = GetType().Namespace;
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            response.AlternateSearchType = AlternateSearchType.ALTERNATE_SEARCH;
            response.SessionId = requestMessage.SessionId;
            response.HandlerCaption = ApplicationSettings.GetHandlerCaption(GetType().Namespace);
            response.UserId = requestMessage.UserId;
            response.UniqueId = requestMessage.UniqueId;
            // The object returned by InstantiateFrom, not response itself, is what gets sent.
            AlternateSearchResponse searchResponse = response.InstantiateFrom(requestMessage);
             
            await AldevikBus.Send(Bus, HubQueueName.PRODUCT, searchResponse); 
        }

        private async Task SendSearchStartedResponse(Message message)
        {
             
            SearchStarted response = new SearchStarted();
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            response.Handler = GetType().Namespace;
            response.ContentType = EntityFqdn.Product;
            response.UniqueId = message.UniqueId;
            SearchStarted searchStarted = response.InstantiateFrom<Message, SearchStarted>(message);
            // Started and completed messages are replies to the request's sender. Result and
            // suggestion messages are sent to the PRODUCT hub queue instead.
            await AldevikBus.Reply(Bus, searchStarted);
        }

        private void SearchProduct(SearchProductRequest requestMessage)
        {
             
            // An empty Handler accepts any handler; otherwise it must equal this namespace,
            // ignoring case. When it doesn't, this method returns without results or suggestions,
            // but Handle still sends started and completed.
            if (!string.IsNullOrEmpty(requestMessage.Handler) &&
                string.Compare(requestMessage.Handler, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            List<ProductDto> productDtoList = new List<ProductDto>();
            string query = string.Empty;
            if(requestMessage.SearchDto != null && requestMessage.SearchDto.StringCriteriaList != null && requestMessage.SearchDto.StringCriteriaList.Count > 0)
            {
                // Only the first string criterion is used. Its value becomes the query even when
                // its name doesn't match below, so spell checking still runs on it.
                query = requestMessage.SearchDto.StringCriteriaList[0].Value;

                // Full-text search runs only when the first criterion names the product Name
                // field, compared case-insensitively, and the query is non-empty; otherwise the
                // list stays empty.
                if (requestMessage.SearchDto.StringCriteriaList[0].Name.ToUpperInvariant() == "DORNENO.KCS.PRODUCTS.DTOS.PRODUCTDTO.NAME" && !string.IsNullOrEmpty(query))
                {
                    GxPublicHelper gxHelper = new GxPublicHelper(null);
                    productDtoList = gxHelper.FullTextSearchProducts(query, -1);
                }
                // The null check guards against FullTextSearchProducts returning null. A null list
                // then goes to SendResponseInChunks unchanged.
                if(productDtoList != null && productDtoList.Count > 0)
                {
                     
                    // Scores are set before the full-score filter runs. When ShowFullScoreProducts
                    // is false, every found product is sent.
                    ProductUtility.SetScore(productDtoList, query);
                     
                    productDtoList = HandlerSettings.ShowFullScoreProducts ? ProductUtility.GetFullScroreProduct(productDtoList) : productDtoList;

                }
            }            
            // All result messages are sent before any suggestions message.
            SendResponseInChunks(productDtoList, requestMessage);
            SendSpellCheckResponse(requestMessage, query).GetAwaiter().GetResult();
        }

        private async Task SendSpellCheckResponse(SearchProductRequest requestMessage, string query)
        {
            #region Spell Check
            // Spell check runs even for an empty query. A message is sent only when the list of
            // suggestions is non-empty.
            List<string> suggestions = ProductUtility.SpellCheck(query,
                requestMessage.UICulture,
                GetType().Namespace);

            if (suggestions != null && suggestions.Count > 0)
            {
                AlternateSearchSuggestionsResponse response = new AlternateSearchSuggestionsResponse();
                response.Handler = GetType().Namespace;
                response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                response.SessionId = requestMessage.SessionId;
                response.UserId = requestMessage.UserId;
                response.AlternateSearchType = AlternateSearchType.AlternateSuggestionSearch;
                response.Suggestions = suggestions;
                response.UniqueId = requestMessage.UniqueId;
                AlternateSearchSuggestionsResponse suggestionMessage = response.InstantiateFrom(requestMessage);
                
                await AldevikBus.Send(Bus, HubQueueName.PRODUCT, suggestionMessage);
            }
         
            #endregion
        }

        private void SendResponseInChunks(List<ProductDto> productDtoList, Message message)
        {
            // A non-empty list is split by ResultPerResponse, and each chunk goes out as its own
            // message, one send completing before the next starts.
            if (productDtoList != null && productDtoList.Count > 0)
            {
                System.Collections.Generic.IEnumerable<System.Collections.Generic.List<ProductDto>> productListChunks
                    = productDtoList.Split<ProductDto>(HandlerSettings.ResultPerResponse);
                foreach (List<ProductDto> searchResult in productListChunks)
                {
                    SendSearchProductResponse(searchResult, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                // An empty or null list still produces exactly one result message.
                SendSearchProductResponse(productDtoList, message).GetAwaiter().GetResult();
            }
        }

        private async Task SendSearchProductResponse(List<ProductDto> productDtoList, Message message)
        {
            SearchProductResponse response = new SearchProductResponse();
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            // Handler is the full type name here, while the started, completed and suggestion
            // messages use the namespace.
            response.Handler = GetType().FullName;
            response.ProductDtoList = productDtoList;
            response.SessionId = message.SessionId;
            response.UniqueId = message.UniqueId;
            SearchProductResponse searchProduct = response.InstantiateFrom<Message, SearchProductResponse>(message);
             
            await AldevikBus.Send(_bus, HubQueueName.PRODUCT, searchProduct);
        }

        private async Task SendSearchCompletedResponse(Message message)
        {
            SearchCompleted response = new SearchCompleted();
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            response.Handler = GetType().Namespace;
            response.ContentType = EntityFqdn.Product;
            response.UniqueId = message.UniqueId;
            SearchCompleted searchCompleted = response.InstantiateFrom<Message, SearchCompleted>(message);

             
            await AldevikBus.Reply(Bus, searchCompleted);
        }

    }
}
