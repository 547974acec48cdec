/*
 * Serves search and indexing calls against one external search engine shared by the whole process,
 * either through .NET Remoting, since ExternalSearchEngineServiceCall is a MarshalByRefObject, or
 * through the Web API SearchController, which builds a new service call per request and hands it
 * the request headers. Each call derives its App from the UserName, ClientIP and Language headers
 * and caches one App per user name in JOINUsers. Every search, index and delete call on the shared
 * engine runs under m_searchEngineLock, and the engine is switched to the caller's App on each
 * access. Add or update failures that are not time-outs go to a static retry queue, which
 * ProcessRetryAddOrUpdateItems drains, dropping items whose database timestamp has changed since.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using Dorneno.EvdaBex;
using Dorneno.Search;
using Dorneno.Search.Entities;
using Dorneno.Search.Enums;
using Dorneno.Search.Interfaces;
using Dorneno.DornenoApp;
using Dorneno.Platform.SDK;
using Dorneno.EvdaBex.Apm;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices.Search
{
    /// <summary>
    /// Cache entry pairing a user name with the App built for it; the App's CreationTime decides
    /// when RemoveExpiringJOINUsers drops the entry.
    /// </summary>
    public class JOINUser
    {
        public string Name { get; set; }

        public App DornenoApp { get; set; }
    }
    public class ExternalSearchEngineServiceCall : MarshalByRefObject, IDornenoExternalSearchEngineServiceCall
    {
        /// <summary>
        /// Wait in milliseconds after a failed retry before the item is queued again.
        /// </summary>
        private const int RETRY_FAILED_MS = 30000;
        /// <summary>
        /// Pause in milliseconds after each pass of the retry loop.
        /// </summary>
        private const int DELAY_MS = 50;
        /// <summary>
        /// RetryCount at which a failing item is dropped instead of queued again.
        /// </summary>
        private const int MAX_RETRY = 10;
        /// <summary>
        /// Keys ignore case, so user names that differ only in case share one App; "." stands for
        /// calls without a user name.
        /// </summary>
        private static readonly ConcurrentDictionary<string, JOINUser> JOINUsers = new ConcurrentDictionary<string, JOINUser>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Queue containing items that are not indexed because the index server was not available.
        /// </summary>
        private static readonly ConcurrentQueue<IndexItemObject> RetryAddOrUpdateItems = new ConcurrentQueue<IndexItemObject>();

        /// <summary>
        /// Created on the first SearchEngine access and shared by all instances; RetryAddOrUpdate
        /// and ProcessRetryAddOrUpdateItems read it directly, so they depend on an earlier call
        /// having created it.
        /// </summary>
        private static IExternalSearchEngine m_searchEngine = null;
        private static readonly object m_searchEngineLock = new object();
        /// <summary>
        /// Header name to value for the current call, either set by SearchController or filled from
        /// remoting headers by InitCallContext.
        /// </summary>
        private Hashtable m_htCallContext;

        internal void SetCallContext(Hashtable htCallContext)
        {
            this.m_htCallContext = htCallContext;
        }

        /// <summary>
        /// Returns underlying search engine object
        /// </summary>
        private IExternalSearchEngine SearchEngine
        {
            // The getter takes no lock itself; every caller in this class reads it inside
            // m_searchEngineLock, which keeps the App switch and the engine call that follows
            // together.
            get
            {
                try
                {
                    if (m_searchEngine == null)
                    {
                        m_searchEngine = ExternalSearchEngine.GetSearchEngineEntity(DornenoApp);
                    }
                    else
                    {
                        // On later accesses the shared engine is pointed at the current caller's
                        // App, so the call runs with that user's data; a null App keeps the
                        // previous one.
                        if (DornenoApp != null)
                            m_searchEngine.DornenoApp = DornenoApp;
                    }

                    if (m_searchEngine == null)
                        Trace.WriteLine("ExternalSearchEngineServiceCall.ExternalSearchEngine: SearchEngine object is null.");
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }

                return m_searchEngine;
            }
        }

        /// <summary>
        /// Builds a reduced copy of the entity and indexes it inside an APM transaction named after
        /// the item; items marked as deleted are sent with only ItemKey and ContainerKey. On
        /// failure the error is traced, a failure that is not a time-out queues the copy for retry,
        /// and the exception is rethrown to the caller.
        /// </summary>
        public void AddOrUpdateItem(IndexItemObject indexEntity)
        {
            IndexItemObject retryEntity = null;
            try
            {
                if (indexEntity.MarkAsDeleted)
                {
                    if (DornenoApp.Config.LogActivitiesIndexRequests)
                        Trace.WriteLine("Received record to be marked as deleted. ITEM_KEY:" + indexEntity.ItemKey);

                    using (new Transaction("MarkItemAsDeleted-" + indexEntity.ItemKey, "query",  GetApmDistributedContext()))
                    {

                        retryEntity = new IndexItemObject
                    { 
                        ItemKey = indexEntity.ItemKey, 
                        ContainerKey = indexEntity.ContainerKey,
                    };

                    lock (m_searchEngineLock)
                    {
                        SearchEngine.AddOrUpdateItem(retryEntity);
                    }
                }
                }
                else
                {
                    if (DornenoApp.Config.LogActivitiesIndexRequests)
                        Trace.WriteLine("Received record for indexing. ITEM_KEY:" + indexEntity.ItemKey);

                    using (new Transaction("AddOrUpdateItem-" + indexEntity.ItemKey, "query", GetApmDistributedContext()))
                    {

                        retryEntity = new IndexItemObject
                    {
                        ItemKey = indexEntity.ItemKey,
                        ItemType = indexEntity.ItemType,
                        IndexChildRecords = indexEntity.IndexChildRecords,
                        MainItemKey = indexEntity.MainItemKey,
                    };

                    lock (m_searchEngineLock)
                    {
                        SearchEngine.AddOrUpdateItem(retryEntity);
                    }
                }
            }
            }
            catch (Exception ex)
            {
                if (DornenoApp.Config.LogActivitiesIndexRequests)
                    Trace.WriteLine("Error occured while indexing ITEM_KEY:" + indexEntity.ItemKey);

                Trace.WriteLine(ex);
                // If the failure came before retryEntity was built it is still null, and
                // RetryAddOrUpdate ignores null.
                if( !DornenoExternalSearchEngineServiceClient.IsServiceTimeOutException(ex))
                {
                    RetryAddOrUpdate(retryEntity);
                }
                throw;
            }
        }

        /// <summary>
        /// Records the item's current database timestamp and increments RetryCount before queueing,
        /// so the retry loop can skip items changed in the meantime and stop at MAX_RETRY. The
        /// timestamp is read through the App of m_searchEngine; any exception there is traced and
        /// the item is not queued.
        /// </summary>
        internal static void RetryAddOrUpdate(IndexItemObject indexEntity)
        {
            try
            {
                if (indexEntity != null)
                {
                    //Store current timestamp
                    indexEntity.RetryItemTimestamp = m_searchEngine.DornenoApp.Item.GetItemTimeStamp(indexEntity.ItemKey);
                    indexEntity.RetryCount++;
                    Trace.WriteLine( string.Format("RetryAddOrUpdateItems.Enqueue {0} timestamp {1} retry count {2}", indexEntity.ItemKey, indexEntity.RetryItemTimestamp,indexEntity.RetryCount) );
                    //Enqueue item for future retry
                    RetryAddOrUpdateItems.Enqueue(indexEntity);
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        /// <summary>
        /// Drains the retry queue on the calling thread and returns true if at least one pass found
        /// the queue non-empty; until the shared engine and its App exist it does nothing and
        /// returns false.
        /// </summary>
        public static bool ProcessRetryAddOrUpdateItems()
        {
            bool bResult = false;
            try
            {
                if (m_searchEngine != null && m_searchEngine.DornenoApp != null)
                {
                    // Items queued again by failed retries below keep this loop running, so one
                    // call can last a long time with 30-second waits.
                    while(!RetryAddOrUpdateItems.IsEmpty)
                    {
                        bResult = true;
                        IndexItemObject entity;
                        if(RetryAddOrUpdateItems.TryDequeue(out entity))
                        {
                            //Check if item has been changed while waiting in queue
                            string timestamp = m_searchEngine.DornenoApp.Item.GetItemTimeStamp(entity.ItemKey);
                            // Compared ignoring case; any difference means the item changed after
                            // it was queued, and it is dropped here without indexing.
                            if(string.Compare( entity.RetryItemTimestamp, timestamp, true) != 0)
                            {
                                Trace.WriteLine( string.Format("Not reindexing {0} because its database timestamp {1} is different from queued timestamp {2}.", entity.ItemKey, timestamp, entity.RetryItemTimestamp) );
                            }
                            else
                            {
                                Trace.WriteLine(string.Format("Retrying AddOrUpdateItem({0})", entity.ItemKey));

                                try
                                {
                                    lock (m_searchEngineLock)
                                    {
                                        m_searchEngine.AddOrUpdateItem(entity);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Trace.Write(ex);
                                    // Time-out failures are dropped. Trace of the count:
                                    // AddOrUpdateItem's failure queues the item with RetryCount 1,
                                    // each failed retry at counts 1 to 9 queues it again with
                                    // count + 1, and a failure at count 10 drops it, so an item
                                    // gets at most ten retries.
                                    if( !DornenoExternalSearchEngineServiceClient.IsServiceTimeOutException(ex))
                                    {
                                        if (entity.RetryCount >= MAX_RETRY)
                                        {
                                            Trace.WriteLine(string.Format("Maximum AddOrUpdate retry count reached for item {0}", entity.ItemKey));
                                        }
                                        else
                                        {
                                            //Wait a bit..
                                            Thread.Sleep(RETRY_FAILED_MS);
                                            // store for future retries
                                            RetryAddOrUpdate(entity);
                                        }
                                    }
                                }
                            }
                        }
                        // Runs on every pass, also when TryDequeue found nothing because another
                        // thread took the item.
                        Thread.Sleep(DELAY_MS);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return bResult;
        }

        /// <summary>
        /// Sends key, type and main key under the lock; errors are traced and rethrown, and deletes
        /// are never retried.
        /// </summary>
        public void DeleteItem(IndexItemObject indexEntity)
        {
            try
            {
                IndexItemObject deleteItemEntity = new IndexItemObject
                                                       {
                                                           ItemKey = indexEntity.ItemKey,
                                                           ItemType = indexEntity.ItemType,
                                                           MainItemKey = indexEntity.MainItemKey,
                                                       };

                lock (m_searchEngineLock)
                {
                    SearchEngine.DeleteItem(deleteItemEntity);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        /// Returns null when the search throws.
        /// </summary>
        public TextSearchResult TextSearch(TextSearchRequest textSearchRequest)
        {
            TextSearchResult searchResult = null;
            try
            {
                using (new Transaction("TextSearch", "query", GetApmDistributedContext()))
                {
                    lock (m_searchEngineLock)
                    {
                        searchResult = SearchEngine.TextSearch(textSearchRequest);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return searchResult;
        }

        public BookSearchResult BookSearch(BookSearchRequest bookSearchRequest)
        {
            BookSearchResult searchResult = null;

            try
            {
                using (new Transaction("BookSearch", "query", GetApmDistributedContext()))
                {
                    lock (m_searchEngineLock)
                    {
                        // The request's flag is written into the caller's App config inside the
                        // lock, just before the search that reads it; on error the exception is
                        // rethrown only when that flag is set, otherwise null is returned.
                        DornenoApp.Config.ThrowErrorOnTimeOut = bookSearchRequest.ThrowErrorOnTimeOut;
                        searchResult = SearchEngine.BookSearch(bookSearchRequest);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);

                if (bookSearchRequest.ThrowErrorOnTimeOut)
                {
                    throw;
                }
            }
            return searchResult;
        }

        /// <summary>
        /// Uses its own engine entity, disposed afterwards, instead of the shared locked one. The
        /// reindex runs only when ValidateSearchRequest reports None, and only then, with no
        /// exception, is true returned.
        /// </summary>
        public bool ReIndex(ReindexRequest riRequest)
        {
            bool bResult = false;
            try
            {
                using (IExternalSearchEngine searchEngineEntity =
                                        ExternalSearchEngine.GetSearchEngineEntity(DornenoApp))
                {
                    ExternalSearchEngineErrorCode errorCode = searchEngineEntity.ValidateSearchRequest;

                    if (errorCode == ExternalSearchEngineErrorCode.None)
                    {
                        searchEngineEntity.ReIndex(riRequest);
                        bResult = true;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return bResult;
        }

        /// <summary>
        /// Returns null when the engine throws; SuggestSimilar below follows the same rule.
        /// </summary>
        public SuggestionResult SuggestTermsFor(SuggestionRequest srRequest)
        {
            SuggestionResult searchResult = null;
            try
            {
                lock (m_searchEngineLock)
                {
                    searchResult = SearchEngine.SuggestTermsFor(srRequest);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return searchResult;
        }

        public SuggestSimilarResult SuggestSimilar(SuggestSimilarRequest ssRequest)
        {
            SuggestSimilarResult searchResult = null;
            try
            {
                lock (m_searchEngineLock)
                {
                    searchResult = SearchEngine.SuggestSimilar(ssRequest);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return searchResult;
        }

        /// <summary>
        /// If called, this _WILL_ fail in case of an error
        /// </summary>
        /// <returns></returns>
        public bool IsAlive()
        {
            // simulated error for test purposes
            DornenoContinuousBackgroundProcess.DebugTimerExpired("SearchIsAliveIntervalSeconds");

            // Nothing here catches an exception from the debug hook, so it reaches the caller in
            // place of true.
            return true;
        }

        /// <summary>
        /// Ready is assumed without a probe when the external engine is off and the REST API is
        /// used inside a container. Otherwise a one-hit search for a new GUID string runs through
        /// the shared engine, and ready means it returned a result with an empty ErrorCode; any
        /// exception gives false.
        /// </summary>
        public bool IsReady()
        {
            if (!DornenoApp.Config.UseExternalSearchEngine && DornenoGlobal.UseSearchRestApi && DornenoGlobal.RunningInContainer())
                return true;

            TextSearchResult searchResult = null;
            try
            {
                //Dummy search request
                TextSearchRequest sr = new TextSearchRequest
            {
                SearchPhrase = Guid.NewGuid().ToString("N").ToLower(),
                    Take = 1
            };
            lock (m_searchEngineLock)
            {
                searchResult = SearchEngine.TextSearch(sr);
            }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return searchResult != null && string.IsNullOrEmpty(searchResult.ErrorCode);
        }

        /// <summary>
        /// Create DORNENO APP
        /// </summary>
        private App DornenoApp
        {
            get
            {
                App oApp = null;

                try
                {
                    string sUserName = GetCallContextHeaderValue("UserName");
                    string sClientIP = GetCallContextHeaderValue("ClientIP");
                    string lanuage = GetCallContextHeaderValue("Language");

                    // Calls without UserName use the key ".", and their App gets no user data
                    // loaded.
                    string key = string.IsNullOrEmpty(sUserName) ? "." : sUserName;

                    // oApp is set only when this call's factory runs; when the user was already
                    // cached it stays null and the cached App is taken below.
                    var joinUser = JOINUsers.GetOrAdd(key, sKey =>
                    {
                        //This user is not in dictionary.. Yup this is a new user..
                        oApp = CreateApplicationObject(oApp);

                        if (string.Compare(sKey, ".", true) != 0)
                        {
                            oApp.User.LoadUserData(sKey);
                        }

                        var newJoinUser = new JOINUser
                        {
                            Name = sKey,
                            DornenoApp = oApp,
                        };
                        return newJoinUser;
                    });

                    if (joinUser != null && oApp == null)
                    {
                        oApp = joinUser.DornenoApp;
                    }

                    if (oApp != null)
                    {
                        // ClientIP and Language are written onto the cached App that all calls for
                        // the same user share, so it holds the values of the latest caller.
                        if (!string.IsNullOrEmpty(sClientIP))
                        {
                            oApp.Config.ClientIP = sClientIP;
                        }

                        if (!string.IsNullOrEmpty(lanuage) && oApp.User != null && string.Compare(oApp.User.Language, lanuage) != 0)
                        {
                            oApp.User.Language = lanuage;
                        }
                    }
                    else
                    {
                        Trace.WriteLine("DornenoApp is not set for ExternalSearchEngineServiceCall", "WARNING");
                    }
                }
                catch (Exception e)
                {
                    Trace.Write(e);
                }

                // Null when anything above threw.
                return oApp;
            }
        }

        /// <summary>
        /// Returns the "Apm" header, or an empty string when it is absent.
        /// </summary>
        private string GetApmDistributedContext()
        {
            try
            {
                return GetCallContextHeaderValue("Apm");
            }
            catch(Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }

        internal static string AdminSection { get; set; }


        /// <summary>
        /// Fills the header table on first use, then returns the trimmed value, or an empty string
        /// when the name is missing or the lookup throws.
        /// </summary>
        private string GetCallContextHeaderValue(string sVariableName)
        {
            try
            {
                InitCallContext();

                if (m_htCallContext.ContainsKey(sVariableName))
                {
                    return DornenoGlobal.ConvertNullAndTrim(m_htCallContext[sVariableName]);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return string.Empty;
        }

        /// <summary>
        /// Remove cached users from JOINUsers collection, 
        /// if exceed 15 minutes
        /// </summary>
        internal static bool RemoveExpiringJOINUsers()
        {
            // Removes entries whose App was created more than 15 minutes ago; the keys are copied
            // to a list first so removal does not disturb the enumeration. The result reflects
            // only the last TryRemove, so it is false when nothing has expired.
            bool bResult = false;
            try
            {
                foreach (var joinUser in JOINUsers.Where(user => (DateTime.Now - user.Value.DornenoApp.CreationTime).TotalMinutes > 15).Select(user => user.Key).ToList())
                {
                    JOINUser user;
                    bResult = JOINUsers.TryRemove(joinUser, out user);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// The argument is not used; a new App is built from the ini path and the static
        /// AdminSection, which SearchController sets.
        /// </summary>
        private App CreateApplicationObject(App oApp)
        {
            oApp = new App(App.GetQuanoBexIniPath(), AdminSection);

            return oApp;
        }

        private void InitCallContext()
        {
            try
            {
                // Remoting headers are read only while no table is set and the REST API is off;
                // the controller always supplies a table, so this branch is skipped for its calls.
                if (m_htCallContext == null && !DornenoGlobal.UseSearchRestApi)
                {
                    m_htCallContext = new Hashtable();
                    Header[] oHeaders = CallContext.GetHeaders();

                    foreach (var oHeader in oHeaders)
                    {
                        m_htCallContext.Add(oHeader.Name, DornenoGlobal.ConvertNullAndTrim(oHeader.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            // When no headers arrived, an empty table takes the place of the old one and a trace
            // is written; lookups then return empty strings.
            if (m_htCallContext == null || m_htCallContext.Count == 0)
            {
                m_htCallContext = new Hashtable();
                Trace.WriteLine("GetCallContextHeaderValue: no headers sent by client");
            }
        }
    }

    /// <summary>
    /// Web API front end that forwards each action to an ExternalSearchEngineServiceCall built for
    /// the current request.
    /// </summary>
    public class SearchController : System.Web.Http.ApiController, IDornenoExternalSearchEngineServiceCall
    {
        static ExternalSearchEngineServiceCall m_searchService;
        /// <summary>
        /// Names of the request headers copied into the call context, separated by '|'.
        /// </summary>
        private const string REQUESTCONTEXTHEADERS = "UserName|ClientIP|Language|Apm";

        internal static string AdminSection { get; set; }

        private Hashtable GetRequestContextHeaders()
        {
            var headers = new Hashtable();
            try
            {
            foreach (var header in REQUESTCONTEXTHEADERS.Split('|'))
                {
                    // Every name is added, with an empty string when the header is absent, so the
                    // table holds four entries and InitCallContext keeps it.
                    headers.Add(header, GetHeaderValue(header));
                }
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return headers;
        }

        private string GetHeaderValue(string sHeader)
        {
            // Only the first value of a repeated header is used.
            if (this.Request.Headers.Contains(sHeader))
            {
                IEnumerable<string> values; this.Request.Headers.TryGetValues(sHeader, out values);
                return values.FirstOrDefault();
            }

            return string.Empty;
        }

        private ExternalSearchEngineServiceCall SearchService
        {
            get
            {
                // The first access in the process creates the static instance, passes AdminSection
                // on to the service class and purges expired cached users; later accesses skip
                // this.
                if(m_searchService == null)
                {
                    m_searchService = new ExternalSearchEngineServiceCall();
                    ExternalSearchEngineServiceCall.AdminSection = AdminSection;
                    ExternalSearchEngineServiceCall.RemoveExpiringJOINUsers();
                }
                // Each access returns a new instance bound to this request's headers, so the user
                // context of one request does not carry over to the next.
                var searchService = new ExternalSearchEngineServiceCall();
                searchService.SetCallContext(GetRequestContextHeaders());
                return searchService;
            }
        }

        public void AddOrUpdateItem(IndexItemObject indexEntity)
        {
            try
            {
                SearchService.AddOrUpdateItem(indexEntity);
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex);
                // A failure becomes an HTTP 500 response instead of an exception reaching the
                // framework.
                this.ActionContext.Response = new System.Net.Http.HttpResponseMessage(System.Net.HttpStatusCode.InternalServerError) { Content = new System.Net.Http.StringContent("application/json") };
            }
        }

        [System.Web.Http.HttpPost]
        public void DeleteItem(IndexItemObject indexEntity)
        {
            try
            {
                SearchService.DeleteItem(indexEntity);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                this.ActionContext.Response = new System.Net.Http.HttpResponseMessage(System.Net.HttpStatusCode.InternalServerError) { Content = new System.Net.Http.StringContent("application/json") };
            }
        }

        public TextSearchResult TextSearch(TextSearchRequest textSearchRequest)
        {
            // No catch here; the service method already returns null on errors.
            return SearchService.TextSearch(textSearchRequest);
        }

        public BookSearchResult BookSearch(BookSearchRequest bookSearchRequest)
        {
            try
            {
                return SearchService.BookSearch(bookSearchRequest);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                // As in the service, the exception reaches the client only when the request asks
                // for it; otherwise null is returned.
                if (bookSearchRequest != null && bookSearchRequest.ThrowErrorOnTimeOut)
                {
                    throw;
                }
            }
            return null;
        }

        public bool ReIndex(ReindexRequest riRequest)
        {
            bool bResult = false;
            try
            {
                bResult = SearchService.ReIndex(riRequest);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bResult;
        }

        public SuggestionResult SuggestTermsFor(SuggestionRequest srRequest)
        {
            SuggestionResult searchResult = null;
            try
            {
                searchResult = SearchService.SuggestTermsFor(srRequest);
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return searchResult;
        }

        public SuggestSimilarResult SuggestSimilar(SuggestSimilarRequest ssRequest)
        {
            SuggestSimilarResult searchResult = null;
            try
            {
                searchResult = SearchService.SuggestSimilar(ssRequest);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return searchResult;
        }

        [System.Web.Http.HttpGet]
        public bool IsAlive()
        {
            // Always true; the debug hook that the service's IsAlive calls is not run here.
            return true;
        }

        [System.Web.Http.HttpGet]
        public bool IsReady()
        {
            return SearchService.IsReady();
        }
    }
}
