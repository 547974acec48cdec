/*
 * Answers FAQ detail requests on the bus for items whose source is this handler. Handle calls
 * FetchFaq, which acts only when the request's partial DTO is a QuestionAnswerDto whose
 * ObjectSource equals this class's namespace. FetchFaq loads the full item through Typo3Helper,
 * rewrites links in the first channel's answers to absolute ones, restores the original query and
 * sends the response to the request's return address. Any exception is logged and, when a bus is
 * present, turned into a FaqBusinessExceptionMessage sent to that same address.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.Faqs.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Faqs.Typo3
{
    public class FetchFaqDetailHandler : IHandleMessages<FetchFaqDetailRequest>
    {
        readonly IBus _bus;
        ILog _logger;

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
                // FetchFaq is synchronous and waits for the send. A failed send therefore
                // reaches this catch block.
                FetchFaq(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    // Built from the original request and the exception, so the reply can be tied
                    // back to the request that failed.
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<FaqBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, message.ReturnAddress, exceptionMessage);
                }
            }
        }

        private void FetchFaq(FetchFaqDetailRequest fetchFaqDetailRequest)
        {
            // A different DTO type or source falls through without any reply from this handler.
            var typo3Dto = fetchFaqDetailRequest.PartialDto as QuestionAnswerDto;
            if (typo3Dto != null)
            {
                if (string.Compare(typo3Dto.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Copied before the lookup and written back onto the returned DTO afterwards,
                    // so the response carries the caller's query.
                    string localQuery = typo3Dto.Query;
                        
                    _logger.Debug("Searching details for Faq from ID: " + typo3Dto.Id);

                    Typo3Helper typo3Helper = new Typo3Helper(null);
                    typo3Dto = typo3Helper.GetFaqDetailFromPartial(typo3Dto);

                    // Only the Answers of ChannelQuestionAnswers[0] are rewritten; answers in
                    // later channels keep their links as returned.
                    if (typo3Dto != null && typo3Dto.ChannelQuestionAnswers != null && typo3Dto.ChannelQuestionAnswers.Count > 0
                        && typo3Dto.ChannelQuestionAnswers[0].Answers != null && typo3Dto.ChannelQuestionAnswers[0].Answers.Count > 0)
                    {
                        for (int i = 0; i < typo3Dto.ChannelQuestionAnswers[0].Answers.Count; i++)
                        {
                            typo3Dto.ChannelQuestionAnswers[0].Answers[i].Description = HtmlParser.ConvertRelativeToAboluteLinks(typo3Dto.ChannelQuestionAnswers[0].Answers[i].Description, HandlerSettings.BaseUrl);
                        }

                    }

                    // If the lookup returned null, a response is still sent below, with a null
                    // DetailDto.
                    if (typo3Dto != null)
                        typo3Dto.Query = localQuery;

                    SendFetchFaqDetailResponse(typo3Dto, fetchFaqDetailRequest).GetAwaiter().GetResult();
                }
            }
        }

        private async Task SendFetchFaqDetailResponse(QuestionAnswerDto questionAnswerDto, FetchFaqDetailRequest requestMessage)
        {
            FetchFaqDetailResponse detailResponse = new FetchFaqDetailResponse();
            detailResponse.Handler = GetType().FullName;
            // Reads the correlation id from the incoming message's headers. This needs an active
            // Rebus message context, which exists only while a message is being handled.
            detailResponse.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            detailResponse.DetailDto = questionAnswerDto;
            detailResponse.SessionId = requestMessage.SessionId;

            FetchFaqDetailResponse responseMessage = detailResponse.InstantiateFrom(requestMessage);

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }
    }
}
