/*
 * Handles a case search request by querying every configured StUF ZKN source and reporting results
 * to the case hub queue. Handle first decides whether to search: all-source requests follow a
 * per-namespace setting, and requests with an enabled alternate search get an
 * AlternateSearchResponse instead. A search is bracketed by SearchStarted and SearchCompleted
 * replies; SearchCase filters by target handler, validates criteria, then runs one client per
 * handler setting and forwards each result list in batches. Failures are logged, sent to the case
 * hub as a business exception, and followed by a completion reply.
 */
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.StUFZKN;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Cases.StUF
{
    public class SearchCaseHandler : IHandleMessages<SearchCaseRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public SearchCaseHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchCaseHandler));
        }

        public async Task Handle(SearchCaseRequest message)
        {
            try
            {
                bool performSearch = true;
                // All-source requests never reach the alternate-search check; their search runs
                // only if all-source search is enabled for this namespace.
                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings objAppSettings = new ApplicationSettings())
                    {
                        performSearch = objAppSettings.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }
                else if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                {
                    await SendAlternateSearchResponse(message);
                    performSearch = false;
                }

                if (performSearch)
                {
                    await SendSearchStartedNotification(message);
                    // SearchCase is synchronous and blocks on its own sends, so the completion
                    // reply below goes out only after every source has been queried and every
                    // response sent.
                    SearchCase(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The inner exception is also logged as its own entry.
                if (ex.InnerException != null)
                {
                    _logger.Error(ex.InnerException);
                }
                if (Bus != null)
                {
                    var busExceptionMsg = ExceptionTransmitter.GetMessageUsingException<CaseBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.CASE, busExceptionMsg);
                    // No flag gates this, so a completion reply is sent on any failure, including
                    // one that occurred before SearchStarted was sent.
                    await SendSearchCompletedNotification(message);
                }

            }
        }

        /// <summary>
        /// Sent to the case hub in place of a search; Handler here is the namespace, not the full
        /// type name used by the other messages, and HandlerCaption is looked up for that
        /// namespace.
        /// </summary>
        async Task SendAlternateSearchResponse(SearchCaseRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            Resources.CultureLanguageId = requestMessage.UICulture;
            var alternateSearchResponse = new AlternateSearchResponse
            {
                Handler = GetType().Namespace,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                AlternateSearchType = AlternateSearchType.AlternateHandlerSearch,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId,
            };

            var alternateSearchResponseMsg = alternateSearchResponse.InstantiateFrom<SearchCaseRequest, AlternateSearchResponse>(requestMessage);
            await AldevikBus.Send(Bus, HubQueueName.CASE, alternateSearchResponseMsg);
        }

        void SearchCase(SearchCaseRequest searchCaseRequest)
        {
            // Requests aimed at another handler are ignored; a null or empty Handler, or one
            // matching this namespace ignoring case, proceeds.
            if (string.IsNullOrEmpty(searchCaseRequest.Handler) == false && string.Compare(searchCaseRequest.Handler, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            Resources.CultureLanguageId = searchCaseRequest.UICulture;

            var validationDto = SearchValidator.ParseAdvanceSearch(searchCaseRequest.SearchDto, SearchSupportedFields.SupportedSearchDto, this.GetType().Namespace);
            // Any non-Success result is replied to the requester, but only Error stops the search,
            // so a result other than those two is reported and the search still runs.
            if (validationDto.Result != SearchValidationResult.Success)
            {
                // GetAwaiter().GetResult() waits for the send and rethrows its exception
                // unwrapped, so it reaches Handle's catch like any other failure.
                SendSearchValidationResponseMessage(validationDto, searchCaseRequest).GetAwaiter().GetResult();
            }

            //We will not make the call to StUF webservice in case, search request has no criteria..
            if (validationDto.Result != SearchValidationResult.Error)
            {
                // A particular-case lookup is one whose first string criterion is the case entity
                // ID field; the flag is passed to each client's constructor.
                var isParticularCase = searchCaseRequest.SearchDto != null &&
                                       searchCaseRequest.SearchDto.StringCriteriaList != null &&
                                       searchCaseRequest.SearchDto.StringCriteriaList.Any() &&
                                       searchCaseRequest.SearchDto.StringCriteriaList[0].Name == "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID";
                foreach (var handlerSetting in SettingManager.HandlerSettings)
                {
                    using (var stUFClient = new StUFZKNClient(handlerSetting, isParticularCase))
                    {
                        _logger.DebugFormat("Searching case in {0}", handlerSetting.SourceName);
                        // Each source is searched and answered in turn; an exception from one
                        // source ends the loop, so later sources are not queried.
                        var caseDtoList = stUFClient.SearchCase(searchCaseRequest.SearchDto);
                        _logger.DebugFormat("Found cases:{0}", (caseDtoList == null ? 0 : caseDtoList.Count));
                        SendSearchCaseResponseMessage(caseDtoList, searchCaseRequest).GetAwaiter().GetResult();
                    }
                }
            }
        }

        /// <summary>
        /// return SearchValidationResponse to client on validation failed at server end
        /// </summary>
        /// <param name="searchValidationResultDto"></param>
        /// <param name="message"></param>
        async Task SendSearchValidationResponseMessage(SearchValidationResultDto searchValidationResultDto, Message message)
        {
            SearchValidationResponse searchValidationResponse = new SearchValidationResponse
            {
                Handler = GetType().FullName,
                SearchValidationResultDto = searchValidationResultDto,
                UniqueId = message.UniqueId,
            };
            // Reply goes to the return address of the message being handled, as do the started and
            // completed notifications, while search results and errors are sent to the case hub
            // queue.
            await AldevikBus.Reply(Bus, searchValidationResponse);
        }

        async Task SendSearchCaseResponseMessage(List<CaseEntityDto> caseDtoList, Message message)
        {
            // Null or empty lists send nothing; otherwise each batch from Split, sized by
            // SettingManager.ResultPerResponse, becomes one SearchCaseResponse sent to the case
            // hub, with the current message's correlation id as MessageId.
            if (caseDtoList != null && caseDtoList.Any())
            {
                List<List<CaseEntityDto>> resultSet = caseDtoList.Split(SettingManager.ResultPerResponse);
                foreach (var results in resultSet)
                {
                    _logger.Debug(string.Format("Sending response with {0} case(s)", results.Count));
                    SearchCaseResponse responseMessage = new SearchCaseResponse
                    {
                        MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                        Handler = GetType().FullName,
                        CaseDtoList = results,
                        SessionId = message.SessionId,
                        UniqueId = message.UniqueId
                    };
                    // The message sent is the one returned by InstantiateFrom with the request,
                    // not the initializer object directly.
                    SearchCaseResponse searchCaseResponse = responseMessage.InstantiateFrom<Message, SearchCaseResponse>(message);
                    await AldevikBus.Send(Bus, HubQueueName.CASE, searchCaseResponse);
                }
            }
        }

        async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted searchStarted = new SearchStarted
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Case,
                UniqueId = message.UniqueId
            };
            SearchStarted searchStartedMsg = searchStarted.InstantiateFrom<Message, SearchStarted>(message);
            await AldevikBus.Reply(Bus, searchStartedMsg);
        }

        async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted searchCompleted = new SearchCompleted
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Case,
                UniqueId = message.UniqueId
            };
            SearchCompleted searchCompletedMsg = searchCompleted.InstantiateFrom<Message, SearchCompleted>(message);
            await AldevikBus.Reply(Bus, searchCompletedMsg);
        }
    }
}
