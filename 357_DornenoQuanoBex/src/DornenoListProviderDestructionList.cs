/*
 * Lists destruction lists under the fixed parent DESTRUCTIONLISTS, split into three states by list
 * parameter 0: TEMPLATE, DESTROYED or any other value. StatusCondition turns that parameter into a
 * NUM1 range. GetData, CountChildren (when no container is given) and GetAdminContainers all put
 * that range into their SQL. GetData also replaces ITEMTYPE_KEY2 codes with names from the
 * DISPOSALLIST_ITEMTYPES resource before passing the table to
 * GetDataTableWithChangesToBePreserved. GetProfile's first header and its date column depend on
 * the same parameter.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
    class DornenoListProviderDestructionList : DornenoListProvider
    {
        internal override FieldInfo[] GetProfile()
        {
            FieldInfo[] fieldInfos = null;

            try
            {
                // There are three slots, but the third one, the destruction date column, is filled
                // only for DESTROYED and stays null for the other states.
                fieldInfos = new FieldInfo[3];
                // The header resource key ends with parameter 0; for example, TEMPLATE gives
                // LIST_COLUMNHEADER_DISPOSALLIST_TEMPLATE.
                fieldInfos[0] = new FieldInfo("TEXT1", Resources.LoadString("LIST_COLUMNHEADER_DISPOSALLIST_" + GetParameter(0)), "", "TEXT1", 100, 50);
                fieldInfos[1] = new FieldInfo("ITEMTYPE_KEY2", Resources.LoadString("LIST_COLUMNHEADER_DISPOSALLIST_ITEMTYPE"), "[FILTERDROPDOWN]", "ITEMTYPE_KEY2", 100, 50);
                if (string.Compare(GetParameter(0), "DESTROYED", true) == 0)
                {
                    fieldInfos[2] = new FieldInfo("DATE1", Resources.LoadString("LIST_COLUMNHEADER_DISPOSALLIST_DESTRUCTION_DATE"), "", "DATE1", 100, 50);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return fieldInfos;
        }

        public override DataTable GetData()
        {
            try
            {
                var query = new StringBuilder();
                bool bAdminLevelSqlIsComplete = false;
                // The SQL ends with AND and no space. StatusCondition starts and ends with a
                // space, which keeps the words apart on both sides.
                query.Append("SELECT ITEM_KEY, TEXT1, ITEMTYPE_KEY2, DATE1 FROM ITEM WHERE IT_PARENT_KEY = 'DESTRUCTIONLISTS' AND ITEMTYPE_KEY= 'DESTRUCTIONLIST' AND");
                query.Append(StatusCondition);
                query.Append("AND ITEM_DELETED IS NULL");

                HandleAdminLevel(query, "ITEM_KEY", m_App.User.AdminLevel, ref bAdminLevelSqlIsComplete);

                HandleFilterSortAndContainer(query, true);

                var set = new DataSet();
                m_App.DataConn.SqlQuery(query.ToString(), set, "ITEM", Dorneno.DornenoApp.Db.Index.PX_PARENT_KEY);
                if (set != null && set.Tables.Count > 0)
                {
                    // Names replace the codes before the table is handed on, so from here on
                    // ITEMTYPE_KEY2 holds display text.
                    ResolveDisposalItemTypes(set.Tables[0]);
                    return GetDataTableWithChangesToBePreserved(set.Tables[0]);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return null;
        }

        private void ResolveDisposalItemTypes(DataTable dtDisposalLists)
        {
            try
            {
                // Each part of the resource is split on ':' into a name before the colon and a
                // code after it.
                var disposal_itemtypes = Resources.LoadString("DISPOSALLIST_ITEMTYPES").Split(new char[] { '|' });
                string sItenType = string.Empty;

                Hashtable htItemTypes = new Hashtable();
                for (int i = 0; i < disposal_itemtypes.Length; i++)
                {
                    string[] sItems = disposal_itemtypes[i].Split(new char[] { ':' });
                    // The map goes from the part after the colon to the part before it; for
                    // example, the entry 'A:B' makes a row holding 'B' show 'A'. A part without a
                    // colon, or a repeated code, throws here; the catch logs it and no row is
                    // changed.
                    htItemTypes.Add(sItems[1], sItems[0]);
                }

                foreach (DataRow dr in dtDisposalLists.Rows)
                {
                    sItenType = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]);
                    // Empty codes and codes not found in the map are left as they are.
                    if (sItenType.Length > 0 && htItemTypes.ContainsKey(sItenType))
                    {
                        sItenType = htItemTypes[sItenType].ToString();
                        dr["ITEMTYPE_KEY2"] = sItenType;
                    }
                }
                // The changes are accepted so the replaced names are not seen as pending edits.
                dtDisposalLists.AcceptChanges();
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Get a condition for Template, Custody, Destroyed.
        /// </summary>
        private string StatusCondition
        {
            get
            {
                string sCondition = string.Empty;

                try
                {
                    // Matching ignores case, and any value other than TEMPLATE or DESTROYED,
                    // including an empty one, selects the range between them. Example: TEMPLATE
                    // gives NUM1 = 0, DESTROYED gives NUM1 = 100, and anything else gives 0 < NUM1
                    // < 100.
                    string sParameter = GetParameter(0);
                    if (string.Compare(sParameter, "TEMPLATE", true) == 0)
                    {
                        sCondition = " NUM1 = 0 ";
                    }
                    else if (string.Compare(sParameter, "DESTROYED", true) == 0)
                    {
                        sCondition = " NUM1 = 100 ";
                    }
                    else
                    {
                        sCondition = " NUM1 > 0 AND NUM1 < 100 ";
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }

                return sCondition;
            }
        }

		public override int CountChildren(string sAdminContainerKey)
		{
			if (string.IsNullOrEmpty(sAdminContainerKey))
            {
                // Counts with the same parent, type and status conditions as GetData.
                return m_App.DataConn.SqlFirstNum("SELECT COUNT(ITEM_KEY) AS CNT FROM ITEM WHERE ITEMTYPE_KEY = 'DESTRUCTIONLIST' AND IT_PARENT_KEY = 'DESTRUCTIONLISTS' AND" + this.StatusCondition + "AND ITEM_DELETED IS NULL", Dorneno.DornenoApp.Db.Index.PX_PARENT_KEY);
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
                return "DESTRUCTIONLISTS";
            }
        }

		public override string SortField
		{
			get
			{
				m_sSortField = base.SortField;
				if (m_sSortField.Length <= 0)
				{
					m_sSortField = "TEXT1";
				}
				return m_sSortField;
			}
			set
			{
				base.SortField = value;
			}
		}

        public override DataTable GetAdminContainers()
        {
            // The same status condition used by GetData is handed to the base overload.
            return GetAdminContainers(this.StatusCondition);
        }
    }
}
