/*
 * Handles FAQ searches. Handle first decides whether to search. An all-sources request searches
 * only if that is enabled for this namespace; otherwise an enabled alternate search sends an
 * AlternateSearchResponse instead. A search is bracketed by SearchStarted and SearchCompleted
 * replies. SearchFaq reads the first string criterion and queries EmbraceHelper only when it
 * targets the question field. It then scores the results, sends them to the FAQ hub queue in
 * chunks and sends any spelling suggestions. On failure the error goes to the hub, followed by an
 * empty result list and SearchCompleted.
 */
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Faqs.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Faqs.Embrace
{
    public class SearchFaqHandler : IHandleMessages<SearchFaqRequest>
    {
        ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Null with the bus-only constructor, and passed as is to EmbraceHelper.
        /// </summary>
        private IWebClient _webClient;
        /// <summary>
        /// When null, MessageContextObj uses MessageContext.Current, so every outgoing message
        /// carries the handled message's correlation id.
        /// </summary>
        private IMessageContext _messageContext;
        #region Default constructor
        public SearchFaqHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchFaqHandler));
        }
        #endregion

        #region Overload Constructor
        /// <summary>
        /// Assigning AppSettings replaces the static settings shared by all handlers in this
        /// namespace, and stops FillSettings from loading them.
        /// </summary>
        public SearchFaqHandler(IBus bus, IMessageContext messageContext,
        Dictionary<string, string> settings, IWebClient webClient)
        {
            _bus = bus;
            _messageContext = messageContext;
            HandlerSettings.AppSettings = settings;
            _webClient = webClient;
            _logger = LogManager.GetLogger(typeof(SearchFaqHandler));
        }
        /// <summary>
        /// Rebus Bus instance.
        /// </summary>
        public IBus Bus => _bus;

        /// <summary>
        /// Rebus messagecontext instance.
        /// </summary>
        public IMessageContext MessageContextObj => _messageContext ?? MessageContext.Current;
        #endregion Overload_Constructor


        #region Public_Method

        /// <summary> 
        /// Rebus method to handle the search faq request
        /// </summary>
        /// <param name="message">contains the Details of search faq request instance</param>
        public async Task Handle(SearchFaqRequest message)
        {
            try
            {
                // Stays true for an ordinary request with no alternate search enabled.
                bool canSendSearch = true;

                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings applicationSetting = new ApplicationSettings())
                    {
                        // For all-sources requests the alternate-search check is never made.
                        canSendSearch = applicationSetting.IsAllSourcesSearchEnabled(this.GetType().Namespace);
                    }
                }
                else if (SupportClasses.AllHandlers.Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, this.GetType().Namespace))
                {

                    await SendAlternateSearchResponse(message);
                    // The alternate response replaces the search, so no SearchStarted or
                    // SearchCompleted is sent.
                    canSendSearch = false;
                }

                if (canSendSearch)
                {
                    // SearchStarted goes out even if SearchFaq later returns early for another
                    // handler, and SearchCompleted follows regardless.
                    await SendSearchStartedResponse(message);
                    this.SearchFaq(message);
                    await this.SendSearchCompletedResponse(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, null);
                if (Bus != null)
                {
                    // Unlike the detail handler, errors go to the FAQ hub queue rather than a
                    // return address.
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<FaqBusinessExceptionMessage>(message, ex);
                    await Bus.Advanced.Routing.Send(HubQueueName.FAQ, businessExceptionMessage);
                    // An empty list and a completion message still follow, so the receiver sees
                    // the search close.
                    await SendSearchFaqResponse(new List<QuestionAnswerDto>(), message);
                    await SendSearchCompletedResponse(message);
                    
                }
            }
        }
        #endregion Public_Method

        #region Private_Method

        /// <summary>
        /// Sends the alternate search response for alternative search handlers(Web URl, Suggestion Search/Text List)
        /// </summary>
        /// <param name="requestMessage"></param>
        private async Task SendAlternateSearchResponse(SearchFaqRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            // Sets the shared resource culture to the requester's culture before the response,
            // including its caption, is built.
            Core.Resources.Resources.CultureLanguageId = requestMessage.UICulture;
            AlternateSearchResponse alternateSearchResponse = new AlternateSearchResponse()
            {
                Handler = this.GetType().Namespace,
                MessageId = this.MessageContextObj.Headers[Headers.CorrelationId].ToString(),
                AlternateSearchType = AlternateSearchType.AlternateHandlerSearch,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(this.GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            };
            await Bus.Advanced.Routing.Send(HubQueueName.FAQ, alternateSearchResponse);

        }

        /// <summary>
        /// Process the search faq message and
        /// invokes the business layer method to
        /// retrieve the search Faq
        /// </summary>
        /// <param name="requestMessage">Handling message</param>
        private void SearchFaq(SearchFaqRequest requestMessage)
        {
            // An empty Handler means any handler may answer; a different one, compared without
            // case, ends the search with nothing sent.
            if (!string.IsNullOrEmpty(requestMessage.Handler) &&
                String.Compare(requestMessage.Handler, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }
            _logger.Debug("Entered into Search Faq Embrace Handler");
            List<QuestionAnswerDto> questionAnswerDtoList = new List<QuestionAnswerDto>();
            // Stays empty without criteria, and the spell check below then runs on an empty query.
            string query = string.Empty;
            if (requestMessage.SearchDto != null && requestMessage.SearchDto.StringCriteriaList != null && requestMessage.SearchDto.StringCriteriaList.Count > 0)
            {
                // Only the first criterion is used; any others are ignored.
                StringCriteriaDto searchCriteria = requestMessage.SearchDto.StringCriteriaList[0];
                query = searchCriteria.Value;
                // Only a non-empty query on the question field is searched. A null Name throws
                // here and leads to Handle's error path.
                if (searchCriteria.Name.ToUpperInvariant() == "DORNENO.KCS.FAQS.DTOS.QUESTIONANSWERDTO.CHANNELQUESTIONANSWERS[0].QUESTION" && !string.IsNullOrEmpty(query))
                {
                    EmbraceHelper embraceHelper = new EmbraceHelper(_webClient);
                    questionAnswerDtoList = embraceHelper.SearchFaqsByQuery(query);
                }

               


                // Guards against a null list from the helper; scoring is skipped for it.
                if (questionAnswerDtoList != null)
                {
                    _logger.Debug("Number of Faqs found from Embrace : " + questionAnswerDtoList.Count.ToString() + " for search query : " + query);
                    FaqUtility.SetScore(questionAnswerDtoList, query);
                }
            }

            // Results go out before the spelling suggestions.
            this.SendResponseInChunks(questionAnswerDtoList, requestMessage);
            this.SendSpellCheckResponse(requestMessage, query).GetAwaiter().GetResult();
        }

        private async Task SendSpellCheckResponse(SearchFaqRequest requestMessage, string query)
        {
            
            List<string> suggestions = FaqUtility.SpellCheck(query, requestMessage.UICulture, this.GetType().Namespace);
            // No message is sent when there are no suggestions.
            if (suggestions != null && suggestions.Count > 0)
            {
                AlternateSearchSuggestionsResponse alternateSearchResponseMessageObj = new AlternateSearchSuggestionsResponse()
                {
                    Handler = this.GetType().Namespace,
                    MessageId = this.MessageContextObj.Headers[Headers.CorrelationId].ToString(),
                    SessionId = requestMessage.SessionId,
                    UserId = requestMessage.UserId,
                    AlternateSearchType = AlternateSearchType.AlternateSuggestionSearch,
                    Suggestions = suggestions,
                    UniqueId = requestMessage.UniqueId
                };
                await Bus.Advanced.Routing.Send(HubQueueName.FAQ, alternateSearchResponseMessageObj);
            }
        }

        /// <summary>
        /// This method sends the list of search results after splitting the list into chunks.
        /// Splitting is done to avoid timeout issues while transmitting the response over bus.
        /// </summary>
        /// <param name="faqDtoList">List of search results.</param>
        /// <param name="message">SearchFaqRequest instance.</param>
        private void SendResponseInChunks(List<QuestionAnswerDto> faqDtoList, Core.Messages.Message message)
        {
            // An empty or null list still sends one response carrying that list, so the receiver
            // always gets a result message.
            if (faqDtoList != null && faqDtoList.Count > 0)
            {
                // ResultPerResoponse is 20 when RESULTPERRESPONSE is missing or not an integer.
                // Each chunk's send completes before the next starts.
                foreach (List<QuestionAnswerDto> chunkOfSearchResult in faqDtoList.Split(HandlerSettings.ResultPerResoponse))
                {
                    this.SendSearchFaqResponse(chunkOfSearchResult, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                this.SendSearchFaqResponse(faqDtoList, message).GetAwaiter().GetResult();
            }
        }

        /// <summary>        
        /// Sends the list of faqs retrieved back to UI layer by invoking the method
        /// in business layer through Rebus framework.
        /// </summary>
        private async Task SendSearchFaqResponse(List<QuestionAnswerDto> faqDtoList, Core.Messages.Message message)
        {
            SearchFaqResponse searchFaqResponse = new SearchFaqResponse
            {
                MessageId = this.MessageContextObj.Headers[Headers.CorrelationId].ToString(),
                Handler = this.GetType().FullName,
                QuestionAnswerDtoList = faqDtoList,
                SessionId=message.SessionId,
                UniqueId=message.UniqueId
            };
            // Results always go to the FAQ hub queue, while the start and completion notices are
            // replies.
            await Bus.Advanced.Routing.Send(HubQueueName.FAQ, searchFaqResponse);
        }


        private async Task SendSearchCompletedResponse(Core.Messages.Message message)
        {
            SearchCompleted searchStarted = new SearchCompleted
            {
                MessageId = this.MessageContextObj.Headers[Headers.CorrelationId].ToString(),
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.QuestionAnswer,
                UniqueId = message.UniqueId
            };

            // Replied through AldevikBus rather than sent to the hub queue like the results.
            await AldevikBus.Reply(Bus, searchStarted);
        }

        private async Task SendSearchStartedResponse(Core.Messages.Message message)
        {
            SearchStarted searchStarted = new SearchStarted
            {
                MessageId = this.MessageContextObj.Headers[Headers.CorrelationId].ToString(),
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.QuestionAnswer,
                UniqueId = message.UniqueId
            };

            // Sent before any result, so the receiver learns of this handler's search first.
            await AldevikBus.Reply(Bus, searchStarted);
        }
        #endregion Private_Method
    }
}
