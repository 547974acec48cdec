using System;
using System.Data;
using System.Text;
using System.Diagnostics;

namespace Dorneno.QuanoBex
{
	
    // ==============================================================================
    //
    // QR SplitterPages provider
    //
    // ==============================================================================
    public class DornenoListProviderQRSplitterPages : DornenoListProvider
    {
		internal override FieldInfo[] GetProfile()
		{
			FieldInfo[] fields = new FieldInfo[2] {
				new FieldInfo(
					"SUBJECT1",
					Resources.LoadString("LIST_COLUMNHEADER_QRSPLITTERPAGES_SUBJECT1"),
					"",
					"SUBJECT1",
					255,
					50),
				new FieldInfo(
					"SUBJECT2",
					Resources.LoadString("LIST_COLUMNHEADER_QRSPLITTERPAGES_SUBJECT2"),
					"",
					"SUBJECT2",
					255,
					50)
            };
            return fields;
        }


		// List with alle qrsplitterpages of the application
		public override DataTable GetData()
		{
            try
            {

                StringBuilder sbSql = new StringBuilder();
                // Starts false because the query already contains a WHERE, so admin-level filters
                // are appended with AND.
                bool bWhereClauseAdded = false;

                // Lists QR splitter pages that are not deleted, wherever they are in the tree.
                sbSql.Append("SELECT ITEM_KEY, SUBJECT1, SUBJECT2 FROM ITEM WHERE ITEMTYPE_KEY = 'QRSPLITTERPAGE' AND ITEM_DELETED IS NULL");

                // Apply extra filters based on admin level?
                HandleAdminLevel(sbSql, "ITEM_KEY", m_App.User.AdminLevel, ref bWhereClauseAdded);

                // Process sort order, records from previous pages and
                // item with templates filter
                HandleFilterSortAndContainer(sbSql, true);

                DataSet dtSet = new DataSet();
                m_App.DataConn.SqlQuery(sbSql.ToString(), dtSet, "ITEM", Dorneno.DornenoApp.Db.Index.ITEM_PARENT);

                if (dtSet.Tables.Count > 0)
                {
                    return dtSet.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

			return null;
		}


        /// <summary>
        /// An empty or whitespace-only key counts pages under QRSPLITTERPAGES, whereas the list is
        /// not limited to that parent.
        /// </summary>
        public override int CountChildren(string sAdminContainerKey)
        {
            if (sAdminContainerKey.Trim().Length == 0)
                return m_App.Item.CountChildren("QRSPLITTERPAGES", "QRSPLITTERPAGE");
            else
                return m_App.Item.CountChildrenOfAdminContainer(sAdminContainerKey, false);
        }


        /// <summary>
        /// Return the key of the parent node. Function is used when building the DORNENO Administration node tree.   
        /// </summary>
        /// <returns></returns>
        public override string ParentKey
        {
            get
            {
                return "QRSPLITTERPAGES";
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
					m_sSortField = "SUBJECT1"; // Default sortfield
				return m_sSortField;
			}

			set 
			{
				base.SortField = value;
			}
		}

	}
}
