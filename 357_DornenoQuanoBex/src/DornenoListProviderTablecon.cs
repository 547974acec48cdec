/*
 * Lists table containers: non-deleted CONTAINER items under TABLEMENU that have a TEXT1, minus the
 * keys in SystemTableKeys. CountChildren and GetAdminContainers repeat these conditions in their
 * own SQL, so their counts match the rows GetData lists. A change to one query needs the same
 * change in the others. When parameter 0 is ITEMFIELDS, GetData puts three fixed entries at the
 * top of the result.
 */
using System;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Text;

namespace Dorneno.QuanoBex
{
  internal class DornenoListProviderTablecon : DornenoListProvider
  {
    //System tabellen (CHECKLISTOUTCOME, APPROVALITEMTABLE, BOARDAPPROVALTABLE, PROCESSOUTCOMETABLE) niet zichtbaar
      const string SystemTableKeys = "'CHECKLISTOUTCOME','APPROVALITEMTABLE','BOARDAPPROVALTABLE','PROCESSOUTCOMETABLE'";

    internal override FieldInfo[] GetProfile()
    {
        return new FieldInfo[]
        {
          new FieldInfo("TEXT1", Resources.LoadString("LIST_COLUMNHEADER_TABLECON_TEXT1"), "", "TEXT1", 255, 50)
        };
    }

    public override DataTable GetData()
    {
      try
      {
        StringBuilder sb = new StringBuilder();
        // The SQL already carries a WHERE clause, and bWhere starts false.
        bool bWhere = false;
        sb.Append("SELECT " + "ITEM_KEY, TEXT1, TEXT2, TEXT3, TEXT4, TEXT5, TEXT6, TEXT7, TEXT8, TEXT9 ");
        sb.Append(" FROM ITEM WHERE IT_PARENT_KEY='TABLEMENU' AND ITEMTYPE_KEY='CONTAINER' AND TEXT1 IS NOT NULL AND ITEM_DELETED IS NULL");
        sb.Append(" AND ITEM_KEY NOT IN (" + SystemTableKeys + ")");

        base.HandleAdminLevel(sb, "ITEM_KEY", m_App.User.AdminLevel, ref bWhere);
        base.HandleFilterSortAndContainer(sb, true);

        DataSet ds = new DataSet();

        m_App.DataConn.SqlQuery(sb.ToString(), ds, "ITEM", DornenoGlobal.ITEM_DB_INDEX);
        if (ds.Tables.Count > 0)
        {
            // USERMENU, USERROLE and ORGANIZATIONALUNIT are inserted at positions 0, 1 and 2 after
            // the query has run, so they come first in that order; only ITEM_KEY and TEXT1 are
            // set, and the other TEXT columns stay null.
            if (GetParameter(0) == "ITEMFIELDS")
            {
                DataRow drAdd = ds.Tables[0].NewRow();
                drAdd["ITEM_KEY"] = DornenoGlobal.ConvertNullAndTrim("USERMENU");
                drAdd["TEXT1"] = DornenoGlobal.ConvertNullAndTrim(Resources.LoadString("ITEMFIELD_USERMENU"));
                ds.Tables[0].Rows.InsertAt(drAdd, 0);
                drAdd = ds.Tables[0].NewRow();
                drAdd["ITEM_KEY"] = DornenoGlobal.ConvertNullAndTrim("USERROLE");
                drAdd["TEXT1"] = DornenoGlobal.ConvertNullAndTrim(Resources.LoadString("MENU_PROC_MANAGEMENT_USERROLES"));
                ds.Tables[0].Rows.InsertAt(drAdd, 1);
                drAdd = ds.Tables[0].NewRow();
                drAdd["ITEM_KEY"] = DornenoGlobal.ConvertNullAndTrim("ORGANIZATIONALUNIT");
                drAdd["TEXT1"] = DornenoGlobal.ConvertNullAndTrim(Resources.LoadString("MENU_USER_MANAGEMENT_ORGANIZATIONALUNIT"));
                ds.Tables[0].Rows.InsertAt(drAdd, 2);
            }
            return ds.Tables[0];
        } 
        else
        {
          return null;
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
      return null;
    }

    public override int CountChildren(string sAdminContainerKey)
    {
      if (sAdminContainerKey.Trim().Length == 0)
      {
        int iCount = Convert.ToInt32(m_App.DataConn.SqlFirstNum("SELECT COUNT(ITEM_KEY) FROM ITEM WHERE IT_PARENT_KEY='TABLEMENU' AND ITEMTYPE_KEY='CONTAINER' AND TEXT1 IS NOT NULL AND ITEM_DELETED IS NULL AND ITEM_KEY NOT IN (" + SystemTableKeys + ")", DornenoGlobal.ITEM_DB_INDEX));
        // Counts with the same conditions as GetData, so system tables are left out, but never below zero.
        if (iCount < 0)
          iCount = 0;
        return iCount;
      }
      else
      {
        return m_App.Item.CountChildrenOfAdminContainer(sAdminContainerKey, false);
      }
    }

    public override string ParentKey
    {
        get { return "TABLEMENU"; }
    }

    public override string SortField
    {
        get
        {
            m_sSortField = base.SortField;
            // TEXT1 is the default sort when none is stored.
            if (m_sSortField.Length <= 0)
                m_sSortField = "TEXT1";

            return m_sSortField; 
        }
        set { base.SortField = value; }
    }

    /// <summary>
    /// Takes the base admin containers and sets the COUNT of the _NOT_CATEGORIZED row to the number
    /// of listable tables with no ADMINCONTREL row; the LEFT OUTER JOIN keeps such tables with a
    /// null REL_KEY. Example: 10 listable tables, 7 with at least one relation, give 3.
    /// </summary>
    public override DataTable GetAdminContainers()
    {
        DataTable dt = base.GetAdminContainers();
        try
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                dt.DefaultView.RowFilter = "KEY = '_NOT_CATEGORIZED'";
                if (dt.DefaultView.Count > 0)
                {
                    // Writing through the DataRowView changes the underlying row in dt.
                    DataRowView drKey = dt.DefaultView[0];
                    string sSql =  "SELECT COUNT(ITEM_KEY) FROM ITEM LEFT OUTER JOIN ADMINCONTREL ON " +
                        "REL_KEY = ITEM_KEY WHERE IT_PARENT_KEY = 'TABLEMENU' AND " +
                        "ITEMTYPE_KEY = 'CONTAINER' AND TEXT1 IS NOT NULL AND " +
                        "ITEM_DELETED IS NULL AND " +
                        "ITEM_KEY NOT IN (" + SystemTableKeys + ") " +
                        "AND REL_KEY IS NULL";

                    drKey["COUNT"] = m_App.DataConn.SqlFirstNum(sSql, DornenoGlobal.ITEM_DB_INDEX);
                }
                // The view filter is cleared so the caller sees every container row.
                dt.DefaultView.RowFilter = string.Empty;
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
        return dt;
    }
  }
}
