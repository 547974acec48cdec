/*
 * Lists EDI subscriptions straight from the EDISUBSCRIPTION table, aliasing its key as ITEM_KEY
 * and showing one description column. GetData adds the base class's admin-level, filter, sort and
 * container clauses to a bare SELECT. CountChildren counts either every subscription or the
 * children of one admin container under the fixed parent key EDISUBSCRIPTION.
 */
using System;
using System.Text;
using Dorneno.EvdaBex;
using System.Data;
using System.Diagnostics;

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// DornenoListProviderEDISubscription
    /// </summary>
    public class DornenoListProviderEDISubscription : DornenoListProvider
    {
        internal override FieldInfo[] GetProfile()
        {
            return new FieldInfo[]{
                        new FieldInfo("DESCRIPTION", Dorneno.EvdaBex.CommonWeb.DornenoApp.LoadString("EDISUBSCRIPTION_DESCRIPTION"), "", "DESCRIPTION",  100 /* px */, 100 /* % */)
                        };
        }

        public override DataTable GetData()
        {
            DataSet ds = new DataSet();
            DataTable dt = null;
            StringBuilder query = null;

            try
            {
                query = new StringBuilder("SELECT EDISUBSCRIPTION_KEY AS ITEM_KEY, DESCRIPTION FROM EDISUBSCRIPTION");

                // The query has no WHERE clause at this point. The flag starts true here, while
                // the ITEM-based lists start it false, and HandleAdminLevel receives it by
                // reference so it can change it.
                var bAdminLevelSqlIsComplete = true;
                HandleAdminLevel(query, "EDISUBSCRIPTION_KEY", m_App.User.AdminLevel, ref bAdminLevelSqlIsComplete);

                HandleFilterSortAndContainer(query, false, "EDISUBSCRIPTION");

                m_App.DataConn.SqlQuery(query.ToString(), ds, "EDISUBSCRIPTION");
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
            try
            {
                // A null key throws here; the catch logs it and the method returns 0.
                if (sAdminContainerKey.Length > 0)
                {
                    return m_App.Item.CountChildrenOfAdminContainer(this.ParentKey, sAdminContainerKey, /*fDescendants*/false);
                }
                else
                {
                    // Without a container, the count covers every row in the table and applies no
                    // admin-level condition.
                    return m_App.DataConn.SqlFirstNum("SELECT COUNT(EDISUBSCRIPTION_KEY) FROM EDISUBSCRIPTION");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return 0;
        }

        public override string ParentKey
        {
            get
            {
                return "EDISUBSCRIPTION";
            }
        }
    }
}
