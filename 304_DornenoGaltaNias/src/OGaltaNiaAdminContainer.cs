/*
 * Manages ADMINCONTAINER items, which group rows of any table through ADMINCONTREL entries keyed
 * by REL_TABLE and REL_KEY and pointing to ADMINCONT_KEY. Adding a row moves its entry to this
 * container, or inserts one, while the _NOT_CATEGORIZED key removes the entry instead. Creating
 * and renaming first check that no live container with the same TEXT1 name exists under the
 * parent. Creation also applies extra '|'-separated field values and writes audit data. Two
 * maintenance methods clear ADMINCONTREL and DORNENO_LOCK rows for archived workflows and
 * checklists.
 */
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Diagnostics;
using System.Linq;

namespace Dorneno.GaltaNias
{
    /// <summary>
    /// Summary description for OGaltaNiaAdminContainer.
    /// </summary>
    public class OGaltaNiaAdminContainer : OGaltaNia, IGaltaNiaAdminContainer
    {
        public OGaltaNiaAdminContainer()
        {
        }

        public OGaltaNiaAdminContainer(string sItemKey, Dorneno.DornenoApp.App app) : base(sItemKey, app)
        {
        }

        public void AddItemToContainer(string sItemKey)
        {
            // Plain items are filed under the table name ITEM.
            AddNonItemToContainer(sItemKey, "ITEM");
        }

        public void AddNonItemToContainer(string sItemKey, string sTable)
        {
            string sAdminContainerKey;

            // _NOT_CATEGORIZED maps to "NULL", which sends the call down the delete branch below.
            if (string.Compare(ItemKey, "_NOT_CATEGORIZED") == 0)
                sAdminContainerKey = "NULL";
            else
                sAdminContainerKey = Application.DataConn.SqlEncode(ItemKey);

            // "NULL" removes the row's entry. Otherwise an UPDATE moves any existing entry and an
            // INSERT runs only when the UPDATE changed no row. The table name is upper-cased in
            // both statements.
            if (string.Compare(sAdminContainerKey, "NULL", true) == 0)
            {
                Application.DataConn.SqlExec("DELETE FROM ADMINCONTREL WHERE REL_TABLE = " + Application.DataConn.SqlEncode(sTable.ToUpper()) + " AND REL_KEY = " + Application.DataConn.SqlEncode(sItemKey));
                return;
            }

            // move item to folder
            if (Application.DataConn.SqlExec("UPDATE ADMINCONTREL SET ADMINCONT_KEY = " + Application.DataConn.SqlEncode(ItemKey) + " WHERE REL_TABLE = " + Application.DataConn.SqlEncode(sTable.ToUpper()) + " AND REL_KEY = " + Application.DataConn.SqlEncode(sItemKey)) == 0)
                Application.DataConn.SqlExec("INSERT INTO ADMINCONTREL (REL_TABLE, REL_KEY, ADMINCONT_KEY) VALUES (" + Application.DataConn.SqlEncode(sTable.ToUpper()) + " , " + Application.DataConn.SqlEncode(sItemKey) + " , " + Application.DataConn.SqlEncode(ItemKey) + ")");
        }

        /// <summary>
        /// Create a new Admin Container.
        /// </summary>
        /// <param name="sParentKey"></param>
        /// <param name="sAdminContainerName"></param>
        /// <returns></returns>
        public bool NewAdminContainer(string sParentKey, string sAdminContainerName)
        {
            // Delegates with empty field and value lists, so UpdateOtherValues changes nothing.
            return NewAdminContainer(sParentKey, sAdminContainerName, string.Empty, string.Empty);
        }

        /// <summary>
        /// Create a new Admin Container.
        /// </summary>
        /// <param name="sParentKey"></param>
        /// <param name="sAdminContainerName"></param>
        /// <returns></returns>
        public bool NewAdminContainer(string sParentKey, string sAdminContainerName, string sFields, string sValues)
        {
            bool bResult = false;

            try
            {
                // Returns false without creating anything when a live container with the same
                // trimmed name already exists under sParentKey.
                if (!IsAdminContainerAvailable(sAdminContainerName, sParentKey))
                {
                    // The new container gets a fresh UID key. Its name goes into TEXT1 and the
                    // extra fields are applied before Commit.
                    NewItem(sParentKey, "ADMINCONTAINER", DornenoGlobal.DornenoGetUID());
                    this.ItemDataRow["TEXT1"] = DornenoGlobal.ConvertNullAndTrim(sAdminContainerName);
                    this.UpdateOtherValues(sFields, sValues);
                    Commit();

                    // Audit data is keyed by the committed ItemKey and records name and parent
                    // joined by '|'.
                    Application.Audit.Data.SetTransactionItemKey(this.ItemKey);
                    Application.Audit.Data.AddAuditData("NAME|PARENTKEY", sAdminContainerName + "|" + sParentKey, "NEWADMINCONTAINER", this.ItemKey);

                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return bResult;
        }

        public bool Rename(string sAdminContainerName)
        {
            bool bResult = false;

            try
            {
                // Uniqueness is checked among containers under this item's ParentItem, and the
                // trimmed name is stored only when no live match exists.
                string sItemKey = this.ParentItem;
                sAdminContainerName = DornenoGlobal.ConvertNullAndTrim(sAdminContainerName);
                if (!IsAdminContainerAvailable(sAdminContainerName, sItemKey))
                {
                    ItemDataRow["TEXT1"] = sAdminContainerName;
                    Commit();
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return bResult;
        }

        public int FixArchivedWorkflowEntries()
        {
            int iCount = 0;

             try
            {
                 // Removes container entries for WORKFLOW items with BOL1 set. The returned count
                 // covers only these ADMINCONTREL deletions.
                 string sSQLDelete = "DELETE FROM ADMINCONTREL WHERE REL_TABLE='ITEM' AND REL_KEY IN (SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY='WORKFLOW' AND BOL1 IS NOT NULL)";

                 iCount = Application.DataConn.SqlExec(sSQLDelete);
                 if (iCount > 0)
                 {
                     Trace.WriteLine(string.Format("Removed {0} entries for archived workflows", iCount));
                 }

                 // Lock keys are built by appending WORKFLOWS to each main type. For example,
                 // "A|B" gives ITEM_KEY IN ('AWORKFLOWS','BWORKFLOWS'), with outer '|' trimmed
                 // first.
                 string[] MainWorkflowItemTypes = Application.WorkflowMainItemTypes.Trim('|').Split('|');

                 // Delete DORNENO_LOCK items
                 Application.DataConn.SqlExec(string.Format("DELETE FROM DORNENO_LOCK WHERE ITEM_KEY IN ('{0}WORKFLOWS') AND CHILD_TYPE='WORKFLOW'", string.Join("WORKFLOWS','", MainWorkflowItemTypes)));
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return iCount;
        }

        public void FixArchivedChecklistEntries()
        {
            int iCount = 0;

            try
            {

                //Delete ADMINCONTREL entries  
                string sSQLDelete = "DELETE FROM ADMINCONTREL WHERE REL_TABLE='ITEM' AND REL_KEY IN (SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY='CHECKLIST' AND BOL1 = 1)";
                // Here only CHECKLIST items with BOL1 = 1 qualify, and the count is traced but not
                // returned.
                iCount = Application.DataConn.SqlExec(sSQLDelete);
                if (iCount > 0)
                {
                    Trace.WriteLine(string.Format("Removed {0} entries for archived checklists", iCount));
                }

                // Clears the CHECKLIST lock rows kept under the CHECKLISTS key.
                Application.DataConn.SqlExec("DELETE FROM DORNENO_LOCK WHERE ITEM_KEY = 'CHECKLISTS' AND CHILD_TYPE='CHECKLIST'");
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

        }

        private bool IsAdminContainerAvailable(string sAdminContainerName, string sParentItemType)
        {
            bool bResult = false;

            try
            {
                // sParentItemType is compared with IT_PARENT_KEY and the name with TEXT1, both
                // trimmed. True means a live match exists. An exception yields false.
                bResult = (Application.DataConn.SqlFirstNum("SELECT COUNT(ITEM_KEY) FROM ITEM WHERE IT_PARENT_KEY = " +
                                                            Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(sParentItemType)) +
                                                            " AND ITEMTYPE_KEY = 'ADMINCONTAINER' AND TEXT1 = " + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(sAdminContainerName)) +
                                                            " AND ITEM_DELETED IS NULL", Index.CIDX) > 0);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return bResult;
        }

        public bool UpdateOtherValues(string sFields, string sValues)
        {
            bool bResult = false;

            try
            {
                // Assigns ItemDataRow columns pairwise from two '|'-separated lists, skipping
                // blank field names. For example, "TEXT2|TEXT3" with "x|y" sets TEXT2 to x and
                // TEXT3 to y.
                if ((sFields.Length > 0) && (sValues.Length > 0))
                {
                    string[] asFields = sFields.Split('|');
                    string[] asValues = sValues.Split('|');
                    for (int i = 0; i < asFields.Length; i++)
                    {
                        sFields = DornenoGlobal.ConvertNullAndTrim(asFields[i]);
                        if (sFields.Length > 0)
                        {
                            // A value list shorter than the field list, or an unknown column,
                            // throws. In that case false is returned and earlier assignments stay
                            // in place.
                            sValues = DornenoGlobal.ConvertNullAndTrim(asValues[i]);
                            ItemDataRow[sFields] = sValues;
                        }
                    }

                    bResult = true;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return bResult;
        }
    }
}
