/*
 * Answers requests that list related objects. For each object owned by this handler, it fetches
 * the FAQ by its id through Typo3Helper and sends the FAQs found to the request's return address.
 * Objects whose ObjectSource differs from this class's namespace are skipped. An empty or missing
 * list produces no messages at all. The instance flag isSearchStartedMessageSent pairs the
 * notices: a completed notice is sent only after a started notice and clears the flag, so at most
 * one completion follows each start, including on the error path.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.Faqs.Messages;

using log4net;

using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Faqs.Typo3
{
    /// <summary>
    /// Search Faq Handler which handles search of Faqs related to case.
    /// </summary>
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedFaqToNative>
    {
        /// <summary>
        /// Application bus.
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Logger object to log info.
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Indicates whether the search started notification has been sent.
        /// </summary>
        private bool isSearchStartedMessageSent;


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
        /// Constructor of Search Native Handler.
        /// </summary>
        /// <param name="bus">Rebus service bus.</param>
        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        /// <summary>
        /// Method to search Faq for requested search string.
        /// </summary>
        /// <param name="message">Search Faq Request message.</param>
        public async Task Handle(SearchRelatedFaqToNative message)
        {
            try
            {
                // With no related objects, neither notices nor results are sent.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedFaq(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                // The exception is handled here and not rethrown. The error message goes to the
                // request's return address, and a completion notice follows only if a started
                // notice was already sent.
                _logger.Error(exception);
                if (Bus != null)
                {
                    BusinessExceptionMessage tempMessageBus = ExceptionTransmitter.GetMessageUsingException<FaqBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(Bus, message.ReturnAddress, tempMessageBus);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        #region Methods

        /// <summary>
        /// Search Faq by id.
        /// </summary>
        /// <param name="message">Faq for case to search.</param>
        private async Task SearchRelatedFaq(SearchRelatedFaqToNative message)
        {
            List<QuestionAnswerDto> faqDtoList = new List<QuestionAnswerDto>();
            using (Typo3Helper typo3Helper = new Typo3Helper(null))
            {
                foreach (var objectItem in message.SearchRelatedObjectList)
                {
                    // Source names are compared ignoring case, so an ObjectSource of
                    // "dorneno.kcs.faqs.typo3" matches this namespace.
                    if (!string.IsNullOrEmpty(objectItem.ObjectSource) && string.Compare(objectItem.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // An id that yields null is skipped, so the result count can be lower than
                        // the number of matching objects.
                        QuestionAnswerDto question = typo3Helper.GetFaqDetailById(objectItem.ObjectId);
                        if (question != null)
                        {
                            faqDtoList.Add(question);
                        }
                    }
                }
            }

            // When nothing was found, only a debug line is written; the requester still receives
            // the started and completed notices but no response.
            if (faqDtoList.Count > 0)
            {
                _logger.Debug("No. of faq " + faqDtoList.Count.ToString());
                // ToList<BaseDto> copies the items into a list of the base type, which is needed
                // because a List<QuestionAnswerDto> cannot be passed where a List<BaseDto> is
                // expected.
                await SendResponseMessage(faqDtoList.ToList<BaseDto>(), message);
            }
            else
            {
                _logger.Debug("No. of faq is 0 ");
            }
        }

        /// <summary>
        /// Send Faq List in response.
        /// </summary>
        /// <param name="questionAnswerDtoList">List of Faq.</param>
        /// <param name="requestMessage">Message containing Faq colleciton.</param>
        private async Task SendResponseMessage(List<BaseDto> questionAnswerDtoList, SearchRelatedFaqToNative requestMessage)
        {
            // Each part returned by Split for the ResultPerResponse value becomes one
            // SearchRelatedResponse, sent in order to the request's return address.
            List<List<BaseDto>> partitionList = questionAnswerDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (List<BaseDto> list in partitionList)
            {
                // InstantiateFrom runs first, so the fields assigned below replace whatever it set
                // from the request.
                SearchRelatedResponse searchRelatedResponse = new SearchRelatedResponse().InstantiateFrom<SearchRelatedFaqToNative, SearchRelatedResponse>(requestMessage);
                searchRelatedResponse.Handler = GetType().FullName;
                searchRelatedResponse.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                searchRelatedResponse.SessionId = requestMessage.SessionId;
                searchRelatedResponse.UniqueId = requestMessage.UniqueId;
                searchRelatedResponse.DtoList = list;
                searchRelatedResponse.UserId = requestMessage.UserId;
                searchRelatedResponse.UICulture = requestMessage.UICulture;
                searchRelatedResponse.ResponseEntityType = EntityFqdn.QuestionAnswer;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchRelatedResponse);

            }
        }

        /// <summary>
        /// Send notification for starting of search.
        /// </summary>
        /// <param name="requestMessage">Message for which notify.</param>
        private async Task SendSearchStartedNotification(SearchRelatedFaqToNative requestMessage)
        {
            SearchStarted caseSearchStarted = new SearchStarted();
            caseSearchStarted.Handler = GetType().FullName;
            caseSearchStarted.ContentType = EntityFqdn.QuestionAnswer;
            caseSearchStarted.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            caseSearchStarted.UniqueId = requestMessage.UniqueId;
            SearchStarted caseSearchStartedMsg = caseSearchStarted.InstantiateFrom<SearchRelatedFaqToNative, SearchStarted>(requestMessage);
            // The flag is set before the send, so if that send throws, the catch in Handle still
            // sends a completed notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, caseSearchStartedMsg);
        }

        /// <summary>
        /// Send notification for completing search.
        /// </summary>
        /// <param name="requestMessage">Message for which notify.</param>
        private async Task SendSearchCompletedNotification(SearchRelatedFaqToNative requestMessage)
        {
            // Without a prior started notice, nothing is sent. The flag is cleared before sending,
            // so if this send throws inside Handle's try, the catch does not send a second
            // completion.
            if (isSearchStartedMessageSent)
            {
                SearchCompleted caseSearchCompleted = new SearchCompleted();
                caseSearchCompleted.Handler = GetType().FullName;
                caseSearchCompleted.ContentType = EntityFqdn.QuestionAnswer;
                caseSearchCompleted.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                caseSearchCompleted.UniqueId = requestMessage.UniqueId;
                SearchCompleted caseSearchStartedMsg = caseSearchCompleted.InstantiateFrom<SearchRelatedFaqToNative, SearchCompleted>(requestMessage);
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, caseSearchStartedMsg);
            }
        }
        #endregion
    }
}
