// The scan re-index of the background services (460) renumbers an item's scan groups, which no file declares. A scan
// group is the NUM3 of a scanned file (BOL1 '1') of the item; a new scan takes the highest plus one (OGaltaNiaBlob).
// Here the item's live scanned files get 1, 2, ... in the order of their links (SEQUENCE, then creation), so that no
// number is missing or held twice (the order is chosen: no file gives it).
using System;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class AppBlob
	{
		public void UpdateScanGroups(string sParentKey)
		{
			if (string.IsNullOrEmpty(sParentKey))
				return;
			string sRelType = m_App.Item.GetBlobRelTypeKey(m_App.Item.QueryField("ITEMTYPE_KEY", sParentKey).ConvertNullAndTrim());
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT I.ITEM_KEY FROM ITEM I, ITEMREL R WHERE R.PARENT_KEY = {0} AND R.CHILD_TYPE = 'BLOB' AND R.RELTYPE_KEY = {1}" +
				" AND I.ITEM_KEY = R.CHILD_KEY AND I.BOL1 = '1' AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL ORDER BY R.SEQUENCE, I.ITEM_CREATED", sParentKey, sRelType);
			int iGroup = 0;
			foreach (DataRow dr in dt.Rows)
				m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET NUM3 = {0} WHERE ITEM_KEY = {1}", ++iGroup, dr["ITEM_KEY"].ConvertNullAndTrim()));
		}
	}
}
