/*
 * Writes items into the Lucene index through the shared LuceneIndexHelper.IndexWriter. The
 * single-item paths build a LuceneDocument, replace any document with the same "id" term, and then
 * flush and commit at once. The bulk path builds every document first, deletes the matching ids,
 * and adds the documents on a task that the caller waits for. The reindex methods give the work to
 * a SearchBulkIndexer whose onReIndexSingleItem event sends each row back to
 * AddOrUpdateItem(DataRow). Each method catches and traces exceptions instead of throwing, and
 * Dispose resets the engine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Dorneno.Diagnostics;
using Dorneno.GaltaNia;
using Dorneno.Search.Entities;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Search;
using System.Diagnostics;

namespace Dorneno.Search.LuceneNet
{
    internal class LuceneIndexWriter : IDisposable
    {
        #region "Properties"

        /// <summary>
        /// Set only by the constructor; the reindex methods skip their work when it is null, but
        /// the add and delete paths use it without checking.
        /// </summary>
        private LuceneNetSearchEngine SearchEngine { get; set; }

        #endregion "Properties"

        #region "Variable"

        /// <summary>
        /// To create write background thread task
        /// </summary>
        private Action<Object> WriterBulkIndexAction = (Object context) =>
        {
            // The action uses only the static LuceneIndexHelper, so it needs no instance state; a
            // context that is not a List<Document> is ignored silently.
            try
            {
                if (context is List<Document>)
                {
                    IList<Document> docs = context as List<Document>;
                    // AddDocuments only appends, so replacing existing rows depends on the caller
                    // deleting their ids first, as AddOrUpdateItems does.
                    LuceneIndexHelper.IndexWriter.AddDocuments(docs);
                    LuceneIndexHelper.IndexWriter.Flush(triggerMerge: true, applyAllDeletes: true);
                    // Committing here also commits the deletes queued on the calling thread, so
                    // the removal of old copies and the addition of new ones become durable
                    // together.
                    LuceneIndexHelper.IndexWriter.Commit();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return;
        };

        #endregion "Variable"

        #region Constructor

        /// <summary>
        /// A null engine is accepted here; the assignment cannot throw, so the catch never runs.
        /// </summary>
        internal LuceneIndexWriter(LuceneNetSearchEngine engine)
        {
            try
            {
                SearchEngine = engine;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        #endregion Constructor

        #region Internal Methods

        /// <summary>
        /// Add or update the Item(Document) to the given writer.
        /// </summary>
        /// <param name="di"></param>
        /// <param name="indexEntity"></param>
        internal void AddOrUpdateItem(IGaltaNia di, IndexItemObject indexEntity)
        {
            try
            {
                // When no index directory is mapped, the method returns without writing or logging
                // anything.
                if (LuceneIndexHelper.LuceneMapDirectory != null)
                {
                    if (di != null && di.Exists)
                    {
                        SearchEngine.DornenoLog.Debug("Initialisation document to index with GaltaNia object: " + di.ItemKey);

                        // Pre process item data based on settings
                        Common.PreProcessItemData(di, indexEntity);
                        
                        var oLuceneDoc = new LuceneDocument(di, SearchEngine);
                        oLuceneDoc.AddFieldsToDocument();

                        // UpdateDocument removes every document whose "id" term equals
                        // oLuceneDoc.Id and then adds the new one, so indexing the same item twice
                        // leaves one copy.
                        LuceneIndexHelper.IndexWriter.UpdateDocument(new Term("id", oLuceneDoc.Id), oLuceneDoc.Document);
                        LuceneIndexHelper.IndexWriter.Flush(triggerMerge: true, applyAllDeletes: true);
                        LuceneIndexHelper.IndexWriter.Commit();

                        //Indexing child items into index
                        if (indexEntity.IndexChildRecords) oLuceneDoc.ProcessChildItems(di);
                    }
                    else if (di != null && !di.Exists)
                    {
                        SearchEngine.DornenoLog.Warn("Initialisation document to index with non exist GaltaNia: " + di.ItemKey);
                    }
                    else
                    {
                        SearchEngine.DornenoLog.Critical("Initialisation document to index with empty GaltaNia object");
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// This method is used to add new search document when once item is created
        /// </summary>
        /// <param name="drItem"></param>
        internal void AddOrUpdateItem(DataRow drItem)
        {
            try
            {
                if (LuceneIndexHelper.LuceneMapDirectory != null)
                {
                    if (drItem != null)
                    {
                        // The row must have an ITEM_KEY column; without it the DataRow indexer
                        // throws, the catch traces it, and nothing is indexed.
                        SearchEngine.DornenoLog.Debug(String.Format("Initialisation document to index with GaltaNia object: {0}", drItem["ITEM_KEY"]));

                        var oLuceneDoc = new LuceneDocument(drItem, SearchEngine);
                        oLuceneDoc.AddFieldsToDocument();
                        LuceneIndexHelper.IndexWriter.UpdateDocument(new Term("id", oLuceneDoc.Id), oLuceneDoc.Document);
                        LuceneIndexHelper.IndexWriter.Flush(triggerMerge: true, applyAllDeletes: true);
                        // Each row is flushed and committed on its own, so a reindex that routes
                        // every row through here commits once per row.
                        LuceneIndexHelper.IndexWriter.Commit();
                    }
                    else
                    {
                        SearchEngine.DornenoLog.Critical("Initialisation document to index with null Item data row Object");
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Delete the Item based on the index item id.
        /// </summary>
        /// <param name="sId"></param>
        internal bool DeleteIndexedItem(string sId)
        {

            bool bStatus = false;
            try
            {
                // A null sId throws here and the method returns false; because the term is
                // lowercased, only ids stored in lower case can be matched.
                sId = sId.ToLower();
                SearchEngine.DornenoLog.Debug("Deleting item " + sId + " from index");

                var query = new TermQuery(new Term("id", sId));
                // The status reflects whether a live document with this id existed before the
                // delete, read through a reader that sees the writer's pending changes.
                using (var reader = DirectoryReader.Open(LuceneIndexHelper.IndexWriter, true))
                {
                    bStatus = new IndexSearcher(reader).Search(query, 1).TotalHits > 0;
                }
                // The delete runs whether or not a match was found, and bStatus is already set, so
                // a failure in the delete or commit still returns the existence result.
                LuceneIndexHelper.IndexWriter.DeleteDocuments(query);

                LuceneIndexHelper.IndexWriter.Flush(triggerMerge: true, applyAllDeletes: true);
                LuceneIndexHelper.IndexWriter.Commit();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bStatus;
        }

        internal void ReIndexBook(IGaltaNiaContainer diBook, ReindexRequest riRequest)
        {
            try
            {
                if (SearchEngine != null && diBook != null)
                {
                    Stopwatch oWatch = new Stopwatch();
                    oWatch.Start();
                    var bulkIndexer = new SearchBulkIndexer(SearchEngine);
                    bulkIndexer.onReIndexSingleItem += bulkIndexer_onReIndexSingleItem;
                    // The last two arguments are passed as null; rows the bulk indexer reports are
                    // written through bulkIndexer_onReIndexSingleItem.
                    bulkIndexer.ReIndexBook(diBook, riRequest, null, null);

                    // The cached rights for this container are removed once the reindex has
                    // finished.
                    SearchCache.RemoveCachedContainerRights(diBook.ItemKey);

                    oWatch.Stop();
                    Trace.WriteLine(" Ellapsed time in minutes:" + oWatch.Elapsed.TotalMinutes.ToString());
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal void ReIndexAll(ReindexRequest riRequest)
        {
            try
            {
                if (SearchEngine != null)
                {
                    SearchBulkIndexer bulkIndexer = new SearchBulkIndexer(SearchEngine);
                    bulkIndexer.onReIndexSingleItem += bulkIndexer_onReIndexSingleItem;
                    bulkIndexer.ReIndexAll(riRequest);
                    // Each row reported through the event has already been committed; this final
                    // flush and commit cover any changes still pending when the bulk run returns.
                    LuceneIndexHelper.IndexWriter.Flush(triggerMerge: true, applyAllDeletes: true);
                    LuceneIndexHelper.IndexWriter.Commit();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal void ReIndexExclusiveDocumentBlobItems(IGaltaNiaContainer diBook)
        {
            string sMessage = string.Empty;
            try
            {
                if (SearchEngine != null && diBook != null)
                {
                    Stopwatch oWatch = new Stopwatch();
                    oWatch.Start();
                    var bulkIndexer = new SearchBulkIndexer(SearchEngine);
                    bulkIndexer.onReIndexSingleItem += bulkIndexer_onReIndexSingleItem;
                    // For a book that is not an exclusive document book, nothing is reindexed and
                    // only the message is set.
                    if (diBook.IsExclusiveDocumentBook)
                    {
                        // The engine's authorization book and container rights are set up before
                        // the blob items are reindexed.
                        SearchEngine.ReIndexingExclusiveAuthorizationBook = SearchEngine.GetExclusiveDocumentAuthorizationBook(diBook);
                        SearchEngine.GetContainerRights(diBook);
                        bulkIndexer.ReIndexBlobItems(diBook);

                        SearchCache.RemoveCachedContainerRights(diBook.ItemKey);
                    }
                    else
                        sMessage = string.Format("Entered book is not exclusive document book:{0}", diBook.ItemKey);
                    oWatch.Stop();
                    Trace.WriteLine(" Ellapsed time in minutes:" + oWatch.Elapsed.TotalMinutes.ToString());
                }

                // sMessage is still empty when the book was exclusive or the guards failed, and
                // then a blank line is written.
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(sMessage);
                Console.ResetColor();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal void ReIndexExclusiveDocumentWFInstance(IGaltaNiaContainer diBook)
        {
            string sMessage = string.Empty;
            try
            {
                if (SearchEngine != null && diBook != null)
                {
                    Stopwatch oWatch = new Stopwatch();
                    oWatch.Start();
                    var bulkIndexer = new SearchBulkIndexer(SearchEngine);
                    bulkIndexer.onReIndexSingleItem += bulkIndexer_onReIndexSingleItem;
                    if (diBook.IsExclusiveDocumentBook)
                    {
                        // Unlike the blob variant, no authorization book or container rights are
                        // set on the engine before this call.
                        bulkIndexer.ReIndexWorkflowLinkInstances(diBook);

                        SearchCache.RemoveCachedContainerRights(diBook.ItemKey);
                    }
                    else
                        sMessage = string.Format("Entered book is not exclusive document book with key:{0}", diBook.ItemKey);
                    oWatch.Stop();
                    Trace.WriteLine(" Ellapsed time in minutes:" + oWatch.Elapsed.TotalMinutes.ToString());
                }

                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(sMessage);
                Console.ResetColor();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Routes each row that the bulk indexer reports into the single-row path, which indexes
        /// and commits it on its own.
        /// </summary>
        private void bulkIndexer_onReIndexSingleItem(DataRow drItemDataRow)
        {
            this.AddOrUpdateItem(drItemDataRow);
        }

        internal int AddOrUpdateItems(List<DataRow> lstItemDataRow, bool bUpdateIndex)
        {
            // Stays 0 for a null list, an unmapped directory, or an exception while building
            // documents, because the count is assigned only after the loop ends.
            int iDocuments = 0;
            try
            {
                if (LuceneIndexHelper.LuceneMapDirectory != null)
                {
                    if (lstItemDataRow != null)
                    {
                        // Documents and id terms are built in parallel lists of the same order and
                        // length, one entry per row.
                        IList<Document> lstBulkDocuments = new List<Document>(lstItemDataRow.Count);
                        List<Term> lstBulkIds = new List<Term>(lstItemDataRow.Count);

                        foreach (DataRow drItem in lstItemDataRow)
                        {
                            SearchEngine.DornenoLog.Debug(String.Format("Initialisation document to index with GaltaNia object: {0}", drItem["ITEM_KEY"]));

                            var oLuceneDoc = new LuceneDocument(drItem, SearchEngine);
                            oLuceneDoc.AddFieldsToDocument();
                            lstBulkDocuments.Add(oLuceneDoc.Document);
                            lstBulkIds.Add(new Term("id", oLuceneDoc.Id));
                        }

                        // With bUpdateIndex false the documents are built and counted but not
                        // written; for example, three rows return 3 and leave the index unchanged.
                        if (bUpdateIndex)
                        {
                            // Existing documents with these ids are deleted first, so rows already
                            // in the index are replaced instead of gaining a second copy.
                            LuceneIndexHelper.IndexWriter.DeleteDocuments(lstBulkIds.ToArray());
                            // The caller blocks until the task ends, and exceptions inside the
                            // action are traced there, so WaitAll does not throw because of them;
                            // if the action fails before committing, the queued deletes stay
                            // uncommitted.
                            var t = Task.Factory.StartNew(WriterBulkIndexAction, lstBulkDocuments,
                                    System.Threading.CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
                            Task.WaitAll(t);
                        }

                        // The result counts the documents that were built, not the documents
                        // confirmed in the index; an empty list returns 0 after an empty delete
                        // and add.
                        iDocuments = lstBulkDocuments.Count;
                    }
                    else
                    {
                        SearchEngine.DornenoLog.Critical("Initialisation document to index with null or empty list of item Object");
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return iDocuments;
        }
        #endregion Internal Methods


        /// <summary>
        /// Disposing only calls SearchEngine.Reset(false), and only when an engine was supplied.
        /// </summary>
        public void Dispose()
        {
            if (SearchEngine != null)
                SearchEngine.Reset(false);
        }
    }
}
