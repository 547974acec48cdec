using System;
using System.Data;
using System.Text;
using System.Diagnostics;

namespace Dorneno.QuanoBex
{
    // ==============================================================================
    //
    // Provider for Overviews 
    //
    // ==============================================================================
    internal class DornenoListProviderOverviews : DornenoListProvider
    {
		internal override FieldInfo[] GetProfile()
		{
			FieldInfo[] fields = new FieldInfo[3] {
				new FieldInfo(
					"TEXT1", 
					Resources.LoadString("LIST_COLUMNHEADER_OVERVIEWS_TEXT1"), 
					"", 
					"TEXT1", 
					255, 
					50),
                new FieldInfo(
                    "ITEMTYPE_KEY2",
                    Resources.LoadString("LIST_COLUMNHEADER_OVERVIEWS_ITEMTYPE_KEY2"),
                    "[FILTERDROPDOWN]",
                    "ITEMTYPE_KEY2",
					255,
					50),
                new FieldInfo(
                    "NUM2",
                    Resources.LoadString("LIST_COLUMNHEADER_OVERVIEWS_NUM2"),
                    "[FILTERDROPDOWN]",
                    "NUM2",
					255,
					50)
			};

			return fields;
		}




		/// <summary>
		/// Get the data associated with the current overview list.  
		/// </summary>
		/// <returns></returns>
		public override DataTable GetData()
		{			
			try
			{
				StringBuilder sbSql = new StringBuilder();
				bool bWhereClauseAdded=false;

                // Without the library, LBCATALOG overviews are hidden.
                if (m_App.Config.LibraryEnabled) 
                {
                    sbSql.Append("SELECT ITEM_KEY, TEXT1, ITEMTYPE_KEY2, NUM2 FROM ITEM WHERE IT_PARENT_KEY='RPTGLOBAL' AND ITEMTYPE_KEY='REPORT' AND ITEMTYPE_KEY2 IS NOT NULL AND ITEM_DELETED IS NULL");
                }
                else
                {
                    sbSql.Append("SELECT ITEM_KEY, TEXT1, ITEMTYPE_KEY2, NUM2 FROM ITEM WHERE IT_PARENT_KEY='RPTGLOBAL' AND ITEMTYPE_KEY='REPORT' AND ITEMTYPE_KEY2 IS NOT NULL AND ITEMTYPE_KEY2 <> 'LBCATALOG' AND ITEM_DELETED IS NULL");
                }

                // Gebruikers overzichten propageren.
                sbSql.Append(" AND (ITEMTYPE_KEY2 <> 'AB_ROOT')");

				// Omdat in 3.0 Admin de $EMAIL niet wordt beheerd is het niet fatsoenlijk om $EMAIL overzichten te laten zien
                if (!m_App.Config.EmailEnabled) 
                {
				    // NUM2 is the report type; type 7 is shown only when email is enabled.
				    sbSql.Append(" AND (NUM2 <> '7')");
                }

                if (sbSql.ToString().IndexOf("WHERE") == -1)
                    bWhereClauseAdded = true;

				// Apply extra filters based on admin level?
				HandleAdminLevel(sbSql, "ITEM_KEY", m_App.User.AdminLevel, ref bWhereClauseAdded);
								
				// Process sort order, records from previous pages and
				// item with templates filter
				HandleFilterSortAndContainer(sbSql, true);

				DataSet dtSet = new DataSet();
				m_App.DataConn.SqlQuery(sbSql.ToString(), dtSet, "REPORT", Dorneno.DornenoApp.Db.Index.ITEM_PARENT);

				// Type names are resolved before the changes are preserved, so the list shows the
				// display values.
				if (dtSet.Tables.Count > 0)
				{	
					// Make persistent all modified data
					ResolveReportItemTypes(dtSet.Tables[0]);
					return GetDataTableWithChangesToBePreserved(dtSet.Tables[0]);
				}

				return null;
			}
			catch (Exception ex) 
			{
				Trace.WriteLine(ex);
			}

			return null;
		}

        /// <summary>
        /// If resolving the several report items will fail, show the item type key without any notion of a type.
        /// </summary>
        /// <param name="dtReports">The reports datatable which should be modified with the right ItemTypeKeys.</param>
        private void ResolveReportItemTypes(DataTable dtReports)
        {
            try
            {
                // OVERVIEW_ITEMTYPES holds "display:key" pairs split by '|'; a duplicate key or an
                // entry without ':' throws, and the whole resolution is then skipped.
                string[] reportItemTypes = Resources.LoadString("OVERVIEW_ITEMTYPES").Split('|');
                string[] reportTypes = Resources.LoadString("OVERVIEW_TYPES").Split('|');

                string itemType;
                int reportType;
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();

                // Create hashtable with reportItemTypes
                for (int i = 0; i < reportItemTypes.Length; i++)
                {
                    string[] itemTypeLines = reportItemTypes[i].Split(':');
                    hashtable.Add(itemTypeLines[1], itemTypeLines[0]);
                }
                // Add new column : TYPE
                dtReports.Columns.Add(new DataColumn("TYPE", typeof(string)));
                // Replace all of them with their right values
                foreach (DataRow row in dtReports.Rows)
                {
                    // Itemtype
                    // Chop extra characters.
                    itemType = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(row["ITEMTYPE_KEY2"]);
                    // Every AB_ item type is shown under the AB_ROOT name.
                    if(itemType.StartsWith("AB_")) {
                        itemType = "AB_ROOT"; 
                    }

                    if (itemType.Length > 0)
                    {
                        if (hashtable.ContainsKey(itemType))
                        {
                            itemType = hashtable[itemType].ToString();
                        }
                        else try
                            {
                                // Try to resolve the admin literal from the language bundle.
                                string literalItemType = QuanoBexGlobal.Application.GetDornenoString(string.Format("STR_M_{0}OVERVIEW", itemType), QuanoBex.Resources.Language);
                                if (literalItemType.Length > 0)
                                {
                                    hashtable.Add(itemType, literalItemType);
                                    itemType = literalItemType;
                                }
                            }
                            catch(System.Exception ex) {
                                System.Diagnostics.Trace.Write(ex);
                            }
                    }
                    row["ITEMTYPE_KEY2"] = itemType;

                    // Reporttype
                    reportType = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(row["NUM2"]);
                    // OVERVIEW_TYPES is one-based: NUM2 = 2 takes the display part of the second
                    // entry. Zero or null leaves TYPE empty.
                    if (reportType > 0)
                        row["TYPE"] = reportTypes[reportType - 1].Split(':')[0];

                }
                // Remove Num2 from the columns
                dtReports.Columns.Remove("NUM2");
                // Rename 'TYPE to 'NUM2'
                dtReports.Columns["TYPE"].ColumnName = "NUM2";
                // The operation has succeeded so commit the changes to the table.
                dtReports.AcceptChanges();
            } catch(System.Exception ex) {
                System.Diagnostics.Trace.Write(ex);
            }
        }

         /// <summary>
         /// Unlike the list, this count does not apply the library, AB_ROOT or email filters.
         /// </summary>
         public override int CountChildren(string sAdminContainerKey)
         {
            if (sAdminContainerKey.Trim().Length==0)
                return m_App.Item.CountChildren("RPTGLOBAL", "REPORT", false);
            else
                return m_App.Item.CountChildrenOfAdminContainer(sAdminContainerKey, false);
         } 

		 /// <summary>
        /// Return the key of the parent node.  
        /// </summary>
        /// <returns></returns>
        public override string ParentKey
		{
			get
			{
				return "RPTGLOBAL";
			}
		}
		
		/// <summary>
		/// Get/Set the sortfield that is used in the DataTable and list display
		/// </summary>
		public override string SortField
		{
			get 
			{
				m_sSortField = base.SortField;
				if (m_sSortField.Length <= 0)
					m_sSortField = "TEXT1"; // Default sortfield
				return m_sSortField;
			}

			set 
			{
				base.SortField = value;
			}
		}
	}
}
