/*
 * Builds and runs Elasticsearch requests through NEST for two searches. The first is an AI search
 * that returns an AiSearchResult; the second is a book search whose raw response goes back to the
 * caller. AiSearch combines mandatory item filters, per-field phrase queries (from
 * AiSearchPhraseBoost and GetQueryObjectForAiSearchPhrase), UI filters and the authorization
 * filter into one function-score bool query. It retries without highlighting, or with an OR over
 * single words, when the first attempt fails or finds nothing. ExecuteBookQuery joins book
 * filters, mandatory filters and phrase queries through GetBookQueryContainerDescriptor, and pages
 * with search_after over a point in time when the requested window passes 10000 hits.
 * SetDelegateUserKeyForPendingTaskRequest reads m_bsRequest and sets m_bSkipAuthorizationFilter,
 * while TraceBookSearchRequest writes a request and the authorization keys to the debug log.
 */
using Dorneno.EvdaBex;
using Dorneno.Diagnostics;
using Dorneno.Search.Entities;
using Nest;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;

namespace Dorneno.Search.ElasticNest
{
    /// <summary>
    /// ElasticSearcher
    /// </summary>
    partial class ElasticNestSearcher : IDisposable
    {
        /// <summary>
        /// Returns AiSearchResult.EmptyResult when m_saKeysForAuthorization is null or empty, when
        /// the final response is invalid, or when any exception is thrown, since exceptions are
        /// only traced and not passed on. Otherwise the last response of up to three requests is
        /// handed to TranslateAiSearchResult together with the request. Those requests are the
        /// first query, the same query without highlighting, and the OR retry.
        /// </summary>
        internal AiSearchResult AiSearch(AiSearchRequest aiSearchRequest)
        {
            System.Collections.Generic.List<QueryContainer> lstMustQueryContainer;
            System.Collections.Generic.List<QueryContainer> lstShouldQueryContainer;
            AiRecentItemsScoring recentItemsScoring;

            // Stays EmptyResult unless a valid response is translated below.
            AiSearchResult aiSearchResult = AiSearchResult.EmptyResult;
            ISearchResponse<object> oElasticResponse = null;
            // Both instance fields are set before any query is built and stay set after the call
            // returns, whatever path it takes.
            m_bFullTextSearchRequest = true;
            m_eAllOperator = Operator.And;
            try
            {
                if (m_saKeysForAuthorization is not null && m_saKeysForAuthorization.Length != 0)
                {
                    // MaxResults is written back into the request object, so later readers of the
                    // request see 20 instead of 0 or a negative value. The size is then capped at
                    // 10000, so 20 stays 20 and 15000 becomes 10000.
                    if (aiSearchRequest.MaxResults <= 0) aiSearchRequest.MaxResults = 20;
                    int maxMatchingItems = Math.Min(aiSearchRequest.MaxResults, 10000);
                    if (maxMatchingItems <= 0) maxMatchingItems = 10000;  //fallback to default value
                    // Example: MaxResults 0 becomes 20 and then 200 requested, 999 becomes 9990,
                    // and 1000 or more is sent unchanged (at most 10000).
                    if (SearchEngine.DornenoApp.Config.SearchCheckBlobRights && maxMatchingItems < 1000) { maxMatchingItems = 10 * maxMatchingItems; } // requesting more results to get enougth back after filtering
                    // Mandatory item filters go into must, so every hit has to satisfy them; a
                    // null list adds nothing.
                    System.Collections.Generic.List<QueryContainer> lstMandatoryItemFilterQueries = GetMandatoryItemFilters();
                    lstMustQueryContainer = new System.Collections.Generic.List<QueryContainer>();   // in must clause
                    lstShouldQueryContainer = new System.Collections.Generic.List<QueryContainer>();  // atleast one should clause must match
                    if (lstMandatoryItemFilterQueries is not null)
                    {
                        lstMustQueryContainer.AddRange(lstMandatoryItemFilterQueries);
                    }

                    // 1. SHOULD: phrase match against searchable fields (subject1 or boosted fields).
                    System.Collections.Generic.List<QueryContainer> lstPhraseQueries = GetQueryObjectForAiSearchPhrase(aiSearchRequest, out HashSet<string> boostedFields);
                    // The phrase step never returns an empty list, because a blank phrase yields
                    // one match_all. As a result the should list always has at least one clause
                    // and the minimum_should_match of 1 set below always applies.
                    lstShouldQueryContainer.AddRange(lstPhraseQueries);
                    // The same boosted field set chosen for the phrase queries is passed on for
                    // highlighting; for a blank phrase that set is empty.
                    IHighlight oHighlightFields = GetValidHighlightFields(true, true, boostedFields);

                    // 2. MUST: optional item type filter.
                    if (aiSearchRequest.ItemTypeList?.Any() == true)
                    {
                        // A hit must have at least one of the listed values in itemtype_key; with
                        // no listed types no item type clause is added.
                        lstMustQueryContainer.Add(new TermsQuery()
                        {
                            Field = "itemtype_key",
                            Terms = aiSearchRequest.ItemTypeList
                        });
                    }

                    // 3. MUST: optional UI date filter (item_timestamp range).
                    if (aiSearchRequest.DateFilter is not null)
                    {
                        // From is always set as an inclusive lower bound. To only adds an
                        // inclusive upper bound when it has a value, so a filter without To
                        // matches everything from From onwards.
                        DateRangeQuery dateRangeQuery = new DateRangeQuery()
                        {
                            Field = "item_timestamp",
                            GreaterThanOrEqualTo = aiSearchRequest.DateFilter.From
                        };
                        if (aiSearchRequest.DateFilter.To.HasValue)
                        {
                            dateRangeQuery.LessThanOrEqualTo = aiSearchRequest.DateFilter.To.Value;
                        }
                        lstMustQueryContainer.Add(dateRangeQuery);
                    }

                    // 4. MUST (per-attribute OR): optional attribute filters from UI (AND across tags).
                    if (aiSearchRequest.FilterFields?.Any() == true)
                    {
                        foreach (var kvp in aiSearchRequest.FilterFields)
                        {
                            // All spaces are removed from the key before it is split on m_acPipe
                            // into field names, and empty pieces are dropped.
                            string[] fieldMatches = kvp.Key.Replace(" ", string.Empty).Split(m_acPipe, StringSplitOptions.RemoveEmptyEntries);
                            foreach (var filterOpEntity in kvp.Value)
                            {
                                string filterValue = filterOpEntity.FilterValue;
                                // The filter value is split on m_acPlus into words, each trimmed
                                // with blanks dropped; a null or all-blank value adds no clause
                                // for that entry.
                                string[] words = filterValue?.Split(m_acPlus, StringSplitOptions.RemoveEmptyEntries)
                                    .Select(w => w.Trim())
                                    .Where(w => w.Length > 0)
                                    .ToArray();
                                if (words != null && words.Length != 0)
                                {
                                    // Builds one must clause per filter entry: a bool should over
                                    // the named fields, at least one of which must contain every
                                    // word. Example: fields A and B with words x and y require (A
                                    // has x and y) or (B has x and y). A second entry or key adds
                                    // its own clause, so separate entries are ANDed.
                                    var fieldBoolQueries = fieldMatches.Select((field) =>
                                    {
                                        var fieldWordQueries = words.Select((word) => (QueryContainer)new MatchQuery { Field = field, Query = word }).ToList();
                                        return new BoolQuery { Must = fieldWordQueries };
                                    });
                                    lstMustQueryContainer.Add(new BoolQuery
                                    {
                                        Should = fieldBoolQueries.Select(q => (QueryContainer)q).ToList(),
                                        MinimumShouldMatch = 1,
                                    });

                                    // Each field also gets a should clause with the same word
                                    // matches and boost 3. Because the must clause above
                                    // guarantees that one of these matches, minimum_should_match 1
                                    // is then always met, and a hit no longer needs a phrase query
                                    // to match.
                                    foreach (var field in fieldMatches)
                                    {
                                        lstShouldQueryContainer.Add(new BoolQuery
                                        {
                                            Must = words.Select(w => (QueryContainer)new MatchQuery { Field = field, Query = w }).ToList(),
                                            Boost = 3  // fixed boost for attribute filter terms
                                        });
                                    }
                                }
                            }
                        }
                    }


                    recentItemsScoring = aiSearchRequest.RecentItemsScoring ?? new AiRecentItemsScoring();
                    QueryContainerDescriptor<QueryContainer> qcDescriptor = new QueryContainerDescriptor<QueryContainer>();
                    // With boost_mode replace, the bool query decides which documents match, and
                    // each hit's final score is replaced by the sum of the functions. Here that
                    // sum is one random_score with weight 1.
                    qcDescriptor.FunctionScore(fs => fs
                        .BoostMode(FunctionBoostMode.Replace).ScoreMode(FunctionScoreMode.Sum)
                        .Query(q =>
                        {
                            // minimum_should_match is 1 whenever should holds a clause, which
                            // after the phrase step is always the case. The authorization filter
                            // runs in filter context and adds no score.
                            return q.Bool(bl => bl.Must(lstMustQueryContainer.ToArray()).Should(lstShouldQueryContainer.ToArray()).MinimumShouldMatch(lstShouldQueryContainer.Count > 0 ? 1 : 0).Filter(GetAuthorizationFilter()));
                        })
                        .Functions(f =>
                        {
                            // A fixed seed makes the random score repeatable, so the same request
                            // against an unchanged index returns hits in the same order.
                            f.RandomScore(p => p.Seed(long.MaxValue).Weight(1.0));
                            return f;
                        })
                    );

                    // Always the first page; Size is the value derived above, at most 10000, or
                    // 200 for a default request with blob rights checked.
                    SearchRequest oElasticRequest = new SearchRequest(SearchEngine.IndexName)
                    {
                        From = 0,
                        Size = maxMatchingItems,
                        Query = qcDescriptor,
                        Highlight = oHighlightFields
                    };
                    // The span is ended only after every retry, so it covers all requests this
                    // method sends for one call.
                    Elastic.Apm.Api.ISpan oApmSpan = this.SearchEngine.CreateApmSpan("AiSearch");
                    oElasticResponse = SearchEngine.ElasticClientObject.Search<object>(oElasticRequest);
                    // Only an invalid response whose exception message names the highlight
                    // max_analyzed_offset limit is retried, and only once; any other failure falls
                    // through to the error log below.
                    if (!oElasticResponse.IsValid && oElasticResponse.OriginalException.Message.IndexOf("[index.highlight.max_analyzed_offset] limit") > -1)
                    {
                        Trace.Write("highlight.max_analyzed_offset limit is exceeded, trying again with highlight fields = null.");
                        // this can happen when the search phrases was really large
                        oElasticRequest.Highlight = null;
                        // Highlight stays null on this request object, so the OR retry below,
                        // which reuses it, also runs without highlighting.
                        oElasticResponse = SearchEngine.ElasticClientObject.Search<object>(oElasticRequest);
                    }

                    if (oElasticResponse.IsValid)
                    {
                        // The OR retry runs only when the response is valid with no hits and the
                        // phrase holds at least two words. A one-word phrase with no hits goes to
                        // the translation step as a valid zero-hit response.
                        if (oElasticResponse.Hits == null || oElasticResponse.Hits.Count == 0)
                        {
                            // No results for the full search phrase.
                            // If the phrase has multiple words (in which the normal search, phrased with AND operator, gives no results), retry with OR operator.
                            if (!string.IsNullOrWhiteSpace(aiSearchRequest.SearchPhrase))
                            {
                                // Example: "annual report 2020" yields three words, each turned
                                // into its own set of queries.
                                string[] words = aiSearchRequest.SearchPhrase.Split(m_acWhiteSpace, StringSplitOptions.RemoveEmptyEntries);
                                if (words is not null && words.Length >= 2)
                                {
                                    Trace.WriteLine("AiSearch: No hits with initial query (" + aiSearchRequest.SearchPhrase + "); retrying with OR over per-word queries.");
                                    var lstOrShouldQueryContainer = new List<QueryContainer>();
                                    foreach (string word in words)
                                    {
                                        // Per-word queries come from GetQueryObjectForSearchPhrase
                                        // with no field list, not from the AI boosted fields; a
                                        // word that yields no queries is skipped.
                                        var wordSubQueries = this.GetQueryObjectForSearchPhrase(word, null);
                                        if (wordSubQueries is not null && wordSubQueries.Count > 0)
                                            lstOrShouldQueryContainer.AddRange(wordSubQueries);
                                    }
                                    if (lstOrShouldQueryContainer.Count > 0)
                                    {
                                        var qcDescriptorOr = new QueryContainerDescriptor<QueryContainer>();
                                        qcDescriptorOr.FunctionScore(fs => fs
                                            .BoostMode(FunctionBoostMode.Replace).ScoreMode(FunctionScoreMode.Sum)
                                            .Query(q =>
                                            {
                                                // The retry keeps every must clause (mandatory, item
                                                // type, date and attribute filters) but replaces the
                                                // whole should list. The phrase queries and the
                                                // boost 3 attribute clauses are therefore absent,
                                                // and a hit needs at least one per-word query.
                                                return q.Bool(bl => bl.Must(lstMustQueryContainer.ToArray()).Should(lstOrShouldQueryContainer.ToArray()).MinimumShouldMatch(1).Filter(GetAuthorizationFilter()));
                                            })
                                            .Functions(f =>
                                            {
                                                f.RandomScore(p => p.Seed(long.MaxValue).Weight(1.0));
                                                return f;
                                            })
                                        );
                                        // The same SearchRequest is reused, keeping From, Size and
                                        // the current Highlight, and its response replaces the
                                        // earlier one even when it is invalid.
                                        oElasticRequest.Query = qcDescriptorOr;
                                        oElasticResponse = SearchEngine.ElasticClientObject.Search<object>(oElasticRequest);
                                    }
                                }
                            }
                        }
                    }
                    SearchEngine.EndSpan(oApmSpan, oElasticResponse.ApiCall);
                    // Only a valid response is translated; an invalid one is logged with its
                    // exception message and EmptyResult is returned.
                    if (oElasticResponse.IsValid)
                    {
                        aiSearchResult = TranslateAiSearchResult(oElasticResponse, aiSearchRequest);
                    }
                    else
                    {
                        SearchEngine.DornenoLog.Error("Error in AiSearch: " + oElasticResponse.OriginalException.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from building the queries, is only traced; the
                // caller gets EmptyResult.
                Trace.WriteLine(ex);
            }
            return aiSearchResult;
        }

        /// <summary>
        /// Creates Elasticsearch queries based on the request.SearchPhrase string, over all searchable fields: subject1 or boosted fields
        /// </summary>
        /// <param name="aiSearchRequest">The AI search request</param>
        /// <returns>Returns the  phrase matching queries.</returns>
        private List<QueryContainer> GetQueryObjectForAiSearchPhrase(AiSearchRequest aiSearchRequest, out HashSet<string> boostedFields)
        {
            var mustOrPhraseMatches = new List<QueryContainer>();
            // A null request or blank phrase returns a single match_all and an empty
            // case-insensitive field set, so the caller's should list still has one clause that
            // every item matches.
            if (string.IsNullOrWhiteSpace(aiSearchRequest?.SearchPhrase))
            {
                boostedFields = new(StringComparer.OrdinalIgnoreCase);
                mustOrPhraseMatches.Add(new MatchAllQuery());
                return mustOrPhraseMatches;
            }
            string searchPhrase = aiSearchRequest.SearchPhrase;
            // Boosted fields come from item types and filter keys; subject1 serves as the fallback
            // when the set comes back empty.
            boostedFields = AiSearchPhraseBoost(aiSearchRequest);
            if (boostedFields.Count == 0)
            {
                boostedFields.Add("subject1");
            }
            // One dis_max per field, all placed in the caller's should list, so matching on any
            // one field is enough; fields subject1 and memo give two dis_max clauses.
            foreach (var boostedField in boostedFields)
            {
                var lstQueryContainer = new List<QueryContainer>();
                // Exact phrase scores highest (3), all words in any order next (2.5), and phrase
                // prefix allowing a one-term gap last (2). For "annual rep" against "annual
                // report", only the prefix query matches, because "rep" is not a whole term.
                lstQueryContainer.Add(new MatchPhraseQuery
                {
                    Field = boostedField,
                    Query = searchPhrase,
                    Boost = 3
                });
                lstQueryContainer.Add(new MatchQuery
                {
                    Field = boostedField,
                    Query = searchPhrase,
                    Operator = Operator.And,
                    Boost = 2.5
                });
                lstQueryContainer.Add(new MatchPhrasePrefixQuery
                {
                    Field = boostedField,
                    Query = searchPhrase,
                    Slop = 1, // allow 1 term gap between words
                    Boost = 2
                });
                // TieBreaker 0 keeps only the best of the three scores per field, so a text
                // matching all three is not counted three times.
                mustOrPhraseMatches.Add(new DisMaxQuery
                {
                    TieBreaker = 0,
                    Queries = lstQueryContainer,
                });
            }

            return mustOrPhraseMatches;
        }

        /// <summary>
        /// Builds the case-insensitive set of fields the phrase is searched in; a null request
        /// returns an empty set. Example: ItemTypeList ["Document", "WorkflowLinkInstance"] with no
        /// filters gives subject1, memo and text9, with mark added for the document and removed
        /// again.
        /// </summary>
        private static HashSet<string> AiSearchPhraseBoost(AiSearchRequest aiSearchRequest)
        {
            var aiSearchPhraseBoost = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (aiSearchRequest is null) return aiSearchPhraseBoost;
            // Baseline fields for AI search: do NOT require a filter, because AI multi-search with SearchPhraseParams
            // typically has no FilterFields unless the app builds filters from the agent response.
            aiSearchPhraseBoost.Add("subject1");

            // Type names are compared ignoring case; a null list counts as no types, leaving
            // subject1 plus any filter keys.
            var itemTypes = aiSearchRequest.ItemTypeList ?? new List<string>();
            bool hasFolder = itemTypes.Any(t => t.Equals("folder", StringComparison.OrdinalIgnoreCase));
            bool hasDocument = itemTypes.Any(t => t.Equals("document", StringComparison.OrdinalIgnoreCase));
            bool hasAddress = itemTypes.Any(t => t.Equals("address", StringComparison.OrdinalIgnoreCase));
            bool hasWorkflowLinkInstance = itemTypes.Any(t => t.Equals("workflowlinkinstance", StringComparison.OrdinalIgnoreCase));

            if (hasFolder || hasDocument)
            {
                aiSearchPhraseBoost.Add("mark");
                aiSearchPhraseBoost.Add("memo");
            }
            if (hasAddress)
            {
                // Address items add ten contact fields; text3 is added here even though a text3
                // filter key is skipped below.
                aiSearchPhraseBoost.Add("company");
                aiSearchPhraseBoost.Add("surname");
                aiSearchPhraseBoost.Add("firstname");
                aiSearchPhraseBoost.Add("mailaddress");
                aiSearchPhraseBoost.Add("zipcode");
                aiSearchPhraseBoost.Add("city");
                aiSearchPhraseBoost.Add("country");
                aiSearchPhraseBoost.Add("text3");
                aiSearchPhraseBoost.Add("text4");
                aiSearchPhraseBoost.Add("text5");
            }

            // If the UI already applies attribute filters (e.g. subject1 is filtered), include those fields in the boost set.
            if (aiSearchRequest.FilterFields is not null)
            {
                // Filter keys are added only as single field names. Empty keys, keys containing
                // '|' (several fields), text3 and text6 are skipped. Keys are only trimmed at the
                // ends here, while AiSearch removes all spaces from them.
                foreach (var kvp in aiSearchRequest.FilterFields)
                {
                    var field = kvp.Key?.Trim();
                    if (string.IsNullOrEmpty(field)) continue;
                    if (field.IndexOf('|') >= 0) continue;
                    if (field.Equals("text3", StringComparison.OrdinalIgnoreCase)) continue;
                    if (field.Equals("text6", StringComparison.OrdinalIgnoreCase)) continue;
                    aiSearchPhraseBoost.Add(field);
                }
            }

            // This step runs after the filter keys, so mark is removed even when a folder or
            // document type or a filter key added it.
            if (hasWorkflowLinkInstance)
            {
                aiSearchPhraseBoost.Remove("mark");
                aiSearchPhraseBoost.Add("text9");
            }
            return aiSearchPhraseBoost;
        }

        /// <summary>
        /// Decides whether the authorization filter may be skipped for a pending-item search and
        /// stores the answer in m_bSkipAuthorizationFilter. The flag is reset to false first, so it
        /// is true only when one of the two checks below passes in this call; an exception is
        /// traced and leaves it false.
        /// </summary>
        private void SetDelegateUserKeyForPendingTaskRequest()
        {
            try
            {
                m_bSkipAuthorizationFilter = false;
                string personNr;
                string sBkey = m_bsRequest.BookKey;
                string[] saSplittedBkeys = null;
                if (m_bsRequest is not null && m_bsRequest.SearchInPendingItemContainerKeys)
                {
                    // Only the part before the first '|' is used, both for the project key and for
                    // the role lookup below.
                    if (sBkey.Contains('|'))
                    {
                        sBkey = sBkey.Split(new char[] { '|' })[0];
                    }
                    if (sBkey.Contains('_'))
                    {
                        // Example from the key shape shown: 4aac3cae_AOC_PA_FO splits into four
                        // parts, and the third, PA, becomes the pending root project key; keys
                        // with fewer than three parts leave the flag false.
                        saSplittedBkeys = sBkey.Split(new char[] { '_' });  //4aac3cae_AOC_PA_FO
                    }
                    if (saSplittedBkeys is not null && saSplittedBkeys.Length >= 3)
                    {
                        string pendingRootProjectKey = saSplittedBkeys[2].ToUpper();
                        // The user's own number is whatever follows the first eight characters
                        // (the length of "AB_ROOT_") of PendingItemRootBookKey; a shorter value
                        // throws and is traced.
                        personNr = SearchEngine.DornenoApp.User.PendingItemRootBookKey.Substring("AB_ROOT_".Length);
                        // is it delegate for the project personNr
                        if (string.Compare(personNr, pendingRootProjectKey, true) != 0
                           && SearchEngine.DornenoApp.User.IsDelegateFor(pendingRootProjectKey) == true)
                        {
                            // The compare ignores case: authorization is skipped when the project
                            // belongs to another person and the user is a delegate for that
                            // project key.
                            m_bSkipAuthorizationFilter = true;
                        }
                        else
                        {
                            // Otherwise, including the user's own project, the role for the
                            // trimmed book key is looked up. Authorization is skipped only if the
                            // user's UserItemKey is among the role's '|'-separated user keys, both
                            // compared upper-cased.
                            string abkrKey = SearchEngine.DornenoApp.UserRole.GetActionBookUserRoleItemKey(sBkey);
                            if (!String.IsNullOrEmpty(abkrKey))
                            {
                                string nextUserKeys = SearchEngine.DornenoApp.UserRole.GetUserKeysFromUserRole(abkrKey).ToUpper();
                                HashSet<string> str = new HashSet<string>(nextUserKeys.Split(new char[] { '|' }));
                                if (str is not null && str.Count > 0 && str.Contains(SearchEngine.DornenoApp.User.UserItemKey.ToUpper()))
                                {
                                    m_bSkipAuthorizationFilter = true;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }
        }

        /// <summary>
        /// Writes one debug log entry with the request's non-empty text values, counts, paging,
        /// filter fields and the authorization keys; any exception while reading them is traced and
        /// nothing is logged.
        /// </summary>
        private void TraceBookSearchRequest(BookSearchRequest bookSearchRequest)
        {
            try
            {
                StringBuilder sbReq = new StringBuilder("BookSearchRequest: ");
                AppendValueIfNotEmpty(sbReq, "SearchPhrase", bookSearchRequest.SearchPhrase);
                AppendValueIfNotEmpty(sbReq, "BookKey", bookSearchRequest.BookKey);
                AppendValueIfNotEmpty(sbReq, "FolderHierarchyPathKey", bookSearchRequest.FolderHierarchyPathKey);
                AppendValueIfNotEmpty(sbReq, "SearchInHierarchyPath", bookSearchRequest.SearchInHierarchyPath.ToString());
                AppendValueIfNotEmpty(sbReq, "OrderBy", bookSearchRequest.OrderBy);
                sbReq.AppendLine();
                sbReq.AppendLine(string.Format("  ExclDocBookKeys.Count={0}; PendingItemBookSelection={1}; SearchInPendingItemContainerKeys={2};", bookSearchRequest.ExclusiveDocumentBookKeys.Count, bookSearchRequest.PendingItemBookSelection, bookSearchRequest.SearchInPendingItemContainerKeys));
                sbReq.AppendLine(string.Format("  skip={0}; take={1} ", bookSearchRequest.Skip, bookSearchRequest.Take));

                if (bookSearchRequest.FilterFields.Count > 0)
                {
                    sbReq.AppendLine("FilterFields: ");
                    // For each filter key, every operator and value are appended back to back
                    // after a single space.
                    foreach (KeyValuePair<string, Queue<FilterOpEntity>> kvp in bookSearchRequest.FilterFields)
                    {
                        sbReq.Append("    " + kvp.Key);
                        foreach (FilterOpEntity filter in kvp.Value)
                        {
                            sbReq.Append(" ");
                            sbReq.Append(filter.FilterOperator);
                            sbReq.Append(filter.FilterValue);
                        }
                        sbReq.AppendLine();
                    }
                }

                // The authorization key list is logged joined by commas, or marked as absent when
                // null or empty.
                if (m_saKeysForAuthorization is null || m_saKeysForAuthorization.Length == 0)
                {
                    sbReq.AppendLine("UserItemKey=" + SearchEngine.DornenoApp.User.UserItemKey + "; No keys for authorization");
                }
                else
                {
                    sbReq.AppendLine("UserItemKey=" + SearchEngine.DornenoApp.User.UserItemKey + "; KeysForAuthorization=" + string.Join(",", m_saKeysForAuthorization));
                }
                SearchEngine.DornenoLog.Debug(sbReq.ToString());
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Appends " Name=Value;" only for a value that is neither null nor empty, so SearchPhrase
        /// "tax" adds " SearchPhrase=tax;".
        /// </summary>
        private void AppendValueIfNotEmpty(StringBuilder sbReq, string sName, string sValue)
        {
            if (!string.IsNullOrEmpty(sValue))
            {
                sbReq.Append(" " + sName + "=" + sValue + ";");
            }
        }

        /// <summary>
        /// Executes the book query.
        /// </summary>
        /// <returns>Returns the elasric and elastic nest response.</returns>
        private ISearchResponse<object> ExecuteBookQuery(out int iSkip, out int iScroll)
        {
            // iSkip comes out as the clamped Skip and iScroll as the number of search_after pages
            // processed, both 0 if an exception occurs before they are set. The result is null
            // when the paged path cannot start. With ThrowErrorOnTimeOut set, server errors and
            // exceptions reach the caller.
            List<ISort> lstSortOrder;
            iScroll = 0;
            iSkip = 0;
            ISearchResponse<Object> oElasticResult = null;
            try
            {
                lstSortOrder = GetBookSortOrder();
                List<QueryContainer> lstMustNotQueryContainers = null;
                // The must_not list starts null and is passed by ref so
                // GetMustFilterQueriesForBookSearch can create it.
                List<QueryContainer> lstMustQueryContainers = GetMustFilterQueriesForBookSearch(ref lstMustNotQueryContainers);
                var lstPendingItemQueryContainers = GetMandatoryItemFilters();
                var lstMustQueryContainer = new List<QueryContainer>();
                if (lstMustQueryContainers is not null)
                {
                    lstMustQueryContainer.AddRange(lstMustQueryContainers);
                }
                if (lstPendingItemQueryContainers is not null)
                {
                    lstMustQueryContainer.AddRange(lstPendingItemQueryContainers);
                }
                // Phrase queries become should clauses; GetBookQueryContainerDescriptor requires
                // at least one of them to match when the list is not empty.
                var lstShouldQueryContainer = GetQueryObjectForSearchPhrase(this.m_bsRequest.SearchPhrase, this.m_bsRequest.FilterFieldsToSearch);
                // A negative Skip becomes 0 and a negative Take means 10000. Example: Skip -5 and
                // Take -1 give 0 and 10000, exactly the window limit, so a single request is used.
                iSkip = Math.Max(m_bsRequest.Skip, 0);
                int iSize = m_bsRequest.Take < 0 ? 10000 : m_bsRequest.Take;
                int iSkipForPointInTime = iSkip;
                int iMaxDocsPerScroll = 10000;
                var qcDescriptor = GetBookQueryContainerDescriptor(lstMustQueryContainer, lstShouldQueryContainer, lstMustNotQueryContainers);
                // Elasticsearch's default result window limits from plus size to 10000, so larger
                // windows are paged. Example: Skip 9990 with Take 20 gives 10010 and takes the
                // paged path, while Skip 9980 with Take 20 uses one request.
                if (iSkip + iSize > iMaxDocsPerScroll)  // 10_000
                {
                    //setup scroll context
                    Trace.WriteLine(string.Format("Result window > {0} (iSkip={1}, iSize={2}). Scrolling will be used.", iMaxDocsPerScroll, iSkip, iSize));
                    // Every page, including the first, holds 10000 hits, whatever Take is.
                    int iPageSize = iMaxDocsPerScroll;
                    int iRetrievedTotal = 0;

                    // initial search to get scroller and first page of data.
                    if (lstSortOrder?.Count < 1)
                    {
                        // Reached only for an empty sort list, since a null list compares false.
                        // OrderBy is overwritten on m_bsRequest itself, so it stays it_sequence
                        // for later readers, and the sort list is rebuilt from it.
                        m_bsRequest.OrderBy = "it_sequence";    // failsafe: hopefully this sort field exists everywhere
                        lstSortOrder = GetBookSortOrder();
                    }
                    // The first page is fetched from offset 0 without a point in time; it supplies
                    // Total for the check below and the starting cursor for search_after.
                    var oElasticRequest = GetBookSearchRequest(iPageSize, qcDescriptor, lstSortOrder, null, null, 0);
                    ISearchResponse<Object> oElasticResult_First = SearchEngine.ElasticClientObject.Search<Object>(oElasticRequest);
                    // Paging starts only when the first page is valid, found something and Total
                    // is at least iSkip; otherwise oElasticResult stays null.
                    if (oElasticResult_First is not null && oElasticResult_First.IsValid && oElasticResult_First.Total > 0 && oElasticResult_First.Total >= iSkip)
                    {
                        iRetrievedTotal = 0;
                        int iIterationHits = 0;
                        bool bHasRetried = false;
                        bool bShouldProcess = false;
                        iScroll = 0;
                        // Open PIT
                        string pointInTimeId = SearchEngine.ElasticClientObject.OpenPointInTime(SearchEngine.IndexName, t => t.KeepAlive("2m")).Id;
                        PointInTime oPointInTime = new PointInTime(pointInTimeId);
                        try
                        {
                            // The cursor is the first sort value of the first page's last hit,
                            // converted to double, so paging carries only that single sort value
                            // forward.
                            double dLastSortCursor = DornenoGlobal.ConvertNullToDouble(oElasticResult_First.Hits.Last().Sorts.First());
                            // Example: Skip 25000 and Take 100 give 25100. The first page covers
                            // positions 0 to 9999. Pass 1 covers 10000 to 19999, and its count of
                            // 10000 is below 25100 - 10000, so the loop goes on. Pass 2 covers
                            // 20000 to 29999, and its count of 20000 is not below 15100. The
                            // returned page therefore holds positions 25000 to 25099, while iSkip
                            // stays 25000.
                            do
                            {
                                // Each pass asks for the next 10000 hits after the cursor within
                                // the point in time, with no offset.
                                oElasticRequest = GetBookSearchRequest(iPageSize, qcDescriptor, lstSortOrder, oPointInTime, dLastSortCursor);
                                oElasticResult = SearchEngine.ElasticClientObject.Search<Object>(oElasticRequest);

                                // On a server error containing "all shards failed",
                                // the point in time is reopened once and the same cursor is tried
                                // again. A second failure ends the loop.
                                if (!oElasticResult.IsValid && !bHasRetried && oElasticResult.ServerError is not null && Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oElasticResult.ServerError).IndexOf("all shards failed", StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    // bHasRetried allows this branch only once. Setting
                                    // bShouldProcess true keeps the loop going with the same
                                    // cursor and counters.
                                    bHasRetried = true;
                                    bShouldProcess = true;
                                    SearchEngine.ElasticClientObject.ClosePointInTime(c => c.Id(pointInTimeId));
                                    pointInTimeId = SearchEngine.ElasticClientObject.OpenPointInTime(SearchEngine.IndexName, t => t.KeepAlive("2m")).Id;
                                    oPointInTime = new PointInTime(pointInTimeId);
                                    Trace.WriteLine("Retrying scrolling after refreshing PointInTimeId");
                                    Trace.WriteLine("Error during scrolling oElasticResponse.ServerError : " + oElasticResult.ServerError?.ToString());
                                }
                                else
                                {
                                    if (!oElasticResult.IsValid)
                                    {
                                        Trace.WriteLine("Error during scrolling oElasticResponse.ServerError : " + Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oElasticResult.ServerError));
                                    }
                                    // Any other invalid response sets bShouldProcess false and
                                    // ends the loop, leaving that invalid response as the result.
                                    bShouldProcess = oElasticResult_First.IsValid && oElasticResult.IsValid && oElasticResult is not null;
                                    if (bShouldProcess)
                                    {
                                        // The counter grows by the full page size each pass, so
                                        // iRetrievedTotal counts sort positions passed.
                                        iIterationHits = iPageSize;
                                        iRetrievedTotal = iRetrievedTotal + iIterationHits;
                                        iScroll++;
                                        // When the response carries a different point in time id,
                                        // the old one is closed and the new one is used from the
                                        // next pass.
                                        if (!string.Equals(pointInTimeId, oElasticResult.PointInTimeId, StringComparison.OrdinalIgnoreCase))
                                        {
                                            Trace.WriteLine("Updating PointInTimeId for next scroll");
                                            SearchEngine.ElasticClientObject.ClosePointInTime(c => c.Id(pointInTimeId));
                                            pointInTimeId = oElasticResult.PointInTimeId;
                                            oPointInTime = new PointInTime(pointInTimeId);
                                        }
                                        // The cursor moves to the last hit of this page for the
                                        // next pass.
                                        dLastSortCursor = Convert.ToDouble(oElasticResult.Hits.Last().Sorts.First());
                                    }
                                }
                            } while (bShouldProcess && iRetrievedTotal < (iSkip + iSize - iIterationHits));
                            // The point in time is closed in the finally block, also when an
                            // exception inside the loop is traced.
                        }
                        catch (Exception exp)
                        {
                            // An exception inside paging, for example while reading the sort
                            // cursor, is traced here; oElasticResult keeps the last response
                            // received.
                            Trace.Write(exp);
                        }
                        finally
                        {
                            // Closes the id in use at the end, also after a retry or an exception
                            // in the loop.
                            SearchEngine.ElasticClientObject.ClosePointInTime(c => c.Id(pointInTimeId));
                        }
                        Trace.WriteLine(string.Format("Scrolled {0} time(s): returning skip={1}, hits={2}", iScroll, iSkip, iIterationHits));
                    }
                    else
                    {
                        Trace.WriteLine(string.Format("Return will be null. ScanResults.IsValid {0} Total {1} iSkip {2}", oElasticResult_First.IsValid, oElasticResult_First.Total, iSkip));
                    }
                }
                else
                {
                    // A single request with from set to iSkip, size set to iSize and no point in
                    // time.
                    var oElasticRequest = GetBookSearchRequest(iSize, qcDescriptor, lstSortOrder, null, null, iSkipForPointInTime);
                    oElasticResult = SearchEngine.ElasticClientObject.Search<Object>(oElasticRequest);
                }

                // The response is logged even when null; debug information is written only for a
                // non-null response.
                LogElasticResponseError(oElasticResult);
                if (oElasticResult is not null)
                    this.SearchEngine.DornenoLog.Debug(oElasticResult.ApiCall.DebugInformation.ToString());

                // With ThrowErrorOnTimeOut set, a server error throws its original exception; the
                // catch below traces it and rethrows it, so the caller sees it. With the setting
                // off, the response is returned as it is.
                if (oElasticResult?.ServerError is not null)
                {
                    if (SearchEngine.DornenoApp.Config.ThrowErrorOnTimeOut)
                    {
                        throw oElasticResult.OriginalException;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                if (SearchEngine.DornenoApp.Config.ThrowErrorOnTimeOut)
                {
                    // With the setting off, every exception is only traced and the last response
                    // is returned, possibly null.
                    throw;
                }
            }
            return oElasticResult;
        }

        /// <summary>
        /// Builds the bool query for book search with every must clause, any must_not clause, and
        /// the authorization filter in filter context. At least one should clause must match
        /// whenever should clauses exist. The two branches differ only in whether must_not is set,
        /// and a null or empty must_not list takes the second.
        /// </summary>
        private QueryContainerDescriptor<QueryContainer> GetBookQueryContainerDescriptor(List<QueryContainer> lstMustQueryContainers, List<QueryContainer> lstShouldQueryContainers, List<QueryContainer> lstMustNotQueryContainers = null)
        {
            QueryContainerDescriptor<QueryContainer> qcd = new QueryContainerDescriptor<QueryContainer>();
            if (lstMustNotQueryContainers is not null && lstMustNotQueryContainers.Any())
            {
                qcd.Bool(bl => bl.Must(lstMustQueryContainers.ToArray()).MustNot(lstMustNotQueryContainers.ToArray()).Should(lstShouldQueryContainers.ToArray()).MinimumShouldMatch(lstShouldQueryContainers.Count > 0 ? 1 : 0).Filter(GetAuthorizationFilter()));
            }
            else
            {
                // Search with boolean including authorization
                // GetAuthorizationFilter by default returns match_all (and accessscanner will catch all the items which are hidden by the authorization filter)
                // If search the last 3 hours (last_modified_on), Authorization Items will be returned (if its modified or new); also new items that are hidden by the new authorization filter are scanned (see #25506532 Hidden Book items are selected when filtering with last_modified_on ElasticSearch)
                //#28239688 Check issue with search with filters due to new filter by accounting unit. Hack done and resolved
                qcd.Bool(bl => bl.Must(lstMustQueryContainers.ToArray()).Should(lstShouldQueryContainers.ToArray()).MinimumShouldMatch(lstShouldQueryContainers.Count > 0 ? 1 : 0).Filter(GetAuthorizationFilter()));
            }
            return qcd;
        }}
}
