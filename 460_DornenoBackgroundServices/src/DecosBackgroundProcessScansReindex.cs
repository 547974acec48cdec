/*
 * Repairs parent links of BLOB and SCAN items and then regroups scans, in four steps with fixed
 * progress marks of 15, 30 and 45 between them. Each of the first three steps counts matching rows
 * and runs a joined update from the primary, non-deleted ITEMREL relation only when the count is
 * positive. Those steps give parentless BLOBs their DOCUMENT parent and parentless SCANs their
 * BLOB parent. They also re-point SCANs whose parent key falls in the DOC string range to their
 * BLOB parent. The last step calls UpdateScanGroups for each document linked to a BOL1 blob
 * through a DOCUMENTTIFF relation, moving the percentage from 45 towards 100.
 */
using System;
using System.Data;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;

namespace Dorneno.BackgroundServices
{
    public class
        DecosBackgroundProcessScansReindex : DornenoBackgroundProcess
    {
        public override void Work()
        {
            try
            {
                this.SetStartTime();

                m_App = this.CreateDornenoApp(this.GetName());
                m_App.User.LoadUserData(this.User);
                m_App.Audit.Data.WriteAuditRecord(
                    "REINDEXSCANS", String.Empty);

                this.StatusPercentage = 0;

                // relink all scans with parent definition in IT_PARENT_KEY (from itemrel.parentkey)
                // in a background process
                string sSql = "SELECT COUNT(*) FROM ITEM WHERE ITEMTYPE_KEY='BLOB' AND IT_PARENT_KEY IS NULL AND ITEM_DELETED IS NULL";
                DataSet ds = new DataSet();
                m_App.DataConn.SqlQuery(sSql, ds, "ITEM", Index.ItemIDX33);

                // iCount is reused by every later step, and each step overwrites it with its own
                // count.
                int iCount = 0;
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                        iCount = System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }
                if (iCount > 0)
                {
                    // 33
                    m_App.DataConn.UpdateSqlView("ITEM", "ITEM, ITEMREL", "SET ITEM.IT_PARENT_KEY=ITEMREL.PARENT_KEY", "WHERE ITEM.ITEM_KEY=ITEMREL.CHILD_KEY AND ITEM.ITEMTYPE_KEY='BLOB' AND ITEM.IT_PARENT_KEY IS NULL AND ITEM.ITEM_DELETED IS NULL AND ITEMREL.PARENT_TYPE='DOCUMENT' AND ITEMREL.PRIMARY_REL='1' AND ITEMREL.ITEMREL_DELETED IS NULL", "IT_PARENT_KEY", "ITEMREL.PARENT_KEY, ITEM.ITEM_KEY", "ITEM", "ITEM_KEY", "INDEX(ITEM ITEM_IDX7)", false);
                }

                this.StatusPercentage = 15;

                sSql = "SELECT COUNT(*) FROM ITEM WHERE ITEMTYPE_KEY='SCAN' AND IT_PARENT_KEY IS NULL AND ITEM_DELETED IS NULL";
                ds = new DataSet();
                m_App.DataConn.SqlQuery(sSql, ds, "ITEM", Index.ItemIDX33);

                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                        iCount = System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }
                if (iCount > 0)
                {
                    // 33
                    m_App.DataConn.UpdateSqlView("ITEM", "ITEM, ITEMREL", "SET ITEM.IT_PARENT_KEY=ITEMREL.PARENT_KEY", "WHERE ITEM.ITEM_KEY=ITEMREL.CHILD_KEY AND ITEMREL.PARENT_TYPE='BLOB' AND ITEM.ITEMTYPE_KEY='SCAN' AND ITEM.IT_PARENT_KEY IS NULL AND ITEM.ITEM_DELETED IS NULL AND ITEMREL.PARENT_TYPE='BLOB' AND ITEMREL.PRIMARY_REL='1' AND ITEMREL.ITEMREL_DELETED IS NULL", "IT_PARENT_KEY", "ITEMREL.PARENT_KEY, ITEM.ITEM_KEY", "ITEM", "ITEM_KEY", "INDEX(ITEM ITEM_IDX7)", false);
                }

                this.StatusPercentage = 30;

                // A plain string range on IT_PARENT_KEY: 'DOC1' sorts above 'DOC' and below
                // 'DOCZZZZZZZZ', so it matches, while 'DOC' itself does not.
                sSql = "SELECT COUNT(*) FROM ITEM WHERE ITEMTYPE_KEY='SCAN' AND IT_PARENT_KEY > 'DOC' AND IT_PARENT_KEY < 'DOCZZZZZZZZ' AND ITEM_DELETED IS NULL";
                ds = new DataSet();
                m_App.DataConn.SqlQuery(sSql, ds, "ITEM", "ITEM_IDX7");

                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                        iCount = System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }
                if (iCount > 0)
                {
                    // 33
                    m_App.DataConn.UpdateSqlView("ITEM", "ITEM, ITEMREL", "SET ITEM.IT_PARENT_KEY=ITEMREL.PARENT_KEY", "WHERE ITEM.ITEM_KEY=ITEMREL.CHILD_KEY AND ITEMREL.PARENT_TYPE='BLOB' AND ITEM.ITEMTYPE_KEY='SCAN' AND ITEM.IT_PARENT_KEY > 'DOC' AND ITEM.IT_PARENT_KEY < 'DOCZZZZZZZZ' AND ITEM.ITEM_DELETED IS NULL AND ITEMREL.PARENT_TYPE='BLOB' AND ITEMREL.PRIMARY_REL='1' AND ITEMREL.ITEMREL_DELETED IS NULL", "IT_PARENT_KEY", "ITEMREL.PARENT_KEY, ITEM.ITEM_KEY", "ITEM", "ITEM_KEY", "INDEX(ITEM ITEM_IDX7)", false);
                }

                this.StatusPercentage = 45;

                // 31
                sSql = "SELECT R.PARENT_KEY FROM ITEM I, ITEMREL R WHERE R.PARENT_TYPE='DOCUMENT' AND R.CHILD_TYPE='BLOB' AND R.RELTYPE_KEY = 'DOCUMENTTIFF'" +
                    " AND R.CHILD_KEY=I.ITEM_KEY AND I.ITEMTYPE_KEY='BLOB' AND R.ITEMREL_DELETED IS NULL" +
                    " AND I.ITEM_DELETED IS NULL AND I.BOL1='1' ORDER BY I.SUBJECT2";
                // The index hint is applied to alias "I", the ITEM side of the join.
                sSql = m_App.DataConn.AddIndexHint(sSql, Index.ItemIDX31, "I");
                DataSet itemDs = new DataSet();
                // One row per matching blob, ordered by the blob's SUBJECT2; there is no DISTINCT,
                // so a document with several such blobs is processed once per blob.
                m_App.DataConn.SqlQuery(sSql, itemDs, "ITEM");

                if (itemDs.Tables.Count > 0)
                {
                    // iCount now holds the row count, and the formula divides by it only inside
                    // the loop, which an empty table skips.
                    iCount = itemDs.Tables[0].Rows.Count;
                    int iIndex = 0;

                    foreach (DataRow r in itemDs.Tables[0].Rows)
                    {
                        // iIndex * 55 is integer arithmetic before the float division: with 11
                        // rows, row 0 gives 45 and row 10 gives 45 + 550/11 = 95; 100 is set after
                        // the loop.
                        this.StatusPercentage = System.Convert.ToInt32(45f + (iIndex * (100 - 45)) / (float)iCount);
                        iIndex++;

                        // r[0] is the parent DOCUMENT key, not the blob key.
                        m_App.Blob.UpdateScanGroups(DornenoGlobal.ConvertNullAndTrim(r[0]));
                    }
                }

                this.StatusPercentage = 100;
                this.Done = true;
                this.StatusText = "DONE";
            }
            catch (Exception ex)
            {
                // A failing step leaves the later steps undone and the percentage at its last
                // value, and the status becomes the exception message.
                Trace.WriteLine(ex);
                this.Done = true;
                this.StatusText = ex.Message;
            }
        }

        public override string GetName()
        {
            return "BACKGROUNDSERVICE_SCANS";
        }
    }
}
