/*
 * Supplies spelling corrections and type-ahead suggestions for search phrases, reading the main
 * index through LuceneIndexHelper.SearcherManager. The spell checker is static and shared by every
 * instance: InitSpellChecker fills an in-memory spell index from the terms of the subject1 and
 * company fields, and SuggestSimilar answers only after that has fully succeeded. Each instance
 * maps those two fields to memory-mapped directories beside the index root and creates one infix
 * suggester per directory; Build fills them from the current searcher. SuggestTermsFor merges
 * exact-term hits on the edge n-gram fields with infix lookups, stopping at ten distinct strings.
 * Dispose releases the suggesters, then the analyzers, then the directories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lucene.Net.Analysis;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Search;
using Lucene.Net.Search.Suggest;
using Lucene.Net.Store;
using Lucene.Net.Util;
using Lucene.Net.Search.Spell;
using Lucene.Net.Search.Suggest.Analyzing;
using Dorneno.EvdaBex;
using Dorneno.Search.Entities;
using Dorneno.Search.LuceneNet.Analyzers;
using Dorneno.Search.Enums;
using Dorneno.Diagnostics;
using Lucene.Net.Support;
using Dorneno.Search.Entities.Event.Arguments;
using Trace = System.Diagnostics.Trace;

namespace Dorneno.Search.LuceneNet
{
    class LuceneSuggestion : IDisposable
    {
        private const int MIN_PREFIX_CHARS = 3;
        /// <summary>
        /// Holds the spell-check words in memory, so they are rebuilt from the main index on each
        /// process start rather than read from disk.
        /// </summary>
        static RAMDirectory m_spellIndex = null;
        static SpellChecker m_spellChecker = null;
        /// <summary>
        /// Set only when every field's words were added without error; SuggestSimilar returns an
        /// init error while this is false.
        /// </summary>
        static bool m_spellCheckerInitialized = false;

        /// <summary>
        /// Property: SearchEngine
        /// </summary>
        private LuceneNetSearchEngine SearchEngine { get; set; }

        /// <summary>
        /// Keyed by lowercased field name; InitSuggestIndexDirMapping fills it and InitSuggesters
        /// reads it, so the mapping must exist before suggesters are created.
        /// </summary>
        private IDictionary<string, MMapDirectory> m_dicSuggestDirectory = new Dictionary<string, MMapDirectory>();
        /// <summary>
        /// Uses the same keys as m_dicSuggestDirectory; the key is also the field that Build reads
        /// entries from.
        /// </summary>
        private IDictionary<string, AnalyzingInfixSuggester> m_dicsuggester = new Dictionary<string, AnalyzingInfixSuggester>();
        /// <summary>
        /// Kept only so Dispose can release the analyzer given to each suggester.
        /// </summary>
        private IList<Analyzer> m_lstSuggestAnalyzer = new List<Analyzer>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="engine"></param>
        internal LuceneSuggestion(LuceneNetSearchEngine engine, bool bInitSuggester = true)
        {
            SearchEngine = engine;

            // The order matters because InitSuggesters iterates the directory map. When this is
            // false both dictionaries stay empty, so SuggestTermsFor uses only the n-gram queries
            // and Build adds nothing.
            if (bInitSuggester)
            {
                InitSuggestIndexDirMapping();
                InitSuggesters();
            }
        }

        /// <summary>
        /// Initilaze the Spell check using Lucene Spell Check
        /// </summary>
        /// <returns></returns>
        internal static void InitSpellChecker()
        {
            try
            {
                // An existing directory and checker are reused, so a repeated call adds words to
                // the same spell index instead of starting a new one.
                if (m_spellIndex == null)
                {
                    m_spellIndex = new RAMDirectory();
                }

                if (m_spellChecker == null)
                {
                    m_spellChecker = new SpellChecker(m_spellIndex);
                }

                bool bAddWordsError = false;

                // Blocks until the searcher reflects the latest index changes, so the words come
                // from current data.
                LuceneIndexHelper.SearcherManager.MaybeRefreshBlocking();
                LuceneIndexHelper.SearcherManager.ExecuteSearch(searcher =>
                {
                    foreach (string spellCheckField in "subject1|company".Split(new char[] { '|' }))
                    {
                        Addwords(searcher.IndexReader, m_spellChecker, spellCheckField);
                    }
                }, ex =>
                {
                    // Any failure leaves m_spellCheckerInitialized false, and SuggestSimilar keeps
                    // reporting the init error until a later call succeeds.
                    bAddWordsError = true;

                    Trace.WriteLine(ex);
                });

                if (m_spellChecker != null && !bAddWordsError)
                {
                    m_spellCheckerInitialized = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown; the only signal to callers is the static
                // flag.
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Add words for Suggesters
        /// </summary>
        /// <param name="r"></param>
        /// <param name="sc"></param>
        /// <param name="field"></param>
        private static void Addwords(IndexReader r, SpellChecker sc, String field)
        {
            try
            {
                long startmillis = Environment.TickCount;
                // Adds every term of the field from the reader as a spell-check word; the false
                // argument skips a forced merge after indexing. The rethrow below lets the failure
                // reach the error callback in InitSpellChecker.
                sc.IndexDictionary(new LuceneDictionary(r, field), NewIndexWritterConfig(), false);
                long endmillis = Environment.TickCount - startmillis;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);

                throw;
            }
        }

        private static IndexWriterConfig NewIndexWritterConfig()
        {
            IndexWriterConfig indexWriterConfig = null;

            try
            {
                // CREATE_OR_APPEND lets repeated initialisation add to the existing spell index.
                // The writer flushes after 500 buffered documents.
                indexWriterConfig = new IndexWriterConfig(LuceneVersion.LUCENE_48, LuceneIndexHelper.PerFieldAnalyzer);
                indexWriterConfig.SetOpenMode(IndexWriterConfig.OpenMode_e.CREATE_OR_APPEND);
                indexWriterConfig.SetMaxBufferedDocs(500);

                indexWriterConfig.SetMergePolicy(GerLogMergePolicy());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            // If configuration throws, this returns null or a partly configured object, and the
            // error surfaces inside IndexDictionary.
            return indexWriterConfig;
        }

        private static LogMergePolicy GerLogMergePolicy()
        {
            // LogDocMergePolicy measures segment size by document count.
            LogMergePolicy logMergePolicy = new LogDocMergePolicy();

            try
            {
                // A ratio of zero turns off compound segment files. Merging waits for 500 segments
                // at a level, and merged segments have no document cap.
                logMergePolicy.NoCFSRatio = 0.0;
                logMergePolicy.MergeFactor = 500;
                logMergePolicy.MaxMergeDocs = int.MaxValue;

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return logMergePolicy;
        }

        /// <summary>
        /// Result of suggested similar expression
        /// </summary>
        /// <param name="ssRequest"></param>
        /// <returns></returns>
        internal SuggestSimilarResult SuggestSimilar(SuggestSimilarRequest ssRequest)
        {
            SuggestSimilarResult ssResult = new SuggestSimilarResult();

            try
            {
                string[] suggestions = null;

                var searchPhrase = ssRequest.SearchPhrase;

                // Returns the init error before the phrase is looked at, so a null phrase never
                // reaches the lowercasing below.
                if (!m_spellCheckerInitialized || m_spellChecker == null)
                {
                    SearchEngine.DornenoLog.Debug("SuggestSimilar request using search phrase: " + searchPhrase + ". But, spell checker for subject1 and company fields, not initiazied yet...");

                    ssResult.ErrorCode = "SEARCH_ENGINE_LSUGGEST_SIMILAR_INIT_ERROR";

                    ssResult.ErrorDescription = SearchEngine.GenerateErrorMessage(ExternalSearchEngineErrorCode.SearchSuggestSimilarInit);

                    return ssResult;
                }

                SearchEngine.DornenoLog.Debug("SuggestSimilar request using search phrase: " + searchPhrase + " ");

                if (m_spellCheckerInitialized && m_spellChecker != null && !string.IsNullOrEmpty(searchPhrase))
                {
                    // Lowercased and trimmed before lookup, e.g. " Lucen " becomes "lucen".
                    searchPhrase = DornenoGlobal.ConvertNullAndTrim(searchPhrase.ToLower());

                    // Asks for up to two candidates but keeps only the first; when there are none,
                    // SuggestSimilar stays unset and no error code is given.
                    suggestions = m_spellChecker.SuggestSimilar(searchPhrase, 2);

                    if (suggestions != null && suggestions.Length > 0)
                    {
                        ssResult.SuggestSimilar = suggestions[0];
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed, and the result keeps whatever was set before the
                // failure.
                Trace.WriteLine(ex);
            }

            return ssResult;
        }

        /// <summary>
        /// Returns suggested terms for the supplied search phrase.
        /// </summary>
        /// <param name="srRequest"></param>
        /// <returns></returns>
        internal SuggestionResult SuggestTermsFor(SuggestionRequest srRequest)
        {
            SuggestionResult suggestionResult = new SuggestionResult();
            suggestionResult.Suggestions = new List<string>();

            // Removes duplicates across both sources and carries the shared limit of ten entries.
            HashSet<string> hsSuggestions = new HashSet<string>();

            try
            {
                SearchEngine.DornenoLog.Debug("SuggestTermsFor request using search phrase: " + srRequest.SearchPhrase + " ");

                LuceneIndexHelper.SearcherManager.MaybeRefreshBlocking();
                LuceneIndexHelper.SearcherManager.ExecuteSearch(searcher =>
                    {
                        foreach (var item in SearchEngine.EdgeNGramTokenizerFieldList)
                        {
                            // The dictionary value is the field name that is queried and also read
                            // back.
                            string sEdgeNGramField = item.Value;

                            // TermQuery does not analyze its text, so the phrase must equal an
                            // indexed term exactly, including case.
                            Query query = GetQueryObjectForSearchPhrase(sEdgeNGramField, srRequest.SearchPhrase);

                            if (query != null)
                            {
                                TopDocs topDocs = null;
                                // The top 20 hits per field supply candidates;
                                // AddIndexResultToSuggestionResult stops adding at ten.
                                topDocs = searcher.Search(query, 20);

                                AddIndexResultToSuggestionResult(searcher, topDocs, sEdgeNGramField, hsSuggestions);
                            }
                        }
                    }, ex =>
                    {
                        Trace.WriteLine(ex);
                    });

                try
                {
                    // Infix suggesters are consulted only when the n-gram queries produced fewer
                    // than ten strings.
                    if (m_dicsuggester != null && hsSuggestions.Count < 10)
                    {
                        foreach (var item in m_dicsuggester)
                        {
                            var field = item.Key;
                            var suggester = item.Value;
                            // Count > 0 skips suggesters that were never built or hold no entries.
                            if (!string.IsNullOrEmpty(field) && suggester != null && hsSuggestions.Count < 10 && suggester.Count > 0)
                            {
                                // allTermsRequired is false, so any matching term is enough; up to
                                // five results come from each suggester.
                                foreach (Lookup.LookupResult result in suggester.DoLookup(srRequest.SearchPhrase, false, 5))
                                {
                                    // The suggester wraps matched text in bold tags; stripping
                                    // them lets the text compare equal to the n-gram results, e.g.
                                    // "<b>luc</b>ene" becomes "lucene".
                                    var key = result.key.Replace("<b>", string.Empty).Replace("</b>", string.Empty);

                                    if (!hsSuggestions.Contains(key))
                                    {
                                        hsSuggestions.Add(key);
                                    }

                                    if (hsSuggestions.Count == 10)
                                    {
                                        // Leaves only this suggester's results; the Count < 10
                                        // test in the outer condition then skips the remaining
                                        // suggesters.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    Trace.WriteLine(ex);
                }

                if (hsSuggestions.Count > 0)
                {
                    // The list follows HashSet enumeration order, which keeps neither relevance
                    // nor insertion order.
                    suggestionResult.Suggestions = hsSuggestions.ToList<string>();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return suggestionResult;
        }

        private void AddIndexResultToSuggestionResult(IndexSearcher searcher, TopDocs idxResults, string sFieldName, HashSet<string> hsSuggestions)
        {
            if (hsSuggestions != null && searcher != null && idxResults != null && idxResults.ScoreDocs != null && idxResults.ScoreDocs.Count() > 0)
            {
                ScoreDoc[] docs = idxResults.ScoreDocs;

                if (docs != null)
                {
                    IEnumerable<ScoreDoc> iEnumerbleScoreDocs = null;
                    iEnumerbleScoreDocs = docs.AsEnumerable<ScoreDoc>();
                    if (iEnumerbleScoreDocs != null)
                    {
                        foreach (ScoreDoc doc in iEnumerbleScoreDocs)
                        {
                            try
                            {
                                // Reads the stored value of the same field that was queried; a
                                // document without that stored field throws here, and the
                                // per-document catch lets the remaining hits be processed.
                                var sResult = searcher.Doc(doc.Doc).GetField(sFieldName).StringValue;

                                if (!hsSuggestions.Contains(sResult))
                                {
                                    hsSuggestions.Add(sResult);
                                }

                                if (hsSuggestions.Count == 10)
                                {
                                    // Stops this field's hits only; SuggestTermsFor still moves on
                                    // to its next field.
                                    break;
                                }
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
        ///  Create Lucene Query for a given set of parameters
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <param name="sSearchPhrase"></param>
        /// <returns></returns>
        private Query GetQueryObjectForSearchPhrase(string sFieldName, string sSearchPhrase)
        {
            // Wrapping the single term in a MUST clause matches the same documents as the bare
            // term query. If construction throws, the empty BooleanQuery is returned and matches
            // nothing.
            BooleanQuery theBooleanQuery = new BooleanQuery();

            try
            {
                TermQuery prefixQuery = new TermQuery(new Term(sFieldName, sSearchPhrase));

                theBooleanQuery.Add(prefixQuery, BooleanClause.Occur.MUST);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return theBooleanQuery;
        }

        /// <summary>
        /// Suggesters are disposed before the directories that they index into.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (m_dicsuggester != null)
                {
                    foreach (var item in m_dicsuggester)
                    {
                        item.Value.Dispose();
                    }
                }

                foreach (var analyzer in m_lstSuggestAnalyzer)
                {
                    analyzer.Dispose();
                }

                if (m_dicSuggestDirectory != null)
                {
                    foreach (var item in m_dicSuggestDirectory)
                    {
                        item.Value.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private void InitSuggesters()
        {
            try
            {
                if (m_dicSuggestDirectory != null)
                {
                    foreach (var item in m_dicSuggestDirectory)
                    {
                        // Each suggester gets its own folding analyzer, used for both indexing and
                        // lookup. Prefixes shorter than three characters are matched with a prefix
                        // query, and longer ones use the suggester's indexed n-grams.
                        ASCIIFoldingAnalyzer analyzer = new ASCIIFoldingAnalyzer();
                        m_lstSuggestAnalyzer.Add(analyzer);

                        AnalyzingInfixSuggester suggester = new AnalyzingInfixSuggester(LuceneVersion.LUCENE_48, item.Value, analyzer, analyzer, 3);

                        if (suggester != null && !m_dicsuggester.ContainsKey(item.Key))
                        {
                            // Keys come from a dictionary and are unique, so every directory
                            // yields one suggester.
                            m_dicsuggester.Add(item.Key, suggester);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private void InitSuggestIndexDirMapping()
        {
            try
            {
                string suggestFileFolder = string.Empty;

                // If the root is missing, no directories are mapped and so no suggesters exist.
                if (!string.IsNullOrEmpty(SearchEngine.IndexRootDir) && System.IO.Directory.Exists(SearchEngine.IndexRootDir))
                {
                    foreach (var @field in "subject1|company".Split(new char[] { '|' }).Select(@field => { return @field = @field.ToLower(); }).ToArray())
                    {
                        // The folder sits beside the index root. For example, a root of
                        // D:\idx\main gives D:\idx\suggest_subject1, while a root ending in a
                        // separator such as D:\idx\main\ gives D:\idx\main\suggest_subject1.
                        suggestFileFolder = DornenoGlobal.AssemblePath(System.IO.Path.GetDirectoryName(SearchEngine.IndexRootDir), "suggest_" + @field);

                        if (!string.IsNullOrEmpty(suggestFileFolder) && !System.IO.Directory.Exists(suggestFileFolder))
                        {
                            DornenoFSO.CreateDirectory(suggestFileFolder);
                        }

                        MMapDirectory idxSuggestDirectory = new MMapDirectory(new System.IO.DirectoryInfo(suggestFileFolder));

                        if (idxSuggestDirectory == null)
                        {
                            Trace.WriteLine("LuceneSuggestion.InitSuggestIndexDirMapping: idxSuggestDirectory object is null. Please check suggest root directory: " + suggestFileFolder);
                        }
                        else if (!m_dicSuggestDirectory.ContainsKey(field))
                        {
                            m_dicSuggestDirectory.Add(field, idxSuggestDirectory);
                        }
                        else if (m_dicSuggestDirectory.ContainsKey(field))
                        {
                            m_dicSuggestDirectory[field] = idxSuggestDirectory;
                        }

                        // A write lock left on the directory is cleared before the suggester opens
                        // its writer there.
                        if (idxSuggestDirectory != null && IndexWriter.IsLocked(idxSuggestDirectory))
                        {
                            IndexWriter.Unlock(idxSuggestDirectory);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Rebuild Suggest Indexes.
        /// </summary>
        internal bool Build()
        {
            bool bBuild = false;

            try
            {

                if (m_dicsuggester != null)
                {
                    LuceneIndexHelper.SearcherManager.MaybeRefreshBlocking();
                    LuceneIndexHelper.SearcherManager.ExecuteSearch(searcher =>
                    {
                        foreach (var item in m_dicsuggester)
                        {
                            // The field name serves as both the text field and the weight field of
                            // the document dictionary.
                            var ii = new DocumentDictionary(searcher.IndexReader, item.Key, item.Key).EntryIterator;
                            if (ii != null && item.Value != null)
                            {
                                // Building replaces the suggester's contents with entries read
                                // from the current searcher.
                                item.Value.Build(ii);
                            }
                        }
                        
                        // Set only after every suggester was built; if the error callback runs
                        // instead, Build returns false.
                        bBuild = true;
                    }, ex =>
                    {
                        Trace.WriteLine(ex);
                    });
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return bBuild;
        }
    }
}
