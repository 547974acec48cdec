/*
 * Lists connected systems from CONNECTSYSTEMS, returning SYSTEM_KEY as ITEM_KEY with code and
 * description. The base class appends admin-level, filter, sort and container clauses to the SQL.
 * CountChildren counts the same table, or an admin container under the fixed parent key
 * CONNECTSYSTEMS.
 */
using System;
using System.Data;
using Dorneno.EvdaBex;
using System.Text;
using Dorneno.DornenoApp;

namespace Dorneno.QuanoBex
{
  public class DornenoListProviderSystemConfiguration : DornenoListProvider
  {
     internal override FieldInfo[] GetProfile()
     {
        return new FieldInfo[]
        {
          new FieldInfo("SYSTEM_CODE", Resources.LoadString("LIST_COLUMNHEADER_SYSTEMCONFIGURATION_CODE"), "", "SYSTEM_CODE", 255, 50),
          new FieldInfo("SYSTEM_DESCRIPTION", Resources.LoadString("LIST_COLUMNHEADER_SYSTEMCONFIGURATION_DESCRIPTION"), "", "SYSTEM_DESCRIPTION", 255, 80)
        };
     }
    public override DataTable GetData()
    {
      DataSet ds = new DataSet();
      DataTable dt = null;
      StringBuilder sb = null;
      try
      {
        sb = new StringBuilder(@" SELECT SYSTEM_KEY AS ITEM_KEY, SYSTEM_CODE, SYSTEM_DESCRIPTION FROM CONNECTSYSTEMS");
        // bWhere starts true here, where the SQL has no WHERE clause yet, and is passed by
        // reference to HandleAdminLevel.
        bool bWhere = true;
        base.HandleAdminLevel(sb, "SYSTEM_KEY", m_App.User.AdminLevel, ref bWhere);
        base.HandleFilterSortAndContainer(sb, false, "CONNECTSYSTEMS");
        m_App.DataConn.SqlQuery(sb.ToString(), ds, "CONNECTSYSTEMS");
        // Returns the first table, or null if the query produced none or threw.
        if (ds != null && ds.Tables.Count > 0)
          dt = ds.Tables[0];
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
      return dt;
    }

    public override int CountChildren(string sAdminContainerKey)
    {
      int iCount = 0;
      try
      {
        if (sAdminContainerKey.Length > 0)
        {
          iCount = m_App.Item.CountChildrenOfAdminContainer(this.ParentKey, sAdminContainerKey, false);
        }
        else
        {
          // Without an admin container every row of CONNECTSYSTEMS is counted, with no admin-level
          // condition; an error leaves the count at 0.
          iCount = m_App.DataConn.SqlFirstNum("SELECT COUNT(SYSTEM_KEY) FROM CONNECTSYSTEMS");
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
      return iCount;
    }

    public override string ParentKey
    {
      get
      {
        return "CONNECTSYSTEMS";
      }
    }
  }
}
