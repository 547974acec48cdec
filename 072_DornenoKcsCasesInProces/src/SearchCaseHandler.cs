/*
 * Runs a case search for a SearchCaseRequest through InProcesClient and reports its progress and
 * results. Handle first decides whether to search at all: all-source requests depend on an
 * application setting for this handler's namespace, and when an alternate search is enabled an
 * AlternateSearchResponse is sent instead. A search is wrapped in started and completed notices
 * sent with Reply, while results, alternate responses and errors go to the HubQueueName.CASE
 * queue. SearchCase validates the search fields, may send a validation response, and then sends
 * the matches in batches.
 */
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Cases.InProces
{
    public class SearchCaseHandler : IHandleMessages<SearchCaseRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        public SearchCaseHandler(IBus bus)
        {
            this._bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchCaseHandler));
        }
        public async Task Handle(SearchCaseRequest message)
        {
            try
            {
                // Searching is the default, and each branch below can only turn it off.
                bool toContinue = true;
                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings applicationSettings = new ApplicationSettings())
                    {
                        // The setting is keyed by this handler's namespace. When it is disabled
                        // the request is dropped with no notices at all.
                        toContinue = applicationSettings.IsAllSourcesSearchEnabled(this.GetType().Namespace);
                    }
                }
                else if (SupportClasses.AllHandlers.Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, this.GetType().Namespace))
                {
                    // The alternate search is checked only for requests that are not all-source.
                    // It answers with the alternate response and sends no started or completed
                    // notices.
                    await SendAlternateSearchResponse(message);
                    toContinue = false;
                }
                if (toContinue)
                {
                    await SendSearchStartedNotification(message);

                    await SearchCase(message);

                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // When the exception wraps another, the inner one is logged as its own entry too.
                if (ex.InnerException != null)
                {
                    _logger.Error(ex.InnerException);
                }

                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<CaseBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.CASE, businessExceptionMessage);

                    // No flag guards this call, so a completion notice is sent even when the
                    // failure came before the started notice, for example in the settings lookup.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SendAlternateSearchResponse(SearchCaseRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            // The request's culture is set on Resources before the handler caption is read.
            Dorneno.Kcs.Core.Resources.Resources.CultureLanguageId = requestMessage.UICulture;
            AlternateSearchResponse searchResponse = new AlternateSearchResponse()
            {
                Handler = this.GetType().Namespace,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                AlternateSearchType = AlternateSearchType.AlternateHandlerSearch,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(this.GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId,
            }.InstantiateFrom<SearchCaseRequest, AlternateSearchResponse>(requestMessage);

            await AldevikBus.Send(Bus, HubQueueName.CASE, searchResponse);
        }

        private async Task SearchCase(SearchCaseRequest searchCaseRequest)
        {
            // A request that names another handler, compared case-insensitively with this
            // namespace, returns here with no results, though Handle still sends both notices.
            if (!string.IsNullOrEmpty(searchCaseRequest.Handler) && (string.Compare(searchCaseRequest.Handler, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0))
            {
                return;
            }
            Dorneno.Kcs.Core.Resources.Resources.CultureLanguageId = searchCaseRequest.UICulture;
            // The search DTO is checked against the fields this handler supports.
            SearchValidationResultDto searchValidationResultDto = SupportClasses.AllHandlers.SearchValidator.ParseAdvanceSearch(searchCaseRequest.SearchDto, SearchSupportedFields.SupportedSearchDto, this.GetType().Namespace);

            // Success searches without a validation message, and Error sends only the validation
            // response. Any other result sends the validation response and then searches anyway.
            if (searchValidationResultDto.Result != SearchValidationResult.Success)
            {
                await SendSearchValidationResponseMessage(searchValidationResultDto, searchCaseRequest);
            }
            if (searchValidationResultDto.Result != SearchValidationResult.Error)
            {
                _logger.Debug("Searching case in");
                // This list is replaced by the client's result, which may be null; the log below
                // and SendSearchCaseResponseMessage both allow for that.
                List<CaseEntityDto> caseDtoList = new List<CaseEntityDto>();

                using (InProcesClient inProcesClient = new InProcesClient(searchCaseRequest.LogOnName))
                {
                    caseDtoList = inProcesClient.Search(searchCaseRequest.SearchDto);
                }
                _logger.DebugFormat("Found cases:{0}", caseDtoList == null ? 0 : caseDtoList.Count);
                await SendSearchCaseResponseMessage(caseDtoList, searchCaseRequest);
            }
        }

        private async Task SendSearchValidationResponseMessage(SearchValidationResultDto searchValidationResultDto, Message message)
        {
            SearchValidationResponse searchValidationResponse = new SearchValidationResponse()
            {
                Handler = this.GetType().FullName,
                SearchValidationResultDto = searchValidationResultDto,
                UniqueId = message.UniqueId
            };
            // Reply answers the sender of the message being handled, unlike the results, which go
            // to the case hub queue.
            await AldevikBus.Reply(Bus, searchValidationResponse);
        }

        private async Task SendSearchCaseResponseMessage(List<CaseEntityDto> caseDtoList, Message message)
        {
            // No matches means no result message, so the requester sees only the notices.
            if (caseDtoList != null && caseDtoList.Any())
            {
                // Each sublist that Split returns for HandlerSettings.ResultPerResponse becomes
                // one SearchCaseResponse.
                List<List<CaseEntityDto>> caseDtoGroupList = ExtensionMethods.Split<CaseEntityDto>(caseDtoList, HandlerSettings.ResultPerResponse);
                foreach (List<CaseEntityDto> caseDtoSubList in caseDtoGroupList)
                {
                    _logger.DebugFormat("Sending response with {0} case(s)", caseDtoSubList.Count);
                    SearchCaseResponse searchCaseResponse = new SearchCaseResponse()
                    {
                        MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                        Handler = this.GetType().FullName,
                        CaseDtoList = caseDtoSubList,
                        SessionId = message.SessionId,
                        UniqueId = message.UniqueId
                    }.InstantiateFrom<Message, SearchCaseResponse>(message);
                    await AldevikBus.Send(Bus, HubQueueName.CASE, searchCaseResponse);
                }
            }
        }

        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted searchStarted = new SearchStarted
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Case,
                UniqueId = message.UniqueId
            };
            var searchStartedMessage = searchStarted.InstantiateFrom<Message, SearchStarted>(message);
            // The started notice goes back to the sender through Reply, as the completed notice
            // below does.
            await AldevikBus.Reply(Bus, searchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted searchComplete = new SearchCompleted
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Case,
                UniqueId = message.UniqueId
            };
            var searchCompletedMessage = searchComplete.InstantiateFrom<Message, SearchCompleted>(message);
            // Both notices carry the request's correlation id and UniqueId, along with the fields
            // InstantiateFrom copies from the request.
            await AldevikBus.Reply(Bus, searchCompletedMessage);
        }
    }
}
