/*
 * Handles SearchRelatedFaqToNative messages by fetching FAQ details for related objects that
 * belong to this handler's source and replying to the request's ReturnAddress. Handle runs the
 * sequence: a SearchStarted notice, then SearchRelatedResponse messages, then SearchCompleted. The
 * isSearchStartedMessageSent flag pairs the two notices, so SearchCompleted goes out only after
 * SearchStarted and at most once, including on the error path. Every reply carries the
 * rbs2-corr-id header of the current message context.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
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

namespace Dorneno.Kcs.Faqs.Embrace
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedFaqToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set just before SearchStarted is sent and cleared when SearchCompleted is sent; as an
        /// instance field it only pairs notices within one handler object.
        /// </summary>
        private bool isSearchStartedMessageSent = false;
        private IMessageContext _messageContext;
        private IWebClient _webClient;
        public IBus Bus { get { return _bus; } }
        /// <summary>
        /// Uses the context from the four-argument constructor when one was supplied, otherwise the
        /// ambient MessageContext.Current.
        /// </summary>
        public IMessageContext MessageContextObj { get { return _messageContext == null ? MessageContext.Current : _messageContext; } }

        /// <summary>
        /// With this constructor _webClient and _messageContext stay null.
        /// </summary>
        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            this._logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        public SearchRelatedToNativeHandler(IBus bus, IMessageContext messageContext, Dictionary<string, string> settings, IWebClient webClient)
        {
            _bus = bus;
            _messageContext = messageContext;
            HandlerSettings.AppSettings = settings;
            _webClient = webClient;
            this._logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        public async Task Handle(SearchRelatedFaqToNative message)
        {
            try
            {
                // A null or empty object list produces no messages at all, not even the started or
                // completed notices.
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

                // The error goes back to the requester only when a bus is present; SearchCompleted
                // then follows only if SearchStarted was already sent.
                if (Bus != null)
                {
                    BusinessExceptionMessage busException = Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<FaqBusinessExceptionMessage>(message, ex);

                    await AldevikBus.Send(Bus, message.ReturnAddress, busException);

                    await SendSearchCompletedNotification(message);

                }

            }
        }

        private async Task SearchRelatedFaq(SearchRelatedFaqToNative message)
        {
            List<QuestionAnswerDto> questionAnswerDtoList = new List<QuestionAnswerDto>();

            using (EmbraceHelper helper = new EmbraceHelper(_webClient))
            {
                foreach (var searchRelatedObject in message.SearchRelatedObjectList)
                {
                    // ObjectSource must equal this class's namespace ignoring case, so
                    // "dorneno.kcs.faqs.embrace" matches, while null, empty or other sources are
                    // skipped; lookups that return null are dropped.
                    if (!string.IsNullOrEmpty(searchRelatedObject.ObjectSource)
                        && string.Compare(searchRelatedObject.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        QuestionAnswerDto questionAnswerDto = helper.GetFaqDetailById(searchRelatedObject.ObjectId);

                        if (questionAnswerDto != null)
                        {
                            questionAnswerDtoList.Add(questionAnswerDto);
                        }
                    }
                }
            }

            // When nothing is found no response is sent, but Handle still sends SearchCompleted
            // afterwards.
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
            // One SearchRelatedResponse is sent per group that Split returns, each copying
            // session, user, culture and correlation id from the request.
            var splitedResultQuestionAnswerDto = questionAnswerDtoList.Split(HandlerSettings.ResultPerResoponse);

            foreach (var dtoList in splitedResultQuestionAnswerDto)
            {
                var searchResponse = MessageExtension.InstantiateFrom(new SearchRelatedResponse(), requestMessage);

                searchResponse.Handler = this.GetType().FullName;
                searchResponse.MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString();
                searchResponse.SessionId = requestMessage.SessionId;
                searchResponse.UniqueId = requestMessage.UniqueId;
                searchResponse.DtoList = dtoList;
                searchResponse.UserId = requestMessage.UserId;
                searchResponse.UICulture = requestMessage.UICulture;
                searchResponse.ResponseEntityType = EntityFqdn.QuestionAnswer;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchResponse);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedFaqToNative requestMessage)
        {
            SearchStarted searchStarted = new SearchStarted
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.QuestionAnswer,
                MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString(), 
                UniqueId = requestMessage.UniqueId
            };
            // Set before the send, so if the send throws, the catch block still sends
            // SearchCompleted.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStarted);

        }

        private async Task SendSearchCompletedNotification(SearchRelatedFaqToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompleted = new SearchCompleted
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.QuestionAnswer,
                    MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString(),
                    UniqueId = requestMessage.UniqueId
                };
                // Cleared before sending, so a later call does not repeat the notice even if this
                // send fails.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompleted);
            }
        }
    }
}
