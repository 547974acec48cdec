/*
 * Builds the column layout and the rows for an editable grid of the values of one table item,
 * whose key is parameter 0, with parameter 1 as the current level and parameter 2 passed to string
 * lookups. GetProfile reads a system profile ("TABLECONDEF" when the table has exactly one sub
 * level, "MULTITABLECONDEF" otherwise), puts a DELETE column first and then adds one column for
 * each profile row whose TABLE_LEVEL does not exceed the level. GetData selects the TABLECON
 * children of the table item, with one TEXTn pair per level, then applies the shared filter and a
 * sort, and passes the result to GetDataTableWithChangesToBePreserved. GetFieldTitle supplies the
 * sub level titles that GetProfile uses both to choose the profile and to title its columns.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Diagnostics;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp.Db;
using GaltaNiaTable = Dorneno.GaltaNias.OGaltaNiaTable;


namespace Dorneno.QuanoBex
{
	internal class DornenoListProviderTableValues : DornenoListProvider
	{
        internal override FieldInfo[] GetProfile()
        {

            // Every profile column gets nListview as its fifth FieldInfo argument; nEdit is set
            // again for each column inside the loop below.
            int nListview = 255;
            int nEdit = 20;
            // GetFieldTitle returns an empty list when the table item cannot be loaded, so a count
            // of 0 takes the multi-table branch.
            ArrayList sFields = GetFieldTitle(GetParameter(0));
            int iProfileCount = 0;
            bool useTableCondef = false;
            string defProfile = "MULTITABLECONDEF";

            //if the parameter for the table keys is empty we are in the table configuration form so just use TABLECONDEF for 1 table
            if (sFields.Count == 1)
            {
                defProfile = "TABLECONDEF";
                useTableCondef = true;
            }

            EvdaBex.DornenoProfile oSystemProfile = new EvdaBex.DornenoProfile(m_App, defProfile, EvdaBex.DornenoProfile.ProfileType.TABLE);
            if (useTableCondef)
            {
                // Example: a one-level table whose TABLECONDEF profile has 4 rows gets 5 slots,
                // with slot 0 for DELETE.
                iProfileCount = oSystemProfile.ProfileDataTable.Rows.Count + 1; // 1 extra for the DELETE column
            }
            else
            {
                // The deepest level, where the level equals the number of sub levels, gets one
                // slot more than the other levels. Example: with 3 sub levels, level 3 gives 3 + 3
                // = 6 slots and level 2 gives 2 + 2 = 4.
                if (EvdaBex.DornenoGlobal.ConvertNullToInt32(GetParameter(1)) == sFields.Count)
                {
                    iProfileCount = EvdaBex.DornenoGlobal.ConvertNullToInt32(GetParameter(1)) + 3; // we need extra columns for SEQUENCE, FILTER and DELETE
                }
                else
                {
                    iProfileCount = EvdaBex.DornenoGlobal.ConvertNullToInt32(GetParameter(1)) + 2; // we need extra columns for SEQUENCE, at the end of the list and DELETE
                }
            }

            FieldInfo[] oColumnProfile = new FieldInfo[iProfileCount];
            string sTableLevelList = "";
            string sFieldName = "";
            string sColumnName = "";
            int p = 0;
            // Slot 0 always holds the DELETE column. Profile columns start at slot 1 because p is
            // incremented before each write.
            oColumnProfile[p] = new FieldInfo("DELETE", "", "[DELETE]", "", nListview, 2);

            for (int i = 0; i < oSystemProfile.ProfileDataTable.Rows.Count; i++)
            {
                string sTableLevel = EvdaBex.DornenoGlobal.ConvertNullAndTrim(oSystemProfile.ProfileDataTable.Rows[i]["TABLE_LEVEL"]);
                // A profile row with an empty TABLE_LEVEL is always kept. Otherwise its number
                // must be at most parameter 1. Example: at level 2, rows with TABLE_LEVEL 1 and 2
                // are kept and rows with 3 are skipped.
                if (sTableLevel.Length == 0 || (int)EvdaBex.DornenoGlobal.ConvertStrToNum(sTableLevel) <= (int)EvdaBex.DornenoGlobal.ConvertStrToNum(GetParameter(1))) 
                {
                    p++;
                    sFieldName = "";

                    string sTitle = string.Empty;
                    string sOptions = string.Empty;
                    string sOptions2 = string.Empty;
                    string sSortField = string.Empty;
                    string stringKey = string.Empty;
                    sTableLevel = string.Empty;

                    sFieldName = EvdaBex.DornenoGlobal.ConvertNullAndTrim(oSystemProfile.ProfileDataTable.Rows[i]["FIELD"]);

                    // With TABLECONDEF, or for the BOL1 field, the title is a localized string
                    // looked up by STRING_KEY. Otherwise the n-th kept row takes the n-th sub
                    // level title. A row that has no matching sub level keeps an empty title.
                    if (useTableCondef || string.Compare(sFieldName, "BOL1", true) == 0)
                    {
                        stringKey = EvdaBex.DornenoGlobal.ConvertNullAndTrim(oSystemProfile.ProfileDataTable.Rows[i]["STRING_KEY"]);
                        sTitle = m_App.GetDornenoString(stringKey, GetParameter(2));
                    }
                    else if (sFields.Count >= p)
                    {
                        sTitle = Convert.ToString(sFields[p - 1]);
                    }

                    string sReadOnly = EvdaBex.DornenoGlobal.ConvertNullAndTrim(oSystemProfile.ProfileDataTable.Rows[i]["READONLY"]);

                    // TEXT fields build up a pipe-separated list such as "TEXT1|TEXT2". Because
                    // the current field is appended before its options are built, the LEVELLIST of
                    // a column includes that column itself.
                    if (sFieldName.StartsWith("TEXT"))
                    {
                        if (sTableLevelList.Length == 0)
                        {
                            sTableLevelList = sFieldName;
                        }
                        else
                        {
                            sTableLevelList = sTableLevelList + '|' + sFieldName;
                        }
                    }

                    // BOL1 becomes a boolean column with [BF:1] and edit width 10. SEQUENCE is
                    // renamed to IT_SEQUENCE, the name GetData selects. Every other field gets
                    // width 30. The sort field is copied after the rename, so it follows the new
                    // name.
                    if (string.Compare(sFieldName, "BOL1", true) == 0)
                    {
                        sOptions = "[BF:1]";
                        nEdit = 10;
                    }
                    else if (string.Compare(sFieldName, "SEQUENCE", true) == 0)
                    {
                        sFieldName = "IT_SEQUENCE";
                        nEdit = 10;
                    }
                    else
                    {
                        nEdit = 30;
                    }

                    sSortField = sFieldName;

                    if (string.Compare(sReadOnly, "1", true) == 0)
                    {
                        sOptions = sOptions + "[READONLY]";
                    }
                    else
                    {
                        sOptions = sOptions + "[EDIT]";
                    }

                    // add drop down
                    if (i < EvdaBex.DornenoGlobal.ConvertNullToInt32(GetParameter(1)) - 1)
                    {
                        sOptions2 = "[DROPDOWN:" + GetParameter(0) + "][TABLELEVEL:" + ((int)i + 1).ToString() + "][LEVELLIST:" + sTableLevelList + "][CONVERTTODROPDOWN]";
                        sOptions = sOptions + sOptions2;
                    }
                    oColumnProfile[p] = new global::Dorneno.QuanoBex.FieldInfo(sFieldName.ToUpper(), sTitle, sOptions, sSortField.ToUpper(), nListview, nEdit);
                }
            }
            return oColumnProfile;
        }

        public override DataTable GetData()
        {
            string sItemKey = "";
            DataSet oDs = new DataSet();
            GaltaNiaTable oParent;
            sItemKey = GetParameter(0);
            // iLevel decides how many TEXTn columns are selected and, when the table has several
            // sub levels, the NUM1 bound and which TEXTn must be filled.
            int iLevel = EvdaBex.DornenoGlobal.ConvertNullToInt32(GetParameter(1));
            
            StringBuilder sbSql = new StringBuilder();

            try
			{
				oParent = new GaltaNiaTable(sItemKey);
                
                oParent.Application = m_App; // set for language

                oParent.CurrentLevel = iLevel;
      
                string sortFld = string.Empty;

				ArrayList htLevels = new ArrayList();
                htLevels = oParent.SubLevels;

				string sItemTypeKey = "TABLECON";

                // IT_SEQUENCE and BOL1 are selected under the names that GetProfile gives to its
                // SEQUENCE and BOL1 columns.
                string sFields = "ITEM_KEY, IT_PARENT_KEY, ITEMTYPE_KEY, TEXT1 AS TABLE_KEY_DESC, SUBJECT1, IT_SEQUENCE , BOL1 ";
                // Each level i adds TEXTi twice, once as TABLE_LEVEL_DESC_i and once under its own
                // name. With no SortField set, the sort lists every level in order, so iLevel 2
                // gives " TEXT1 ,TEXT2". With a SortField, that field is used once, followed by "
                // DESC " when sorting descending.
                for (int i = 1; i <= iLevel; i++)
                {
                    sFields = sFields + " ,TEXT" + i.ToString() + " AS TABLE_LEVEL_DESC_" + i.ToString() + ", TEXT" + i.ToString() + "";
                    if (!string.IsNullOrEmpty(SortField))
                    {
                        if (sortFld.Length == 0)
                        {
                            sortFld = this.SortField;
                            if (this.SortDescending)
                                sortFld += " DESC ";
                        }
                    }
                    else
                    {
                        if (sortFld.Length == 0)
                            sortFld = " TEXT" + i.ToString();
                        else
                            sortFld = sortFld + " ,TEXT" + i.ToString();
                    }
                }
                // A table with a single sub level orders by IT_SEQUENCE, replacing both the
                // caller's sort and the TEXT default. The unknown-field check below can still
                // replace it.
                if (htLevels.Count == 1)
                    sortFld = " IT_SEQUENCE"; 
                sbSql.Append("SELECT " + sFields + " FROM ITEM WHERE IT_PARENT_KEY=" + m_App.DataConn.SqlEncode(sItemKey) +
                    " AND ITEMTYPE_KEY=" + m_App.DataConn.SqlEncode(sItemTypeKey) + " AND ITEM_DELETED IS NULL ");

                // With one sub level, only rows with a null NUM1 are kept. With several, NUM1 must
                // be null or at most iLevel, and the current level's TEXT must be filled. With no
                // sub levels, neither condition is added.
                if (htLevels.Count == 1)
                    sbSql.Append(" AND NUM1 IS NULL");
                else if (htLevels.Count > 1)
                    sbSql.Append(" AND (NUM1 IS NULL OR NUM1 <= " + iLevel.ToString() + ") AND TEXT" + iLevel.ToString() + " IS NOT NULL ");

                HandleFilter(sbSql);

                //check to see if the sort field is actually used as a column, if not, log warning and set to TEXT1
                if (SortField.Length > 0 && sFields.IndexOf(SortField, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    Trace.WriteLine(string.Format("Unknown field used for sort in table values {0}", SortField), "WARNING");
                    SortField = sortFld = "TEXT1";
                }

                // This fallback is reached when iLevel is 0 or less and no other sort has been
                // set.
                if(string.IsNullOrEmpty(sortFld))
                    sortFld = "TEXT1"; 

                sbSql.Append(" ORDER BY " + sortFld);
                m_App.DataConn.SqlQuery(sbSql.ToString(), oDs, "ITEM", Index.Filtering);
                
                return GetDataTableWithChangesToBePreserved(oDs.Tables[0]);
			}
            catch (Exception ex)
            {
                // Any failure while building or running the query is only traced, and execution
                // falls through to return a table below.
                Trace.Write(ex);
            }
			// After a failure the DataSet may hold no table, so an empty one is added first.
			if (oDs.Tables.Count == 0)
				oDs.Tables.Add("ITEM");
			return GetDataTableWithChangesToBePreserved(oDs.Tables[0]);
        }


        /// <summary>
        /// Returns the SubLevels list of the table item with the given key. If creating the table
        /// item or reading its sub levels throws, the error is traced and an empty list is
        /// returned.
        /// </summary>
        public ArrayList GetFieldTitle(string sItemKey)
        {

            ArrayList htLevels = new ArrayList();
            try
            {
                GaltaNiaTable oParent = new GaltaNiaTable(sItemKey);
                oParent.Application = m_App; // set for language
                htLevels = oParent.SubLevels;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return htLevels;

        }

        /// <summary>
        /// Unlike the other list providers, there is no default here. An empty SortField reaches
        /// GetData, which then sorts by the TEXTn columns.
        /// </summary>
        public override string SortField
        {
            get
            {
                return base.SortField;
            }
            set
            {
                base.SortField = value;
            }
        }
	}
}
