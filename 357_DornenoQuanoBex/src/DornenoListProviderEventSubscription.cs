/*
 * Lists event subscriptions from the EVENTSUBSCRIPTION table, aliasing the key as ITEM_KEY and
 * showing a single description column. GetData adds the base class's admin-level, filter, sort and
 * container clauses to a bare SELECT. CountChildren counts either all subscriptions or the
 * children of one admin container under the fixed parent key EVENTSUBSCRIPTION.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Dorneno.EvdaBex;
using System.Diagnostics;

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// List provided for event subscriptions.
    /// </summary>
    public class DornenoListProviderEventSubscription : DornenoListProvider
    {
        internal override FieldInfo[] GetProfile()
        {
            return new FieldInfo[]{
                        new FieldInfo("DESCRIPTION", Resources.LoadString("LIST_COLUMNHEADER_EVENTSUBSCRIPTION_DESCRIPTION"), "", "DESCRIPTION",  255 /* px */, 80 /* % */)
                        };
        }

        public override DataTable GetData()
        {
            DataSet ds = new DataSet();
            DataTable dt = null;
            StringBuilder query = null;

            try
            {
                query = new StringBuilder(" SELECT EVENTSUBSCRIPTION_KEY AS ITEM_KEY, DESCRIPTION FROM EVENTSUBSCRIPTION");

                // The flag starts true, as in the EDI subscription list, whose query also has no
                // WHERE clause. It is passed by reference so HandleAdminLevel can update it.
                var bAdminLevelSqlIsComplete = true;
                HandleAdminLevel(query, "EVENTSUBSCRIPTION_KEY", m_App.User.AdminLevel, ref bAdminLevelSqlIsComplete);

                HandleFilterSortAndContainer(query, false, "EVENTSUBSCRIPTION");

                // The table is named ES, but it is read back by index below.
                m_App.DataConn.SqlQuery(query.ToString(), ds, "ES");
                if (ds != null && ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return dt;
        }

        //Drill-down capable
        public override int CountChildren(string sAdminContainerKey)
        {
            int iCount = 0;
            try
            {
                // A null key throws here; the catch logs it and the method returns 0.
                if (sAdminContainerKey.Length > 0)
                {
                    iCount = m_App.Item.CountChildrenOfAdminContainer(this.ParentKey, sAdminContainerKey, /*fDescendants*/false);
                }
                else
                {
                    // Without a container, every subscription row is counted.
                    iCount = m_App.DataConn.SqlFirstNum("SELECT COUNT(EVENTSUBSCRIPTION_KEY) FROM EVENTSUBSCRIPTION");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return iCount;
        }

        public override string ParentKey
        {
            get
            {
                return "EVENTSUBSCRIPTION";
            }
        }
    }
}
