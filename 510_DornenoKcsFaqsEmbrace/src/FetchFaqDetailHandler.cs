/*
 * Answers a request for one FAQ's full detail. Handle runs FetchFaq on a thread pool task.
 * FetchFaq ignores any request whose partial QuestionAnswerDto is missing or names a different
 * ObjectSource than this namespace. Otherwise it loads the record by Id through EmbraceHelper,
 * makes the answer links absolute and sends a FetchFaqDetailResponse to the request's
 * ReturnAddress. Any exception is logged and sent to that same address as a
 * FaqBusinessExceptionMessage.
 */
using Dorneno.Kcs.Core.ITOps;
using log4net;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Faqs.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Faqs.Embrace
{
    public class FetchFaqDetailHandler : IHandleMessages<FetchFaqDetailRequest>
    {
        ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Left null by the bus-only constructor and passed as is to EmbraceHelper.
        /// </summary>
        private IWebClient _webClient;

        /// <summary>
        /// Null unless injected; MessageContextObj then falls back to MessageContext.Current for
        /// the correlation id.
        /// </summary>
        private IMessageContext _messageContext;
        #region Default constructor
        public FetchFaqDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchFaqDetailHandler));
        }
        #endregion
        #region Overload Constructor
        /// <summary>
        /// Also sets the static HandlerSettings.AppSettings, which every reader of HandlerSettings
        /// shares. FillSettings only loads from the configuration store while that field is null.
        /// </summary>
        public FetchFaqDetailHandler(IBus bus, IMessageContext messageContext,
            Dictionary<string, string> settings, IWebClient webClient)
        {
            _bus = bus;
            _messageContext = messageContext;
            HandlerSettings.AppSettings = settings;
            _webClient = webClient;
            _logger = LogManager.GetLogger(typeof(FetchFaqDetailHandler));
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
        /// Rebus method to handle the fetch faq detail request
        /// </summary>
        /// <param name="message">contains the Details of faq detail request instance</param>
        public async Task Handle(FetchFaqDetailRequest message)
        {
            try
            {
                // FetchFaq is synchronous and blocks on its own send; awaiting the task brings any
                // exception back to this catch.
                await Task.Run(() => FetchFaq(message));

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    // The error is built from the request and the exception, and goes where a
                    // successful response would.
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<FaqBusinessExceptionMessage>(message, ex);
                    await Bus.Advanced.Routing.Send(message.ReturnAddress, businessExceptionMessage);
                }
            }
        }
        #endregion Public_Method
        #region Private_Method
        /// <summary>
        /// Process the Fetch faq message and
        /// invokes the business layer method to fetch the faq detail
        /// </summary>
        /// <param name="fetchFaqDetailRequest">Handling message</param>
        private void FetchFaq(FetchFaqDetailRequest fetchFaqDetailRequest)
        {
            // A PartialDto of any other type becomes null, and the request is then dropped without
            // any reply.
            var questionAnswerDto = fetchFaqDetailRequest.PartialDto as QuestionAnswerDto;

                //Return if null OR Request is not belonging to any relevant handler
            if (questionAnswerDto == null ||
                 String.Compare(questionAnswerDto.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            // Saved because the variable is replaced below by the fetched record.
            var query = questionAnswerDto.Query;
            _logger.Debug("Searching details for Faq from ID: " +  questionAnswerDto.Id);
            EmbraceHelper embraceHelper = new EmbraceHelper(_webClient);
            questionAnswerDto = embraceHelper.GetFaqDetailById(questionAnswerDto.Id);

            
                // Only the first channel's answers are rewritten. A null result from the helper
                // skips this block but is still sent.
                if (questionAnswerDto != null && questionAnswerDto.ChannelQuestionAnswers != null
                          && questionAnswerDto.ChannelQuestionAnswers.Count > 0 &&
                          questionAnswerDto.ChannelQuestionAnswers[0].Answers != null
                          && questionAnswerDto.ChannelQuestionAnswers[0].Answers.Count > 0)
                {
                    for (int i = 0; i < questionAnswerDto.ChannelQuestionAnswers[0].Answers.Count; i++)
                    {
                        // BaseUrl turns a failed settings read into a BusinessException, which
                        // ends up in Handle's catch.
                        questionAnswerDto.ChannelQuestionAnswers[0].Answers[i].Description = HtmlParser.ConvertRelativeToAboluteLinks(questionAnswerDto.ChannelQuestionAnswers[0].Answers[i].Description,HandlerSettings.BaseUrl);
                          
                    }

                    // Query is restored only in this branch; a detail with no answers keeps the
                    // fetched record's Query.
                    questionAnswerDto.Query = query;
                }
            

            // Blocking here lets a failed send throw inside the Task.Run, so Handle reports it.
            SendFetchFaqDetailResponse(questionAnswerDto, fetchFaqDetailRequest).GetAwaiter().GetResult();

        }

        /// <summary>        
        /// Sends each faq detail retrieved back to UI layer by invoking the method
        /// in business layer through Rebus framework.
        /// </summary>
        private async Task SendFetchFaqDetailResponse(QuestionAnswerDto questionAnswerDto, FetchFaqDetailRequest requestMessage)
        {
            FetchFaqDetailResponse fetchFaqDetailResponse = new FetchFaqDetailResponse
            {
                Handler = this.GetType().FullName,
                MessageId = this.MessageContextObj.Headers[Headers.CorrelationId].ToString(),
                DetailDto = questionAnswerDto,
                SessionId = requestMessage.SessionId

            };



            await Bus.Advanced.Routing.Send(requestMessage.ReturnAddress, fetchFaqDetailResponse);



        }
        #endregion Private_Method
    }
}
