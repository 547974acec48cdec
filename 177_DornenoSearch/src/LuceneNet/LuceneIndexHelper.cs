/*
 * Holds the process-wide Lucene state in static fields: the memory-mapped index folder, one
 * IndexWriter, one SearcherManager, the per-field analyzer, the cached field list and a cached
 * query parser. Init must run first to set the folder and the analyzer. Every other member builds
 * its object lazily on first access, traces failures instead of throwing, and returns null. The
 * writer and the query parser depend on the analyzer, and the searcher manager, field list and
 * parser need an index that already exists in the mapped folder. Dispose releases the searcher,
 * analyzer, writer and directory so that Init can start over.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Lucene.Net.Index;
using Lucene.Net.Store;
using Lucene.Net.Search;
using Lucene.Net.Analysis;
using Lucene.Net.Util;
using Lucene.Net.Analysis.Miscellaneous;
using Lucene.Net.QueryParsers.Classic;
using System.Diagnostics;
using Dorneno.Search.LuceneNet.Analyzers;
using Lucene.Net.Analysis.Standard;

namespace Dorneno.Search.LuceneNet
{
    /// <summary>
    /// Provides helper APIs for Lucene Indexing.
    /// </summary>
    internal class LuceneIndexHelper
    {
        /// <summary>
        /// The analyzers, the writer config and the query parser all share this version, so
        /// indexing and querying tokenize under the same rules.
        /// </summary>
        internal const LuceneVersion LUCENE_VERSION = LuceneVersion.LUCENE_48;


        /// <summary>
        /// Every member is static, so no instances are created.
        /// </summary>
        private LuceneIndexHelper() { }

        #region Private Data

        /// <summary>
        /// Lucene Index Root Directory - Base directory of the lucene index storage
        /// </summary>
        private static string m_sIndexRootDir = null;

        /// <summary>
        /// Lucene Map Directory - Directory for memory-mapped indexes
        /// </summary>
        private static MMapDirectory m_idxDirectory = null;

        /// <summary>
        /// Lucene Index Writer - IndexWriter object
        /// </summary>
        private static IndexWriter m_writer = null;

        private static string m_sIndexRoot = string.Empty;

        /// <summary>
        /// Holds all valid searchfields present in lucene index.
        /// </summary>
        private static string[] m_saSearchFields = null;

        /// <summary>
        /// Search manager lock object. We need thread safety when creating SearcherManager object.
        /// </summary>
        private static object m_oSearchManagerLock = new object();

        /// <summary>
        /// Query parses used by the lucene engine.
        /// </summary>
        private static MultiFieldQueryParser m_multifieldQueryParser = null;

        /// <summary>
        /// InitSearchManager creates this only once an index exists, and Dispose disposes and
        /// clears it.
        /// </summary>
        private static SearcherManager m_searcherManager;
        /// <summary>
        /// Init sets this. It is null before Init and after Dispose, and while it is null no writer
        /// can be created and the query parser gets no analyzer.
        /// </summary>
        private static PerFieldAnalyzerWrapper m_analyzer;
        #endregion 

        /// <summary>
        /// Failures are only traced, so a bad folder leaves the helper with a null directory that
        /// later accessors retry.
        /// </summary>
        internal static void Init(string sIndexRootDir, PerFieldAnalyzerWrapper analyzer)
        {
            try
            {
                IndexRootDir = sIndexRootDir;
                m_analyzer = analyzer;

                // This is fire-and-forget: Init returns before the spellchecker is built, and an
                // exception inside InitSpellChecker ends up on the task, not in the catch below.
                Task.Run(() => LuceneSuggestion.InitSpellChecker()); // since building spellchecker takes time, we can make it Async.
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
        }

        /// <summary>
        /// The property is write-only, and each assignment immediately tries to map the new path.
        /// </summary>
        private static string IndexRootDir
        {
            set
            {
                try
                {
                    m_sIndexRootDir = value;
                    InitIndexRootDirMapping();
                }
                catch (Exception ex) { Trace.WriteLine(ex); }
            }
        }

        /// <summary>
        /// The folder is mapped only when it already exists; otherwise m_idxDirectory keeps its
        /// previous value, which is null at start and after Dispose.
        /// </summary>
        private static void InitIndexRootDirMapping()
        {
            if (!string.IsNullOrEmpty(m_sIndexRootDir) && Directory.Exists(m_sIndexRootDir))
                m_idxDirectory = new MMapDirectory(new DirectoryInfo(m_sIndexRootDir));

            if (m_idxDirectory == null)
                Trace.WriteLine("LuceneIndexHelper.IndexRootDir: IndexRootDir object is null. Please check index root directory: " + m_sIndexRoot);
        }

        /// <summary>
        /// Gets Lucene Map Directory
        /// </summary>
        internal static MMapDirectory LuceneMapDirectory
        {
            get
            {
                // Retrying here lets a folder that appears after Init be mapped on first use.
                if (m_idxDirectory == null)
                    InitIndexRootDirMapping();

                return m_idxDirectory;
            }
        }
        /// <summary>
        /// Gets Lucene IndexWriter
        /// </summary>
        internal static IndexWriter IndexWriter
        {
            get
            {
                try
                {
                    // A writer that reports Closed is disposed and replaced instead of being
                    // returned.
                    if (m_writer != null && m_writer.Closed)
                    {
                        Trace.WriteLine("LuceneIndexHelper.IndexWriter: IndexWriter is closed, try to re-open it.");
                        m_writer.Dispose();
                        m_writer = null;
                    }

                    // Because of the analyzer check, no writer exists before Init or after
                    // Dispose, and callers then get null.
                    if (m_writer == null && m_analyzer != null)
                        InitIndexWriter();

                    if (m_writer == null)
                        Trace.WriteLine("LuceneIndexHelper.IndexWriter: IndexWriter object is null. Something went wronge with index writer configuraiton or writer object creation.");

                }
                catch (Exception ex) { Trace.WriteLine(ex); }
                return m_writer;
            }
        }

        /// <summary>
        /// Returns null when there is no analyzer. CREATE_OR_APPEND opens an existing index in the
        /// folder or starts a new one, and a new segment is flushed once 500 documents are
        /// buffered, or earlier if the RAM buffer fills.
        /// </summary>
        private static IndexWriterConfig GetIndexWriterConfigObject()
        {
            IndexWriterConfig indexWriterConfig = null;
            try
            {
                if (m_analyzer != null)
                {
                    indexWriterConfig = new IndexWriterConfig(LuceneIndexHelper.LUCENE_VERSION, m_analyzer);
                    indexWriterConfig.SetOpenMode(IndexWriterConfig.OpenMode_e.CREATE_OR_APPEND);
                    indexWriterConfig.SetMaxBufferedDocs(500);
                    indexWriterConfig.SetMergePolicy(GerLogMergePolicy());
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }

            return indexWriterConfig;
        }

        /// <summary>
        /// Segments are sized by document count. NoCFSRatio 0.0 keeps merged segments out of
        /// compound files, MergeFactor 500 waits until 500 segments of the same level exist before
        /// merging them, and MaxMergeDocs int.MaxValue puts no size cap on a merge.
        /// </summary>
        private static LogMergePolicy GerLogMergePolicy()
        {
            LogMergePolicy logMP = new LogDocMergePolicy();
            try
            {
                logMP.NoCFSRatio = 0.0;
                logMP.MergeFactor = 500;
                logMP.MaxMergeDocs = int.MaxValue;
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return logMP;
        }

        private static void InitIndexWriter()
        {
            try
            {
                if (m_writer == null)
                {
                    IndexWriterConfig indexWriterConfig = GetIndexWriterConfigObject();
                    // Removing a leftover write.lock lets the writer open after a process ended
                    // without releasing it; this relies on no other live writer using the same
                    // folder.
                    if (IndexWriter.IsLocked(LuceneMapDirectory))
                        IndexWriter.Unlock(LuceneMapDirectory); // this is a precaution to ensure that the lock factory has cleared all write.lock's            
                    // This goes through LuceneMapDirectory, so the folder mapping is also retried
                    // here.
                    m_writer = new IndexWriter(LuceneMapDirectory, indexWriterConfig);
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
        }

        /// <summary>
        /// The order matters: the searcher manager releases its readers first, and the writer
        /// closes before the directory it writes to. The fields are set to null so the lazy getters
        /// rebuild everything once Init supplies an analyzer again.
        /// </summary>
        internal static void Dispose()
        {
            try
            {
                if (m_searcherManager != null)
                {
                    m_searcherManager.Dispose();
                    m_searcherManager = null;
                }
                if (m_analyzer != null)
                {
                    m_analyzer.Dispose();
                    m_analyzer = null;
                }
                if (m_writer != null)
                    m_writer.Dispose();
                if (m_idxDirectory != null)
                    m_idxDirectory.Dispose();
                m_writer = null;
                m_idxDirectory = null;
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
        }

        /// <summary>
        /// Gets the search manager object.
        /// </summary>
        internal static SearcherManager SearcherManager
        {
            get
            {
                try
                {
                    if (m_searcherManager == null)
                        InitSearchManager();
                }
                catch (Exception ex) { Trace.WriteLine(ex); }
                return m_searcherManager;
            }
        }

        internal static PerFieldAnalyzerWrapper PerFieldAnalyzer
        {
            get { return m_analyzer; }
        }

        /// <summary>
        /// Initializes the searcher manager.
        /// </summary>
        private static void InitSearchManager()
        {
            try
            {
                // The lock, together with the second null test below, makes sure that concurrent
                // first callers create only one SearcherManager.
                lock (m_oSearchManagerLock)
                {
                    if (m_searcherManager == null)
                    {
                        try
                        {
                            // When the folder holds no index, nothing is created and the next
                            // access retries; the null factory gives default IndexSearcher
                            // instances.
                            if (DirectoryReader.IndexExists(LuceneMapDirectory))
                                m_searcherManager = new SearcherManager(LuceneMapDirectory, null);
                        }
                        catch (Exception ex) { Trace.WriteLine("LuceneIndexHelper.SearcherManager: Error on creating search manager..." + ex); }
                    }

                    if (m_searcherManager == null)
                        Trace.WriteLine("LuceneIndexHelper.SearcherManager: SearcherManager object is null.");
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
        }

        /// <summary>
        /// Gets all valid searchfields present in lucene index.
        /// </summary>
        internal static string[] SearchFields
        {
            get
            {
                // A null result, from no index yet or a read failure, is not cached, so the next
                // access retries. A non-null list is kept and does not see fields added later.
                if (m_saSearchFields == null)
                    m_saSearchFields = InitSearchFields();
                return m_saSearchFields;
            }
        }

        private static string[] InitSearchFields()
        {
            string[] saSearchFields = null;
            try
            {
                using (DirectoryReader iReader = DirectoryReader.Open(LuceneMapDirectory))
                {
                    // Field infos are merged across all segments, so the array holds each field
                    // name once. The reader is opened only for this and closed right after.
                    saSearchFields = MultiFields.GetMergedFieldInfos(iReader).Select(name => name.Name).ToArray();
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return saSearchFields;
        }

        /// <summary>
        /// Gets the multiFieldqueryparser object
        /// </summary>
        internal static QueryParser MultiFieldQueryParser
        {
            get
            {
                if (m_multifieldQueryParser == null)
                {
                    MultiFieldQueryParser queryParser = GetMultiFieldQueryParser();
                    // If the field list could not be loaded, the fresh parser, which may be null,
                    // is returned uncached so that a later call can retry once the index exists.
                    if (m_saSearchFields == null)
                        return queryParser;
                    m_multifieldQueryParser = queryParser;
                }
                return m_multifieldQueryParser;
            }
        }

        private static MultiFieldQueryParser GetMultiFieldQueryParser()
        {
            MultiFieldQueryParser queryParser = null;
            try
            {
                queryParser = new MultiFieldQueryParser(LuceneIndexHelper.LUCENE_VERSION, SearchFields, m_analyzer);
                // With OR, a query such as "red car" matches documents that contain either word in
                // any search field.
                queryParser.DefaultOperator = QueryParserBase.Operator.OR;
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return queryParser;
        }

    }
}
