using Dorneno.GaltaNia;
using Dorneno.Search.Core;
using Dorneno.Diagnostics;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Queries;
using Lucene.Net.Search;
using Lucene.Net.Support;
using System;
using System.Collections.Generic;
using Dorneno.Search.Entities;
using Dorneno.EvdaBex;
using Lucene.Net.QueryParsers.Classic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Linq;//for word by word search phrase also for order by column names desc or asc
using System.Text.RegularExpressions;//for regularexpressions
using Dorneno.Search.LuceneNet;
using Dorneno.DornenoApp;
using FilterOp = System.Collections.Generic.Queue<Dorneno.EvdaBex.FilterOpEntity>;
using BooleanClause = Lucene.Net.Search.BooleanClause;
using Occur = Lucene.Net.Search.BooleanClause.Occur;
using System.Collections;

namespace Dorneno.Search.LuceneNet
{
    internal class LuceneSearcher : IDisposable
    {
        private const int MAX_SEARCH_RESULT_DOCS = 50;

        internal LuceneSearcher(LuceneNetSearchEngine engine)
        {
            AllowLeadingWildcard = false;
            SearchEngine = engine;         
            InitBoostingFields();
            LoadUserAndUserProfileKeys();
        }
        private void InitBoostingFields()
        {
            if (m_dicBoostFields == null)
            {
                m_dicBoostFields = new Dictionary<string, float>();
                m_dicBoostFields.Add("subject1", 5f);
                m_dicBoostFields.Add("company", 5f);
                m_dicBoostFields.Add("mark", 5f);
                m_dicBoostFields.Add("it_sequence", 5f);
                m_dicBoostFields.Add("memo", -2f);
            }
        }
        private void LoadUserAndUserProfileKeys()
        {
            try
            {
                DornenoUser dUser = SearchEngine.DornenoApp.User;
                if (m_lstUserAndUserProfileKeys == null && dUser != null)
                {
                    m_lstUserAndUserProfileKeys = new List<string>();
                    //For Authorization we need to append all the item keys for the current user
                    string[] userprofilekeys = (from @record in dUser.UserProfileKey.Split(new char[] { '|' })//user profile key contains '|' separated userprofilekeys of the current user
                                                where string.Compare(@record.ToString(), "|") != 0
                                                    && @record.ToString().Length > 0
                                                select @record.ToString()).ToArray();

                    m_lstUserAndUserProfileKeys.Add(dUser.UserItemKey);
                    m_lstUserAndUserProfileKeys.AddRange(userprofilekeys);
                    m_lstUserAndUserProfileKeys = m_lstUserAndUserProfileKeys.ConvertAll<string>(
                                                    delegate(string keys) { return keys.ToLower(); });
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        internal bool AllowLeadingWildcard { get; set; }
        internal TextSearchResult TextSearch(TextSearchRequest tsRequest)
        {
            var ftsResponse = new TextSearchResult();
            ftsResponse.SearchResult = new List<SearchItemResult>();
            try
            {
                SearchEngine.DornenoLog.Debug("Full text search request using search phrase: " + tsRequest.SearchPhrase + " ");
                m_tsRequest = tsRequest;
                m_bsRequest = null;
                //Every search request needs to refresh the searcher manager so to include the latest changes
                //in the index
                LuceneIndexHelper.SearcherManager.MaybeRefreshBlocking();
                LuceneIndexHelper.SearcherManager.ExecuteSearch((IndexSearcher searcher) =>
                    {
                        Query qry = GetQueryObjectForSearchPhrase(tsRequest.SearchPhrase);
                        if (qry != null)
                        {
                            TopDocs idxResults = ExecuteTextQuery(ftsResponse, qry, searcher, tsRequest);
                            TranslateIndexResultToTextSearchResult(ftsResponse, searcher, idxResults, tsRequest);
                        }
                    }, (Exception ex) =>
                        {
                            Trace.WriteLine(ex);
                        });
                if (ftsResponse != null && ftsResponse.SearchResult.Count > 0)
                {
                    SetAbstractText(ftsResponse);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return ftsResponse;
        }
        private void SetAbstractText(TextSearchResult ftsResponse)
        {
            try
            {
                foreach (SearchItemResult itemResult in ftsResponse.SearchResult)
                {
                    itemResult.Abstract = GetAbstractForCurrentItem(itemResult.ItemKey, itemResult.ItemTypeKey);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        private string GetAbstractForCurrentItem(string sItemkey, string sItemtype)
        {
            string sAbstract = string.Empty;
            try
            {
                IGaltaNia galtaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemkey, SearchEngine.DornenoApp, sItemtype);
                if (galtaNia != null)
                {
                    DataRow galtaNiaDR = galtaNia.ItemDataRow;
                    sAbstract = SearchEngine.DornenoApp.SearchEngine.GetAbstract(galtaNiaDR, "searchHighlight",m_tsRequest.SearchPhrase);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sAbstract;
        }
        internal BookSearchResult BookSearch(BookSearchRequest bsRequest)
        {
            var bsResponse = new BookSearchResult();
            bsResponse.SearchResult = new List<SearchItemResult>();
            try
            {
                SearchEngine.DornenoLog.Debug("book search request using search phrase: " + bsRequest.SearchPhrase + " and book key: " + bsRequest.BookKey);
                m_bsRequest = bsRequest;
                m_tsRequest = null;
                //Every search request needs to refresh the searcher manager so to include the latest changes
                //in the index
                LuceneIndexHelper.SearcherManager.MaybeRefreshBlocking();
                LuceneIndexHelper.SearcherManager.ExecuteSearch((IndexSearcher searcher) =>
                {
                    Query qry = null;
                    TopDocs idxResults = null;
                    if (m_bsRequest.SearchInPendingItemContainerKeys)
                    {
                        qry = GetQueryObjectForPendingItemSearch(searcher);
                    }
                    else
                    {
                        qry = GetQueryObjectForBookSearch();
                    }
                    if (qry != null)
                    {
                        idxResults = ExecuteBookQuery(qry, searcher, bsResponse);
                        TranslateIndexResultToBookSearchResult(bsResponse, searcher, idxResults);
                    }
                }
                , (Exception ex) =>
                {
                    Trace.WriteLine(ex);
                });
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bsResponse;
        }

        private Query GetQueryObjectForPendingItemSearch(IndexSearcher idxSearch)
        {
            Query qry = null;
            try
            {
                if (m_bsRequest != null)
                {
                    string sSearchPhrase = m_bsRequest.SearchPhrase;
                    Query sPSubQry = null;
                    Query bFilterQry = GetBookFilterQuery();
                    if (!string.IsNullOrEmpty(sSearchPhrase))
                    {
                        Query sPQry = GetQueryObjectForSearchPhrase(sSearchPhrase);
                        var booleanQry = new BooleanQuery();
                        booleanQry.Add(sPQry, Occur.MUST);
                        booleanQry.Add(new TermQuery(new Term("isrelated", "true")), Occur.MUST);
                        sPSubQry = booleanQry;
                    }

                    if (sPSubQry != null && bFilterQry != null)
                    {
                        var boolqry = new BooleanQuery();
                        boolqry.Add(sPSubQry, Occur.MUST);
                        boolqry.Add(bFilterQry, Occur.MUST);
                        qry = boolqry;
                    }
                    else if (sPSubQry != null)
                    {
                        qry = sPSubQry;
                    }
                    else if (bFilterQry != null)
                    {
                        qry = bFilterQry;
                    }


                    if (qry != null && !string.IsNullOrEmpty(m_bsRequest.PendingItemBookSelection))
                    {
                        var booleanQry = new BooleanQuery();
                        
                        Query subBooleanQry = GetQueryForPendingItemBookSelect();
                        booleanQry.Add(qry, Occur.MUST);
                        booleanQry.Add(subBooleanQry, Occur.MUST);
                        qry = booleanQry;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return qry;
        }
        private Query GetQueryForPendingItemBookSelect()
        {
            Query qry = null;
            try
            {
                if (!string.IsNullOrEmpty(m_bsRequest.PendingItemBookSelection))
                {
                    //the logic is we can do a direct match search on text9 field for the given string.
                    //for multiple bookkeys in the text9 field, all the bookeys are contained inside the square right bracket i.e [ ]
                    //so we only needs to pick only that booke key which is given in the request
                    qry = GetCombinedQueryForPhraseSearch("text9", m_bsRequest.PendingItemBookSelection);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return qry;
        }
        private Query GetQueryObjectForBookSearch()
        {
            Query qry = null;
            try
            {
                if (m_bsRequest != null)
                {
                    //first we need to create query for search phrase, if seraching in search phrase is enabled for
                    //this search request. 
                    //And secondly we need to create a filter fields query from the request for the different book filter fields.
                    //in the end we will combine them to form a sub query.
                    string sSearchPhrase = m_bsRequest.SearchPhrase;
                    Query sPSubQry = null;
                    Query bFilterQry = GetBookFilterQuery();
                    if (!string.IsNullOrEmpty(sSearchPhrase))
                    {
                        sPSubQry = GetQueryObjectForSearchPhrase(sSearchPhrase);
                    }

                    if (sPSubQry != null && bFilterQry != null)
                    {
                        var boolqry = new BooleanQuery();
                        boolqry.Add(sPSubQry, Occur.MUST);                 
                        //As all the item fields are mapped in the index on top of their datatype
                        //MUST opertor is used in the boolean query so that is while doing OR, Lucene
                        //wont look into all fields for a particular search term
                        boolqry.Add(bFilterQry, Occur.MUST);

                        qry = boolqry;
                    }                    
                    else if (sPSubQry != null)
                    {
                        qry = sPSubQry;
                    }
                    else if (bFilterQry != null)
                    {
                        qry = bFilterQry;
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return qry;
        }


        private Query GetQueryObjectForSearchPhrase(string sSearchPhrase)
        {
            //Query key object.
            Query qry = null;

            //Query object for securities
            BooleanQuery securityQry = new BooleanQuery();
            try
            {
                 if (!string.IsNullOrEmpty(sSearchPhrase))
                {
                    //get the list of valid filter operators and their associated fields mentioned in the query object.
                    Dictionary <string, FilterOp> validFilterOps = Common.GetListOfValidFilters(sSearchPhrase, SearchEngine.DornenoApp);
                                      
                    foreach (KeyValuePair<string, FilterOp> fields in validFilterOps)
                    {
                        //Create Query object for the different operators
                        List<QueryParam> lstQry = ParseFieldAndGetQuery(fields, Occur.SHOULD);
                        if (lstQry != null && lstQry.Count > 0)
                        {
                            foreach (QueryParam param in lstQry)
                            {
                                if (param != null)
                                {
                                    
                                    securityQry.Add(param.Query, param.BooleanClauseOccur);
                                }
                            }
                        }
                    }

                    if (m_tsRequest != null && m_tsRequest.ItemTypeList.Count == 1)
                    {
                        string sItemType = m_tsRequest.ItemTypeList[0];
                        var boolqry = new BooleanQuery();
                        boolqry.Add(new BooleanClause(securityQry, Occur.MUST));
                        if (string.Compare(sItemType, "file", true) == 0)
                        {
                            var filetypeqry = new BooleanQuery();
                            filetypeqry.Add(new BooleanClause(new TermQuery(new Term("itemtype_key", "blob")), Occur.SHOULD));
                            filetypeqry.Add(new BooleanClause(new TermQuery(new Term("itemtype_key", "scan")), Occur.SHOULD));
                            boolqry.Add(filetypeqry, Occur.MUST);
                        }
                        else if (string.Compare(sItemType, "case", true) == 0)
                        {
                            var casetypeqry = new BooleanQuery();
                            casetypeqry.Add(new BooleanClause(new TermQuery(new Term("itemtype_key", "folder")), Occur.MUST));
                            casetypeqry.Add(GetInClauseQuery("hierarchypathkeys", new string[] {SearchEngine.DornenoApp.Config.ZtcRootBookKey.ToLower()}), Occur.MUST);
                            boolqry.Add(casetypeqry, Occur.MUST); 
                        }
                        else
                        {
                            boolqry.Add(new BooleanClause(new TermQuery(new Term("itemtype_key", sItemType)), Occur.MUST));
                        }
                        qry = boolqry;                        
                    }
                    else
                    {
                        qry = securityQry;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return qry;
        }



        /// <summary>
        /// This funtion is used to add filter to the global query results.This function will be called by the consuming application
        /// </summary>
        /// <param name="sFilterField">qi_form, itemtypekey</param>
        /// <param name="sFilterValue">qi_form value that was selected in reatrival.ascx</param>
        public void AddGlobalFilter(string sFilterField, string sFilterValue)
        {
            if (sFilterField.Trim().Length > 0
                && sFilterValue.Trim().Length > 0)
            {
                if (m_bsRequest != null
                    && string.Compare(sFilterField, "MARK",true)== 0
                    && m_bsRequest.SearchInPendingItemContainerKeys)
                {
                    sFilterValue = SearchEngine.DornenoApp.WorkFlow.TranslateStatus(sFilterValue);
                }
                if (!m_htGlobalFilterFields.ContainsKey(sFilterField.ToLower()))
                {
                    if (m_bsRequest == null || !m_bsRequest.SearchInPendingItemContainerKeys || 
                        @"|URL|".IndexOf("|" + sFilterField + "|", StringComparison.InvariantCultureIgnoreCase) < 0)
                    {
                        m_htGlobalFilterFields.Add(sFilterField.ToLower(), sFilterValue);
                    }
                }
            }
        }
        private static void TranslateIndexResultToTextSearchResult(TextSearchResult ftsResponse,
           IndexSearcher idxSearch, TopDocs idxResults, TextSearchRequest tsRequest)
        {
            if (ftsResponse != null && idxSearch != null
                && idxResults != null
                && idxResults.ScoreDocs != null)
            {
                ScoreDoc[] scoreDocs = idxResults.ScoreDocs;
                if (scoreDocs != null)
                {
                    ftsResponse.TotalRecords = idxResults.TotalHits;
                    IEnumerable<ScoreDoc> checkedDocs = null;
                    //paging impelmented here
                    //skip = -1 and take = -1 will return all the records in the paging
                    if (tsRequest.Skip == -1 || tsRequest.Take == -1)
                    {
                        checkedDocs = scoreDocs.AsEnumerable<ScoreDoc>();
                    }
                    else
                    {
                        checkedDocs = scoreDocs.Skip(tsRequest.Skip).Take(tsRequest.Take);
                    }

                    if (checkedDocs != null)
                    {

                        foreach (ScoreDoc scoreDoc in checkedDocs)
                        {
                            try
                            {
                                Document doc = idxSearch.Doc(scoreDoc.Doc);
                                ftsResponse.SearchResult.Add(new SearchItemResult()
                                {
                                    ScoreRelevance = scoreDoc.Score,
                                    ItemKey = doc.GetField("item_key").StringValue,
                                    ItemTypeKey = doc.GetField("itemtype_key").StringValue,
                                    ItemParentKey = doc.GetField("it_parent_key").StringValue
                                });
                            }
                            catch (Exception ex)
                            {
                                Trace.WriteLine(ex);
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Executes the book query.
        /// </summary>
        /// <param name="qry">The qry.</param>
        /// <param name="idxSearch">The idx search.</param>
        /// <returns></returns>
        private TopDocs ExecuteBookQuery(Query qry, IndexSearcher idxSearch, BookSearchResult bsResponse)
        {
            TopDocs idxResults = null;
            try
            {
                if (qry != null && idxSearch != null && m_bsRequest != null)
                {
                    var sw = new Stopwatch();
                    sw.Start();
                    ChainedFilter chain = GetChainedFilter();
                    Sort sort = GetBookSortOrder();
                    int iPageCount = GetMaxBookPageCount();
                    if (sort != null)
                    {
                        idxResults = idxSearch.Search(qry,
                             chain,
                            iPageCount,
                             sort);
                    }
                    else
                    {
                        idxResults = idxSearch.Search(qry,
                            chain,
                            iPageCount);
                    }
                    sw.Stop();
                    LogLSQuery(qry, chain, iPageCount, sort);
                    bsResponse.ElapsedMilliseconds = sw.ElapsedMilliseconds;
                    SearchEngine.DornenoLog.Debug(
                        string.Format("Book search result total hits are: '{0}' and the elapsed milliseconds: '{1}' ", idxResults.TotalHits, sw.ElapsedMilliseconds));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return idxResults;
        }
        private void LogLSQuery(Query qry, ChainedFilter chain, int iPageCount, Sort sort)
        {
            try
            {
                bool bDebugEnabled = false;
#if DEBUG
                //for debugging purpose only. should never be in final build
                bDebugEnabled = true;
#endif
                if (SearchEngine.DornenoApp.Config.IsProfiling || bDebugEnabled)
                {
                    StringBuilder sbLog = new StringBuilder();
                    if (qry != null)
                    {
                        sbLog.Append("Query: " + qry.ToString());
                    }
                    if (chain != null)
                    {
                        sbLog.AppendLine("Filter: " + chain.ToString());
                    }
                    if (sort != null)
                    {
                        sbLog.AppendLine("Sort: " + sort.ToString());
                    }
                    sbLog.AppendLine("PageCount: " + iPageCount.ToString());
                    Trace.WriteLine("Lucene.net Query: " + sbLog.ToString());
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        private int GetMaxBookPageCount()
        {
            int iPageCount = LuceneSearcher.MAX_SEARCH_RESULT_DOCS;
            try
            {
                if (m_bsRequest != null && m_bsRequest.Skip > -1 && m_bsRequest.Take > 0)
                {
                    iPageCount = m_bsRequest.Skip + m_bsRequest.Take;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return iPageCount;
        }
        private int GetMaxTextSearchPageCount(TextSearchRequest tsRequest)
        {
            int iPageCount = LuceneSearcher.MAX_SEARCH_RESULT_DOCS;
            try
            {
                if (tsRequest != null && tsRequest.Skip > -1 && tsRequest.Take > 0)
                {
                    iPageCount = tsRequest.Skip + tsRequest.Take;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return iPageCount;
        }
        private Sort GetBookSortOrder()
        {
            Sort sort = null;

            List<SortField> lstSortField = new List<SortField>();
            if (m_bsRequest != null && !string.IsNullOrEmpty(m_bsRequest.OrderBy))
            {
                foreach (string sField in m_bsRequest.OrderBy.Split(new char[] { ',' }))
                {
                    try
                    {
                        //default value is Score
                        string sSortFieldName = DornenoGlobal.ConvertNullAndTrim(sField.ToLower());
                        bool bReverseOrder = false;
                        if (sSortFieldName.EndsWith(" asc"))
                        {
                           sSortFieldName = sSortFieldName.Substring(0, sSortFieldName.Length - 4).Trim();
                        }
                        if (sSortFieldName.EndsWith(" desc"))
                        {
                           sSortFieldName = sSortFieldName.Substring(0, sSortFieldName.Length - 5).Trim();
                           bReverseOrder = true;                           
                        }


                        SortField.Type_e sFieldType = SortField.Type_e.STRING;
                        if (App.ItemFieldType(sSortFieldName) == App.FieldType.NUM)
                        {
                            sFieldType = SortField.Type_e.DOUBLE;                           
                        }                        
                        var sortField = new SortField(sSortFieldName.Trim().ToLower(), sFieldType, bReverseOrder);                  
                        if (sortField != null)
                        {
                            lstSortField.Add(sortField);
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex);
                    }                   
                }
                sort = new Sort(lstSortField.ToArray());
            }
            return sort;
        }
        /// <summary>
        /// build result set for book search
        /// </summary>
        /// <param name="bsResponse">The MS response.</param>
        /// <param name="idxSearch">The idx search.</param>
        /// <param name="idxResults">The idx results.</param>
        private void TranslateIndexResultToBookSearchResult(BookSearchResult bsResponse,
            IndexSearcher idxSearch, TopDocs idxResults)
        {
            try
            {
                if (bsResponse != null && m_bsRequest != null && idxSearch != null && idxResults != null)
                {
                    ScoreDoc[] scoreDocs = idxResults.ScoreDocs;
                    if (scoreDocs != null)
                    {
                        bsResponse.TotalRecords = idxResults.TotalHits;
                        IEnumerable<ScoreDoc> checkedDocs = null;
                        //paging impelmented here
                        //skip = -1 and take = -1 will return all the records in the paging
                        if (m_bsRequest.Skip == -1 || m_bsRequest.Take == -1)
                        {
                            checkedDocs = scoreDocs.AsEnumerable<ScoreDoc>();
                        }
                        else
                        {
                            checkedDocs = scoreDocs.Skip(m_bsRequest.Skip).Take(m_bsRequest.Take);
                        }

                        if (checkedDocs != null)
                        {

                            foreach (ScoreDoc scoreDoc in checkedDocs)
                            {
                                try
                                {
                                    Document doc = idxSearch.Doc(scoreDoc.Doc);
                                    bsResponse.SearchResult.Add(new SearchItemResult()
                                    {
                                        ItemKey = doc.GetField("item_key").StringValue
                                    });
                                }
                                catch (Exception ex)
                                {
                                    Trace.WriteLine(ex);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        private TopDocs ExecuteTextQuery(TextSearchResult ftsResponse,
          Query qry, IndexSearcher idxSearch, TextSearchRequest tsRequest)
        {
            TopDocs idxResults = null;
            try
            {
                if (ftsResponse != null && qry != null && idxSearch != null)
                {
                    var sw = new Stopwatch();
                    sw.Start();
                    ChainedFilter chain = GetChainedFilter();
                    
                    int iPageCount = GetMaxTextSearchPageCount(tsRequest);
                    idxResults = idxSearch.Search(qry,
                        chain,
                        iPageCount);
                    sw.Stop();
                    ftsResponse.ElapsedMilliseconds = sw.ElapsedMilliseconds;
                    LogLSQuery(qry, chain, iPageCount, null);
                    SearchEngine.DornenoLog.Debug(
                        string.Format("Full text search result total hits are: '{0}' the elapsed milliseconds: '{1}' ", idxResults.TotalHits, ftsResponse.ElapsedMilliseconds));
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return idxResults;
        }
        private ChainedFilter GetChainedFilter()
        {
            ChainedFilter chainedFilter = null;
            try
            {
                var lstFilter = new List<Filter>();
                var lstLogic = new List<int>();
                //Item Authorisation filter
                AddAuthorizationFilter(lstFilter, lstLogic);
               
                //Filter on Archived field

                AddMandatoryItemFilters(lstFilter, lstLogic);

                if (lstFilter.Count > 0 && lstLogic.Count > 0 && lstFilter.Count == lstLogic.Count)
                {
                    chainedFilter = new ChainedFilter(lstFilter.ToArray(), lstLogic.ToArray());
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }
            return chainedFilter;
        }

        private void AddMandatoryItemFilters(List<Filter> lstfilter, List<int> lstLogic)
        {
            //1. Filter for archived 
            //2. Filter for personal documents
            //3. Filter for item applies to.
            AddArchivedFieldFilter(lstfilter, lstLogic);
            AddPersonalDocumentFilter(lstfilter, lstLogic);
            if (!SearchEngine.DornenoApp.User.IsAdminUser())
            {
                //we dont want to take the applies to into account for admin user.
                AddItemAppliesToFilter(lstfilter, lstLogic);
            }
        }
        private void AddArchivedFieldFilter(List<Filter> lstfilter, List<int> lstLogic)
        {
            try
            {
                DornenoUser dUser = SearchEngine.DornenoApp.User;
                int iMode = DornenoGlobal.ConvertNullToInt32(dUser.GetUserVar(dUser.UserName, "MODE", "1", false));
                QueryWrapperFilter queryFilter = null;
                if (iMode == 1)
                {
                     queryFilter = new QueryWrapperFilter(new TermQuery(new Term("archived", "false")));
                }
                else
                {
                    queryFilter = new QueryWrapperFilter(new TermQuery(new Term("archived", "true")));
                }
                if (queryFilter != null)
                {
                    lstfilter.Add(queryFilter);
                    lstLogic.Add(1);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }
        }
        private void AddPersonalDocumentFilter(List<Filter> lstfilter, List<int> lstLogic)
        {
            try
            {
                if (m_bsRequest == null)//no personal documents filter for book search request
                {
                    DornenoUser dUser = SearchEngine.DornenoApp.User;

                    QueryWrapperFilter queryFilter = null;
                    //For personal documnets we need to take all the personal documents into account of the current user
                    //as well as the ones which are not personal documents i.e have null in value.
                    BooleanClause nullClause = new BooleanClause(new
                      TermQuery(new Term("personaldocumentauthorizationkey", "__null__")), Occur.SHOULD);

                    BooleanClause currentUserClause = new BooleanClause(new
                                    TermQuery(new Term("personaldocumentauthorizationkey", dUser.UserItemKey.Trim().ToLower())), Occur.SHOULD);

                    BooleanQuery qry = new BooleanQuery();
                    qry.Add(nullClause);
                    qry.Add(currentUserClause);

                    queryFilter = new QueryWrapperFilter(qry);
                    if (queryFilter != null)
                    {
                        lstfilter.Add(queryFilter);
                        lstLogic.Add(1);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }
        }

        private void AddItemAppliesToFilter(List<Filter> lstfilter, List<int> lstLogic)
        {
            try
            {
                QueryWrapperFilter queryFilter = null;
                List<string> lstAppliesTo = new List<string>(m_lstUserAndUserProfileKeys);
                lstAppliesTo.Add("__null__");//any records which are null for item applies to should also be included
                queryFilter = GetInClauseFilter("item_applies_to", lstAppliesTo);
                if (queryFilter != null)
                {
                    lstfilter.Add(queryFilter);
                    lstLogic.Add(1);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }
        }

        private void AddAuthorizationFilter(List<Filter> lstfilter, List<int> lstLogic)
        {
            try
            {
                DornenoUser dUser = SearchEngine.DornenoApp.User;
                Config config = SearchEngine.DornenoApp.Config;
                int iDefaultRight = config.DefaultRight;
                int iDefaultAdminRight = config.DefaultAdminRight;
                int iNoAccessRight = 240;
                if (dUser != null && m_lstUserAndUserProfileKeys != null)
                {
                    QueryWrapperFilter allowAccess = GetInClauseFilter("authorizationkeys", m_lstUserAndUserProfileKeys);
                    QueryWrapperFilter noAccess = GetInClauseFilter("noauthorizationkeys", m_lstUserAndUserProfileKeys);

                   
                    if (config.NoAccessHasPriority)
                    {
                        //no access has priority
                        //rights set to deny
                        if (iDefaultRight == iNoAccessRight)
                        {
                            lstfilter.Add(allowAccess);
                            lstLogic.Add(1);
                            lstfilter.Add(noAccess);
                            lstLogic.Add(2);
                        }
                        //rights set to allow and the user is not admin
                        else if (iDefaultRight != iNoAccessRight || (dUser.IsAdminUser() && iDefaultAdminRight != iNoAccessRight))
                        {
                            lstfilter.Add(noAccess);
                            lstLogic.Add(2);
                        }                        
                    }
                    else
                    {
                        if (iDefaultRight == iNoAccessRight)
                        {
                            //rights set to deny
                            lstfilter.Add(allowAccess);
                            lstLogic.Add(1);
                        }
                        else if (iDefaultRight != iNoAccessRight || (dUser.IsAdminUser() && iDefaultAdminRight != iNoAccessRight))
                        {
                            //rights set to allow and the user is not admin. just need bitwise OR of the results. 
                            lstfilter.Add(noAccess);
                            lstLogic.Add(2);
                            lstfilter.Add(allowAccess);
                            lstLogic.Add(0);
                        }

                    }
                    //if both rights and admin rights is set to no access dont include any filter for authorisation
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }

        }
        #region Parse Query For FTS
        private BooleanQuery BuildBookFilterFieldsQuery()
        {
            BooleanQuery bFilterQry = new BooleanQuery();
            try
            {
                if (m_bsRequest.FilterFields.Count > 0)
                {
                    foreach (KeyValuePair<string, Queue<FilterOpEntity>> fields in m_bsRequest.FilterFields)
                    {
                        //skip empty field names and fields where there is no field value specifined
                        if (!string.IsNullOrEmpty(fields.Key) && fields.Value != null && fields.Value.Count > 0)
                        {
                            List<QueryParam> lstQry = ParseFieldAndGetQuery(fields, Occur.MUST);
                            if (lstQry != null && lstQry.Count > 0)
                            {
                                foreach (QueryParam param in lstQry)
                                {
                                    if (param.Query != null)
                                    {
                                        bFilterQry.Add(param.Query, param.BooleanClauseOccur);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bFilterQry;
        }

        private List<QueryParam> ParseFieldAndGetQuery(KeyValuePair<string, Queue<FilterOpEntity>> field, Occur defaultBooleanClauseOccur)
        {
            BooleanQuery bQuery = new BooleanQuery();
            List<QueryParam> lstQuery = new List<QueryParam>();
            string sFieldName = field.Key;
            Queue<FilterOpEntity> qOps = field.Value;
            //we need to store the logical operator in a stack
            Stack<string> sStack = new Stack<string>();
            App.FieldType fType = App.ItemFieldType(field.Key);
            try
            {
                while (qOps.Count > 0)
                {
                    FilterOpEntity currentOperator = qOps.Dequeue();
                    switch (currentOperator.FilterOperation)
                    {
                        case FilterOperations.FilterCompare:
                        case FilterOperations.FilterDate:
                            switch (fType)
                            {
                                case App.FieldType.TEXT:
                                    //<, > , <=, >=, like and not like operator can be used
                                    lstQuery.Add(GetQueryForTextField(sFieldName, currentOperator, defaultBooleanClauseOccur));
                                    break;
                                case App.FieldType.NUM:
                                    //>=,<=,!=,=, >,< operators can be used
                                    lstQuery.Add(GetQueryForNumField(sFieldName, currentOperator, defaultBooleanClauseOccur));
                                    break;
                                case App.FieldType.DATE:
                                    //date operator
                                    lstQuery.Add(GetQueryForDateField(sFieldName, currentOperator, defaultBooleanClauseOccur));
                                    break;
                                case App.FieldType.BOOL:
                                    //only = operator is allowed
                                    QueryParam boolQry = GetQueryForBoolField(sFieldName, currentOperator, defaultBooleanClauseOccur);
                                    if (boolQry != null)
                                    {
                                        lstQuery.Add(boolQry);
                                    }
                                    break;
                            }
                            break;
                        case FilterOperations.FilterOperators:
                            //FTS:- add the logical operator to the stack to deal it later with the two queries
                            if (" and not | or not | and | or ".IndexOf(currentOperator.FilterOperator.ToLower()) > 0)
                            {
                                //found valid operator push it to the stack
                                sStack.Push(currentOperator.FilterOperator.ToLower().Trim());//this operator ahead of the qall field name
                                continue;
                            }
                            else
                            {
                                //invalid operator throw format exception
                                throw new System.Exception();
                            }
                        case FilterOperations.WildCard:
                            lstQuery.Add(GetWildCardQuery(sFieldName, currentOperator, defaultBooleanClauseOccur));
                            break;

                    }
                    //handle logical operator here until the backet operator is comming up
                    if (sStack.Count > 0)
                    {
                        //we should have two queries in the stack for each logical operator
                        //if we find any anomoly in that aswell we throw format exception
                        if (sStack.Count > 1 || lstQuery.Count < 2)
                        {
                            throw new System.Exception("Incorrect placement of logical operators");
                        }

                        string operato = sStack.Pop();
                       
                        Query qry1 = lstQuery.Last().Query;
                        lstQuery.RemoveAt(lstQuery.Count - 1);
                        Query qry2 = lstQuery.Last().Query;
                        lstQuery.RemoveAt(lstQuery.Count - 1);

                        Query masterQry = null;
                        switch (operato.ToLower())
                        {
                            case "and":
                                var qryAnd = new BooleanQuery();
                                qryAnd.Add(qry1, Occur.MUST);
                                qryAnd.Add(qry2, Occur.MUST);
                                masterQry = qryAnd;
                                break;
                            case "or":
                                var qryOr = new BooleanQuery();
                                qryOr.Add(qry1, Occur.SHOULD);
                                qryOr.Add(qry2, Occur.SHOULD);
                                masterQry = qryOr;
                                masterQry = qryOr;
                                break;
                            case "and not":
                                var qryAndNot = new BooleanQuery();
                                qryAndNot.Add(qry1, Occur.MUST);
                                qryAndNot.Add(qry2, Occur.MUST_NOT);
                                masterQry = qryAndNot;
                                break;
                            case "or not":
                                var qryOrNot = new BooleanQuery();
                                qryOrNot.Add(qry1, Occur.SHOULD);
                                qryOrNot.Add(qry2, Occur.MUST_NOT);
                                masterQry = qryOrNot;
                                break;
                        }
                        QueryParam param = new QueryParam();
                        param.Query = masterQry;
                        lstQuery.Add(param);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return lstQuery;
        }
        private QueryParam GetWildCardQuery(string sFieldName, FilterOpEntity currentOperator, Occur defaultBooleanClauseOccur)
        {
            Query qry = null;
            QueryParam param = new QueryParam();
            try
            {
                qry = new WildcardQuery(new Term(sFieldName, currentOperator.FilterValue));
                param.Query = qry;
                param.BooleanClauseOccur = defaultBooleanClauseOccur;
                if (string.Compare(currentOperator.FilterOperator, "NOT LIKE", true) == 0)
                {
                    param.BooleanClauseOccur = Occur.MUST_NOT;
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating wildcard Query for Date Field in GetWildCardQuery for Lucene search engine." + ex);
            }
            return param;
        }
        private QueryParam GetQueryForBoolField(string sFieldName, FilterOpEntity currentOperator, Occur defaultBooleanClauseOccur)
        {
            QueryParam param = null;
            Query qry = null;
            try
            {
                if (!string.IsNullOrEmpty(sFieldName) && !string.IsNullOrEmpty(currentOperator.FilterValue))
                {
                    bool bFilterValue = DornenoGlobal.ConvertNullToBool(currentOperator.FilterValue);
                    qry = new TermQuery(
                        new Term(sFieldName, (bFilterValue == true) ? "true" : "false"));
                    param = new QueryParam();
                    param.Query = qry;
                    param.BooleanClauseOccur = defaultBooleanClauseOccur;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating Query for Bool Field in GetQueryForBoolField  for Lucene search engine." + ex);
            }
            return param;
        }
        private QueryParam GetQueryForDateField(string sFieldName, FilterOpEntity currentOperator, Occur defaultBooleanClauseOccur)
        {
            Query qry = null;
            QueryParam param = new QueryParam();
            try
            {
                DateTime dDateHS = DornenoGlobal.ConvertNullToDate(currentOperator.FilterValue);
                if (string.IsNullOrEmpty(currentOperator.FilterOperator) || currentOperator.FilterOperator == "=")
                {
                    //normal search
                    qry = GetDefaultQueryForDateType(sFieldName, currentOperator.FilterValue);
                }
                else
                {
                    //hs operate
                    DateTime datHigherVal = DateTime.MinValue;
                    DateTime dateLowerVal = DateTime.MaxValue;

                    switch (currentOperator.FilterOperator.Trim())
                    {
                        case ">":
                            datHigherVal = dDateHS;
                            qry = TermRangeQuery.NewStringRange(sFieldName
                               , DateTools.DateToString(datHigherVal, DateTools.Resolution.SECOND)
                               , DateTools.DateToString(dateLowerVal, DateTools.Resolution.SECOND)
                               , false, false);
                            break;
                        case "<":
                            dateLowerVal = dDateHS;
                             qry = TermRangeQuery.NewStringRange(sFieldName
                               , DateTools.DateToString(datHigherVal, DateTools.Resolution.SECOND)
                               , DateTools.DateToString(dateLowerVal, DateTools.Resolution.SECOND)
                               , false, false);
                            break;
                        case ">=":
                            datHigherVal = dDateHS;
                            qry = TermRangeQuery.NewStringRange(sFieldName
                                , DateTools.DateToString(datHigherVal, DateTools.Resolution.SECOND)
                                        , DateTools.DateToString(dateLowerVal, DateTools.Resolution.SECOND)
                                , true, false);
                            break;
                        case "<=":
                            dateLowerVal = dDateHS;                           
                            qry = TermRangeQuery.NewStringRange(sFieldName
                                , DateTools.DateToString(datHigherVal, DateTools.Resolution.SECOND)
                                        , DateTools.DateToString(dateLowerVal, DateTools.Resolution.SECOND)
                                , false, true);
                            break;
                        case "=":
                        case "":
                        default:
                            qry = GetDefaultQueryForDateType(sFieldName, currentOperator.FilterValue);
                            break;
                    }
                }
                param.Query = qry;
                param.BooleanClauseOccur = defaultBooleanClauseOccur;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating Query for Date Field in GetQueryForDateField  for Lucene search engine." + ex);
            }
            return param;
        }
        private QueryParam GetQueryForNumField(string sFieldName, FilterOpEntity currentOperator, Occur defaultBooleanClauseOccur)
        {
            Query qry = null;
            QueryParam param = new QueryParam();
            try
            {
                if (string.IsNullOrEmpty(currentOperator.FilterOperator) || currentOperator.FilterOperator == "=")
                {
                    double dValue = DornenoGlobal.ConvertNullToDouble(currentOperator.FilterValue);
                    qry = NumericRangeQuery.NewDoubleRange(
                        sFieldName, dValue, dValue, true, true);
                }
                else if (currentOperator.FilterOperator == "!=")
                {
                    double dValue = DornenoGlobal.ConvertNullToDouble(currentOperator.FilterValue);
                    var neQry = new BooleanQuery();
                    neQry.Add(NumericRangeQuery.NewDoubleRange(sFieldName, null, dValue, false, false), Occur.SHOULD);
                    neQry.Add(NumericRangeQuery.NewDoubleRange(sFieldName, dValue, null, false, false), Occur.SHOULD);
                    qry = neQry;
                }
                else
                {
                    qry = null;
                    double dHigher = 0;
                    double dLower = 0;
                    bool bIsHigherCompInclusive = false;
                    bool bIsLowerCompInclusive = false;
                    switch (currentOperator.FilterOperator)
                    {
                        case ">":
                            //>
                            dHigher = DornenoGlobal.ConvertStrToNum(currentOperator.FilterValue);
                            dLower = int.MaxValue;
                            bIsHigherCompInclusive = bIsLowerCompInclusive = false;
                            break;
                        case "<":
                            //<
                            dLower = DornenoGlobal.ConvertStrToNum(currentOperator.FilterValue);
                            dHigher = int.MinValue;
                            bIsHigherCompInclusive = bIsLowerCompInclusive = false;
                            break;
                        case ">=":
                            //>=
                            dHigher = DornenoGlobal.ConvertStrToNum(currentOperator.FilterValue);
                            dLower = int.MaxValue;
                            bIsHigherCompInclusive = true;
                            bIsLowerCompInclusive = false;
                            break;
                        case "<=":
                            //<=
                            dLower = DornenoGlobal.ConvertStrToNum(currentOperator.FilterValue);
                            dHigher = int.MinValue;
                            bIsHigherCompInclusive = false;
                            bIsLowerCompInclusive = true;

                            break;
                    }
                    qry = NumericRangeQuery.NewDoubleRange(sFieldName
                        , dHigher
                        , dLower
                        , bIsHigherCompInclusive
                        , bIsLowerCompInclusive);
                }
                param.Query = qry;
                param.BooleanClauseOccur = defaultBooleanClauseOccur;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating Query for Num Field in GetQueryForNumField  for Lucene search engine." + ex);
            }
            return param;
        }
        private QueryParam GetQueryForTextField(string sFieldName, FilterOpEntity currentOperator, Occur defaultBooleanClauseOccur)
        {
            QueryParam param = new QueryParam();
            Query qry = null;
            try
            {
                if (string.IsNullOrEmpty(currentOperator.FilterOperator) || currentOperator.FilterOperator == "=")
                {
                    //normal search
                    qry = GetShouldQueryForTextField(sFieldName, currentOperator.FilterValue);
                }
                else
                {
                    string sLowerVal = string.Empty;
                    string sHigherVal = string.Empty;
                    bool bIsHigherCompInclusive = false;
                    bool bIsLowerCompInclusive = false;
                    bool bOperatorFound = true;
                    switch (currentOperator.FilterOperator)
                    {
                        case ">":
                            //set start to the filter value and end is just the highest string
                            sLowerVal = currentOperator.FilterValue;
                            sHigherVal = null;
                            bIsHigherCompInclusive = bIsLowerCompInclusive = false;
                            break;
                        case "<":
                            //set end to the filter value and start is just a lowest style in lexiconimacally stand point
                            sLowerVal = null;
                            sHigherVal = currentOperator.FilterValue;
                            bIsHigherCompInclusive = bIsLowerCompInclusive = false;
                            break;
                        case ">=":
                            //set start to the filter value and end is just the highest string
                            sLowerVal = currentOperator.FilterValue;
                            sHigherVal = null;
                            bIsHigherCompInclusive = true;
                            bIsLowerCompInclusive = false;
                            break;
                        case "<=":
                            sHigherVal = currentOperator.FilterValue;
                            sLowerVal = null;
                            bIsLowerCompInclusive = true;
                            bIsHigherCompInclusive = false;
                            break;
                        default:
                            bOperatorFound = false;
                            break;
                    }
                    if (bOperatorFound)
                    {
                        qry = TermRangeQuery.NewStringRange(sFieldName,
                               sLowerVal, sHigherVal, bIsHigherCompInclusive, bIsLowerCompInclusive);
                    }

                }
                param.Query = qry;
                param.BooleanClauseOccur = defaultBooleanClauseOccur;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating Query for text Field in GetQueryForTextField  for Lucene search engine." + ex);
            }
            return param;
        }

        private Query GetShouldQueryForTextField(string sFieldName, dynamic filterValue)
        {
            Query qry = null;
            try
            {
                if (!string.IsNullOrEmpty(sFieldName))
                {
                    //for phrase search
                    Query exactMatchQuery = GetCombinedQueryForPhraseSearch(sFieldName, filterValue);
                    if (SearchEngine.DornenoApp.Config.EnableNGramAnalyzing && SearchEngine.NGramTokenizerFieldList.Keys.Contains(sFieldName))
                    {
                        //as it is a ngram tokenizer based field, we will have to look into the field
                        //which is annotated as ngramized.                        
                        BooleanQuery bQuery = new BooleanQuery();
                        bQuery.Add(exactMatchQuery, Occur.SHOULD);
                        Query query1 = GetCombinedQueryForPhraseSearch(SearchEngine.NGramTokenizerFieldList[sFieldName], filterValue);
                        bQuery.Add(query1, Occur.SHOULD);
                        qry = bQuery;
                    }
                    else
                    {
                        //Default, just search in the field used for search phrase
                        qry = exactMatchQuery;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return qry;
        }
        private Query GetCombinedQueryForPhraseSearch(string sFieldName, string filterValue)
        {
            Query qry = null;
            try
            {
                BooleanQuery bQuery = new BooleanQuery();
                foreach (string sSearchPhrase in filterValue.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    TermQuery tmpQry = new TermQuery(new Term(sFieldName, sSearchPhrase));
                    bQuery.Add(tmpQry, Occur.MUST);
                }
                qry = bQuery;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                qry = new TermQuery(new Term(sFieldName, filterValue));
            }
            return qry;
        }

        private Query GetDefaultQueryForDateType(string sFieldName, string sfilterDateValue)
        {
            Query query = null;
            try
            {
                DateTime datLowerVal = DateTime.MinValue;
                DateTime datHigherVal = DateTime.MinValue;
                Common.GetLowerAndUpperDateValues(sfilterDateValue,
                  ref datLowerVal, ref datHigherVal);
                query = TermRangeQuery.NewStringRange(sFieldName
                 , DateTools.DateToString(datLowerVal, DateTools.Resolution.SECOND)
                 , DateTools.DateToString(datHigherVal, DateTools.Resolution.SECOND)
                 , true, true);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                this.SearchEngine.DornenoLog.Error("Error in generating default query date query." + ex);
            }
            return query;
        }
        #endregion
        private BooleanQuery GetBookFilterQuery()
        {
            var qry = new BooleanQuery();
            try
            {
                var bookqry = new BooleanQuery();
                string sFieldName = "it_parent_key";

                if (m_bsRequest.SearchInHierarchyPath)
                { sFieldName = "hierarchypathkeys"; }
                if (m_bsRequest.SearchInPendingItemContainerKeys)
                { sFieldName = "pendingitemcontainerkey"; }

                bookqry = GetEqualClauseQuery(sFieldName, m_bsRequest.BookKey.Replace(" ", string.Empty));

               
                if (m_bsRequest.ExclusiveDocumentBookKeys != null && m_bsRequest.ExclusiveDocumentBookKeys.Count > 0)
                {
                    sFieldName = @"hierarchypathkeys";
                    //book query should be written her like match should for all bookkeys
                    bookqry = GetInClauseQuery(sFieldName, m_bsRequest.ExclusiveDocumentBookKeys);
                }
                else if (m_bsRequest.SearchInPendingItemContainerKeys &&
                    m_bsRequest.BookKey.IndexOf("|") >= 0)
                {
                    sFieldName = @"pendingitemcontainerkey";
                    bookqry = GetInClauseQuery(sFieldName, m_bsRequest.BookKey.Split(new char[] { '|' }).ToList());

                }
                //check if folderhierachypathfilter is selected
                //if this folder filter is there, we need to include the filter as well
               
                if (!string.IsNullOrEmpty(m_bsRequest.FolderHierarchyPathKey))
                {
                    sFieldName = @"folderhierarchypathkeys";
                    BooleanQuery fHierarchyQry = GetEqualClauseQuery(sFieldName, m_bsRequest.FolderHierarchyPathKey);

                    var bQry = new BooleanQuery();
                    bQry.Add(bookqry, Occur.MUST);
                    bQry.Add(fHierarchyQry, Occur.MUST);
                    bookqry = bQry;
                }

                //need to check for filter fields 
                BooleanQuery bFilterQry = null;
                if (m_bsRequest.FilterFields.Count > 0)
                {
                    bFilterQry = BuildBookFilterFieldsQuery();
                }
                qry = bookqry;
                if (bFilterQry != null && bFilterQry.Clauses.Count() > 0)
                {
                    var boolqry = new BooleanQuery();
                    boolqry.Add(bookqry, Occur.MUST);
                    boolqry.Add(bFilterQry, Occur.MUST);

                    qry = boolqry;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return qry;
        }

        private QueryWrapperFilter GetInClauseFilter(string sFieldName, IEnumerable<string> values)
        {
            QueryWrapperFilter filter = null;
            try
            {
                filter = new QueryWrapperFilter(GetInClauseQuery(sFieldName, values));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return filter;
        }
        private BooleanQuery GetInClauseQuery(string sFieldName, IEnumerable<string> values)
        {
            BooleanQuery qry = new BooleanQuery();
            try
            {
                if (!string.IsNullOrEmpty(sFieldName) && values != null && values.Count() > 0)
                {
                    sFieldName = sFieldName.ToLower();
                    //append the term should in a boolean query and pass it to filter
                    foreach (string sInValue in values)
                    {
                        qry.Add(new TermQuery(new Term(sFieldName, sInValue.ToLower())), Occur.SHOULD);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return qry;
        }
        private QueryWrapperFilter GetEqualClauseFilter(string sFieldName, string sFieldValue)
        {
            QueryWrapperFilter filter = null;
            try
            {
                if (!string.IsNullOrEmpty(sFieldName) && !string.IsNullOrEmpty(sFieldValue))
                {
                    BooleanQuery qry = new BooleanQuery();
                    qry.Add(new TermQuery(new Term(sFieldName.ToLower(), sFieldValue.ToLower())), Occur.SHOULD);
                    filter = new QueryWrapperFilter(qry);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return filter;
        }
        private BooleanQuery GetEqualClauseQuery(string sFieldName, string sFieldValue)
        {
            BooleanQuery qry = null;
            try
            {
                if (!string.IsNullOrEmpty(sFieldName) && !string.IsNullOrEmpty(sFieldValue))
                {
                    qry = new BooleanQuery();
                    qry.Add(new TermQuery(new Term(sFieldName.ToLower(), sFieldValue.ToLower())), Occur.SHOULD);

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return qry;
        }
        private Query ParseQuery(string sSearchQuery, QueryParser parser)
        {
            //wild cards will be allowed by default
            parser.AllowLeadingWildcard = AllowLeadingWildcard;
            Query query;
            try
            {
                sSearchQuery = sSearchQuery.Trim().ToLower();
                if (!sSearchQuery.EndsWith("*"))
                {
                    sSearchQuery += "*";
                }
                if (sSearchQuery.StartsWith("*") || sSearchQuery.StartsWith("?"))
                {
                    parser.AllowLeadingWildcard = true;
                }
                query = parser.Parse(sSearchQuery);
            }
            catch (ParseException ex)
            {
                SearchEngine.DornenoLog.Error("Query parser exception", ex);
                query = null;
            }
            if (query == null || string.IsNullOrEmpty(query.ToString()))
            {
                string resultQuery = Regex.Replace(sSearchQuery, @"[^\w\.@-]", " ");
                query = parser.Parse(resultQuery);
            }
            SearchEngine.DornenoLog.Debug(string.Format("Parsed query for Lucene: \"{0}\"", query));
            return query;
        }

        private LuceneNetSearchEngine SearchEngine { get; set; }
        
        private Hashtable m_htGlobalFilterFields = new Hashtable();
        private Dictionary<string, float> m_dicBoostFields;
        private BookSearchRequest m_bsRequest = null;
        private TextSearchRequest m_tsRequest = null;
        private List<string> m_lstUserAndUserProfileKeys = null;

        public void Dispose()
        {

        }
    }
}
