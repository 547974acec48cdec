/*
 * Lists the mailing codes linked to CONTACTMAILINGCODE through ITEMREL, keeping only items and
 * relations that are not deleted and that have TEXT1 or SUBJECT1 set. After the query, an empty
 * TEXT1 is filled from SUBJECT1. The table is then sorted in memory by SortField, and a sorted
 * copy is returned.
 */
using System.Data;
using System.Text;
using System.Diagnostics;

namespace Dorneno.QuanoBex
{
	class DornenoListProviderContactMailingCodes : DornenoListProvider
	{
		public override DataTable GetData()
		{
			try
			{
                StringBuilder query = new StringBuilder();
				DataSet oDS = new DataSet();
				bool bAdminLevelSqlIsComplete = false;

				query.Append("SELECT I.IT_SEQUENCE, I.TEXT1, I.SUBJECT1, I.BOL8, I.ITEM_KEY, I.ITEMPROFILE_KEY, I.ITEMPROFILE_KEY2, I.ITEMTYPE_KEY2, I.BOL9, I.STRING_KEY, I.NUM1 FROM ITEM I, ITEMREL R WHERE ");
				query.Append(" R.PARENT_KEY='CONTACTMAILINGCODE' AND R.CHILD_TYPE='TABLECON' AND I.ITEM_KEY = R.CHILD_KEY AND I.ITEM_DELETED IS NULL AND R.ITEMREL_DELETED IS NULL ");
				query.Append(" AND (I.TEXT1 IS NOT NULL OR I.SUBJECT1 IS NOT NULL)");

				HandleAdminLevel(query, "ITEM_KEY", m_App.User.AdminLevel, ref bAdminLevelSqlIsComplete);
				HandleFilterSortAndContainer(query, false, "ITEM");

				m_App.DataConn.SqlQuery(query.ToString(), oDS, "ITEM", Dorneno.DornenoApp.Db.Index.PX_TEXT1);
                if (oDS.Tables.Count > 0)
                {
                    foreach (DataRow dr in oDS.Tables[0].Rows)
                    {
                        // Example: a row with TEXT1 null and SUBJECT1 'Newsletter' gets TEXT1
                        // 'Newsletter', while a row where both are set keeps its own TEXT1.
                        if (EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]).Length == 0 && EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]).Length != 0)
                        {
                            dr["TEXT1"] = EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]);
                        }
                    }

                    //Sort DataView
                    oDS.Tables[0].DefaultView.Sort = this.SortField;
                    // The sort runs on the DefaultView after the fill-in, so rows whose TEXT1 came
                    // from SUBJECT1 are ordered by that value. AcceptChanges keeps the fill-in
                    // from counting as an edit.
                    oDS.Tables[0].AcceptChanges();

                    // ToTable returns a new table in view order rather than the queried table.
                    return oDS.Tables[0].DefaultView.ToTable();
                }
			}
			catch (System.Exception ex)
			{
                Trace.WriteLine(ex);
			}
			
			return null;
		}
	}
}
