/*
 * Handles SearchFaqRequest messages from the Rebus bus for this FAQ source and answers with a
 * sequence of bus messages. Handle first decides whether to run at all: an all-sources request
 * depends on an application setting, and a request for which alternate search is enabled gets an
 * alternate-search response instead. When the search runs, a SearchStarted reply comes first, then
 * the result messages and any spelling suggestions, then a SearchCompleted reply. Each outgoing
 * message takes its MessageId from the Rebus correlation header of the message being handled.
 */
using log4net;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Faqs.Messages;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Resources;
using Rebus.Handlers;
using Rebus.Bus;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Faqs.SduVind
{
    public class SearchFaqHandler : IHandleMessages<SearchFaqRequest>
    {
        ILog _logger = null;
        private readonly IBus _bus;
        /// <summary>
        /// Bus
        /// </summary>
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bus"></param>
        public SearchFaqHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchFaqHandler));
        }
        /// <summary>
        /// Handle-method for SearchFaqRequest
        /// When a SearchFaqRequest-message is received, this method will search for FAQs. 
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(SearchFaqRequest message)
        {
            try
            {
                bool ShouldContinue = true;
                // An all-sources request runs only if this namespace is enabled for all-source
                // search. It never takes the alternate-search branch.
                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings appSettings = new ApplicationSettings())
                    {
                        ShouldContinue = appSettings.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }
                else if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                {
                    // The alternate-search response replaces the normal search entirely, so no
                    // started, result or completed messages follow.
                    await SendAlternateSearchResponse(message);
                    ShouldContinue = false;
                }
                if (ShouldContinue)
                {

                    // This order is the sequence the requester receives: started, then results and
                    // suggestions, then completed.
                    await SendSearchStartedNotification(message);

                    await SearchFaq(message);

                    await SendSearchCompletedNotification(message);

                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    var faqBusinessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<FaqBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, HubQueueName.FAQ, faqBusinessExceptionMessage);
                    // After a failure the requester still receives an empty result and a completed
                    // notice, whether or not the started notice had already gone out. This happens
                    // only when a bus is present.
                    await SendSearchFaqResponse(new List<QuestionAnswerDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }


        private async Task SendAlternateSearchResponse(SearchFaqRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            // Sets the culture on Resources before the handler caption is looked up for the
            // response.
            Resources.CultureLanguageId = requestMessage.UICulture;
            var alternateSearchResponse = new AlternateSearchResponse
            {
                Handler = GetType().Namespace,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                AlternateSearchType = AlternateSearchType.AlternateHandlerSearch,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId,
            }.InstantiateFrom<SearchFaqRequest, AlternateSearchResponse>(requestMessage);
            await AldevikBus.Send(Bus, HubQueueName.FAQ, alternateSearchResponse);
        }

        private async Task SearchFaq(SearchFaqRequest searchFaqRequest)
        {
            // A request addressed to a different handler is ignored, and no results or suggestions
            // are sent. Handle still sends its started and completed notices.
            if (!String.IsNullOrEmpty(searchFaqRequest.Handler) && String.Compare(searchFaqRequest.Handler, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }
            _logger.Debug("Entered into Search Faq SduVind Handler");
            List<QuestionAnswerDto> faqDtoList = new List<QuestionAnswerDto>();
            Resources.CultureLanguageId = searchFaqRequest.UICulture;
            string query = string.Empty;
            // Only the first string criterion is read, and it must have a non-empty name.
            if (searchFaqRequest.SearchDto != null && searchFaqRequest.SearchDto.StringCriteriaList != null && searchFaqRequest.SearchDto.StringCriteriaList.Count > 0 && !String.IsNullOrEmpty(searchFaqRequest.SearchDto.StringCriteriaList[0].Name))
            {
                query = searchFaqRequest.SearchDto.StringCriteriaList[0].Value;
                // The search runs only when the criterion names the question field, compared
                // case-insensitively. Any other name leaves the list empty, which is then sent as
                // a single empty response.
                if (searchFaqRequest.SearchDto.StringCriteriaList[0].Name.ToUpperInvariant() == "DORNENO.KCS.FAQS.DTOS.QUESTIONANSWERDTO.CHANNELQUESTIONANSWERS[0].QUESTION")
                {
                    // HandlerSettings.SearchMethod chooses between SduVindRestAPIHelper's cache
                    // search and the static SduVindHelper search.
                    if (HandlerSettings.SearchMethod == SearchMethod.Cache)
                    {
                        // perform search in memory
                        using (SduVindRestAPIHelper helper = new SduVindRestAPIHelper())
                        {
                            faqDtoList = helper.SearchFaqFromCache(query); 
                        }
                    }
                    else
                    {
                        int totalResults;
                        // A maxResults of -1 means no limit. The total count is not used.
                        faqDtoList = SduVindHelper.SearchFaqsRelatedToQuery(query, -1, out totalResults);
                    }
                }

                if (faqDtoList != null)
                {
                    // Set score attribute
                    _logger.Debug("Number of Faqs found from SduVind : " + faqDtoList.Count + " for search query : " + query);
                    // Scores are set against the same query string that produced the matches.
                    FaqUtility.SetScore(faqDtoList, query);
                }
            }
            // Results and spelling suggestions are sent even when the query is empty or nothing
            // matched.
            await SendResponseInChunks(faqDtoList, searchFaqRequest);
            await SendSpellCheckResponse(searchFaqRequest, query);
        }

        private async Task SendSpellCheckResponse(SearchFaqRequest requestMessage, string query)
        {
            // A suggestions message is sent only when SpellCheck returns at least one suggestion.
            var suggestions = FaqUtility.SpellCheck(query, requestMessage.UICulture, GetType().Namespace);
            if (suggestions != null && suggestions.Count > 0)
            {
                var alternateSearchSuggestionsResponse = new AlternateSearchSuggestionsResponse
                {
                     Handler = GetType().Namespace,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    SessionId = requestMessage.SessionId,
                    UserId = requestMessage.UserId, 
                    AlternateSearchType = AlternateSearchType.AlternateSuggestionSearch,
                    Suggestions = suggestions,
                    UniqueId = requestMessage.UniqueId
                }.InstantiateFrom<SearchFaqRequest, AlternateSearchSuggestionsResponse>(requestMessage);

                await AldevikBus.Send(Bus, HubQueueName.FAQ, alternateSearchSuggestionsResponse);
            }
        }

        private async Task SendResponseInChunks(List<QuestionAnswerDto> faqDtoList, Message message)
        {
            if (faqDtoList != null && faqDtoList.Count > 0)
            {
                // Each sublist produced by Split with the ResultPerResponse setting is sent as its
                // own SearchFaqResponse, in order.
                List<List<QuestionAnswerDto>> list = faqDtoList.Split(HandlerSettings.ResultPerResponse);
                foreach (List<QuestionAnswerDto> smallerList in list)
                {
                    await SendSearchFaqResponse(smallerList, message);
                }
            }
            else
            {
                // A null or empty list is still sent as one response, so the requester always gets
                // at least one result message.
                await SendSearchFaqResponse(faqDtoList, message);
            }
        }
        private async Task SendSearchFaqResponse(List<QuestionAnswerDto> faqDtoList, Message message)
        {
            SearchFaqResponse searchFaqResponse = new SearchFaqResponse
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                QuestionAnswerDtoList = faqDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchFaqResponse>(message);

            // Results go by Send to the FAQ hub queue, whereas the started and completed notices
            // are sent with Reply.
            await AldevikBus.Send(_bus, HubQueueName.FAQ, searchFaqResponse);
        }

        private async Task SendSearchStartedNotification(Message message)
        {
           
            SearchStarted searchStarted = 
                new SearchStarted
                {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.QuestionAnswer,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchStarted>(message);

            // Reply sends the notice back toward the sender of the message being handled, unlike
            // the result messages.
            await AldevikBus.Reply(Bus, searchStarted);
        }

        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted searchCompleted = new SearchCompleted
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                ContentType =  EntityFqdn.QuestionAnswer,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchCompleted>(message);

            await AldevikBus.Reply(Bus, searchCompleted);
        }

    }
}
