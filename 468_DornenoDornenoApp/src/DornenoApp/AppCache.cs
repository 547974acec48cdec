// The application's shared cache of built texts (menus, book lists, layers...), written from its callers in the
// object model (304), the pages and the services: a value is kept per name (CACHE_VARIABLE) and user in the
// DECOSCACHE table, with the name of what it depends on (CACHE_DEPENDS: "BOOK-<root item type>", "BOOK-HDB",
// "BOOK-FAVORITES"...) and when it was made (CACHE_DATE), as the services that purge it directly query it. A
// reset names entries or what they depend on, for some users or all.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class AppCache
	{
		private readonly App m_App;
		private AppCacheRights m_Rights;

		public AppCache(App app)
		{
			m_App = app;
		}

		/// <summary>The users' rights kept for the cached texts built from them.</summary>
		public AppCacheRights Rights
		{
			get { return m_Rights ?? (m_Rights = new AppCacheRights(m_App)); }
		}

		/// <summary>The cached value of that name for the user; empty when there is none.</summary>
		public string Get(string sName, string sUser)
		{
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT CACHE_VALUE FROM DECOSCACHE WHERE CACHE_VARIABLE = {0} AND CACHE_USER = {1}",
				sName ?? string.Empty, Normalize(sUser))).ConvertNullAndTrim();
		}

		public void Add(string sValue, string sName, string sDepends, string sUser)
		{
			Add(sValue, sName, sDepends, sUser, null);
		}

		/// <summary>Keeps the value under that name for the user (in place of an older one), depending on sDepends.
		/// The last argument is not used.</summary>
		public void Add(string sValue, string sName, string sDepends, string sUser, object oUnused)
		{
			if (string.IsNullOrEmpty(sName))
				return;
			m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM DECOSCACHE WHERE CACHE_VARIABLE = {0} AND CACHE_USER = {1}", sName, Normalize(sUser)));
			m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO DECOSCACHE (CACHE_VARIABLE, CACHE_USER, CACHE_DEPENDS, CACHE_DATE, CACHE_VALUE) VALUES ({0}, {1}, {2}, {3}, {4})",
				sName, Normalize(sUser), sDepends ?? string.Empty, DateTime.Now, sValue ?? string.Empty));
		}

		/// <summary>What the cached texts built below an item depend on: BOOK- and the item type of the root its
		/// parents lead to (see <see cref="CacheDependsItemType"/>).</summary>
		public string CacheDepends(string sItemKey)
		{
			return "BOOK-" + CacheDependsItemType(sItemKey);
		}

		/// <summary>The root an item's parents lead to (a root book such as DOCUMENT, FOLDER or AB_ROOT, a key with
		/// no parent); the key itself when it has no parent.</summary>
		public string CacheDependsItemType(string sItemKey)
		{
			string sKey = (sItemKey ?? string.Empty).Trim();
			HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			while (sKey.Length > 0 && seen.Add(sKey))
			{
				string sParent = m_App.Item.GetItemParent(sKey);
				if (sParent.Length == 0 || string.Compare(sParent, sKey, true) == 0)
					break;
				sKey = sParent;
			}
			return sKey.ToUpperInvariant();
		}

		public void CacheReset(string sNames, string sUsers)
		{
			CacheReset(sNames, sUsers, null, false);
		}

		public void CacheReset(string sNames, string sUsers, bool bByName)
		{
			CacheReset(sNames, sUsers, null, bByName);
		}

		public void CacheReset(string sNames, string sUsers, string sSubName)
		{
			CacheReset(sNames, sUsers, sSubName, false);
		}

		/// <summary>Drops cached values. sNames is a |-list; each name (with -sSubName after it when given) drops
		/// the entries that depend on it or on a name it begins (BOOK drops BOOK-DOCUMENT) and the entries of that
		/// name; with bByName only the entries of that name. sUsers is a list (| ; or ,) of users; empty for all.</summary>
		public void CacheReset(string sNames, string sUsers, string sSubName, bool bByName)
		{
			List<string> lstUsers = new List<string>();
			foreach (string s in (sUsers ?? string.Empty).Split(new[] { '|', ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
				if (Normalize(s).Length > 0)
					lstUsers.Add(Normalize(s));
			foreach (string sPart in (sNames ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string sName = sPart.Trim();
				if (!string.IsNullOrEmpty(sSubName))
					sName += "-" + sSubName.Trim();
				if (sName.Length == 0)
					continue;
				string sSql = bByName ? "DELETE FROM DECOSCACHE WHERE CACHE_VARIABLE = {0}"
					: "DELETE FROM DECOSCACHE WHERE (CACHE_VARIABLE = {0} OR CACHE_DEPENDS = {0} OR CACHE_DEPENDS LIKE {1})";
				string sLike = sName.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_") + "-%";
				if (lstUsers.Count == 0)
					m_App.DataConn.SqlExec(m_App.ParamCommand(sSql, sName, sLike));
				else
					foreach (string sUser in lstUsers)
						m_App.DataConn.SqlExec(m_App.ParamCommand(sSql + " AND CACHE_USER = {2}", sName, sLike, sUser));
			}
		}

		/// <summary>Drops, for the listed users (all when none), every entry of an item type: those of that name and those that
		/// depend on it (BOOK-FOLDER...).</summary>
		public void CacheResetAll(string sUsers, string sItemType)
		{
			CacheReset(sItemType, sUsers);
			CacheReset("BOOK", sUsers, sItemType);
		}

		/// <summary>Drops every cached entry of every user; the number dropped.</summary>
		public int CacheResetAll()
		{
			return m_App.DataConn.SqlExec("DELETE FROM DECOSCACHE");
		}

		/// <summary>Drops the entries of that name and those that depend on it, for all users.</summary>
		public void Clear(string sName)
		{
			CacheReset(sName, string.Empty);
		}

		private static string Normalize(string sUser)
		{
			return (sUser ?? string.Empty).Trim().ToUpperInvariant();
		}
	}

	/// <summary>The rights rows of the users kept in memory while the cached texts are built from them: read once
	/// per user (<see cref="CacheAllUserRights"/>) and dropped on a reset.</summary>
	public class AppCacheRights
	{
		private readonly App m_App;
		private readonly Dictionary<string, Dictionary<string, DornenoRights.ItemRightsRows>> m_dicUsers =
			new Dictionary<string, Dictionary<string, DornenoRights.ItemRightsRows>>(StringComparer.OrdinalIgnoreCase);

		public AppCacheRights(App app)
		{
			m_App = app;
		}

		/// <summary>Reads every rights row (ITEMPROFILE_USER) as it bears on the current user, once, so that the
		/// rights of the many books built into a cached text need no query each.</summary>
		public void CacheAllUserRights()
		{
			string sUser = m_App.User.UserName;
			lock (m_dicUsers)
				if (!m_dicUsers.ContainsKey(sUser))
					m_dicUsers[sUser] = DornenoRights.ReadRows(m_App, null, sUser, DornenoRights.UserProfiles(m_App, sUser));
		}

		/// <summary>The handlers of the book last given to <see cref="CacheAllBookHandlerRights"/>.</summary>
		public DornenoBookHandlerRightsCache BookHandlerRights { get; private set; }

		/// <summary>Reads one book's rights rows again for every user whose rows are kept, and its handlers
		/// (<see cref="BookHandlerRights"/>).</summary>
		public void CacheAllBookHandlerRights(string sBookKey)
		{
			BookHandlerRights = DornenoBookHandlerRightsCache.Load(m_App, sBookKey);
			lock (m_dicUsers)
				foreach (var kv in m_dicUsers)
				{
					DornenoRights.ItemRightsRows rows;
					if (DornenoRights.ReadRows(m_App, sBookKey ?? string.Empty, kv.Key, DornenoRights.UserProfiles(m_App, kv.Key)).TryGetValue(sBookKey ?? string.Empty, out rows))
						kv.Value[sBookKey] = rows;
					else
						kv.Value.Remove(sBookKey ?? string.Empty);
				}
		}

		/// <summary>True when the user's rows are kept; bFound tells whether the item has rows, and rows holds them.</summary>
		public bool TryGetRows(string sUser, string sItemKey, out DornenoRights.ItemRightsRows rows, out bool bFound)
		{
			rows = null;
			bFound = false;
			lock (m_dicUsers)
			{
				Dictionary<string, DornenoRights.ItemRightsRows> dic;
				if (!m_dicUsers.TryGetValue((sUser ?? string.Empty).Trim(), out dic))
					return false;
				bFound = dic.TryGetValue(sItemKey ?? string.Empty, out rows);
				return true;
			}
		}

		public void ResetRightsCache()
		{
			lock (m_dicUsers)
				m_dicUsers.Clear();
		}
	}
}
