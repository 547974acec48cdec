/*
 * Lists the checklist items under the fixed parent key CHECKLISTS, with a subject column and a
 * text column. GetData builds the item query and drops rows with BOL1 set unless IncludeArchived
 * is true. It then lets the base class append the admin-level restriction and the filter, sort and
 * container clauses before running the query. CountChildren counts either all CHECKLIST children
 * or the children of one admin container, and SortField defaults to SUBJECT1.
 */
using System;
using System.Text;

using System.Data;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
    class DornenoListProviderChecklists : DornenoListProvider
    {
        internal override FieldInfo[] GetProfile()
        {
            return new FieldInfo[]{
                		new FieldInfo("SUBJECT1", Resources.LoadString("LIST_COLUMNHEADER_CHECKLIST_SUBJECT1"), "", "SUBJECT1", 255 /* px */, 50 /* % */),
                        new FieldInfo("TEXT1", Resources.LoadString("LIST_COLUMNHEADER_CHECKLIST_TEXT1"), "", "TEXT1", 255 /* px */, 50 /* % */)
                        };
        }

        public override DataTable GetData()
        {
            try
            {
                StringBuilder query = new StringBuilder();
                bool bAdminLevelSqlIsComplete = false;
                // The trailing space matters because the next clause is appended directly after
                // it.
                query.Append("SELECT ITEM_KEY,SUBJECT1,TEXT1 FROM ITEM WHERE IT_PARENT_KEY = 'CHECKLISTS' AND ITEMTYPE_KEY= 'CHECKLIST' ");

                // StatusCondition
                if (!IncludeArchived)
                {
                    // Unless archived items are wanted, only rows whose BOL1 is 0 or null are
                    // kept.
                    query.Append("AND (BOL1 = 0 OR BOL1 IS NULL) ");
                }
                query.Append("AND ITEM_DELETED IS NULL");
                // The admin-level clause is appended after the fixed conditions, so the filter,
                // sort and container clauses are the last ones added.
                HandleAdminLevel(query, "ITEM_KEY", m_App.User.AdminLevel, ref bAdminLevelSqlIsComplete);

                HandleFilterSortAndContainer(query, true);

                DataSet oDS = new DataSet();
                m_App.DataConn.SqlQuery(query.ToString(), oDS, "ITEM", Dorneno.DornenoApp.Db.Index.PX_PARENT_KEY);
                if (oDS != null && oDS.Tables.Count > 0)
                {
                    return oDS.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return null;
        }


        public override int CountChildren(string sAdminContainerKey)
        {
            if (string.IsNullOrEmpty(sAdminContainerKey))
            {
                // With no container, the count uses the same parent key and item type as GetData,
                // but without the archive or admin-level conditions.
                return m_App.Item.CountChildren(ParentKey, "CHECKLIST");
            }
            else
            {
                return m_App.Item.CountChildrenOfAdminContainer(sAdminContainerKey, false);
            }
        }

        public override string ParentKey
        {
            get
            {
                return "CHECKLISTS";
            }
        }

        public override string SortField
        {
            get
            {
                m_sSortField = base.SortField;
                if (m_sSortField.Length <= 0)
                {
                    m_sSortField = "SUBJECT1";
                }
                return m_sSortField;
            }
            set
            {
                base.SortField = value;
            }
        }
    }
}
