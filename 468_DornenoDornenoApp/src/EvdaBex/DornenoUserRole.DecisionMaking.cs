// User role members the TorraDex site's autocomplete, approval and notification controls (012) ask and no file
// declared, written from their callers.
using System;
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUserRole
	{
		/// <summary>The user roles whose name starts with the text typed (all when it is empty): ITEM_KEY and SUBJECT1, by
		/// name, in a table of that name.</summary>
		public DataTable GetAllUserRoles(string sTableName, string sStartsWith)
		{
			if (string.IsNullOrEmpty(sStartsWith))
				return GetAllUserRoles(sTableName);
			DataTable dt = m_App.ParamQuery(sTableName, "SELECT ITEM_KEY, SUBJECT1 FROM ITEM WHERE ITEMTYPE_KEY = 'USRROLE' AND ITEM_DELETED IS NULL AND UPPER(SUBJECT1) LIKE {0} ORDER BY SUBJECT1",
				sStartsWith.Trim().ToUpperInvariant().Replace("%", string.Empty) + "%");
			return dt;
		}

		/// <summary>The user (its item key) is in the role (its key, or its name).</summary>
		public bool LinkedWithUserRole(string sUserItemKey, string sUserRole)
		{
			if (string.IsNullOrEmpty(sUserItemKey) || string.IsNullOrEmpty(sUserRole))
				return false;
			string sRoleKey = GetUserRoleKeyFromName(sUserRole);
			if (sRoleKey.Length == 0)
				sRoleKey = sUserRole;
			return m_App.ParamQuery("ITEMREL", "SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND CHILD_KEY = {1} AND ITEMREL_DELETED IS NULL", sRoleKey, sUserItemKey).Rows.Count > 0;
		}

		/// <summary>The name of the role whose 18-character key (ToUserRoleKey18, as its action books carry it) that is;
		/// "" when it is no role's.</summary>
		public string FromUserRoleKey18(string sUserRoleKey18)
		{
			if (string.IsNullOrEmpty(sUserRoleKey18))
				return string.Empty;
			foreach (DataRow dr in GetAllUserRoles("USRROLE").Rows)
			{
				string sName = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]);
				if (string.Compare(ToUserRoleKey18(sName), sUserRoleKey18, true) == 0)
					return sName;
			}
			return string.Empty;
		}
	}
}
