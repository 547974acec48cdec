/*
 * Handles one case search request from the message bus and sends the matching cases back as
 * messages. Handle decides whether to search at all, or to answer with an alternate-search reply
 * instead. It brackets the search with started and completed notifications. SearchCase validates
 * the criteria, then queries every configured source that matches the request's SourceLocation,
 * using an identifier lookup or two filter-based queries. Results go to the CASE hub queue in
 * batches. Failures are logged, and a business exception message plus a completion notice are sent
 * so the requester is not left waiting.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using log4net;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Dorneno.Kcs.Core.Exceptions;
using System.Globalization;
using Dorneno.Kcs.Configuration;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;


namespace Dorneno.Kcs.Cases.VelviVia
{
    /// <summary>
    /// Rebus handler for SearchCaseRequest. The handler identifies itself by its namespace when
    /// matching the request's Handler and settings, and by its full type name in the messages it
    /// sends.
    /// </summary>
    public class SearchCaseHandler : IHandleMessages<SearchCaseRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Client passed into every ConnectServiceConnection built in SearchCase; the queries use
        /// the connection's own VelviViaClient property, not this field directly.
        /// </summary>
        public IEntityServiceChannel VelviViaClient;

        public IBus Bus { get { return _bus; } }

        public SearchCaseHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchCaseHandler));
        }

        /// <summary>
        /// Entry point called by Rebus for each request. An all-sources request is gated only by
        /// the all-sources setting. Any other request may be diverted to an alternate search, in
        /// which case only the alternate response is sent and no started/completed notifications go
        /// out.
        /// </summary>
        public async Task Handle(SearchCaseRequest message)
        {
            try
            {
                bool canSearch = true;
                // For all-sources requests the alternate-search check is skipped entirely; the
                // setting looked up for this handler's namespace alone decides whether the search
                // runs.
                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings applicationSettings = new ApplicationSettings())
                    {
                        canSearch = applicationSettings.IsAllSourcesSearchEnabled(this.GetType().Namespace);
                    }
                }
                else
                {
                    // When an alternate search is enabled for this request type and handler, the
                    // reply tells the requester to use the alternate handler, and canSearch is
                    // cleared so the normal search below does not also run.
                    if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, this.GetType().Namespace))
                    {
                        await SendAlternateSearchResponse(message);
                        canSearch = false;
                    }
                }

                // The three awaits run in order, so SearchStarted is replied before any result is
                // sent and SearchCompleted follows the last result batch.
                if (canSearch)
                {
                    await SendSearchStartedNotification(message);
                    await SearchCase(message);
                    await SendSearchCompletedNotification(message);
                }                
            }
            catch (Exception ex)
            {
                // Any exception from the flow above ends here, including one thrown by the started
                // notification or by validation; per-source query errors are caught inside
                // SearchCase and never reach this point.
                _logger.Error(ex);

                if (this.Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<CaseBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(this.Bus, HubQueueName.CASE, businessExceptionMessage);
                    // A completion notice is also sent after a failure, so the requester sees the
                    // search end even when no results were produced.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Sends an AlternateSearchResponse to the CASE hub queue, marked as an alternate handler
        /// search and carrying this handler's namespace and its configured caption. The message id
        /// is the correlation id of the message being handled, so this must run inside a Rebus
        /// handler context.
        /// </summary>
        private async Task SendAlternateSearchResponse(SearchCaseRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            // The requester's UI culture is set before the caption lookup below.
            Resources.CultureLanguageId = requestMessage.UICulture;

            var alternateSearchResponseMessage = new AlternateSearchResponse
            {
                Handler = this.GetType().Namespace,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                AlternateSearchType = AlternateSearchType.AlternateHandlerSearch,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(this.GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom(requestMessage);

            await AldevikBus.Send(this.Bus, HubQueueName.CASE, alternateSearchResponseMessage);
        }

        /// <summary>
        /// Runs the search against every matching source. Validation problems are reported first;
        /// only an Error result stops the search, so other non-success results are reported and the
        /// search still goes ahead. Each source gets its own connection and its own try/catch, so
        /// one failing source does not stop the others.
        /// </summary>
        private async Task SearchCase(SearchCaseRequest searchCaseRequest)
        {
            // A request aimed at another handler is ignored silently. An empty Handler means any
            // handler may answer, and the name test ignores case.
            if (!string.IsNullOrEmpty(searchCaseRequest.Handler) && string.Compare(searchCaseRequest.Handler, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            Resources.CultureLanguageId = searchCaseRequest.UICulture;
            // Criteria are checked against the fields this handler supports, under the requester's
            // culture set just above.
            var searchValidationResultDto = SearchValidator.ParseAdvanceSearch(searchCaseRequest.SearchDto, SearchSupportedFields.SupportedSearchDto, this.GetType().Namespace);
            if (searchValidationResultDto.Result != SearchValidationResult.Success)
            {
                // This call is awaited, so the validation reply is sent before the search goes on.
                await SendSearchValidationResponseMessage(searchValidationResultDto, searchCaseRequest);
            }

            // Only Error blocks the query; for example a result that is neither Success nor Error
            // is replied and the search still runs.
            if (searchValidationResultDto.Result != SearchValidationResult.Error)
            {
                // Every configured handler setting is treated as a possible source; several may
                // match one request, and each match is queried in turn.
                foreach (HandlerSetting handlerSetting in SettingManager.HandlerSettings)
                {
                    try
                    {
                        // A setting matches when the request names no source, when the setting has
                        // no source name, or when both names are equal ignoring case. For example,
                        // SourceLocation "north" matches SourceName "NORTH" but not "south".
                        if (string.IsNullOrEmpty(searchCaseRequest.SourceLocation) || string.IsNullOrEmpty(handlerSetting.SourceName) || string.Compare(searchCaseRequest.SourceLocation, handlerSetting.SourceName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // A new connection is built for every matching source, using the
                            // source's own credentials and URL together with the requester's logon
                            // name. It is closed at the end of the block, also when an
                            // exception is thrown.
                            ConnectServiceConnection connectServiceHelper = new ConnectServiceConnection(searchCaseRequest.LogOnName, handlerSetting.ConnectPassword, handlerSetting.ConnectSystemCode, handlerSetting.ConnectUrl, this.VelviViaClient, handlerSetting.SourceName, SettingManager.EnableHttpsOffloading, SettingManager.ConnectViaUrl);
                            connectServiceHelper.InitConnection();
                            try
                            {
                            // A null client after InitConnection is taken as a failed connection:
                            // an error is logged and this source is skipped without a query.
                            if (connectServiceHelper.VelviViaClient != null)
                            {
                                List<CaseEntityDto> caseDtoList = new List<CaseEntityDto>();
                                // The collection identifiers configured for this source are split
                                // into a list; an empty or null result means nothing is searched
                                // here.
                                List<string> collections = ConnectCollections.SplitCollections(handlerSetting.CaseCollectionIdentifiers);
                                if (collections != null && collections.Count > 0)
                                {
                                    if (string.IsNullOrEmpty(handlerSetting.SourceName))
                                    {
                                        _logger.DebugFormat("Searching cases from '{0}' collections ", String.Join("|", collections));
                                    }
                                    else
                                    {
                                        _logger.DebugFormat("Searching cases in '{0}' source from '{1}' collections ", handlerSetting.SourceName, String.Join("|", collections));
                                    }

                                    // An exact identifier search takes priority: when it yields a
                                    // value, only the single-case lookup runs, and the case and
                                    // petitioner filters below are not used.
                                    string dornenoUniqueid = GetDornenoUniqueIdFilter(searchCaseRequest.SearchDto);
                                    if (!String.IsNullOrEmpty(dornenoUniqueid))
                                    {
                                        // The setting's object properties are applied to the
                                        // results before sending, here and after each query below.
                                        caseDtoList = VelviViaHelper.GetCase(connectServiceHelper.VelviViaClient, collections, dornenoUniqueid);
                                        handlerSetting.SetObjectProperties(caseDtoList);
                                        await SendSearchCaseResponseMessage(caseDtoList, searchCaseRequest);
                                    }
                                    else
                                    {
                                        // Case Filter
                                        Filter filter = GetFilter(searchCaseRequest.SearchDto);
                                        // A filter without conditions is skipped, so a request
                                        // with no recognised case criteria sends nothing from this
                                        // query, and caseDtoList stays empty.
                                        if (filter.FilterConditions != null && filter.FilterConditions.Any())
                                        {
                                            caseDtoList = VelviViaHelper.GetCases(connectServiceHelper.VelviViaClient, collections, filter);
                                            handlerSetting.SetObjectProperties(caseDtoList);
                                            await SendSearchCaseResponseMessage(caseDtoList, searchCaseRequest);
                                        }

                                        // Petitioner Filter
                                        filter = GetPetitionerFilter(searchCaseRequest.SearchDto);
                                        // The petitioner query runs as well as the case query, not
                                        // instead of it; both result sets may be sent for the same
                                        // request.
                                        if (filter.FilterConditions != null && filter.FilterConditions.Any())
                                        {
                                            List<CaseEntityDto> caseDtoListByPetitioner = VelviViaHelper.GetCases(connectServiceHelper.VelviViaClient, collections, filter);
                                            if (caseDtoListByPetitioner != null && caseDtoListByPetitioner.Any())
                                            {
                                                // Petitioner results already sent by the case query
                                                // are removed by matching Id. For example, if the
                                                // case query returned A and B and the petitioner
                                                // query returned B and C, only C is sent here.
                                                foreach (CaseEntityDto caseDto in caseDtoList)
                                                {
                                                    CaseEntityDto objExsits = caseDtoListByPetitioner.FirstOrDefault(c => c.Id == caseDto.Id);
                                                    if (objExsits != null)
                                                    {
                                                        caseDtoListByPetitioner.Remove(objExsits);
                                                    }
                                                }

                                                handlerSetting.SetObjectProperties(caseDtoListByPetitioner);
                                                await SendSearchCaseResponseMessage(caseDtoListByPetitioner, searchCaseRequest);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    _logger.Debug("Case collection setting is empty!");
                                }
                            }
                            else
                            {
                                _logger.Error("Failed to initialize VelviVia Connection!!!");
                            }
                            }
                            finally
                            {
                            // Runs on every path, including an exception, so the connection is always closed.
                            connectServiceHelper.CloseConnection();
                            }
                            connectServiceHelper = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the failure of this source and moves on to the next setting;
                        // nothing is sent to the requester for it.
                        _logger.Error(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the request's identifier value when the first string criterion is the case ID
        /// field (name compared ignoring case) and its value parses as a Guid; otherwise it returns
        /// an empty string. Only the first criterion is examined, and any exception yields an empty
        /// string.
        /// </summary>
        private string GetDornenoUniqueIdFilter(SearchDto searchDto)
        {
            string dornenoUniqueid = string.Empty;

            try
            {
                Guid id;
                // see if if there is an ID search on Dorneno
                if (searchDto != null && searchDto.StringCriteriaList != null &&
                    searchDto.StringCriteriaList.Count > 0 && String.Compare(searchDto.StringCriteriaList[0].Name, "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID", true) == 0)
                {
                    if (!String.IsNullOrEmpty(searchDto.StringCriteriaList[0].Value) && Guid.TryParse(searchDto.StringCriteriaList[0].Value, out id))
                    {
                        // The original text is returned, not the parsed Guid, so its formatting is
                        // kept as the requester sent it.
                        dornenoUniqueid = searchDto.StringCriteriaList[0].Value;
                    }
                }
            }
            catch
            {
            }

            return dornenoUniqueid;
        }

        /// <summary>
        /// Replies with the validation outcome to the sender of the current message; it is not sent
        /// to the CASE hub queue like the results.
        /// </summary>
        private async Task SendSearchValidationResponseMessage(SearchValidationResultDto searchValidationResultDto, Message message)
        {
            SearchValidationResponse searchValidationResponse = new SearchValidationResponse
            {
                Handler = this.GetType().FullName,
                SearchValidationResultDto = searchValidationResultDto,
                UniqueId = message.UniqueId
            };
            await AldevikBus.Reply(this.Bus, searchValidationResponse);
        }

        /// <summary>
        /// Sends the results to the CASE hub queue in batches split by the ResultPerResponse
        /// setting, one SearchCaseResponse per batch. A null or empty list sends nothing, so
        /// callers may pass empty query results.
        /// </summary>
        private async Task SendSearchCaseResponseMessage(List<CaseEntityDto> caseDtoList, Message message)
        {
            if (caseDtoList != null && caseDtoList.Any())
            {
                List<List<CaseEntityDto>> caseDtoListContainer = caseDtoList.Split(SettingManager.ResultPerResponse);
                foreach (List<CaseEntityDto> caseEntityDtoList in caseDtoListContainer)
                {
                    _logger.Debug(String.Format("Sending response with {0} case(s)", caseEntityDtoList.Count));
                    // Each batch carries the correlation id of the message being handled, so all
                    // batches of one search share one MessageId.
                    var searchCaseResponse = new SearchCaseResponse
                    {
                        MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                        Handler = this.GetType().FullName,
                        CaseDtoList = caseEntityDtoList,
                        SessionId = message.SessionId,
                        UniqueId = message.UniqueId
                    }.InstantiateFrom(message);
                    await AldevikBus.Send(this.Bus, HubQueueName.CASE, searchCaseResponse);
                }
            }
        }

        /// <summary>
        /// Builds the case query filter from the string and date criteria. Criteria names not
        /// listed in the switches add nothing. The record window is set from the limit setting, and
        /// FilterConditions is filled only when at least one condition was built.
        /// </summary>
        private Filter GetFilter(SearchDto searchDto)
        {
            Filter filter = new Filter();
            // Counts Description criteria seen so far, starting at 1, so the last Description
            // condition can be told apart from the earlier ones.
            int andId = 1;

            // A limit of -1 leaves StartRecord and EndRecord at the Filter's defaults; any other
            // value caps the query at records 0 to that limit.
            if (SettingManager.ApplySearchRecordLimit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = SettingManager.ApplySearchRecordLimit;
            }

            List<FilterCondition> filterConditionList = new List<FilterCondition>();
            if (searchDto != null)
            {
                FilterCondition filterCondition = null;

                // StringCriteriaList handling
                if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
                {
                    foreach (StringCriteriaDto stringCriteria in searchDto.StringCriteriaList)
                    {
                        // The operator from the criterion's CompareType is used by default; the ID
                        // case replaces it with StartsWith or EndsWith.
                        var @operator = ServiceHelper.GetComparisonOperator(stringCriteria.CompareType);

                        switch (stringCriteria.Name.ToUpperInvariant())
                        {
                            case "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID":
                                var id = ServiceHelper.ParseIdentifier(stringCriteria.Value);
                                // An identifier that parses to empty adds no condition; continue
                                // moves on to the next criterion.
                                if (String.IsNullOrEmpty(id))
                                    continue;
                                
                                id = id.Trim();

                                // With setting 0 the id is lower-cased and matched as a prefix;
                                // any other value matches it as a suffix.
                                if (SettingManager.SearchByIdOperator == 0 /*StartsWith*/)
                                {
                                    @operator = ServiceHelper.GetComparisonOperator(StringCompareType.StartsWith);
                                    id = id.ToLowerInvariant();
                                }
                                else
                                {
                                    // For suffix matching, the text up to the first "-" is
                                    // dropped, then the text up to the first "/" in what is left.
                                    // For example, "AB-12/345" becomes "12/345", then "345".
                                    @operator = ServiceHelper.GetComparisonOperator(StringCompareType.EndsWith);

                                    if (id.Contains("-"))
                                    {
                                        id = id.Substring(id.IndexOf("-") + 1);
                                    }

                                    if (id.Contains("/"))
                                    {
                                        id = id.Substring(id.IndexOf("/") + 1);
                                    }
                                }

                                filterCondition = ServiceHelper.GetFilterCondition("Identifier", id, @operator, String.Empty);

                                filterConditionList.Add(filterCondition);
                                _logger.DebugFormat("[Filter] Identifier: {0} {1}", filterCondition.Operator, filterCondition.PropertyValue);
                                break;

                            case "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.STARTDATE":
                                // A StartDate given as a string criterion passes its text through
                                // unchanged, with the criterion's own operator.
                                filterCondition = ServiceHelper.GetFilterCondition("StartDate", stringCriteria.Value, @operator, String.Empty);
                                filterConditionList.Add(filterCondition);
                                _logger.DebugFormat("[Filter] StartDate: {0} {1}", filterCondition.Operator, filterCondition.PropertyValue);
                                break;

                            case "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.DESCRIPTION":
                                // Description conditions are joined with "and", except the last
                                // one. For example, with three Description criteria andId is 1, 2
                                // and 3 against a count of 3, giving and, and, then an empty
                                // connector.
                                int count = searchDto.StringCriteriaList.Count(s => s.Name.ToUpperInvariant() == "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.DESCRIPTION");
                                if (andId < count)
                                {
                                    filterCondition = ServiceHelper.GetFilterCondition("Description", stringCriteria.Value, @operator, "and");
                                }
                                else
                                {
                                    filterCondition = ServiceHelper.GetFilterCondition("Description", stringCriteria.Value, @operator, String.Empty);
                                }
                                filterConditionList.Add(filterCondition);
                                _logger.DebugFormat("[Filter] Description: {0} {1}", filterCondition.Operator, filterCondition.PropertyValue);
                                andId++;
                                break;
                        }
                    }
                }

                // DateCriteriaList Handling
                if (searchDto.DateCriteriaList != null && searchDto.DateCriteriaList.Count > 0)
                {
                    foreach (DateCriteriaDto dateCriteria in searchDto.DateCriteriaList)
                    {
                        var @operator = ServiceHelper.GetComparisonOperator(dateCriteria.CompareType);

                        switch (dateCriteria.Name.ToUpperInvariant())
                        {
                            case "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.STARTDATE":
                                // Dates become a four-digit year, two-digit month and two-digit
                                // day followed by six literal zeros, so the time of day is always
                                // dropped. Both ends are converted even when only Value is used.
                                string fromDate = Convert.ToDateTime(dateCriteria.Value, CultureInfo.InvariantCulture).ToString("yyyyMMdd000000", CultureInfo.InvariantCulture);
                                string toDate = Convert.ToDateTime(dateCriteria.ToDate, CultureInfo.InvariantCulture).ToString("yyyyMMdd000000", CultureInfo.InvariantCulture);

                                // Between adds the range conditions built from both dates; every
                                // other compare type uses Value alone with the criterion's
                                // operator.
                                if (dateCriteria.CompareType == DateCompareType.Between)
                                {
                                    filterConditionList.AddRange(ServiceHelper.GetFilterConditionForBetweenClause("StartDate", fromDate, toDate));
                                }
                                else
                                {
                                    _logger.Debug(String.Format("[Filter] StartDate: {0}", dateCriteria.Value));
                                    // When Value is null, no condition is added.
                                    if (dateCriteria.Value.HasValue)
                                    {
                                        filterCondition = ServiceHelper.GetFilterCondition("StartDate", dateCriteria.Value.Value.ToString("yyyyMMdd000000"), @operator, String.Empty);
                                        filterConditionList.Add(filterCondition);
                                    }
                                }
                                break;
                        }
                    }
                }

                // The processed-state condition is appended only when the setting is on and at
                // least one search condition exists, so it never makes up a filter by itself.
                if (SettingManager.ApplyFilter)
                {
                    if (filterConditionList.Count > 0)
                    {
                        // The process state scearching will be added iff
                        // - Search If Only Case Has Lead = False 
                        // - atleast one searching operator applied (String/Date)
                        filterConditionList.Add(ServiceHelper.GetIsProcessedFilterCondition());
                    }
                }

            }

            // An empty list leaves FilterConditions unset, which SearchCase treats as nothing to
            // query.
            if (filterConditionList.Count > 0)
            {
                filter.FilterConditions = filterConditionList.ToList<object>();
            }

            return filter;
        }

        /// <summary>
        /// Builds the petitioner filter from primary subject name criteria only, with the same
        /// record window and processed-state rules as GetFilter. Each name criterion adds one
        /// PetitionerName condition per word.
        /// </summary>
        private Filter GetPetitionerFilter(SearchDto searchDto)
        {
            Filter filter = new Filter();

            if (SettingManager.ApplySearchRecordLimit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = SettingManager.ApplySearchRecordLimit;
            }

            List<FilterCondition> filterConditionList = new List<FilterCondition>();
            if (searchDto != null)
            {
                FilterCondition filterCondition = null;

                // StringCriteriaList handling
                if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
                {
                    foreach (StringCriteriaDto stringCriteria in searchDto.StringCriteriaList)
                    {
                        var @operator = ServiceHelper.GetComparisonOperator(stringCriteria.CompareType);

                        switch (stringCriteria.Name.ToUpperInvariant())
                        {
                            // Several name criteria each form their own chain, because the "and"
                            // count below is measured from startCount for every criterion. A value
                            // of only spaces adds no conditions.
                            case "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.PRIMARYSUBJECTNAME":
                                _logger.Debug(String.Format("[Filter] Petitioner: {0}", stringCriteria.Value));
                                // The petitioner name is split on spaces, so every word
                                // becomes a separate PetitionerName condition. Empty parts from
                                // consecutive or trailing spaces are dropped.
                                var petitionerNameParts = stringCriteria.Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                int startCount = filterConditionList.Count;
                                foreach (string petitionerName in petitionerNameParts)
                                {
                                    // Every name part except the last is joined with "and". The
                                    // last one gets an empty connector, so the chain ends there.
                                    // For example, "Ann Lee Ray" gives Ann(and), Lee(and),
                                    // Ray(""). The count test only counts conditions added for
                                    // the current petitioner criterion.
                                    if (filterConditionList.Count - startCount < petitionerNameParts.Length - 1)
                                    {
                                        filterCondition = ServiceHelper.GetFilterCondition("PetitionerName", petitionerName, @operator, "and");
                                    }
                                    else
                                    {
                                        filterCondition = ServiceHelper.GetFilterCondition("PetitionerName", petitionerName, @operator, String.Empty);
                                    }

                                    filterConditionList.Add(filterCondition);
                                }

                                break;
                        }
                    }
                }

                // As in GetFilter, the processed-state condition is added only alongside at least
                // one petitioner condition.
                if (SettingManager.ApplyFilter)
                {
                    if (filterConditionList.Count > 0)
                    {
                        // The process state scearching will be added iff
                        // - Search If Only Case Has Lead = False 
                        // - atleast one searching operator applied (String/Date)
                        filterConditionList.Add(ServiceHelper.GetIsProcessedFilterCondition());
                    }
                }

            }

            // With no petitioner criteria the filter has no conditions, and SearchCase then skips
            // the petitioner query.
            if (filterConditionList.Count > 0)
            {
                filter.FilterConditions = filterConditionList.ToList<object>();
            }

            return filter;
        }                

        /// <summary>
        /// Replies a SearchStarted notice for case content, carrying the correlation id of the
        /// message being handled as MessageId.
        /// </summary>
        private async Task SendSearchStartedNotification(Message message)
        {
            var searchStartedMessage = new Core.Messages.SearchStarted
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Case,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);

            await AldevikBus.Reply(this.Bus, searchStartedMessage);
        }

        /// <summary>
        /// Replies the matching SearchCompleted notice. Handle sends it after a finished search and
        /// also from its error path.
        /// </summary>
        private async Task SendSearchCompletedNotification(Message message)
        {
            var searchCompletedMessage = new Core.Messages.SearchCompleted
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Case,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);

            await AldevikBus.Reply(this.Bus, searchCompletedMessage);
        }
    }
}
