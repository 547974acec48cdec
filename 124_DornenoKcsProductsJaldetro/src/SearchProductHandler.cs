/*
 * Handles a product search request from the bus. It first decides whether this installation should
 * run the search, then replies with a search-started notice, sends the matching products in
 * chunks, optionally sends spell-check suggestions, and replies with a search-completed notice.
 * Every response and notice built here copies the incoming "rbs2-corr-id" header into MessageId.
 * That header comes from an injected message context or else from the current Rebus one. On any
 * exception it logs, then sends a business-exception message, an empty result and a completed
 * notice.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.SupportClasses.Jaldetro;
using System.Security.Cryptography;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Products.Jaldetro
{
    public class SearchProductHandler : IHandleMessages<SearchProductRequest>
    {
        /// <summary>
        /// Logging Variable
        /// </summary>
        ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Stays null when the single-argument constructor is used, and FindProducts then hands
        /// null to JaldetroHelper.
        /// </summary>
        private IKcsOpusWebServiceSoapClient _iKcsOpusWebServiceSoapClient;

        /// <summary>
        /// Gets the Bus object.
        /// </summary>
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Context of the received message
        /// </summary>
        private IMessageContext _messageContext;

        ///<summary>
        ///Context of the message being handled or <c>null</c> if unknown
        ///</summary>
        public IMessageContext MessageContextObj
        {
            get
            {
                // The fallback MessageContext.Current is Rebus's ambient context, set only while a
                // message is being handled, so every header read below must happen inside Handle's
                // call chain.
                return _messageContext ?? MessageContext.Current;
            }
        }

        /// <summary>
        /// Class constructor. Initializes logging.
        /// </summary>
        /// <param name="bus"> Rebus bus object</param>
        public SearchProductHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchProductHandler));
        }

        /// <summary>
        /// Assigns the static HandlerSettings.AppSettings, so the dictionary passed here is shared
        /// process-wide rather than held by this instance.
        /// </summary>
        public SearchProductHandler(IBus bus, IKcsOpusWebServiceSoapClient iKcsOpusWebServiceSoapClient, IMessageContext messageContext, Dictionary<string, string> handlerSettings)
        {
            _bus = bus;
            _iKcsOpusWebServiceSoapClient = iKcsOpusWebServiceSoapClient;
            _messageContext = messageContext;
            HandlerSettings.AppSettings = handlerSettings;
            _logger = LogManager.GetLogger(typeof(SearchProductHandler));
        }

        /// <Summary>
        /// Contains the core functionality of this class.
        /// It calls the FIND method to search the products and once done, calls for sending the data back.
        /// The data sent back is in chunks which contains <n> number of records in each
        /// </Summary>
        public async Task Handle(SearchProductRequest message)
        {
            try
            {
                bool processSearch = true;
                // An all-sources request is processed only when ApplicationSettings enables
                // all-sources search for this handler's namespace.
                if (message.IsAllSourceRequest)
                {
                    using (var appSettings = new ApplicationSettings())
                    {
                        processSearch = appSettings.IsAllSourcesSearchEnabled(this.GetType().Namespace);
                    }
                }
                else if(Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, this.GetType().Namespace))
                {
                    //force alternate search to return no result
                    await this.SendAlternateSearchResponse(message);
                    // Once the alternate response has gone out, no search runs, so no started,
                    // result or completed messages are sent.
                    processSearch = false;
                }
                // Processing also needs a matching SourceLocation unless either side is empty:
                // "EU" and "eu" match, but "EU" and "US" skip the whole request silently.
                if (processSearch && (string.IsNullOrEmpty(message.SourceLocation) || string.IsNullOrEmpty(HandlerSettings.SourceLocation) || string.Compare(message.SourceLocation, HandlerSettings.SourceLocation, StringComparison.OrdinalIgnoreCase) == 0))   //Shouldn't process a request for different SourceLocation (multi jaldetro installation)
                {
                    await this.SendSearchStartedNotification(message);
                    // SearchProduct sends its result chunks before the completed notice is issued.
                    SearchProduct(message);
                    // Runs even when SearchProduct returned early for another handler, so the hub
                    // always sees a started and completed pair for a processed request.
                    await this.SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // With no bus, the error is only logged and nothing is sent.
                if (Bus != null)
                {
                    // The exception message goes first, then an empty result and a completed
                    // notice, so receivers waiting on this search still see it finish.
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, HubQueueName.PRODUCT, businessExceptionMessage);
                    await SendSearchProductResponse(new List<ProductDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SendAlternateSearchResponse(SearchProductRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            // The request's UI culture is set on the static Resources before the caption lookup
            // below.
            Resources.CultureLanguageId = requestMessage.UICulture;
            var alternateSearchResponse = new AlternateSearchResponse()
            {
                Handler = GetType().Namespace,
                MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString(),
                AlternateSearchType = AlternateSearchType.ALTERNATE_SEARCH,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(this.GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            };
            await AldevikBus.Send(Bus, HubQueueName.PRODUCT, alternateSearchResponse);
        }

        private void SearchProduct(SearchProductRequest searchProductRequest)
        {
            // A request naming a different handler (namespace, case-insensitive) is ignored, but
            // an empty Handler means any handler may answer.
            if (!string.IsNullOrEmpty(searchProductRequest.Handler) && string.Compare(searchProductRequest.Handler, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }
            List<ProductDto> productDtoList = new List<ProductDto>();
            _logger.Debug("Entered into Search Product Handler");
            SearchDto searchDto = searchProductRequest.SearchDto;
            Resources.CultureLanguageId = searchProductRequest.UICulture;
            string query = string.Empty;

            // Only the first string criterion is used. The search runs only when its name equals
            // ProductDto's full name plus ".Name", ignoring case. With any other name the list
            // stays empty, but query is still set and spell-checked.
            if (searchDto != null && searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0 && !string.IsNullOrEmpty(searchDto.StringCriteriaList[0].Name))
            {
                query = searchDto.StringCriteriaList[0].Value;
                if (searchDto.StringCriteriaList[0].Name.ToUpperInvariant() == (typeof(ProductDto).FullName + ".Name").ToUpperInvariant())
                {
                    productDtoList = FindProducts(query);
                }
                // FindProducts may return null; that null list is then sent as the single response
                // by SendResponseInChunks.
                if (productDtoList != null)
                {
                    _logger.Debug($"Product list found without checking score: {productDtoList.Count.ToString()}");
                    // When ShowFullScoreProducts is set, the list is replaced by what
                    // ProductUtility.GetFullScroreProduct returns.
                    productDtoList = HandlerSettings.ShowFullScoreProducts ? ProductUtility.GetFullScroreProduct(productDtoList) : productDtoList;
                }
            }

            // Results are sent before suggestions; both calls block on their tasks because this
            // method is synchronous.
            SendResponseInChunks(productDtoList, searchProductRequest);
            SendSpellCheckResponse(searchProductRequest, query).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Sends core kcs AlternateSearchSuggestionResponse message for generating cherrypicker
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <param name="query"></param>
        private async Task SendSpellCheckResponse(SearchProductRequest requestMessage, string query)
        {
            // query is an empty string when no criterion qualified, and it still goes to
            // SpellCheck; suggestions are sent only when the list is non-empty.
            List<string> suggestions = ProductUtility.SpellCheck(query, requestMessage.UICulture, GetType().Namespace);
            if (suggestions != null && suggestions.Count > 0)
            {
                var alternateSearchSuggestionsResponse = new AlternateSearchSuggestionsResponse()
                {
                    Handler = GetType().Namespace,
                    MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString(),
                    SessionId = requestMessage.SessionId,
                    UserId = requestMessage.UserId,
                    AlternateSearchType = AlternateSearchType.AlternateSuggestionSearch,
                    Suggestions = suggestions,
                    UniqueId = requestMessage.UniqueId
                };
                await AldevikBus.Send(Bus, HubQueueName.PRODUCT, alternateSearchSuggestionsResponse);
            }
        }

        private List<ProductDto> FindProducts(string query)
        {
            using (JaldetroHelper jaldetroHelper = new JaldetroHelper())
            {
                if (_iKcsOpusWebServiceSoapClient != null)
                {
                    jaldetroHelper.KcsOpusWebServiceSoapClient = _iKcsOpusWebServiceSoapClient;
                }
                else
                {
                    jaldetroHelper.KcsOpusWebServiceSoapClient = null;
                }

                return jaldetroHelper.SearchProductsRelatedToQuery(query, -1);
            }
        }

        /// <summary>
        /// A non-empty list goes out as one response per chunk from Split with
        /// HandlerSettings.ResultPerResponse. An empty or null list still produces exactly one
        /// response, so the receiver always gets a result message.
        /// </summary>
        private void SendResponseInChunks(List<ProductDto> productDtoList, Message message)
        {
            if (productDtoList != null && productDtoList.Count > 0)
            {
                foreach (var productChunk in productDtoList.Split(HandlerSettings.ResultPerResponse))
                {
                    SendSearchProductResponse(productChunk, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                SendSearchProductResponse(productDtoList, message).GetAwaiter().GetResult();
            }
        }

        private async Task SendSearchProductResponse(List<ProductDto> productDtoList, Message message)
        {
            // Handler carries the full type name here and in the notices, whereas the alternate
            // and suggestion responses carry only the namespace.
            SearchProductResponse searchProductResponse = new SearchProductResponse()
            {
                MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString(),
                Handler = this.GetType().FullName,
                ProductDtoList = productDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };

            await AldevikBus.Send(_bus, HubQueueName.PRODUCT, searchProductResponse);
        }

        /// <summary>
        /// Method to send search started message. Jaldetro sends its search started message to notify the hub about the product search request.
        /// </summary>
        /// <param name="message"></param>
        private async Task SendSearchStartedNotification(Message message)
        {
            var searchStarted = new SearchStarted()
            {
                MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString(),
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Product,
                UniqueId = message.UniqueId
            };
            // Goes through AldevikBus.Reply, unlike results, which use Send to the PRODUCT hub
            // queue.
            await AldevikBus.Reply(Bus, searchStarted);
        }
        /// <summary>
        /// Method to send search completed message. Jaldetro sends its search completed message to notify the hub that Jaldetro's search operation
        /// is completed.
        /// </summary>
        /// <param name="message"></param>
        private async Task SendSearchCompletedNotification(Message message)
        {
            var searchCompleted = new SearchCompleted()
            {
                MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString(),
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Product,
                UniqueId = message.UniqueId
            };
            await AldevikBus.Reply(Bus, searchCompleted);
        }
    }
}
