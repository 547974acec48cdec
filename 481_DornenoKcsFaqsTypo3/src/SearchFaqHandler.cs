/*
 * Answers FAQ search requests from the bus with results from a Typo3Helper search. Handle first
 * decides whether to answer normally. An all-sources request is answered only when that search is
 * enabled for this namespace. For other requests, an enabled alternate search replaces the normal
 * answer with an AlternateSearchResponse. A normal answer is, in order: a SearchStarted reply, one
 * or more SearchFaqResponse messages to the FAQ hub queue, an optional spelling-suggestion
 * response and a SearchCompleted reply. Every sender reads the correlation id from
 * MessageContext.Current, which Rebus provides only while a message is being handled, so they must
 * run inside Handle.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.Faqs.Messages;

using log4net;

using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Faqs.Typo3
{
    /// <summary>
    /// Search Faq Handler which handles search of Faqs related to search sring.
    /// </summary>
    public class SearchFaqHandler : IHandleMessages<SearchFaqRequest>
    {
        /// <summary>
        /// Logger object to log info.
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Application bus.
        /// </summary>
        private readonly IBus _bus;

        private readonly IWebClient _webClient;



        /// <summary>
        /// Method to get application bus.
        /// </summary>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        /// <summary>
        /// Constructor of Search Typo3 Handler
        /// </summary>
        /// <param name="bus">Rebus service bus.</param>
        public SearchFaqHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchFaqHandler));
        }

        /// <summary>
        /// Method to search Faq for requested search string.
        /// </summary>
        /// <param name="message">Search Faq Request message.</param>
        public async Task Handle(SearchFaqRequest message)
        {
            try
            {
                bool sendResponseMessage = true;
                // All-source requests start with the default of true and keep it only when
                // ApplicationSettings enables all-sources search for this namespace; the settings
                // object is disposed right after the check.
                if (message.IsAllSourceRequest)
                {
                    using (var appSetting = new ApplicationSettings())
                    {
                        sendResponseMessage = appSetting.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }
                else
                {
                    // When an alternate search is enabled for this request, the alternate response
                    // stands in for the whole normal answer, including the started and completed
                    // notices.
                    if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                    {
                        // The handler waits for this send, so a failure in it reaches the catch below.
                        await SendAlternateSearchResponse(message);
                        sendResponseMessage = false;
                    }
                }

                if (sendResponseMessage)
                {
                    // These send methods are awaited, so started, results and completed
                    // notifications go out in this order.
                    await SendSearchStartedNotification(message);
                    await SearchFaq(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                // The exception is not rethrown, so the bus treats the request as handled.
                // Instead, the requester gets an error message, an empty result list and a
                // completion notice, in that order. No started notice is sent here, so a failure
                // before the search can produce a completion without a start. A failure in one of
                // these sends leaves the catch and reaches the bus.
                _logger.Error(exception, null);
                if (Bus != null)
                {
                    BusinessExceptionMessage tempMessageBus = ExceptionTransmitter.GetMessageUsingException<FaqBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(_bus, HubQueueName.FAQ, tempMessageBus);
                    await SendSearchFaqResponse(new List<QuestionAnswerDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        #region Methods

        /// <summary>
        /// Creates and Send Alternate Search Response.
        /// </summary>
        /// <param name="requestMessage">Search Faq Request message.</param>
        private async Task SendAlternateSearchResponse(SearchFaqRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            Resources.CultureLanguageId = requestMessage.UICulture;
            AlternateSearchResponse spellCheckResponse = new AlternateSearchResponse
            {
                Handler = GetType().Namespace,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                AlternateSearchType = AlternateSearchType.AlternateHandlerSearch,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            };

            AlternateSearchResponse searchResponse = spellCheckResponse.InstantiateFrom<SearchFaqRequest, AlternateSearchResponse>(requestMessage);
            // Goes to the FAQ hub queue rather than as a reply to the sender, unlike the started
            // and completed notices.
            await AldevikBus.Send(Bus, HubQueueName.FAQ, searchResponse);
        }

        /// <summary>
        /// Search Faq for requested search query.
        /// </summary>
        /// <param name="searchFaqRequest">Search Faq request message.</param>
        private async Task SearchFaq(SearchFaqRequest searchFaqRequest)
        {
            // A request aimed at a different handler is ignored here: no results or suggestions
            // are sent, though Handle still sends the started and completed notices around this
            // call. An empty Handler lets the search run.
            if (!string.IsNullOrEmpty(searchFaqRequest.Handler) && string.Compare(searchFaqRequest.Handler, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }
            _logger.Debug("Entered into Search Faq Typo3 Handler");
            List<QuestionAnswerDto> faqDtoList = new List<QuestionAnswerDto>();
            SearchDto searchDto = searchFaqRequest.SearchDto;
            Resources.CultureLanguageId = searchFaqRequest.UICulture;
            string query = string.Empty;
            // Only the first string criterion is used. Its value becomes the query even when its
            // name is not the question field; in that case no search runs, the empty list is sent
            // and the query still goes to the spell check.
            if (searchDto != null && searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0 && !string.IsNullOrEmpty(searchDto.StringCriteriaList[0].Name))
            {
                query = searchDto.StringCriteriaList[0].Value;
                // The name is upper-cased with the invariant culture, so the match against the
                // question field path ignores case.
                if (searchDto.StringCriteriaList[0].Name.ToUpperInvariant() == "DORNENO.KCS.FAQS.DTOS.QUESTIONANSWERDTO.CHANNELQUESTIONANSWERS[0].QUESTION")
                {
                    Typo3Helper typo3Helper = new Typo3Helper(_webClient);
                    int totalNoOfFaqsFound = 0;
                    faqDtoList = typo3Helper.SearchFaqsRelatedToQuery(query, -1, out totalNoOfFaqsFound);
                }

                // A null search result skips scoring and logging, and is then sent as is in a
                // single response.
                if (faqDtoList != null)
                {
                    _logger.Debug("Number of Faqs found from Typo3 : " + faqDtoList.Count.ToString() + " for search query : " + query);
                    FaqUtility.SetScore(faqDtoList, query);
                }
            }
            // Results are sent before the spell-check suggestions, and both go out before Handle
            // sends the completed notice.
            await SendResponseInChunks(faqDtoList, searchFaqRequest);
            await SendSpellCheckResponse(searchFaqRequest, query);
        }

        /// <summary>
        /// Spell check respnse related to requested search message.
        /// </summary>
        /// <param name="requestMessage">Search message.</param>
        /// <param name="query">Search query.</param>
        private async Task SendSpellCheckResponse(SearchFaqRequest requestMessage, string query)
        {
            // With a null or empty suggestion list, nothing is sent.
            List<string> suggestions = FaqUtility.SpellCheck(query, requestMessage.UICulture, GetType().Namespace);
            if (suggestions != null && suggestions.Count > 0)
            {
                AlternateSearchSuggestionsResponse alternateSearchSuggestionsResponse = new AlternateSearchSuggestionsResponse
                {
                    Handler = GetType().Namespace,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    SessionId = requestMessage.SessionId,
                    UserId = requestMessage.UserId,
                    AlternateSearchType = AlternateSearchType.AlternateSuggestionSearch,
                    Suggestions = suggestions,
                    UniqueId = requestMessage.UniqueId
                };

                AlternateSearchSuggestionsResponse searchResponse = alternateSearchSuggestionsResponse.InstantiateFrom<SearchFaqRequest, AlternateSearchSuggestionsResponse>(requestMessage);
                await AldevikBus.Send(Bus, HubQueueName.FAQ, searchResponse);
            }
        }

        /// <summary>
        /// Create and send search faq response message.
        /// </summary>
        /// <param name="faqDtoList">List of Faq.</param>
        /// <param name="message">Search Faq Request Message.</param>
        private async Task SendResponseInChunks(List<QuestionAnswerDto> faqDtoList, Message message)
        {
            // An empty or null list still produces exactly one response, so the requester receives
            // at least one result message for every search that reaches this point.
            if (faqDtoList != null && faqDtoList.Count > 0)
            {
                // Each part that Split returns for the ResultPerResponse value (20 when the
                // setting is missing or invalid) is sent as its own response, awaited one after
                // another so the parts go out in order.
                foreach (var list in faqDtoList.Split(HandlerSettings.ResultPerResponse))
                {
                    await SendSearchFaqResponse(list, message);
                }
            }
            else
            {
                await SendSearchFaqResponse(faqDtoList, message);
            }
        }

        /// <summary>
        /// Create and send search faq response message.
        /// </summary>
        /// <param name="faqDtoList">List of Faq.</param>
        /// <param name="message">Search Faq Request Message.</param>
        private async Task SendSearchFaqResponse(List<QuestionAnswerDto> faqDtoList, Message message)
        {
            SearchFaqResponse searchFaqResponse = new SearchFaqResponse();
            // The correlation id of the message being handled ties each response to its request.
            searchFaqResponse.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            // Result messages and notices carry the full type name, while the alternate responses
            // carry only the namespace.
            searchFaqResponse.Handler = GetType().FullName;
            searchFaqResponse.QuestionAnswerDtoList = faqDtoList;
            searchFaqResponse.SessionId = message.SessionId;
            searchFaqResponse.UniqueId = message.UniqueId;
            SearchFaqResponse faqResponseMsg = searchFaqResponse.InstantiateFrom<Message, SearchFaqResponse>(message);
            await AldevikBus.Send(_bus, HubQueueName.FAQ, faqResponseMsg);
        }

        /// <summary>
        /// Send notification for starting of search.
        /// </summary>
        /// <param name="message">Message for which notify.</param>
        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted caseSearchStarted = new SearchStarted();
            caseSearchStarted.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            caseSearchStarted.Handler = GetType().FullName;
            caseSearchStarted.ContentType = EntityFqdn.QuestionAnswer;
            caseSearchStarted.UniqueId = message.UniqueId;
            SearchStarted caseSearchStartedMsg = caseSearchStarted.InstantiateFrom<Message, SearchStarted>(message);
            // Reply sends to the return address of the message being handled, so the notices go
            // back to the requester while results go to the FAQ hub queue.
            await AldevikBus.Reply(Bus, caseSearchStartedMsg);
        }

        /// <summary>
        /// Send notification for completing search.
        /// </summary>
        /// <param name="message">Message for which notify.</param>
        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted caseSearchCompleted = new SearchCompleted();
            caseSearchCompleted.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            caseSearchCompleted.Handler = GetType().FullName;
            caseSearchCompleted.ContentType = EntityFqdn.QuestionAnswer;
            caseSearchCompleted.UniqueId = message.UniqueId;
            SearchCompleted caseSearchStartedMsg = caseSearchCompleted.InstantiateFrom<Message, SearchCompleted>(message);
            await AldevikBus.Reply(Bus, caseSearchStartedMsg);
        }
        #endregion
    }
}
