/*
 * Reindexes books, meaning containers of items, into an external search engine in bulk. For each
 * book and each SearchIndexingMode it builds SQL, streams the rows from a read-only connection
 * into DataRows of the app's item table, and collects them in a batch of configurable size. Each
 * full batch goes through a fallback path that halves the batch or shortens its MEMO text when the
 * engine rejects a request as too large. The entry points ReIndexAll, ReIndexBook,
 * ReindexAllCaseTypes and ReindexPendingTasks all end in IndexOutputFromItemSql. They share the
 * static request, the processed-book list, the counters, the stopwatch and the current batch, so
 * one call affects the next. A whole-run reindex caches workflow parents first, indexes case types
 * before the other books, and saves a resume key in the registry after each book.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Text;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;
using Dorneno.MiraTix;
using Newtonsoft.Json;
using Dorneno.Search.Entities;
using Dorneno.Search.Enums;
using System.Diagnostics;
using Oracle.ManagedDataAccess.Client;
using Oracle.ManagedDataAccess.Types;
using System.Threading.Tasks;
using Microsoft.Win32;
using System.Linq;

namespace Dorneno.Search
{
    /// <summary>
    /// Controls the index operation for the bulk indexer admin tool
    /// </summary>
    public class SearchBulkIndexer
    {
        #region Constructors

        /// <summary>
        /// Takes the app, the batch size and the progress-file path from the engine. The batch list
        /// is created with the batch size as its capacity, and AddItemDataRowToBatch sends it when
        /// Count equals that size. With a size of 1 every row is sent at once. With 0 or less,
        /// Count never equals the size, so rows only go out through ForceToStartBatchProcessing at
        /// the end of each query.
        /// </summary>
        internal SearchBulkIndexer(ExternalSearchEngine oEngine)
        {
            this.SearchEngine = oEngine;
            this.DornenoApp = oEngine.DornenoApp;

            // The configured value replaces the field's initial 2500. The same value is used again
            // each time a fresh batch list is created after a send.
            this.m_iBatchSize = this.DornenoApp.Config.BulkIndexerBatchSize;
            m_lstItemDataRowBatch = 
                new List<DataRow>(this.m_iBatchSize);

            // A null or empty path turns off the JSON progress writes in WriteBookProgress.
            // Console and trace progress still happen.
            m_sProgressFile = oEngine.ProgressFile;
        }

        #endregion Constructors
        #region Methods

        #region Public Method

        /// <summary>
        /// Reindexes the specified book.
        /// </summary>
        /// <remarks>
        /// This is the main method used for reindexes whether for the entire
        /// reindex all or when indexing only one book.
        /// </remarks>
        /// <param name="diBook">The GaltaNia for the book</param>
        /// <param name="riRequest">
        /// A request object that controls what's to be indexed from the book.
        /// </param>
        /// <param name="diCaseTypeBook">
        /// An object representing the casetype. If not null, the method assumes
        /// the diBook object belongs to the casetype (diCaseTypeBook)
        /// </param>
        /// <param name="sFilterCaseTypeBookKey">
        /// Used to restrict searches with a given exclusive parent folder key
        /// (a casetype)
        /// </param>
        internal void ReIndexBook(IGaltaNiaContainer diBook, ReindexRequest riRequest = null
            , IGaltaNiaContainer diCaseTypeBook = null, string sFilterCaseTypeBookKey = null)
        {
            // The static request is replaced only when a request is passed. A null request keeps
            // whatever an earlier call stored, so options such as ReindexScansOnly or
            // FromTimeStamp carry over between calls.
            if (riRequest != null)
            {
                m_riRequest = riRequest;
            }

            // When the engine's index is read-only, the whole process ends here with exit code 0,
            // before any SQL is built or any state is changed.
            if (SearchEngine.IndexReadOnly)
                Environment.Exit(0);

            // The single book is wrapped in a one-element list. ReIndexBooks takes its settings
            // from the first element, so with this wrapper the book always drives item type,
            // rights and exclusive-book handling.
            ReIndexBooks(
                new List<IGaltaNiaContainer> { diBook }
                , riRequest
                , diCaseTypeBook
                , sFilterCaseTypeBookKey);
        }

        /// <summary>
        /// Reindexes the pending tasks.
        /// </summary>
        /// <param name="riRequest">The request object</param>
        internal void ReindexPendingTasks(ReindexRequest riRequest)
        {
            if (riRequest != null)
            {
                m_riRequest = riRequest;
            }

            // BookKey holds one or more book keys separated by pipes. The private overload turns
            // them into an encoded, comma-separated IN list.
            this.ReindexPendingTasks(riRequest.BookKey);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Gets all the pending taks based on the Book keys
        /// </summary>
        /// <param name="sPendingTasksBookKeys">The list of book keys</param>
        private void ReindexPendingTasks(string sPendingTasksBookKeys)
        {
            String sSql = String.Empty;

            try
            {
                // Selects the items that are WORKFLOWLINKINSTANCE children, through ITEMREL, of
                // any of the given parent keys, where the relation row is not deleted. The {1}
                // slot always gets an empty string, so nothing is added after the IN list.
                sSql = string.Format("SELECT I.* FROM ITEM I, ITEMREL R WHERE " +
          " R.CHILD_KEY = I.ITEM_KEY AND R.PARENT_KEY IN ({0}){1} AND " +
          "R.CHILD_TYPE = 'WORKFLOWLINKINSTANCE' AND R.ITEMREL_DELETED IS NULL",
          this.GetPendingTaskBookKeys(sPendingTasksBookKeys), string.Empty);

                // The hint targets the ITEMREL parent index on the alias R, which is the table
                // filtered by PARENT_KEY.
                sSql = this.DornenoApp.DataConn.AddIndexHint(sSql, Index.DS_DX_ITEMREL_PARENTREL, "R");

                // The rows go through the same batching path as book items. The label appears in
                // the SQL log line and in the console progress text.
                this.IndexOutputFromItemSql(sSql, "UserName/Role Related Workflow Items");
            }
            catch (Exception ex)
            {
                // Failures are only traced. The caller gets no signal that the pending tasks were
                // not indexed.
                this.LogErrorMessage(ex);
            }
        }

        /// <summary>
        /// Gets the pending task book keys.
        /// </summary>
        /// <param name="sPendingTasksBookKeys">The s pending tasks book keys.</param>
        /// <returns></returns>
        private string GetPendingTaskBookKeys(string sPendingTasksBookKeys)
        {
            String sKeys = String.Empty;
            // Splits on pipes and encodes each piece separately before joining with commas. For
            // example, "K1|K2" gives two encoded keys in that order, which fill the IN clause of
            // the pending-task query.
            foreach (String sKey in sPendingTasksBookKeys.Split('|'))
            {
                DornenoGlobal.AddStringToList(ref sKeys, this.DornenoApp.DataConn.SqlEncode(sKey), ",");
            }
            return sKeys;
        }

        /// <summary>
        /// Bulk index part by part all the outputs of a book , then the scans,
        /// then the workflow...
        /// </summary>
        /// <param name="lstBooks">Book item list for bulk indexing</param>
        /// <param name="riRequest">Request object which options are to be indexed</param>
        /// <param name="diCaseTypeBook">The ItemContainer object which assumed to be the parent child hierarchy from the document(s)</param>
        /// <param name="sFilterCaseTypeBookKey">Document book container key, assumed to be the book being processed</param>
        [Obsolete("This method is obsolete. Call ReIndexBook instead.", false)]
        internal void ReIndexBooks(
            List<IGaltaNiaContainer> lstBooks
            , ReindexRequest riRequest = null
            , IGaltaNiaContainer diCaseTypeBook = null
            , String sFilterCaseTypeBookKey = null)
        {
            try
            {
                // An empty or null list returns before any counter, engine flag or stopwatch is
                // touched.
                if (lstBooks == null || lstBooks.Count == 0)
                {
                    return;
                }

                // Counts the books as processed before they are indexed. WriteBookProgress then
                // shows this number as "n" in "(n of m)". LoopThroughAllBooks and
                // ReindexAllCaseTypes also add to it for books they skip.
                m_iProcessedBookCount += lstBooks.Count;

                // The stopwatch is started on the first call and is not stopped in this class.
                // UpdateProgress therefore computes its per-minute average over the whole run, not
                // over one book.
                if (!m_swReIndexAll.IsRunning)
                {
                    m_swReIndexAll.Start();
                }

                if (lstBooks != null && this.DornenoApp != null)
                {
                    // A fresh task list for this call. Task.WaitAll below waits on whatever it
                    // holds before the next indexing mode starts.
                    m_lstRunningTasksForBook = new List<Task>(MAX_RUNNING_TASKS);
                    // Only the first book supplies the item type, exclusive-book flags and rights.
                    // GetBookSql and the blob and workflow queries also take the first book's
                    // ItemType2, so every book in the list is treated as having that type.
                    IGaltaNiaContainer diCurrentBook = lstBooks.First();

                    // Reset the search engine object to make sure we no longer have
                    // any references to any old book items.
                    SearchEngine.Reset(diCurrentBook.IsHierarchicalBook);

                    // Mark the search engine as bulk indexing.
                    SearchEngine.BulkIndexing = true;

                    // The engine is given the book before any rows are sent. For exclusive
                    // document books, the parent folder and authorization books come from
                    // diCaseTypeBook when one is passed. Otherwise they come from the book itself
                    // or from the engine's lookup.
                    SearchEngine.ReIndexingBook = diCurrentBook;
                    if (diCurrentBook.IsExclusiveDocumentBook)
                    {
                        SearchEngine.ReIndexingExclusiveParentFolderBook =
                            (diCaseTypeBook != null ? diCaseTypeBook : diCurrentBook.ExclusiveParentFolderBook);

                        SearchEngine.ReIndexingExclusiveAuthorizationBook =
                            (diCaseTypeBook != null ? diCaseTypeBook : this.SearchEngine.GetExclusiveDocumentAuthorizationBook(diCurrentBook));
                    }

                    // Rights for the current book are fetched once, before the mode loop, so every
                    // mode and every batch of this book reuses them.
                    this.SearchEngine.GetContainerRights(diCurrentBook);

                    // Runs the whole book once for each value of the enum. The mode is stored both
                    // here and on the engine. GetArchivedCondition reads the stored mode to add an
                    // ARCHIVED filter for NonArchived or Archived, and adds nothing for any other
                    // value.
                    foreach (SearchIndexingMode itSearchIndexingMode in Enum.GetValues(typeof(SearchIndexingMode)))
                    {
                        this.m_eSearchBulkIndexingMode = itSearchIndexingMode;
                        this.SearchEngine.IndexingMode = this.m_eSearchBulkIndexingMode;

                        // An empty SQL string, which GetBookSql returns after an exception, skips
                        // this mode completely: no progress line, no items, no files and no
                        // workflow.
                        String sSql = GetBookSql(lstBooks, sFilterCaseTypeBookKey);

                        if (String.IsNullOrEmpty(sSql) == false)
                        {
                            this.WriteBookProgress(lstBooks, diCurrentBook);

                            this.IndexOutputFromItemSql(sSql, "Main items");

                            // Without a case-type filter, files and workflow items are indexed on
                            // every call. With a filter, this happens only the first time the
                            // book's key is seen. The keys of all books in the list are then
                            // recorded, so a document book that is reindexed once per case type
                            // gets its files and workflow items just once.
                            if (sFilterCaseTypeBookKey == null
                                || !m_lstProcessedBooks.Contains(diCurrentBook.ItemKey))
                            {
                                if (sFilterCaseTypeBookKey != null)
                                {
                                    m_lstProcessedBooks.AddRange(lstBooks.Select(b => b.ItemKey).ToList());
                                }

                                // The type is wrapped in pipes before searching the pipe-delimited
                                // list, so only whole entries match. For example, with "|X|Y|",
                                // the type "Y" matches "|Y|", while a type "X1" would not match
                                // through "|X|".
                                if (m_riRequest.ReindexAllPendingTasks == false
                                    && this.DornenoApp.FileMainItemTypes.IndexOf("|" + diCurrentBook.ItemType2 + "|") >= 0)
                                {
                                    this.ReIndexBlobItems(lstBooks);
                                }

                                // Workflow link instances are indexed unless only scans were
                                // requested and the book's type is one of WorkflowMainItemTypes,
                                // matched with the same pipe wrapping.
                                if (m_riRequest.ReindexScansOnly == false
                                    && this.DornenoApp.WorkflowMainItemTypes.IndexOf("|" + diCurrentBook.ItemType2 + "|") >= 0)
                                {
                                    this.ReIndexWorkflowLinkInstances(lstBooks);
                                }
                            }

                            // After waiting, the newline ends the same-line console progress that
                            // UpdateProgress writes with a leading carriage return.
                            Task.WaitAll(m_lstRunningTasksForBook.ToArray());

                            this.LogInfoMessage(Environment.NewLine, true);
                        }
                    }

                    // Only outside a full-run reindex, the book's exclusive document books are
                    // reindexed recursively. The guard key joins the document book's key with the
                    // mode left over from the last loop pass, so each document book is recursed
                    // into at most once for that mode.
                    if (m_bReindexAll == false && diCurrentBook.ExclusiveDocumentBooks != null
                        && diCurrentBook.ExclusiveDocumentBooks.Count > 0)
                    {
                        foreach (IGaltaNiaContainer diDocumentBook in diCurrentBook.ExclusiveDocumentBooks.Values)
                        {
                            if (!m_lstProcessedBooks.Contains(diDocumentBook.ItemKey + " - " +
                                m_eSearchBulkIndexingMode.ToString()))
                            {
                                m_lstProcessedBooks.Add(diDocumentBook.ItemKey + " - " +
                                    m_eSearchBulkIndexingMode.ToString());

                                // Passes no case type and no filter, so the recursive call takes
                                // the exclusive parent folder and authorization book from the
                                // document book itself. A null riRequest keeps the stored request.
                                this.ReIndexBook(diDocumentBook, riRequest, null, null);
                            }
                            else
                            {
                                LogInfoMessage(string.Format("Book is already process earlier - Key: '{0}'",
                                    diDocumentBook.ItemKey), false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends this book's indexing with a trace line. The caller goes on to
                // its next book.
                LogErrorMessage(ex);
            }
        }

        /// <summary>
        /// Writes the book progress.
        /// </summary>
        /// <param name="lstBooks">The list of Books.</param>
        /// <param name="diFirstBook">The first book.</param>
        private void WriteBookProgress(List<IGaltaNiaContainer> lstBooks, IGaltaNiaContainer diFirstBook)
        {
            try
            {
                String sProgress = String.Empty;
                if (null == diFirstBook)
                {
                    return;
                }

                // A full run uses the "(n of m)" format with the running processed and total book
                // counts. Other calls use the shorter format without counters.
                if (m_bReindexAll)
                {
                    if (null == lstBooks)
                    {
                        return;
                    }

                    // With one book, the label is the book's TEXT1 and the item count is whatever
                    // the caller last stored. LoopThroughAllBooks and ReindexAllCaseTypes set that
                    // count just before calling ReIndexBook.
                    if (lstBooks.Count == 1)
                    {
                        sProgress = string.Format("Indexing ({3} of {4}): {0}; key: {1}; {2} items; {5} mode",
                                    diFirstBook.ItemDataRow["TEXT1"],
                                    diFirstBook.ItemKey,
                                    m_lBookItemsCount,
                                    m_iProcessedBookCount,
                                    m_iNoOfBooksCount,
                                    this.m_eSearchBulkIndexingMode.ToString());
                    }
                    else
                    {
                        // With several books, the count is rebuilt as the sum of their children of
                        // the first book's own item type. The label then reads, for example, "3
                        // document types for" followed by the exclusive parent folder's TEXT1.
                        m_lBookItemsCount = 0;

                        foreach (IGaltaNiaContainer diBook in lstBooks)
                        {
                            this.m_lBookItemsCount += diBook.CountChildren(diBook.ItemType2);
                        }

                        string sBookCountInfo = lstBooks.Count.ToString()
                            + " document types for "
                            + DornenoGlobal.ConvertNullAndTrim(
                                this.SearchEngine.ReIndexingExclusiveParentFolderBook.ItemDataRow["TEXT1"]);

                        sProgress = string.Format("Indexing ({3} of {4}): {0}; key: {1}; {2} items; {5} mode",
                                    sBookCountInfo,
                                    diFirstBook.ItemKey,
                                    m_lBookItemsCount,
                                    m_iProcessedBookCount,
                                    m_iNoOfBooksCount,
                                    this.m_eSearchBulkIndexingMode.ToString());
                    }
                }
                else
                {
                    // Outside a full run, the count is recomputed on every call. Any failure while
                    // formatting, for example from reading TEXT1, is swallowed and leaves
                    // sProgress empty, so no line is logged.
                    this.m_lBookItemsCount = diFirstBook.CountChildren(diFirstBook.ItemType2);

                    try
                    {
                        sProgress = string.Format("Indexing: {0}; key: {1}; {2} items; {3} mode",
                                    diFirstBook.ItemDataRow["TEXT1"],
                                    diFirstBook.ItemKey,
                                    m_lBookItemsCount,
                                    this.m_eSearchBulkIndexingMode.ToString());
                    }
                    catch
                    {
                    }
                }

                // Progress goes both to the trace and to the console on its own line.
                if (String.IsNullOrEmpty(sProgress) == false)
                {
                    LogInfoMessage(sProgress, true);
                }

                // The progress file is written only when a path was configured. Each write records
                // the current counts, the mode and the Running status.
                if (!string.IsNullOrEmpty(m_sProgressFile))
                {
                    this.m_BulkIndexerProgress.BookItemsCount = m_lBookItemsCount;
                    this.m_BulkIndexerProgress.ProcessedBooks = m_iProcessedBookCount;
                    this.m_BulkIndexerProgress.TotalBooks = m_iNoOfBooksCount;
                    this.m_BulkIndexerProgress.Status = BulkIndexerProgressStatus.Running;
                    this.m_BulkIndexerProgress.IndexingMode = this.m_eSearchBulkIndexingMode;
                    this.m_BulkIndexerProgress.WriteProgressJSON(m_sProgressFile);
                }
            }
            catch (Exception ex)
            {
                this.LogErrorMessage(ex);
            }
        }

        /// <summary>
        /// Executes the SQL on the DB.
        /// Calls embedded code to convert each row from the Database into a 
        /// DataRow object. Adds this DataRow to a batch list. Once Count of this 
        /// batch is reached the contents of the batch list are bulk indexed to ES.
        /// </summary>
        /// <param name="sSql">The SQL to be executed for the database. 
        /// It is also shown as progress message.
        /// </param>
        /// <param name="sProgressItemTypeText">
        /// This is a label for progess logging.
        /// </param>
        private void IndexOutputFromItemSql(String sSql, string sProgressItemTypeText)
        {
            // Starts as true and is set to false once the reader is returned. It goes back to true
            // only when the reader reports itself closed inside the loop, which leads to the
            // re-run below.
            bool m_bNothingToProcess = true;
            IDbConnection connSource = null;
            IDataReader dbReader = null;

            try
            {
                // GetConnection opens the read-only connection. The using block disposes it, and
                // the finally block below closes and disposes it again when the local is still
                // set.
                using (connSource = this.GetConnection(DornenoApp))
                {
                    // This static flag tells CopyValueFromSourceToTarget to read MEMO through the
                    // Oracle LOB path for this query.
                    m_bManagedDataAccessReader = connSource is OracleConnection;

                    this.LogInfoMessage(string.Format("  Processing: {0} SQL: {1}",
                        sProgressItemTypeText, sSql), false);

                    // Times only the query itself. The watch is read once the reader comes back
                    // and is then dropped.
                    var oSqlWatch = new Stopwatch();
                    oSqlWatch.Start();

                    // Execute SQL now
                    using (dbReader = this.ExecuteQuery(connSource, sSql))
                    {
                        // Log time to executed SQL
                        LogInfoMessage(string.Format("  Executed SQL: {0} took {1} seconds",
                            sSql, oSqlWatch.Elapsed.TotalSeconds), false);
                        // If ExecuteQuery returned null after a logged error, the Read call below
                        // throws, and the catch at the end logs the exception.
                        oSqlWatch = null;

                        m_bNothingToProcess = false;

                        // Rows are created from the app's item DataTable, so each DataRow has its
                        // columns and can be found by name. After a full batch is sent, the table
                        // is cleared and fetched again.
                        DataTable dt = this.DornenoApp.Item.ItemDataTable;

                        // The ordinal caches are filled on the first lookup of each column name
                        // and reused for every later row of this query. Because of this, the
                        // reader's schema and the table's column order must not change while the
                        // query runs.
                        var dicSourceColumnOrdinals = new Dictionary<String, int>();
                        var dicTargetColumnOrdinals = new Dictionary<String, int>();

                        bool bHasFolderKey = false;
                        // GetBookSql puts "AS FOLDER_KEY" into the SQL for exclusive document
                        // books. A matching column is then added to the table so that the folder
                        // key can be stored on each row.
                        if (sSql.IndexOf("FOLDER_KEY") >= 0)
                        {
                            dt.Columns.Add("FOLDER_KEY", typeof(String));
                            bHasFolderKey = true;
                        }

                        // A blank row, so its ITEM_KEY is empty. The first Scans row therefore
                        // takes the branch that only starts collecting memo text.
                        DataRow prevRow = dt.NewRow();
                        // The scan text gathered for prevRow's BLOB, kept from row to row.
                        StringBuilder sbSearchableMemo = new StringBuilder();

                        while (dbReader.Read())
                        {
                            // A closed reader marks the query as unprocessed and leaves the loop.
                            // The block after the loop then runs the same SQL again.
                            if (dbReader.IsClosed)
                            {
                                m_bNothingToProcess = true;
                                LogErrorMessage("IDataReader is closed, for " + string.Format("{0} SQL: {1}", sProgressItemTypeText, sSql));
                                break;
                            }

                            m_bNothingToProcess = false;

                            DataRow drMainItem = dt.NewRow();

                            // Reading FOLDER_KEY's indices here primes both caches.
                            // FillDataInItemDataRow copies FOLDER_KEY only when the source cache
                            // already has it, so this call is what makes the folder key get
                            // copied. The returned indices are not used.
                            if (bHasFolderKey)
                            {
                                int iTargetColIdx;
                                int iSourceColIdx;
                                GetColIndices(dbReader, drMainItem, dicSourceColumnOrdinals, dicTargetColumnOrdinals,
                                    "FOLDER_KEY", out iTargetColIdx, out iSourceColIdx);
                            }

                            this.FillDataInItemDataRow(dbReader, drMainItem, dicSourceColumnOrdinals, dicTargetColumnOrdinals);

                            // The row joins dt. It is cleared away only after
                            // AddItemDataRowToBatch reports that the full batch containing it has
                            // already been sent.
                            dt.Rows.Add(drMainItem);

                            // In Scans mode, consecutive rows with the same ITEM_KEY are merged:
                            // each row's SCAN_MEMO is appended to one builder, and the joined text
                            // becomes MEMO on a single row. The non-Oracle scan query orders by
                            // B.ITEM_KEY so that rows of one item arrive next to each other.
                            if (string.Compare(sProgressItemTypeText, "Scans", true) == 0)
                            {
                                if (DornenoGlobal.ConvertNullAndTrim(prevRow["ITEM_KEY"]).Length > 0)
                                {
                                    if (string.Compare(DornenoGlobal.ConvertNullAndTrim(prevRow["ITEM_KEY"])
                                                    , DornenoGlobal.ConvertNullAndTrim(drMainItem["ITEM_KEY"])
                                                    , true) == 0)
                                    {
                                        // Same key as before: the text is appended and this row
                                        // becomes the carrier. For example, rows K:"a", K:"b"
                                        // leave the builder at "ab" with prevRow on the second K
                                        // row.
                                        sbSearchableMemo.Append(DornenoGlobal.ConvertNullAndTrim(dbReader["SCAN_MEMO"]));
                                        prevRow = drMainItem;

                                        // When no further result set is reported, the group
                                        // collected so far is closed at once. Its joined memo is
                                        // written and the row is batched.
                                        if (dbReader.NextResult() == false)
                                        {
                                            prevRow["MEMO"] = sbSearchableMemo.ToString();
                                            if (AddItemDataRowToBatch(prevRow, sProgressItemTypeText))
                                            {
                                                dt.Clear();
                                                dt.Dispose();
                                                dt = this.DornenoApp.Item.ItemDataTable;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A new key means the previous group is complete. Its memo
                                        // is set, and the builder restarts with this row's text.
                                        // For example, after K:"a", K:"b", the row L:"c" sets MEMO
                                        // "ab" on the K row and starts the builder with "c".
                                        prevRow["MEMO"] = sbSearchableMemo.ToString();
                                        sbSearchableMemo = new StringBuilder();

                                        sbSearchableMemo.Append(DornenoGlobal.ConvertNullAndTrim(dbReader["SCAN_MEMO"]));

                                        if (dbReader.NextResult() == false)
                                        {
                                            drMainItem["MEMO"] = sbSearchableMemo.ToString();
                                            if (AddItemDataRowToBatch(drMainItem, sProgressItemTypeText))
                                            {
                                                dt.Clear();
                                                dt.Dispose();
                                                dt = this.DornenoApp.Item.ItemDataTable;
                                            }
                                        }

                                        // The finished previous group is batched only after its
                                        // MEMO is set. The new row then becomes the carrier for
                                        // the next group.
                                        if (AddItemDataRowToBatch(prevRow, sProgressItemTypeText))
                                        {
                                            dt.Clear();
                                            dt.Dispose();
                                            dt = this.DornenoApp.Item.ItemDataTable;
                                        }

                                        prevRow = drMainItem;
                                    }
                                }
                                else
                                {
                                    // First Scans row, while prevRow is still the blank row: it
                                    // only starts the builder and becomes the carrier. Nothing is
                                    // batched yet.
                                    sbSearchableMemo.Append(DornenoGlobal.ConvertNullAndTrim(dbReader["SCAN_MEMO"]));
                                    prevRow = drMainItem;
                                }
                            }
                            else
                            {
                                // Rows that are not scans are batched one at a time. A true result
                                // means a full batch was just sent, so the table is cleared and
                                // fetched again to release memory.
                                if (AddItemDataRowToBatch(drMainItem, sProgressItemTypeText))
                                {
                                    dt.Clear();
                                    dt.Dispose();
                                    dt = this.DornenoApp.Item.ItemDataTable;
                                }
                            }
                        }

                        // The re-run closes and disposes the reader and the connection itself. It
                        // then nulls both locals so the finally block skips them, and calls this
                        // method again with the same SQL and label.
                        if (m_bNothingToProcess)
                        {
                            LogErrorMessage("Trying to index data again by processing same SQL again... " + string.Format("{0} SQL: {1}", sProgressItemTypeText, sSql));
                            if (dbReader != null)
                            {
                                if (!dbReader.IsClosed)
                                {
                                    dbReader.Close();
                                }
                                dbReader.Dispose();
                            }

                            if (connSource != null)
                            {
                                if (connSource.State != ConnectionState.Closed)
                                {
                                    connSource.Close();
                                }
                                connSource.Dispose();
                            }
                            dbReader = null;
                            connSource = null;
                            this.IndexOutputFromItemSql(sSql, sProgressItemTypeText);
                        }

                        // Sends the final partial batch. It is called without skipping the trace,
                        // so the running total of each query also reaches the trace file.
                        ForceToStartBatchProcessing(sProgressItemTypeText);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is shown on the console, and the full exception goes to the trace.
                LogInfoMessage(ex.Message, true);
                this.LogErrorMessage(ex);
            }
            finally
            {
                // Runs after either path. In the re-run path the locals were already nulled, so
                // nothing is closed twice.
                if (dbReader != null)
                {
                    if (!dbReader.IsClosed)
                    {
                        dbReader.Close();
                    }
                    dbReader.Dispose();
                }

                if (connSource != null)
                {
                    if (connSource.State != ConnectionState.Closed)
                    {
                        connSource.Close();
                    }
                    connSource.Dispose();
                }
                dbReader = null;
                connSource = null;

                // A full collection runs after every query, after the rows and the reader have
                // been released.
                ImagingGCCollect.GCCollect(GC.MaxGeneration, false, true, true);
            }
        }

        /// <summary>
        /// Generates the specific SQL for a given book. The general scenario we can have
        /// is if this is an exclusive document book.
        /// </summary>
        /// <param name="lstBooks">The books to index</param>
        /// <param name="sRestrictParentFoldersToCaseType">Key of the case type the parent folders are restricted to</param>
        /// <returns></returns>
        private String GetBookSql(List<IGaltaNiaContainer> lstBooks, String sRestrictParentFoldersToCaseType = null)
        {
            string sSql = String.Empty;

            try
            {
                // Type and parent filter come from the list. A single book K of type T gives "...
                // WHERE <OR filter on IT_PARENT_KEY for K> AND ITEMTYPE_KEY = <T> AND ITEM_DELETED
                // IS NULL" plus the timestamp and archive filters.
                string sItemTypeKey = lstBooks.First().ItemType2;
                string sWhereClause = this.GetParentKeyWhereClause("IT_PARENT_KEY", lstBooks, null);
                String sSelect = "*";
                String sTables = "ITEM";
                String sConditions = String.Empty;

                if (lstBooks.First().IsExclusiveDocumentBook)
                {
                    // Once present as a folder column, the exact case type key can be loaded into Elastic as a property.
                    sSelect = "ITEM.*, R.PARENT_KEY AS FOLDER_KEY";
                    // For exclusive document books, each item is joined to its live FOLDER parent
                    // through R. The conditions end in "AND " so that the parent-key filter can
                    // follow them directly.
                    sConditions = "ITEM_KEY = R.CHILD_KEY AND R.PARENT_TYPE = 'FOLDER' AND R.ITEMREL_DELETED IS NULL AND ";
                    sTables += ", ITEMREL R";

                    if (sRestrictParentFoldersToCaseType != null)
                    {
                        // A case-type filter adds a second relation F. It keeps only the folders
                        // whose live CONTAINER parent is the given key, which limits a shared
                        // document book to the folders of one case type.
                        sTables += ", ITEMREL F";
                        sConditions += "R.PARENT_KEY = F.CHILD_KEY AND F.ITEMREL_DELETED IS NULL AND F.PARENT_KEY=" 
                            + this.DornenoApp.DataConn.SqlEncode(sRestrictParentFoldersToCaseType) + " AND F.PARENT_TYPE='CONTAINER' AND ";
                    }
                }

                sSql = "SELECT " + sSelect + " FROM " + sTables + " WHERE " + sConditions + sWhereClause
                    + " AND ITEMTYPE_KEY = " + DornenoApp.DataConn.SqlEncode(sItemTypeKey) + " AND ITEM_DELETED IS NULL";

                // A FromTimeStamp restricts the items to those whose ITEM_TIMESTAMP is at or after
                // that value.
                if (!String.IsNullOrEmpty(m_riRequest.FromTimeStamp))
                {
                    sSql += " AND ITEM_TIMESTAMP >= " + DornenoApp.DataConn.SqlEncode(m_riRequest.FromTimeStamp);
                }

                // Uses the current mode, so the same book yields different SQL on each pass of the
                // mode loop.
                sSql += GetArchivedCondition();

                sSql = this.DornenoApp.DataConn.AddIndexHint(sSql, Index.DX_ITEM_PARENTKEY_ITEMTYPE);
            }
            catch (Exception ex)
            {
                LogErrorMessage(ex);
            }
            // On an exception the string is still empty, or only partly built, and the caller
            // skips an empty one.
            return sSql;
        }

        /// <summary>
        /// Gets the parent key where clause, part of the sql to filter on book, or atleast
        /// what the indexer things is a book...
        /// </summary>
        /// <param name="sField">This can be the value to filter on, a child key, a parent key, etc...</param>
        /// <param name="lstBooks">The books to gather a list of parent keys for the WHERE IN clause</param>
        /// <param name="sTablePrefix">Optional table prefix for the field</param>
        /// <returns></returns>
        private String GetParentKeyWhereClause(string sField, List<IGaltaNiaContainer> lstBooks, String sTablePrefix)
        {
            // Collects each book's ItemKey and builds an OR filter on sField for the current
            // database type. The prefix is passed through for joined queries such as "I.".
            return DornenoGlobal.GetFilterQueryFromKeyBatch(lstBooks.Select(b => b.ItemKey).ToList(),
                this.DornenoApp.DataConn.DbType, true, sField, DornenoGlobal.FilterQueryOperator.OR, sTablePrefix);
        }

        /// <summary>
        /// Returns text that begins with " AND" so that callers can append it to any WHERE clause.
        /// For example, with alias "I" in Archived mode it returns " AND (I.ARCHIVED = '1' OR
        /// I.ARCHIVED = 'Y')".
        /// </summary>
        private String GetArchivedCondition(String sTableAlias = "")
        {
            string sArchivedCondition = String.Empty;

            string sField = "ARCHIVED";
            if (!String.IsNullOrEmpty(sTableAlias))
            {
                sField = sTableAlias + ".ARCHIVED";
            }

            // NonArchived counts NULL, '0' and 'N' as not archived. Any mode other than these two
            // returns an empty string, so no ARCHIVED filter is applied.
            if (this.m_eSearchBulkIndexingMode == SearchIndexingMode.NonArchived)
            {

                sArchivedCondition = @" AND (" + sField + @" IS NULL OR " + sField + " = '0' OR " + sField + " = 'N')";
            }
            else if (this.m_eSearchBulkIndexingMode == SearchIndexingMode.Archived)
            {
                sArchivedCondition = @" AND (" + sField + @" = '1' OR " + sField + " = 'Y')";
            }

            return sArchivedCondition;
        }
        #endregion

        #region Reindex all method
        /// <summary>
        /// Updates the progress. 
        /// </summary>
        /// <param name="iBatchSize">Size of the batch.</param>
        private void UpdateProgress(int iBatchSize, string sProgressItemTypeText, bool bSkipTrace)
        {
            try
            {
                // The count is cumulative over the run, and the average is items per minute since
                // the run's stopwatch started. For example, 5000 items after 2.5 minutes gives
                // 2000.
                m_lProccessedItemsCount += iBatchSize;

                double dMinutes = this.m_swReIndexAll.Elapsed.TotalMinutes;
                int iAvg = (int)(m_lProccessedItemsCount / dMinutes);

                double dWaitingCycleInMins = this.SearchEngine.ReindexInsertionWaitTimeInMinutues;
                double dWaitingPercentage = 0.0;

                string sProgress = "\rIndexed {0} items <avg {1} p/m>, indexing {2}...             ";

                if (dWaitingCycleInMins > 0)
                {
                    // The share of elapsed time spent waiting, formatted as a percentage with one
                    // decimal. For example, a wait of 0.5 over 10 elapsed minutes shows 5.0 %.
                    dWaitingPercentage = dWaitingCycleInMins / dMinutes;
                    sProgress = "\rIndexed {0} items <avg {1} p/m, waiting {3}>, indexing {2}...             ";
                }

                // The leading carriage return, the trailing spaces and the padding let each update
                // overwrite the last one on one console line. Same-line output is on, and the
                // trace is skipped when the caller asks for it.
                LogInfoMessage(
                    string.Format(sProgress,
                    m_lProccessedItemsCount.ToString().PadRight(7, ' '),
                    iAvg.ToString().PadRight(5, ' '),
                    sProgressItemTypeText,
                    dWaitingPercentage.ToString("p1")),
                    true, true, bSkipTrace);
            }
            catch (Exception ex)
            {
                this.LogErrorMessage(ex);
            }
        }

        /// <summary>
        /// Reindexes all the structures
        /// </summary>
        internal void ReIndexAll(ReindexRequest riRequest)
        {
            try
            {
                // Turns on the full-run behaviour: the "(n of m)" progress format, workflow-parent
                // caching, and no recursion into exclusive document books from ReIndexBooks.
                m_bReindexAll = true;
                m_riRequest = riRequest;
                m_lProccessedItemsCount = 0;
                // Clears the item count and the processed-book list for this run. The
                // processed-book counter and the stopwatch keep their values from any earlier
                // call.
                m_lstProcessedBooks = new List<string>();

                LogInfoMessage(string.Format("Reindex All started: {0} using {1} search engine",
                    DateTime.Now, this.DornenoApp.Config.ExternalSearchEngine.ToString()), true);

                // The cache is emptied first, and the workflow parents are then loaded. This
                // happens before any book is indexed, so workflow rows can use
                // SearchEngine.CachedWorkflowItemParentKeys.
                SearchCache.InvalidateEntireCache();
                this.CacheWorkflowParentContainers();

                // Loop through all the books
                this.LoopThroughAllBooks();

                // LoopThroughAllBooks catches its own exceptions. The resume key is therefore
                // cleared whenever the loop returns, so the next ResumeBulkIndex run starts from
                // the beginning.
                this.PutRegistrySetting("LastIndexedBook", String.Empty);

                LogInfoMessage(string.Format("Reindexing ({0} of {1}) Done. ", this.m_iProcessedBookCount, this.m_iNoOfBooksCount), true);
                // Hours come from TotalHours cast to int, so a run longer than a day shows, for
                // example, 26:05:03.120 instead of wrapping around.
                LogInfoMessage(string.Format("\r\nReindex All ended: {0}. Total bulk indexing time: {1:00}:{2:00}:{3:00}.{4:000}.",
                    DateTime.Now,
                    (int)m_swReIndexAll.Elapsed.TotalHours,
                    m_swReIndexAll.Elapsed.Minutes,
                    m_swReIndexAll.Elapsed.Seconds,
                    m_swReIndexAll.Elapsed.Milliseconds), true);
            }
            catch (Exception ex)
            {
                this.LogErrorMessage(ex);
            }
        }

        /// <summary>
        /// Loops the through all books.
        /// </summary>
        private void LoopThroughAllBooks()
        {
            try
            {
                string kAuditTrailBookKey = this.DornenoApp.Config.ZtcRootBookKey;
                string kAuditTrailExclusiveDocumentBookKey = this.DornenoApp.Config.ZtcRootExclusiveDocumentBookKey;
                // The book list may start after the saved registry key when the request asks to
                // resume. It is ordered by ITEM_KEY.
                string sSql = this.GetAllBooksSql();

                DataSet dsAllBooks = new DataSet();
                this.DornenoApp.DataConn.SqlQuery(sSql, dsAllBooks, "CONTAINER", Index.DS_DX_ITEM_ITEMTYPE_PIDISNULL);

                if (dsAllBooks.Tables.Count > 0 && dsAllBooks.Tables[0].Rows.Count > 0)
                {
                    // Sets the "m" in "(n of m)". It counts every returned book, including those
                    // later skipped.
                    m_iNoOfBooksCount = dsAllBooks.Tables[0].Rows.Count;

                    // Reindex all case types first, so that we're sure 
                    // that we have those ready to resolve exclusive book
                    // parent object characteristics for no-record-file documents. 
                    this.ReindexAllCaseTypes(null);

                    foreach (DataRow drBook in dsAllBooks.Tables[0].Rows)
                    {
                        try
                        {
                            string sBookKey = DornenoGlobal.ConvertNullAndTrim(drBook["ITEM_KEY"]);
                            string sParentKey = DornenoGlobal.ConvertNullAndTrim(drBook["IT_PARENT_KEY"]);
                            m_lBookItemsCount = 0;
                            m_lBookInProcessRecordCount = 0;
                            // Books whose key starts with "AB_" are counted as processed but not
                            // indexed, and the resume key is not updated for them.
                            if (sBookKey.StartsWith("AB_", StringComparison.InvariantCultureIgnoreCase))
                            {
                                this.m_iProcessedBookCount++;
                            }
                            else if ((string.Compare(sParentKey, kAuditTrailBookKey, true) != 0
                                && string.Compare(sParentKey, kAuditTrailExclusiveDocumentBookKey, true) != 0
                                && string.Compare(sBookKey, kAuditTrailExclusiveDocumentBookKey, true) != 0)
                                || (string.IsNullOrEmpty(sParentKey) && sBookKey.StartsWith("EMAIL_")))
                            {
                                IGaltaNiaContainer diBook = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, DornenoApp, "CONTAINER") as IGaltaNiaContainer;

                                if (null != diBook)
                                {
                                    // The list may already hold keys added during the case-type
                                    // pass. In that case the book is logged and skipped.
                                    if (!m_lstProcessedBooks.Contains(diBook.ItemKey))
                                    {
                                        m_lstProcessedBooks.Add(diBook.ItemKey);
                                        // The child count is stored before indexing so that
                                        // WriteBookProgress can show it. A book with no children
                                        // of its own type is counted as processed but is not
                                        // indexed.
                                        m_lBookItemsCount = diBook.CountChildren(diBook.ItemType2);

                                        if (m_lBookItemsCount > 0)
                                        {
                                            this.ReIndexBook(diBook, m_riRequest);
                                        }
                                        else
                                        {
                                            this.m_iProcessedBookCount++;
                                            LogInfoMessage(string.Format("Book doesn't have any registration. BookKey: '{0}'",
                                                diBook.ItemKey), false);
                                        }
                                    }
                                    else
                                    {
                                        LogInfoMessage(string.Format("Book already processed earlier. BookKey: '{0}'",
                                            diBook.ItemKey), false);
                                    }
                                }

                                // The resume key is written after each book in this branch,
                                // whether or not the book was found or indexed. Because keys are
                                // ordered, a resumed run continues after it.
                                this.PutRegistrySetting("LastIndexedBook", sBookKey);
                            }
                            else if (string.Compare(sParentKey, kAuditTrailExclusiveDocumentBookKey, true) == 0)
                            {
                                // Books under the Ztc root exclusive document book are indexed
                                // only when the FOLDEXCLDOCBOOK lookup returns a non-null array.
                                // These books are not added to the processed list and do not move
                                // the resume key.
                                GetRelItemKeysParameters params1 = new GetRelItemKeysParameters();
                                params1.IncludeRecords = Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords.ParentOrChild;

                                IGaltaNiaContainer diBook = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sBookKey, DornenoApp, "CONTAINER") as IGaltaNiaContainer;

                                // Just getting the keys to locate particular inclusion relationship
                                if (diBook.GetRelItemKeys("CONTAINER", "FOLDEXCLDOCBOOK", false, params1) != null)
                                    this.ReIndexBook(diBook, m_riRequest);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one book is logged, and the loop moves on to the next
                            // book.
                            LogInfoMessage("Exception in loop", false);
                            this.LogErrorMessage(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogInfoMessage("Exception outside loop", false);
                this.LogErrorMessage(ex);
            }
        }

        /// <summary>
        /// Reindexes all case types.
        /// </summary>
        /// <param name="riRequest">The request object</param>
        internal void ReindexAllCaseTypes(ReindexRequest riRequest)
        {
            try
            {
                if (riRequest != null)
                {
                    m_riRequest = riRequest;
                }

                GetRelItemKeysParameters params1 = new GetRelItemKeysParameters();
                // The filter limits the relation lookups below to items that are not deleted.
                params1.ItemFilterCondition = @"I.ITEM_DELETED IS NULL";

                string kZtcRootBookKey = this.DornenoApp.Config.ZtcRootBookKey;

                // The root ztc core book needs to be retrieved 
                IGaltaNiaContainer diZtcRootBook = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(kZtcRootBookKey, DornenoApp, "CONTAINER") as IGaltaNiaContainer;

                // Without the root book there are no case types. The method returns after a trace
                // line and indexes nothing.
                if (null == diZtcRootBook)
                {
                    Trace.WriteLine(string.Format("Ztc root book not found '{0}'",
                        DornenoGlobal.ConvertNullAndTrim(kZtcRootBookKey)));
                    return;
                }

                // Each FILEOFFILE child of the Ztc root book is treated as a case type.
                string[] aItemKeys = diZtcRootBook.GetRelItemKeys("CONTAINER", "FILEOFFILE", true, params1);

                foreach (string sItemKey in aItemKeys)
                {
                    try
                    {
                        // Reset the search engine object to make sure we no longer have
                        // any references to any old book items.
                        SearchEngine.Reset(false);

                        IGaltaNiaContainer diCaseTypeBook = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApp, "CONTAINER") as IGaltaNiaContainer;

                        // Count the number of registration in this casetype
                        this.m_lBookItemsCount = diCaseTypeBook.CountChildren("FOLDER");

                        // Gets the keys for the exclusive document boos from this casetype
                        var aZtsKeys = diCaseTypeBook.GetRelItemKeys("CONTAINER", "FOLDEXCLDOCBOOK", true, params1);

                        // Do not index registrations when there are no registrations available in this casetype
                        if (m_lBookItemsCount == 0)
                        {
                            // An empty case type is counted together with each of its document
                            // books, without indexing any of them. For example, no folders and 3
                            // document books add 4 to the processed count.
                            this.m_iProcessedBookCount++;

                            if (aZtsKeys != null && aZtsKeys.Length > 0)
                            {
                                this.m_iProcessedBookCount += aZtsKeys.Length;
                            }

                            continue;
                        }

                        // Reindex all registrations of this casetype
                        this.ReIndexBook(diCaseTypeBook, m_riRequest);

                        // No longer needs all the items, conserves memory
                        this.SearchEngine.Reset(true);

                        // Check if we need to reindex any documents
                        if (aZtsKeys != null && aZtsKeys.Length > 0)
                        {
                            // Each document book is indexed without a folder filter. The Ztc root
                            // exclusive document book then follows with the case type as its
                            // filter. As a result, the root one is indexed once for each case type
                            // that has document books, limited to that case type's folders.
                            foreach (string sZtsKey in aZtsKeys)
                            {
                                this.ReindexExclusiveDocumentBook(diCaseTypeBook, sZtsKey, false);
                            }

                            this.ReindexExclusiveDocumentBook(diCaseTypeBook, this.DornenoApp.Config.ZtcRootExclusiveDocumentBookKey, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogInfoMessage("Exception in Case loop", false);
                        this.LogErrorMessage(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LogInfoMessage("Exception outside case loop", false);
                this.LogErrorMessage(ex);
            }
        }

        private void ReindexExclusiveDocumentBook(IGaltaNiaContainer itCaseType, string sKeyDocumentBook, bool bIsRootDocumentBook)
        {
            try
            {
                IGaltaNiaContainer diDocumentBook = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sKeyDocumentBook, DornenoApp, "CONTAINER") as IGaltaNiaContainer;

                // The filter key is set only for the root document book. Other document books are
                // indexed without a case-type restriction in GetBookSql.
                string sParentFolderBookKey = (bIsRootDocumentBook && itCaseType != null) ? itCaseType.ItemKey : null;

                // Any ITEMPROFILE_USER row for the document book means it has rights of its own.
                // The book is then indexed without a case type, so its exclusive parent folder and
                // authorization book are resolved from the book itself, and the engine is reset
                // afterwards.
                if (this.DornenoApp.DataConn.SqlFirstNum(
                            "SELECT COUNT(ITEM_KEY) FROM ITEMPROFILE_USER WHERE ITEM_KEY="
                            + this.DornenoApp.DataConn.SqlEncode(diDocumentBook.ItemKey)) > 0)
                {
                    // Reindex documents WITH record file rights
                    this.ReIndexBook(diDocumentBook, m_riRequest, null, sParentFolderBookKey);

                    // No longer needs all the items, conserves memory
                    this.SearchEngine.Reset(true);
                }
                else
                {
                    // Reindex documents WITHOUT record file rights
                    this.ReIndexBook(diDocumentBook, m_riRequest, itCaseType, sParentFolderBookKey);
                }
            }
            catch (Exception ex)
            {
                LogInfoMessage("Exception in case Document loop", false);
                this.LogErrorMessage(ex);
            }
        }

        /// <summary>
        /// Reindexes the files and scans of the specified book.
        /// </summary>
        /// <param name="diBook">The book</param>
        internal void ReIndexBlobItems(IGaltaNiaContainer diBook)
        {
            this.ReIndexBlobItems(new List<IGaltaNiaContainer> { diBook });
        }

        /// <summary>
        /// Reindexes the files and scans of the specified books.
        /// </summary>
        /// <param name="lstBooks">The books</param>
        internal void ReIndexBlobItems(List<IGaltaNiaContainer> lstBooks)
        {
            // When BULKINDEXER_NOFILES is set, files and scans are skipped for every book.
            if (NoReindexBlobItems)
            {
                return;
            }

            try
            {
                if (lstBooks == null || lstBooks.Count == 0)
                {
                    return;
                }

                // On Oracle, keys are collected first: the BLOB children of the books' items for
                // files, and the SCAN children of those BLOBs for scans. The items are then
                // selected by key. The scan rows here carry no separate SCAN_MEMO column.
                if (this.DornenoApp.DataConn.DbType == DbProvider.Oracle)
                {
                    string sWhereClause = this.GetParentKeyWhereClause("IT_PARENT_KEY", lstBooks, "I.");

                    // Collect the keys of the files
                    string sFilesSql = "SELECT B.CHILD_KEY FROM ITEM I, ITEMREL B WHERE " + sWhereClause
                        + " AND ITEMTYPE_KEY = " + this.DornenoApp.DataConn.SqlEncode(lstBooks.First().ItemType2)
                        + " AND I.ITEM_DELETED IS NULL AND I.ITEM_KEY = B.PARENT_KEY AND B.CHILD_TYPE = 'BLOB' AND B.ITEMREL_DELETED IS NULL";
                    sFilesSql += GetArchivedCondition("I");
                    sFilesSql = this.DornenoApp.DataConn.AddIndexHint(sFilesSql, Index.DX_ITEM_PARENTKEY_ITEMTYPE, "I");
                    sFilesSql = this.DornenoApp.DataConn.AddIndexHint(sFilesSql, Index.DS_DX_ITEMREL_PARENTREL, "B");

                    DataSet dsRelItems = new DataSet("RELITEMS");
                    this.DornenoApp.DataConn.SqlQuery(sFilesSql, dsRelItems, "ITEMREL");

                    if (dsRelItems.Tables.Count > 0 && dsRelItems.Tables[0].Rows.Count > 0)
                    {
                        List<string> lstFileKeys = new List<string>(dsRelItems.Tables[0].Rows.Count);
                        foreach (DataRow drRelItem in dsRelItems.Tables[0].Rows)
                        {
                            // Each key is encoded before it goes into the key-batch filter of the
                            // second query.
                            lstFileKeys.Add(this.DornenoApp.DataConn.SqlEncode(drRelItem[0]));
                        }
                        dsRelItems.Dispose();

                        sFilesSql = "SELECT * FROM ITEM WHERE " + DornenoGlobal.GetFilterQueryFromKeyBatch(lstFileKeys,
                            this.DornenoApp.DataConn.DbType, false, "ITEM_KEY", DornenoGlobal.FilterQueryOperator.OR, string.Empty);

                        // The timestamp filter applies to the file items themselves, not to their
                        // parent items.
                        if (!String.IsNullOrEmpty(m_riRequest.FromTimeStamp))
                        {
                            sFilesSql += " AND ITEM_TIMESTAMP >= " + this.DornenoApp.DataConn.SqlEncode(m_riRequest.FromTimeStamp);
                        }

                        sFilesSql = this.DornenoApp.DataConn.AddIndexHint(sFilesSql, Index.PK_ITEM);
                    }
                    else
                    {
                        // An empty string marks that there is nothing to index. The check before
                        // IndexOutputFromItemSql then skips it.
                        sFilesSql = string.Empty;
                        LogInfoMessage(string.Format("No files found for {0} books", lstBooks.Count), false);
                    }

                    // Collect the keys of the scans
                    string sScansSql = "SELECT S.CHILD_KEY FROM ITEM I, ITEMREL B, ITEMREL S WHERE " + sWhereClause
                        + " AND I.ITEM_DELETED IS NULL AND I.ITEM_KEY = B.PARENT_KEY AND B.CHILD_TYPE = 'BLOB' AND B.ITEMREL_DELETED IS NULL"
                        + " AND B.CHILD_KEY = S.PARENT_KEY AND S.CHILD_TYPE = 'SCAN' AND S.ITEMREL_DELETED IS NULL";
                    sScansSql += GetArchivedCondition("I");
                    sScansSql = this.DornenoApp.DataConn.AddIndexHint(sScansSql, Index.DX_ITEM_PARENTKEY_ITEMTYPE, "I");
                    sScansSql = this.DornenoApp.DataConn.AddIndexHint(sScansSql, Index.DS_DX_ITEMREL_PARENTREL, "B");
                    sScansSql = this.DornenoApp.DataConn.AddIndexHint(sScansSql, Index.DS_DX_ITEMREL_PARENTREL, "S");

                    dsRelItems = new DataSet("RELITEMS");
                    this.DornenoApp.DataConn.SqlQuery(sScansSql, dsRelItems, "ITEMREL");

                    if (dsRelItems.Tables.Count > 0 && dsRelItems.Tables[0].Rows.Count > 0)
                    {
                        List<string> lstScanKeys = new List<string>(dsRelItems.Tables[0].Rows.Count);
                        foreach (DataRow drRelItem in dsRelItems.Tables[0].Rows)
                        {
                            lstScanKeys.Add(this.DornenoApp.DataConn.SqlEncode(drRelItem[0]));
                        }
                        dsRelItems.Dispose();

                        sScansSql = "SELECT * FROM ITEM WHERE " + DornenoGlobal.GetFilterQueryFromKeyBatch(lstScanKeys,
                            this.DornenoApp.DataConn.DbType, false, "ITEM_KEY", DornenoGlobal.FilterQueryOperator.OR, string.Empty);

                        if (!String.IsNullOrEmpty(m_riRequest.FromTimeStamp))
                        {
                            sScansSql += " AND ITEM_TIMESTAMP >= " + this.DornenoApp.DataConn.SqlEncode(m_riRequest.FromTimeStamp);
                        }

                        sScansSql = this.DornenoApp.DataConn.AddIndexHint(sScansSql, Index.PK_ITEM);
                    }
                    else
                    {
                        sScansSql = string.Empty;
                        LogInfoMessage(string.Format("No scans found for {0} books", lstBooks.Count), false);
                    }

                    // Files are indexed before scans. Each query runs only when some keys were
                    // found.
                    if (!String.IsNullOrEmpty(sFilesSql))
                    {
                        this.IndexOutputFromItemSql(sFilesSql, "Files");
                    }

                    if (!String.IsNullOrEmpty(sScansSql))
                    {
                        this.IndexOutputFromItemSql(sScansSql, "Scans");
                    }
                }
                else
                {
                    // On other databases, BLOB items are matched directly on ITEMPROFILE_KEY2
                    // against the book keys, without a key-collection step.
                    string sWhereClause = this.GetParentKeyWhereClause("ITEMPROFILE_KEY2", lstBooks, null);

                    string sFilesSql = "SELECT * FROM ITEM WHERE " + sWhereClause + " AND ITEMTYPE_KEY = 'BLOB' AND ITEM_DELETED IS NULL";
                    sFilesSql += GetArchivedCondition();

                    if (!String.IsNullOrEmpty(m_riRequest.FromTimeStamp))
                    {
                        sFilesSql += " AND ITEM_TIMESTAMP >= " + this.DornenoApp.DataConn.SqlEncode(m_riRequest.FromTimeStamp);
                    }

                    sFilesSql = this.DornenoApp.DataConn.AddIndexHint(sFilesSql, Index.DX_ITEM_PROFILEKEY2);

                    // Returns one row per scan: the BLOB's columns plus that scan's MEMO as
                    // SCAN_MEMO, only for BLOBs with BOL1 = '1'. The Scans grouping in
                    // IndexOutputFromItemSql joins these rows back into one MEMO per BLOB.
                    string sScansSql = string.Format("SELECT B.*, S.MEMO AS SCAN_MEMO FROM ITEM B, ITEM S WHERE B.ITEMTYPE_KEY = 'BLOB'"
                        + " AND B.BOL1 = '1' AND S.IT_PARENT_KEY = B.ITEM_KEY AND S.{0} AND S.ITEMTYPE_KEY = 'SCAN'", sWhereClause);
                    // Both the scan and its BLOB must match the current archive mode.
                    sScansSql += GetArchivedCondition("S");
                    sScansSql += GetArchivedCondition("B");

                    if (!String.IsNullOrEmpty(m_riRequest.FromTimeStamp))
                    {
                        sScansSql += " AND B.ITEM_TIMESTAMP >= " + this.DornenoApp.DataConn.SqlEncode(m_riRequest.FromTimeStamp);
                    }

                    // The ordering keeps all rows of one BLOB next to each other, which the Scans
                    // grouping needs to merge their memos.
                    sScansSql += " ORDER BY B.ITEM_KEY";
                    sScansSql = this.DornenoApp.DataConn.AddIndexHint(sScansSql, Index.DX_ITEM_PROFILEKEY2, "S");

                    this.IndexOutputFromItemSql(sFilesSql, "Files");
                    this.IndexOutputFromItemSql(sScansSql, "Scans");

                    // The engine's cache of blob parent keys is emptied after both queries, and
                    // only on this path.
                    this.SearchEngine.CachedBlobItemParentKeys.Clear();
                }
            }
            catch (Exception ex)
            {
                this.LogErrorMessage(ex);
            }
        }

        /// <summary>
        /// Reindexes the workflow link instances of the specified book.
        /// </summary>
        /// <param name="diBook">The book</param>
        internal void ReIndexWorkflowLinkInstances(IGaltaNiaContainer diBook)
        {
            this.ReIndexWorkflowLinkInstances(new List<IGaltaNiaContainer> { diBook });
        }

        /// <summary>
        /// Reindexes the workflow link instances of the specified books.
        /// </summary>
        /// <param name="lstBooks">The books</param>
        internal void ReIndexWorkflowLinkInstances(List<IGaltaNiaContainer> lstBooks)
        {
            try
            {
                string sWhereClause = this.GetParentKeyWhereClause("IT_PARENT_KEY", lstBooks, null);

                // A subquery picks the keys of the books' live items of the first book's type. The
                // hint is added before the timestamp condition is appended.
                string sItemKeysSql = this.DornenoApp.DataConn.AddIndexHint("SELECT ITEM_KEY FROM ITEM WHERE " + sWhereClause
                    + " AND ITEMTYPE_KEY = " + this.DornenoApp.DataConn.SqlEncode(lstBooks.First().ItemType2)
                    + " AND ITEM_DELETED IS NULL", Index.DX_ITEM_PARENTKEY_ITEMTYPE);

                if (!String.IsNullOrEmpty(m_riRequest.FromTimeStamp))
                {
                    sItemKeysSql += " AND ITEM_TIMESTAMP >= " + this.DornenoApp.DataConn.SqlEncode(m_riRequest.FromTimeStamp);
                }

                // Workflow link instances are found through their URL, which must equal one of the
                // item keys from the subquery. The archive filter and the filter from the app's
                // workflow object are then applied.
                string sSql = string.Format("SELECT * FROM ITEM WHERE URL IN ({0}) AND ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND ITEM_DELETED IS NULL {1} AND {2}",
                    sItemKeysSql, GetArchivedCondition(), this.DornenoApp.WorkFlow.GetSearchableWorkflowLinkInstanceFilter());

                sSql = this.DornenoApp.DataConn.AddIndexHint(sSql, Index.DX_ITEM_URL);

                this.IndexOutputFromItemSql(sSql, "Workflow items");
            }
            catch (Exception ex)
            {
                this.LogErrorMessage(ex);
            }
        }

        /// <summary>
        /// Caches the parent containers of all workflow link instances while reindexing all.
        /// </summary>
        private void CacheWorkflowParentContainers()
        {
            try
            {
                // Caching runs only during a full run, since only ReIndexAll sets the flag before
                // calling this.
                if (m_bReindexAll == false)
                {
                    return;
                }

                LogInfoMessage("Caching workflow containers...", true, false, true);
                DateTime tStart = DateTime.Now;

                // Reads every live relation from a container whose key matches 'AB_%' to a
                // WORKFLOWLINKINSTANCE child.
                string sSql = "SELECT PARENT_KEY, CHILD_KEY, SEQUENCE, RELTYPE_KEY FROM ITEMREL WHERE PARENT_KEY LIKE 'AB_%'"
                    + " AND PARENT_TYPE='CONTAINER' AND CHILD_TYPE = 'WORKFLOWLINKINSTANCE' AND ITEMREL_DELETED IS NULL";
                sSql = this.DornenoApp.DataConn.AddIndexHint(sSql, Index.DS_DX_ITEMREL_PARENTREL);

                // Maps each workflow child key to a list of its parents. For example, child W
                // under two containers gets two entries, each with "parentKey" and, for some
                // relation types, "sequence".
                var dicWorkflowParentKeys = new Dictionary<string, List<Dictionary<string, string>>>();
                int iCount = 0;

                using (IDbConnection connSource = this.GetConnection(DornenoApp))
                {
                    using (IDataReader dbReader = this.ExecuteQuery(connSource, sSql))
                    {
                        while (dbReader.Read())
                        {
                            iCount++;
                            // Every 100 rows, the running count is written over the same console
                            // line and kept out of the trace.
                            if (iCount % CONSOLELOGUPDATEFREQUENCY == 0)
                            {
                                LogInfoMessage("\rCached " + iCount.ToString() + " keys...", true, true, true);
                            }

                            // The reads by ordinal follow the column order of the SELECT. SEQUENCE
                            // is read as a decimal and then turned into a string.
                            string sParentKey = DornenoGlobal.ConvertNullAndTrim(dbReader.GetString(0));
                            string sChildKey = DornenoGlobal.ConvertNullAndTrim(dbReader.GetString(1));
                            string sSequence = DornenoGlobal.ConvertNullAndTrim(dbReader.GetDecimal(2));
                            string sRelTypeKey = DornenoGlobal.ConvertNullAndTrim(dbReader.GetString(3));

                            var dicParent = new Dictionary<string, string>();
                            dicParent["parentKey"] = sParentKey;

                            // The sequence is stored only when the relation type is not empty and
                            // is not exactly "WFASSIGNUSERITEM", compared case-sensitively.
                            if (!string.IsNullOrEmpty(sRelTypeKey) && string.Compare(sRelTypeKey, "WFASSIGNUSERITEM") != 0)
                            {
                                dicParent["sequence"] = sSequence;
                            }

                            if (dicWorkflowParentKeys.ContainsKey(sChildKey))
                            {
                                dicWorkflowParentKeys[sChildKey].Add(dicParent);
                            }
                            else
                            {
                                dicWorkflowParentKeys[sChildKey] = new List<Dictionary<string, string>> { dicParent };
                            }
                        }
                    }
                }

                // Replaces the engine's cache as a whole with the new map.
                this.SearchEngine.CachedWorkflowItemParentKeys = dicWorkflowParentKeys;

                TimeSpan tsElapsed = DateTime.Now.Subtract(tStart);
                LogInfoMessage("\r\nCached " + iCount.ToString() + " workflow parent keys in "
                    + tsElapsed.TotalSeconds.ToString("0") + " seconds", true);
            }
            catch (Exception ex)
            {
                this.LogErrorMessage(ex);
            }
        }

        #endregion Reindex all method

        #region Helper methods

        /// <summary>
        /// Gets the base sql.
        /// </summary>
        /// <returns>sql</returns>
        private String GetAllBooksSql()
        {
            string sSql = String.Empty;
            try
            {
                // The saved key is used only when the request asks to resume. An empty default
                // means there is no resume point.
                string sLastIndexedBook = GetRegistrySetting("LastIndexedBook", String.Empty);

                // Remove the pipe characters from espective beginning and ending.
                string sRootItemTypes = String.Join("','", 
                    this.DornenoApp.Item.RootItemTypes.Trim('|').Split('|'));

                // RootItemTypes has its outer pipes trimmed and is then joined with "','". For
                // example, "|A|B|" becomes "A','B", which fills the IN list as ('A','B').
                sSql = "SELECT ITEM_KEY, IT_PARENT_KEY FROM ITEM"
                    + " WHERE ITEMTYPE_KEY = 'CONTAINER' AND ITEMTYPE_KEY2 IN ('"
                    + sRootItemTypes + "')";

                // Resumes strictly after the saved key. This works because the books are ordered
                // by ITEM_KEY, and the key is saved after each book in that order.
                if (m_riRequest.ResumeBulkIndex && !string.IsNullOrEmpty(sLastIndexedBook))
                {
                    sSql += " AND ITEM_KEY > " + this.DornenoApp.DataConn.SqlEncode(sLastIndexedBook);
                }

                sSql += " AND ITEM_DELETED IS NULL ORDER BY ITEM_KEY";
            }
            catch (Exception ex)
            {
                // On an exception, whatever was built so far, possibly an empty string, is
                // returned after a trace line.
                Trace.WriteLine(ex);
            }

            return sSql;
        }
        #endregion Helper methods

        #region Application registry settings

        public const string SERVICEREGISTRYKEY = "Software\\Dorneno\\BulkIndexer";
        /// <summary>
        /// Makes sure the key path exists, opens it for reading, and returns the value as a string.
        /// The default is returned when the key or the value is missing, or when any error occurs.
        /// </summary>
        public static string GetRegistrySetting(string sSetting, string sDefaultValue)
        {
            String sValue = sDefaultValue;
            try
            {
                DornenoGlobal.CheckRegistryPath(Registry.LocalMachine, ServiceRegistryKey);

                using (RegistryKey lOpenSubKey = Registry.LocalMachine.OpenSubKey(ServiceRegistryKey, false))
                {
                    if (lOpenSubKey != null)
                    {
                        sValue = lOpenSubKey.GetValue(sSetting, sDefaultValue).ToString();
                        lOpenSubKey.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return sValue;
        }

        /// <summary>
        /// Set after the first SecurityException. From then on, every later write is skipped for
        /// the rest of the process, so a run without registry rights does not fail on each book.
        /// </summary>
        private static Boolean m_bCannotPutRegistrySetting = false;
        /// <summary>
        /// Creates the key path when needed and writes the value as given. Errors are traced, and
        /// only a SecurityException turns off later writes.
        /// </summary>
        private void PutRegistrySetting(string sSetting, string sValue)
        {
            try
            {
                if (m_bCannotPutRegistrySetting)
                {
                    return;
                }

                DornenoGlobal.CheckRegistryPath(Registry.LocalMachine, ServiceRegistryKey);
                
                using (RegistryKey lOpenSubKey = Registry.LocalMachine.OpenSubKey(ServiceRegistryKey, true))
                {
                    if (lOpenSubKey != null)
                    {
                        lOpenSubKey.SetValue(sSetting, sValue);
                        lOpenSubKey.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                if (ex is System.Security.SecurityException)
                {
                    m_bCannotPutRegistrySetting = true;
                }
            }
        }

        public const string APPID = "BULKINDEXER";
        private static String m_sServiceRegistryKey = null;
        private static String ServiceRegistryKey
        {
            get
            {
                // The key is built once and cached. Any section other than QuanoBex gets its
                // own subkey, so each section keeps its own resume point.
                if (m_sServiceRegistryKey == null)
                {
                    String sMachineWow6432ServiceRegistryKey = SERVICEREGISTRYKEY;

                    String sSection = App.GetSectionFromCommandLine();
                    if (sSection != "QuanoBex")
                    {
                        sMachineWow6432ServiceRegistryKey =
                            DornenoGlobal.AssemblePath(sMachineWow6432ServiceRegistryKey, sSection);
                    }

                    m_sServiceRegistryKey = 
                        DornenoGlobal.GetMachineWow6432RegistryKey(sMachineWow6432ServiceRegistryKey);
                }

                return m_sServiceRegistryKey;
            }
        }

        #endregion Application registry settings

        #region Reindex-All-progress-related members

        #region Constants
            /// <summary>
            /// Used to decide how often the workflow caching updates its console count.
            /// </summary>
            private const int CONSOLELOGUPDATEFREQUENCY = 100;
        #endregion Constants

        #region Fields and Properties

            /// <summary>
            /// Items handed to the engine over the whole run. It is the basis of the per-minute
            /// average.
            /// </summary>
            private long m_lProccessedItemsCount = 0;
            private string m_sProgressFile;
            /// <summary>
            /// Item count of the book being indexed, shown in progress lines. It is set by several
            /// callers before they call ReIndexBook.
            /// </summary>
            private long m_lBookItemsCount = 0;
            /// <summary>
            /// Rows handed to the engine minus rows it reported as indexed. It is kept at zero or
            /// above and reset for each book in LoopThroughAllBooks.
            /// </summary>
            private static long m_lBookInProcessRecordCount = 0;
            /// <summary>
            /// -1 means the environment variable has not been read yet. After the first read the
            /// value stays 1 or 0 for the rest of the process.
            /// </summary>
            private static int m_iNoReindexBlobItems = -1;

            /// <summary>
            /// Static, so all instances share the last request passed in. Until one is passed, it
            /// is a default ReindexRequest.
            /// </summary>
            private static ReindexRequest m_riRequest = new ReindexRequest();

            private bool m_bReindexAll = false;

            /// <summary>
            /// After each send, a new list is created instead of clearing this one, so the list
            /// handed to the engine is never changed afterwards.
            /// </summary>
            private List<DataRow> m_lstItemDataRowBatch;
            private int m_iBatchSize = 2500;
            private const int MAX_RUNNING_TASKS = 1;

            private int m_iNoOfBooksCount;
            private int m_iProcessedBookCount;
            /// <summary>
            /// Set for each query in IndexOutputFromItemSql, and read by the static copy method
            /// when it handles MEMO.
            /// </summary>
            private static bool m_bManagedDataAccessReader = false;

            private Dorneno.DornenoApp.App DornenoApp { get; set; }

            /// <summary>
            /// Built lazily on the first row and reused for every query after that.
            /// </summary>
            private List<string> ItemColumns { get; set; }

            private ExternalSearchEngine SearchEngine { get; set; }

            private Stopwatch m_swReIndexAll = new Stopwatch();

            /// <summary>
            /// Holds plain book keys and also "key - mode" entries, used for different duplicate
            /// checks in ReIndexBooks and LoopThroughAllBooks.
            /// </summary>
            private List<String> m_lstProcessedBooks = new List<string>();

            private IList<Task> m_lstRunningTasksForBook = new List<Task>(MAX_RUNNING_TASKS);

            private BulkIndexerProgress m_BulkIndexerProgress = new BulkIndexerProgress();
            private SearchIndexingMode m_eSearchBulkIndexingMode;

            /// <summary>
            /// Gets a value indicating whether files are skipped, set by the
            /// environment variable BULKINDEXER_NOFILES.
            /// </summary>
            private static bool NoReindexBlobItems
            {
                get
                {
                    // The variable is read and converted to a bool only on the first access. The
                    // trace line appears once, when skipping is turned on.
                    if (m_iNoReindexBlobItems < 0)
                    {
                        m_iNoReindexBlobItems = DornenoGlobal.ConvertNullToBool(
                            DornenoGlobal.GetEnvironmentVariable("BULKINDEXER_NOFILES")) ? 1 : 0;

                        if (m_iNoReindexBlobItems > 0)
                        {
                            Trace.WriteLine("Not reindexing files because environment variable BULKINDEXER_NOFILES is set.");
                        }
                    }

                    return m_iNoReindexBlobItems > 0;
                }
            }
        #endregion Fields and Properties

        #region Events

        public delegate void ReIndexSingleItem(DataRow drItemDataRow);
        public event ReIndexSingleItem onReIndexSingleItem;

        #endregion Events
        #region Methods
            /// <summary>
            /// Adds or updates provided items to the index
            /// </summary>
            /// <param name="lstItemDataRow">The LST item data row.</param>
            /// <param name="sProgressItemTypeText">Type of the s progress item.</param>
            /// <param name="bSkipWriteTrace">Whether the progress is left out of the trace.</param>
            private void AddOrUpdateItems(List<DataRow> lstItemDataRow, String sProgressItemTypeText, Boolean bSkipWriteTrace)
            {
                // A null list is ignored. Otherwise the in-process count and the progress display
                // are updated before the send, so they include rows even if the send later fails.
                try
                {
                    if (null != lstItemDataRow)
                    {
                        BulkItemIndexContext contextAction = new BulkItemIndexContext();

                        contextAction.Engine = SearchEngine;
                        contextAction.ListOfDataRow = lstItemDataRow;

                        m_lBookInProcessRecordCount += lstItemDataRow.Count;

                        UpdateProgress(lstItemDataRow.Count, sProgressItemTypeText, bSkipWriteTrace);

                        this.BulkIndexListOfItemsAction(contextAction);
                    }
                }
                catch (Exception ex)
                {
                    this.LogErrorMessage(ex);
                }
            }

            /// <summary>
            /// Estimates the approximate serialized size (bytes) of a DataRow
            /// converted into a search document. The estimate
            /// is intentionally conservative (a little larger than reality)
            /// so it can serve as a cheap heuristic for splitting batches
            /// before they hit the client-side send buffer.
            ///
            /// The estimate only examines the MEMO column (scan memo string)
            /// since that is the overwhelmingly dominant field for scan item
            /// documents; other per-row overhead is added as a constant.
            ///
            /// No external call is made for this estimate; cost is O(strlen(memo)).
            /// </summary>
            private long EstimateDocBytes(DataRow drItemDataRow)
            {
                try
                {
                    // A null row is estimated as 0. A row without a MEMO value gets only the
                    // 1500-byte constant.
                    if (drItemDataRow == null)
                        return 0L;

                    // Determine character byte size: 2 for Unicode, 1 for ANSI
                    int bytesPerChar = 2;
                    try
                    {
                        // The cached character size is used when it is 1 or 2. Any other value, or
                        // an error, falls back to 2.
                        bytesPerChar = GetCharacterSize(this.DornenoApp);
                        if (bytesPerChar != 1 && bytesPerChar != 2)
                            bytesPerChar = 2;
                    }
                    catch
                    {
                        bytesPerChar = 2;
                    }

                    long estimate = 0L;

                    // Use MEMO as the main document text source. It holds the scan memo
                    // accumulated in the DataRow. Multiply by bytesPerChar and a small
                    // escape factor to be conservative (because some of these scan memo text can contain non ASCII chars like -,+ etc.
                    if (drItemDataRow.Table != null && drItemDataRow.Table.Columns.Contains("MEMO"))
                    {
                        // Example: a 10,000-character memo at 2 bytes per character gives 10000 ×
                        // 2 × 1.4 = 28,000. Adding 1500 gives an estimate of 29,500.
                        object oMemo = drItemDataRow["MEMO"];
                        string sMemo = (oMemo == DBNull.Value) ? null : oMemo as string;
                        if (!string.IsNullOrEmpty(sMemo))
                        {
                            // short factor for JSON escapes and API overhead
                            estimate += (long)(sMemo.Length * bytesPerChar * 1.4);
                        }
                    }

                    // add a per-row constant for other fields, JSON markup and envelope overhead
                    estimate += 1500L;

                    return estimate;
                }
                catch
                {
                    return 0L;
                }
            }

            /// <summary>
            /// Tries to add or update items using the provided engine. If Elasticsearch
            /// responds with a 413 (Request too large), this method will split the list
            /// into halves and retry processing each half. If a single-item list still
            /// triggers a 413, the method will truncate or clear the MEMO field and retry
            /// once more. Returns the total number of items successfully processed.
            /// </summary>
            private int TryAddOrUpdateItemsWithFallback(ExternalSearchEngine oEngine, List<DataRow> lstItemDataRow, bool bUpdateIndex)
            {
                // Only request-size errors lead into the fallback: first halve the list, and when
                // it is a single row, shorten its MEMO. Other errors are rethrown to
                // BulkIndexListOfItemsAction. A batch of 2500 is at most about 12 halvings away
                // from single rows.
                bool bCollectedAfter413 = false;

                try
                {
                    if (oEngine == null || lstItemDataRow == null || lstItemDataRow.Count == 0)
                        return 0;

                    return oEngine.AddOrUpdateItems(lstItemDataRow, bUpdateIndex);
                }
                catch (Exception ex)
                {
                    if (ElasticNest.ElasticNestSearchEngine.IsElasticsearchRequestSizeError(ex))
                    {
                        // remember to collect after the 413 flow finishes
                        bCollectedAfter413 = true;

                        // Halving returns -1 only for a list of one row or fewer. That case then
                        // falls back to shortening the memo.
                        int iResult = RetryBySplitting(oEngine, lstItemDataRow, bUpdateIndex, ex);

                        if (iResult >= 0)
                        {
                            return iResult;
                        }
                        else
                        {
                            return RetryByTruncatingMemo(oEngine, lstItemDataRow, bUpdateIndex, ex);
                        }
                    }

                    // not a 413, rethrow so outer logic can handle it
                    throw;
                }
                finally
                {
                    if (bCollectedAfter413)
                    {
                        // Each call that took the request-size path forces a full collection when
                        // it ends.
                        ImagingGCCollect.GCCollect(GC.MaxGeneration, false, true, true);
                    }
                }
            }

            private int RetryBySplitting(ExternalSearchEngine oEngine, List<DataRow> lstItemDataRow, bool bUpdateIndex, Exception ex)
            {
                try
                {
                    // A single item cannot be split any further.
                    if (lstItemDataRow == null || lstItemDataRow.Count <= 1)
                    {
                        // A list of one row, or an empty list, signals to the caller that it
                        // should shorten the memo instead.
                        return -1;
                    }
                    else
                    {
                        // The second half takes the extra row when the count is odd. For example,
                        // 5 rows split into 2 and 3.
                        int iMid = lstItemDataRow.Count / 2;
                        List<DataRow> lstFirst = lstItemDataRow.GetRange(0, iMid);
                        List<DataRow> lstSecond = lstItemDataRow.GetRange(iMid, lstItemDataRow.Count - iMid);

                        // some context about split: total vs halves
                        try
                        {
                            // The estimate is used only for the trace line. Any failure while
                            // computing it is ignored.
                            long lEstimatedBytes = 0L;
                            foreach (DataRow dr in lstItemDataRow)
                            {
                                lEstimatedBytes += EstimateDocBytes(dr);
                            }

                            Trace.WriteLine(string.Format("BulkIndexer 413: splitting batch {0} into {1}+{2}, estimated bytes: {3}",
                                lstItemDataRow.Count, lstFirst.Count, lstSecond.Count, lEstimatedBytes));
                        }
                        catch { }

                        // Each half goes back through the fallback, so it can be split again. The
                        // result is the sum of the counts the engine reports for both halves.
                        int iCountFirst = TryAddOrUpdateItemsWithFallback(oEngine, lstFirst, bUpdateIndex);
                        int iCountSecond = TryAddOrUpdateItemsWithFallback(oEngine, lstSecond, bUpdateIndex);
                        return (iCountFirst + iCountSecond);
                    }
                }
                catch
                {
                    // If of some how the batch still can't sent to Elasticsearch.
                    throw;
                }
            }

            private int RetryByTruncatingMemo(ExternalSearchEngine oEngine, List<DataRow> lstItemDataRow, bool bUpdateIndex, Exception ex)
            {
                // Only a single row with a non-empty MEMO can be shortened. In every other case
                // the original error is rethrown.
                if (lstItemDataRow == null || lstItemDataRow.Count != 1)
                {
                    // If of some how the batch still can't sent to Elasticsearch.
                    throw ex;
                }

                DataRow dr = lstItemDataRow[0];
                if (dr == null || dr.Table == null || !dr.Table.Columns.Contains("MEMO"))
                {
                    throw ex;
                }

                object oMemo = dr["MEMO"];
                string sMemo = (oMemo == DBNull.Value) ? null : oMemo as string;
                if (string.IsNullOrEmpty(sMemo))
                {
                    throw ex;
                }

                string key = string.Empty;
                try
                {
                    if (dr.Table.Columns.Contains("ITEM_KEY"))
                    {
                        key = Convert.ToString(dr["ITEM_KEY"]);
                    }
                }
                catch
                {
                }

                try
                {
                    // Memos longer than 500,000 characters are cut to that length, and shorter
                    // ones are cleared. For example, 800,000 characters become 500,000, while
                    // 300,000 characters become empty. The change is made on the DataRow itself.
                    const int iMaxMemoChars = 500000; // ~1MB worst-case (depends on surrogate pairs)
                    if (sMemo.Length > iMaxMemoChars)
                    {
                        Trace.WriteLine(string.Format("BulkIndexer 413: truncating MEMO for ITEM_KEY={0} from {1} chars to {2} chars",
                            key, sMemo.Length, iMaxMemoChars));
                        dr["MEMO"] = sMemo.Substring(0, iMaxMemoChars);
                    }
                    else
                    {
                        Trace.WriteLine(string.Format("BulkIndexer 413: clearing MEMO for ITEM_KEY={0}, chars: {1}", key, sMemo.Length));
                        dr["MEMO"] = string.Empty;
                    }

                    return oEngine.AddOrUpdateItems(lstItemDataRow, bUpdateIndex);
                }
                catch (Exception ex2)
                {
                    // If the engine still reports the request as too large, the memo is cleared
                    // and one last send is made. Any error from that send, or any other error,
                    // propagates.
                    if (ElasticNest.ElasticNestSearchEngine.IsElasticsearchRequestSizeError(ex2))
                    {
                        try
                        {
                            Trace.WriteLine(string.Format("BulkIndexer 413: second attempt clearing MEMO for ITEM_KEY={0}", key));
                            dr["MEMO"] = string.Empty;
                        }
                        catch { }

                        return oEngine.AddOrUpdateItems(lstItemDataRow, bUpdateIndex);
                    }

                    throw;
                }
            }

            private void BulkIndexListOfItemsAction(BulkItemIndexContext contextAction)
            {
                int iBulkIndexedCount = 0;
                try
                {
                    // The index is updated unless only scans are reindexed
                    // and this batch does not hold scans.
                    bool sUpdateIndex = false;
                    // Index updating is on unless scans-only was requested. In that case it is on
                    // only when the first row's ITEMTYPE_KEY is "SCAN" in any case; the other rows
                    // are not checked.
                    if (m_riRequest.ReindexScansOnly == false)
                    {
                        sUpdateIndex = true;
                    }
                    else if (String.Compare(DornenoGlobal.ConvertNullAndTrim(contextAction.ListOfDataRow[0]["ITEMTYPE_KEY"])
                                    , "SCAN", true) == 0)
                    {
                        // We're indexing scans only and this item is a scan
                        sUpdateIndex = true;
                    }

                    if (null != contextAction)
                    {
                        // Use a robust fallback wrapper which splits the batch and/or clears MEMO on error
                        iBulkIndexedCount = this.TryAddOrUpdateItemsWithFallback(contextAction.Engine, 
                            contextAction.ListOfDataRow, sUpdateIndex);
                        // A full collection follows every batch, whatever its size.
                        ImagingGCCollect.GCCollect(GC.MaxGeneration, false, true, true);
                    }

                    // Subtracts the count the engine reported and does not let the total go below
                    // zero.
                    m_lBookInProcessRecordCount -= iBulkIndexedCount;
                    if (m_lBookInProcessRecordCount < 0)
                    {
                        m_lBookInProcessRecordCount = 0;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the batch is only traced, and indexing continues with the
                    // next rows.
                    Trace.WriteLine(ex);
                }
            }

            /// <summary>
            /// Cached once per process as -1, 1 or 2. The first app that asks decides the value for
            /// all later calls.
            /// </summary>
            private static int m_iCharacterSize = -1;
            public static int GetCharacterSize(App app)
            {
                if (m_iCharacterSize < 0)
                {
                    try
                    {
                        // With Unicode support the size is 2. On SQL Server, TEXT1's type decides:
                        // exactly "varchar" (any case) gives 1, and any other result gives 2.
                        // Other databases give 1, and an error gives 2.
                        if (app.Config.EnableUnicodeSupport)
                        {
                            m_iCharacterSize = 2;
                        }
                        else if (app.DataConn.DbType == DbProvider.SQLServer)
                        {
                            string staticsql = string.Empty;

                            //See if TEXT1 is either of type char or nchar. "char" has 1 byte per character, "nchar" have 2
                            staticsql = "SELECT t.name AS DataType FROM sys.columns c JOIN sys.types t ON c.user_type_id = t.user_type_id WHERE c.object_id = OBJECT_ID('dbo.ITEM') AND c.name='TEXT1'";

                            String sTestType = app.DataConn.SqlFirstString(staticsql);
                            
                            if (String.Compare(sTestType, "varchar", true) == 0)
                            {
                                m_iCharacterSize = 1;
                            }
                            else
                            {
                                m_iCharacterSize = 2;
                            }
                        }
                        else
                        {
                            m_iCharacterSize = 1;
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex);
                        m_iCharacterSize = 2;
                    }
                }

                return m_iCharacterSize;
            }

            /// <summary>
            /// Adds the item data row to the batch and indexes the batch once it is full.
            /// </summary>
            /// <param name="drItemDataRow">The dr item data row.</param>
            private Boolean AddItemDataRowToBatch(DataRow drItemDataRow, string sProgressItemTypeText)
            {
                // Returns true only when this row filled the batch and the batch was sent. Callers
                // then clear their DataTable. Full batches skip the trace and only update the
                // console.
                m_lstItemDataRowBatch.Add(drItemDataRow);

                if (m_lstItemDataRowBatch.Count == m_iBatchSize)
                {
                    this.AddOrUpdateItems(m_lstItemDataRowBatch, sProgressItemTypeText, true);

                    m_lstItemDataRowBatch = new List<DataRow>(m_iBatchSize);

                    return true;
                }

                return false;
            }

            /// <summary>
            /// Forces to start batch processing.
            /// </summary>
            private void ForceToStartBatchProcessing(string sProgressItemTypeText)
            {
                // Sends whatever is left over, which is less than a batch, and starts an empty
                // list for the next query.
                if (m_lstItemDataRowBatch.Count > 0)
                {
                    this.AddOrUpdateItems(m_lstItemDataRowBatch, sProgressItemTypeText, false);

                    m_lstItemDataRowBatch = new List<DataRow>(m_iBatchSize);
                }
            }

            /// <summary>
            /// Fills the data in document data row.
            /// </summary>
            /// <param name="dbReader">The data reader.</param>
            /// <param name="drMainItem">The main document.</param>
            /// <param name="dicSourceColumnOrdinals">
            /// Caches the column ordinals of the data reader, so they are
            /// looked up only once.
            ///</param>
            /// <param name="dicTargetColumnOrdinals">
            /// Given that the fields to be iterated are always the same, this field
            /// prevents having to look up the column position in the main table.
            /// </param>
            private void FillDataInItemDataRow(IDataReader dbReader, DataRow drMainItem, 
                Dictionary<String, int> dicSourceColumnOrdinals, Dictionary<String, int> dicTargetColumnOrdinals)
            {
                try
                {
                    if (null != dbReader && null != drMainItem)
                    {
                        // Built from the comma list ItemFields with spaces trimmed, plus MEMO. For
                        // example, "ITEM_KEY, TEXT1" becomes ITEM_KEY, TEXT1, MEMO. A column
                        // missing from the reader makes GetOrdinal throw, which is logged here and
                        // stops filling the rest of that row.
                        if (ItemColumns == null)
                        {
                            ItemColumns =
                                this.DornenoApp.Item.ItemFields.Split(',').Select(p => p.Trim()).ToList();

                            ItemColumns.Add("MEMO");
                        }

                        foreach (String sColumnName in ItemColumns)
                        {
                            this.CopyValueToTargetRow(dbReader, drMainItem, 
                                dicSourceColumnOrdinals, dicTargetColumnOrdinals, sColumnName);
                        }

                        // FOLDER_KEY is copied only when its source ordinal was already cached,
                        // which happens through the priming call in IndexOutputFromItemSql.
                        if (dicSourceColumnOrdinals.ContainsKey("FOLDER_KEY"))
                        {
                            this.CopyValueToTargetRow(dbReader, drMainItem,
                                dicSourceColumnOrdinals, dicTargetColumnOrdinals, "FOLDER_KEY");
                        }
                    }
                }
                catch (Exception e)
                {
                    LogErrorMessage(e);
                }
            }

            /// <summary>
            /// The ordinal lookup is outside the try, so a missing column reaches the caller. A
            /// failed copy is traced with the row's type and key, and the next column is tried.
            /// </summary>
            private void CopyValueToTargetRow(IDataReader dbReader, DataRow drMainItem
                , Dictionary<String, int> dicSourceColumnOrdinals
                , Dictionary<String, int> dicTargetColumnOrdinals, string sColumnName)
            {
                int iTargetColIdx;
                int iSourceColIdx;

                GetColIndices(dbReader, drMainItem,
                    dicSourceColumnOrdinals, dicTargetColumnOrdinals, sColumnName,
                    out iTargetColIdx, out iSourceColIdx);

                try
                {
                    CopyValueFromSourceToTarget(dbReader, drMainItem, sColumnName, iTargetColIdx, iSourceColIdx);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Can't copy " + sColumnName + " for item "
                        + drMainItem["ITEMTYPE_KEY"] + "\\" + drMainItem["ITEM_KEY"]);
                    LogErrorMessage(e);
                }
            }

            private static void CopyValueFromSourceToTarget(IDataReader dbReader, DataRow drMainItem, string sColumnName, 
                int iTargetColIndex, int iSourceColIndex)
            {
                // A database NULL leaves the target field as it is in the new row.
                if (dbReader.IsDBNull(iSourceColIndex))
                {
                    return;
                }

                if (dbReader.FieldCount <= iSourceColIndex)
                {
                    return;
                }

                if (drMainItem.ItemArray.Length <= iTargetColIndex)
                {
                    return;
                }

                // ITEM_FULLTEXTID is always read as a 32-bit integer, whatever ItemFieldType says
                // about it.
                if (String.Compare(sColumnName, "ITEM_FULLTEXTID", true) == 0)
                {
                    drMainItem[iTargetColIndex] = dbReader.GetInt32(iSourceColIndex);
                    return;
                }
                else if (m_bManagedDataAccessReader &&
                    String.Compare(sColumnName, "MEMO", true) == 0
                    && dbReader is global::Oracle.ManagedDataAccess.Client.OracleDataReader)
                {
                    CopyValueForOracleDAMemoField(
                        dbReader as global::Oracle.ManagedDataAccess.Client.OracleDataReader
                        , drMainItem, iTargetColIndex, iSourceColIndex);
                    return;
                }

                // The getter follows the column's field type: NumField is read as decimal,
                // DateField as DateTime, and anything else as string.
                switch (App.ItemFieldType(sColumnName))
                {
                    case App.FieldType.NumField:
                        drMainItem[iTargetColIndex] = dbReader.GetDecimal(iSourceColIndex);
                        break;
                    case App.FieldType.DateField:
                        drMainItem[iTargetColIndex] = dbReader.GetDateTime(iSourceColIndex);
                        break;
                    default:
                        drMainItem[iTargetColIndex] = dbReader.GetString(iSourceColIndex);
                        break;
                }
            }

            private static void CopyValueForOracleDAMemoField(OracleDataReader dbReader, DataRow drMainItem
                , int iTargetColIndex, int iSourceColIndex)
            {
                // A CLOB is stored as its string Value and a BLOB as its byte Value, each closed
                // after reading. Any other value is read with GetString. The object is then
                // disposed if it is disposable.
                object oValue = dbReader.GetOracleValue(iSourceColIndex);
                if (null != oValue)
                {
                    // Dispose of the CLOB/BLOB type object returned by OracleDataReader.GetOracleValue()
                    if (oValue is OracleClob)
                    {
                        OracleClob ObjClob = oValue as OracleClob;
                        drMainItem[iTargetColIndex] = ObjClob.Value;
                        ObjClob?.Close();
                    }
                    else if (oValue is OracleBlob)
                    {
                        OracleBlob ObjBlob = oValue as OracleBlob;
                        drMainItem[iTargetColIndex] = ObjBlob.Value;
                        ObjBlob?.Close();
                    }
                    else
                        drMainItem[iTargetColIndex] = dbReader.GetString(iSourceColIndex);

                    if (oValue is System.IDisposable)
                    {
                        ((System.IDisposable)oValue)?.Dispose();
                    }
                    oValue = null;
                }
            }

            private static void GetColIndices(IDataReader dbReader, DataRow drMainItem,
                Dictionary<String, int> dicSourceColumnOrdinals, 
                Dictionary<String, int> dicTargetColumnOrdinals, String sColumnName,
                out int iTargetColIndex, out int iSourceColIndex)
            {
                // Each index is looked up once per column name and then served from its cache. A
                // column missing from the DataTable is cached as -1. A column missing from the
                // reader makes GetOrdinal throw.
                iTargetColIndex = -1;

                if (!dicTargetColumnOrdinals.ContainsKey(sColumnName))
                {
                    iTargetColIndex = drMainItem.Table.Columns.IndexOf(sColumnName);
                    dicTargetColumnOrdinals[sColumnName] = iTargetColIndex;
                }
                else
                {
                    iTargetColIndex = dicTargetColumnOrdinals[sColumnName];
                }

                iSourceColIndex = -1;
                if (!dicSourceColumnOrdinals.ContainsKey(sColumnName))
                {
                    iSourceColIndex = dbReader.GetOrdinal(sColumnName);
                    dicSourceColumnOrdinals[sColumnName] = iSourceColIndex;
                }
                else
                {
                    iSourceColIndex = dicSourceColumnOrdinals[sColumnName];
                }
            }

            /// <summary>
            /// Gets the connection.
            /// </summary>
            /// <param name="oApp">The speocific DORNENO Application</param>
            /// <returns>A DB connection object</returns>
            private IDbConnection GetConnection(Dorneno.DornenoApp.App oApp)
            {
                IDbConnection oSourceConnection = null;
                try
                {
                    // Uses the app's read-only connection and tries to open it. Errors are logged,
                    // and the connection is returned anyway, even when it is null or unopened.
                    oSourceConnection = oApp.ReadOnlyDataConn.Connection;
                    oSourceConnection.TryOpen();
                }
                catch (Exception ex)
                {
                    LogErrorMessage(ex);
                }

                return oSourceConnection;
            }

            /// <summary>
            /// Executes the query in the database
            /// </summary>
            /// <param name="connSource">The SQL connection</param>
            /// <param name="sSql">The SQL</param>
            /// <returns>The data outputs from the database</returns>
            private IDataReader ExecuteQuery(IDbConnection connSource, string sSql)
            {
                IDataReader dbReader = null;
                try
                {
                    IDbCommand oSqlCommand = connSource.CreateCommand();
                    oSqlCommand.CommandText = sSql;
                    // A timeout of 0 means no limit and is left alone. Any other timeout is raised
                    // or lowered to 600 seconds.
                    if (oSqlCommand.CommandTimeout != 0)
                    {
                        oSqlCommand.CommandTimeout = 600;
                    }
                    // CloseConnection ties the connection's lifetime to the reader, so closing the
                    // reader also closes the connection. On any error the method returns null
                    // after logging the SQL and the exception.
                    dbReader = oSqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    LogErrorMessage("[Error] ExecuteQuery-SQL:" + sSql);
                    LogErrorMessage(ex);
                }
                return dbReader;
            }

            /// <summary>
            /// Logs the info message.
            /// </summary>
            /// <param name="sLogMessage">The s log message.</param>
            private void LogInfoMessage(string sLogMessage, 
                bool bShowOnConsole = false, bool bLogOnSameLine = false, bool bSkipTraceFile = false)
            {
                // Writes to the trace unless the message is empty or the caller asked to skip the
                // trace. Same-line console output uses Write, so messages that start with a
                // carriage return overwrite the previous one.
                if (bSkipTraceFile == false && string.IsNullOrEmpty(sLogMessage) == false)
                {
                    Trace.WriteLine(sLogMessage);
                }

                if (bShowOnConsole)
                {
                    if (bLogOnSameLine)
                    {
                        Console.Write(sLogMessage);
                    }
                    else
                    {
                        Console.WriteLine(sLogMessage);
                    }
                }
            }

            /// <summary>
            /// Accepts either a message or an exception and writes it only to the trace, never to
            /// the console.
            /// </summary>
            private void LogErrorMessage(object data)
            {
                Trace.WriteLine(data);
            }

        #endregion Methods
        #endregion Reindex-All-progress-related members
        #endregion Methods

    }
}
