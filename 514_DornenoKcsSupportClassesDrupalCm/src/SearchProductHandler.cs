/*
 * Handles a product search request for one configured object source: it decides whether this
 * source should run the search, sends a started notification, queries Drupal CMS through
 * DrupalCmsHelper, sends the results in chunks plus any spelling suggestions, and then sends a
 * completed notification. Handle rebuilds _handlerSettings from the settings dictionary on every
 * call, and SearchProduct and SendResponseInChunks read it, so Handle must set it first. Each
 * outgoing message copies the correlation id header of the current message context into MessageId.
 * On an exception, Handle logs it and, if a bus exists, sends a business exception, an empty
 * result and a completed notification.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SupportClasses.DrupalCms
{
    public class SearchProductHandler
    {
        private readonly IBus _bus;
        private readonly string _objectSource;
        private HandlerSettings _handlerSettings;
        private ILog _logger;
        private IMessageContext _messageContext;

        public IBus Bus
        {
            get { return _bus; }
        }
        public IMessageContext MessageContextObj
        {
            // Uses the context given to the three-argument constructor; with the two-argument
            // constructor, it falls back to MessageContext.Current, which is only available while
            // Rebus is handling a message.
            get { return _messageContext ?? MessageContext.Current; }
        }


        public SearchProductHandler(IBus bus, String objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(SearchProductHandler));
        }

        public SearchProductHandler(IBus bus, IMessageContext messageContext, String objectSource)
        {
            _bus = bus;
            _messageContext = messageContext;
            _objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(SearchProductHandler));
        }

        public async Task Handle(SearchProductRequest message, IDictionary<String, String> settings)
        {
            try
            {

                // Set before anything else because the search and chunking steps below read these
                // settings.
                _handlerSettings = new HandlerSettings(settings);

                 // isdone decides whether the search runs. For an all-sources request, it runs
                 // only if all-sources search is enabled for this source, and the alternate-search
                 // check is skipped. Otherwise, if alternate search is enabled, an alternate
                 // response goes out instead of results. In every other case the search runs.
                 bool isdone = true;
                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings applicationSetting = new ApplicationSettings())
                    {
                        isdone = applicationSetting.IsAllSourcesSearchEnabled(_objectSource);
                    }
                }

                else if (AllHandlers.Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, _objectSource))
                {
                    await SendAlternateSearchResponse(message);
                    isdone = false;
                }

                if (isdone)
                {
                    // The search runs when either location is empty or both match ignoring case.
                    // For example, "EU" and "eu" run, while "EU" and "US" send nothing at all, not
                    // even the notifications.
                    if (string.IsNullOrEmpty(message.SourceLocation) ||
                                   string.IsNullOrEmpty(_handlerSettings.SourceLocation) ||
                                   string.Compare(message.SourceLocation, _handlerSettings.SourceLocation, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        await SendSearchStartedNotification(message);
                        // Synchronous: it blocks on each of its own sends, so every result chunk
                        // is sent before the completed notification.
                        SearchProduct(message);
                        await SendSearchCompletedNotification(message);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Sends an empty result and a completed notification so the receiver still gets a
                // closing response for the request.
                if (_bus != null)
                {
                    BusinessExceptionMessage be = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, HubQueueName.PRODUCT, be);
                    await SendSearchProductResponse(new List<ProductDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SendAlternateSearchResponse(SearchProductRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            // Sets the shared resource culture from the request before the handler caption is
            // looked up below.
            Dorneno.Kcs.Core.Resources.Resources.CultureLanguageId = requestMessage.UICulture;

            AlternateSearchResponse response = new AlternateSearchResponse();
            response.Handler = _objectSource;
            response.MessageId = MessageContextObj.Headers[Rebus.Messages.Headers.CorrelationId].ToString();
            response.AlternateSearchType = AlternateSearchType.ALTERNATE_SEARCH;
            response.SessionId = requestMessage.SessionId;
            response.HandlerCaption = ApplicationSettings.GetHandlerCaption(_objectSource);
            response.UserId = requestMessage.UserId;
            response.UniqueId = requestMessage.UniqueId;

            // Sent to the product hub queue, whereas the started and completed notifications are
            // replies to the sender.
            await AldevikBus.Send(Bus, HubQueueName.PRODUCT, response);
        }

        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted msg = new SearchStarted();
            msg.MessageId = MessageContextObj.Headers[Rebus.Messages.Headers.CorrelationId].ToString();
            msg.Handler = _objectSource;
            msg.ContentType = EntityFqdn.Product;
            msg.UniqueId = message.UniqueId;

            // Reply goes back to the sender of the request being handled, not to the product hub
            // queue.
            await AldevikBus.Reply(Bus, msg);
        }

        private void SearchProduct(SearchProductRequest requestMessage)
        {
            // A request aimed at another handler returns here, so no results or suggestions are
            // sent, although Handle still sends the started and completed notifications.
            if (!string.IsNullOrEmpty(requestMessage.Handler) && string.Compare(requestMessage.Handler, _objectSource, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }
            List<ProductDto> productDtoList = new List<ProductDto>();
            string query = string.Empty;

            // Only the first criterion is used. Its value becomes the query even when its name is
            // not the product name, so the spell check below still runs on it.
            if (requestMessage.SearchDto != null && requestMessage.SearchDto.StringCriteriaList != null && requestMessage.SearchDto.StringCriteriaList.Count > 0)
            {
                query = requestMessage.SearchDto.StringCriteriaList[0].Value;
                // The Drupal search runs only for the product Name criterion, compared
                // case-insensitively through ToUpperInvariant, and only with a non-empty query.
                if (requestMessage.SearchDto.StringCriteriaList[0].Name.ToUpperInvariant() == "DORNENO.KCS.PRODUCTS.DTOS.PRODUCTDTO.NAME" && !string.IsNullOrEmpty(query))
                {
                    DrupalCmsHelper drupalHelper = new DrupalCmsHelper(_handlerSettings);
                    int totalRecord;
                    productDtoList = drupalHelper.SearchProduct(query, -1, out totalRecord);


                }
                if (productDtoList != null && productDtoList.Count > 0)
                {
                    // Scores each product against the query. When ShowFullScoreProducts is set,
                    // the list is replaced by what GetFullScroreProduct returns.
                    ProductUtility.SetScore(productDtoList, query);
                    productDtoList = _handlerSettings.ShowFullScoreProducts ? ProductUtility.GetFullScroreProduct(productDtoList) : productDtoList;
                }
            }
            // Runs even when nothing was found, so one response with an empty or null list goes
            // out, and the spell check runs with the query, which may be empty.
            SendResponseInChunks(productDtoList, requestMessage);
            SendSpellCheckResponse(requestMessage, query).GetAwaiter().GetResult();
        }

        private async Task SendSpellCheckResponse(SearchProductRequest requestMessage, String query)
        {
            // A suggestions message is sent only when at least one suggestion is returned.
            List<string> suggestions = ProductUtility.SpellCheck(query, requestMessage.UICulture, _objectSource);
            if (suggestions != null && suggestions.Count > 0)
            {
                AlternateSearchSuggestionsResponse suggestionMessage = new AlternateSearchSuggestionsResponse();
                suggestionMessage.Handler = _objectSource;
                suggestionMessage.MessageId = MessageContextObj.Headers[Rebus.Messages.Headers.CorrelationId].ToString();
                suggestionMessage.SessionId = requestMessage.SessionId;
                suggestionMessage.UserId = requestMessage.UserId;
                suggestionMessage.AlternateSearchType = AlternateSearchType.AlternateSuggestionSearch;
                suggestionMessage.Suggestions = suggestions;
                suggestionMessage.UniqueId = requestMessage.UniqueId;

                await AldevikBus.Send(Bus, HubQueueName.PRODUCT, suggestionMessage);
            }
        }


        /// <summary>
        /// Each sublist that Split returns for ResultPerResponse is sent as its own response, in
        /// order, and each send finishes before the next one starts.
        /// </summary>
        private void SendResponseInChunks(List<ProductDto> productDtoList, Message message)
        {
            if (productDtoList != null && productDtoList.Count > 0)
            {
                foreach (List<ProductDto> productDtoSubList in productDtoList.Split(_handlerSettings.ResultPerResponse))
                {
                    SendSearchProductResponse(productDtoSubList, message).GetAwaiter().GetResult();

                }
            }
            else
            {
                // An empty or null list is passed through unchanged, so the receiver always gets
                // at least one response.
                SendSearchProductResponse(productDtoList, message).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Results go to the product hub queue, tagged with the correlation id, session and unique
        /// id so they can be matched to the request.
        /// </summary>
        private async Task SendSearchProductResponse(List<ProductDto> productDtoList, Message message)
        {
            SearchProductResponse responseMessage = new SearchProductResponse();
            responseMessage.MessageId = MessageContextObj.Headers[Rebus.Messages.Headers.CorrelationId].ToString();
            responseMessage.Handler = _objectSource;
            responseMessage.ProductDtoList = productDtoList;
            responseMessage.SessionId = message.SessionId;
            responseMessage.UniqueId = message.UniqueId;


            await AldevikBus.Send(_bus, HubQueueName.PRODUCT, responseMessage);
        }

        /// <summary>
        /// Also sent by the exception path in Handle, after the empty result.
        /// </summary>
        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted msg = new SearchCompleted();
            msg.MessageId = MessageContextObj.Headers[Rebus.Messages.Headers.CorrelationId].ToString();
            msg.Handler = _objectSource;
            msg.ContentType = EntityFqdn.Product;
            msg.UniqueId = message.UniqueId;

            await AldevikBus.Reply(Bus, msg);
        }
    }
}
