/*
 * Builds and post-processes the SQL that an item collection runs when its contents come from an
 * external book search, and derives record counts from the results. The search hits (item keys) in
 * ExternalSearchBookSearchResult become a SELECT on ITEM, or on ITEM joined with ITEMREL, and both
 * builders share AppendWhereClauseForBookSearchResult; the rows land in m_dsDataSet. After a
 * query, RemoveDeletedItemKeysFromSearchIndex compares rows with hits, purges database-deleted
 * keys from the index and reruns search and SQL, while ProcessTotalCountResults and
 * FullDataSetCount set the total count. Other helpers choose whether to use the search engine,
 * turn filters into search conditions, collect viewable exclusive sub-books and query sub-books.
 * Many methods trace and swallow exceptions, so failures tend to surface as empty or partial
 * results.
 */
using Dorneno.DornenoApp.Db;
using Dorneno.Search.Entities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace Dorneno.GaltaNias
{
    public partial class OGaltaNia : Dorneno.GaltaNia.IGaltaNia
    {
        /// <summary>
        /// Passes the search engine's TotalRecords for the current result to
        /// Lock.CorrectRecordCount, together with the book key, both type arguments and the user's
        /// mode. Any exception, including one from a null search result, is traced and not
        /// rethrown.
        /// </summary>
        private void CorrectDornenoLockCountFromSearchResult(string sBookKey, string sRelItemType, string sItemRelType)
        {
            try
            {
                var iRecordCount = this.ExternalSearchBookSearchResult.TotalRecords;
                this.Application.Lock.CorrectRecordCount(sBookKey, sRelItemType, sItemRelType, iRecordCount, this.Application.User.Mode);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Check and Delete record when ItemKey is in search index but not in database.
        /// After that, execute the query with ExternalSearch again to get actual results from Dorneno.
        /// </summary>
        private void RemoveDeletedItemKeysFromSearchIndex(Dorneno.DornenoApp.IDornenoDataConn dc, BookSearchRequest bsRequest, string sRelItemType, string sFieldList, string sTableAlias)
        {
            // Only works when the SQL returned fewer rows than there are search hits. That means
            // some hit keys produced no row. Those keys are checked against ITEM for ITEM_DELETED
            // being set, and each one found is marked and removed from the index. Then the search
            // and the SQL run again and the loop repeats. The loop ends when the row count catches
            // up with the hits, when no deleted keys are found, when any removal fails, when the
            // new search returns null, or after 50 reruns.
            try
            {
                var retry = false;
                // The original page size is kept, so each rerun's Take is computed from it rather
                // than from the previous rerun's enlarged value.
                int actualTake = bsRequest.Take;
                var totalRetries = 0;
                do
                {
                    retry = false;
                    if (this.m_dsDataSet.Tables != null && this.m_dsDataSet.Tables.Count > 0)
                    {
                        var resultTable = this.m_dsDataSet.Tables[0];
                        // Fewer rows than hits is the only trigger. Equal or greater counts skip
                        // all cleanup, and retry stays false, so the do-while exits.
                        if (resultTable.Rows.Count < this.ExternalSearchBookSearchResult.SearchResult.Count)
                        {
                            // Remove the ones we need to delete
                            int iItemKeyColumnIndex = resultTable.Columns.IndexOf("ITEM_KEY");
                            if (iItemKeyColumnIndex >= 0)
                            {
                                // The row keys are trimmed with ConvertNullAndTrim, and each hit's
                                // ItemKey is looked up in this set as it is.
                                var keysInResult = new HashSet<string>();
                                foreach (DataRow dbrow in resultTable.Rows)
                                {
                                    keysInResult.Add(EvdaBex.DornenoGlobal.ConvertNullAndTrim(dbrow[iItemKeyColumnIndex]));
                                }
                                var needDelete = new List<string>();
                                foreach (var r in this.ExternalSearchBookSearchResult.SearchResult)
                                {
                                    if (!keysInResult.Contains(r.ItemKey))
                                        needDelete.Add(r.ItemKey);
                                }

                                // Each returned item may not be deleted because is locked for deletion so select the itemkeys that still need to be deleted from search index
                                if (needDelete.Count > 0)
                                {
                                    // The ones that are deleted in database
                                    string sSqlSelectIncorrect = "SELECT ITEM_KEY FROM ITEM WHERE ITEM_DELETED IS NOT NULL AND " +
                                                        EvdaBex.DornenoGlobal.GetFilterQueryFromKeyBatch(needDelete,
                                                            dc.DbType, true, "ITEM_KEY", EvdaBex.DornenoGlobal.FilterQueryOperator.Or, string.Empty);
                                    // Only keys that still exist in ITEM with a deletion mark are
                                    // returned. A missing hit whose key has no deletion mark is
                                    // neither purged nor counted.
                                    using (var itemDataSet = new DataSet())
                                    {
                                        dc.SqlQuery(sSqlSelectIncorrect, itemDataSet, "ITEM");
                                        if (itemDataSet.Tables != null && itemDataSet.Tables.Count > 0 && itemDataSet.Tables[0].Rows.Count > 0)
                                        {
                                            var countDeletedItems = 0;
                                            var countNotDeletedItems = 0;
                                            foreach (var itemRow in itemDataSet.Tables[0].Rows)
                                            {
                                                var sItemKey = EvdaBex.DornenoGlobal.ConvertNullAndTrim(((System.Data.DataRow)itemRow)[0]);
                                                this.m_App.Item.MarkAsDeletedInExternalSearchIndex(sItemKey);
                                                // The boolean result decides whether a rerun
                                                // happens. A single key that could not be removed
                                                // sets countNotDeletedItems, and the method stops
                                                // after this pass instead of searching again.
                                                if (DeleteItemFromSearchIndex(sItemKey, sRelItemType, this.Application.Config.ImmediatelyDeleteItemKeysFromSearchIndex))
                                                    countDeletedItems++;
                                                else
                                                    countNotDeletedItems++;
                                            }
                                            // Execute search again
                                            if (totalRetries < 50 && countNotDeletedItems == 0)
                                            {
                                                // Reached only when every deletion-marked key was
                                                // removed and fewer than 50 reruns have happened so
                                                // far.
                                                totalRetries++;
                                                // Enlarges the request by the number of hits that
                                                // are missing from the SQL but were not purged. For
                                                // example, with Take 20, 20 hits, 17 rows and 3
                                                // purged keys, Take = 20 + 20 - (17 + 3) = 20. With
                                                // only 2 purged keys, Take = 20 + 20 - (17 + 2) =
                                                // 21.
                                                bsRequest.Take = actualTake + this.ExternalSearchBookSearchResult.SearchResult.Count - (resultTable.Rows.Count + countDeletedItems);
                                                // The new result replaces the shared search result,
                                                // so the SQL generator below and later callers both
                                                // see the refreshed hits.
                                                this.ExternalSearchBookSearchResult = this.Application.ExternalSearchEngineServiceClient.BookSearch(bsRequest);
                                                if (this.ExternalSearchBookSearchResult != null)
                                                {
                                                    var sbItemKeysSql = GenerateItemKeysSqlFromTextSearchResult(sFieldList, sTableAlias);
                                                    // The old tables are cleared before the reload so
                                                    // that Tables[0] on the next pass is the fresh
                                                    // result and not an appended copy.
                                                    this.m_dsDataSet.Tables.Clear();
                                                    dc.SqlQuery(sbItemKeysSql.ToString(), this.m_dsDataSet, "ITEM");
                                                    retry = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                } while (retry);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Fills the caller's hint only while it is still empty, so the first index passed in wins
        /// on later calls. For BookSortSeqIndex with an active filter, the data connection chooses
        /// a hint from the filter SQL and table alias. Whatever value results is always copied to
        /// IndexHintUsed, even when the hint was already set.
        /// </summary>
        private void SetBestIndexHint(Index idxIndex, string sIndexHintTableAlias, ref string sBestIndexHint)
        {
            if (sBestIndexHint.Length == 0)
            {
                sBestIndexHint = idxIndex.ToString();
                if (idxIndex == Index.BookSortSeqIndex)
                {
                    if (this.Filter != null && this.Filter.HasFilter())
                    {
                        // Refine index hint choise based on filter fields
                        sBestIndexHint = this.Application.DataConn.FindBestIndexHint(this.Filter.FilterSql, sIndexHintTableAlias, idxIndex);
                    }
                }
            }
            IndexHintUsed = sBestIndexHint;
        }
        /// <summary>
        /// For application ids that start with CONNECT_, the ConnectUseSearchInRelatedItemQueries
        /// setting decides. Any other application simply gets Config.UseConnectSearch. After a
        /// positive decision, an empty ItemKey or an item key for which UsePluginType is true still
        /// turns the search engine off.
        /// </summary>
        private bool CheckConnectSearch(string sRelItemType = null)
        {
            if (this.Application.AppId.StartsWith(CONNECT_))
            {
                bool bUseSearchEngine = false;

                switch (this.Application.Config.ConnectUseSearchInRelatedItemQueries)
                {
                    case DornenoApp.Config.UseSearchConnect.No:
                        bUseSearchEngine = false;
                        break;
                    case DornenoApp.Config.UseSearchConnect.Always:
                        bUseSearchEngine = true;
                        break;
                    case DornenoApp.Config.UseSearchConnect.OnlyWithFilter:
                        // Under OnlyWithFilter the engine is used exactly when the filter reports
                        // no global filter.
                        bUseSearchEngine = !this.Filter.HasGlobalFilter;
                        break;
                    case DornenoApp.Config.UseSearchConnect.OnlyForMainFolder:
                        // The relation type, or ItemType2 when no relation type is passed, must be
                        // DOCUMENT. This item must be a hierarchical CONTAINER that is its own
                        // hierarchical root book; all comparisons ignore case.
                        bUseSearchEngine = string.Compare(sRelItemType ?? this.ItemType2, "DOCUMENT", true) == 0 &&
                            string.Compare(this.ItemType, "CONTAINER", true) == 0 && ((Dorneno.GaltaNia.IGaltaNiaContainer)this).IsHierarchicalBook
                            && ((Dorneno.GaltaNia.IGaltaNiaContainer)this).HierarchicalRootBookKey == this.ItemKey;
                        break;
                }
                if (bUseSearchEngine)
                {
                    string sReason = string.Empty;
                    if (string.IsNullOrEmpty(this.ItemKey))
                    {
                        sReason = "because ItemKey is not set.";
                        bUseSearchEngine = false;
                    }
                    else if (this.Application.UsePluginType(this.ItemKey))
                    {
                        sReason = string.Format("for EDI book {0}.", this.ItemKey);
                        bUseSearchEngine = false;
                    }
                    if (!bUseSearchEngine)
                    {
                        // The expiring cache entry throttles the warning to one trace line per
                        // item key until the entry expires. The decision itself is recomputed on
                        // every call.
                        var cacheKey = "CCSP." + this.ItemKey;
                        if (this.Application.Cache.ExpiringCache[cacheKey] == null)
                        {
                            this.Application.Cache.ExpiringCache[cacheKey] = true;
                            Trace.WriteLine("CheckConnectSearch not using search " + sReason, "WARNING");
                        }
                    }
                }
                return bUseSearchEngine;
            }
            return this.Application.Config.UseConnectSearch;
        }

        /// <summary>
        /// Keeps only those candidate sub-book keys that appear in the rights list, and returns
        /// them comma-joined. For example, candidates "|A|B|" become "'A','B'" and split into 'A'
        /// and 'B'. Because the quotes stay on, entries in the rights list must be quoted the same
        /// way to match: rights "'A','C'" yield "'A'". No match gives an empty string.
        /// </summary>
        private string FilterHierarchicalSubBookKeysOnRights(string sSelectedHierarchicalPossibleSubBookKeys, string sHierarchicalBookKeysWithRights)
        {
            string sRetVal = string.Empty;
            char[] chSepartor = new char[] { ',' };
            string[] asHierarchicalBookKeysWithRights = sHierarchicalBookKeysWithRights.Split(chSepartor, StringSplitOptions.RemoveEmptyEntries);
            sSelectedHierarchicalPossibleSubBookKeys = "'" + sSelectedHierarchicalPossibleSubBookKeys.Trim(new char[] { '|' }) + "'";
            sSelectedHierarchicalPossibleSubBookKeys = sSelectedHierarchicalPossibleSubBookKeys.Replace("|", "','");
            sSelectedHierarchicalPossibleSubBookKeys.Split(chSepartor, StringSplitOptions.RemoveEmptyEntries).Where(
                s => asHierarchicalBookKeysWithRights.Contains(s))
                .ToList()
                .ForEach(s =>
                {
                    sRetVal += s + ",";
                });
            // Each kept key was appended with a trailing comma, so only the last separator needs
            // removing.
            return sRetVal.TrimEnd(new char[] { ',' });
        }

        /// <summary>
        /// Runs only for item keys with the AB_ACTIVE_ prefix and outside test mode. It appends,
        /// with a leading " AND ", an Except-operator key batch on R.ITEMREL_KEY built from
        /// GetDuplicateActiveAssignCount. The SQL must therefore already join ITEMREL as R. A null
        /// ItemKey throws here, and this method has no catch.
        /// </summary>
        private void RemoveDuplicateAbAssignKeysSql(StringBuilder sbSql)
        {
            if (this.ItemKey.StartsWith("AB_ACTIVE_") && !EvdaBex.DornenoGlobal.TestMode)
            {
                System.Collections.Generic.List<string> lstDuplicateAssignIDs = this.m_App.WorkFlow.GetDuplicateActiveAssignCount(this.ItemKey).ToList();
                // "NOT IN" a join is not useable for comparing two exclusive sets:
                // "SELECT ITEM_KEY FROM A where B.KEY is NULL"
                sbSql.Append(EvdaBex.DornenoGlobal.GetFilterQueryFromKeyBatch(lstDuplicateAssignIDs, this.Application.DataConn.DbType, true, "R.ITEMREL_KEY",
                    EvdaBex.DornenoGlobal.FilterQueryOperator.Except, " AND "));
            }
        }


        /// <summary>
        /// Only acts when the first table holds more rows than iMaxRecords. Each later row whose
        /// ITEM_KEY was already seen is deleted, so the first occurrence in row order survives.
        /// AcceptChanges then drops the deleted rows. On an exception, RejectChanges undoes the
        /// pending deletions and the table is left as it was.
        /// </summary>
        private void CorrectDuplicateItemKeys(int iMaxRecords)
        {
            // Means the external search is most likely used for paging only and not for selecting the items
            // The search records are based on all users so it is possible our filter query refine the data
            try
            {
                if (this.m_dsDataSet.Tables[0].Rows.Count > iMaxRecords)
                {
                    var distinctKeys = new System.Collections.Generic.List<string>();
                    foreach (System.Data.DataRow dr in this.m_dsDataSet.Tables[0].Rows)
                    {
                        string key = EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        if (distinctKeys.Contains(key))
                        {
                            dr.Delete();
                        }
                        distinctKeys.Add(key);
                    }
                    this.m_dsDataSet.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                this.m_dsDataSet.RejectChanges();
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns true only when the container reports handled items as read-only. That also
        /// requires all of the following: the relation type is one of the pipe-delimited
        /// RootItemTypes, the display context is not a COPY edit, the application id does not start
        /// with CONNECT-, the list is shown in a link screen, and the user may not edit processed
        /// items. Every other path, including exceptions, returns false.
        /// </summary>
        private bool RequireItemProcessedCondition(bool bShownInLinkScreen, string sRelItemType)
        {
            try
            {
                // Wrapping the type in pipes makes this a whole-entry match against the
                // pipe-delimited list, so a type does not match as a substring of a longer type.
                if (this.Application.Item.RootItemTypes.IndexOf("|" + sRelItemType + "|") < 0)
                {
                    return false;
                }

                if (string.Compare(EvdaBex.DornenoGlobal.ConvertNullAndTrim(((IDictionary)this.DisplayContext)["EditAction"]), "COPY", true) == 0)
                {
                    return false;
                }

                if (this.Application.AppId.StartsWith("CONNECT-"))
                {
                    return false;
                }

                if (bShownInLinkScreen && !this.m_App.User.MayEditProcessedItem)
                {
                    // The only way around the container check is linking a FOLDER relation into an
                    // item whose ItemType or ItemType2 is FOLDER while LinkFolderToHandledFolder
                    // is on.
                    if (string.Compare(sRelItemType, "FOLDER", true) != 0 ||
                        (string.Compare(ItemType, "FOLDER", true) != 0 && string.Compare(ItemType2, "FOLDER", true) != 0) ||
                        !this.m_App.Config.LinkFolderToHandledFolder)
                    {
                        if (this.Container != null)
                        {
                            return Container.AreHandledItemsReadOnly();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Rewrites the query at its first " FROM ITEM " into an IN over a UNION of its own key
        /// selection and the filter's ItemKeyFilterSQL, and appends ORDER BY OrderBy. Only MySql
        /// and Oracle are handled; the builder is modified only when the method returns true. For
        /// example, "SELECT A FROM ITEM WHERE X=1" becomes "SELECT A FROM ITEM WHERE ITEM_KEY IN
        /// ((SELECT ITEM_KEY FROM ITEM WHERE X=1) UNION (SELECT ITEM_KEY FROM ITEM WHERE f)) ORDER
        /// BY o".
        /// </summary>
        private bool RewriteUnionQueryUsingSubSelect(System.Text.StringBuilder sbSql)
        {
            bool bRetVal = false;
            string sSelect = sbSql.ToString();

            int iIndexOfItemDD = sSelect.IndexOf(" FROM ITEM ");
            if (iIndexOfItemDD > 0)
            {
                switch (this.Application.DataConn.DbType)
                {
                    case DbProvider.MySql:
                        bRetVal = true;
                        sbSql.Clear();
                        sbSql.Append(sSelect, 0, iIndexOfItemDD);
                        sbSql.Append(" FROM ITEM WHERE ITEM_KEY IN ((SELECT ITEM_KEY");
                        sbSql.Append(sSelect, iIndexOfItemDD, sSelect.Length - iIndexOfItemDD);
                        sbSql.Append(") UNION (SELECT ITEM_KEY FROM ITEM WHERE " + this.Filter.ItemKeyFilterSQL + ")) ORDER BY " + this.OrderBy);
                        break;
                    case DbProvider.Oracle:
                        // Oracle queries must already be wrapped for ROWNUM paging. The last ")
                        // WHERE ROWNUM <= " must lie after FROM ITEM, so that the union goes
                        // inside the wrapper and the ROWNUM tail is re-appended unchanged.
                        if (sSelect.StartsWith("SELECT * FROM ("))
                        {
                            int iIndexOfRownum = sSelect.LastIndexOf(") WHERE ROWNUM <= ");
                            bRetVal = iIndexOfRownum > iIndexOfItemDD;

                            if (bRetVal)
                            {
                                sbSql.Clear();
                                sbSql.Append(sSelect, 0, iIndexOfItemDD);
                                sbSql.Append(" FROM ITEM WHERE ITEM_KEY IN ((SELECT ITEM_KEY");
                                sbSql.Append(sSelect, iIndexOfItemDD, iIndexOfRownum - iIndexOfItemDD);
                                sbSql.Append(") UNION (SELECT ITEM_KEY FROM ITEM WHERE " + this.Filter.ItemKeyFilterSQL + ")) ORDER BY " + this.OrderBy);
                                sbSql.Append(sSelect, iIndexOfRownum, sSelect.Length - iIndexOfRownum);
                            }
                        }
                        break;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// For Oracle and PostgreSql, replaces a single-column ORDER BY with that column's 1-based
        /// position in the field list. For example, fields "ITEM_KEY, TEXT1, NUM1" and order "TEXT1
        /// DESC" give "2 DESC", and "TEXT1 ASC" gives "2". Multi-column orders, lowercase asc/desc
        /// and names written differently from the field list find no match and come back unchanged.
        /// </summary>
        internal static string ParseUnionOrder(Dorneno.DornenoApp.App app, string sFieldList, string sOrderBy)
        {
            try
            {
                if (string.IsNullOrEmpty(sFieldList))
                    return sOrderBy;
                if (app.DataConn.DbType != DbProvider.Oracle && app.DataConn.DbType != DbProvider.PostgreSql)
                    return sOrderBy;

                bool bDesc = sOrderBy.EndsWith("DESC");
                string sReadyOrderBy = sOrderBy.Replace(" DESC", "");
                sReadyOrderBy = sReadyOrderBy.Replace(" ASC", "");
                var arrFields = sFieldList.Split(new char[] { ',' });
                for (int i = 0; i < arrFields.Length; i++)
                {
                    if (string.Compare(arrFields[i].Trim(), sReadyOrderBy, true) == 0)
                    {
                        return (i + 1).ToString() + (bDesc ? " DESC" : "");
                    }
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sOrderBy;
        }

        /// <summary>
        /// Works only when counting is enabled and a result table exists. With a TOTALCNT column,
        /// the count is read from it and the column is then removed, so callers never see it.
        /// Without that column, the count is the number of rows fetched. Exceptions are traced and
        /// rethrown only when ThrowErrorOnTimeOut is set.
        /// </summary>
        private void ProcessTotalCountResults(bool bUnionQuery)
        {
            try
            {
                if (CountFullDataSetCount && this.m_dsDataSet != null && this.m_dsDataSet.Tables.Count > 0)
                {
                    int columnTotalCount = this.m_dsDataSet.Tables[0].Columns.IndexOf("TOTALCNT");
                    if (columnTotalCount >= 0)
                    {
                        if (this.m_dsDataSet.Tables[0].Rows.Count > 0)
                        {
                            // Normally the first row's TOTALCNT is used. For UNION queries, rows
                            // whose value is negative are skipped until a non-negative one is
                            // found. If every row is negative, the last row's value remains.
                            int row = 0;
                            do
                            {
                                this.m_iFullDataSetRecordCount = EvdaBex.DornenoGlobal.ConvertNullToInt32(this.m_dsDataSet.Tables[0].Rows[row++]["TOTALCNT"]);

                                // For UNION queries, do not use a total count < 0 (= not calculated)
                                if (!bUnionQuery || this.m_iFullDataSetRecordCount >= 0)
                                {
                                    break;
                                }
                            } while (row < this.m_dsDataSet.Tables[0].Rows.Count);
                        }
                        else
                        {
                            // An empty table with a TOTALCNT column records -1.
                            this.m_iFullDataSetRecordCount = -1;
                        }
                        // Remove temporary data column used for DataSet Getrows
                        this.m_dsDataSet.Tables[0].Columns.Remove("TOTALCNT");
                    }
                    else
                    {
                        // Calculated total records from client records, only when max rows or max select itemkeys is reached
                        this.m_iFullDataSetRecordCount = this.m_dsDataSet.Tables[0].Rows.Count;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
                if (this.m_App.Config.ThrowErrorOnTimeOut)
                {
                    throw;
                }
            }
        }

        public int FullDataSetCount
        {
            get
            {
                // Returns -1 whenever counting is switched off, whatever was stored.
                if (!CountFullDataSetCount)
                {
                    return -1;
                }
                // A negative stored count is replaced lazily by the first table's row count and
                // saved. An empty result that ProcessTotalCountResults stored as -1 therefore
                // reads back as 0.
                if (this.m_iFullDataSetRecordCount < 0 && this.m_dsDataSet != null && this.m_dsDataSet.Tables.Count > 0)
                {
                    this.m_iFullDataSetRecordCount = this.m_dsDataSet.Tables[0].Rows.Count;
                }
                return this.m_iFullDataSetRecordCount;
            }
            set
            {
                this.m_iFullDataSetRecordCount = value;
            }
        }
        /// <summary>
        /// Counting is on by default. Both ProcessTotalCountResults and the FullDataSetCount getter
        /// check this flag.
        /// </summary>
        public bool CountFullDataSetCount { get; set; } = true;

        /// <summary>
        /// returns dictionary with field name and their operator and value required
        /// </summary>
        /// <param name="sAutoCompletePrefix"></param>
        /// <returns></returns>
        public Dictionary<string, Queue<EvdaBex.FilterOpEntity>> GetFilterFieldsForExternalSeachEngine(string sAutoCompletePrefix = null)
        {
            // Keys of the returned dictionary are lowercased field names. Any exception returns a
            // new empty dictionary, so a partly filled one never escapes.
            Dictionary<string, Queue<EvdaBex.FilterOpEntity>> retVal = new Dictionary<string, Queue<EvdaBex.FilterOpEntity>>();
            try
            {
                // The autocomplete branch uses only the first filter field. A non-null prefix with
                // no filter fields falls through to the loop below, which then has nothing to add.
                if (sAutoCompletePrefix != null && this.Filter.FilterFields.Length > 0)
                {
                    string sField = SequenceToItSequence(this.Filter.FilterFields[0]).Trim();
                    // Appends a wildcard and strips any leading asterisks. For example, "ab" gives
                    // "ab*" and "*ab" gives "ab*", while an empty prefix gives "*", which trims to
                    // an empty value.
                    var sValue = (sAutoCompletePrefix + "*").TrimStart(new char[] { '*' });
                    retVal[sField.ToLower()] = this.Filter.GetFilterConditions(sField, sValue);
                }
                else
                {
                    // Use hashtable to allow only one condition per field
                    Dictionary<string, string> dfvDuplicates = new Dictionary<string, string>();
                    // FilterValues is read at the same index as FilterFields, so the two arrays
                    // are expected to run in parallel. A shorter value array throws, and the catch
                    // returns an empty result.
                    for (int index = 0; index < this.Filter.FilterFields.Length; index++)
                    {
                        if (!string.IsNullOrWhiteSpace(this.Filter.FilterValues[index]))
                        {
                            string sField = SequenceToItSequence(this.Filter.FilterFields[index]).Trim();
                            string sValue = EvdaBex.DornenoGlobal.ConvertNullAndTrim(this.Filter.FilterValues[index]);

                            // These filter fields are not applicable as search criteria
                            if ("|DocumentType|CaseTypeKey|".IndexOf("|" + sField + "|") < 0)
                            {
                                // Don't override filter fields with other value
                                // Instead group and seperate them with AND condition
                                if (dfvDuplicates.TryGetValue(sField, out var sCurrentValue))
                                {
                                    // Repeated fields are merged only when the values differ
                                    // ignoring case; an equal value keeps a single copy. Values
                                    // containing an interior space are parenthesized unless
                                    // already wrapped, so "foo bar" then "baz" become "(foo bar)
                                    // AND baz".
                                    if (string.Compare(sValue, sCurrentValue, true) != 0)
                                    {
                                        if (sCurrentValue.IndexOf(' ') > 0 && (!sCurrentValue.StartsWith("(") || !sCurrentValue.EndsWith(")")))
                                        {
                                            sCurrentValue = "(" + sCurrentValue + ")";
                                        }

                                        if (sValue.IndexOf(' ') > 0 && (!sValue.StartsWith("(") || !sValue.EndsWith(")")))
                                        {
                                            sValue = "(" + sValue + ")";
                                        }
                                        sValue = sCurrentValue + " AND " + sValue;
                                    }
                                }
                                // Field names are compared with case here but lowercased when
                                // copied into the result. "Text1" and "TEXT1" are therefore kept
                                // apart here, and the later one overwrites the earlier in retVal.
                                dfvDuplicates[sField] = sValue;
                            }
                        }
                    }
                    foreach (var kvp in dfvDuplicates)
                    {
                        retVal[kvp.Key.ToLower()] = this.Filter.GetFilterConditions(kvp.Key, kvp.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return new Dictionary<string, Queue<EvdaBex.FilterOpEntity>>();
            }
            return retVal;
        }

        /// <summary>
        /// Produces "SELECT fields FROM ITEM [alias] WHERE &lt;hit-key clause&gt; [ORDER BY
        /// OrderBy]". It returns an empty builder when there is no search result or no field list.
        /// Exceptions are traced and do not propagate.
        /// </summary>
        private StringBuilder GenerateItemKeysSqlFromTextSearchResult(string sFieldList, string sTableAlias)
        {
            StringBuilder sbItemKeysSql = new StringBuilder();
            try
            {
                if (this.ExternalSearchBookSearchResult != null && !string.IsNullOrEmpty(sFieldList))
                {
                    sbItemKeysSql.Append("SELECT " + sFieldList + " FROM " + (sTableAlias.Length > 0 ? "ITEM " + sTableAlias : "ITEM ") + " WHERE ");
                    AppendWhereClauseForBookSearchResult(sbItemKeysSql);
                    if (!string.IsNullOrEmpty(this.OrderBy))
                        sbItemKeysSql.Append(" ORDER BY ");
                    // Appending an empty or null OrderBy adds nothing to the builder, so only the
                    // keyword needed the guard.
                    sbItemKeysSql.Append(OrderBy);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sbItemKeysSql;
        }

        private StringBuilder GenerateChildRelationSqlFromTextSearchResult(string sFieldList, string sItemTableAlias, string sItemRelTableAlias, string sParentKey, string sChildType, string sRelTypeKey)
        {
            StringBuilder sbItemKeysSql = new StringBuilder();
            try
            {
                if (this.ExternalSearchBookSearchResult != null && !string.IsNullOrEmpty(sFieldList) && !string.IsNullOrEmpty(sParentKey) && !string.IsNullOrEmpty(sChildType) && !string.IsNullOrEmpty(sRelTypeKey))
                {
                    sbItemKeysSql.Append("SELECT " + sFieldList + " FROM " + (sItemTableAlias.Length > 0 ? "ITEM " + sItemTableAlias : "ITEM "));
                    sbItemKeysSql.Append(" ," + (sItemRelTableAlias.Length > 0 ? "ITEMREL " + sItemRelTableAlias : "ITEMREL "));
                    sbItemKeysSql.Append(" WHERE ");
                    AppendWhereClauseForBookSearchResult(sbItemKeysSql);

                    string sParentKeyCondition = " R.PARENT_KEY = " + this.m_App.DataConn.SqlEncode(sParentKey);
                    // Pipe-separated parent keys become an IN list, so "A|B" produces R.PARENT_KEY
                    // IN (enc(A),enc(B)) with each key passed through SqlEncode. The relation-type
                    // keys below follow the same rule.
                    if (sParentKey.IndexOf('|') >= 0)
                    {
                        sParentKeyCondition = " R.PARENT_KEY IN (" + string.Join(",", sParentKey.Split(new char[] { '|' }).Select(k => this.m_App.DataConn.SqlEncode(k))) + ")";
                    }
                    string sRelTypeKeyCondition = " R.RELTYPE_KEY=" + this.m_App.DataConn.SqlEncode(sRelTypeKey);
                    if (sRelTypeKey.IndexOf('|') >= 0)
                    {
                        sRelTypeKeyCondition = " R.RELTYPE_KEY IN (" + string.Join(",", sRelTypeKey.Split(new char[] { '|' }).Select(k => this.m_App.DataConn.SqlEncode(k))) + ")";
                    }

                    sbItemKeysSql.Append(" AND " + sParentKeyCondition + "  AND R.CHILD_TYPE=" + this.m_App.DataConn.SqlEncode(sChildType));
                    sbItemKeysSql.Append(" AND I.ITEM_KEY=R.CHILD_KEY AND " + sRelTypeKeyCondition + " AND R.ITEMREL_DELETED IS NULL");
                    // Adds the AB_ACTIVE_ duplicate-relation exclusion before ORDER BY, because
                    // that helper appends plain AND conditions.
                    RemoveDuplicateAbAssignKeysSql(sbItemKeysSql);
                    if (!string.IsNullOrEmpty(this.OrderBy))
                        sbItemKeysSql.Append(" ORDER BY ");
                    sbItemKeysSql.Append(OrderBy);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sbItemKeysSql;
        }

        /// <summary>
        /// Expects ExternalSearchBookSearchResult to be non-null, since it is dereferenced
        /// directly. With hits, it appends a parenthesized key condition followed by type, archive
        /// and deletion conditions. With no hits, it appends 1=0 so the statement stays valid and
        /// returns no rows.
        /// </summary>
        private void AppendWhereClauseForBookSearchResult(StringBuilder sbItemKeysSql)
        {
            string sqlString = string.Empty;
            var searchResult = this.ExternalSearchBookSearchResult;
            if (searchResult.SearchResult != null && searchResult.SearchResult.Count > 0)
            {
                if (searchResult.SearchResult.Count > 1)
                {
                    StringCollection inParameters = new StringCollection();
                    // Oracle rejects IN lists longer than 1000 expressions, so the key batch is
                    // split into groups of that size there. Other databases get a single list.
                    int maxInClause = this.m_App.DataConn.DbType == DbProvider.Oracle ? 1000 : int.MaxValue;
                    foreach (var resultItem in searchResult.SearchResult)
                    {
                        inParameters.Add(this.m_App.DataConn.SqlEncode(resultItem.ItemKey));
                    }
                    sqlString = EvdaBex.DornenoGlobal.GetFilterQueryFromKeyBatch(inParameters, maxInClause, "ITEM_KEY",
                        EvdaBex.DornenoGlobal.FilterQueryOperator.Or, string.Empty);
                }
                else
                {
                    sqlString = "ITEM_KEY = " + this.m_App.DataConn.SqlEncode(searchResult.SearchResult[0].ItemKey);
                }
                if (!string.IsNullOrEmpty(this.Filter.NewItemKeyFilterClause))
                {
                    sqlString += " OR " + this.Filter.NewItemKeyFilterClause;
                }
                var sDeletedFilterClause = this.Filter.DeletedItemKeyFilterClause;
                if (!string.IsNullOrEmpty(sDeletedFilterClause))
                {
                    // The new-item OR is wrapped first, so the deleted-item clause restricts both.
                    // For example, keys K, new clause N and deleted clause D give "( K OR N ) AND
                    // ( D )".
                    sqlString = "( " + sqlString + " ) AND ( " + sDeletedFilterClause + " )";
                }
                // Uppercasing applies to the whole fragment, including the encoded key literals.
                sbItemKeysSql.Append("( " + sqlString.ToUpper() + " )");
                if (!string.IsNullOrEmpty(ItemType2))
                {
                    // The applies-to and archived conditions are appended directly after the
                    // closing parenthesis, so each must bring its own leading connector.
                    string sAppliesToCondition = this.Application.Item.ItemAppliesToCond(ItemType2);
                    if (!string.IsNullOrEmpty(sAppliesToCondition))
                    {
                        sbItemKeysSql.Append(sAppliesToCondition);
                    }

                    string sArchivedCondition = this.Application.Item.ItemArchivedCond(ItemType2);
                    if (!string.IsNullOrEmpty(sArchivedCondition))
                    {
                        sbItemKeysSql.Append(sArchivedCondition);
                    }
                }
                sbItemKeysSql.Append(" AND ITEM_DELETED IS NULL");
            }
            else
            {
                // Even if there is no problem in query syntax but we need to consider no record found and return empty results with exception
                if (this.m_App.Config.IsProfiling)
                    Trace.WriteLine("No result found using external search, adding 1=0 in query condition to avoid invalid query exception", "WARNING");
                sbItemKeysSql.Append(" 1=0 ");
            }
        }

        /// <summary>
        /// Returns a comma list of SQL-encoded keys of CONTAINER items. Each is linked by a
        /// FOLDEXCLDOCBOOK relation, has TEXT1 equal to the given name, and is viewable by the
        /// current user. The list is cached per item, name, user and selected key. When the
        /// external search engine is enabled, the request is also set to search in the hierarchy
        /// path and given the selected folder and the excluded book keys. An empty name returns an
        /// empty string and leaves the request untouched.
        /// </summary>
        public string GetExclusiveHierarchicalSubBookKeys(string sExclusiveSubBookName, string sSelectedExclusiveItemKey, BookSearchRequest bsRequest)
        {
            string sRelatedExcludedKeysCsv = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(sExclusiveSubBookName))
                {
                    if (!string.IsNullOrEmpty(sSelectedExclusiveItemKey))
                    {
                        // A selected key that is not a CONTAINER with ItemType2 FOLDER is cleared.
                        // The lookup then falls back to all exclusive sub-books under this item.
                        if (string.Compare(this.m_App.Item.GetItemType(sSelectedExclusiveItemKey), "CONTAINER", true) != 0 ||
                            string.Compare(this.m_App.Item.GetItemType2(sSelectedExclusiveItemKey), "FOLDER", true) != 0)
                        {
                            // Item with key XXXX does not exist or not a folder.We cant make it exclusive sub folder, but we still want to restrict child folders for all sub folders
                            sSelectedExclusiveItemKey = string.Empty;
                        }
                    }
                    // The cache key is built after that clearing, so all invalid selections share
                    // the entry of the no-selection case.
                    var cacheKey = String.Format("GEDHBK-{0}-{1}-{2}-{3}", this.ItemKey, sExclusiveSubBookName, this.m_App.User.UserName, sSelectedExclusiveItemKey);
                    if (this.m_App.Cache.ExpiringCache != null && this.m_App.Cache.ExpiringCache[cacheKey] != null)
                    {
                        sRelatedExcludedKeysCsv = this.m_App.Cache.ExpiringCache[cacheKey] as string;
                    }
                    // An empty list is cached too, but the empty check treats it as a miss, so the
                    // query reruns on every call when no sub-book qualifies.
                    if (string.IsNullOrEmpty(sRelatedExcludedKeysCsv))
                    {
                        var itemDataSet = new DataSet();
                        var listRelatedExcludedBookKeys = new EvdaBex.DornenoStringList(false, false, ',');
                        var sExclusiveSubBookWhereCondition = this.m_App.DataConn.UpperWhenNeeded("TEXT1") + " = " +
                            this.m_App.DataConn.SqlEncode(sExclusiveSubBookName.ToUpper());

                        string sRelatedExcludedSql;
                        Index eTableForIndex;
                        Dorneno.GaltaNia.IGaltaNiaContainer bookContainer = null;
                        bool bExclusiveBookIsKnown = !string.IsNullOrEmpty(sSelectedExclusiveItemKey);
                        // With a known folder, its direct exclusive children are read, and rights
                        // are judged against that folder's container. Otherwise, containers whose
                        // IT_PARENT_KEY is this item are read along with the parent book of each
                        // link, for per-row rights.
                        if (bExclusiveBookIsKnown)
                        {
                            bookContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sSelectedExclusiveItemKey, this.m_App, "CONTAINER") as Dorneno.GaltaNia.IGaltaNiaContainer;

                            sRelatedExcludedSql = "SELECT ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, ITEM_DELETED, ITEM_CREATED, ITEM_CREATED_BY, ARCHIVED, PROCESSED, NUM1 ";
                            sRelatedExcludedSql += "FROM ITEM, ITEMREL " +
                              "WHERE PARENT_KEY=" + this.m_App.DataConn.SqlEncode(sSelectedExclusiveItemKey) + " AND CHILD_TYPE='CONTAINER' AND RELTYPE_KEY='FOLDEXCLDOCBOOK' " +
                              "AND ITEMREL_DELETED IS NULL AND ITEM_KEY=CHILD_KEY AND ";
                            eTableForIndex = Index.ItemRelParentIndex;
                        }
                        else
                        {
                            sRelatedExcludedSql = "SELECT ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, ITEM_DELETED, ITEM_CREATED, ITEM_CREATED_BY, " +
                              "ARCHIVED, PROCESSED, NUM1, PARENT_KEY AS EXCL_PARENT_BOOK_KEY " +
                              "FROM ITEM, ITEMREL WHERE IT_PARENT_KEY=" + this.m_App.DataConn.SqlEncode(this.ItemKey) +
                              " AND ITEM_KEY = CHILD_KEY AND PARENT_TYPE = 'CONTAINER' AND RELTYPE_KEY='FOLDEXCLDOCBOOK' AND ITEMREL_DELETED IS NULL AND ";
                            eTableForIndex = Index.BookSortSeqIndex;
                        }
                        sRelatedExcludedSql += "ITEMTYPE_KEY='CONTAINER' AND " + sExclusiveSubBookWhereCondition + " AND ITEM_DELETED IS NULL";
                        this.m_App.DataConn.SqlQuery(sRelatedExcludedSql, itemDataSet, "RELITEMS", eTableForIndex);
                        if (itemDataSet != null && itemDataSet.Tables.Count > 0)
                        {
                            EvdaBex.DornenoRights rightsOfContainer = null;
                            // Called once before the per-row rights checks in the loop below.
                            m_App.Cache.Rights.CacheAllUserRights();
                            foreach (DataRow drItem in itemDataSet.Tables[0].Rows)
                            {
                                string sItemKey = EvdaBex.DornenoGlobal.ConvertNullAndTrim(drItem["ITEM_KEY"]);
                                if (!string.IsNullOrEmpty(sItemKey))
                                {
                                    // In the no-selection case, the container is reset for every
                                    // row. A row without a parent book key is therefore checked
                                    // with a null container, not the previous row's.
                                    if (!bExclusiveBookIsKnown)
                                    {
                                        string sItemHierarchicalParentKey = EvdaBex.DornenoGlobal.ConvertNullAndTrim(drItem["EXCL_PARENT_BOOK_KEY"]);
                                        if (!string.IsNullOrEmpty(sItemHierarchicalParentKey))
                                        {
                                            bookContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sItemHierarchicalParentKey, this.m_App, "CONTAINER") as Dorneno.GaltaNia.IGaltaNiaContainer;
                                        }
                                        else
                                        {
                                            bookContainer = null;
                                        }
                                    }
                                    rightsOfContainer = new EvdaBex.DornenoRights(this.m_App, drItem, this.m_App.User, "R", true, bookContainer);
                                    if (rightsOfContainer != null && rightsOfContainer.MayView)
                                    {
                                        listRelatedExcludedBookKeys.AddStringToList(this.m_App.DataConn.SqlEncode(sItemKey));
                                    }
                                }
                            }
                            sRelatedExcludedKeysCsv = listRelatedExcludedBookKeys.ToString();
                            this.m_App.Cache.ExpiringCache[cacheKey] = sRelatedExcludedKeysCsv;
                        }

                    }
                    // Add these items to the search condition
                    if (bsRequest != null && m_App.Config.UseExternalSearchEngine)
                    {
                        // These request settings are applied on cache hits as well as after a
                        // fresh query.
                        bsRequest.SearchInHierarchyPath = true; // Must be used for search instead of 'hierarchypath:X'
                        if (!string.IsNullOrEmpty(sSelectedExclusiveItemKey))
                        {
                            bsRequest.FolderHierarchyPathKey = sSelectedExclusiveItemKey; // Login param 'hierarchypath' requried for existing exclusive child books
                        }
                        // The stored list has spaces and single quotes stripped before splitting,
                        // so an encoded list such as 'K1','K2' becomes the keys K1 and K2.
                        if (!string.IsNullOrEmpty(sRelatedExcludedKeysCsv))
                        {
                            // bsRequest.ExclusiveDocumentBookKeys AddStringToList functions adds it in the form of a comma separated string
                            // Therefore split it as if there's already a list
                            bsRequest.ExclusiveDocumentBookKeys = sRelatedExcludedKeysCsv.Replace(" ", string.Empty).Replace("\'", string.Empty).Split(new char[] { ',' }).ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRelatedExcludedKeysCsv;
        }

        /// <summary>
        /// Queries the hierarchical sub-books this user holds the needed rights for, falling back
        /// to this item's own key. It adds BOOKDATA fields through left joins when the metadata
        /// book lists fields, and filters with the BD-aliased filter SQL. Without any filter SQL,
        /// 1=0 is appended, so nothing is returned. Results go into m_dsDataSet, and exceptions are
        /// only traced.
        /// </summary>
        public void SearchSubBooks(int iStartRecord, int iMaxRecords, string sNeededRights)
        {
            StringBuilder sbCommand = new StringBuilder();
            string sWhereFragment = string.Empty;

            try
            {
                // Resets m_dsDataSet first, so a failure below leaves the result as reset rather
                // than holding the previous query's rows.
                ResetDataSet();

                Dorneno.GaltaNia.IGaltaNiaContainer container = (Dorneno.GaltaNia.IGaltaNiaContainer)this;

                string sSelectList = "B.ITEM_KEY, B.IT_SEQUENCE AS BOOKSEQUENCE, B.TEXT1 AS BOOKNAME, B.DEPARTMENT AS BOOKDEPARTMENT";
                bool bUseBookData = container.MetaDataBook != null && container.MetaDataBook.ListFields.Count > 0;

                if (bUseBookData)
                {
                    sSelectList += ", " + container.MetaDataBook.SqlFieldList(EvdaBex.DornenoProfile.ProfileType.User, "BD", string.Empty);
                }

                sbCommand.Append("SELECT ");
                sbCommand.Append(sSelectList);
                sbCommand.Append(" FROM ITEM B");
                // Renames the book-data key column so it comes back as BOOKDATAITEMKEY, distinct
                // from B.ITEM_KEY in the same row.
                sbCommand.Replace("BD.ITEM_KEY", "BD.ITEM_KEY AS BOOKDATAITEMKEY");

                if (bUseBookData)
                {
                    sbCommand.Append(" LEFT OUTER JOIN ITEMREL R ON B.ITEM_KEY = R.PARENT_KEY AND R.CHILD_TYPE='BOOKDATA'"); // Inner joins can be slower for MS Sql
                    sbCommand.Append(" LEFT OUTER JOIN ITEM BD   ON R.CHILD_KEY = BD.ITEM_KEY");

                    sWhereFragment += " AND R.ITEMREL_DELETED IS NULL AND BD.ITEM_DELETED IS NULL";
                }

                var sHierarchicalKeys = m_App.DataConn.SqlEncode(this.ItemKey);
                string sSecondaryParentKey = SequenceToItSequence(this.Filter.GetFilterSQL("BD"));

                string itemkeyFilter = string.Empty;

                var requestedKeysAndRights = this.GetHierarchicalBookKeys(sNeededRights);
                if (requestedKeysAndRights.Length > 0)
                {
                    sHierarchicalKeys = requestedKeysAndRights;
                }

                // A comma means several encoded keys and selects IN. A single key uses equality.
                if (sHierarchicalKeys.IndexOf(',') > 0)
                {
                    itemkeyFilter = " B.ITEM_KEY IN (" + sHierarchicalKeys + ") ";
                }
                else
                {
                    itemkeyFilter = " B.ITEM_KEY = " + sHierarchicalKeys;
                }

                sbCommand.Append(" WHERE ");
                sbCommand.Append(itemkeyFilter);
                sbCommand.Append(" AND B.ITEMTYPE_KEY='CONTAINER' AND B.ITEM_DELETED IS NULL");
                if (sWhereFragment.Length > 0)
                {
                    sbCommand.Append(sWhereFragment);
                }
                if (sSecondaryParentKey.Length > 0)
                {
                    if(!sSecondaryParentKey.StartsWith(" AND "))
                    {
                        sSecondaryParentKey = " AND " + sSecondaryParentKey;
                    }
                    sbCommand.Append(sSecondaryParentKey);
                }
                else
                {
                    sbCommand.Append(" AND 1=0");
                }
                

                // Without an OrderBy nothing is sorted. A corrected clause that comes back empty
                // falls back to B.ITEM_KEY.
                if (OrderBy.Length > 0)
                {
                    var sOrderBy = CorrectOrderByClause(bUseBookData ? "BD" : "B", true);
                    if (sOrderBy.Length > 0)
                    {
                        sbCommand.Append(" ORDER BY ");
                        sbCommand.Append(sOrderBy);
                    }
                    else
                    {
                        sbCommand.Append(" ORDER BY B.ITEM_KEY");
                    }
                }

                // Set default index
                Index lIndexHint = Index.Standard;
                string sTableAlias = "B";

                // MySql handles the optimizer best on its own
                // PRIMARY index on subcontainer gives best results
                if (m_App.DataConn.DbType == DbProvider.MSSql)
                {
                    // Hints are added only after the full statement text exists, because
                    // AddIndexHint edits the builder in place by alias.
                    Application.DataConn.AddIndexHint(ref sbCommand, "PRIMARY", "B");
                }

                if (bUseBookData)
                {
                    // ITEMREL_IDX2 index effectively handles query execution for either Oracle and MSSql with notably faster response 
                    Application.DataConn.AddIndexHint(ref sbCommand, "ITEMREL_IDX2", "R");

                    if (m_App.DataConn.DbType == DbProvider.MSSql)
                    {
                        Application.DataConn.AddIndexHint(ref sbCommand, "PRIMARY", "BD");
                    }
                }

                // LimitResultsBySql may rewrite the SQL, the paging values, the index hint and the
                // alias through its ref parameters. If it leaves iStartRecord at -1, the statement
                // runs without start and max arguments; otherwise those arguments go to SqlQuery.
                LimitResultsBySql(ref sbCommand, ref iStartRecord, ref iMaxRecords, ref lIndexHint, ref sTableAlias);
                if (iStartRecord == -1)
                {
                    Application.DataConn.SqlQuery(sbCommand.ToString(), m_dsDataSet, "ITEM", lIndexHint);
                }
                else
                {
                    Application.DataConn.SqlQuery(sbCommand.ToString(), m_dsDataSet, "ITEM", iStartRecord, iMaxRecords, lIndexHint);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
    }
}
