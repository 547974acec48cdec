/*
 * Lists template blocks, which are the TEMPLATEBLOCK items under TEMPLATEBLOCKS, in two columns,
 * MARK and TEXT1. GetData restricts the SELECT by the user's admin level, applies the shared
 * filter, sort and container handling, and returns the first table, or null on failure.
 * CountChildren counts every block when no container key is given and counts the container's
 * children otherwise. SortField falls back to TEXT1.
 */
using System;
using System.Data;
using System.Text;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
    class clsDornenoListProviderTemplateBlocks : DornenoListProvider
    {
        internal override FieldInfo[] GetProfile()
        {
            return new FieldInfo[] 
          {   
              new FieldInfo("MARK", Resources.LoadString("LIST_COLUMNHEADER_TEMPLATEBLOCKS_MARK"), "", "MARK", 255, 50),               
              new FieldInfo("TEXT1", Resources.LoadString("LIST_COLUMNHEADER_TEMPLATEBLOCKS_TEXT1"), "", "TEXT1", 255, 50),
          };
        }

        public override DataTable GetData()
        {
            try
            {
                StringBuilder sbSql = new StringBuilder();
                bool bInit = false;
                // MARK and TEXT1 are selected under the names used by the two columns in
                // GetProfile.
                sbSql.Append("SELECT ITEM_KEY, TEXT1, MARK FROM ITEM WHERE IT_PARENT_KEY = 'TEMPLATEBLOCKS' AND ITEMTYPE_KEY = 'TEMPLATEBLOCK' AND ITEM_DELETED IS NULL");
                // The admin level restriction is appended before the shared filter and sort.
                HandleAdminLevel(sbSql, "ITEM_KEY", m_App.User.AdminLevel, ref bInit);
                HandleFilterSortAndContainer(sbSql, true);
                DataSet ds = new DataSet();
                m_App.DataConn.SqlQuery(sbSql.ToString(), ds, "ITEM", Dorneno.DornenoApp.Db.Index.Filtering);
                if (ds.Tables.Count > 0)
                {                    
                    // The table is returned as it is, without going through
                    // GetDataTableWithChangesToBePreserved.
                    return ds.Tables[0]; 
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null; 
        }

        public override int CountChildren(string sAdminContainerKey)
        {
            // A blank or whitespace-only key counts every TEMPLATEBLOCK child of TEMPLATEBLOCKS.
            if (sAdminContainerKey.Trim().Length == 0)
            {
                return m_App.Item.CountChildren("TEMPLATEBLOCKS", "TEMPLATEBLOCK");
            }
            else
            {
                return m_App.Item.CountChildrenOfAdminContainer(sAdminContainerKey, false);
            }
        }

        public override string ParentKey
        {
            get { return "TEMPLATEBLOCKS";  }
        }

        public override string SortField
        {
            get
            {
                // The base value is copied into m_sSortField, and an empty value becomes TEXT1.
                m_sSortField = base.SortField;
                if (m_sSortField.Length <= 0)
                    m_sSortField = "TEXT1";
                return m_sSortField;
            }
            set
            {
                base.SortField = value;
            }
        }

    }
}
