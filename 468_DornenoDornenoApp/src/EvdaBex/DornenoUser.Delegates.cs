// What the object model (304) asks of the user beside the name: delegation (a user item's TEXT2 lists,
// ';'-separated, the users who act for that user), user counts per user type (the NUM5 type flags of enabled user
// items), the user's profiles (DORNENO_USER.USERPROFILE_KEY) and users of the same full name.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		private const string USERS_SQL = "SELECT ITEM_KEY, TEXT2, TEXT7, FIRSTNAME, PREFIX, SURNAME, NUM5, BOL6 FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL";

		private DataTable Users()
		{
			return m_App.ParamQuery("ITEM", USERS_SQL);
		}

		private static bool ListHolds(string sList, string sName)
		{
			foreach (string s in (sList ?? String.Empty).Split(';', '|'))
				if (String.Compare(s.Trim(), sName, true) == 0)
					return true;
			return false;
		}

		/// <summary>The users (a |-list) who list this user among those who act for them; kept in memory until
		/// ResetDelegatedUsers.</summary>
		public string GetDelegateForUsers()
		{
			string sCacheKey = "DELEGATEFOR_" + UserName;
			string s = m_App.Cache.InMemoryCache[sCacheKey] as string;
			if (s == null)
			{
				List<string> lst = new List<string>();
				foreach (DataRow dr in Users().Rows)
					if (ListHolds(dr["TEXT2"].ConvertNullAndTrim(), UserName))
						lst.Add(dr["TEXT7"].ConvertNullAndTrim().ToUpperInvariant());
				s = String.Join("|", lst.ToArray());
				m_App.Cache.InMemoryCache[sCacheKey] = s;
			}
			return s;
		}

		/// <summary>Forgets whom the listed users (a |-list) act for, after a user's delegates changed.</summary>
		public void ResetDelegatedUsers(string sUserNames)
		{
			foreach (string s in (sUserNames ?? String.Empty).Split('|', ';'))
				if (s.Trim().Length > 0)
					m_App.Cache.InMemoryCache.Remove("DELEGATEFOR_" + Normalize(s));
		}

		/// <summary>The number of enabled users of the type (its flag in NUM5); counted once, then kept up to date by
		/// UpdateUserCount until ResetUserCounts.</summary>
		public int GetUserCount(DornenoUserType type)
		{
			string sCacheKey = "USERCOUNT_" + (int)type;
			object o = m_App.Cache.InMemoryCache[sCacheKey];
			if (o is int)
				return (int)o;
			int iCount = 0;
			foreach (DataRow dr in Users().Rows)
				if ((DornenoGlobal.ConvertNullToInt32(dr["NUM5"]) & (int)type) != 0 && !DornenoGlobal.ConvertNullToBool(dr["BOL6"]))
					iCount++;
			m_App.Cache.InMemoryCache[sCacheKey] = iCount;
			return iCount;
		}

		/// <summary>A user of the type was added (a positive change) or removed.</summary>
		public void UpdateUserCount(DornenoUserType type, int iChange)
		{
			string sCacheKey = "USERCOUNT_" + (int)type;
			object o = m_App.Cache.InMemoryCache[sCacheKey];
			if (o is int)
				m_App.Cache.InMemoryCache[sCacheKey] = Math.Max(0, (int)o + iChange);
		}

		/// <summary>A user of the type was enabled (true) or disabled.</summary>
		public void UpdateUserCount(DornenoUserType type, bool bEnabled)
		{
			UpdateUserCount(type, bEnabled ? 1 : -1);
		}

		/// <summary>Counts the users again at the next GetUserCount.</summary>
		public void ResetUserCounts()
		{
			List<object> lstKeys = new List<object>();
			foreach (object o in m_App.Cache.InMemoryCache.Keys)
				if (o is string && ((string)o).StartsWith("USERCOUNT_"))
					lstKeys.Add(o);
			foreach (object o in lstKeys)
				m_App.Cache.InMemoryCache.Remove(o);
		}

		/// <summary>The profiles (a |-list) of the user whose user item that is; "" when none.</summary>
		public string GetLinkedUserProfileKeys(string sUserItemKey)
		{
			string sUserName;
			if (!FindUserByItemKey(m_App, sUserItemKey, out sUserName))
				return String.Empty;
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT USERPROFILE_KEY FROM DORNENO_USER WHERE USER_KCV = {0}",
				NortaLia.DornenoGetKCV(Normalize(sUserName)))).ConvertNullAndTrim();
		}

		/// <summary>The other users (ITEM_KEY, TEXT7 ...) whose full name is that of the user item's row.</summary>
		public DataRowCollection FindDuplicateFullNameUserRows(DataRow drUser)
		{
			DataTable dt = Users();
			if (drUser == null)
				return dt.Clone().Rows;
			string sFullName = GetFullNameFromDataRow(m_App, drUser);
			string sItemKey = drUser.Table.Columns.Contains("ITEM_KEY") ? drUser["ITEM_KEY"].ConvertNullAndTrim() : String.Empty;
			foreach (DataRow dr in dt.Select())
				if (String.Compare(dr["ITEM_KEY"].ConvertNullAndTrim(), sItemKey, true) == 0 || String.Compare(GetFullNameFromDataRow(m_App, dr), sFullName, true) != 0)
					dt.Rows.Remove(dr);
			return dt.Rows.Count > 0 ? dt.Rows : null;
		}
	}
}
