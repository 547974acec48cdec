/*
 * Pushes changed ITEM records into the external search engine in key-range batches. Initialize
 * disables the process unless external search is configured and the database has the search
 * timestamp. It also needs either a completed full reindex or a stored indexer-installed
 * timestamp. Work drives an ItemKeyIterator, and for each range it calls IndexItems when search is
 * healthy and the iterator begins the iteration. IndexItems reads items in that range whose search
 * timestamp differs from their item timestamp and hands each one to AddOrUpdateItem. Its counts
 * are added into the iterator totals. The SQL prefix and the item-type list are built once and
 * cached in fields for the object's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Search.Interfaces;
using Dorneno.Search;
using Dorneno.Search.Entities;
using Dorneno.EvdaBex.Db;
using Db = Dorneno.DornenoApp.Db;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
  public class SearchIndexer : DornenoContinuousBackgroundProcess
  {
    /// <summary>
    /// Defaults to the current timestamp; Initialize replaces it with the stored install timestamp
    /// when external search is configured.
    /// </summary>
    private string m_sSearchIndexerInstalledTimestamp = DornenoGlobal.TimestampString();
     
    private const string LASTITERATION = "SearchIdxLastIteration";
    private const string PROCESS_NAME = "SEARCHINDEXER";
    private const string DISPLAY_NAME = "Search Indexer";
    /// <summary>
    /// While false, the query prefix limits indexing to items stamped after the install timestamp.
    /// </summary>
    private bool m_bFullReindexIsCompleted;

    /// <summary>
    /// Items changed within the last 60 seconds are left for a later pass.
    /// </summary>
    private const int EXCLUDENEWITEMSECONDS = 60;
    private ItemKeyIterator m_Iterator;
    private string m_sIndexItemsSqlQueryPrefix;
    private string m_sItemTypeToIndex;

    private const int _ITEM_KEY = 0;
    private const int _ITEMTYPE_KEY = 1;
    private const int _ITEM_APPLIES_TO = 2;
    private const int _URL = 3;

    public override string GetName()
    {
      return PROCESS_NAME;
    }

    public override string DisplayName
    {
      get { return DISPLAY_NAME; }
    }

    public override void Initialize()
    {
      Interval = 15; // 15 secs
      List<string> reasons = new List<string>();
      if(!Application.Config.ExternalSearchEngineConfigured)
      {
        reasons.Add("external search is not configured");
      }
      else
      {
        if(!SearchTimestamp.DatabaseIsUpToDate(Application))
        {
          reasons.Add("the search timestamp or its index have not yet been added to the ITEM table");
        }
        m_sSearchIndexerInstalledTimestamp = SearchTimestamp.SearchIndexerInstalledTimestamp(Application);
        m_bFullReindexIsCompleted = SearchTimestamp.FullReindexIsCompleted(Application);
        // A missing install timestamp only blocks start-up while the full reindex has not
        // completed.
        if(!m_bFullReindexIsCompleted && string.IsNullOrEmpty(SearchTimestamp.SearchIndexerInstalledTimestamp(Application)))
        {
          reasons.Add("the SearchIndexerInstalled timestamp was not set");
        }
      }
      if(reasons.Count > 0)
      {
        CanAddService = false;
        // trace as "normal" information, because decindex.exe shows them too
        Trace.WriteLine(string.Format("{0} is not initialized because {1}.", DisplayName, string.Join(" and ", reasons)));
      }
      else
      {
        CanAddService = true;
      }
    }

    public override void OnServiceStop()
    {
      base.OnServiceStop();
    }

    public override void Work()
    {
      // A new iterator is built on every Work call, with the process name and the setting name it
      // uses.
      m_Iterator = new ItemKeyIterator(Application, PROCESS_NAME, LASTITERATION, 3, 800);
      // Stops when the iterator has no more ranges or the service is stopping. EndIteration is
      // called for every range, including ones skipped because search is unhealthy.
      while(m_Iterator.Next() && !ServiceIsStopping)
      {
        if(SearchTimestamp.SearchIsHealthy(Application) && m_Iterator.BeginIteration())
        {
          IndexItems();
        }
        m_Iterator.EndIteration();
      }
      Trace.WriteLine(PROCESS_NAME + string.Format(": Work stopped after {0} iteration(s) at {1}.", m_Iterator.Iterations, System.DateTime.Now));
      Trace.WriteLine(PROCESS_NAME + string.Format(": Total processed {0}, succeeded {1}, failed {2}.", m_Iterator.TotalProcessed, m_Iterator.TotalSucceeded, m_Iterator.TotalFailed));
    }

    /// <summary>
    /// A generic query prefix for optimized reading of item records to index.
    /// </summary>
    /// <returns>The query where clause prefix</returns>
    private string IndexItemsSqlQueryPrefix
    {
      get
      {
        if(m_sIndexItemsSqlQueryPrefix == null)
        {
          // Selects items of indexed types, or workflow link instances with the listed NUM1 values
          // and a URL, that are not deleted or archived and whose search timestamp is missing or
          // differs from ITEM_TIMESTAMP. The prefix ends in " AND " so IndexItems can append more
          // conditions.
          m_sIndexItemsSqlQueryPrefix =
            "SELECT ITEM_KEY,ITEMTYPE_KEY,ITEM_APPLIES_TO,URL FROM ITEM WHERE " +
            "(ITEMTYPE_KEY IN (" + GetItemTypesToIndex() + ") OR (ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND NUM1 IN (1,2,8,9,10,11) AND URL IS NOT NULL)) AND " +
            "ITEM_DELETED IS NULL AND (ARCHIVED IS NULL OR ARCHIVED='0') AND " +
            "ITEM_TIMESTAMP IS NOT NULL AND (IT_TIMESTAMP_SEARCH IS NULL OR IT_TIMESTAMP_SEARCH<>ITEM_TIMESTAMP) AND ";
          if(!m_bFullReindexIsCompleted)
          {
            // Before the full reindex completes, only items stamped after the indexer install are
            // picked up.
            m_sIndexItemsSqlQueryPrefix += "ITEM_TIMESTAMP > " + Application.DataConn.SqlEncode(m_sSearchIndexerInstalledTimestamp) + " AND ";
          }
        }
        return m_sIndexItemsSqlQueryPrefix;
      }
    }

    /// <summary>
    /// An sql list of root itemtypes that are indexed by default
    /// </summary>
    /// <returns>An sql list of item types</returns>
    private string GetItemTypesToIndex()
    {
      // Built once. For example, RootItemTypes "A||B" yields the encoded A and B, each followed by
      // a comma, then 'BLOB','SCAN'; the empty segment is skipped.
      if(string.IsNullOrEmpty(m_sItemTypeToIndex))
      {
        foreach(string sItemtypeToIndex in Application.Item.RootItemTypes.Split('|'))
        {
          if(sItemtypeToIndex.Length > 0)
          {
            m_sItemTypeToIndex += Application.DataConn.SqlEncode(sItemtypeToIndex) + ",";
          }
        }
        m_sItemTypeToIndex += "'BLOB','SCAN'";
      }
      return m_sItemTypeToIndex;
    }

    private void IndexItems()
    {
      int success = 0;
      int failed = 0;
      try
      {
        // Cutoff is now minus 60 seconds, so items changed in that window are excluded from this
        // pass.
        string sZulu = DornenoGlobal.TimestampString(System.DateTime.Now.AddSeconds(0 - EXCLUDENEWITEMSECONDS));
        string sSQL =
          IndexItemsSqlQueryPrefix +
          "ITEM_TIMESTAMP<" + Application.DataConn.SqlEncode(sZulu) + " AND " +
          m_Iterator.RangeCond("ITEM_KEY");

        ExternalSearchEngine.Verbose = false;

        using(IExternalSearchEngine searchEngine = ExternalSearchEngine.GetSearchEngineEntity(Application))
        {
          using(System.Data.IDataReader oDataReader = GetDataReader(sSQL, Db.Index.Undefined, ""))
          {
            if(oDataReader != null)
            {
              while(oDataReader.Read())
              {
                string sItemKey = DornenoGlobal.ConvertNullAndTrim(oDataReader[0]);
                string sItemType = DornenoGlobal.ConvertNullAndTrim(oDataReader[1]);
                // A non-empty ITEM_APPLIES_TO turns on indexing of child records.
                bool bIndexChildRecords = DornenoGlobal.ConvertNullAndTrim(oDataReader[2]).Length > 0;
                // Only workflow link instances carry a main item key, taken from their URL column;
                // other types get an empty string.
                string sMainItemKey = (string.Compare(sItemType, "WORKFLOWLINKINSTANCE", true) == 0) ? DornenoGlobal.ConvertNullAndTrim(oDataReader[3]) : string.Empty;

                IndexItemObject indexObject = new IndexItemObject()
                {
                  ItemKey = sItemKey,
                  ItemType = sItemType,
                  IndexChildRecords = bIndexChildRecords,
                  MainItemKey = sMainItemKey,
                };

                // A failing item is only counted, so one bad record does not stop the rest of the
                // batch.
                try
                {
                  searchEngine.AddOrUpdateItem(indexObject);
                  success++;
                }
                catch
                {
                  failed++;
                }
              }
              // Logs only when this range returned at least one row.
              if(success > 0 || failed > 0)
              {
                Trace.WriteLine(PROCESS_NAME + string.Format(": iteration {0}: {1:0.00}% complete, {2} indexed, {3} failed.", m_Iterator.Iteration, m_Iterator.ProgressPercentage, success, failed));
              }
            }
          }
        }
      }
      catch(System.Exception ex)
      {
        Trace.Write(ex);
      }
      finally
      {
        // Runs in finally, so rows handled before a query or engine error still reach the iterator
        // totals.
        m_Iterator.TotalProcessed += success + failed;
        m_Iterator.TotalSucceeded += success;
        m_Iterator.TotalFailed += failed;
      }
    }

    private void WriteIteration(int i)
    {
      // Stores the iteration number under the LASTITERATION setting.
      PutSetting(LASTITERATION, i.ToString(), false);
    }

    private int GetIteration()
    {
      // A missing or negative stored value becomes 0.
      return Math.Max(0, DornenoGlobal.ConvertNullToInt32(GetSetting(LASTITERATION)));
    }

    public override void Dispose()
    {
      try
      {
        base.Dispose();
      }
      catch { }
    }//Dispose()
  }//class SearchIndexer
}
