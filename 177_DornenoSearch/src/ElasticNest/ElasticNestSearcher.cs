/*
 * Builds and runs the Elasticsearch full-text search for items through the NEST client. TextSearch
 * sets the shared operator and full-text flag and builds the phrase queries. It then combines the
 * facet conditions from GetFacetingQueryCondition with the mandatory item filters into must
 * clauses. These are wrapped with the authorization filter in a bool query, and the bool query
 * sits inside a function_score query that favours recent items. Highlighting comes from
 * GetValidHighlightFields and item-type aggregations from GetItemTypeAggregations. The helper
 * methods each return a NEST QueryContainer, or null when they have nothing to add, and callers
 * skip or combine those containers with NEST's || and && operators.
 */
using Dorneno.DornenoApp;
using Dorneno.Search.Entities;
using Nest;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Diagnostics;

namespace Dorneno.Search.ElasticNest
{
    internal partial class ElasticNestSearcher : IDisposable
    {
        private BookSearchRequest m_bsRequest;
        /// <summary>
        /// Appended to a field name as "^3" in the boosted text-search field list.
        /// </summary>
        private const int UPBOOSTFACTOR = 3;
        /// <summary>
        /// Appended as "^-2" to fields listed in m_asFieldsWithDownBoost.
        /// </summary>
        private const int DOWNBOOSTFACTOR = -2;

        /// <summary>
        /// TextSearch only queries Elasticsearch when this array has at least one entry.
        /// </summary>
        private string[] m_saKeysForAuthorization;
        private string[] m_asFieldsForTextSearchWithBoost;
        /// <summary>
        /// Filled in the constructor from the engine's whitespace-tokenizer field list; both
        /// boosting and highlighting iterate over it.
        /// </summary>
        private string[] m_asFieldsForTextSearch;
        private bool
            m_bExclusiveDocumentsSearchRequest = false; //used in the case of compound documents when a DocID or FileID are searched
        private ElasticExclusiveDocumentSearchProp m_oExclusiveDocSearchProp;
        private bool m_bSkipAuthorizationFilter;
        private bool m_bFullTextSearchRequest;
        private string m_sBookQueryingFieldName = string.Empty;

        /// <summary>
        /// SetBoostingForFields matches these against trimmed, lower-cased field names, so entries
        /// must be written in lower case.
        /// </summary>
        private string[] m_asFieldsWithUpboost = new string[] { "it_sequence", "company", "subject1", "mark" };
        private string[] m_asFieldsWithDownBoost = new string[] { "memo" };
        /// <summary>
        /// Set by TextSearch from the request's And/Or choice before the phrase queries are built.
        /// </summary>
        private Operator m_eAllOperator;



        /// <summary>
        /// Used as the boost of the whole function_score query in TextSearch.
        /// </summary>
        private const int RECENTSEARCHBOOSTFACTOR = 2;

        bool m_bExternalSearchModuleIsEnabled;

        /// <summary>
        /// The engine must be assigned first, because the field list, the authorization setup and
        /// the config flag are all read through SearchEngine.
        /// </summary>
        public ElasticNestSearcher(ElasticNestSearchEngine elasticNestSearchEngine)
        {
            SearchEngine = elasticNestSearchEngine;
            m_asFieldsForTextSearch = SearchEngine.WhitespaceTokenizerFieldList.ToArray();
            SetAuthorizationKeysForRequest();
            m_bExternalSearchModuleIsEnabled = SearchEngine.DornenoApp.Config.ExternalSearchModuleIsEnabled;
        }

        #region generic methods
        /// <summary>
        /// Builds m_asFieldsForTextSearchWithBoost from m_asFieldsForTextSearch, keeping the field
        /// order and appending a boost suffix where a field is listed. For example, fields company,
        /// memo and body give company^3, memo^-2, body and then it_sequence^3. On any exception the
        /// unboosted list is used as is.
        /// </summary>
        private void SetBoostingForFields()
        {
            try
            {
                int iFieldIndex;
                List<string> lstFieldList = new List<string>();
                for (iFieldIndex = 0; iFieldIndex < m_asFieldsForTextSearch.Length; iFieldIndex++)
                {
                    if (m_asFieldsWithUpboost.Any(field => field == m_asFieldsForTextSearch[iFieldIndex].Trim().ToLower()))
                    {
                        // The suffix goes onto the original name, untrimmed and in its original
                        // case.
                        lstFieldList.Add(m_asFieldsForTextSearch[iFieldIndex] + "^" + UPBOOSTFACTOR);
                    }
                    else if (m_asFieldsWithDownBoost.Any(field => field == m_asFieldsForTextSearch[iFieldIndex].Trim().ToLower()))
                    {
                        lstFieldList.Add(m_asFieldsForTextSearch[iFieldIndex] + "^" + DOWNBOOSTFACTOR);
                    }
                    else
                    {
                        lstFieldList.Add(m_asFieldsForTextSearch[iFieldIndex]);
                    }
                }
                //it_sequence is always boosted, also when it is not among the text search fields
                if (!m_asFieldsForTextSearch.Contains("it_sequence"))
                    lstFieldList.Add("it_sequence^" + UPBOOSTFACTOR);
                m_asFieldsForTextSearchWithBoost = lstFieldList.ToArray();
            }
            catch (Exception ex)
            {
                SearchEngine.DornenoLog.Error("Error in populating elasticsearch fields with boosting:" + ex);
                m_asFieldsForTextSearchWithBoost = m_asFieldsForTextSearch;
            }
        }


        public void Dispose()
        {

        }

        #endregion generic methods

        #region text search
        /// <summary>
        /// Returns an empty TextSearchResult when the authorization keys are empty, when
        /// Elasticsearch returns an invalid response, or when any exception is thrown. Otherwise
        /// the response is translated with TranslateTextSearchResult.
        /// </summary>
        internal TextSearchResult TextSearch(TextSearchRequest textSearchRequest)
        {
            ISearchResponse<object> elasticResult = null;
            // These two fields are set before GetQueryObjectForSearchPhrase runs, so they apply to
            // the phrase queries built for this request.
            m_eAllOperator = AllFilterToOperator(textSearchRequest.EAndOr);
            TextSearchResult finalTextSearchResult = new TextSearchResult();
            m_bFullTextSearchRequest = true;

            // A double quote marks fixed terms; highlighting then stays on the plain fields
            // instead of their _ngram variants.
            bool bSearchPhraseContainFixedTerms = textSearchRequest.SearchPhrase.Contains("\"");

            List<QueryContainer> lstQueryContainerForValidFields = GetQueryObjectForSearchPhrase(textSearchRequest.SearchPhrase, null);
            List<QueryContainer> lstMustQueryContainerFilters = GetMandatoryItemFilters();
            QueryContainer facetingQueryContainer = GetFacetingQueryCondition(textSearchRequest);

            try
            {
                // Must clauses are the facet condition, if any, followed by the mandatory item
                // filters; the phrase queries go into should with at least one required.
                List<QueryContainer> lstMustQueryContainer = new List<QueryContainer>();
                if (facetingQueryContainer != null)
                    lstMustQueryContainer.Add(facetingQueryContainer);                

                if (lstMustQueryContainerFilters != null)
                    lstMustQueryContainer.AddRange(lstMustQueryContainerFilters);

                IHighlight validatedHighlightFields = GetValidHighlightFields(bSearchPhraseContainFixedTerms, false);

                if (m_saKeysForAuthorization.Length > 0)
                {
                    //search results will be post-filtered by authorization, and in case a lot of items are not authorized, we will get too few results. 
                    //Therefore more items are fetched from Elastic when blob rights are checked
                    int iSearchResultSize = 10000;
                    // With paging, for example Skip 20 and Take 10, the size is 30, because From
                    // is always 0 and every hit up to the requested page is fetched. Without valid
                    // paging the size stays 10000.
                    if (textSearchRequest.Skip > -1 && textSearchRequest.Take > 0)
                        iSearchResultSize = textSearchRequest.Skip + textSearchRequest.Take;

                    QueryContainerDescriptor<QueryContainer> functionScoreQuery = new QueryContainerDescriptor<QueryContainer>();
                    // The Gauss decay on item_timestamp has its origin at now and a scale of 180
                    // days with decay 0.5. An item 180 days old gets a factor of 0.5 and newer
                    // items get more. Elasticsearch's default boost mode multiplies this with the
                    // bool query score.
                    functionScoreQuery.FunctionScore(fs => fs
                        .Name("score function for recent items")
                        .Query(q => q.Bool(boolQuery => boolQuery
                            .Must(lstMustQueryContainer.ToArray())
                            .Should(lstQueryContainerForValidFields.ToArray())  //..if the values are in any field
                            .MinimumShouldMatch(1)
                            .Filter(GetAuthorizationFilter())))
                        .Boost(RECENTSEARCHBOOSTFACTOR)
                        .ScoreMode(FunctionScoreMode.Sum)
                        .Functions(f => f.GaussDate(gauss => gauss
                            .Field("item_timestamp")
                            .Origin(DateMath.Now)
                            .Decay(0.5)
                            .Scale("180d"))));

                    // For example, a size of 30 becomes 300 when blob rights are checked, leaving
                    // room for hits removed later. A size of 10000 is not multiplied, since only
                    // sizes below 1000 are.
                    if (SearchEngine.DornenoApp.Config.SearchCheckBlobRights && iSearchResultSize < 1000)
                        iSearchResultSize = 10 * iSearchResultSize;

                    ISearchRequest elasticQueryRequest = new SearchRequest(SearchEngine.IndexName)
                    {
                        From = 0,
                        Size = iSearchResultSize,
                        Query = functionScoreQuery
                    };
                    
                    // Aggregations are added only when the FilterAdvancedSearch feature is on and
                    // the request asks for them.
                    if (SearchEngine.DornenoApp.Config.FeatureEnabled(Dorneno.DornenoApp.Feature.FilterAdvancedSearch) && textSearchRequest.ReturnAggregations)
                        elasticQueryRequest.Aggregations = GetItemTypeAggregations("itemtype_key", "it_parent_key");

                    elasticQueryRequest.Highlight = validatedHighlightFields;

                    Elastic.Apm.Api.ISpan apmSpan = SearchEngine.CreateApmSpan("TextSearch");
                    elasticResult = SearchEngine.ElasticClientObject.Search<object>(elasticQueryRequest);

                    // Only the max_analyzed_offset highlight error triggers a second search, and
                    // that search has no highlighting. Other errors leave the invalid response,
                    // and the result stays empty.
                    if (!elasticResult.IsValid 
                        && elasticResult.OriginalException.Message.IndexOf("[index.highlight.max_analyzed_offset] limit") > -1)
                    {
                        System.Diagnostics.Trace.Write("highlight.max_analyzed_offset limit is exceeded, trying again with highlight fields = null.");
                        //repeat search with no highlight fields
                        elasticQueryRequest.Highlight = null;
                        elasticResult = SearchEngine.ElasticClientObject.Search<object>(elasticQueryRequest);
                    }
                    // The APM span covers both attempts and records the last API call.
                    SearchEngine.EndSpan(apmSpan, elasticResult.ApiCall);
                    
                    if (elasticResult.IsValid)
                    {
                        finalTextSearchResult = TranslateTextSearchResult(elasticResult, textSearchRequest);
                    }
                }
                else
                {
                    SearchEngine.DornenoLog.Error("User and/or User Profile Item keys empty for text search request " + textSearchRequest.SearchPhrase);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return finalTextSearchResult;
        }

        /// <summary>
        /// Any value other than Or maps to And, including undefined enum values.
        /// </summary>
        private Operator AllFilterToOperator(Dorneno.Search.Entities.TextSearchRequest.EnumAndOr enumEndOR)
        {
            try
            {
                switch (enumEndOR)
                {
                    case TextSearchRequest.EnumAndOr.And:
                        return Operator.And;
                    case TextSearchRequest.EnumAndOr.Or:
                        return Operator.Or;
                    default:
                        return Operator.And;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return Operator.And;
        }

        /// <summary>
        /// The item-type, parent-key and pending-container conditions are joined with OR, not AND,
        /// so a hit needs to match only one of them. For example, item type file and parent key K1
        /// give (blob or scan) OR it_parent_key in [k1]. A date range, when present, is then ANDed
        /// with that combination.
        /// </summary>
        private QueryContainer GetFacetingQueryCondition(TextSearchRequest textSearchRequest)
        {
            QueryContainer nestQueryContainer = null;
            List<QueryContainer> lstMustQueries = new List<QueryContainer>();
            try
            {
                QueryContainer itemTypeMustQueryObject = null;
                if (textSearchRequest.ItemTypeList.Count > 0)
                {
                    itemTypeMustQueryObject = GetMustQueryForItemTypes(textSearchRequest);
                    if (itemTypeMustQueryObject != null)
                        lstMustQueries.Add(itemTypeMustQueryObject);
                }
                QueryContainer parentKeyMustQueryObject = null;
                if (textSearchRequest.ParentKeyList.Count > 0)
                {
                    parentKeyMustQueryObject = GetMustQueryForParentKeys(textSearchRequest);
                    if (parentKeyMustQueryObject != null)
                        lstMustQueries.Add(parentKeyMustQueryObject);
                }

                QueryContainer objPendingItemContainerMustQueryObject = null;
                if (textSearchRequest.PendingItemContainerKeyList.Count > 0)
                {
                    foreach (string sPendingContainerKey in textSearchRequest.PendingItemContainerKeyList)
                    {
                        // Each pending container key becomes its own wildcard query and is ORed in
                        // separately.
                        objPendingItemContainerMustQueryObject = GetMustQueryForPendingItemContainerKeys(sPendingContainerKey);
                        if (objPendingItemContainerMustQueryObject != null)
                            lstMustQueries.Add(objPendingItemContainerMustQueryObject);
                    }
                }
                if (lstMustQueries != null)
                {
                    foreach (QueryContainer mustQuery in lstMustQueries)
                    {
                        // Combining a null QueryContainer with || in NEST yields the other
                        // operand, so the first query becomes the starting value.
                        nestQueryContainer = nestQueryContainer || mustQuery;
                    }
                }

                QueryContainer dateRangeQueryContainer = null;
                // A date condition is built only when both the lower and the upper date are set to
                // something other than DateTime.MinValue.
                if (textSearchRequest.DateFilter != null && textSearchRequest.DateFilter.LowerDate != DateTime.MinValue && textSearchRequest.DateFilter.UpperDate != DateTime.MinValue)
                {
                    dateRangeQueryContainer = GetQueryForDateRange(textSearchRequest.DateFilter);
                    if (dateRangeQueryContainer != null && nestQueryContainer != null)
                    {
                        nestQueryContainer = dateRangeQueryContainer && nestQueryContainer;
                    }
                    else
                    {
                        nestQueryContainer = dateRangeQueryContainer;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return nestQueryContainer;
        }

        /// <summary>
        /// Same OR combination as GetFacetingQueryCondition, but over the main book type and main
        /// book key lists, with no date range.
        /// </summary>
        private QueryContainer GetFacetingQueryConditionForBook(BookSearchRequest bsRequest)
        {
            QueryContainer nestQueryContainer = null;
            List<QueryContainer> lstMustQueries = new List<QueryContainer>();
            try
            {
                QueryContainer mainItemBookTypeMustQueryObject = null;
                if (bsRequest.MainItemBookTypeList.Count > 0)
                {
                    mainItemBookTypeMustQueryObject = GetQueryContainerForCollection("mainitembooktype", bsRequest.MainItemBookTypeList);
                    if (mainItemBookTypeMustQueryObject != null)
                        lstMustQueries.Add(mainItemBookTypeMustQueryObject);
                }
                QueryContainer mainItemBookKeyMustQueryObject = null;
                if (bsRequest.MainItemBookKeyList.Count > 0)
                {
                    mainItemBookKeyMustQueryObject = GetQueryContainerForCollection("mainitembookkey", bsRequest.MainItemBookKeyList);
                    if (mainItemBookKeyMustQueryObject != null)
                        lstMustQueries.Add(mainItemBookKeyMustQueryObject);
                }
                if (lstMustQueries != null)
                {
                    foreach (QueryContainer mustQuery in lstMustQueries)
                    {
                        nestQueryContainer = nestQueryContainer || mustQuery;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return nestQueryContainer;
        }


        /// <summary>
        /// Returns a terms query on the field with every term lower-cased, or null for a null or
        /// empty list.
        /// </summary>
        private QueryContainer GetQueryContainerForCollection(string sFieldName, List<string> lstTerms)
        {
            QueryContainer nestQueryContainer = null;
            if (lstTerms != null && lstTerms.Count > 0)
            {
                TermsQuery nestTermsQuery = new TermsQuery();
                nestTermsQuery.Field = sFieldName;
                nestTermsQuery.Terms = lstTerms.ConvertAll(keys => keys.ToLower()).ToArray<string>();
                nestQueryContainer = nestTermsQuery;
            }
            return nestQueryContainer;
        }

        /// <summary>
        /// Returns null if building the range throws; the error is logged.
        /// </summary>
        private QueryContainer GetQueryForDateRange(DateFilter dateFilter)
        {
            QueryContainer nestQueryContainer = null;
            try
            {
                DateTime lowerDate = dateFilter.LowerDate;
                DateTime upperDate = dateFilter.UpperDate;

                string sExternalSearchEngineDateFilterField = SearchEngine.DornenoApp.Config.ExternalSearchEngineDateFilterField;
                // The configured date field is used only if it is a known item field; otherwise
                // the range is applied to item_timestamp.
                if(!SearchEngine.DornenoApp.Item.IsItemField(sExternalSearchEngineDateFilterField))
                    sExternalSearchEngineDateFilterField = "item_timestamp";

                DateRangeQuery timestampDateRangeQuery = new DateRangeQuery()
                {
                    Field = sExternalSearchEngineDateFilterField,
                    //this property will not be needed as soon as item_timestamp is saved in ES
                    Format = "yyyy-MM-dd'T'HH:mm:ss",
                };

                // Moves the upper bound to the last second of its day, so an upper date at
                // midnight of day D becomes D 23:59:59 and the whole day is inclusive.
                upperDate = upperDate.AddDays(1).AddSeconds(-1);

                // The bounds match only when the lower date already equals that end-of-day time;
                // both bounds then pin that instant.
                if (lowerDate == upperDate)
                {
                    timestampDateRangeQuery.GreaterThanOrEqualTo = timestampDateRangeQuery.LessThanOrEqualTo = upperDate;
                }
                else
                {
                    timestampDateRangeQuery.GreaterThanOrEqualTo = lowerDate;
                    timestampDateRangeQuery.LessThanOrEqualTo = upperDate;
                }
                nestQueryContainer = timestampDateRangeQuery;
            }
            catch (Exception ex)
            {
                SearchEngine.DornenoLog.Error("Error in evaluating item timestamp date range query for date " + ex);
            }

            return nestQueryContainer;
        }

        /// <summary>
        /// Parent keys are lower-cased before the terms query.
        /// </summary>
        private QueryContainer GetMustQueryForParentKeys(TextSearchRequest textSearchRequest)
        {
            QueryContainer nestQueryContainer = null;
            if (textSearchRequest.ParentKeyList != null && textSearchRequest.ParentKeyList.Count > 0)
            {
                TermsQuery nestTermsQuery = new TermsQuery();
                nestTermsQuery.Field = "it_parent_key";
                nestTermsQuery.Terms = textSearchRequest.ParentKeyList.ConvertAll(keys => keys.ToLower()).ToArray<string>();
                nestQueryContainer = nestTermsQuery;
            }
            return nestQueryContainer;
        }

        /// <summary>
        /// The key is lower-cased and trimmed and used as a wildcard pattern, so any * or ? in it
        /// act as wildcards; null or empty keys give null.
        /// </summary>
        private QueryContainer GetMustQueryForPendingItemContainerKeys(string sPendingContainerKey)
        {
            QueryContainer nestQueryContainer = null;
            if (!string.IsNullOrEmpty(sPendingContainerKey))
            {
                WildcardQuery nestWildCardQuery = new WildcardQuery();
                nestWildCardQuery.Field = "pendingitemcontainerkey";
                nestWildCardQuery.Value = (sPendingContainerKey.ToLower().Trim());
                nestQueryContainer = nestWildCardQuery;
            }
            return nestQueryContainer;
        }

        /// <summary>
        /// Builds an itemtypes terms aggregation of up to 20 buckets, ordered by document count
        /// descending, with documents lacking the field counted under "NA". Each bucket holds a
        /// parentkeys sub-aggregation sized by ExternalSearchEngineMaxAggregationSize. Returns null
        /// if building it throws.
        /// </summary>
        private Dictionary<string, IAggregationContainer> GetItemTypeAggregations(string sItemTypeFieldName, string sParentKeyFieldName)
        {
            try
            {
                return new Dictionary<string, IAggregationContainer>
                {
                    {
                        "itemtypes",
                        new AggregationContainer
                        {
                            Terms = new TermsAggregation("itemtypes")
                            {
                                Field = sItemTypeFieldName,
                                Size = 20,
                                Missing = "NA",
                                Order = new List<TermsOrder> { TermsOrder.CountDescending },
                                MinimumDocumentCount = 1
                            },
                            Aggregations = new Dictionary<string, IAggregationContainer>
                            {
                                {
                                    "parentkeys",
                                    new AggregationContainer
                                    {
                                        Terms = new TermsAggregation("parentkeys")
                                        {
                                            Field = sParentKeyFieldName,
                                            Size = SearchEngine.DornenoApp.Config.ExternalSearchEngineMaxAggregationSize,
                                            Missing = "NA",
                                            Order = new List<TermsOrder> { TermsOrder.CountDescending },
                                            MinimumDocumentCount = 1
                                        }
                                    }
                                }
                            }
                        }
                    }
                };
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return null;
        }

        private QueryContainer GetMustQueryForItemTypes(TextSearchRequest textSearchRequest)
        {
            QueryContainer nestQueryContainer = null;
            try
            {
                if (textSearchRequest != null && textSearchRequest.ItemTypeList.Count > 0)
                {
                    foreach (string sItemType in textSearchRequest.ItemTypeList)
                    {
                        QueryContainer queryObject = GetQueryForItemType(sItemType);
                        if (queryObject != null)
                        {
                            nestQueryContainer = nestQueryContainer || queryObject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return nestQueryContainer;
        }

        /// <summary>
        /// Maps a requested type to its match query; file and case are compared case-insensitively
        /// and expand to several conditions.
        /// </summary>
        private QueryContainer GetQueryForItemType(string sItemType)
        {
            QueryContainer nestMustQueryObject = null;
            try
            {
                if (string.Compare(sItemType, "file", true) == 0)        //CaseInsensitive comparison
                {
                    QueryContainer queryFile1 = new MatchQuery()
                    {
                        Field = "itemtype_key",
                        Query = "blob"
                    };
                    QueryContainer queryFile2 = new MatchQuery()
                    {
                        Field = "itemtype_key",
                        Query = "scan"
                    };
                    // A file is stored under either the blob or the scan item type key.
                    nestMustQueryObject = queryFile1 || queryFile2;
                }
                else if (string.Compare(sItemType, "case", true) == 0)// case-insensitive comparison
                {
                    QueryContainer queryCase1 = new MatchQuery()
                    {
                        Field = "itemtype_key",
                        Query = "folder"
                    };
                    QueryContainer hierarchyQueryCase2 = new TermsQuery()
                    {
                        Field = "hierarchypathkeys",
                        Terms = new string[] { SearchEngine.DornenoApp.Config.ZtcRootBookKey.ToLower() },
                    };
                    // A case is a folder whose hierarchy path contains the configured root book
                    // key, in lower case.
                    nestMustQueryObject = queryCase1 && hierarchyQueryCase2;
                }
                else
                {
                    // Any other type is matched on itemtype_key in lower case.
                    nestMustQueryObject = new MatchQuery()
                    {
                        Field = "itemtype_key",
                        Query = sItemType.ToLower()
                    };
                }


            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return nestMustQueryObject;
        }
        #endregion

        /// <summary>
        /// Builds one highlight entry per text-search field. In plain-text mode the tags are empty,
        /// the unified highlighter returns up to two fragments of 140 characters from matching
        /// fields, and only fields in boostedFields are kept when that set is non-empty. Otherwise,
        /// with n-gram analysis enabled and no quoted terms, fields with an n-gram variant are
        /// highlighted on fieldName_ngram.
        /// </summary>
        private IHighlight GetValidHighlightFields(bool bQueryContainsExactMatches, bool returnPlainTextAbstracts, HashSet<string> boostedFields = null)
        {
            IHighlight validHighlights = new Highlight();

            IEnumerable<string> preTags = new List<string>() { returnPlainTextAbstracts ? string.Empty : "<span class='searchHighlight'>" };
            IEnumerable<string> postTags = new List<string>() { returnPlainTextAbstracts ? string.Empty : "</span>" };
            
            validHighlights.Fields = new Dictionary<Field, IHighlightField>();

            // The _ngram suffix is used only when there are no fixed terms, plain-text output is
            // off and n-gram analysis is enabled; in every other case it is empty.
            string highlightSuffix = (!bQueryContainsExactMatches && !returnPlainTextAbstracts && SearchEngine.DornenoApp.Config.EnableNGramAnalyzing) ? "_ngram" : string.Empty;
            try
            {                
                foreach(string fieldName in m_asFieldsForTextSearch)
                {
                    if (returnPlainTextAbstracts)
                    {
                        if (boostedFields != null && boostedFields.Count > 0 && !boostedFields.Contains(fieldName))
                            continue;

                        validHighlights.Fields.Add(fieldName, new HighlightField()
                        {
                            Field = fieldName,
                            PreTags = preTags,
                            PostTags = postTags,
                            Type = HighlighterType.Unified,
                            FragmentSize = 140,
                            NumberOfFragments = 2,
                            RequireFieldMatch = true
                        });
                    }
                    else if (!String.IsNullOrEmpty(highlightSuffix) && SearchEngine.NGramTokenizerFieldList.Keys.Contains(fieldName))
                    {
                        // Here the dictionary key and the highlighted field are both
                        // fieldName_ngram, since the suffix can only be _ngram in this branch.
                        validHighlights.Fields.Add(fieldName + highlightSuffix, new HighlightField()
                            {
                                Field = fieldName + "_ngram",
                                PreTags = preTags,
                                PostTags = postTags
                            });
                    }
                    else
                    {
                        // A repeated field name makes Dictionary.Add throw; the catch logs it and
                        // the highlight keeps the fields added before it.
                        validHighlights.Fields.Add(fieldName, new HighlightField()
                        {
                            Field = fieldName,
                            PreTags = preTags,
                            PostTags = postTags
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error while generating fields to be highlighted in Elastic Search." + ex);
            }

            // Set outside the try, so the offset limit is applied even when building the field
            // list failed part way.
            validHighlights.MaxAnalyzedOffset = SearchEngine.DornenoApp.Config.HighlightMaxAnalyzedOffset;
            return validHighlights;
        }


    }
}
