/*
 * Handles a document search request from the bus and answers it with results from the VelviVia
 * service. Handle first decides whether this handler runs its own search. For all-source requests
 * a setting decides; for other requests, an enabled alternate search sends only an
 * alternate-search response instead. A native search is framed by started and completed notices
 * replied to the sender. Between them, SearchDocument validates the criteria, builds a filter with
 * GetFilter, queries the configured collections over one connection and sends the documents in
 * chunks to the DOCUMENT queue. Any exception is logged and turned into an error message, an empty
 * result and a completed notice.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Task = System.Threading.Tasks.Task;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

// ReSharper disable once CheckNamespace
namespace Dorneno.Kcs.Documents.VelviVia
{
    public sealed class SearchDocumentHandler : IHandleMessages<SearchDocumentRequest>
    {
        /// <summary>
        /// Bus the handler sends and replies on; the exception path in Handle skips every send when
        /// it is null.
        /// </summary>
        private readonly IBus _bus;
        private readonly ILog _logger = LogManager.GetLogger(typeof(SearchDocumentHandler));

        /// <summary>
        /// Collection lookup and document query helper, created in the constructor and shared by
        /// every search this instance runs.
        /// </summary>
        public Helper Helper;

        public SearchDocumentHandler(IBus bus)
        {
            _bus = bus;
            Helper = new Helper();
        }
        #region Properties

        public IBus Bus
        {
            get { return _bus; }
        }

        #endregion

        #region Public Methods

        public async Task Handle(SearchDocumentRequest message)
        {
            try
            {
                // isNotNative starts true, so a request that is neither all-source nor alternate
                // gets the native search. An all-source request searches only if the all-sources
                // setting for this namespace is on. An alternate request gets the alternate
                // response and no native search.
                var isNotNative = true;
                if (message.IsAllSourceRequest)
                {
                    using (var applicationSettings = new ApplicationSettings())
                    {
                        isNotNative = applicationSettings.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }
                else if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                {
                    // Awaited, so this send is finished when Handle returns.
                    await SendAlternateSearchResponse(message);
                    isNotNative = false;
                }

                if (isNotNative)
                {
                    // The started notice, the results and the completed notice are each waited
                    // for, so they go out in that order.
                    await SendSearchStartedNotification(message);
                    SearchDocument(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                // On failure the error goes to the DOCUMENT queue first, then an empty
                // SearchDocumentResponse and a completed notice, so the client learns the search
                // ended; whether a started notice went out depends on where the exception arose.
                _logger.Error(exception);

                if (Bus != null)
                {
                    var busMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, exception);

                    await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, busMessage);

                    // Send blank response
                    await SendResponseMessage(new List<DocumentDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Tells the hub that this handler answers through an alternate search, with its namespace
        /// and caption and no documents; the culture is set first so resources read afterwards use
        /// the requester's UI culture.
        /// </summary>
        private async Task SendAlternateSearchResponse(SearchDocumentRequest requestMessage)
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
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom(requestMessage);

            await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, alternateSearchResponse);
        }

        /// <summary>
        /// Reports a validation result that isn't Success to the DOCUMENT queue; SearchDocument
        /// still searches afterwards unless the result is Error.
        /// </summary>
        private async Task SendSearchValidationResponseMessage(SearchValidationResultDto searchValidationResultDto, Message message)
        {
            var searchValidationResponse = new SearchValidationResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SearchValidationResultDto = searchValidationResultDto,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);

            await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, searchValidationResponse);
        }

        #endregion

        private void SearchDocument(SearchDocumentRequest searchDocumentRequest)
        {
            // A request aimed at another handler is ignored, comparing names without regard to
            // case, while a null or empty Handler lets every handler search; Handle still sends
            // the started and completed notices around this early return.
            if (!string.IsNullOrEmpty(searchDocumentRequest.Handler) && string.Compare(searchDocumentRequest.Handler, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }
            Resources.CultureLanguageId = searchDocumentRequest.UICulture;

            // Checks the criteria against the fields this handler supports; only Error stops the
            // search, and any other non-Success result is reported while the search goes on.
            var searchValidationResultDto = SearchValidator.ParseAdvanceSearch(searchDocumentRequest.SearchDto, SearchSupportedFields.SupportedSearchDto, GetType().Namespace);

            if (searchValidationResultDto.Result != SearchValidationResult.Success)
            {
                // Blocks until the validation response is sent, so it reaches the queue before any
                // results.
                SendSearchValidationResponseMessage(searchValidationResultDto, searchDocumentRequest).GetAwaiter().GetResult();
            }

            if (searchValidationResultDto.Result != SearchValidationResult.Error)
            {
                // One connection serves every query in this search; the try/finally closes it
                // whether the queries succeed or throw, including when InitConnection itself
                // fails.
                var connectServiceHelper = new ConnectServiceConnection(
                    searchDocumentRequest.LogOnName,
                    HandlerSettings.ConnectPassword,
                    HandlerSettings.ConnectSystemCode,
                    HandlerSettings.ConnectUrl,
                    HandlerSettings.EnableHttpsOffloading,
                    HandlerSettings.ConnectViaUrl);

                try
                {
                connectServiceHelper.InitConnection();

                // A null client means the connection could not be set up; that is only logged, so
                // Handle still sends the completed notice with no results.
                if (connectServiceHelper.VelviViaClient != null)
                {
                    var filter = GetFilter(searchDocumentRequest.SearchDto);

                    // With no filter conditions no query runs and no SearchDocumentResponse is
                    // sent, only the started and completed notices; this happens when SearchDto is
                    // null, or when no criterion names a known field and ApplyFilter adds nothing.
                    if (filter.FilterConditions != null && filter.FilterConditions.Count > 0)
                    {
                        var documentDtoList = new List<DocumentDto>();

                        var collections = ConnectCollections.SplitCollections(HandlerSettings.DocumentCollectionIdentifiers);

                        List<string> collections2;

                        // Using the client, the helper returns one set of collections and fills
                        // collections2 with another; collections2 is searched with GetDocuments,
                        // the returned set with GetCaseDocuments.
                        var caseBasedCollection = Helper.GetCaseDocumentBasedCollection(out collections2, collections, connectServiceHelper.VelviViaClient);


                        if (collections2 != null && collections2.Count > 0)
                        {
                            documentDtoList = Helper.GetDocuments(connectServiceHelper.VelviViaClient, collections2, filter);
                        }

                        // Case documents are fetched only when DocumentMethod isn't Document, and
                        // are appended after the plain documents in the same list.
                        if (HandlerSettings.DocumentMethod != DocumentMethod.Document)
                        {
                            if (caseBasedCollection != null && caseBasedCollection.Count > 0)
                            {
                                var caseDocumentDto = Helper.GetCaseDocuments(connectServiceHelper.VelviViaClient, caseBasedCollection, filter);

                                if (caseDocumentDto != null && caseDocumentDto.Count > 0)
                                {
                                    documentDtoList.AddRange(caseDocumentDto);
                                }
                            }
                        }

                        // Called even when the list is empty, so a search that found nothing still
                        // produces one response.
                        SendResponseInChunks(documentDtoList, searchDocumentRequest);
                    }
                }
                else
                {
                    _logger.Error("Failed to initialize VelviVia Connection!!!");
                }
                }
                finally
                {
                    connectServiceHelper.CloseConnection();
                    connectServiceHelper = null;
                }
            }
        }

        #region private methods

        /// <summary>
        /// construct filter conditions from user search criteria values
        /// </summary>
        /// <param name="searchDto"></param>
        private Filter GetFilter(SearchDto searchDto)
        {
            FilterCondition filterCondition = null;
            var filter = new Filter();
            var filterConditions = new List<FilterCondition>();

            // -1 means no limit; any other value bounds the result from record 0 to that value,
            // e.g. 500 gives StartRecord 0 and EndRecord 500.
            if (HandlerSettings.ApplySearchRecordLimit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = HandlerSettings.ApplySearchRecordLimit;
            }

            // With a null SearchDto the filter has no conditions, and the ApplyFilter condition is
            // not added either, since that step sits inside this block.
            if (searchDto is object)
            {
                if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
                {
                    foreach (var stringCriteria in searchDto.StringCriteriaList)
                    {
                        var stringCompareOperator = ServiceHelper.GetComparisonOperator(stringCriteria.CompareType);

                        // Names are upper-cased so they match the constants below regardless of
                        // case; any other name adds no condition.
                        var stringCriteriaName = stringCriteria.Name.ToUpperInvariant();

                        switch (stringCriteriaName)
                        {
                            // Identification always compares with Equal, whatever CompareType was
                            // given; the value is parsed by ParseIdentifier and lower-cased before
                            // it is matched against the Identifier property.
                            case "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.IDENTIFICATION":
                                stringCompareOperator = ServiceHelper.GetComparisonOperator(StringCompareType.Equal);
                                var identifiersEqual = ServiceHelper.ParseIdentifier(stringCriteria.Value);
                                filterCondition = ServiceHelper.GetFilterCondition("Identifier", identifiersEqual.ToLowerInvariant(), stringCompareOperator);
                                filterConditions.Add(filterCondition);
                                _logger.DebugFormat("[Filter] Identifier: {0} {1}", filterCondition.Operator, filterCondition.PropertyValue);
                                break;

                            case "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.SUBJECT":
                                filterCondition = ServiceHelper.GetFilterCondition("Subject", stringCriteria.Value, stringCompareOperator);
                                filterConditions.Add(filterCondition);
                                _logger.DebugFormat("[Filter] Subject: {0} {1}", filterCondition.Operator, filterCondition.PropertyValue);
                                break;
                            // Description criteria filter on the Subject property with the
                            // caller's compare type, exactly as Subject criteria do.
                            case "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.DESCRIPTION":
                                filterCondition = ServiceHelper.GetFilterCondition("Subject", stringCriteria.Value, stringCompareOperator);
                                filterConditions.Add(filterCondition);
                                _logger.DebugFormat("[Filter] Subject: {0} {1}", filterCondition.Operator, filterCondition.PropertyValue);
                                break;
                            // An ID criterion becomes a NotEqualsTo condition on Identifier, so
                            // items with that identifier are left out of the results.
                            case "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.ID":
                                stringCompareOperator = ServiceHelper.GetComparisonOperator(StringCompareType.NotEqualsTo);
                                var identifiersNotEqual = ServiceHelper.ParseIdentifier(stringCriteria.Value);
                                filterCondition = ServiceHelper.GetFilterCondition("Identifier", identifiersNotEqual.ToLowerInvariant(), stringCompareOperator);
                                filterConditions.Add(filterCondition);
                                _logger.DebugFormat("[Filter] Identifier: {0} {1}", filterCondition.Operator, filterCondition.PropertyValue);
                                break;
                        }
                    }
                }

                if (searchDto.DateCriteriaList != null && searchDto.DateCriteriaList.Count > 0)
                {
                    foreach (var dateCriteria in searchDto.DateCriteriaList)
                    {
                        var dateCompareOperator = ServiceHelper.GetComparisonOperator(dateCriteria.CompareType);
                        var datecriteriaName = dateCriteria.Name.ToUpperInvariant();

                        if (datecriteriaName == "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.RECEIVEDDATE")
                        {
                            // Both bounds are formatted as year, month and day digits followed by
                            // six zeros, dropping the time of day; they are computed for every
                            // received-date criterion but used only by Between.
                            var fromDate = Convert.ToDateTime(dateCriteria.Value, CultureInfo.InvariantCulture).ToString("yyyyMMdd000000", CultureInfo.InvariantCulture);
                            var toDate = Convert.ToDateTime(dateCriteria.ToDate, CultureInfo.InvariantCulture).ToString("yyyyMMdd000000", CultureInfo.InvariantCulture);

                            if (dateCriteria.CompareType == DateCompareType.Between)
                            {
                                // Between becomes two conditions: at or after fromDate and at or
                                // before toDate.
                                filterConditions.AddRange(GetFilterConditionForBetweenClause("DateReceived", fromDate, toDate));
                            }
                            else
                            {
                                _logger.DebugFormat("[Filter] DateReceived: {0}", dateCriteria.Value);
                                if (dateCriteria.Value != null)
                                {
                                    // Uses the invariant format, as above.
                                    filterCondition = ServiceHelper.GetFilterCondition("DateReceived", dateCriteria.Value.Value.ToString("yyyyMMdd000000", CultureInfo.InvariantCulture), dateCompareOperator);
                                    filterConditions.Add(filterCondition);
                                }
                                // When Value is null no condition is added.
                            }
                        }
                    }
                }
                // Added last, after all criteria, whenever ApplyFilter is on.
                if (HandlerSettings.ApplyFilter)
                {
                    filterConditions.Add(Helper.GetIsProcessedFilterCondition());
                }

            }

            filter.FilterConditions = filterConditions.ToList<object>();

            return filter;
        }


        /// <summary>
        /// Custom filter
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="fromValue"></param>
        /// <param name="toValue"></param>
        /// <returns></returns>
        private IEnumerable<FilterCondition> GetFilterConditionForBetweenClause(string propertyName, string fromValue, string toValue)
        {
            var filterConditions = new List<FilterCondition>();
            // The first condition's NextOperator "and" links it to the second, so both bounds must
            // hold; the second keeps whatever NextOperator GetFilterCondition gives it.
            var filterCondition = ServiceHelper.GetFilterCondition(propertyName, fromValue, ">=");
            filterCondition.NextOperator = "and";
            var filterCondition2 = ServiceHelper.GetFilterCondition(propertyName, toValue, "<=");

            filterConditions.Add(filterCondition);
            filterConditions.Add(filterCondition2);

            return filterConditions;
        }

        #endregion

        #region Responses to message bus

        /// <summary>
        /// Splits the results into groups of HandlerSettings.ResultPerResponse as Split forms them
        /// and sends one response per group, each finished before the next so they reach the queue
        /// in order; an empty or null list goes out as a single response.
        /// </summary>
        private void SendResponseInChunks(List<DocumentDto> documentDtoList, Message message)
        {
            if (documentDtoList != null && documentDtoList.Count > 0)
            {
                var documentDtoSplitList = documentDtoList.Split(HandlerSettings.ResultPerResponse);

                foreach (var documents in documentDtoSplitList)
                {
                    SendResponseMessage(documents, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                SendResponseMessage(documentDtoList, message).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Send response to message bus
        /// </summary>
        /// <param name="documentDtoList"></param>
        /// <param name="message"></param>
        private async Task SendResponseMessage(List<DocumentDto> documentDtoList, Message message)
        {
            if (documentDtoList != null && documentDtoList.Count > 0)
            {
                _logger.DebugFormat("Sending {0} documents to client.", documentDtoList.Count);

                // Each document is stamped with this namespace as ObjectSource; the
                // related-document handler uses this value to pick out documents that came from
                // here.
                documentDtoList.ForEach(documentDto => documentDto.ObjectSource = GetType().Namespace);
            }

            // Reads the correlation id from MessageContext.Current, so this must run while a
            // message is being handled.
            var searchDocumentResponse = new SearchDocumentResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                DocumentDtoList = documentDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);

            await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, searchDocumentResponse);
        }

        private async Task SendSearchStartedNotification(Message message)
        {
            var searchStarted = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Documents,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);

            // Reply sends to the requester's return address, unlike results and errors, which go
            // to the DOCUMENT queue.
            await AldevikBus.Reply(Bus, searchStarted);
        }

        private async Task SendSearchCompletedNotification(Message message)
        {
            var searchCompleted = new SearchCompleted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Documents,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);

            await AldevikBus.Reply(Bus, searchCompleted);
        }
        #endregion
    }
}
