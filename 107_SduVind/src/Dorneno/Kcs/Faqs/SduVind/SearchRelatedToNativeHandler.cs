/*
 * Handles a request for FAQ entries related to a set of objects. It keeps the objects whose source
 * names this handler's namespace, looks each one up in a cache or through a direct helper, and
 * sends the entries it finds back to the request's return address in chunks. Handle wraps this
 * work in a search-started and a search-completed notification, and the isSearchStartedMessageSent
 * field ties the two together. On any exception it logs the error, sends it to the same return
 * address and then sends the completion notification.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Faqs.Messages;
using Dorneno.Kcs.Faqs.Dtos;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Faqs.SduVind
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedFaqToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set when the started notification is sent and cleared when the completed one is sent.
        /// This is instance state, so it pairs the two notifications only within this handler
        /// object.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        public async Task Handle(SearchRelatedFaqToNative message)
        {
            try
            {
                // A null or empty object list produces no messages at all, not even the started or
                // completed notification.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedFaq(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The completion notification is sent after the error message so the requester
                // still sees the search close. It goes out only if the started notification went
                // out before the failure.
                if (Bus != null)
                {
                    var busExceptionMessage
                        = ExceptionTransmitter.GetMessageUsingException<FaqBusinessExceptionMessage>(
                        message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, busExceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedFaq(SearchRelatedFaqToNative message)
        {
            List<QuestionAnswerDto> questionAnswerDtoList = new List<QuestionAnswerDto>();
            foreach (var searchRelatedObject in message.SearchRelatedObjectList)
            {
                // Only objects whose ObjectSource equals this class's namespace, ignoring case,
                // are looked up. For example, a source of "dorneno.kcs.faqs.sduvind" matches, and
                // any other source is skipped.
                if (!string.IsNullOrEmpty(searchRelatedObject.ObjectSource) && string.Compare(searchRelatedObject.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The setting picks the lookup path: the cache helper when it is Cache, the
                    // direct helper otherwise. Either path creates and disposes a new helper for
                    // each matching object and skips empty ids and null results.
                    if (HandlerSettings.SearchMethod == SearchMethod.Cache)
                    {
                        using (SduVindRestAPIHelper sduVindRestAPIHelper = new SduVindRestAPIHelper())
                        {
                            if (!string.IsNullOrEmpty(searchRelatedObject.ObjectId))
                            {
                                QuestionAnswerDto questionAnswerDto = sduVindRestAPIHelper.GetFaqDetailFromCache(searchRelatedObject.ObjectId);

                                if (questionAnswerDto != null)
                                {
                                    questionAnswerDtoList.Add(questionAnswerDto);
                                }
                            }
                        }
                    }
                    else
                    {
                        using (SduVindHelper sduVindHelper = new SduVindHelper())
                        {
                            if (!string.IsNullOrEmpty(searchRelatedObject.ObjectId))
                            {
                                QuestionAnswerDto questionAnswerDto = sduVindHelper.GetFaqDetailById(searchRelatedObject.ObjectId);

                                if (questionAnswerDto != null)
                                {
                                    questionAnswerDtoList.Add(questionAnswerDto);
                                }
                            }
                        }
                    }
                }
            }
            // When nothing is found, no response is sent, and the requester gets only the
            // notifications from Handle.
            if (questionAnswerDtoList.Count > 0)
            {
                _logger.Debug("No. of faq " + questionAnswerDtoList.Count);
                await SendResponseMessage(questionAnswerDtoList.ToList<BaseDto>(), message);
            }
            else
            {
                _logger.Debug("No. of faq is 0 ");
            }
        }

        private async Task SendResponseMessage(List<BaseDto> questionAnswerDtoList, SearchRelatedFaqToNative requestMessage)
        {
            // Each chunk returned by Split, sized by ResultPerResponse, becomes one response
            // message, and the chunks are sent in order to the same return address.
            var chunks = questionAnswerDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (var chunk in chunks)
            {
                var responseMessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedFaqToNative, SearchRelatedResponse>(requestMessage);
                responseMessage.Handler = this.GetType().FullName;
                // The message id is read from the correlation id header of the message being
                // handled, so this must run while MessageContext.Current holds that message.
                responseMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = chunk;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.QuestionAnswer;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedFaqToNative requestMessage)
        {
            SearchStarted searchStarted = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.QuestionAnswer,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            };
            var searchStartedMessage = searchStarted.InstantiateFrom<SearchRelatedFaqToNative, SearchStarted>(requestMessage);
            // The flag is set before the send, so if sending fails, the catch in Handle still
            // sends a completed notification.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedFaqToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompleted = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.QuestionAnswer,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                };
                var searchCompletedeMessage = searchCompleted.InstantiateFrom<SearchRelatedFaqToNative, SearchCompleted>(requestMessage);
                // Clearing the flag before sending stops a later call, such as the one in Handle's
                // catch, from sending a second completed notification.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompletedeMessage);
            }
        }
    }
}
