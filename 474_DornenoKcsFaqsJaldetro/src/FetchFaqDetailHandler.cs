/*
 * Answers a request for the full detail of a FAQ item over the Rebus bus. Handle passes the
 * request to FetchFaq. FetchFaq acts only on QuestionAnswerDto payloads whose ObjectSource names
 * this namespace, fills the DTO through JaldetroHelper, rewrites answer links against
 * HandlerSettings.BaseUrl and sends a FetchFaqDetailResponse to the request's ReturnAddress. Any
 * exception on that path, including a failed send, is logged and turned into a
 * FaqBusinessExceptionMessage sent to the same address.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.Faqs.Messages;

namespace Dorneno.Kcs.Faqs.Jaldetro
{
    public class FetchFaqDetailHandler : IHandleMessages<FetchFaqDetailRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }

        public FetchFaqDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchFaqDetailHandler));
        }

        public async Task Handle(FetchFaqDetailRequest message)
        {
            try
            {
                FetchFaq(message);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // Handle never rethrows, so Rebus treats the message as handled either way; the
                // error reply is skipped only when no bus was injected.
                if (Bus != null)
                {
                    var reply = ExceptionTransmitter.GetMessageUsingException<FaqBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(_bus, message.ReturnAddress, reply);
                }
            }
        } 

        private void FetchFaq(FetchFaqDetailRequest fetchFaqDetailRequest)
        {
            // A payload of another type makes this cast yield null. Then, or when ObjectSource
            // does not match this namespace (compared ignoring case), no reply at all is sent for
            // the request.
            var faqDetailPartialDto = fetchFaqDetailRequest.PartialDto as QuestionAnswerDto;

            if (faqDetailPartialDto != null && string.Compare(faqDetailPartialDto.ObjectSource, GetType().Namespace,
                    StringComparison.OrdinalIgnoreCase) == 0)
            {
                // The query is captured before GetFaqDetailFromPartial rebuilds the DTO, and it is
                // written back only when the answer list checked below is non-empty.
                var query = faqDetailPartialDto.Query;
                _logger.Debug("Searching details for Faq from ID: " + faqDetailPartialDto.Id);
                var jaldetroHelper = new JaldetroHelper();
                faqDetailPartialDto = jaldetroHelper.GetFaqDetailFromPartial(faqDetailPartialDto);
                // Replace relative links in the answer descriptions with absolute URLs.
                if (faqDetailPartialDto != null &&
                    faqDetailPartialDto.ChannelQuestionAnswers != null &&
                    faqDetailPartialDto.ChannelQuestionAnswers.Count > 0 &&
                    faqDetailPartialDto.ChannelQuestionAnswers[0].Answers != null &&
                    faqDetailPartialDto.ChannelQuestionAnswers[0].Answers.Count > 0)
                {
                    // Only the first channel's answers are rewritten; GetFaqDetailFromPartial puts
                    // the external answer at index 0 and any internal answer at index 1, so both
                    // pass through the link conversion.
                    for (int index = 0; index < faqDetailPartialDto.ChannelQuestionAnswers[0].Answers.Count; index++)
                    {
                        faqDetailPartialDto.ChannelQuestionAnswers[0].Answers[index].Description =
                            HtmlParser.ConvertRelativeToAboluteLinks(
                                faqDetailPartialDto.ChannelQuestionAnswers[0].Answers[index].Description,
                                HandlerSettings.BaseUrl);
                    }
                    faqDetailPartialDto.Query = query;
                }
                // The returned task is waited on, so a send failure here reaches Handle's
                // catch block.
                SendFetchFaqDetailResponse(faqDetailPartialDto, fetchFaqDetailRequest).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        ///  Return the result to caller endpoint
        /// </summary>
        /// <param name="questionAnswerDto"></param>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        private async Task SendFetchFaqDetailResponse(QuestionAnswerDto questionAnswerDto, FetchFaqDetailRequest requestMessage)
        {
            // MessageContext.Current is the Rebus context of the message being handled, so this
            // header gives the correlation id of the incoming request; it is available because
            // this method runs before Handle has finished with that message.
            var responseMessage = new FetchFaqDetailResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                DetailDto = questionAnswerDto,
                SessionId = requestMessage.SessionId
            };

            var message = responseMessage.InstantiateFrom(requestMessage);

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
        }
    }
}
