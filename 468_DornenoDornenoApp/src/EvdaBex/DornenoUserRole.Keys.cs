// A user role's keys: the role is a USRROLE item named by SUBJECT1; its action books carry the role's 18-character key
// (the name without characters that may not stand in a key, as OGaltaNiaUserRole.InitActionBooksForUserRole makes
// them). The role of a name is looked up once and kept in memory until the role is renamed.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUserRole
	{
		public string ToUserRoleKey18(string sUserRoleName)
		{
			return DornenoUser.ToUserKey18(ReplaceIllegalCharacters(sUserRoleName, String.Empty));
		}

		/// <summary>The root of the role's action books.</summary>
		public string GetActionBookKey(string sUserRoleName)
		{
			string sKey18 = ToUserRoleKey18(sUserRoleName);
			return sKey18.Length == 0 ? String.Empty : "AB_ROOT_" + sKey18;
		}

		private static string NameCacheKey(string sUserRoleName)
		{
			return "USERROLEKEY_" + (sUserRoleName ?? String.Empty).Trim().ToUpperInvariant();
		}

		/// <summary>The item key of the live role of that name (case-insensitive); "" when none.</summary>
		public static string GetUserRoleKeyFromName(string sUserRoleName, App app, bool bUseCache)
		{
			if (String.IsNullOrEmpty(sUserRoleName))
				return String.Empty;
			string sCacheKey = NameCacheKey(sUserRoleName);
			string sKey = bUseCache ? app.Cache.InMemoryCache[sCacheKey] as string : null;
			if (sKey == null)
			{
				sKey = app.DataConn.SqlFirstString(app.ParamCommand("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'USRROLE' AND ITEM_DELETED IS NULL AND UPPER(SUBJECT1) = {0}",
					sUserRoleName.Trim().ToUpperInvariant())).ConvertNullAndTrim();
				app.Cache.InMemoryCache[sCacheKey] = sKey;
			}
			return sKey;
		}

		/// <summary>Forgets the role found for the name (after a role was renamed).</summary>
		public void ClearUserRoleKeyFromNameCache(string sUserRoleName)
		{
			m_App.Cache.InMemoryCache.Remove(NameCacheKey(sUserRoleName));
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private Dorneno.EvdaBex.DornenoUserRole m_urUserRole;

		/// <summary>The user roles of the application.</summary>
		public Dorneno.EvdaBex.DornenoUserRole UserRole
		{
			get { return m_urUserRole ?? (m_urUserRole = new Dorneno.EvdaBex.DornenoUserRole(this)); }
		}
	}
}
