// Users' full names, which the object model (304) shows and the first commit declares nowhere: a user item (USRINFO
// under USERMENU) holds the user name in TEXT7 and the name in FIRSTNAME, PREFIX and SURNAME, as OGaltaNiaUser reads them.
using System;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		public static string GetFullNameFromDataRow(App app, DataRow dr)
		{
			return GetFullNameFromDataRow(app, dr, null);
		}

		/// <summary>"First prefix surname", or "surname, first prefix" when the users are sorted on SURNAME (the sort field
		/// given, else the USERSORTORDER setting); the user name when the row holds no name.</summary>
		public static string GetFullNameFromDataRow(App app, DataRow dr, string sSortField)
		{
			if (dr == null)
				return String.Empty;
			string sFirst = Column(dr, "FIRSTNAME"), sPrefix = Column(dr, "PREFIX"), sSurname = Column(dr, "SURNAME");
			string sSort = (String.IsNullOrEmpty(sSortField) ? app.Config.UserSortOrder : sSortField).ToUpperInvariant();
			string sName;
			if (sSort.Contains("SURNAME") && sSurname.Length > 0)
				sName = (sSurname + ", " + (sFirst + " " + sPrefix).Trim()).TrimEnd(',', ' ');
			else
				sName = String.Join(" ", new[] { sFirst, sPrefix, sSurname }).Trim();
			while (sName.Contains("  "))
				sName = sName.Replace("  ", " ");
			return sName.Length > 0 ? sName : Column(dr, "TEXT7");
		}

		private static string Column(DataRow dr, string sColumn)
		{
			return dr.Table.Columns.Contains(sColumn) ? dr[sColumn].ConvertNullAndTrim() : String.Empty;
		}

		/// <summary>The user's full name, from the user's own user item; the user name when it has none.</summary>
		public string FullName
		{
			get
			{
				string sItemKey = UserItemKey;
				DataRow dr = sItemKey.Length == 0 ? null : m_App.DataConn.SqlFirstRow(new SqlCommandParam { DbCommand = UserVarCommand(
					"SELECT TEXT7, FIRSTNAME, PREFIX, SURNAME FROM ITEM WHERE ITEM_KEY = @p0", sItemKey) });
				string s = GetFullNameFromDataRow(m_App, dr);
				return s.Length > 0 ? s : UserName;
			}
		}

		/// <summary>True when the full name ends in the " [USERNAME]" that tells users of the same full name apart (as
		/// OGaltaNiaUser adds it); the user name is given out.</summary>
		public bool IsFullNameWithDuplicatePostfix(string sFullName, out string sUserName)
		{
			System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(sFullName ?? String.Empty, @"\s\[([^\[\]]+)\]$");
			sUserName = m.Success ? m.Groups[1].Value.Trim() : String.Empty;
			return m.Success;
		}

		/// <summary>The user item of the user with that full name (the user named in a " [USERNAME]" postfix); "" when none.</summary>
		public string ItemKeyFromFullName(string sFullName)
		{
			string sUserName, sItemKey;
			if (IsFullNameWithDuplicatePostfix(sFullName, out sUserName))
				return FindUserByName(m_App, sUserName, out sItemKey) ? sItemKey : String.Empty;
			var ds = new DataSet();
			m_App.DataConn.SqlQuery("SELECT ITEM_KEY, TEXT7, FIRSTNAME, PREFIX, SURNAME FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL", ds, "USERS");
			foreach (DataRow dr in ds.Tables["USERS"].Rows)
				if (String.Compare(GetFullNameFromDataRow(m_App, dr), (sFullName ?? String.Empty).Trim(), true) == 0)
					return dr["ITEM_KEY"].ConvertNullAndTrim();
			return String.Empty;
		}

		/// <summary>True when this user is one of the delegates the other user's user item names (TEXT2, separated by ';').</summary>
		public bool IsDelegateFor(string sOtherUserName)
		{
			string sItemKey;
			if (!FindUserByName(m_App, sOtherUserName, out sItemKey))
				return false;
			foreach (string s in m_App.Item.QueryField("TEXT2", sItemKey).Split(';', '|'))
				if (String.Compare(s.Trim(), UserName, true) == 0)
					return true;
			return false;
		}

		/// <summary>The user whose name starts with the 18-character key that the user's own items carry (see ToUserKey18);
		/// the key itself when no user item matches.</summary>
		public string FromUserKey18(string sUserKey18)
		{
			string sKey = Normalize(sUserKey18);
			if (sKey.Length < 18)
				return sKey;
			string s = m_App.DataConn.SqlFirstString(UserVarCommand(
				"SELECT TEXT7 FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL AND UPPER(TEXT7) LIKE @p0",
				sKey + "%")).ConvertNullAndTrim();
			return s.Length > 0 ? s.ToUpperInvariant() : sKey;
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		public string GetFullNameFromUserName(string sUserName)
		{
			return String.IsNullOrEmpty(sUserName) ? String.Empty : new Dorneno.EvdaBex.DornenoUser(m_App, sUserName).FullName;
		}
	}
}
