// A user's rights on an item, written from the callers in the object model (304), the book tables (012), the
// management parts (205, 395) and the services (406, 444), and from the rights table they write
// (ITEMPROFILE_USER: ITEM_KEY, ITEMRIGHT_KEY, and USER_KEY (a user name) or USERPROFILE_KEY (a user profile), or
// neither for the item's default). A rights key is "0N" for none, else "0" (view) followed by C (change), A (add)
// and D (delete): "0CAD" is all. An item without rows of its own takes those of its book, and so on up its
// parents. On the item that has rows: the user's own rows count, else those of the user's profiles (the |-list in
// DORNENO_USER.USERPROFILE_KEY, or the profiles given), else the default row, else none. Without rows anywhere the
// DEFAULTRIGHT setting applies (all rights while it is not set). An administrator has all rights; a user's own
// action books (AB_*_<user>) are the user's alone, and the admin and user menus are for administrators.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoRights
	{
		private readonly App m_App;
		private readonly int m_iRights;
		private readonly string m_sItemKey, m_sUserName, m_sProfileKeys;

		/// <summary>The rights rows of one item that bear on one user.</summary>
		public class ItemRightsRows
		{
			public int? User;
			public int? Profile;
			public int? Default;

			/// <summary>The rights these rows give: the user's own, else the profiles', else the default, else none.</summary>
			public int Result
			{
				get { return User ?? Profile ?? Default ?? (int)Rights.NoView; }
			}

			internal void Add(string sUserKey, string sProfileKey, string sUserName, ICollection<string> profiles, int iRights)
			{
				if (sUserKey.Length > 0)
				{
					if (string.Compare(sUserKey, sUserName, true) == 0)
						User = (User ?? 0) | iRights;
				}
				else if (sProfileKey.Length > 0)
				{
					if (profiles.Contains(sProfileKey))
						Profile = (Profile ?? 0) | iRights;
				}
				else
					Default = (Default ?? 0) | iRights;
			}
		}

		/// <summary>For the rights helpers that name their user and item per call.</summary>
		public DornenoRights(App app)
		{
			m_App = app;
		}

		public DornenoRights(App app, IGaltaNia diItem, DornenoUser user)
			: this(app, diItem == null ? string.Empty : diItem.ItemKey, user == null ? string.Empty : user.UserName, null)
		{
		}

		public DornenoRights(App app, string sItemKey, string sItemType, DornenoUser user, DataRow drItem)
			: this(app, string.IsNullOrEmpty(sItemKey) && drItem != null && drItem.Table.Columns.Contains("ITEM_KEY") ? drItem["ITEM_KEY"].ConvertNullAndTrim() : sItemKey,
				user == null ? string.Empty : user.UserName, null)
		{
		}

		/// <summary>The rights of the user, or with sProfileKeys (a |-list) of those profiles, on the item.</summary>
		public DornenoRights(App app, string sItemKey, string sItemType, string sUserName, string sProfileKeys)
			: this(app, sItemKey, sUserName, string.IsNullOrEmpty(sProfileKeys) ? null : sProfileKeys)
		{
		}

		/// <summary>The rights of the user on the book of the row (a book list's row, ITEM_KEY); the needed rights and
		/// the hierarchy's container are what the list was asked for and where it is shown.</summary>
		public DornenoRights(App app, DataRow drItem, DornenoUser user, string sNeededRights, bool bHierarchical, IGaltaNiaContainer diContainer)
			: this(app, drItem == null ? string.Empty : drItem["ITEM_KEY"].ConvertNullAndTrim(), user == null ? string.Empty : user.UserName, null)
		{
		}

		private DornenoRights(App app, string sItemKey, string sUserName, string sProfileKeys)
		{
			m_App = app;
			m_sItemKey = (sItemKey ?? string.Empty).Trim();
			m_sUserName = (sUserName ?? string.Empty).Trim().ToUpperInvariant();
			m_sProfileKeys = sProfileKeys;
			m_iRights = GetRights(app, m_sItemKey, m_sUserName, sProfileKeys);
		}

		public int Value
		{
			get { return m_iRights; }
		}

		public bool MayView
		{
			get { return (m_iRights & (int)Rights.View) != 0; }
		}

		public bool MayEdit
		{
			get { return MayView && (m_iRights & (int)Rights.Edit) != 0; }
		}

		public bool MayAdd
		{
			get { return MayView && (m_iRights & (int)Rights.Add) != 0; }
		}

		public bool MayDelete
		{
			get { return MayView && (m_iRights & (int)Rights.Delete) != 0; }
		}

		/// <summary>Archiving changes the item: it needs the right to change it.</summary>
		public bool MayArchive
		{
			get { return MayEdit; }
		}

		/// <summary>The rights of the current user on a special container (an action book, an admin menu or another
		/// fixed book), as a <see cref="Rights"/> value.</summary>
		public int CalculateRightsForSpecialContainer(string sContainerKey)
		{
			return GetRights(m_App, (sContainerKey ?? string.Empty).Trim(), m_App.User.UserName, null);
		}

		/// <summary>Gives the user these rights (a <see cref="Rights"/> value) on the item, in place of the user's own
		/// row there.</summary>
		public void SetUserItemRights(string sUserName, string sItemKey, int iRights)
		{
			sUserName = (sUserName ?? string.Empty).Trim().ToUpperInvariant();
			string sRightKey = KeyFromRights(iRights);
			if (m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEMPROFILE_USER SET ITEMRIGHT_KEY = {0} WHERE ITEM_KEY = {1} AND USER_KEY = {2}", sRightKey, sItemKey, sUserName)) == 0)
				m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEMPROFILE_USER (ITEMPROFILE_USER_KEY, ITEM_KEY, ITEMRIGHT_KEY, USER_KEY) VALUES ({0}, {1}, {2}, {3})",
					Guid.NewGuid().ToString("N").ToUpperInvariant(), sItemKey, sRightKey, sUserName));
			m_App.Cache.Rights.ResetRightsCache();
		}

		/// <summary>Gives the sub-book the rights rows of its parent book, in place of its own.</summary>
		public void CopyRightsToSubBooks(string sParentKey, string sSubBookKey)
		{
			if (string.IsNullOrEmpty(sParentKey) || string.IsNullOrEmpty(sSubBookKey))
				return;
			m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM ITEMPROFILE_USER WHERE ITEM_KEY = {0}", sSubBookKey));
			foreach (DataRow dr in m_App.ParamQuery("ITEMPROFILE_USER", "SELECT ITEMPROFILE_KEY, ITEMRIGHT_KEY, USERPROFILE_KEY, USER_KEY FROM ITEMPROFILE_USER WHERE ITEM_KEY = {0}", sParentKey).Rows)
				m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEMPROFILE_USER (ITEMPROFILE_USER_KEY, ITEM_KEY, ITEMPROFILE_KEY, ITEMRIGHT_KEY, USERPROFILE_KEY, USER_KEY) VALUES ({0}, {1}, {2}, {3}, {4}, {5})",
					Guid.NewGuid().ToString("N").ToUpperInvariant(), sSubBookKey, dr["ITEMPROFILE_KEY"], dr["ITEMRIGHT_KEY"], dr["USERPROFILE_KEY"], dr["USER_KEY"]));
			m_App.Cache.Rights.ResetRightsCache();
		}

		/// <summary>The rights a rights key gives: none for "N", else view and C (change), A (add), D (delete).</summary>
		public static int RightsFromKey(string sRightKey)
		{
			string s = (sRightKey ?? string.Empty).Trim().ToUpperInvariant();
			if (s.Length == 0 || s.Contains("N"))
				return (int)Rights.NoView;
			int i = (int)Rights.View;
			if (s.Contains("C")) i |= (int)Rights.Edit;
			if (s.Contains("A")) i |= (int)Rights.Add;
			if (s.Contains("D")) i |= (int)Rights.Delete;
			return i;
		}

		public static string KeyFromRights(int iRights)
		{
			if ((iRights & (int)Rights.View) == 0)
				return "0N";
			return "0" + ((iRights & (int)Rights.Edit) != 0 ? "C" : "") + ((iRights & (int)Rights.Add) != 0 ? "A" : "") + ((iRights & (int)Rights.Delete) != 0 ? "D" : "");
		}

		/// <summary>The user's profiles: the |-list the user's row of DORNENO_USER holds.</summary>
		public static HashSet<string> UserProfiles(App app, string sUserName)
		{
			string s = app.DataConn.SqlFirstString(app.ParamCommand("SELECT USERPROFILE_KEY FROM DORNENO_USER WHERE USER_KCV = {0}",
				NortaLia.DornenoGetKCV((sUserName ?? string.Empty).Trim().ToUpperInvariant()))).ConvertNullAndTrim();
			return ProfileSet(s);
		}

		private static HashSet<string> ProfileSet(string sProfileKeys)
		{
			return new HashSet<string>((sProfileKeys ?? string.Empty).Split(new[] { '|', ',', ';' }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>The rights rows of the item (all items when sItemKey is null): ITEM_KEY, ITEMRIGHT_KEY, USER_KEY,
		/// USERPROFILE_KEY.</summary>
		public static DataTable RightsRows(App app, string sItemKey)
		{
			return sItemKey == null
				? app.ParamQuery("ITEMPROFILE_USER", "SELECT ITEM_KEY, ITEMRIGHT_KEY, USER_KEY, USERPROFILE_KEY FROM ITEMPROFILE_USER WHERE ITEM_KEY IS NOT NULL")
				: app.ParamQuery("ITEMPROFILE_USER", "SELECT ITEM_KEY, ITEMRIGHT_KEY, USER_KEY, USERPROFILE_KEY FROM ITEMPROFILE_USER WHERE ITEM_KEY = {0}", sItemKey);
		}

		/// <summary>The rows of each item that has rights rows, as they bear on the user with those profiles.</summary>
		public static Dictionary<string, ItemRightsRows> ReadRows(App app, string sItemKey, string sUserName, ICollection<string> profiles)
		{
			var dic = new Dictionary<string, ItemRightsRows>(StringComparer.OrdinalIgnoreCase);
			foreach (DataRow dr in RightsRows(app, sItemKey).Rows)
			{
				string sKey = dr["ITEM_KEY"].ConvertNullAndTrim();
				ItemRightsRows rows;
				if (!dic.TryGetValue(sKey, out rows))
					dic[sKey] = rows = new ItemRightsRows();
				rows.Add(dr["USER_KEY"].ConvertNullAndTrim(), dr["USERPROFILE_KEY"].ConvertNullAndTrim(), sUserName, profiles, RightsFromKey(dr["ITEMRIGHT_KEY"].ConvertNullAndTrim()));
			}
			return dic;
		}

		private static readonly string[] s_asAdminMenus = { "BEHEERMENU", "USERMENU" };

		private static int GetRights(App app, string sItemKey, string sUserName, string sProfileKeys)
		{
			const int ALL = (int)(Rights.View | Rights.AddEditDelete);
			bool bAdmin = string.Compare(sUserName, app.User.UserName, true) == 0 ? app.User.IsAdminUser() : new DornenoUser(app, sUserName).IsAdminUser();
			if (bAdmin)
				return ALL;
			if (sItemKey.StartsWith("AB_", StringComparison.OrdinalIgnoreCase) && sItemKey.IndexOf('_', 3) > 0)
				return string.Compare(sItemKey.Substring(sItemKey.IndexOf('_', 3) + 1), DornenoUser.ToUserKey18(sUserName), true) == 0 ? ALL : (int)Rights.NoView;
			if (Array.IndexOf(s_asAdminMenus, sItemKey.ToUpperInvariant()) >= 0)
				return (int)Rights.NoView;

			ICollection<string> profiles = sProfileKeys != null ? ProfileSet(sProfileKeys) : null;
			HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			for (string sKey = sItemKey; sKey.Length > 0 && seen.Add(sKey); sKey = app.Item.GetItemParent(sKey))
			{
				ItemRightsRows rows;
				bool bFound;
				if (profiles == null && app.Cache.Rights.TryGetRows(sUserName, sKey, out rows, out bFound))
				{
					if (bFound)
						return rows.Result;
					continue;
				}
				if (profiles == null)
					profiles = UserProfiles(app, sUserName);
				if (ReadRows(app, sKey, sUserName, profiles).TryGetValue(sKey, out rows))
					return rows.Result;
			}
			string sDefault = app.Config.S("DEFAULTRIGHT");
			return sDefault.Length == 0 ? ALL : sDefault.ConvertNullToInt32();
		}
	}

	public partial class DornenoUser
	{
		/// <summary>The rights every user has on an item (ITEMPROFILE_USER's default row: "0CAD" all, "0N" none), as
		/// a <see cref="DornenoRights.Rights"/> value.</summary>
		public enum DornenoRightsSet
		{
			ebrsNone = DornenoRights.Rights.NoView,
			ebrsAll = DornenoRights.Rights.View | DornenoRights.Rights.AddEditDelete
		}
	}
}
