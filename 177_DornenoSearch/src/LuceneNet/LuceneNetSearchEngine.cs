/*
 * A Lucene-backed search engine for the application. Init derives the index folder from the parent
 * of DocRoot and the configured index name, stores it in global config, builds a per-field
 * analyzer and hands both to the static LuceneIndexHelper. Writes go through one lazily created
 * LuceneIndexWriter. Text search, book search and suggestions first pass ValidateSearchRequest and
 * then use a short-lived LuceneSearcher or LuceneSuggestion that is disposed after each call. Most
 * public methods trace exceptions and return a default result instead of throwing, while Dispose
 * and DeleteIndex release the helper's shared state for every engine instance.
 */
using Dorneno.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Search.Entities;
using Dorneno.Search.Enums;
using Dorneno.Search.Interfaces;
using Dorneno.Search.LuceneNet.Analyzers;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Core;
using Lucene.Net.Analysis.Miscellaneous;
using Lucene.Net.Analysis.Ngram;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Index;
using Lucene.Net.Store;
using Lucene.Net.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;

namespace Dorneno.Search.LuceneNet
{
    internal class LuceneNetSearchEngine : ExternalSearchEngine, ILuceneNetSearchEngine
    {
        private const string DEFAULT_INDEXNAME = "index";
        /// <summary>
        /// Holds the cached index folder path. It is filled on the first IndexRootDir read and
        /// cleared when folder creation fails in bulk mode.
        /// </summary>
        private string m_sIndexRootDir;
        /// <summary>
        /// Created on first use of Writer and kept for this engine's lifetime unless it is replaced
        /// through the setter.
        /// </summary>
        private LuceneIndexWriter m_writer;

        #region Constructor
        public LuceneNetSearchEngine() : base() { }
        #endregion

        /// <summary>
        /// Gets index name
        /// </summary>
        public override string IndexName
        {
            // The index name is the configured ElasticIndexName, so the Lucene folder carries that
            // name.
            get
            {
                string sIndexName = DornenoApp.Config.ElasticIndexName;
                try { } catch (Exception ex) { Trace.WriteLine(ex); }
                return sIndexName;
            }
        }

        #region Lucene Index Intilialization
        /// <summary>
        /// Lucene search engine gets initialized
        /// </summary>
        public override void Init()
        {
            // Helper setup is skipped when no folder path can be resolved, and search calls then
            // report an error code from ValidateSearchRequest.
            if (SetIndexRootFromDocRoot())
            {
                PerFieldAnalyzerWrapper analyzer = GetPerFieldAnalyzerWrapper();
                LuceneIndexHelper.Init(this.IndexRootDir, analyzer);
            }
        }

        /// <summary>
        /// Fields in WhitespaceTokenizerFieldList get WordDelimiterAnalyzer, the values of the two
        /// n-gram maps get NGramAnalyzer or EdgeNGramAnalyzer, and every other field falls back to
        /// StandardAnalyzer. A field name that appears twice makes Dictionary.Add throw. The method
        /// then returns null, and Init passes a null analyzer, which leaves the helper unable to
        /// create a writer.
        /// </summary>
        private PerFieldAnalyzerWrapper GetPerFieldAnalyzerWrapper()
        {
            PerFieldAnalyzerWrapper analyzer = null;
            try
            {
                IDictionary<string, Analyzer> dicAnalyzers = new Dictionary<string, Analyzer>();

                foreach (string s in WhitespaceTokenizerFieldList)
                    dicAnalyzers.Add(s, new WordDelimiterAnalyzer());

                // Only the dictionary values are used as field names; the keys are ignored here.
                foreach (KeyValuePair<string, string> kvp in NGramTokenizerFieldList)
                    dicAnalyzers.Add(kvp.Value, new NGramAnalyzer());

                foreach (KeyValuePair<string, string> kvp in EdgeNGramTokenizerFieldList)
                    dicAnalyzers.Add(kvp.Value, new EdgeNGramAnalyzer());

                analyzer = new PerFieldAnalyzerWrapper(new StandardAnalyzer(LuceneIndexHelper.LUCENE_VERSION), dicAnalyzers);
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return analyzer;
        }
        #endregion

        #region Lucene Search Engine Methods

        /// <summary>
        /// Search index
        /// </summary>
        /// <param name="tsRequest">TextSearchRequest object</param>
        /// <returns>Return search results</returns>
        public override TextSearchResult TextSearch(TextSearchRequest tsRequest)
        {
            TextSearchResult tsResult = new TextSearchResult();
            try
            {
                // Validation runs before the request is examined, so an unready index is reported
                // even for an empty phrase.
                ExternalSearchEngineErrorCode externalError = this.ValidateSearchRequest;
                if (externalError != ExternalSearchEngineErrorCode.None)
                {
                    tsResult.ErrorCode = externalError.ToString();
                    tsResult.ErrorDescription = this.GenerateErrorMessage(externalError);
                    DornenoLog.Error("Error in lucene TextSearch: " + tsResult.ErrorDescription);
                    return tsResult;
                }

                // A null request or an empty phrase returns an empty result with no error code
                // set.
                if (tsRequest != null && !string.IsNullOrEmpty(tsRequest.SearchPhrase))
                    using (LuceneSearcher luceneSearcher = new LuceneSearcher(this))
                        tsResult = luceneSearcher.TextSearch(tsRequest);
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return tsResult;
        }


        /// <summary>
        /// Keeps the IndexRoot global config in step with the computed folder, creates the folder
        /// in bulk mode, and returns whether a folder path is known.
        /// </summary>
        private bool SetIndexRootFromDocRoot()
        {
            // Check Globalconfig "IndexRoot", if no globalconfig exists insert a new entry.
            string globalConfigIdxRoot = this.DornenoApp.Config.IndexRoot;

            // The comparison ignores case, so "D:\Index" and "d:\index" count as equal and cause
            // no write.
            if (string.IsNullOrEmpty(globalConfigIdxRoot) || string.Compare(globalConfigIdxRoot, this.IndexRootDir, true) != 0)
            {
                // The flag is raised only around this one assignment and lowered again right after
                // it.
                this.DornenoApp.Config.AlwaysWriteGlobalConfigVar = true;
                this.DornenoApp.Config.IndexRoot = this.IndexRootDir;
                this.DornenoApp.Config.AlwaysWriteGlobalConfigVar = false;
            }

            // Should we create a new index folder? I.e. do not create on normal indexing but if it is a bulk indexing request.
            if (this.BulkIndexing && !string.IsNullOrEmpty(this.IndexRootDir) && !Directory.Exists(this.IndexRootDir))
            {
                try
                {
                    DornenoFSO.CreateDirectory(this.IndexRootDir);
                }
                catch
                {
                    m_sIndexRootDir = string.Empty;
                }
            }
            // This reads through the getter, which rebuilds an empty cached path from DocRoot, so
            // the result is false only when that rebuild yields nothing.
            return !string.IsNullOrEmpty(this.IndexRootDir);
        }

        /// <summary>
        /// The path is computed once from the folder that contains DocRoot. For DocRoot
        /// "D:\data\docs" the parent is "D:\data", which AssemblePath joins with IndexName. A
        /// trailing separator changes the parent, because "D:\data\docs\" gives "D:\data\docs".
        /// </summary>
        internal string IndexRootDir
        {
            get
            {
                try
                {
                    if (string.IsNullOrEmpty(m_sIndexRootDir))
                    {
                        string sDocRootParentFolder = Path.GetDirectoryName(this.DornenoApp.Config.DocRoot);
                        m_sIndexRootDir = DornenoGlobal.AssemblePath(sDocRootParentFolder, this.IndexName);
                    }
                }
                catch (Exception ex) { Trace.WriteLine(ex); }
                return m_sIndexRootDir;
            }
        }

        #endregion

        #region Lucene Writer Methods

        /// <summary>
        /// Creates one LuceneIndexWriter bound to this engine when first read; setting it to null
        /// forces a new one on the next read.
        /// </summary>
        internal LuceneIndexWriter Writer
        {
            get
            {
                if (m_writer == null)
                    m_writer = new LuceneIndexWriter(this);

                return m_writer;
            }
            set { m_writer = value; }
        }


        /// <summary>
        /// Add or update entry in index
        /// </summary>
        /// <param name="idxItemObject">Entity contains data for index to be created</param>
        public override void AddOrUpdateItem(IndexItemObject idxItemObject)
        {
            try
            {
                if (idxItemObject != null)
                {
                    // The item is resolved from its key and type, and keys that resolve to nothing
                    // are skipped silently.
                    IGaltaNia item = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(idxItemObject.ItemKey, this.DornenoApp, idxItemObject.ItemType);
                    if (item != null)
                        this.Writer.AddOrUpdateItem(item, idxItemObject);
                }

            }
            catch (Exception ex) { Trace.WriteLine(ex); }
        }

        /// <summary>
        /// Delete entry from index
        /// </summary>
        /// <param name="indexEntity">Entity contains data of the indexed item</param>
        public override void DeleteItem(IndexItemObject indexEntity)
        {
            try
            {
                // Deletion goes by ItemKey only.
                if (indexEntity != null)
                    this.Writer.DeleteIndexedItem(indexEntity.ItemKey);
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
        }

        /// <summary>
        /// There is no try/catch here, so unlike the other write methods, any exception from the
        /// writer reaches the caller.
        /// </summary>
        public override void AddOrUpdateItem(DataRow drItem)
        {
            if (drItem != null)
                this.Writer.AddOrUpdateItem(drItem);
        }

        /// <summary>
        /// Returns the writer's count, or 0 for a null or empty list or when the writer throws.
        /// </summary>
        public override int AddOrUpdateItems(List<DataRow> lstItemDataRow, bool bUpdateIndex)
        {
            int iRes = 0;
            try
            {
                if (lstItemDataRow != null && lstItemDataRow.Count > 0)
                    iRes = this.Writer.AddOrUpdateItems(lstItemDataRow, bUpdateIndex);

            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return iRes;
        }

        public override BookSearchResult BookSearch(BookSearchRequest bookSearchRequest)
        {
            BookSearchResult bsResult = new BookSearchResult();
            try
            {
                ExternalSearchEngineErrorCode externalError = this.ValidateSearchRequest;
                if (externalError != ExternalSearchEngineErrorCode.None)
                {
                    bsResult.ErrorCode = externalError.ToString();
                    bsResult.ErrorDescription = this.GenerateErrorMessage(externalError);
                    DornenoLog.Error("Error in lucene BookSearch: " + bsResult.ErrorDescription);
                    return bsResult;
                }

                // Only a request with a BookKey reaches the searcher; otherwise the empty result
                // is returned without an error code.
                if (bookSearchRequest != null && !string.IsNullOrEmpty(bookSearchRequest.BookKey))
                    using (LuceneSearcher luceneSearcher = new LuceneSearcher(this))
                        bsResult = luceneSearcher.BookSearch(bookSearchRequest);

            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return bsResult;
        }

        /// <summary>
        /// Reindex the given book, or all items when requested.
        /// </summary>
        public override void ReIndex(ReindexRequest riRequest)
        {
            try
            {
                if (riRequest != null)
                {
                    DornenoLog.Info(string.Format("Received reindex request for bookkey: {0} for item type: {1} with ReIndex all option: {2}", riRequest.BookKey, riRequest.ItemType, riRequest.ReindexAll));
                    // ReindexAll takes precedence over BookKey. A book key that does not resolve
                    // to a container does nothing, yet both log lines are still written.
                    if (riRequest.ReindexAll)
                    {
                        this.Writer.ReIndexAll(riRequest);
                    }
                    else if (!string.IsNullOrEmpty(riRequest.BookKey))
                    {
                        // The as cast turns an item that is not a container into null, which skips
                        // reindexing.
                        IGaltaNiaContainer item = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(riRequest.BookKey, this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                        if (item != null)
                            this.Writer.ReIndexBook(item, riRequest);
                    }
                    DornenoLog.Info(string.Format("Finished reindex request for bookkey: {0} for item type: {1} with ReIndex all option: {2}", riRequest.BookKey, riRequest.ItemType, riRequest.ReindexAll));
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
        }

        /// <summary>
        /// Reindex exclusive blob items
        /// </summary>
        public override void ReIndexExclusiveDocumentBlobItems()
        {
            try
            {
                // The exclusive-document root book is reindexed first, then each container whose
                // key appears in the ITEM_KEY column returned by GetChildKeys. The children are
                // visited only when the root itself resolves.
                string sExclusiveDocRoot = this.DornenoApp.Config.ZtcRootExclusiveDocumentBookKey;

                IGaltaNiaContainer exDocBookItemContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sExclusiveDocRoot, this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                if (exDocBookItemContainer != null)
                {
                    this.Writer.ReIndexExclusiveDocumentBlobItems(exDocBookItemContainer);
                    DataTable dtExclusiveDocCasesFolders = GaltaNia.GaltaNia.GetChildKeys(sExclusiveDocRoot, this.DornenoApp);
                    // A null table here would throw and end the whole run through the catch below.
                    if (dtExclusiveDocCasesFolders.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtExclusiveDocCasesFolders.Rows)
                        {
                            // Each child key is looked up as a container; keys that are not
                            // containers are skipped and the loop continues.
                            exDocBookItemContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(dr["ITEM_KEY"].ToString(), this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                            if (exDocBookItemContainer != null)
                                this.Writer.ReIndexExclusiveDocumentBlobItems(exDocBookItemContainer);
                        }
                    }
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
        }

        /// <summary>
        /// Reindex exclusive wf instance
        /// </summary>
        public override void ReIndexExclusiveDocumentWFInstances()
        {
            try
            {
                // Uses the same traversal as ReIndexExclusiveDocumentBlobItems, but each container
                // goes through ReIndexExclusiveDocumentWFInstance.
                string sExclusiveDocRoot = this.DornenoApp.Config.ZtcRootExclusiveDocumentBookKey;

                IGaltaNiaContainer exDocBookItemContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sExclusiveDocRoot, this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                if (exDocBookItemContainer != null)
                {
                    this.Writer.ReIndexExclusiveDocumentWFInstance(exDocBookItemContainer);
                    DataTable dtExclusiveDocCasesFolders = GaltaNia.GaltaNia.GetChildKeys(sExclusiveDocRoot, this.DornenoApp);
                    if (dtExclusiveDocCasesFolders.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtExclusiveDocCasesFolders.Rows)
                        {
                            exDocBookItemContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(dr["ITEM_KEY"].ToString(), this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                            if (exDocBookItemContainer != null)
                                this.Writer.ReIndexExclusiveDocumentWFInstance(exDocBookItemContainer);
                        }
                    }
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
        }
        #endregion

        #region Lucene Suggestion Methods

        /// <summary>
        /// Get suggested terms
        /// </summary>
        /// <param name="srRequest">Suggestion request</param>
        /// <returns>suggest terms</returns>
        public override SuggestionResult SuggestTermsFor(SuggestionRequest srRequest)
        {
            SuggestionResult suggestResult = new SuggestionResult();
            try
            {
                if (suggestResult != null)
                {
                    ExternalSearchEngineErrorCode externalError = this.ValidateSearchRequest;
                    if (externalError != ExternalSearchEngineErrorCode.None)
                    {
                        suggestResult.ErrorCode = externalError.ToString();
                        suggestResult.ErrorDescription = this.GenerateErrorMessage(externalError);
                        DornenoLog.Error("Error in lucene SuggestTermsFor: " + suggestResult.ErrorDescription);
                        return suggestResult;
                    }

                    // A new LuceneSuggestion is created and disposed for every request.
                    using (LuceneSuggestion luceneSuggestion = new LuceneSuggestion(this, false))
                        suggestResult = luceneSuggestion.SuggestTermsFor(srRequest);
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return suggestResult;
        }

        /// <summary>
        /// Build (re-index) lucene indexes for suggestion.
        /// </summary>
        public void ReBuildIndexsForSuggestion()
        {
            try
            {
                // Unlike the query methods, this skips ValidateSearchRequest and passes true as
                // the second constructor argument.
                using (LuceneSuggestion luceneSuggestion = new LuceneSuggestion(this, true))
                    luceneSuggestion.Build();
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
        }

        /// <summary>
        /// Suggest Similar terms
        /// </summary>
        /// <param name="ssRequest"></param>
        /// <returns>Suggested terms list</returns>
        public override SuggestSimilarResult SuggestSimilar(SuggestSimilarRequest ssRequest)
        {
            SuggestSimilarResult suggSimilarResult = new SuggestSimilarResult();
            try
            {
                ExternalSearchEngineErrorCode externalError = this.ValidateSearchRequest;
                if (externalError != ExternalSearchEngineErrorCode.None)
                {
                    suggSimilarResult.ErrorCode = externalError.ToString();
                    suggSimilarResult.ErrorDescription = this.GenerateErrorMessage(externalError);
                    DornenoLog.Error("Error in lucene SuggestSimilar: " + suggSimilarResult.ErrorDescription);
                    return suggSimilarResult;
                }

                using (LuceneSuggestion luceneSuggestion = new LuceneSuggestion(this, false))
                    suggSimilarResult = luceneSuggestion.SuggestSimilar(ssRequest);
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return suggSimilarResult;
        }

        #endregion

        #region Lucene Index Maintenance

        /// <summary>
        /// Delete the exsisting index and recreate a new index.
        /// </summary>
        public override bool ReCreateIndex()
        {
            // The order matters: the older folders and then the current folder are deleted, where
            // a delete that finds an index also disposes the helper, and Init then rebuilds the
            // helper state. The result is true whenever no exception escapes, even when nothing
            // was deleted.
            bool bRes = false;
            try
            {
                DeletePreviousIndexes();
                DeleteIndex(this.IndexName);
                // Init recreates the deleted folder only in bulk mode; otherwise the helper's
                // directory stays unmapped until the folder exists.
                this.Init();
                bRes = true;
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return bRes;
        }

        private bool DeletePreviousIndexes()
        {
            bool bRes = false;
            try
            {
                string sIndexName;
                for (int i = 0; i >= 1; i--)
                {
                    sIndexName = this.DornenoApp.Config.ElasticIndexName;
                    if (i != 1)
                        sIndexName = sIndexName + "_v" + i.ToString();
                    bRes = this.DeleteIndex(sIndexName);
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return bRes;
        }


        /// <summary>
        /// Delete index folder
        /// </summary>
        /// <param name="sIndexName">Index name</param>
        /// <returns>True if success else false</returns>
        public override bool DeleteIndex(string sIndexName)
        {
            // Deletes only a folder that holds a Lucene index, disposing the shared helper state
            // first. Returns false when the folder is missing or holds no index.
            bool bRes = false;
            try
            {
                MMapDirectory idxDirectory = null;
                string sDocRootParentFolder = Path.GetDirectoryName(this.DornenoApp.Config.DocRoot);
                // The folder is derived the same way as IndexRootDir but from the given name, so
                // any index folder beside DocRoot can be deleted this way.
                string sIndxRootDir = DornenoGlobal.AssemblePath(sDocRootParentFolder, sIndexName);

                if (!string.IsNullOrEmpty(sIndxRootDir) && Directory.Exists(sIndxRootDir))
                {
                    // This mapping only probes for an index and is disposed in the finally right
                    // after IndexExists, whatever that returns.
                    idxDirectory = new MMapDirectory(new DirectoryInfo(sIndxRootDir));
                    bool bIndexExists;
                    try { bIndexExists = DirectoryReader.IndexExists(idxDirectory); }
                    finally { idxDirectory.Dispose(); }

                    if (idxDirectory != null && bIndexExists)
                    {
                        // The shared writer, searcher and directory are disposed before the
                        // folder delete, and only when the index existed.
                        LuceneIndexHelper.Dispose();
                        DornenoFSO.DeleteDirectory(sIndxRootDir);
                        Trace.WriteLine("Index: Path - '" + sIndxRootDir + "' successfully deleted.");
                        bRes = true;
                    }
                }
                // idxDirectory stays null only when the path is empty or the folder does not
                // exist, so this error reports a missing folder.
                if (idxDirectory == null)
                    Trace.TraceError("Error: LuceneNetSearchEngine.DeleteIndex: MMapDirectory object is null. Please check index root directory: " + sIndexName);
            }
            catch (Exception ex) { Trace.WriteLine(ex); }

            return bRes;
        }
        #endregion

        /// <summary>
        /// The checks run in order and the first failure wins: missing IndexRoot config, a missing
        /// folder (reported as SearchIndexVersionError), an unmapped directory, no index in it, or
        /// no SearcherManager. Reading LuceneMapDirectory and SearcherManager also runs their lazy
        /// setup, and any exception maps to IndexNotReady.
        /// </summary>
        private ExternalSearchEngineErrorCode ValidateSearchRequest
        {
            get
            {
                ExternalSearchEngineErrorCode errorCode = ExternalSearchEngineErrorCode.None;
                errorCode = ExternalSearchEngineErrorCode.None;

                try
                {
                    if (string.IsNullOrEmpty(this.DornenoApp.Config.IndexRoot))
                    {
                        errorCode = ExternalSearchEngineErrorCode.IndexNotReady;
                        Trace.WriteLine("Error: DornenoApp.Config.IndexRoot is null/empty");
                    }
                    else if (!Directory.Exists(this.IndexRootDir))
                    {
                        errorCode = ExternalSearchEngineErrorCode.SearchIndexVersionError;
                        Trace.WriteLine("Error: [SearchIndexVersionError] Version index root: " + this.IndexRootDir + " does not exist.");
                    }
                    else if (LuceneIndexHelper.LuceneMapDirectory == null)
                    {
                        errorCode = ExternalSearchEngineErrorCode.IndexNotReady;
                        Trace.WriteLine("Error: LuceneIndexHelper.LuceneMapDirectory is null");
                    }
                    else if (!DirectoryReader.IndexExists(LuceneIndexHelper.LuceneMapDirectory))
                    {
                        errorCode = ExternalSearchEngineErrorCode.IndexNotReady;
                        Trace.WriteLine("Error: LuceneIndexHelper.LuceneMapDirectory does not exist at path:" + LuceneIndexHelper.LuceneMapDirectory.Directory.FullName);
                    }
                    else if (LuceneIndexHelper.SearcherManager == null)
                    {
                        errorCode = ExternalSearchEngineErrorCode.IndexNotReady;
                        Trace.WriteLine("Error: SearcherManager is null");
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                    errorCode = ExternalSearchEngineErrorCode.IndexNotReady;
                }
                return errorCode;
            }
        }

        /// <summary>
        /// Because LuceneIndexHelper is static, disposing any engine instance closes the writer,
        /// searcher and directory for all instances until Init runs again.
        /// </summary>
        public override void Dispose()
        {
            LuceneIndexHelper.Dispose();
        }

        /// <summary>
        /// Accepts every field name and reports success without changing the index.
        /// </summary>
        public override bool AddFieldToIndex(string sFieldName)
        {
            return true;
        }
    }
}
