using System;
using System.Data;
using System.Text;
using System.Diagnostics;

namespace Dorneno.QuanoBex
{
    // ==============================================================================
    //
    // Provider for Validationsets
    //
    // ==============================================================================
    internal class DornenoListProviderValidationsets : DornenoListProvider
    {
		internal override FieldInfo[] GetProfile()
		{
			FieldInfo[] fields = new FieldInfo[2] {
				new FieldInfo(
					"TEXT1", 
					Resources.LoadString("LIST_COLUMNHEADER_VALIDATIONSET_TEXT1"), 
					"", 
					"TEXT1", 
					255, 
					50),
				new FieldInfo(
					"ITEMTYPE_KEY2",
					Resources.LoadString("LIST_COLUMNHEADER_VALIDATIONSET_ITEMTYPE_KEY2"),
					"[FILTERDROPDOWN]",
					"ITEMTYPE_KEY2",
					255,
					50)
			};

			return fields;
		}




		/// <summary>
		/// Get the data associated with the current validation set list.  
		/// </summary>
		/// <returns></returns>
		public override DataTable GetData()
		{			
			try
			{
				StringBuilder sbSql = new StringBuilder();
				// Starts true although the base query already has a WHERE; HandleAdminLevel gets
				// this value by reference.
				bool bWhereClauseAdded = true;

				// base query on item with type 'VALIDATIONSET' and parent is 'VALIDATIONSETS'
				sbSql.Append("SELECT ITEM_KEY, TEXT1, ITEMTYPE_KEY2, NUM2 FROM ITEM WHERE IT_PARENT_KEY='VALIDATIONSETS' AND ITEMTYPE_KEY='VALIDATIONSET' AND ITEMTYPE_KEY2 IS NOT NULL AND ITEM_DELETED IS NULL");

				// Apply extra filters based on admin level?
				HandleAdminLevel(sbSql, "ITEM_KEY", m_App.User.AdminLevel, ref bWhereClauseAdded);
								
				// Process sort order, records from previous pages and
				// item with templates filter
				HandleFilterSortAndContainer(sbSql, true);

				DataSet dtSet = new DataSet();
				m_App.DataConn.SqlQuery(sbSql.ToString(), dtSet, "VALIDATIONSETS", Dorneno.DornenoApp.Db.Index.ITEM_PARENT);

				if (dtSet.Tables.Count > 0)
				{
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
        /// An empty or whitespace-only container key counts VALIDATIONSET items under
        /// VALIDATIONSETS; otherwise the admin container is counted.
        /// </summary>
        public override int CountChildren(string sAdminContainerKey)
        {
            if (sAdminContainerKey.Trim().Length == 0)
                return m_App.Item.CountChildren("VALIDATIONSETS", "VALIDATIONSET");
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
				return "VALIDATIONSETS";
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
