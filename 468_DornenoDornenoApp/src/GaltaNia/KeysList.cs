// A list of item keys kept under its own key (a bulk action's parent keys, a selection's result), written from its
// callers: it is kept in the application's cache (DECOSCACHE) under KEYSLIST-<key>, for the user it belongs to.
using System;
using System.Collections.Generic;
using Dorneno.DornenoApp;

namespace Dorneno.GaltaNia
{
	/// <summary>What a keys list is kept for; each kind is kept apart.</summary>
	public enum KeysListType
	{
		ICSS
	}

	public class KeysList : IDisposable
	{
		private readonly App m_App;
		private readonly string m_sListKey;
		private readonly KeysListType m_Type;

		public KeysList(App app, string sListKey, KeysListType type)
		{
			m_App = app;
			m_sListKey = sListKey ?? string.Empty;
			m_Type = type;
		}

		/// <summary>The user the list belongs to; null or empty: every user.</summary>
		public string UserKey18 { get; set; }
		/// <summary>Whether the loaded keys are checked against the items; the keys are taken as stored.</summary>
		public bool ValidateCachedKeys { get; set; }
		public List<string> Keys { get; } = new List<string>();

		private string CacheName
		{
			get { return "KEYSLIST-" + m_Type + "-" + m_sListKey; }
		}

		/// <summary>Keeps the keys (the timestamps and the description are not kept).</summary>
		public bool Save(string[] saTimestamps, string sDescription)
		{
			if (m_sListKey.Length == 0)
				return false;
			m_App.Cache.Add(string.Join("|", Keys), CacheName, "KEYSLIST-" + m_Type, UserKey18 ?? string.Empty);
			return true;
		}

		/// <summary>Reads the kept keys; false when the list is not kept.</summary>
		public bool LoadKeys()
		{
			Keys.Clear();
			if (m_sListKey.Length == 0)
				return false;
			string sKeys = m_App.Cache.Get(CacheName, UserKey18 ?? string.Empty);
			if (sKeys.Length == 0)
				return false;
			Keys.AddRange(sKeys.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
			return true;
		}

		/// <summary>Drops the list kept under that key (of every kind and user).</summary>
		public static void Remove(App app, string sListKey)
		{
			if (string.IsNullOrEmpty(sListKey))
				return;
			foreach (KeysListType type in Enum.GetValues(typeof(KeysListType)))
				app.DataConn.SqlExec(app.ParamCommand("DELETE FROM DECOSCACHE WHERE CACHE_VARIABLE = {0}", new KeysList(app, sListKey, type).CacheName));
		}

		public void Dispose()
		{
		}
	}
}
