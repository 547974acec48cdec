// The MideTec site's (011) link control counts the open steps of the current user's roles: the live links below each
// role's active action book (AB_ACTIVE_<role key>, as Item.InitActionBook makes it for the role).
using System.Collections.Generic;
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUserRole
	{
		/// <summary>The current user's roles (their names, by name) and the open steps in each role's active action book;
		/// returns the number of steps of all of them, -1 when the user has no roles.</summary>
		public int GetUserRolesPendingActivityCount(out string[] asUserRoles, out int[] aiCounts)
		{
			List<string> lstRoles = new List<string>();
			List<int> lstCounts = new List<int>();
			string sUserItemKey = m_App.User == null ? string.Empty : m_App.User.UserItemKey;
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT I.SUBJECT1 FROM ITEM I INNER JOIN ITEMREL R ON R.PARENT_KEY = I.ITEM_KEY WHERE I.ITEMTYPE_KEY = 'USRROLE'"
				+ " AND I.ITEM_DELETED IS NULL AND R.CHILD_KEY = {0} AND R.ITEMREL_DELETED IS NULL ORDER BY I.SUBJECT1", sUserItemKey);
			int iTotal = 0;
			foreach (DataRow dr in dt.Rows)
			{
				string sRole = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]);
				int iCount = DornenoGlobal.ConvertNullToInt32(m_App.DataConn.SqlFirstString(m_App.ParamCommand(
					"SELECT COUNT(*) FROM ITEMREL R INNER JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY WHERE R.PARENT_KEY = {0} AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL",
					"AB_ACTIVE_" + ToUserRoleKey18(sRole))));
				lstRoles.Add(sRole);
				lstCounts.Add(iCount);
				iTotal += iCount;
			}
			asUserRoles = lstRoles.ToArray();
			aiCounts = lstCounts.ToArray();
			return lstRoles.Count == 0 ? -1 : iTotal;
		}
	}
}
