// Book handlers and profile rights, written from their callers in the Join management controllers (205) and the
// management site's rights service (395), which no file declared. Who may handle a book's items is kept in the
// BOOKHANDLER table that the object model (304's OGaltaNiaUser) writes: BOOK_KEY, HANDLER_KEY (a user item) or
// HANDLERPROFILE_KEY (a user profile). A profile's rights on an item are its ITEMPROFILE_USER row (USERPROFILE_KEY).
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoRights
	{
		/// <summary>A user's or profile's handler right on a book; ForDeletion marks one taken away and not yet
		/// committed.</summary>
		[Flags]
		public enum HandleRights
		{
			None = 0,
			galtaNiaHandlerYes = 1,
			galtaNiaHandlerForDeletion = 2,
			// The management site's rights service (395): a handler set on the item itself, which a book's choice does not
			// replace, and a book's choice of handler or not (bits guessed; the cache keeps only handler or not).
			Overruled = 4,
			BookNotOverruled = 8,
			BookOverruled = 8 | galtaNiaHandlerYes
		}

		/// <summary>True when the item has no rights row of its own for the user (without a user: for the profiles),
		/// so that the rights come from the profiles, the item's default row, a parent or the DEFAULTRIGHT setting.</summary>
		public bool IsInherited
		{
			get
			{
				ItemRightsRows rows;
				string sItemKey = m_sItemKey ?? string.Empty, sUserName = m_sUserName ?? string.Empty;
				if (!ReadRows(m_App, sItemKey, sUserName, ProfileSet(m_sProfileKeys)).TryGetValue(sItemKey, out rows))
					return true;
				return sUserName.Length > 0 ? rows.User == null : rows.Profile == null;
			}
		}

		/// <summary>Gives the user profile these rights (a <see cref="Rights"/> value) on the item, in place of the
		/// profile's row there.</summary>
		public void SetUserProfileItemRights(string sProfileKey, string sItemKey, int iRights)
		{
			sProfileKey = (sProfileKey ?? string.Empty).Trim();
			string sRightKey = KeyFromRights(iRights);
			if (m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEMPROFILE_USER SET ITEMRIGHT_KEY = {0} WHERE ITEM_KEY = {1} AND USERPROFILE_KEY = {2}", sRightKey, sItemKey, sProfileKey)) == 0)
				m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEMPROFILE_USER (ITEMPROFILE_USER_KEY, ITEM_KEY, ITEMRIGHT_KEY, USERPROFILE_KEY) VALUES ({0}, {1}, {2}, {3})",
					Guid.NewGuid().ToString("N").ToUpperInvariant(), sItemKey, sRightKey, sProfileKey));
			m_App.Cache.Rights.ResetRightsCache();
		}
	}

	/// <summary>The handlers of one book (BOOKHANDLER rows), read once; changes are written on <see cref="Commit"/>.
	/// The application keeps the last one read for a book in its in-memory cache as "&lt;book&gt;-BOOKHANDLERCACHE".</summary>
	public partial class DornenoBookHandlerRightsCache
	{
		private readonly App m_App;
		private readonly string m_sBookKey;
		private readonly Dictionary<string, DornenoRights.HandleRights> m_dicUsers = new Dictionary<string, DornenoRights.HandleRights>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, DornenoRights.HandleRights> m_dicProfiles = new Dictionary<string, DornenoRights.HandleRights>(StringComparer.OrdinalIgnoreCase);
		private readonly HashSet<string> m_changed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		public DornenoBookHandlerRightsCache(App app, string sBookKey)
		{
			m_App = app;
			m_sBookKey = (sBookKey ?? string.Empty).Trim();
			foreach (DataRow dr in app.ParamQuery("BOOKHANDLER", "SELECT HANDLER_KEY, HANDLERPROFILE_KEY FROM BOOKHANDLER WHERE BOOK_KEY = {0}", m_sBookKey).Rows)
			{
				string sUser = dr["HANDLER_KEY"].ConvertNullAndTrim(), sProfile = dr["HANDLERPROFILE_KEY"].ConvertNullAndTrim();
				if (sUser.Length > 0)
					m_dicUsers[sUser] = DornenoRights.HandleRights.galtaNiaHandlerYes;
				else if (sProfile.Length > 0)
					m_dicProfiles[sProfile] = DornenoRights.HandleRights.galtaNiaHandlerYes;
			}
		}

		/// <summary>Reads the book's handlers again and keeps them in the application's in-memory cache.</summary>
		public static DornenoBookHandlerRightsCache Load(App app, string sBookKey)
		{
			var cache = new DornenoBookHandlerRightsCache(app, sBookKey);
			app.Cache.InMemoryCache[cache.m_sBookKey + "-BOOKHANDLERCACHE"] = cache;
			return cache;
		}

		/// <summary>The handler right of the user (a user item key): the user's own, else that of one of the user's
		/// profiles.</summary>
		public DornenoRights.HandleRights this[string sUserItemKey]
		{
			get
			{
				DornenoRights.HandleRights e;
				if (m_dicUsers.TryGetValue((sUserItemKey ?? string.Empty).Trim(), out e))
					return e;
				string sUserName;
				if (string.IsNullOrEmpty(sUserItemKey) || m_dicProfiles.Count == 0 || !DornenoUser.FindUserByItemKey(m_App, sUserItemKey.Trim(), out sUserName))
					return DornenoRights.HandleRights.None;
				foreach (string sProfile in DornenoRights.UserProfiles(m_App, sUserName))
					if (m_dicProfiles.TryGetValue(sProfile, out e) && (e & DornenoRights.HandleRights.galtaNiaHandlerYes) != 0)
						return DornenoRights.HandleRights.galtaNiaHandlerYes;
				return DornenoRights.HandleRights.None;
			}
		}

		/// <summary>The handler right of a user item (bIsProfile false) or a user profile. Setting none marks an
		/// existing handler for deletion.</summary>
		public DornenoRights.HandleRights this[string sKey, bool bIsProfile]
		{
			get
			{
				DornenoRights.HandleRights e;
				return (bIsProfile ? m_dicProfiles : m_dicUsers).TryGetValue((sKey ?? string.Empty).Trim(), out e) ? e : DornenoRights.HandleRights.None;
			}
			set
			{
				sKey = (sKey ?? string.Empty).Trim();
				if (sKey.Length == 0)
					return;
				(bIsProfile ? m_dicProfiles : m_dicUsers)[sKey] = (value & DornenoRights.HandleRights.galtaNiaHandlerYes) != 0
					? DornenoRights.HandleRights.galtaNiaHandlerYes : DornenoRights.HandleRights.galtaNiaHandlerForDeletion;
				m_changed.Add((bIsProfile ? "P|" : "U|") + sKey);
			}
		}

		/// <summary>Writes the changed handlers: a row for each handler, none for those taken away.</summary>
		public void Commit()
		{
			foreach (string s in m_changed)
			{
				bool bIsProfile = s.StartsWith("P|");
				string sKey = s.Substring(2);
				var dic = bIsProfile ? m_dicProfiles : m_dicUsers;
				string sColumn = bIsProfile ? "HANDLERPROFILE_KEY" : "HANDLER_KEY";
				m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM BOOKHANDLER WHERE BOOK_KEY = {0} AND " + sColumn + " = {1}", m_sBookKey, sKey));
				if (dic[sKey] == DornenoRights.HandleRights.galtaNiaHandlerYes)
					m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO BOOKHANDLER (BOOKHANDLER_KEY, BOOK_KEY, " + sColumn + ") VALUES ({0}, {1}, {2})",
						DornenoGlobal.DornenoGetUID(), m_sBookKey, sKey));
				else
					dic.Remove(sKey);
			}
			m_changed.Clear();
		}
	}
}
