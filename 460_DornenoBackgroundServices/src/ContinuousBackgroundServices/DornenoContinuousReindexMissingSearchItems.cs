/*
 * Catches the external search engine up on item changes from a stored start time. While the global
 * variable ELASTIC_REINDEX_TIMESTAMP holds a timestamp, Work walks from it to now in windows of
 * ReindexMissingItemMinutesBatchSize minutes. For each window, FetchItemRecords queries ITEM for
 * rows changed or deleted in that window, and each row goes to the search client as an add/update
 * or a delete. The advanced start is saved back after every window and the variable is cleared at
 * the end, so later runs do nothing until it is set again.
 */
using System;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Search.Entities;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public class DornenoContinuousReindexMissingSearchItems : DornenoContinuousBackgroundProcess
    {
        public DornenoContinuousReindexMissingSearchItems() { }

        public override String GetName()
        {
            return "REINDEXMISSINGSEARCHITEMS";
        }

        public override string DisplayName
        {
            get
            {
                return "Reindex missing DORRITIA items in external search engine";
            }
        }

        /// <summary>
        /// The service is offered only when an external search engine is configured and the process
        /// runs inside a container, and Work re-checks both conditions on every run.
        /// </summary>
        public override void Initialize()
        {
            System.Diagnostics.Trace.WriteLine("Initializing Reindexing missing DORRITIA items in external search engine process");
            CanAddService = Application.Config.ExternalSearchEngineConfigured && DornenoGlobal.RunningInContainer();
            Interval = 10;
        }

        /// <summary>
        /// Refreshed at the start of each Work run, then read by FetchItemRecords to decide whether
        /// to add the IT_TIMESTAMP_SEARCH filter.
        /// </summary>
        bool m_bItTimestampSearch = false;

        /// <summary>
        /// Cached IN-list of item types, built on first use by GetItemTypesToIndex and reused for
        /// every later query.
        /// </summary>
        private String m_sItemTypeToIndex = String.Empty;

        public override void Work()
        {
            try
            {
                m_bItTimestampSearch = Application.DataConn.ItemColumnExists("IT_TIMESTAMP_SEARCH");

                if (Application.Config.ExternalSearchEngineConfigured && DornenoGlobal.RunningInContainer())
                {
                    WriteToProfiler("Reindexing missing DORRITIA items in external search engine process started", "Work");

                    string sReindexTimestamp = Application.Config.GetGlobalVar("ELASTIC_REINDEX_TIMESTAMP") as string;

                    if (!string.IsNullOrEmpty(sReindexTimestamp))
                    {
                        StatusText = "Started bulk indexing of missing item records";
                        System.Diagnostics.Trace.WriteLine(StatusText);

                        int iReindexedRecords = 0;

                        int iTotalReindexedRecords = 0;

                        // Whole elapsed minutes divided by the batch size. For example, 95.7
                        // minutes with a batch of 30 gives 95 / 30 = 3, so the loop runs i = 0..3:
                        // four windows covering 120 minutes. A batch size of zero throws here into
                        // the outer catch.
                        int iIterations = (Int32)(DateTime.Now - DornenoGlobal.TimestampToDate(sReindexTimestamp)).TotalMinutes / Application.Config.ReindexMissingItemMinutesBatchSize;


                        for (int i = 0; i <= iIterations; i++)
                        {
                            using (IDataReader drItems = FetchItemRecords(sReindexTimestamp))
                            {
                                // A failed query ends the run at once and leaves the variable at
                                // this window, so the next run starts from it.
                                if (drItems == null)
                                    return;

                                while (drItems.Read())
                                {
                                    String sItemKey = DornenoGlobal.ConvertNullAndTrim(drItems["ITEM_KEY"]);

                                    String sItemTypeKey = DornenoGlobal.ConvertNullAndTrim(drItems["ITEMTYPE_KEY"]);

                                    // Child records are included when the item applies to
                                    // something or is archived.
                                    Boolean bIndexChildRecords = (DornenoGlobal.ConvertNullAndTrim(drItems["ITEM_APPLIES_TO"]).Length > 0) || DornenoGlobal.ConvertNullToBool(drItems["ARCHIVED"]);

                                    // Only WORKFLOWLINKINSTANCE rows, matched case-insensitively,
                                    // carry a main item key, which is read from their URL column;
                                    // all other rows get an empty one.
                                    String sMainItemKey = (string.Compare(sItemTypeKey, "WORKFLOWLINKINSTANCE", true) == 0) ? DornenoGlobal.ConvertNullAndTrim(drItems["URL"]) : string.Empty;

                                    IndexItemObject oItem = new IndexItemObject { ItemKey = sItemKey, ItemType = sItemTypeKey, IndexChildRecords = bIndexChildRecords, MainItemKey = sMainItemKey };

                                    // A non-empty ITEM_DELETED means the item is removed from the
                                    // index rather than added or updated.
                                    if (DornenoGlobal.ConvertNullAndTrim(drItems["ITEM_DELETED"]).Length == 0)
                                        Application.ExternalSearchEngineServiceClient.AddOrUpdateItem(oItem);
                                    else
                                        Application.ExternalSearchEngineServiceClient.DeleteItem(oItem, false);

                                    iReindexedRecords++;

                                }
                            }

                            iTotalReindexedRecords = iTotalReindexedRecords + iReindexedRecords;

                            System.Diagnostics.Trace.WriteLine("Reindexed missing " + iReindexedRecords + " items till now for timestamp " + sReindexTimestamp + " DORRITIA items in external search Iteration " + i);

                            // For example, a 10:00 start with a batch of 30 becomes 10:30, which
                            // is the exclusive end of the window just processed.
                            sReindexTimestamp = DornenoGlobal.TimestampString(DornenoGlobal.TimestampToDate(sReindexTimestamp).AddMinutes(Application.Config.ReindexMissingItemMinutesBatchSize));

                            iReindexedRecords = 0;

                            // Saving after each window means an exception in a later window leaves
                            // the variable at the first unfinished window instead of the original
                            // start.
                            Application.Config.SetGlobalVar("ELASTIC_REINDEX_TIMESTAMP", sReindexTimestamp);
                        }

                        System.Diagnostics.Trace.WriteLine("Reindexed total " + iTotalReindexedRecords + " missing DORRITIA items in external search engine");

                        // Cleared so that later runs skip the work until a new start timestamp is
                        // set.
                        Application.Config.SetGlobalVar("ELASTIC_REINDEX_TIMESTAMP", string.Empty);
                        System.Diagnostics.Trace.WriteLine("Cleared reindexing timestamp from global var");
                    }

                } 
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
           
        }

        private String GetItemTypesToIndex()
        {
            if (m_sItemTypeToIndex.Length == 0)
            {
                // RootItemTypes is pipe-separated and empty segments are skipped. For example,
                // "|CASE|FILE|" gives the encoded CASE and FILE entries followed by 'BLOB','SCAN',
                // and no root types gives just 'BLOB','SCAN'.
                foreach (var sRootType in Application.Item.RootItemTypes.Split('|'))
                {
                    if (sRootType.Length > 0)
                    {
                        m_sItemTypeToIndex += Application.DataConn.SqlEncode(sRootType) + ",";
                    }
                }

                m_sItemTypeToIndex += "'BLOB','SCAN'";

            }

            return m_sItemTypeToIndex;
        }
        
        private IDataReader FetchItemRecords(String sFromTimestamp)
        {
            try
            {
                // Both the ITEM_TIMESTAMP test and the ITEM_DELETED test use the half-open window
                // [start, start + batch).
                var dtMaxDate = DornenoGlobal.TimestampToDate(sFromTimestamp).AddMinutes(Application.Config.ReindexMissingItemMinutesBatchSize);

                String sMaxTimestamp = DornenoGlobal.TimestampString(dtMaxDate);

                // Selects root types, BLOB and SCAN, plus WORKFLOWLINKINSTANCE rows whose NUM1 is
                // one of the listed values or null. Each row must have been stamped inside the
                // window, have no timestamp at all, or have been deleted inside the window.
                String sSql = "SELECT ITEM_KEY,ITEMTYPE_KEY,ITEM_APPLIES_TO,ARCHIVED,URL,ITEM_DELETED FROM ITEM WHERE (ITEMTYPE_KEY IN (" + GetItemTypesToIndex() + ") OR (ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND (NUM1 IN (1,2,8,9,10,11) OR NUM1 IS NULL)))" +
                    "  AND ((ITEM_TIMESTAMP IS NULL OR (ITEM_TIMESTAMP >= " + Application.DataConn.SqlEncode(sFromTimestamp) + " AND ITEM_TIMESTAMP < " + Application.DataConn.SqlEncode(sMaxTimestamp) + ")) OR " +
                    "(ITEM_DELETED IS NOT NULL AND ITEM_DELETED >= " + Application.DataConn.DateToSqlRaw(DornenoGlobal.TimestampToDate(sFromTimestamp), true, Application.DataConn.DbType) + " AND ITEM_DELETED < " + Application.DataConn.DateToSqlRaw(dtMaxDate, true, Application.DataConn.DbType) + "))";

                if (m_bItTimestampSearch)
                {
                    // Drops rows whose search timestamp equals ITEM_TIMESTAMP, so only rows not
                    // yet indexed at their current timestamp come back.
                    sSql = sSql + string.Format(" AND ({0} IS NULL OR ({0} IS NOT NULL AND {0} <> ITEM_TIMESTAMP))", "IT_TIMESTAMP_SEARCH");
                }

                if (Application.Config.IsProfiling)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("FetchItemRecords using Query : {0}", sSql));
                }

                if (Application.DataConn.Connection != null)
                {
                    IDbCommand oCmd = Application.DataConn.Connection.CreateCommand();

                    oCmd.CommandText = sSql;

                    oCmd.Connection.TryOpen();

                    try
                    {
                        // In ADO.NET a timeout of 0 means no limit and is kept; any other value
                        // becomes 600 seconds.
                        if (oCmd.CommandTimeout != 0)
                        {
                            oCmd.CommandTimeout = 600;
                        }

                        // CloseConnection ties the connection to the reader, so disposing the
                        // reader in Work's using block also closes the connection.
                        return oCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    }
                    catch
                    {
                        // No reader exists yet to close the connection, so it is closed here
                        // before rethrowing; the outer catch traces the exception and returns
                        // null.
                        oCmd.Connection.Close();
                        oCmd.Dispose();
                        throw;
                    }
                }

            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return null;
        }
        
        public override void OnServiceStop()
        {
            base.OnServiceStop();
        }
    }
}
