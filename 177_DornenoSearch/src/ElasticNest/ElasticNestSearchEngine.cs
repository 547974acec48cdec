/*
 * Implements the external search engine on top of the NEST Elasticsearch client. It builds one
 * ElasticClient from configuration, creates the index when it is missing, and hands indexing to a
 * lazily created ElasticNestIndexWriter and each search to a short-lived ElasticNestSearcher. Init
 * must run first, because it builds the client that validation, searching, mapping changes and
 * index deletion all read through ElasticClientObject. Every search first runs
 * ValidateSearchRequest, which checks configuration, index existence and the read-only block
 * before any query is sent. Bulk indexing turns index refresh off when it creates the index, and
 * the reindex path and the finalizer set refresh back to 1 ms.
 */
#region

using Dorneno.DornenoApp;
using Dorneno.Search.Entities;
using Dorneno.Search.Enums;
using Dorneno.Search.ElasticNest.ElasticEntities;
using Dorneno.Search.Interfaces;
using Dorneno.Diagnostics;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Data;
using Newtonsoft.Json;
using Nest;
using Dorneno.GaltaNia;
using System.Net;
using System.Net.Security;
using Dorneno.EvdaBex;
using System.Security.Cryptography.X509Certificates;
using Dorneno.EvdaBex.Apm;

#endregion

namespace Dorneno.Search.ElasticNest
{
    /// <summary>
    /// State is per instance: the client, the cached certificate decision and the lazily built
    /// writer belong to one engine. The exception is the static ForceCreateIndexRecords flag that
    /// DeleteIndex sets on ExternalSearchEngine.
    /// </summary>
    internal class ElasticNestSearchEngine : ExternalSearchEngine, IElasticSearchEngine
    {
        #region member variables

        ElasticNestIndexWriter m_writer;
        /// <summary>
        /// Null until the first TLS validation callback runs. After that it holds the accept or
        /// reject decision that ValidateServerCertificate reuses for later handshakes.
        /// </summary>
        bool? m_bValidateServerCertificateSuccessed;

        /// <summary>
        /// Built by SetElasticClient. It stays null when the server URL is empty or client setup
        /// throws, and ValidateSearchRequest then reports ConfigError.
        /// </summary>
        Nest.ElasticClient m_OElasticClient;

        /// <summary>
        /// Both constants are 10000, which is the Elasticsearch default for
        /// index.max_result_window, the largest from plus size a normal search may page to.
        /// </summary>
        public const int SCROLL_SIZE = 10000;
        public const int MAX_RESULT_WINDOW = 10000;
        #endregion

        #region properties

        /// <summary>
        /// Read from configuration on each access. The same name is used for existence checks,
        /// settings updates, mapping changes, field lookups and deletion.
        /// </summary>
        public override string IndexName
        {
            get
            {
                string name = DornenoApp.Config.ElasticIndexName;
                try
                {
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return name;
            }
        }

        internal Nest.ElasticClient ElasticClientObject
        {
            get { return m_OElasticClient; }
            set { m_OElasticClient = value; }
        }

        /// <summary>
        /// Created on first read and then kept. Because the getter never returns null, Dispose
        /// always reaches Writer.Dispose, and it builds a writer first if none exists yet.
        /// </summary>
        internal ElasticNestIndexWriter Writer
        {
            get
            {
                if (m_writer == null)
                {
                    m_writer = new ElasticNestIndexWriter(this);
                }
                return m_writer;
            }
            set { m_writer = value; }
        }

        /// <summary>
        /// Read from configuration each time. An empty value makes SetElasticClient throw and makes
        /// ValidateSearchRequest return ConfigError.
        /// </summary>
        public string ElasticServerUrl
        {
            get
            {
                return DornenoApp.Config.ElasticServerURL;
            }
        }
        /// <summary>
        /// Builds ElasticClientObject from configuration. Exceptions are logged and swallowed, so
        /// on failure the previous client value stays in place (null on first use). Callers learn
        /// of the failure only through the later null check in ValidateSearchRequest or Init.
        /// </summary>
        private void SetElasticClient()
        {
            try
            {
                if (!string.IsNullOrEmpty(ElasticServerUrl))
                {
                    ConnectionSettings nodeSettings = null;

                    // If debugging is enabled, we want to print all the requests/responses that are transmitted to elastic server. 
                    // So we do not support Direct streaming in this case, Since all the request/response will not be logged to output window
                    bool bDoNotSupportDirectStreaming = DornenoApp.Config.IsProfiling;
                    // A single-node pool is the default. A static pool over the same one URL is
                    // used only when ElasticSearchUseStaticConnectionPool is set.
                    Elasticsearch.Net.IConnectionPool pool = new Elasticsearch.Net.SingleNodeConnectionPool(new Uri(ElasticServerUrl));
                    if (DornenoApp.Config.ElasticSearchUseStaticConnectionPool)
                        pool = new Elasticsearch.Net.StaticConnectionPool(new Uri[] { new Uri(ElasticServerUrl) });

                    // With direct streaming off, NEST buffers both bodies, so RequestBodyInBytes
                    // and ResponseBodyInBytes are available to the logging callback. The null
                    // checks still cover calls that carry no body, such as a GET without a
                    // payload.
                    if (bDoNotSupportDirectStreaming)
                    {
                        nodeSettings =
                        new ConnectionSettings(pool)
                       .DisableDirectStreaming(true)
                       .OnRequestCompleted((response) =>
                       {
                           this.DornenoLog.Debug("### ES REQUEST ###");
                           if (response.RequestBodyInBytes != null)
                           {
                               this.DornenoLog.Debug(System.Text.Encoding.UTF8.GetString(response.RequestBodyInBytes));
                           }

                           this.DornenoLog.Debug("### ES RESPONSE ###");
                           if (response.ResponseBodyInBytes != null)
                           {
                               this.DornenoLog.Debug(System.Text.Encoding.UTF8.GetString(response.ResponseBodyInBytes));
                           }
                       })
                       .PrettyJson();
                    }
                    else
                        nodeSettings = new ConnectionSettings(pool);

                    // Basic authentication is added only when both user name and password are
                    // non-empty. Giving one without the other connects without credentials, and
                    // the Verbose log then omits the basic authentication note.
                    string username = DornenoApp.Config.ElasticSearchUserName;
                    string password = DornenoApp.Config.ElasticSearchPassword;
                    bool bUsernameAuthenticationDefined = false;
                    if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
                    {                      
                        nodeSettings.BasicAuthentication(username, password);
                        bUsernameAuthenticationDefined = true;
                    }

                    // Registered on every client, so the cached decision in
                    // ValidateServerCertificate governs every TLS handshake this engine makes.
                    nodeSettings.ServerCertificateValidationCallback(ValidateServerCertificate);

                    // The request timeout is raised only for bulk indexing. Searches keep the
                    // client's default timeout.
                    if (BulkIndexing)
                    {
                        //while scanning we often get requests that take more than 60s
                        nodeSettings.RequestTimeout(TimeSpan.FromSeconds(DornenoApp.Config.BulkIndexerRequestTimeout));
                    }
                    
                    // Sends NEST's API versioning compatibility header on every request made by
                    // this client.
                    nodeSettings.EnableApiVersioningHeader();
                    ElasticClientObject = new ElasticClient(nodeSettings);
                    if (Verbose)
                    {
                        if (bUsernameAuthenticationDefined)
                        {
                            DornenoLog.Info("Connected using Url: " + ElasticServerUrl + " with basic authentication.");
                        }
                        else
                        {
                            DornenoLog.Info("Connected using Url: " + ElasticServerUrl);
                        }
                    }
                }
                else
                {
                    // An empty URL is turned into an ArgumentException so that the catch below
                    // logs it as an invalid URL.
                    throw new ArgumentException();
                }
            }
            catch (Exception ex)
            {
                // The ArgumentException test also catches one that is wrapped one level deep.
                // Every failure, whatever its kind, is additionally logged as critical with the
                // full exception text.
                if (ex is ArgumentException || ex.InnerException is ArgumentException)
                {
                    DornenoLog.Error("Invalid Url for Elastic Server");
                }
                DornenoLog.Critical("Error in initializing Elastic Client :" + ex.ToString());
            }
        }

        /// <summary>
        /// Decides once per engine instance and caches the result in
        /// m_bValidateServerCertificateSuccessed. A later TLS handshake with policy errors is checked
        /// again after an earlier acceptance. A rejected certificate therefore stays rejected until a
        /// new engine is created.
        /// </summary>
        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // A cached acceptance is reused only when the handshake has no policy errors. A
            // cached rejection is always returned.
            if (m_bValidateServerCertificateSuccessed.HasValue && (!m_bValidateServerCertificateSuccessed.Value || sslPolicyErrors == SslPolicyErrors.None))
            {
                return m_bValidateServerCertificateSuccessed.Value;
            }
            // A handshake without policy errors is accepted, and the acceptance is cached.
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                m_bValidateServerCertificateSuccessed = true;
            }
            else
            {
                // With policy errors, the certificate is accepted only if its SHA-1 hash string
                // matches the configured thumbprint, compared case-insensitively. For example, a
                // thumbprint configured in lowercase still matches the uppercase hex that
                // GetCertHashString returns.
                string sThumbprint = DornenoApp.Config.ElasticSearchCertificateThumbprint;
                // With no thumbprint configured, any certificate that has policy errors is
                // rejected, and that rejection is cached for the life of the engine.
                if (string.IsNullOrEmpty(sThumbprint))
                {
                    DornenoLog.Warn("Please configure certificate thumbprint - ElasticSearchCertificateThumbprint");
                    m_bValidateServerCertificateSuccessed = false;
                }
                else
                {
                    m_bValidateServerCertificateSuccessed = String.Compare(certificate.GetCertHashString(), sThumbprint, true) == 0;
                }
            }
            // Only rejections are logged, together with the policy errors of the handshake that
            // decided them.
            if (!m_bValidateServerCertificateSuccessed.Value)
            {
                DornenoLog.Error(string.Format("Certificate error: {0}", sslPolicyErrors));
            }
            return m_bValidateServerCertificateSuccessed.Value;
        }

        #endregion

        #region public methods

        public ElasticNestSearchEngine()
        {


        }
        /// <summary>
        /// Runs on the finalizer thread and sends a request that sets the index refresh interval
        /// back to 1 ms, undoing the -1 set for bulk loading. The catch is needed because an
        /// unhandled exception in a finalizer ends the process. A null client also ends up there.
        /// </summary>
        ~ElasticNestSearchEngine()
        {
            try
            {
                if (!string.IsNullOrEmpty(IndexName))
                {
                    ElasticClientObject.Indices.UpdateSettings(IndexName, settingRequest => settingRequest.IndexSettings(idx => idx.RefreshInterval(TimeSpan.FromMilliseconds(1))));
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }
        /// <summary>
        /// Builds the client, then creates the index if the client exists, validation passes and
        /// Elasticsearch reports the index missing. Errors are logged and never thrown to the
        /// caller.
        /// </summary>
        public override void Init()
        {
            try
            {
                SetElasticClient();
                ExternalSearchEngineErrorCode errorCode = 0;
                // In bulk mode validation is skipped and errorCode stays 0, so only a null client
                // stops the existence check and index creation.
                if (!BulkIndexing)
                {
                    errorCode = ValidateSearchRequest;
                }
                if (ElasticClientObject != null && errorCode == 0)
                {
                    bool bIndexExists = ElasticClientObject.Indices.Exists(IndexName).Exists;
                    if (!bIndexExists)
                    {
                        // A separate writer is built here for index creation, apart from the
                        // lazily cached Writer.
                        ElasticNestIndexWriter indexWriter = new ElasticNestIndexWriter(this);
                        indexWriter.CreateIndex(DornenoApp.Item);
                        if (BulkIndexing)
                        {
                            // A refresh interval of -1 turns periodic refresh off while bulk
                            // loading. ReIndex and the finalizer set it back to 1 ms.
                            ElasticClientObject.Indices.UpdateSettings(IndexName, (settingRequest) => { return settingRequest.IndexSettings(idx => idx.RefreshInterval(TimeSpan.FromMilliseconds(-1))); });
                        }
                    }
                }
                else if (errorCode != 0)
                {
                    // Validation failures are only traced here. Init neither throws them nor
                    // returns them.
                    Trace.TraceError("Error in elasticsearch BookSearch: {0}", GenerateErrorMessage(errorCode));
                }
            }
            catch (Exception ex)
            {
                DornenoLog.Error("Exception thrown " + ex.ToString() + " inside ElasticNestSearchEngine Init()");
            }
        }

        /// <summary>
        /// Adds or Updates an Item to the index
        /// If it is new , add a new entry
        /// else  updates the entry
        /// </summary>
        /// <param name="indexEntity">IndexItemObject</param>
        public override void AddOrUpdateItem(IndexItemObject indexEntity)
        {

            try
            {
                // Resolves the stored item for the entity's key and type before writing. A null
                // indexEntity throws here, and the exception is logged and rethrown below.
                var galtaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(indexEntity.ItemKey, DornenoApp, indexEntity.ItemType);
                // A null or non-existing item is skipped with a warning. The exception is an
                // entity marked as deleted, which still goes to the writer even when its item no
                // longer exists.
                if (galtaNia != null && (galtaNia.Exists || indexEntity.MarkAsDeleted))
                {
                    Trace.WriteLine("Writer.AddOrUpdateItem " + galtaNia.ItemKey);
                    Writer.AddOrUpdateItem(galtaNia, indexEntity);
                }
                else
                {
                    DornenoLog.Warn("Initialisation document to index with non exist GaltaNia: " + indexEntity.ItemKey);
                }
            }
            catch (Exception ex)
            {
                DornenoLog.Error( " Error in Indexing/Updating item " + ex.ToString());
                // Rethrown after logging, unlike most methods here, so indexing callers see the
                // failure.
                throw;
            }
        }

        /// <summary>
        /// Deletes an Item to the index
        /// </summary>
        /// <param name="indexEntity">IndexItemObject</param>
        public override void DeleteItem(IndexItemObject indexEntity)
        {
            try
            {
                // A null entity is ignored. Writer errors are logged, traced and rethrown.
                if (indexEntity != null)
                {
                    Writer.DeleteIndexedItem(indexEntity);
                }
            }
            catch (Exception ex)
            {
                DornenoLog.Error( " Error in DeleteItem item " + ex.ToString());

                Trace.WriteLine(ex);
                throw;
            }
        }
        
        /// <summary>
        /// There is no try block, so writer exceptions reach the caller. A null row is ignored.
        /// </summary>
        public override void AddOrUpdateItem(System.Data.DataRow drItem)
        {
            if (drItem != null)
            {

                Writer.AddOrUpdateItem(drItem);
            }
        }

        /// <summary>
        /// Returns the writer's count. It returns 0 for a null or empty list, or when the writer
        /// throws anything other than a request-size error.
        /// </summary>
        public override int AddOrUpdateItems(List<System.Data.DataRow> lstItemDataRow, bool bUpdateIndex)
        {
            int iNumberOfItemsAdded = 0;
            try
            {
                if ((lstItemDataRow != null) && (lstItemDataRow.Count > 0))
                {
                    iNumberOfItemsAdded = Writer.AddOrUpdateItems(lstItemDataRow, bUpdateIndex);
                }
            }
            catch (Exception ex)
            {
                // HTTP 413 (payload too large) is rethrown so it reaches the caller. All other
                // errors are traced and swallowed, and 0 is returned.
                if (IsElasticsearchRequestSizeError(ex))
                {
                    throw;
                }
                Trace.WriteLine(ex);
            }
            return iNumberOfItemsAdded;
        }

        /// <summary>
        /// Returns true if the exception is ElasticsearchClientException and the http response status code is 413.
        /// </summary>
        /// <param name="ex"></param>
        public static bool IsElasticsearchRequestSizeError(Exception ex)
        {
            if (ex != null)
            {
                if (ex is Elasticsearch.Net.ElasticsearchClientException)
                {
                    var hssEx = (Elasticsearch.Net.ElasticsearchClientException)ex;
                    if (hssEx.Response != null
                            && hssEx.Response.HttpStatusCode == 413)
                    {
                        return true;
                    }
                }
                // Walks the InnerException chain recursively, so a 413 wrapped at any depth is
                // found. For example, an AggregateException whose first inner exception is an
                // ElasticsearchClientException with status 413 returns true.
                if (ex.InnerException != null)
                {
                    return IsElasticsearchRequestSizeError(ex.InnerException);
                }
            }
            return false;
        }

        #region Search

        /// <summary>
        /// Validation errors come back in the result's ErrorCode and ErrorDescription. A null
        /// request or an empty BookKey returns an empty result with no error set. Exceptions of any
        /// kind are traced and swallowed unless ThrowErrorOnTimeOut is set.
        /// </summary>
        public override BookSearchResult BookSearch(BookSearchRequest bookSearchRequest)
        {
            BookSearchResult bookSearchResult = new BookSearchResult();
            try
            {
                ExternalSearchEngineErrorCode errorCode = ValidateSearchRequest;
                if (errorCode != 0)
                {
                    bookSearchResult.ErrorCode = errorCode.ToString();
                    bookSearchResult.ErrorDescription = GenerateErrorMessage(errorCode);
                    DornenoLog.Error("Error in elasticsearch BookSearch: " + bookSearchResult.ErrorDescription);
                    return bookSearchResult;
                }

                if (bookSearchRequest != null && !string.IsNullOrEmpty(bookSearchRequest.BookKey))
                {
                    // A new searcher is created for each call and disposed when the search
                    // returns.
                    using (ElasticNestSearcher searcher = new ElasticNestSearcher(this))
                    {
                        bookSearchResult = searcher.BookSearch(bookSearchRequest);
                    }
                }
            }
            catch (Exception ex) 
            {
                Trace.WriteLine(ex);
                if (DornenoApp.Config.ThrowErrorOnTimeOut)
                {
                    throw;
                }
            }
            return bookSearchResult;
        }

        /// <summary>
        /// Starts from AiSearchResult.EmptyResult. Like BookSearch, it returns validation errors
        /// inside the result and rethrows exceptions only when ThrowErrorOnTimeOut is set.
        /// </summary>
        public override AiSearchResult AiSearch(AiSearchRequest aiSearchRequest)
        {
            AiSearchResult aiSearchResult = AiSearchResult.EmptyResult;
            try
            {
                ExternalSearchEngineErrorCode errorCode = ValidateSearchRequest;
                if (errorCode != 0)
                {
                    aiSearchResult.ErrorCode = errorCode.ToString();
                    aiSearchResult.ErrorDescription = GenerateErrorMessage(errorCode);
                    DornenoLog.Error("Error in AiSearch: " + aiSearchResult.ErrorDescription);
                    return aiSearchResult;
                }

                if(!AiSearchRequest.IsNullOrEmpty(aiSearchRequest))
                {
                    // The user language is set from the request before searching. Afterwards the
                    // result's UserLanguage is the culture name for DornenoApp.User.Language, and
                    // it is left unchanged when no culture is found for that language.
                    AiSearchRequest.SetUserLanguageFromRequest(DornenoApp, aiSearchRequest);
                    using (ElasticNestSearcher searcher = new ElasticNestSearcher(this))
                    {
                        aiSearchResult = searcher.AiSearch(aiSearchRequest);                        
                        System.Globalization.CultureInfo ci = DornenoGlobal.GetCultureInfoFromLanguage(DornenoApp.User.Language);
                        if (ci != null) aiSearchResult.UserLanguage = ci.Name;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                if (DornenoApp.Config.ThrowErrorOnTimeOut)
                {
                    throw;
                }
            }
            return aiSearchResult;
        }

        /// <summary>
        /// Unlike the other searches, the request goes to the searcher without a null check. Every
        /// exception is traced and swallowed regardless of ThrowErrorOnTimeOut, and an empty result
        /// is returned.
        /// </summary>
        public override TextSearchResult TextSearch(TextSearchRequest textSearchRequest)
        {
            TextSearchResult textSearchResult = new TextSearchResult();
            try
            {
                ExternalSearchEngineErrorCode errorCode = ValidateSearchRequest;
                if (errorCode != 0)
                {
                    textSearchResult.ErrorCode = errorCode.ToString();
                    textSearchResult.ErrorDescription = GenerateErrorMessage(errorCode);
                    DornenoLog.Error("Error in elasticsearch TextSearch: " + textSearchResult.ErrorDescription);
                    return textSearchResult;
                }

                using (ElasticNestSearcher searcher = new ElasticNestSearcher(this))
                {
                    textSearchResult = searcher.TextSearch(textSearchRequest);
                }
            }
            catch (Exception ex)
            {
                 Trace.WriteLine(ex);
            }
            return textSearchResult;
        }

        /// <summary>
        /// Always throws NotImplementedException, as do SuggestTermsFor and SuggestSimilar, so
        /// callers must not rely on suggestions from this engine.
        /// </summary>
        public SuggestionResult SuggestionSearch(SuggestionRequest suggestionSearchRequest)
        {
            throw new NotImplementedException("We are no more supporting this feature from elasticsearch version 7.1");
        }


        #endregion

        /// <summary>
        /// Reindex all the contents in the indexing configuration - Bookkeys
        /// </summary>
        /// <param name="riRequest"></param>
        public override void ReIndex(ReindexRequest riRequest)
        {
            try
            {
                if (riRequest != null)
                {
                    DornenoLog.Info($"Received reindex request for bookkey: {riRequest.BookKey} for item type: {riRequest.ItemType} with ReIndex all option: {riRequest.ReindexAll}");

                    // Only one mode runs, checked in this order: ReindexAll, ReindexCaseTypes,
                    // ReindexPendingTasks, then a single book by BookKey. For example, a request
                    // with both ReindexAll and a BookKey reindexes everything and ignores the key.
                    if (riRequest.ReindexAll)
                    {
                        Writer.ReIndexAll(riRequest);
                    }
                    else if (riRequest.ReindexCaseTypes)
                    {
                        Writer.ReindexAllCaseTypes(riRequest);
                    }
                    else if (riRequest.ReindexPendingTasks)
                    {
                        Writer.ReindexPendingTasks(riRequest);
                    }
                    else if (!string.IsNullOrEmpty(riRequest.BookKey))
                    {
                        // The key must resolve to an IGaltaNiaContainer. Otherwise nothing is
                        // reindexed, and no message beyond the start and finish logs is written.
                        IGaltaNiaContainer container = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(riRequest.BookKey, DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                        if (container != null)
                        {
                            Writer.ReIndexBook(container, riRequest);
                        }

                    }
                    DornenoLog.Info($"Finished reindex request for bookkey: {riRequest.BookKey} for item type: {riRequest.ItemType} with ReIndex all option: {riRequest.ReindexAll}");
                    // Runs after every mode, including when no mode matched. It restores the 1 ms
                    // refresh interval that Init sets to -1 for an index created during bulk
                    // indexing.
                    if (ElasticClientObject != null && !string.IsNullOrEmpty(IndexName))
                    {
                        ElasticClientObject.Indices.UpdateSettings(IndexName, settingRequest => settingRequest.IndexSettings(idx => idx.RefreshInterval(TimeSpan.FromMilliseconds(1))));
                        DornenoLog.Info($"Index setting updated: RefreshInterval updated to 1ms");
                    }
                }
            }
            catch (Exception e)
            {
                 // Errors are only traced, so the caller gets no signal that a reindex failed.
                 Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// reindex exclusive document blob items and update existing dbInstance registration with updateDBInstanceEx
        /// </summary>
        public override void ReIndexExclusiveDocumentBlobItems()
        {
            try
            {
                string sContainerBookKey = DornenoApp.Config.ZtcRootExclusiveDocumentBookKey;

                // The root container key comes from configuration. If the key does not resolve to
                // a container, nothing is reindexed, children included.
                IGaltaNiaContainer container = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sContainerBookKey, DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                
                if (container != null)
                {
                    // based on the container blob name (dokud="folder naam" dokpath="folder path")  search for all files in the blob folder path and index with the below function 
                    Writer.ReIndexExclusiveDocumentBlobItems(container);

                    // Each row returned by GetChildKeys for the root key is resolved through its
                    // ITEM_KEY column and reindexed when it is a container. Other rows are
                    // skipped.
                    DataTable dtContainerChildItems = GaltaNia.GaltaNia.GetChildKeys(sContainerBookKey, DornenoApp);

                    if (dtContainerChildItems.Rows.Count > 0)
                    {
                        foreach (DataRow drContainerChildItem in dtContainerChildItems.Rows)
                        {
                            container = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(drContainerChildItem["ITEM_KEY"].ToString(), DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                            if (container != null)
                            {
                                Writer.ReIndexExclusiveDocumentBlobItems(container);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception stops the remaining children and is only traced.
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Same root-then-children walk as ReIndexExclusiveDocumentBlobItems, but it calls the
        /// writer's workflow-instance reindex for each container.
        /// </summary>
        public override void ReIndexExclusiveDocumentWFInstances()
        {
            try
            {
                string sContainerBookKey = DornenoApp.Config.ZtcRootExclusiveDocumentBookKey;

                IGaltaNiaContainer container = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sContainerBookKey, DornenoApp, "CONTAINER") as IGaltaNiaContainer;

                if (container != null)
                {
                    Writer.ReIndexExclusiveDocumentWFInstance(container);

                    DataTable dtContainerChildItems = GaltaNia.GaltaNia.GetChildKeys(sContainerBookKey, DornenoApp);

                    if (dtContainerChildItems.Rows.Count > 0)
                    {
                        foreach (DataRow drContainerChildItem in dtContainerChildItems.Rows)
                        {
                            container = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(drContainerChildItem["ITEM_KEY"].ToString(), DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                            if (container != null)
                            {
                                Writer.ReIndexExclusiveDocumentWFInstance(container);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Deletes the existing index and re-creates again
        /// </summary>
        /// <returns>True, if index recreated successfully - otherwise false</returns>
        public override bool ReCreateIndex()
        {
            bool bResult = false;
            try
            {
                // Order matters: old names are removed, then the current index, so Init finds no
                // index and creates a fresh one. When not bulk indexing, Init creates it only if
                // ValidateSearchRequest returns Success, which for a missing index depends on the
                // probe search. The result comes from IsIndexCreatedSuccessfully, not from the
                // deletes.
                DeletePreviousIndexes();
                DeleteIndex(IndexName);
                Init();
                if (IsIndexCreatedSuccessfully)
                {
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bResult;
        }

        /// <summary>
        /// Builds each name from ElasticIndexName: a counter of 1 uses the plain name, and any
        /// other value appends _v and the number, so 3 gives name_v3. Returns the result of the
        /// last DeleteIndex call, or false if none ran.
        /// </summary>
        private bool DeletePreviousIndexes()
        {
            bool bRes = false;
            try
            {
                for (int iIndexCont = 0; iIndexCont >= 1; iIndexCont--)
                {
                    string sIndexName = DornenoApp.Config.ElasticIndexName;
                    if (iIndexCont != 1)
                    {
                        sIndexName += ("_v" + iIndexCont.ToString());
                    }
                    bRes = DeleteIndex(sIndexName);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bRes;
        }

        /// <summary>
        /// Deletes the index in elastic search
        /// </summary>
        /// <param name="sIndexName">Name of the elastic search index</param>
        /// <returns>True, if the index is successfully deleted</returns>
        public override bool DeleteIndex(string sIndexName)
        {
            bool bResult = false;
            try
            {
                if (ElasticClientObject != null && !string.IsNullOrEmpty(sIndexName))
                {
                    // A missing index returns false without any error. By the result alone,
                    // callers cannot tell a missing index from a failed delete.
                    bool bIndexExists = ElasticClientObject.Indices.Exists(sIndexName).Exists;
                    if (bIndexExists)
                    {
                        DeleteIndexResponse delResponse = ElasticClientObject.Indices.Delete(sIndexName);
                        if (delResponse != null && delResponse.IsValid)
                        {
                            bResult = true;
                            Trace.WriteLine("Index: '" + sIndexName + "' successfully deleted.");

                            // A static flag on ExternalSearchEngine, set only after a successful
                            // delete, so it is visible to every engine instance.
                            ExternalSearchEngine.ForceCreateIndexRecords = true;
                        }
                        else
                        {
                            Trace.TraceError("Error in deleting index '" + sIndexName + "' Exception:" + delResponse.OriginalException?.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bResult;
        }

        public override SuggestionResult SuggestTermsFor(SuggestionRequest srRequest)
        {
            throw new NotImplementedException("We are no more supporting this feature from elasticsearch version 7.1");
        }

        /// <summary>
        /// Deletes the Indexed Item
        /// </summary>
        /// <param name="itemObject">item to delete</param>
        /// <returns>boolean value indicating success</returns>
        public bool DeleteIndexedItem(IndexItemObject itemObject)
        {
            bool bSuccess = false;
            try
            {
                bSuccess = Writer.DeleteIndexedItem(itemObject);
                return bSuccess;
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
            return bSuccess;
        }

        public override void Dispose()
        {
            if (Writer != null)
                Writer.Dispose();
        }


        public override bool IndexIsReadOnly(string sIndexName)
        {
            bool bIsReadOnly = false;
            try
            {
                if (ElasticClientObject != null && !string.IsNullOrEmpty(IndexName))
                {
                    // FlatSettings returns dotted keys, which lets the block be found by the
                    // literal key index.blocks.read_only_allow_delete. Elasticsearch sets that
                    // block when a node passes the flood-stage disk watermark.
                    var settingResponse = ElasticClientObject.Indices.GetSettings(IndexName,
                        settingRequest => settingRequest.FlatSettings(true));
                    if (settingResponse != null && settingResponse.Indices[IndexName].Settings.Count() > 0)
                    {
                        // When the key is absent, FirstOrDefault yields a default pair whose Value
                        // is null, and that null goes to ConvertNullToBool. Any exception, such as
                        // the index name missing from the response, leaves the result false.
                        bIsReadOnly = settingResponse.Indices[IndexName].Settings.FirstOrDefault(t => t.Key == "index.blocks.read_only_allow_delete").Value.ConvertNullToBool();
                    }                  
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bIsReadOnly;
        }

        /// <summary>
        /// Returns the items which are similar to the supplied entity.
        /// </summary>
        /// <param name="ssRequest"></param>
        /// <returns></returns>
        public override SuggestSimilarResult SuggestSimilar(SuggestSimilarRequest ssRequest)
        {
             throw new NotImplementedException("We are no more supporting this feature from elasticsearch version 7.1");
        }

        /// <summary>
        /// Checks in order and returns the first failure: empty URL, null client, missing index,
        /// read-only index. Each call makes one or two requests to the server, and every search
        /// method calls it first. An exception thrown before a code is assigned leaves Success.
        /// </summary>
        public override ExternalSearchEngineErrorCode ValidateSearchRequest
        {
            get
            {
                ExternalSearchEngineErrorCode errorCode = ExternalSearchEngineErrorCode.Success;
                errorCode = ExternalSearchEngineErrorCode.Success;
                try
                {
                    if (string.IsNullOrEmpty(ElasticServerUrl))
                    {
                        errorCode = ExternalSearchEngineErrorCode.ConfigError;
                        Trace.TraceError("Elastic Server Url is empty. Please check DornenoApp.Config.ElasticServerURL");
                    }
                    else if (ElasticClientObject == null)
                    {
                        errorCode = ExternalSearchEngineErrorCode.ConfigError;
                        Trace.TraceError("Elastic Client Object is null. Please check DornenoApp.Config.ElasticServerURL and other connection properties");
                    }
                    else
                    {
                        bool bIndexExists = ElasticClientObject.Indices.Exists(IndexName).Exists;
                        if (!bIndexExists)
                        {
                            TextSearchResult res = new TextSearchResult();
                            using (ElasticNestSearcher searcher = new ElasticNestSearcher(this))
                            {
                                // When Exists reports no index, the engine runs a search for a
                                // random 32-character hex GUID. A result with zero elapsed time or
                                // an error code is reported as SearchIndexVersionError; otherwise
                                // the index is treated as usable.
                                res = searcher.TextSearch(new TextSearchRequest() { SearchPhrase = Guid.NewGuid().ToString("N").ToLower() });
                            }
                            if (res.ElapsedMilliseconds == 0 || !string.IsNullOrEmpty(res.ErrorCode))
                            {
                                errorCode = ExternalSearchEngineErrorCode.SearchIndexVersionError;
                                Trace.TraceError(string.Format("SearchIndexVersionError: Elastic index with name '{0}' does not exist on server. Please check elastic index on indexing server: '{1}'", IndexName, ElasticServerUrl));
                            }
                        }
                        else if (IndexIsReadOnly(IndexName))
                        {
                            errorCode = ExternalSearchEngineErrorCode.ReadOnlyIndex;
                            Trace.TraceError($"Index {IndexName} is marked as readonly. This might have caused due to low disc space");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return errorCode;
            }
        }

        /// <summary>
        /// Add a single field to the index mapping
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <returns></returns>
        public override bool AddFieldToIndex(string sFieldName)
        {
            // Puts a mapping for one field, named in lower case, with the Elastic type mapped from
            // the item field type and fielddata on. For example, Title becomes title, plus
            // title_ngram when NGram analysis is enabled.
            Dictionary<string, MappingPropertyDetails> mappingProperties = new Dictionary<string, MappingPropertyDetails>();
            // Add Field mapping
            string sType = ElasticMapper.MapDornenoFieldToElasticType(Dorneno.DornenoApp.App.ItemFieldType(sFieldName));
            mappingProperties.Add(sFieldName.ToLower(), new MappingPropertyDetails { PropertyType = sType, FieldData = true });

            if (DornenoApp.Config.EnableNGramAnalyzing)
            {
                mappingProperties.Add(sFieldName.ToLower() + "_ngram", new MappingPropertyDetails { PropertyType = sType, FieldData = true });
            }


            IndexMapping propertyIndex = new IndexMapping { IndexMappingProperties = mappingProperties };
            string jsonToSend = Newtonsoft.Json.JsonConvert.SerializeObject(propertyIndex, Formatting.Indented);
            // There is no try block, so client errors reach the caller. The return value is the
            // low-level response's Success flag.
            var dynamicResponse = ElasticClientObject.LowLevel.Indices.PutMapping<Elasticsearch.Net.StringResponse>(IndexName, jsonToSend);
            return dynamicResponse.Success;
        }

        /// <summary>
        /// We no more need this procedure for elastic 6.0 and above
        /// </summary>
        public override void AddSearchAnalyzerToTextFields()
        {
            try
            {
                Dictionary<string, MappingPropertyDetails> mappingProperties = new Dictionary<string, MappingPropertyDetails>();

                mappingProperties = new Dictionary<string, MappingPropertyDetails>();
                // Each comma-separated name from ItemFields is trimmed and lower-cased. Only
                // fields mapped to text that do not start with "it" get the word-delimiter index
                // analyzer and the search analyzer. A name listed twice makes Add throw, and the
                // catch then drops the whole mapping update.
                foreach (var fieldName in DornenoApp.Item.ItemFields.Split(','))
                {
                    string sFieldName = fieldName.Trim().ToLower();
                    string sType = ElasticMapper.MapDornenoFieldToElasticType(Dorneno.DornenoApp.App.ItemFieldType(sFieldName));
                    if ((string.Compare(sType, "text", true) == 0) && !(sFieldName.StartsWith("it")))
                    {
                        MappingPropertyDetails dornenoProperty = new MappingPropertyDetails();
                        dornenoProperty.PropertyType = sType;
                        dornenoProperty.Analyzer = "wordDelimiterAnalyzer";
                        dornenoProperty.SearchAnalyzer = "dorneno_SearchAnalyzer";
                        dornenoProperty.FieldData = true;
                        mappingProperties.Add(sFieldName, dornenoProperty);
                    }
                }
                // memo is always included. Its index analyzer is edgeNgramAnalyzer when
                // UseNGramAnalyzerInMemo is set, and wordDelimiterAnalyzer otherwise.
                if (!mappingProperties.Keys.Contains("memo"))
                {
                    mappingProperties.Add("memo", new MappingPropertyDetails()
                    {
                        PropertyType = "text",
                        FieldData = true,
                        Analyzer = DornenoApp.Config.UseNGramAnalyzerInMemo ? "edgeNgramAnalyzer" : "wordDelimiterAnalyzer",
                        SearchAnalyzer = "dorneno_SearchAnalyzer"
                    });
                }
                IndexMapping propertyIndex = new IndexMapping { IndexMappingProperties = mappingProperties };
                string jsonToSend = Newtonsoft.Json.JsonConvert.SerializeObject(propertyIndex, Formatting.Indented);
                var putMappingResponse = ElasticClientObject.LowLevel.Indices.PutMapping<Elasticsearch.Net.StringResponse>(IndexName, jsonToSend);
                // A rejected mapping is traced, not thrown, so the caller cannot tell whether the
                // analyzers were applied.
                if (!putMappingResponse.Success)
                {
                    Trace.WriteLine("Error in updating search analyzer " + IndexName + " " + putMappingResponse.OriginalException?.ToString());
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        public override bool IndexIsUpdatedWithKeyword()
        {
            bool bRes = false;
            try
            {
                // The answer is cached in ExpiringCache under SearchIndexUpdatedWithKeyword. Until
                // the entry expires the server is not asked again, and the cached value is read
                // back as a string and converted to bool.
                string sCache = DornenoApp.Cache.ExpiringCache["SearchIndexUpdatedWithKeyword"].ConvertNullAndTrim();
                if (string.IsNullOrEmpty(sCache))
                {
                    var getFieldResponse = ElasticClientObject.LowLevel.Indices.GetFieldMapping<Elasticsearch.Net.StringResponse>(IndexName, "department.keyword");
                    // The index counts as having keyword sub-fields when the field-mapping
                    // response body for department.keyword is longer than 100 characters. A false
                    // answer is cached too, together with a warning.
                    bRes = getFieldResponse.Body.Length > 100;
                    DornenoApp.Cache.ExpiringCache.Insert("SearchIndexUpdatedWithKeyword", bRes);
                    if (!bRes)
                    {
                        Trace.WriteLine("Sorting on text fields requires the bulkindexer to run again.", "WARNING");
                    }
                }
                else
                {
                    bRes = sCache.ConvertNullToBool();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bRes;
        }
       
        #endregion

        /// <summary>
        /// Returns null when there is no current APM transaction or when span creation throws, and
        /// EndSpan accepts that null. The span name gets an ElasticSearch_ prefix, so Search
        /// becomes ElasticSearch_Search, and its destination is the server URL.
        /// </summary>
        internal Elastic.Apm.Api.ISpan CreateApmSpan(string sName)
        {
            try
            {
                Elastic.Apm.Api.ISpan span = Transaction.CreateSpanForCurrentTransaction("ElasticSearch_" + sName, "request", "elasticsearch", "query");
                if (span == null) return null;

                // Fill in the details...
                span.Context.Destination = new Elastic.Apm.Api.Destination() { Address = ElasticServerUrl };

                return span;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Ends a non-null span. When call details are given, their HTTP method and URI, and the
        /// status code when present, are added to the span's HTTP context first.
        /// </summary>
        internal void EndSpan(Elastic.Apm.Api.ISpan span, Elasticsearch.Net.IApiCallDetails details)
        {
            try
            {
                if (span == null) return;

                if (details == null)
                {
                    span.End();
                    return;
                }

                // Fill in the details...
                span.Context.Http = new Elastic.Apm.Api.Http() { Method = details.HttpMethod.ToString(), Url = details.Uri.ToString() };
                if (details.HttpStatusCode.HasValue)
                {
                    span.Context.Http.StatusCode = details.HttpStatusCode.Value;
                }

                span.End();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

        }
    }
}
