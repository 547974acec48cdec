/*
 * Handles a case-type search request from the Rebus bus: it announces the search as started,
 * queries VelviVia for matching case types, sends the results back in chunks and then announces
 * completion. Handle drives that sequence. SearchCaseType opens a connection from configured
 * settings, builds a filter with GetFilter and passes the results to SendResponseInChunks, which
 * hands each part to SendResponseMessage. Status and response messages go to the CASE hub queue
 * and copy the correlation id from the current Rebus message context. On failure the exception is
 * forwarded as a business exception message, followed by an empty response and a completion
 * notice.
 */
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Cases.VelviVia;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Rebus.Bus;
using VelviViaService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using System.Diagnostics;

namespace Dorneno.Kcs.CaseTypes.VelviVia
{
    public class SearchCaseTypeHandler : IHandleMessages<SearchCaseTypeRequest>
    {
        readonly IBus _bus;
        log4net.ILog _logger;

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>The bus.</value>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchCaseTypeHandler"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public SearchCaseTypeHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(SearchCaseTypeHandler));
        }

        /// <summary>
        /// Searches the case types.
        /// </summary>
        public async Task Handle(SearchCaseTypeRequest message)
        {
            try
            {
                // The started notice lists this handler's namespace as active, and the completed
                // notice sends an empty list. A client can tell whether this handler is still
                // working by checking whether it is listed.
                await SendSearchStartedNotification().ConfigureAwait(true);
                // If this throws, the completion notice is not sent on the next line but from the
                // catch block, so the client still sees the search end.
                await SearchCaseType(message).ConfigureAwait(true);
                await SendSearchCompletedNotification().ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Bus is null only if the constructor received null. In that case the error is
                // only logged, and no response or completion notice goes out.
                if (Bus != null)
                {
                    BusinessExceptionMessage newMessage = ExceptionTransmitter.GetMessageUsingException<CaseTypeBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.CASE, newMessage);
                    // An empty list still produces one response, so the requester gets a reply
                    // after a failure. ObjectSource stamping is skipped for the empty list.
                    await SendResponseMessage(new List<CaseTypeDto>(), message).ConfigureAwait(true);
                    await SendSearchCompletedNotification().ConfigureAwait(true);
                }
            }
        }

        private async Task SearchCaseType(SearchCaseTypeRequest searchCaseTypeRequest)
        {
            // A request with a non-empty Handler that differs from this namespace (compared
            // case-insensitively) belongs to another handler. It returns before any connection is
            // made and sends no response, though Handle still sends the completion notice. A null
            // or empty Handler is accepted by every handler.
            if (!String.IsNullOrEmpty(searchCaseTypeRequest.Handler) && String.Compare(searchCaseTypeRequest.Handler, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            // The connection uses the request's logon name together with the configured password,
            // system code and URL.
            ConnectServiceConnection connectServiceHelper = new ConnectServiceConnection(searchCaseTypeRequest.LogOnName,
                                                             SettingManager.NewHandlerSetting.ConnectPassword,
                                                             SettingManager.NewHandlerSetting.ConnectSystemCode,
                                                             SettingManager.NewHandlerSetting.ConnectUrl,
                                                             SettingManager.EnableHttpsOffloading,
                                                             SettingManager.ConnectViaUrl);

            connectServiceHelper.InitConnection();

            try
            {
            // If the client could not be created, only an error is logged and no response is sent.
            // The finally block still closes the connection.
            if (connectServiceHelper.VelviViaClient != null)
            {
                VelviViaService.Filter filter = GetFilter(searchCaseTypeRequest.SearchDto);

                // GetFilter always returns a non-null list. When no criterion matched a known
                // name, the list is empty, no query runs and no response message is sent, only the
                // status notices.
                if (filter.FilterConditions != null && filter.FilterConditions.Count > 0)
                {
                    List<CaseTypeDto> caseTypeDtoList = new List<CaseTypeDto>();
                    // If no collection identifiers are configured, the list stays empty and one
                    // empty response is still sent.
                    List<string> collectionIdentifiers = ConnectCollections.SplitCollections(SettingManager.NewHandlerSetting.CaseTypeCollectionIdentifiers);

                    if (collectionIdentifiers != null && collectionIdentifiers.Count > 0)
                    {
                        caseTypeDtoList = VelviViaHelper.GetCaseTypes(connectServiceHelper.VelviViaClient, collectionIdentifiers, filter);
                    }

                    await SendResponseInChunks(caseTypeDtoList, searchCaseTypeRequest).ConfigureAwait(true);
                }
            }
            else
            {
                _logger.Error("Failed to initialize VelviVia Connection!!!");
            }
            }
            finally
            {
            // Runs on every path, including an exception, so the connection is closed after each
            // handled request.
            connectServiceHelper.CloseConnection();
            }
        }

        /// <summary>
        /// Copies count items starting at startIndex. The caller must keep startIndex + count
        /// within the list, or the indexer throws ArgumentOutOfRangeException. A null or empty
        /// source yields an empty list.
        /// </summary>
        private List<CaseTypeDto> GetPartialList(int startIndex, int count, List<CaseTypeDto> caseTypeDtoList)
        {
            List<CaseTypeDto> list = new List<CaseTypeDto>();
            if (caseTypeDtoList != null && caseTypeDtoList.Any())
            {
                for (int i = startIndex; i < startIndex + count; i++)
                {
                    list.Add(caseTypeDtoList[i]);
                }
            }

            return list;
        }

        private async Task SendResponseInChunks(List<CaseTypeDto> caseTypeDtoList, Message message)
        {
            if (caseTypeDtoList != null && caseTypeDtoList.Count > 0)
            {
                // Each part returned by Split goes out as its own response. Awaiting each send in
                // turn keeps the parts in list order.
                List<List<CaseTypeDto>> dtoList = caseTypeDtoList.Split(SettingManager.ResultPerResponse);

                foreach (List<CaseTypeDto> listCaseTypeDto in dtoList)
                {
                    await SendResponseMessage(listCaseTypeDto, message).ConfigureAwait(true);
                }
            }
            else
            {
                // A null or empty result still produces one response, so the client receives a
                // reply with no case types.
                await SendResponseMessage(caseTypeDtoList, message).ConfigureAwait(true);
            }
        }

        private async Task SendResponseMessage(List<CaseTypeDto> caseTypeDtoList, Message message)
        {
            if (caseTypeDtoList != null && caseTypeDtoList.Count > 0)
            {
                _logger.Debug(string.Format("Sending {0} CaseTypes to client", caseTypeDtoList.Count));
                // Tags each result with this handler's namespace. This changes the caller's
                // objects in place.
                caseTypeDtoList.ForEach(casetypeDto => { casetypeDto.ObjectSource = this.GetType().Namespace; });
            }

            // MessageId is read from the current Rebus message's "rbs2-corr-id" header, so this
            // must run while a message is being handled.
            SearchCaseTypeResponse response = new SearchCaseTypeResponse()
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                CaseTypeDtoList = caseTypeDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };

            var responseMessage = response.InstantiateFrom<Message, SearchCaseTypeResponse>(message);
            await AldevikBus.Send(Bus, HubQueueName.CASE, responseMessage);
        }

        #region filter
        private VelviViaService.Filter GetFilter(Core.Dtos.SearchDto searchDto)
        {
            VelviViaService.FilterCondition filterCondition = null;
            VelviViaService.Filter filter = new VelviViaService.Filter();

            // A limit of -1 leaves the record range unset. Otherwise records run from 0 to the
            // limit: for example, a limit of 500 gives StartRecord 0 and EndRecord 500.
            if (SettingManager.ApplySearchRecordLimit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = SettingManager.ApplySearchRecordLimit;
            }

            List<VelviViaService.FilterCondition> filterConditionList = new List<VelviViaService.FilterCondition>();
            if (searchDto != null && searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
            {
                foreach (var searchCriteria in searchDto.StringCriteriaList)
                {
                    // The comparison operator is derived once for each criterion from its
                    // CompareType.
                    var comparisonOperator = ServiceHelper.GetComparisonOperator(searchCriteria.CompareType);

                    // Names are upper-cased before matching, so the match ignores case. Criteria
                    // with any other name add no condition.
                    switch (searchCriteria.Name.ToUpperInvariant())
                    {
                        case "DORNENO.KCS.CASETYPES.DTOS.CASETYPEDTO.ID":
                            // The ID criterion's value goes through ParseIdentifier before it
                            // becomes a condition on the "Identifier" field.
                            string value = ServiceHelper.ParseIdentifier(searchCriteria.Value);
                            _logger.Debug(string.Format("[Filter] Identifier: {0}", value));                            
                            filterCondition = ServiceHelper.GetFilterCondition("Identifier", value, comparisonOperator, "");
                            filterConditionList.Add(filterCondition);
                            break;
                        case "DORNENO.KCS.CASETYPES.DTOS.CASETYPEDTO.NAME":
                            _logger.Debug(string.Format("[Filter] CaseTypeID: {0}", searchCriteria.Value));
                            // The Name criterion maps to the "CaseTypeID" field and uses the raw
                            // value.
                            filterCondition = ServiceHelper.GetFilterCondition("CaseTypeID", searchCriteria.Value, comparisonOperator, "");
                            filterConditionList.Add(filterCondition);
                            break;
                    }
                }
            }

            // The result is always a non-null list, empty when no criterion matched.
            filter.FilterConditions = filterConditionList.ToList<object>();
            return filter;
        }

        #endregion

        #region Send progress
        private async Task SendSearchStartedNotification()
        {
            Core.Dtos.SearchStatusDto searchStatusDto = new Core.Dtos.SearchStatusDto()
            {
                ActiveHandlers = new List<string>() { this.GetType().Namespace },
                ContentType = EntityFqdn.CaseType
            };
            await UpdateSearchStatus(searchStatusDto).ConfigureAwait(true);
        }

        private async Task SendSearchCompletedNotification()
        {
            Core.Dtos.SearchStatusDto searchStatusDto = new Core.Dtos.SearchStatusDto()
            {
                ActiveHandlers = new List<string>(),
                ContentType = EntityFqdn.CaseType
            };
            await UpdateSearchStatus(searchStatusDto).ConfigureAwait(true);
        }

        private async Task UpdateSearchStatus(Core.Dtos.SearchStatusDto searchStatusDto)
        {
            // Status updates carry the same correlation header as responses, so a client can link
            // them to its request.
            await AldevikBus.Send(_bus, HubQueueName.CASE, new SearchStatusUpdated()
            {
                SearchStatus = searchStatusDto,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"]
            });
        }
        #endregion
    }
}
