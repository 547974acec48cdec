/*
 * Lists the document mailing codes stored directly under DOCMAILINGCODE that are not deleted and
 * have a TEXT1. It applies the base class's admin-level, filter, sort and container clauses and
 * returns the queried table without further processing.
 */
using System;
using System.Data;
using System.Text;
using System.Diagnostics;

namespace Dorneno.QuanoBex
{
	class DornenoListProviderDocumentMailingCodes : DornenoListProvider
	{
		public override DataTable GetData()
		{
			try
			{
				StringBuilder sQuery = new StringBuilder();
				DataSet oDS = new DataSet();
				bool bAdminLevelSqlIsComplete = false;

				// The trailing space separates this clause from the admin-level SQL appended next.
				sQuery.Append("SELECT IT_SEQUENCE, TEXT1, BOL8, ITEM_KEY, ITEMPROFILE_KEY, ITEMPROFILE_KEY2, ITEMTYPE_KEY2, BOL9, STRING_KEY, NUM1 FROM ITEM WHERE IT_PARENT_KEY='DOCMAILINGCODE' AND ITEM_DELETED IS NULL AND TEXT1 IS NOT NULL ");

				HandleAdminLevel(sQuery, "ITEM_KEY", m_App.User.AdminLevel, ref bAdminLevelSqlIsComplete);
				HandleFilterSortAndContainer(sQuery, false, "ITEM");

				m_App.DataConn.SqlQuery(sQuery.ToString(), oDS, "ITEM", Dorneno.DornenoApp.Db.Index.PX_PARENT_KEY);

				if (oDS.Tables.Count > 0)
				{
					return oDS.Tables[0];
				}
			}
			catch (Exception ex)
			{
                Trace.WriteLine(ex);
			}
			return null;
		}
    }
}
