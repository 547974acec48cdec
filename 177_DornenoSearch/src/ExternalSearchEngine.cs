/*
 * Abstract base for search engines that index items in an external service, plus shared helpers
 * that subclasses call while indexing. GetSearchEngineEntity builds the concrete engine, assigns
 * DornenoApp and then calls Init. An app whose AppId is BULKINDEXER switches the instance into
 * bulk mode. In bulk mode the ReIndexing book properties take the place of per-item container
 * lookup when GetContainerRights, GetHierarchyPath and GetFolderHierarchyPath resolve which book
 * governs an item's read rights and hierarchy path. Reset leaves bulk mode and clears the per-run
 * caches, and the field lists for whitespace, n-gram and edge n-gram tokenizers are built lazily
 * from the app's item fields.
 */
using Dorneno.EvdaBex.Db;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Diagnostics;
using Dorneno.Search.Entities;
using Dorneno.Search.Enums;

namespace Dorneno.Search
{
    using Interfaces;

    public abstract class ExternalSearchEngine : IExternalSearchEngine 
    {
        #region Declarations

        /// <summary>
        /// Static, so every engine instance writes to the same logger, and DornenoLog hands out
        /// this same object.
        /// </summary>
        protected static readonly ILog m_log = App.GetILog<ExternalSearchEngine>();

        App m_oApp;
        /// <summary>
        /// Lowercased names of the text fields for the whitespace tokenizer, built on first read of
        /// WhitespaceTokenizerFieldList and then kept.
        /// </summary>
        IList<string> m_lstWhitespaceTokenizerFieldList;
        IDictionary<string, string> m_dicNGramTokenizerFieldList;
        IDictionary<string, string> m_dicEdgeNGramTokenizerFieldList;
        /// <summary>
        /// Starts null and is only created by Reset, so AddItemAppliesToValueToCache needs Reset to
        /// have run first.
        /// </summary>
        Dictionary<string, string> m_dicCachedItemAppliesTo;
        /// <summary>
        /// Never created here, so it stays null until a caller assigns
        /// CachedWorkflowItemParentKeys.
        /// </summary>
        Dictionary<string, List<Dictionary<string, string>>> m_dicWorkflowItemParentKeys;
        /// <summary>
        /// One instance for the object's whole life, which Reset empties but never replaces.
        /// </summary>
        private readonly Dictionary<string, string> m_dicBlobItemParentKeys = new Dictionary<string, string>();
        /// <summary>
        /// Pipe-delimited, pipe-wrapped list of excluded field names, built by ExcludeItemField on
        /// its first call after the app is set.
        /// </summary>
        string m_sExcludedItemFields;

        #endregion

        #region Abstract functions

        public abstract string IndexName { get; }
        public abstract void Init();
        public abstract void AddOrUpdateItem(IndexItemObject indexEntity);
        public abstract void AddOrUpdateItem(DataRow drItem);
        public abstract TextSearchResult TextSearch(TextSearchRequest textSearchRequest);
        public abstract BookSearchResult BookSearch(BookSearchRequest bookSearchRequest);
        public abstract AiSearchResult AiSearch(AiSearchRequest aiSearchRequest);
        public abstract Boolean DeleteIndex(String sIndexName);
        public abstract bool IndexIsReadOnly(string sIndexName);
        public abstract void ReIndex(ReindexRequest riRequest);
        public abstract void ReIndexExclusiveDocumentBlobItems();
        public abstract void ReIndexExclusiveDocumentWFInstances();
        public abstract int AddOrUpdateItems(List<System.Data.DataRow> lstItemDataRow, bool bUpdateIndex);
        public abstract void Dispose();
        public abstract bool ReCreateIndex();
        public abstract SuggestionResult SuggestTermsFor(SuggestionRequest srRequest);
        public abstract SuggestSimilarResult SuggestSimilar(SuggestSimilarRequest ssRequest);
        public abstract void DeleteItem(IndexItemObject indexEntity);
        public abstract bool AddFieldToIndex(string sFieldName);
        public abstract void AddSearchAnalyzerToTextFields();
        public abstract bool IndexIsUpdatedWithKeyword();
        /// <summary>
        /// Error code from the subclass's check of the current request; GenerateErrorMessage turns
        /// it into user text.
        /// </summary>
        public abstract ExternalSearchEngineErrorCode ValidateSearchRequest { get; }
        #endregion

        #region Build-In
        public bool IsIndexCreatedSuccessfully { get; set; } = false;
        public string ProgressFile { get; set; } = string.Empty;

        public App DornenoApp
        {
            get
            {
                return m_oApp;
            }
            // A case-insensitive match of AppId against BULKINDEXER turns bulk mode on, and unless
            // SearchDoNotUpdateTimestamp is set it brings the search timestamp data up to date
            // first. Assigning another app later does not turn bulk mode off; only Reset does
            // that.
            set
            {
                m_oApp = value;
                if(m_oApp != null && string.Compare(m_oApp.AppId, "BULKINDEXER", true) == 0)
                {
                    this.BulkIndexing = true;
                    if (!m_oApp.Config.SearchDoNotUpdateTimestamp)
                    {
                        SearchTimestamp.EnsureDatabaseIsUpToDate(m_oApp);
                    }
                }
            }
        }
        /// <summary>
        /// Once true it stays true, and a false value is never cached, so every read while false
        /// asks the subclass again.
        /// </summary>
        private bool m_bIndexReadOnly;
        public bool IndexReadOnly
        {
            get
            {
                if (!m_bIndexReadOnly)
                {
                    this.m_bIndexReadOnly = this.IndexIsReadOnly(this.IndexName);
                    // The error is logged only on the read where the flag first turns true,
                    // because later reads skip this block.
                    if (this.m_bIndexReadOnly)
                    {
                        string sMsg = GenerateErrorMessage(ExternalSearchEngineErrorCode.IndexReadOnly);
                        this.DornenoLog.Error(sMsg);
                    }
                }
                return m_bIndexReadOnly;
            }
        }
        /// <summary>
        /// BulkIndexing and the three ReIndexing books are set during a bulk run and cleared by
        /// Reset. GetContainerRights and the hierarchy methods read them instead of walking each
        /// item's parents.
        /// </summary>
        internal bool BulkIndexing { get; set; }
        internal IGaltaNiaContainer ReIndexingBook { get; set; }
        internal IGaltaNiaContainer ReIndexingExclusiveAuthorizationBook { get; set; }
        internal IGaltaNiaContainer ReIndexingExclusiveParentFolderBook { get; set; }
        SearchIndexingMode m_IndexingMode;
        internal SearchIndexingMode IndexingMode { get => m_IndexingMode; set => m_IndexingMode = value; }
        public ILog DornenoLog => m_log;


        /// <summary>
        /// Returns null when oApp is null or the config does not enable the external engine.
        /// DornenoApp is assigned before Init so that Init already sees the config and the bulk
        /// flag.
        /// </summary>
        public static IExternalSearchEngine GetSearchEngineEntity(App oApp)
        {
            IExternalSearchEngine oEngine = null;
            if (oApp != null)
            {
                if (oApp.Config.UseExternalSearchEngine)
                {
                    oEngine = new Dorneno.Search.ElasticNest.ElasticNestSearchEngine();
                    oEngine.DornenoApp = oApp;
                    oEngine.Init();
                }
            }
            else
            {
                Trace.WriteLine("Search Engine not set App is null", "WARNING");
            }
            return oEngine;
        }

        /// <summary>
        /// Static, so the value is shared by every engine instance in the process.
        /// </summary>
        public static bool Verbose = true;

        public static bool ForceCreateIndexRecords { get; set; } = false;

        public static int LoadTestCount = 0;

        /// <summary>
        /// Returns a new empty dictionary when oItem is null or no container can be found.
        /// Otherwise it returns the container's rights, read from SearchCache, or computed by
        /// Common.GetContainerRights and stored in the cache on a miss. In bulk mode, except when
        /// the book being reindexed is the root exclusive document book, the exclusive
        /// authorization book wins over the reindexing book and no per-item lookup takes place. The
        /// root book and all non-bulk calls resolve the container item by item through
        /// GetContainerFromItem.
        /// </summary>
        public Dictionary<string, string[]> GetContainerRights(IGaltaNia oItem)
        {
            var dCachedContainerRights = new Dictionary<string, string[]>();
            if (oItem != null)
            {
                string sRightsDeterminedBy = string.Empty;
                IGaltaNiaContainer diContainer = null;
                // DornenoApp is read only when ReIndexingBook is set, because of the short-circuit
                // &&.
                var bIsReindexingMainBook = this.ReIndexingBook != null && string.Compare(ReIndexingBook.ItemKey,
                                                DornenoApp.Config.ZtcRootExclusiveDocumentBookKey, true) == 0;
                if (this.BulkIndexing && !bIsReindexingMainBook)
                {
                    // If bulk mode has neither book set, diContainer stays null and the empty
                    // dictionary is returned.
                    if (this.ReIndexingExclusiveAuthorizationBook != null)
                    {
                        diContainer = this.ReIndexingExclusiveAuthorizationBook;
                        sRightsDeterminedBy = "BulkIndexing_ReIndexingExclusiveAuthorizationBook";

                    }
                    else if (this.ReIndexingBook != null)
                    {
                        diContainer = this.ReIndexingBook;
                        sRightsDeterminedBy = "BulkIndexing_ReIndexingBook";
                    }
                }
                else
                {
                    diContainer = GetContainerFromItem(oItem);
                    sRightsDeterminedBy = "GetContainerFromItem";
                }
                if (diContainer != null)
                {
                    try
                    {
                        dCachedContainerRights = SearchCache.GetCachedContainerRights(diContainer.ItemKey);
                        if (dCachedContainerRights == null)
                        {
                            dCachedContainerRights =
                                Common.GetContainerRights(DornenoApp, diContainer, true);
                            SearchCache.InsertOrUpdateCachedRights(dCachedContainerRights);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here is traced and passed on to the caller, so the item is not
                        // indexed without its rights.
                        Trace.WriteLine("Error in setting authorization values" + ex.ToString());
                        throw;
                    }

                }

                // Runs even when no container was found; the tracing method returns early in that
                // case.
                TraceContainerRightsOutcome(oItem, diContainer, dCachedContainerRights, sRightsDeterminedBy);
            }


            return dCachedContainerRights;
        }

        /// <summary>
        /// Writes a profiling line with the counts of view and no-access rights. It does nothing in
        /// bulk mode, when profiling is off, or without a container. Any exception, such as a
        /// rights key missing from the dictionary, is only traced, so this output cannot stop
        /// indexing.
        /// </summary>
        private void TraceContainerRightsOutcome(IGaltaNia oItem, IGaltaNiaContainer oItemContainer, Dictionary<string, string[]> dCachedContainerRights, string sRightsDeterminedBy)
        {
            try
            {
                if (BulkIndexing || !oItem.Application.Config.IsProfiling || oItem == null || oItemContainer == null)
                    return;
                Trace.WriteLine($"Rights for {oItem.ItemKey}, item type {oItem.ItemType}, parent {oItem.ParentItem}, set by container {oItemContainer.ItemKey}, got from {sRightsDeterminedBy}, read rights {dCachedContainerRights[Common.GetContainerViewRightsKey(oItemContainer.ItemKey)].Length}, no access rights {dCachedContainerRights[Common.GetContainerNoAccesRightsKey(oItemContainer.ItemKey)].Length}");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Matches whole names only, ignoring case. For example, config value "TITLE|MEMO|" becomes
        /// "|TITLE|MEMO|IT_TIMESTAMP_SEARCH|", so "memo" matches "|memo|" but "MEM" does not. An
        /// exception while building or searching is traced and the field counts as not excluded.
        /// </summary>
        internal bool ExcludeItemField(string sItemFieldName)
        {
			try
			{
				// While DornenoApp is null, nothing is cached and every field counts as not
				// excluded. The list is built on the first call made after the app is set.
				if (m_sExcludedItemFields == null && DornenoApp != null)
				{
					// Trimming the config value's own pipes before wrapping it keeps exactly one
					// pipe between entries, and IT_TIMESTAMP_SEARCH is always added to the
					// exclusions.
					m_sExcludedItemFields = "|" + m_oApp.Config.ExternalSearchEngineExcludedFields.Trim('|') + "|IT_TIMESTAMP_SEARCH|";
				}

				if (m_sExcludedItemFields != null)
				{
					return m_sExcludedItemFields.IndexOf("|" + sItemFieldName + "|", StringComparison.InvariantCultureIgnoreCase) >= 0;
				}
			}
			catch (Exception exc)
			{
				Trace.Write(exc);
			}
			return false;
		}

        /// <summary>
        /// Chooses how to reach the governing container by item kind. Root item types use their own
        /// Container. Blobs use the parent container of their document, looked up by key. Workflow
        /// link instances use their main item's container, and everything else climbs the parent
        /// chain through the expiring cache. An exclusive document book is then redirected to the
        /// real authorization container. Exceptions are traced and whatever has been found by then
        /// is returned, which may be null or the unredirected book.
        /// </summary>
        private IGaltaNiaContainer GetContainerFromItem(IGaltaNia oItem)
        {
            IGaltaNiaContainer diContainer = null;
            try
            {
                if (oItem != null)
                {
                    // RootItemTypes is pipe-delimited, so wrapping the type in pipes keeps a type
                    // from matching inside a longer one.
                    if (DornenoApp.Item.RootItemTypes.IndexOf("|" + oItem.ItemType + "|") >= 0)
                    {
                        diContainer = oItem.Container;
                    }
                    else if (oItem is IGaltaNiaBlob)
                    {
                        diContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(
                            DornenoApp.Item.GetParentContFromKey(oItem.ParentItem, "DOCUMENT"), DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                    }
                    else if (oItem is IGaltaNiaWFLinkInstance)
                    {
                        IGaltaNia diDocumentCache = ((IGaltaNiaWFLinkInstance)oItem).MainItem;
                        if (diDocumentCache == null)
                            return null;

                        diContainer = diDocumentCache.Container;
                    }
                    else
                    {
                        IGaltaNia diDocument = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(oItem.ParentItem, DornenoApp);
                        if (diDocument != null)
                        {
                            while (diDocument != null && !(diDocument is IGaltaNiaContainer))
                            {
                                // The ROOT comparison is case-sensitive. Stopping here leaves a
                                // non-container in diDocument, so the result stays null.
                                if (string.Compare(diDocument.ItemKey, "ROOT") == 0)
                                    break;

                                diDocument =
                                    Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(diDocument.ParentItem,
                                        DornenoApp);
                            }

                            if (diDocument != null && diDocument is IGaltaNiaContainer)
                                diContainer = diDocument as IGaltaNiaContainer;
                        }
                    }
                    // Documents in the root exclusive document book get the container of their own
                    // exclusive parent folder. Any other exclusive book is replaced by the book
                    // that holds the user profiles.
                    if (diContainer != null && diContainer.IsExclusiveDocumentBook)
                    {
                        if (string.Compare(diContainer.ItemKey,
                                DornenoApp.Config.ZtcRootExclusiveDocumentBookKey,
                                true) == 0)
                        {
                            diContainer = GetContainerForZtDocumentInRootDocumentBook(oItem, diContainer);
                        }
                        else
                        {
                            diContainer = GetExclusiveDocumentAuthorizationBook(diContainer);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return diContainer;
        }
        /// <summary>
        /// Finds the document the item belongs to: the item itself, the main item of a workflow
        /// link, or the first document found by climbing parents up to ROOT. It returns the
        /// container of that document's exclusive parent folder. In every case where no document or
        /// folder is found, and on any exception, it falls back to oItemContainer, so it never
        /// returns null unless oItemContainer is null.
        /// </summary>
        private IGaltaNiaContainer GetContainerForZtDocumentInRootDocumentBook(IGaltaNia oItem, IGaltaNiaContainer oItemContainer)
        {
            try
            {
                IGaltaNiaDocument diDocument = null;
                if (oItem is IGaltaNiaDocument)
                {
                    diDocument = oItem as IGaltaNiaDocument;
                }
                else if (oItem is IGaltaNiaWFLinkInstance)
                {
                    diDocument = ((IGaltaNiaWFLinkInstance)oItem).MainItem as IGaltaNiaDocument;
                }
                else
                {
                    IGaltaNia diCachedDocument = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(oItem.ParentItem, DornenoApp);
                    if (diCachedDocument != null)
                    {
                        while (diCachedDocument != null && !(diCachedDocument is IGaltaNiaDocument))
                        {
                            if (string.Compare(diCachedDocument.ItemKey, "ROOT") == 0)
                                break;

                            diCachedDocument =
                                Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(
                                    diCachedDocument.ParentItem, DornenoApp);
                        }

                        if (diCachedDocument != null && diCachedDocument is IGaltaNiaDocument)
                            diDocument = diCachedDocument as IGaltaNiaDocument;
                    }
                }

                if (diDocument == null)
                    return oItemContainer;

                IGaltaNiaFolder diFolder = diDocument.ExclusiveParentFolderItem;
                return diFolder != null ? diFolder.Container : oItemContainer;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return oItemContainer;
        }
        /// <summary>
        /// A book with at least one row in ITEMPROFILE_USER has user profiles of its own and
        /// authorizes itself. Otherwise its ExclusiveParentFolderBook does. Returns null for a null
        /// argument or when the query or property access throws, after tracing it.
        /// </summary>
        internal IGaltaNiaContainer GetExclusiveDocumentAuthorizationBook(IGaltaNiaContainer diExclusiveDocumentBook)
        {
            IGaltaNiaContainer diAuthorizationBook = null;
            try
            {
                if (diExclusiveDocumentBook != null)
                {
                    // The key goes through SqlEncode because it is concatenated into the SQL text.
                    var sSql = "SELECT COUNT(ITEM_KEY) FROM ITEMPROFILE_USER WHERE ITEM_KEY=" + DornenoApp.DataConn.SqlEncode(diExclusiveDocumentBook.ItemKey);
                    if (DornenoApp.DataConn.SqlFirstNum(sSql) > 0)
                        diAuthorizationBook = diExclusiveDocumentBook;
                    else
                        diAuthorizationBook = diExclusiveDocumentBook.ExclusiveParentFolderBook;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return diAuthorizationBook;
        }

        /// <summary>
        /// Only root item types get a path, and only when their container has
        /// AutomaticReadAuthorization or IncludeInSearch. In bulk mode the container is the
        /// reindexing book, or, for a document, the exclusive document book keyed by the document's
        /// parent (matched ignoring case). Bulk mode without a reindexing book yields null. Results
        /// are cached per container. On a miss the array starts with the lowercased container key,
        /// for example "BOOK1" gives ["book1"], and the HierarchyPath entries follow only when
        /// IncludeInSearch is set.
        /// </summary>
        internal string[] GetHierarchyPath(IGaltaNia oItem)
        {
            string[] sHierarchyPath = null;
            if (oItem != null && DornenoApp.Item.RootItemTypes.IndexOf("|" + oItem.ItemType + "|") >= 0)
            {
                IGaltaNiaContainer diContainer = null;
                if (this.BulkIndexing)
                {
                    if (ReIndexingBook != null)
                    {
                        diContainer = ReIndexingBook;
                        if (oItem is IGaltaNiaDocument && ReIndexingBook.ExclusiveDocumentBooks != null)
                        {
                            foreach (string sKeys in ReIndexingBook.ExclusiveDocumentBooks.Keys)
                            {
                                if (string.Compare(sKeys, oItem.ParentItem, true) == 0)
                                {
                                    diContainer = ReIndexingBook.ExclusiveDocumentBooks[sKeys] as IGaltaNiaContainer;
                                    break;
                                }

                            }

                            // diContainer can only be null here if the matched dictionary value
                            // was not a container, so exclusive documents then fall back to their
                            // own container.
                            if (diContainer == null && ((IGaltaNiaDocument)oItem).IsExclusiveDocumentItem)
                            {
                                diContainer = oItem.Container;
                            }
                        }
                    }
                }
                else
                {
                    diContainer = oItem.Container;
                }

                if (diContainer != null)
                {
                    if (diContainer.CheckBookProperty(App.BookProperty.AutomaticReadAuthorization) || diContainer.CheckBookProperty(App.BookProperty.IncludeInSearch))
                    {
                        try
                        {
                            sHierarchyPath = SearchCache.ContainerHierarchyPathCacheKeyExists(diContainer.ItemKey);
                            if (sHierarchyPath == null)
                            {
                                string sHierarchyList = diContainer.ItemKey;
                                if (diContainer.CheckBookProperty(App.BookProperty.IncludeInSearch))
                                {
                                    DornenoGlobal.AddStringToList(ref sHierarchyList, diContainer.HierarchyPath);
                                }
                                // Lowercasing and splitting on '|' turn the pipe list into
                                // per-entry tokens, and TrimEnd drops trailing whitespace before
                                // the split.
                                sHierarchyPath = sHierarchyList.ToLower().TrimEnd().Split('|');
                                SearchCache.InsertOrUpdateCachedHierarchyPath(Common.GetContainerHierarchyPathKey(diContainer.ItemKey), sHierarchyPath);
                            }

                        }
                        catch (Exception ex)
                        {
                            // Errors are traced only; the method then returns whatever
                            // sHierarchyPath held, possibly null.
                            Trace.WriteLine("Error in getting hierarchy path values" + ex.ToString());
                        }

                    }

                }
            }
            return sHierarchyPath;
        }

        /// <summary>
        /// Builds the hierarchy path of an exclusive document's parent folder, cached separately
        /// from container paths, using the same rules as GetHierarchyPath. It returns null unless
        /// the document itself qualifies for a path and counts as exclusive.
        /// </summary>
        internal string[] GetFolderHierarchyPath(IGaltaNiaDocument oExclusiveDocumentItem)
        {
            string[] sHierarchyPath = null;
            if (oExclusiveDocumentItem == null) return null;

            // The document's own path serves only as a gate and is not returned, though computing
            // it may fill the container path cache.
            string[] sDocHierarchyPath = GetHierarchyPath(oExclusiveDocumentItem);
            bool bIsExclusiveItem = false;
            // During a bulk run with an exclusive authorization book, every document is treated as
            // exclusive without checking the item.
            if (BulkIndexing && this.ReIndexingExclusiveAuthorizationBook != null)
            {
                bIsExclusiveItem = true;
            }
            else
            {
                bIsExclusiveItem = oExclusiveDocumentItem.IsExclusiveDocumentItem;
            }

            if (sDocHierarchyPath != null && bIsExclusiveItem)
            {
                IGaltaNiaContainer diContainer = null;
                if (BulkIndexing)
                {
                    // In bulk mode the dedicated parent folder book wins. Otherwise the reindexing
                    // book is used only when its ItemType2 is FOLDER, ignoring case.
                    if (ReIndexingExclusiveParentFolderBook != null)
                        diContainer = ReIndexingExclusiveParentFolderBook;
                    else if (ReIndexingBook != null && string.Compare(ReIndexingBook.ItemType2, "FOLDER", true) == 0)
                        diContainer = ReIndexingBook;
                }
                else if (oExclusiveDocumentItem.ExclusiveParentFolderItem != null)
                {
                    diContainer = oExclusiveDocumentItem.ExclusiveParentFolderItem.Container;
                }

                if (diContainer != null)
                {
                    if (diContainer.CheckBookProperty(App.BookProperty.AutomaticReadAuthorization) || diContainer.CheckBookProperty(App.BookProperty.IncludeInSearch))
                    {
                        try
                        {
                            sHierarchyPath = SearchCache.ContainerFolderHierarchyPathCacheKeyExists(diContainer.ItemKey);
                            if (sHierarchyPath == null)
                            {
                                string sHierarchyList = diContainer.ItemKey;
                                if (diContainer.CheckBookProperty(App.BookProperty.IncludeInSearch))
                                {
                                    DornenoGlobal.AddStringToList(ref sHierarchyList, diContainer.HierarchyPath);
                                }
                                sHierarchyPath = sHierarchyList.ToLower().TrimEnd().Split('|');
                                SearchCache.InsertOrUpdateCachedHierarchyPath(Common.GetFolderHierarchyPathKey(diContainer.ItemKey), sHierarchyPath);
                            }

                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("Error in getting hierarchy path values" + ex.ToString());
                        }

                    }

                }
            }


            return sHierarchyPath;
        }
        /// <summary>
        /// Leaves bulk mode and drops the reindexing books. The applies-to cache is kept only when
        /// asked and it already exists, while blob parent keys are always emptied. Workflow parent
        /// keys, IndexingMode and the lazily built field lists are left as they are.
        /// </summary>
        internal virtual void Reset(bool bKeepItemAppliesToCache)
        {
            this.BulkIndexing = false;
            this.ReIndexingBook = null;
            this.ReIndexingExclusiveParentFolderBook = null;
            this.ReIndexingExclusiveAuthorizationBook = null;

            if (!bKeepItemAppliesToCache || m_dicCachedItemAppliesTo == null)
                this.m_dicCachedItemAppliesTo = new Dictionary<string, string>();

            this.CachedBlobItemParentKeys.Clear();

            // Forces a full, blocking collection so memory from the dropped caches is reclaimed
            // right away.
            System.GC.Collect();
        }

        /// <summary>
        /// Built once from the comma-separated ItemFields. It keeps text-typed fields that do not
        /// start with IT and are not excluded, lowercases them, and always ends up containing
        /// "memo". If an exception stops the build, the partly filled list is kept and is not
        /// rebuilt, because it is no longer null.
        /// </summary>
        internal IList<string> WhitespaceTokenizerFieldList
        {
            get
            {
                try
                {
                    if (m_lstWhitespaceTokenizerFieldList == null)
                    {
                        m_lstWhitespaceTokenizerFieldList = new List<string>();
                        foreach (string sItemField in DornenoApp.Item.ItemFields.Split(',').Select(p => p.Trim()).ToList())
                        {
                            if (!sItemField.StartsWith("IT") && App.ItemFieldType(sItemField) == App.FieldType.Text && !ExcludeItemField(sItemField))
                            {
                                m_lstWhitespaceTokenizerFieldList.Add(sItemField.ToLower().TrimEnd());
                            }
                        }

                        if (!m_lstWhitespaceTokenizerFieldList.Contains("memo"))
                            m_lstWhitespaceTokenizerFieldList.Add("memo");


                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }

                return m_lstWhitespaceTokenizerFieldList;
            }
        }

        /// <summary>
        /// With n-gram analysis on, every whitespace field except memo maps to its name plus
        /// "_ngram", for example "subject1" to "subject1_ngram", and "bookname" maps to
        /// "bookname_ngram". The map is rebuilt while empty. With analysis off, each read returns a
        /// new empty dictionary and discards any earlier one. "bookname" must not already be among
        /// the whitespace fields, since Dictionary.Add throws on a duplicate key and this getter
        /// has no catch.
        /// </summary>
        internal IDictionary<string, string> NGramTokenizerFieldList
        {
            get
            {
                if (DornenoApp.Config.EnableNGramAnalyzing)
                {
                    if (m_dicNGramTokenizerFieldList == null || m_dicNGramTokenizerFieldList.Count == 0)
                    {
                        m_dicNGramTokenizerFieldList = new Dictionary<string, string>();

                        foreach (string sField in WhitespaceTokenizerFieldList)
                        {
                            if (string.Compare(sField, "memo", true) != 0)
                                m_dicNGramTokenizerFieldList.Add(sField, sField + "_ngram");
                        }
                        m_dicNGramTokenizerFieldList.Add("bookname", "bookname_ngram");
                    }
                }
                else
                {
                    m_dicNGramTokenizerFieldList = new Dictionary<string, string>();
                }


                return m_dicNGramTokenizerFieldList;
            }
        }

        /// <summary>
        /// A fixed map of subject1 and company to "subject1_suggestion" and "company_suggestion",
        /// built once. The memo check never matches these two names.
        /// </summary>
        internal IDictionary<string, string> EdgeNGramTokenizerFieldList
        {
            get
            {
                if (m_dicEdgeNGramTokenizerFieldList == null)
                {
                    m_dicEdgeNGramTokenizerFieldList = new Dictionary<string, string>();

                    foreach (string sField in ("subject1|company").ToLower().Split(new char[] { '|' }))
                    {
                        if (string.Compare(sField, "memo", true) != 0)
                            m_dicEdgeNGramTokenizerFieldList.Add(sField, sField + "_suggestion");
                    }


                }

                return m_dicEdgeNGramTokenizerFieldList;
            }
        }

        /// <summary>
        /// Keys are lowercased, so lookups ignore case. A null or empty key or value is ignored,
        /// and a repeated key overwrites the earlier value.
        /// </summary>
        public void AddItemAppliesToValueToCache(string sItemKey, string sItemAppliesToValue)
        {
            if (string.IsNullOrEmpty(sItemKey) || string.IsNullOrEmpty(sItemAppliesToValue)) return;
            m_dicCachedItemAppliesTo[sItemKey.ToLower()] = sItemAppliesToValue;
        }

        /// <summary>
        /// Returns true whenever the cache exists and the key is non-empty, even if the key is
        /// absent. sCachedValue is then null, so callers must test the value rather than the return
        /// to know about a hit.
        /// </summary>
        public bool GetItemAppliesToFromCache(string sItemKey, out string sCachedValue)
        {
            sCachedValue = null;
            if (m_dicCachedItemAppliesTo == null) return false;

            if (string.IsNullOrEmpty(sItemKey)) return false;
            m_dicCachedItemAppliesTo.TryGetValue(sItemKey.ToLower(), out sCachedValue);
            return true;
        }

        public Dictionary<string, string> CachedBlobItemParentKeys
        {
            get
            {
                return m_dicBlobItemParentKeys;
            }
        }

        /// <summary>
        /// Settable from outside and not created or cleared anywhere here.
        /// </summary>
        public Dictionary<string, List<Dictionary<string, string>>> CachedWorkflowItemParentKeys
        {
            get { return m_dicWorkflowItemParentKeys; }
            set { m_dicWorkflowItemParentKeys = value; }
        }

        /// <summary>
        /// -1 until a caller assigns ReindexInsertionWaitTimeInMinutues; nothing here reads it.
        /// </summary>
        double m_dReindexWaitTimeInMinutes = -1;

        public double ReindexInsertionWaitTimeInMinutues { get => m_dReindexWaitTimeInMinutes; set => m_dReindexWaitTimeInMinutes = value; }

        /// <summary>
        /// Maps four error codes to string resource ids and loads the localized text from the app.
        /// Any other code, or an exception (which is traced), yields an empty string.
        /// </summary>
        internal string GenerateErrorMessage(ExternalSearchEngineErrorCode eErrorCode)
        {
            string sMsg = string.Empty;
            try
            {
                string mStrId = string.Empty;

                switch (eErrorCode)
                {
                    case ExternalSearchEngineErrorCode.NoConnection:
                        mStrId = "SEARCH_ENGINE_TECHNICAL_ERROR";
                        break;
                    case ExternalSearchEngineErrorCode.ConnectionFail:
                        mStrId = "SEARCH_ENGINE_SERVICE_ERROR";
                        break;
                    case ExternalSearchEngineErrorCode.IndexNotUpdated:
                        mStrId = "SEARCH_ENGINE_INDEX_VERSION_ERROR";
                        break;

                    case ExternalSearchEngineErrorCode.IndexReadOnly:
                        mStrId = "SEARCH_ENGINE_INDEX_READONLY_ERROR";
                        break;
                }

                if (!string.IsNullOrEmpty(mStrId))
                    sMsg = DornenoApp.LoadString(mStrId);

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sMsg;
        }

        List<string> m_lstIndexScanItemFieldList;

        /// <summary>
        /// Keeps each trimmed field name that does not start with IT or NUM, does not end with
        /// _KEY, and is not excluded, in its original case and without a type check. For example,
        /// "IT_TYPE, SUBJECT1, BOOK_KEY, NUM1" gives ["SUBJECT1"] when SUBJECT1 is not excluded.
        /// The list is rebuilt whenever it is empty. If DornenoApp is null, the exception is traced
        /// and the new empty list is returned, so the next call tries again.
        /// </summary>
        internal List<string> FilteredIndexScanItemFieldList()
        {
            try
            {
                if (m_lstIndexScanItemFieldList == null || m_lstIndexScanItemFieldList.Count == 0)
                {
                    m_lstIndexScanItemFieldList = new List<string>();
                    foreach (string sItemField in this.DornenoApp.Item.ItemFields.Split(','))
                    {
                        var s = sItemField.Trim();
                        if (!s.StartsWith("IT") && !s.EndsWith("_KEY") && !s.StartsWith("NUM") && !ExcludeItemField(s))
                        {
                            m_lstIndexScanItemFieldList.Add(s);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return m_lstIndexScanItemFieldList;
        }

        #endregion
    }
}
