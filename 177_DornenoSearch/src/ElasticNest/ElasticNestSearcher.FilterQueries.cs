/*
 * Builds the Elasticsearch queries for book and document searches with NEST. The inputs are the
 * shared request m_bsRequest, the user's authorization keys, and the current user and config from
 * SearchEngine. ExecuteXDocQuery shows the path: the sort order, request filters, mandatory item
 * filters and search-phrase queries are merged into one descriptor. GetBookSearchRequest wraps
 * that descriptor in a request, which is sent through SearchEngine.ElasticClientObject.
 * ParseFieldAndGetQuery turns each field's queue of filter operations into query containers and
 * collects negated operands in a must-not list the caller owns. It dequeues those queues, so a
 * request's filters are used up by the first method that parses them.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Diagnostics;
using Dorneno.Search.Entities;
using Nest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web;
using FieldType = Dorneno.DornenoApp.App.FieldType;

namespace Dorneno.Search.ElasticNest
{
    internal partial class ElasticNestSearcher : IDisposable
    {
        //methods

        #region private method

        private ISearchRequest GetBookSearchRequest(int iSize, QueryContainerDescriptor<QueryContainer> query, List<ISort> oSortOrder, PointInTime pointInTime = null, double? searchAfter = null, int? iFrom = null)
        {
            // TrackTotalHits makes Elasticsearch count every matching hit for the total instead of
            // stopping at its default cap, at the cost of a full count on each search.
            ISearchRequest oRequest = new SearchRequest(SearchEngine.IndexName)
            {
                Size = iSize,
                Query = query,
                Sort = oSortOrder,
                TrackTotalHits = true
            };

            // Aggregations on the two given fields are requested only when the caller asked for
            // them and the search runs over pending item container keys; if either flag is off,
            // the request has none.
            if (m_bsRequest.ReturnAggregations && m_bsRequest.SearchInPendingItemContainerKeys)
            {
                oRequest.Aggregations = GetItemTypeAggregations("mainitembooktype", "mainitembookkey");
            }

            // search_after takes a list of sort values, so the single value is wrapped in a
            // one-element list and compared against the first key of oSortOrder.
            if (searchAfter != null)
            {
                IList<object> oSearchAfter = new List<object>() { searchAfter };
                ((SearchRequest)oRequest).SearchAfter = oSearchAfter;
            }

            // The casts to SearchRequest succeed because oRequest was built as a SearchRequest
            // above.
            if (pointInTime != null)
            {
                ((SearchRequest)oRequest).PointInTime = pointInTime;
            }

            // A null iFrom leaves the offset unset, so Elasticsearch starts at the first hit;
            // ExecuteXDocQuery passes 0 explicitly.
            if (iFrom != null)
            {
                ((SearchRequest)oRequest).From = iFrom;
            }

            return oRequest;
        }

        /// <summary>
        /// Logs the full call details as an error only when the response is invalid and also
        /// carries a server error; an invalid response without a ServerError, such as a failure
        /// before the server answered, is not logged here.
        /// </summary>
        private void LogElasticResponseError(ISearchResponse<Object> oElasticResponse)
        {
            if (!oElasticResponse.IsValid && oElasticResponse.ServerError != null)
            {
                SearchEngine.DornenoLog.Error(oElasticResponse.ApiCall.DebugInformation.ToString());
            }
        }

        /// <summary>
        /// Collects the filters every item must pass whatever the search text is, in this order:
        /// archived state, not deleted, personal document access, applies-to keys, then the
        /// created-item rule. A helper that returns null adds nothing. Only the deleted check is
        /// unconditional, so the list holds between one and five queries.
        /// </summary>
        private List<QueryContainer> GetMandatoryItemFilters()
        {
            List<QueryContainer> oElasticItemFilterQueries = new List<QueryContainer>();

            QueryContainer qArchivedFilter = GetArchivedFilter();

            if (qArchivedFilter != null)
            {
                oElasticItemFilterQueries.Add(qArchivedFilter);
            }

            //add filter to lookup for deleted column null

            ExistsQuery oDeletedFlagNotExistsQuery = new ExistsQuery { Field = "item_deleted" };
            // Negating the exists query wraps it in a bool must_not, so only items with no
            // item_deleted field at all pass; an item that has the field is excluded whatever its
            // value.
            QueryContainer oDeletedFlagNotExistsQueryContainer = !oDeletedFlagNotExistsQuery;
            oElasticItemFilterQueries.Add(oDeletedFlagNotExistsQueryContainer);

            // This returns null whenever m_bsRequest is set, so the personal document restriction
            // applies only to searches run without a request.
            QueryContainer personalDocumentQueryContainer = GetPersonalDocumentFilter();

            if (personalDocumentQueryContainer != null)
            {
                oElasticItemFilterQueries.Add(personalDocumentQueryContainer);
            }

            // The applies-to filter is skipped for pending item container searches, for admin
            // users and for user names that begin with the exact, case-sensitive prefix CONNECT-.
            if (m_bsRequest == null || !m_bsRequest.SearchInPendingItemContainerKeys)
            {
                if (!SearchEngine.DornenoApp.User.IsAdminUser(false)
                    && !SearchEngine.DornenoApp.User.UserName.StartsWith("CONNECT-"))//if you are admin user you can see documents with all possible value in item_applies_to or not added as well
                {
                    QueryContainer oQCItemAppliesToQueryContainer = GetItemAppliesToFilter();

                    if (oQCItemAppliesToQueryContainer != null)
                    {
                        oElasticItemFilterQueries.Add(oQCItemAppliesToQueryContainer);
                    }
                }
            }

            ////add created condition
            QueryContainer itemCreatedQueryContainer = GetItemCreatedFilter();

            if (itemCreatedQueryContainer != null)
            {
                oElasticItemFilterQueries.Add(itemCreatedQueryContainer);
            }

            return oElasticItemFilterQueries;
        }

        /// <summary>
        /// Builds a filter only when there is no m_bsRequest. An item passes if its
        /// personaldocumentauthorizationkey holds the __null__ marker or equals the user's item
        /// key, trimmed and lowercased. When a request is set the result is null, which means no
        /// restriction. Any failure, such as a null user or user key, yields MatchNoneQuery, so no
        /// item passes this filter.
        /// </summary>
        private QueryContainer GetPersonalDocumentFilter()
        {
            QueryContainer personalFilterQueryContainer = null;
            try
            {
                if (m_bsRequest == null)
                {
                    DornenoUser usr = SearchEngine.DornenoApp.User;

                    MatchQuery personalFilterMatchQueryForNull = new MatchQuery { Field = "personaldocumentauthorizationkey", Query = "__null__" };
                    QueryContainer personalFilterQueryContainerForNull = personalFilterMatchQueryForNull;

                    MatchQuery personalFilterMatchQueryForUserOwner = new MatchQuery { Field = "personaldocumentauthorizationkey", Query = usr.UserItemKey.Trim().ToLower() };
                    QueryContainer personalFilterQueryContainerForUserOwner = personalFilterMatchQueryForUserOwner;

                    // Joining the two containers with || produces a bool should, so matching
                    // either value is enough.
                    personalFilterQueryContainer = personalFilterQueryContainerForNull || personalFilterQueryContainerForUserOwner;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating query for personal document in GetPersonalDocumentFilter for elastic search engine." + ex);
                personalFilterQueryContainer = new MatchNoneQuery();
            }

            return personalFilterQueryContainer;
        }

        /// <summary>
        /// An item passes when item_applies_to holds the __null__ marker or any value in
        /// m_saKeysForAuthorization. On failure the filter becomes MatchNoneQuery, which hides
        /// every item instead of dropping the restriction.
        /// </summary>
        private QueryContainer GetItemAppliesToFilter()
        {
            QueryContainer oQCItemAppliesToQueryContainer = null;

            try
            {
                //tags for null check of items

                MatchQuery oMQAppliestTOCheckForNull = new MatchQuery();
                oMQAppliestTOCheckForNull.Field = "item_applies_to";
                oMQAppliestTOCheckForNull.Query = "__null__";
                QueryContainer oQCItemAppliesToQueryContainerNull = oMQAppliestTOCheckForNull;

                TermsQuery oTermsQuery = new TermsQuery();
                oTermsQuery.Field = "item_applies_to";

                oTermsQuery.Terms = m_saKeysForAuthorization;

                QueryContainer oQCItemAppliesToQueryContainerTerms = oTermsQuery;

                oQCItemAppliesToQueryContainer = oQCItemAppliesToQueryContainerNull || oQCItemAppliesToQueryContainerTerms;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating query for item_applies_to field in GetItemAppliesToFilter for elastic search engine." + ex);
                oQCItemAppliesToQueryContainer = new MatchNoneQuery();
            }

            return oQCItemAppliesToQueryContainer;
        }

        /// <summary>
        /// When NewWhenCreatedAfter returns DateTime.MinValue, this returns null and no
        /// created-item filter is added. Otherwise an item passes if any one of four conditions
        /// holds. They are the GetExistsQuery result on item_created, the GetMissingQuery result on
        /// item_created_by, item_created_by matching the lowercased current user name, and the
        /// item_timestamp condition built from the start time. Unlike the other filters, a failure
        /// here returns null, so the rule is dropped rather than matching nothing.
        /// </summary>
        private QueryContainer GetItemCreatedFilter()
        {
            QueryContainer oQCItemCreatedQueryContainer = null;

            try
            {
                DateTime oStartTimeToConsider = SearchEngine.DornenoApp.Item.NewWhenCreatedAfter(true);
                if (oStartTimeToConsider != DateTime.MinValue)
                {
                    //tags for null check of items

                    QueryContainer oMQItemCreatedNotExists = GetExistsQuery("item_created");
                    QueryContainer oTermsMustNotExists = GetMissingQuery("item_created_by");
                    MatchQuery oMQItemNewCreatedByMe = new MatchQuery
                    {
                        Field = "item_created_by",
                        Query = SearchEngine.DornenoApp.User.UserName.ToLower()
                    };

                    FilterOpEntity oStartTimeFilterInfo = new FilterOpEntity
                    {
                        FilterOperator = "<",
                        FilterValue = DornenoGlobal.ConvertNullAndTrim(oStartTimeToConsider)
                    };
                    // The start time is sent with the < operator through the same date-field
                    // builder that user filters use, so the timestamp comparison follows that
                    // builder's handling.
                    QueryContainer oQCSearchAfter = GetQueryForDateField("item_timestamp", oStartTimeFilterInfo);

                    // The four alternatives are joined with ||, so matching any single one of them
                    // lets an item through.
                    oQCItemCreatedQueryContainer = oMQItemCreatedNotExists || oTermsMustNotExists || (QueryContainer)oMQItemNewCreatedByMe || oQCSearchAfter;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating query for item created filter in GetItemCreatedFilter for elastic search engine." + ex);
            }

            return oQCItemCreatedQueryContainer;
        }

        /// <summary>
        /// Returns an empty string for every phrase; the argument is never read.
        /// </summary>
        internal string SuggestSimilar(string searchPhrase)
        {
            return String.Empty;
        }

        /// <summary>
        /// Reads the user's MODE variable, which defaults to "1". A value of 1 limits results to
        /// items with archived false, and any other value, such as 0 or 2, limits them to archived
        /// true. A failure leaves the result null, so no archived filter is added.
        /// </summary>
        private QueryContainer GetArchivedFilter()
        {
            QueryContainer oElasticQueryArchivedFilter = null;

            try
            {
                DornenoUser usr = SearchEngine.DornenoApp.User;
                int iArchiveifFlag = DornenoGlobal.ConvertNullToInt32(usr.GetUserVar(usr.UserName, "MODE", "1"));

                if (iArchiveifFlag == 1)
                {
                    MatchQuery oMQArchiveFilter = new MatchQuery();
                    oMQArchiveFilter.Field = "archived";
                    oMQArchiveFilter.Query = "false";
                    oElasticQueryArchivedFilter = oMQArchiveFilter;
                }
                else
                {
                    MatchQuery oMQArchiveFilter = new MatchQuery();
                    oMQArchiveFilter.Field = "archived";
                    oMQArchiveFilter.Query = "true";
                    oElasticQueryArchivedFilter = oMQArchiveFilter;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating query for archived field in GetArchivedFilter for elastic search engine." + ex);
            }

            return oElasticQueryArchivedFilter;
        }

        /// <summary>
        /// Sizes the result window to reach the end of the requested page: with Skip 20 and Take 10
        /// the size is 30, and because ExecuteXDocQuery sends From 0, the 20 skipped hits come back
        /// too. With no request, a negative Skip, or a Take of zero or less, the size stays 10000.
        /// </summary>
        private int GetBookPageCount()
        {
            int iBookPageCount = 10000;

            try
            {
                if (m_bsRequest != null && m_bsRequest.Skip >= 0 && m_bsRequest.Take > 0)
                {
                    iBookPageCount = m_bsRequest.Skip + m_bsRequest.Take;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return iBookPageCount;
        }

        private QueryContainer GetAuthorizationFilter()
        {
            QueryContainerDescriptor<object> qcDescriptor = new QueryContainerDescriptor<object>();

            QueryContainer oQCFilters = null;

            // When the skip flag is set, no authorization filter is built and the caller receives
            // null.
            if (m_bSkipAuthorizationFilter)
            {
                return oQCFilters;
            }

            try
            {
                DornenoUser dornenoUser = SearchEngine.DornenoApp.User;

                Config appConfig = SearchEngine.DornenoApp.Config;

                int docRightForUserAlias = appConfig.GetDefaultRightForCurrentUser(true);
                int docRightForAdmin = appConfig.DefaultAdminRight;
                int noAccessRight = 240;

                // A missing user or missing keys return null, which adds no authorization
                // restriction; a failure further down instead returns MatchNoneQuery.
                if (dornenoUser == null || m_saKeysForAuthorization == null)
                {
                    return oQCFilters;
                }

                // Allowed items carry one of the user's keys in item_applies_to, and denied items
                // carry one in deny_search_authorization_flags.
                Func<QueryContainerDescriptor<object>, QueryContainer> authorizationCondition =
                    (q) => q.Terms(r => r
                        .Field("item_applies_to")
                        .Terms(m_saKeysForAuthorization));

                Func<QueryContainerDescriptor<object>, QueryContainer> denyAuthorizationCondition =
                    (q) => q.Terms(r => r
                        .Field("deny_search_authorization_flags")
                        .Terms(m_saKeysForAuthorization));

                // When NoAccessHasPriority is set, every result must carry one of the user's keys
                // in item_applies_to.
                if (appConfig.NoAccessHasPriority)
                {
                    // When the user's default right equals noAccessRight, the allow list alone
                    // decides and deny flags are not checked.
                    if (docRightForUserAlias == noAccessRight)
                    {
                        oQCFilters = qcDescriptor.Bool(r => r.Must(authorizationCondition));
                    }
                    else if (docRightForUserAlias != noAccessRight || (dornenoUser.IsAdminUser(false) && docRightForAdmin != noAccessRight))
                    {
                        // Reaching this branch means the default right differs from noAccessRight,
                        // so the test's first operand is true and this filter applies whenever the
                        // one above does not: items must be allowed and not denied.
                        oQCFilters = qcDescriptor.Bool(r => r.Must(authorizationCondition)
                            .MustNot(denyAuthorizationCondition));
                    }
                }
                else
                {
                    // Without priority and a default of noAccessRight, only items denied to the
                    // user's keys are excluded. Otherwise the result is the allowed items OR any
                    // item not denied to the user's keys.
                    if (docRightForUserAlias == noAccessRight)
                    {
                        oQCFilters = qcDescriptor.Bool(r => r.MustNot(denyAuthorizationCondition));
                    }
                    else if (docRightForUserAlias != noAccessRight || (dornenoUser.IsAdminUser(false) && docRightForAdmin != noAccessRight))
                    {
                        // The two bool queries are joined with ||, so an item passes if it is
                        // allowed by key or simply not denied; an item that is both allowed and
                        // denied still passes through the first alternative.
                        oQCFilters =
                            qcDescriptor.Bool(r => r.Must(authorizationCondition))
                            ||
                            qcDescriptor.Bool(r => r.MustNot(denyAuthorizationCondition));
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating authorization query in GetAuthorizationFilter for elastic search engine." + ex);
                // A failure replaces the filter with MatchNoneQuery, so the search returns no
                // items.
                oQCFilters = new MatchNoneQuery();
            }

            return oQCFilters;
        }

        /// <summary>
        /// Runs a document search. Request filters and mandatory item filters are merged into one
        /// list, combined with the search-phrase queries, and sent with From 0 and the size from
        /// GetBookPageCount. Any exception is traced and the method returns null, unless
        /// ThrowErrorOnTimeOut is set, in which case it is rethrown unchanged, so callers must
        /// handle a null response.
        /// </summary>
        private ISearchResponse<Object> ExecuteXDocQuery()
        {
            ISearchResponse<Object> oElasticResponse = null;
            try
            {
                List<ISort> oSortOrder = GetBookSortOrder();
                // GetFilterQueriesForXDocSearch dequeues the request's filter queues, so parsing
                // the same request a second time would add no field filters.
                List<QueryContainer> oMustFilterQueries = GetFilterQueriesForXDocSearch();
                List<QueryContainer> oMandatoryItemFilter = GetMandatoryItemFilters();
                List<QueryContainer> oNestedQueries = new List<QueryContainer>();

                if (oMustFilterQueries != null)
                {
                    oNestedQueries.AddRange(oMustFilterQueries);
                }

                if (oMandatoryItemFilter != null)
                {
                    oNestedQueries.AddRange(oMandatoryItemFilter);
                }

                List<QueryContainer> oQuery = GetQueryObjectForSearchPhrase(m_bsRequest.SearchPhrase);
                QueryContainerDescriptor<QueryContainer> oQueryDescriptor = GetBookQueryContainerDescriptor(oNestedQueries, oQuery);

                ISearchRequest oRequest = GetBookSearchRequest(GetBookPageCount(), oQueryDescriptor, oSortOrder, iFrom: 0);

                oElasticResponse = SearchEngine.ElasticClientObject.Search<object>(oRequest);

                LogElasticResponseError(oElasticResponse);

                // Every call's debug information is logged at debug level, including calls that
                // were just logged as errors.
                SearchEngine.DornenoLog.Debug(oElasticResponse.ApiCall.DebugInformation.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);

                if (SearchEngine.DornenoApp.Config.ThrowErrorOnTimeOut)
                {
                    throw;
                }
            }

            return oElasticResponse;
        }

        /// <summary>
        /// The must-not list filled by "and not" filters is added to the result as negated queries.
        /// </summary>
        private List<QueryContainer> GetFilterQueriesForBookSearch()
        {
            // Unlike GetMustFilterQueriesForBookSearch, BookKey is matched as one value without
            // splitting on |, and the must-not list is negated here instead of being handed back.
            List<QueryContainer> oQCMust = new List<QueryContainer>();

            List<QueryContainer> lstMustNotQueryContainer = null;
            try
            {
                MatchQuery addBookFilter = new MatchQuery();
                addBookFilter.Field = m_sBookQueryingFieldName;
                addBookFilter.Query = m_bsRequest.BookKey;

                QueryContainer qc = addBookFilter;
                oQCMust.Add(qc);

                if (m_bsRequest.FilterFields.Count > 0)
                {
                    foreach (KeyValuePair<string, Queue<FilterOpEntity>> field in m_bsRequest.FilterFields)
                    {
                        oQCMust.AddRange(ParseFieldAndGetQuery(field, ref lstMustNotQueryContainer));
                    }
                }

                if (lstMustNotQueryContainer != null)
                {
                    // Each collected must-not query is negated into its own bool must_not and
                    // appended, so an item matching any one of them is excluded.
                    oQCMust.AddRange(lstMustNotQueryContainer.Select(q => !q));
                }
            }
            catch (Exception ex)
            {
                // A failure keeps whatever queries were added before it; only a fixed message is
                // traced, not the exception itself.
                Trace.WriteLine("Error generating filter conditions in GetFilterQueriesForBookSearch");
            }

            return oQCMust;
        }

        /// <summary>
        /// Builds the request filters for a document search from the field filters and the negated
        /// must-not queries. When exclusive search properties are set, it adds terms filters on
        /// hierarchy path keys chosen by the search criteria. A failure returns the queries added
        /// so far.
        /// </summary>
        private List<QueryContainer> GetFilterQueriesForXDocSearch()
        {
            List<QueryContainer> oQCMust = new List<QueryContainer>();

            List<QueryContainer> lstMustNotQueryContainer = null;

            try
            {
                if (m_bsRequest.FilterFields.Count > 0)
                {
                    foreach (KeyValuePair<string, Queue<FilterOpEntity>> field in m_bsRequest.FilterFields)
                    {
                        oQCMust.AddRange(ParseFieldAndGetQuery(field, ref lstMustNotQueryContainer));
                    }
                }

                if (lstMustNotQueryContainer != null)
                {
                    oQCMust.AddRange(lstMustNotQueryContainer.Select(q => !q));
                }

                if (m_oExclusiveDocSearchProp != null)
                {
                    // SearchInFolderAndDoc appends both the document and the folder terms filters,
                    // each of the other two criteria appends one of them, and any other value adds
                    // nothing.
                    switch (m_oExclusiveDocSearchProp.SearchCritera)
                    {
                        case ElasticExclusiveDocumentSearchCritera.SearchInFolderAndDoc:
                            TermsQuery oTQBookFilter = new TermsQuery();
                            oTQBookFilter.Field = "hierarchypathkeys";
                            oTQBookFilter.Terms = m_oExclusiveDocSearchProp.ExclusiveDocumentsBookFilter;
                            oQCMust.Add(oTQBookFilter);

                            TermsQuery oTQFHPFilter = new TermsQuery();
                            oTQFHPFilter.Field = "folderhierarchypathkeys";
                            oTQFHPFilter.Terms = m_oExclusiveDocSearchProp.ExclusiveFolderHierarchyFilter;
                            oQCMust.Add(oTQFHPFilter);
                            break;

                        case ElasticExclusiveDocumentSearchCritera.SearchInFolder:
                            TermsQuery oTQFHPOnlyFilter = new TermsQuery();
                            oTQFHPOnlyFilter.Field = "folderhierarchypathkeys";
                            oTQFHPOnlyFilter.Terms = m_oExclusiveDocSearchProp.ExclusiveFolderHierarchyFilter;
                            oQCMust.Add(oTQFHPOnlyFilter);
                            break;

                        case ElasticExclusiveDocumentSearchCritera.SearchInDocument:
                            TermsQuery oTQBookOnlyFilter = new TermsQuery();
                            oTQBookOnlyFilter.Field = "hierarchypathkeys";
                            oTQBookOnlyFilter.Terms = m_oExclusiveDocSearchProp.ExclusiveDocumentsBookFilter;
                            oQCMust.Add(oTQBookOnlyFilter);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return oQCMust;
        }

        /// <summary>
        /// Builds the must filters for a book search and leaves must-not queries in the caller's
        /// list, for the caller to negate or place. BookKey is split on |, additional keys are
        /// appended, and more than one value becomes a terms query while a single value becomes a
        /// match query. For example, BookKey A|B with no extra keys gives terms [A, B]. A null
        /// BookKey or any other failure returns whatever was added before it.
        /// </summary>
        private List<QueryContainer> GetMustFilterQueriesForBookSearch(ref List<QueryContainer> lstMustNotQueryContainer)
        {
            List<QueryContainer> oQCMust = new List<QueryContainer>();

            try
            {
                List<String> oBookValueList = new List<string>();

                // A trailing separator such as A| splits into A and an empty string, so two values
                // are sent and a terms query is used.
                if (m_bsRequest.BookKey.IndexOf("|") >= 0)
                {
                    //multiple book keys

                    oBookValueList.AddRange(m_bsRequest.BookKey.Split('|'));
                }
                else
                {
                    //single book key
                    oBookValueList.Add(m_bsRequest.BookKey);
                }

                if (m_bsRequest.AddtionalBookKeys.Count > 0)
                {
                    oBookValueList.AddRange(m_bsRequest.AddtionalBookKeys);
                }

                if (oBookValueList.Count > 1)
                {
                    TermsQuery addBookFilter = new TermsQuery();
                    addBookFilter.Field = m_sBookQueryingFieldName;
                    addBookFilter.Terms = oBookValueList;
                    oQCMust.Add(addBookFilter);
                }
                else
                {
                    MatchQuery addBookFilter = new MatchQuery();
                    addBookFilter.Field = m_sBookQueryingFieldName;
                    addBookFilter.Query = oBookValueList[0];
                    oQCMust.Add(addBookFilter);
                }

                // Operator.And requires every term of the pending selection to match in text9, not
                // just one of them.
                if (m_bsRequest.SearchInPendingItemContainerKeys && !string.IsNullOrEmpty(m_bsRequest.PendingItemBookSelection))
                {
                    MatchQuery addPendingContainerFilter = new MatchQuery
                    {
                        Field = "text9",
                        Query = m_bsRequest.PendingItemBookSelection,
                        Operator = Operator.And
                    };

                    oQCMust.Add(addPendingContainerFilter);
                }

                QueryContainer oQCFaceting = GetFacetingQueryConditionForBook(m_bsRequest);

                if (oQCFaceting != null)
                {
                    oQCMust.Add(oQCFaceting);
                }

                // Negated operands go into the caller's lstMustNotQueryContainer through ref and
                // are not negated here.
                if (m_bsRequest.FilterFields.Count > 0)
                {
                    foreach (KeyValuePair<string, Queue<FilterOpEntity>> field in m_bsRequest.FilterFields)
                    {
                        oQCMust.AddRange(ParseFieldAndGetQuery(field, ref lstMustNotQueryContainer));
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return oQCMust;
        }

        /// <summary>
        /// Wraps all search-phrase queries in one bool should that needs at least one match, so the
        /// result holds a single query, or none when the phrase is null or empty.
        /// </summary>
        private List<QueryContainer> GetShouldFilterQueriesForLinkedSearch()
        {
            List<QueryContainer> oQCShouldList = new List<QueryContainer>();

            try
            {
                if (!string.IsNullOrEmpty(m_bsRequest.SearchPhrase))
                {
                    List<QueryContainer> qcList = new List<QueryContainer>();
                    List<QueryContainer> oQCSearchPhrase = GetQueryObjectForSearchPhrase(m_bsRequest.SearchPhrase);
                    qcList.AddRange(oQCSearchPhrase);

                    BoolQuery bqc = new BoolQuery
                    {
                        Should = qcList,
                        MinimumShouldMatch = 1
                    };

                    oQCShouldList.Add(bqc);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return oQCShouldList;
        }

        /// <summary>
        /// Given a list, returns a bool should that needs at least one of the queries to match;
        /// given null, or on failure, returns a new empty QueryContainer.
        /// </summary>
        private QueryContainer GetValidQueriesForParentSearch(List<QueryContainer> lstValidElasticQueries)
        {
            QueryContainer oBQValidEntries = new QueryContainer();
            try
            {
                if (lstValidElasticQueries != null)
                {
                    oBQValidEntries = new BoolQuery
                    {
                        Should = lstValidElasticQueries,
                        MinimumShouldMatch = 1
                    };
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return oBQValidEntries;
        }

        /// <summary>
        /// Evaluates one field's queue of operands and logical operators from left to right and
        /// returns the queries built. The field type from App.ItemFieldType picks the query
        /// builder, except item_timestamp, which is compared case-insensitively and always treated
        /// as a date. The queue is emptied as it is read, and an exception stops parsing and
        /// returns the queries built so far, losing the remaining entries.
        /// </summary>
        private List<QueryContainer> ParseFieldAndGetQuery(KeyValuePair<String, Queue<FilterOpEntity>> field, ref List<QueryContainer> lstMustNotQueryContainer)
        {
            String sField = field.Key;
            List<QueryContainer> lstQueryContainer = new List<QueryContainer>();
            Queue<FilterOpEntity> queue = field.Value;
            Stack<String> stack = new Stack<string>();

            var fieldType = Dorneno.DornenoApp.App.ItemFieldType(field.Key);//use app as it is the ado layer

            if (string.Compare("item_timestamp", sField, true) == 0)
            {
                fieldType = FieldType.DateTime;
            }
            try
            {
                // For the entries x, and, y: x is added, and is pushed, then y is added and the
                // pending operator combines the two, so the result holds y && x.
                while (queue.Count > 0)
                {
                    FilterOpEntity filterOpEntity = queue.Dequeue();
                    switch (filterOpEntity.FilterOperation)
                    {
                        case FilterOperations.Search:
                            {
                                // When "and not" is the only pending operator, this operand does
                                // not go into the result. It adds to the caller's must-not list
                                // a match on the first exact-match segment of the value, and
                                // parsing goes on with the rest of the queue. Any earlier operand
                                // is returned as a plain must query.
                                if ((stack.Count == 1) && (string.Compare(stack.Peek(), "and not", ignoreCase: true) == 0))
                                {
                                    lstMustNotQueryContainer = lstMustNotQueryContainer ?? new List<QueryContainer>();
                                    String[] arrOfSearch = DornenoGlobal.SplitSearchQueryOnExactMatches(filterOpEntity.FilterValue);

                                    MatchQuery oMatcher = new MatchQuery { Field = field.Key, Query = arrOfSearch.FirstOrDefault() };

                                    lstMustNotQueryContainer.Add(oMatcher);
                                    stack.Pop();
                                    continue;
                                }

                                // A Search entry on a field type other than these four adds no
                                // query.
                                switch (fieldType)
                                {
                                    case FieldType.Characters:
                                        lstQueryContainer.Add(GetQueryForTextField(sField, filterOpEntity));
                                        break;

                                    case FieldType.Numeric:
                                        lstQueryContainer.Add(GetQueryForNumField(sField, filterOpEntity));
                                        break;

                                    case FieldType.DateTime:
                                        lstQueryContainer.Add(GetQueryForDateField(sField, filterOpEntity));
                                        break;

                                    case FieldType.Boolean:
                                        lstQueryContainer.Add(GetQueryForBoolField(sField, filterOpEntity));
                                        break;
                                }
                                break;
                            }
                        case FilterOperations.LogicalOperator:
                            {
                                // The lowercased operator must be found after the first character
                                // of the fixed list, so and, or, and not and or not are pushed
                                // trimmed, while an empty operator is found at index 0 and throws.
                                // Pushing skips the combine step below, which runs only after the
                                // next operand.
                                if (" and not | or not | and | or ".IndexOf(filterOpEntity.FilterOperator.ToLower()) > 0)
                                {
                                    stack.Push(filterOpEntity.FilterOperator.ToLower().Trim());
                                    continue;
                                }

                                // This bare exception is caught at the end of the method, so an
                                // unknown operator ends parsing with the queries built so far.
                                throw new Exception();
                            }

                        case FilterOperations.ViewAs:
                            {
                                // ViewAs entries always add a wildcard query, even after a pending
                                // and not, so they reach the combine step below instead of the
                                // must-not list.
                                lstQueryContainer.Add(GetWildCardQuery(sField, filterOpEntity));
                                break;
                            }

                        default:
                            {
                                // As in the Search case, after a lone pending and not, the first
                                // exact-match segment of the value goes to the must-not list.
                                if ((stack.Count == 1) && (string.Compare(stack.Peek(), "and not", ignoreCase: true) == 0))
                                {
                                    lstMustNotQueryContainer = lstMustNotQueryContainer ?? new List<QueryContainer>();
                                    String[] arrOfSearch = DornenoGlobal.SplitSearchQueryOnExactMatches(filterOpEntity.FilterValue);

                                    MatchQuery oMatcher = new MatchQuery { Field = field.Key, Query = arrOfSearch.FirstOrDefault() };

                                    lstMustNotQueryContainer.Add(oMatcher);
                                    stack.Pop();
                                    continue;
                                }

                                switch (fieldType)
                                {
                                    case FieldType.Characters:
                                        lstQueryContainer.Add(GetQueryForTextField(sField, filterOpEntity));
                                        break;

                                    case FieldType.Numeric:
                                        lstQueryContainer.Add(GetQueryForNumField(sField, filterOpEntity));
                                        break;

                                    case FieldType.DateTime:
                                        // Unlike the Search case, dates here use the default date
                                        // query on the raw value, and unrecognised field types
                                        // fall back to a text query.
                                        lstQueryContainer.Add(GetDefaultQueryForDateType(sField, filterOpEntity.FilterValue));
                                        break;

                                    default:
                                        lstQueryContainer.Add(GetQueryForTextField(sField, filterOpEntity));
                                        break;
                                }
                                break;
                            }
                    }
                    // Exactly one pending operator and at least two queries are required,
                    // otherwise the thrown exception is caught below and parsing stops. An
                    // operator at the head of the queue, as in and, x, throws after x is added, so
                    // the result is just x.
                    if (stack.Count > 0)
                    {
                        if (stack.Count > 1 || lstQueryContainer.Count < 2)
                        {
                            throw new Exception("Incorrect placement of logical operators");
                        }

                        String sOperator = stack.Pop();

                        // p1 is the operand added last and p2 the one before it. So x or not y
                        // gives x || !y, and a ViewAs y after and not on x gives y && !x.
                        QueryContainer p1 = lstQueryContainer.Last();
                        lstQueryContainer.RemoveAt(lstQueryContainer.Count - 1);
                        QueryContainer p2 = lstQueryContainer.Last();
                        lstQueryContainer.RemoveAt(lstQueryContainer.Count - 1);

                        QueryContainer p = new QueryContainer();

                        switch (sOperator.ToLower())
                        {
                            case "and":
                                p = p1 && p2;
                                break;

                            case "or":
                                p = p1 || p2;
                                break;

                            case "and not":
                                p = p1 && !p2;
                                break;

                            case "or not":
                                p = p2 || !p1;
                                break;
                        }

                        // The combined query replaces its two operands, so the list again ends
                        // with one query standing for the chain so far.
                        lstQueryContainer.Add(p);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return lstQueryContainer;
        }
        #endregion private method
    }
}
