/*
 * Lists entity definitions joined to their connected system, their entity type and that type's
 * DORNENO_STRING description in the user's language. The ENTITYTYPE_KEY column carries the
 * translated description, not the key. The profile's fourth arguments use the same aliases S, E
 * and ED as the query, and ED is also the alias handed to HandleFilterSortAndContainer.
 * CountChildren counts the children of one admin container or, without one, only the definitions
 * with FIXED = '0'.
 */
using System;
using System.Text;

using System.Data;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
    class DornenoListProviderEntityDefinition : DornenoListProvider
    {
        internal override FieldInfo[] GetProfile()
        {
            return new FieldInfo[]{
            new FieldInfo("SYSTEM_CODE", Resources.LoadString("LIST_COLUMNHEADER_ENTITYDEFINITION_SYSTEM_CODE"), "[FILTERDROPDOWN]", "S.SYSTEM_KEY", 250 /* px */, 30 /* % */),
            new FieldInfo("ENTITYTYPE_KEY", Resources.LoadString("LIST_COLUMNHEADER_ENTITYDEFINITION_ENTITYTYPE_KEY"), "[FILTERDROPDOWN]", "E.ENTITYTYPE_KEY", 250 /* px */, 40 /* % */),
            new FieldInfo("DESCRIPTION", Resources.LoadString("LIST_COLUMNHEADER_ENTITYDEFINITION_DESCRIPTION"), "", "ED.DESCRIPTION",  250 /* px */, 80 /* % */),
            new FieldInfo("MARK", Resources.LoadString("LIST_COLUMNHEADER_ENTITYDEFINITION_COLLECTION_ID"), "", "ED.MARK",  80 /* px */, 40 /* % */)
            };
        }

        public override DataTable GetData()
        {
            DataTable dt = null;

            try
            {
                // Entity types with no string row in the user's language are left out by the inner
                // join. The language is passed through SqlEncode before it is inserted.
                StringBuilder sQuery = new StringBuilder("SELECT S.SYSTEM_CODE, ED.DESCRIPTION, DS.DESCRIPTION AS ENTITYTYPE_KEY, ED.ENTITYDEFINITION_KEY AS ITEM_KEY, ED.MARK FROM ENTITYDEFINITION ED, CONNECTSYSTEMS S, ENTITYTYPE E, DORNENO_STRING DS WHERE ED.SYSTEM_KEY = S.SYSTEM_KEY AND ED.ENTITYTYPE_KEY = E.ENTITYTYPE_KEY AND E.STRING_KEY = DS.STRING_KEY AND DS.LANGUAGE_CODE = " + m_App.DataConn.SqlEncode(m_App.User.Language));
                var bAdminLevelSqlIsComplete = false;
                HandleAdminLevel(sQuery, "ENTITYDEFINITION_KEY", m_App.User.AdminLevel, ref bAdminLevelSqlIsComplete);

                HandleFilterSortAndContainer(sQuery, false, "ENTITYDEFINITION", "ED");
                DataSet oDS = new DataSet();
                // The table is named EntityDefinition here and is read back by that name below.
                m_App.DataConn.SqlQuery(sQuery.ToString(), oDS, "EntityDefinition");
                if (oDS.Tables.Count > 0)
                {
                    dt = oDS.Tables["EntityDefinition"];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return dt;

        }

        public override int CountChildren(string sAdminContainerKey)
        {
            int iCount = 0;
            try
            {
                // A null key throws here; the catch logs it and the method returns 0.
                if (sAdminContainerKey.Length > 0)
                {
                    iCount = m_App.Item.CountChildrenOfAdminContainer("ENTITYDEFINITION", sAdminContainerKey, /*fDescendants*/false);
                }
                else
                {
                    iCount = m_App.DataConn.SqlFirstNum("SELECT COUNT(ENTITYDEFINITION_KEY) FROM ENTITYDEFINITION WHERE FIXED = '0'");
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
                return "ENTITYDEFINITION";
            }
        }
    }
}
