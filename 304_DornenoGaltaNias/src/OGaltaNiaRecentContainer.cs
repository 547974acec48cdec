/*
 * Represents a RECENT container whose members are ITEMREL rows of relation type RECENTITEM.
 * NewItem creates such a container under the RECENT container. RecentItems loads the child keys,
 * types and sequence numbers into the item's data set through SetItemFromRel and wraps each row as
 * a recent item, ordered by position.
 */
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace Dorneno.GaltaNias
{
  /// <summary>
  /// Generates Specific fields of item.
  /// </summary>
  public class OGaltaNiaRecentContainer : OGaltaNiaContainer, IGaltaNiaRecentContainer
  {
    /// <summary>
    /// Cached list; null means the relation query runs again on the next read of RecentItems.
    /// </summary>
    List<IGaltaNiaRecentItem> m_dicRecentItems;

    public OGaltaNiaRecentContainer()
    {
    }

    public OGaltaNiaRecentContainer(string sItemKey)
      : this(sItemKey, null)
    {
    }

    public OGaltaNiaRecentContainer(string sItemKey, Dorneno.DornenoApp.App app)
      : base(sItemKey, app)
    {
    }

    public bool NewItem(string sNewItemKey)
    {

      bool bRet = false;
      try
      {
        // The new item is created only when a RECENT container exists, but bRet is set to true
        // either way, so true only means that nothing threw.
        IGaltaNiaContainer container = GaltaNia.GaltaNia.GetIGaltaNiaFromKey("RECENT", Application, "CONTAINER") as IGaltaNiaContainer;
        if (container != null && container.Exists)
        {
          container.NewItem("RECENT", "CONTAINER", sNewItemKey);
          container.ItemDataRow["ITEMTYPE_KEY2"] = "RECENT";
          container.ItemDataRow["ITEMPROFILE_KEY2"] = "RECENTDEF";
          container.ItemDataRow["DOCUMENT_DATE"] = System.DateTime.Now.Date;
          container.StringKey = "STR_M_RECENT";
          container.Commit();
        }
        bRet = true;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return bRet;
    }

    public void SetItemFromRel()
    {
      try
      {
        string query;
        // Selects only non-deleted RECENTITEM relations of this container, sorted by SEQUENCE; the
        // item key passes through SqlEncode.
        query = "SELECT CHILD_KEY, CHILD_TYPE, SEQUENCE FROM ITEMREL WHERE PARENT_KEY =" + Application.DataConn.SqlEncode(ItemKey) + " AND PARENT_TYPE ='CONTAINER' AND RELTYPE_KEY='RECENTITEM' AND ITEMREL_DELETED IS NULL ORDER BY SEQUENCE";

        DataSet dsResult = new DataSet();
        Application.DataConn.SqlQuery(query, dsResult, "ITEM", Index.Index57);
        ItemDataSet = dsResult;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
        // On failure an empty data set replaces the item's data, so RecentItems finds no tables
        // and builds an empty list.
        ItemDataSet = new DataSet();
      }
    }

    public List<IGaltaNiaRecentItem> RecentItems
    {
      get
      {
        try
        {
          if (this.m_dicRecentItems == null)
          {
            this.m_dicRecentItems = new List<IGaltaNiaRecentItem>();
            SetItemFromRel();
            if ((this.ItemDataSet != null) && (this.ItemDataSet.Tables.Count > 0) && (this.ItemDataSet.Tables["ITEM"].Rows.Count > 0))
            {
              IGaltaNiaRecentItem docquotclausule = null;
              foreach (DataRow row in this.ItemDataSet.Tables["ITEM"].Rows)
              {
                if ((row != null))
                {
                  string childKey = DornenoGlobal.ConvertNullAndTrim(row["CHILD_KEY"]);
                  string childType = DornenoGlobal.ConvertNullAndTrim(row["CHILD_TYPE"]);
                  int sequence = DornenoGlobal.ConvertNullToInt32(row["SEQUENCE"]);
                  docquotclausule = new OGaltaNiaRecentItem(childKey, Application);
                  docquotclausule.ItemType = childType;
                  docquotclausule.Position = sequence;
                  this.m_dicRecentItems.Add(docquotclausule);
                }
              }
            }
          }

          // The list is sorted by Position on every read, and each read returns a new list
          // instance.
          this.m_dicRecentItems = (from o in this.m_dicRecentItems orderby o.Position select o).ToList();
        }
        catch (System.Exception exc)
        {
          Trace.WriteLine(exc);
          // On error, the list built so far is returned and the cache is cleared so that the next
          // read rebuilds it.
          List<IGaltaNiaRecentItem> partial = this.m_dicRecentItems;
          this.m_dicRecentItems = null;
          return partial;
        }

        return this.m_dicRecentItems;

      }
      set { this.m_dicRecentItems = value; }
    }

  }
}
