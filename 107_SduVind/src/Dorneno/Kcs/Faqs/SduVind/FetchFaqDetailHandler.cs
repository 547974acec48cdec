/*
 * Handles a Rebus request for one FAQ's full detail and replies to the request's return address.
 * Handle wraps FetchFaq so that any exception is logged and sent back as a
 * FaqBusinessExceptionMessage instead of escaping the handler. FetchFaq acts only when the partial
 * DTO names this handler's namespace as its source. It loads the detail either through the
 * cache-backed REST helper or from the partial itself, depending on the configured search method,
 * and rewrites relative links in the first channel's answers against the base URL.
 * SendFetchFaqDetailResponse then builds the reply, tagged with the current message's correlation
 * id.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.Faqs.Entities;
using Dorneno.Kcs.Faqs.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Faqs.SduVind
{
    public class FetchFaqDetailHandler : IHandleMessages<FetchFaqDetailRequest>
    {
        //This property holds the bus reference
        private readonly IBus _bus;
        //This property which holds the logger reference
        private ILog _logger;

        public IBus Bus { get { return _bus; } }

        public FetchFaqDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchFaqDetailHandler));
        }

        /// <summary>
        /// This Method will be invoked when Handler gets a message
        /// </summary>
        /// <param name="message">message of the type FetchFaqDetailRequest </param>        
        public async Task Handle(FetchFaqDetailRequest message)
        {
            try
            {
                await FetchFaq(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // The error reply is sent only when a bus is present; otherwise the exception is
                // logged and swallowed.
                if (Bus != null)
                {
                    //Transmit the BusinessException using the bus to let UI shown that an error has occurred.
                    BusinessExceptionMessage bm = ExceptionTransmitter.GetMessageUsingException<FaqBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, message.ReturnAddress, bm);
                }
            }
        }
        /// <summary>
        /// Gets the Faq details 
        /// </summary>
        /// <param name="fetchFaqDetailRequest">FetchFaqDetailRequest message</param>
        /// <returns>FetchFaqDetailResponse</returns>       
        private async Task FetchFaq(FetchFaqDetailRequest fetchFaqDetailRequest)
        {
            QuestionAnswerDto questionAnswerDto = fetchFaqDetailRequest.PartialDto as QuestionAnswerDto;

            // A request whose PartialDto is not a QuestionAnswerDto, or whose source is another
            // namespace, gets no reply at all. The comparison is ordinal and ignores case.
            if (questionAnswerDto != null && string.Compare(questionAnswerDto.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
            {
                // The query is saved before questionAnswerDto is replaced by the fetched detail,
                // and it is put back only when answers exist.
                string searchString = questionAnswerDto.Query;
                _logger.Debug("Searching details for Faq from ID: " + questionAnswerDto.Id);

                // SearchMethod falls back to Url when the setting is missing or unparsable, so the
                // cache path runs only when it is configured explicitly.
                if (HandlerSettings.SearchMethod == SearchMethod.Cache)
                {

                    using (SduVindRestAPIHelper apiHelper = new SduVindRestAPIHelper())
                    {
                        questionAnswerDto = apiHelper.GetFaqDetailFromCache(questionAnswerDto.Id);
                    }
                }
                else
                {
                    questionAnswerDto = SduVindHelper.GetFaqDetailFromPartial(questionAnswerDto);
                }

                // Only the first channel's answers are rewritten. A null or answer-less result is
                // still sent on as the response's DetailDto.
                if (questionAnswerDto != null && questionAnswerDto.ChannelQuestionAnswers != null && questionAnswerDto.ChannelQuestionAnswers.Count > 0
                    && questionAnswerDto.ChannelQuestionAnswers[0].Answers != null && questionAnswerDto.ChannelQuestionAnswers[0].Answers.Count > 0)
                {
                    int Count = questionAnswerDto.ChannelQuestionAnswers[0].Answers.Count;
                    for (int i = 0; i < Count; i++)
                    {
                        //Remove relative urls, if any
                        questionAnswerDto.ChannelQuestionAnswers[0].Answers[i].Description = HtmlParser.ConvertRelativeToAboluteLinks(questionAnswerDto.ChannelQuestionAnswers[0].Answers[i].Description,
                            HandlerSettings.BaseUrl);
                    }
                    questionAnswerDto.Query = searchString;
                }

                await SendFetchFaqDetailResponse(questionAnswerDto, fetchFaqDetailRequest);
            }
        }

        //This method sends a FetchFaqDetailResponse to the SIP Dispatcher
        private async Task SendFetchFaqDetailResponse(QuestionAnswerDto questionAnswerDto, FetchFaqDetailRequest requestMessage)
        {
            FetchFaqDetailResponse faqResponse = new FetchFaqDetailResponse();
            faqResponse.Handler = GetType().FullName;
            // The correlation id comes from the current Rebus message context, so this must run
            // while a message is being handled.
            faqResponse.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            faqResponse.DetailDto = questionAnswerDto;
            faqResponse.SessionId = requestMessage.SessionId;
            // The response that is sent is the one InstantiateFrom returns when given the request,
            // not faqResponse itself.
            FetchFaqDetailResponse response = faqResponse.InstantiateFrom<FetchFaqDetailRequest, FetchFaqDetailResponse>(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
        }


    }
}
