// The thesaurus (catchwords) as the TorraDex site's catchword tree, search and summary (012) use it, which no file
// declares; written from those calls on the CATCHWORD table the management lists (357) and the object model (304)
// read: ITEM_KEY, CTW_DESC, CTW_PATH (the keys from the thesaurus root down to the term, '|'-separated, ending in the
// term), CTW_PATH_DESC, CTW_LEVEL (0 for a thesaurus root), CTW_OBSOLETE, CTW_SCOPE_NOTE, CTW_DELETED. An item is
// linked to a term by ITEMREL (PARENT_KEY the item, CHILD_KEY the term). No file gives the relations between terms:
// CATCHWORDREL holds them here, a row (CTW_KEY, CTW_REL_KEY, CTW_RELTYPE) saying that CTW_KEY is a non-preferred term
// for CTW_REL_KEY ('USE') or related to it ('RT'). Both tables are made on first use when the database has none.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoCatchwordTerm
	{
		private const string LIVE = " AND CTW_DELETED IS NULL";
		private const string PREFERRED_ONLY = " AND ITEM_KEY NOT IN (SELECT CTW_KEY FROM CATCHWORDREL WHERE CTW_RELTYPE = 'USE')";

		/// <summary>The terms whose children are grouped by their first letter (by term key), for the process.</summary>
		private static readonly ConcurrentDictionary<string, bool> s_Grouped = new ConcurrentDictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
		private static bool s_bTablesChecked;

		private readonly App m_App;
		private string m_sKey = string.Empty;
		private string m_sDescription = string.Empty;
		private string m_sPath = string.Empty;

		public DornenoCatchwordTerm(App app)
		{
			m_App = app;
			CheckTables(app);
		}

		/// <summary>The term of that key, its children being those of the level given.</summary>
		public DornenoCatchwordTerm(App app, string sKey, int iLevel) : this(app)
		{
			Key = sKey;
			Level = iLevel;
		}

		/// <summary>The term's key; setting it reads the term.</summary>
		public string Key
		{
			get { return m_sKey; }
			set
			{
				m_sKey = (value ?? string.Empty).Trim();
				m_sDescription = m_sPath = string.Empty;
				if (m_sKey.Length == 0)
					return;
				DataTable dt = m_App.ParamQuery("CATCHWORD", "SELECT CTW_DESC, CTW_PATH, CTW_LEVEL FROM CATCHWORD WHERE ITEM_KEY = {0}", m_sKey);
				if (dt.Rows.Count == 0)
					return;
				m_sDescription = DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["CTW_DESC"]);
				m_sPath = DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["CTW_PATH"]);
				Level = DornenoGlobal.ConvertNullToInt32(dt.Rows[0]["CTW_LEVEL"]) + 1;
			}
		}

		public string Description
		{
			get { return m_sDescription; }
		}

		/// <summary>The level of the children CatchwordDatatable lists.</summary>
		public int Level { get; set; }

		/// <summary>Lists only the children whose description starts with this letter; all when empty.</summary>
		public string GroupedNodeChar { get; set; }

		/// <summary>Leaves out the non-preferred terms.</summary>
		public bool HideNonPreferredTerms { get; set; }

		/// <summary>The thesaurus roots (CTW_LEVEL 0): ITEM_KEY, CTW_DESC; with bCheckRights only those the user may view.</summary>
		public DataTable LoadRootNodes(bool bCheckRights)
		{
			DataTable dt = m_App.ParamQuery("CATCHWORD", "SELECT ITEM_KEY, CTW_DESC FROM CATCHWORD WHERE CTW_LEVEL = 0" + LIVE + " ORDER BY CTW_DESC");
			if (bCheckRights)
				foreach (DataRow dr in dt.Rows.Cast<DataRow>().ToList())
					if (!new DornenoRights(m_App, DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), "CATCHWORD", m_App.User, dr).MayView)
						dt.Rows.Remove(dr);
			return dt;
		}

		/// <summary>Groups the term's children by their first letter, or no longer.</summary>
		public void SetGrouped(string sKey, bool bGrouped)
		{
			s_Grouped[FirstKey(sKey)] = bGrouped;
		}

		/// <summary>Whether the children of the term (the first key of a path) are grouped by their first letter.</summary>
		public bool IsGrouped(string sKeyOrPath)
		{
			bool b;
			return s_Grouped.TryGetValue(FirstKey(sKeyOrPath), out b) && b;
		}

		/// <summary>The first letters (GRPCHAR, upper case) of the descriptions of the term's children.</summary>
		public DataTable LoadGroupNodes(string sKey)
		{
			DataTable dtGroups = new DataTable("CATCHWORD");
			dtGroups.Columns.Add("GRPCHAR", typeof(string));
			foreach (string s in Children(sKey, PathOf(sKey).Split('|').Length, null).Rows.Cast<DataRow>()
				.Select(dr => DornenoGlobal.ConvertNullAndTrim(dr["CTW_DESC"])).Where(s => s.Length > 0)
				.Select(s => s.Substring(0, 1).ToUpperInvariant()).Distinct().OrderBy(s => s, StringComparer.Ordinal))
				dtGroups.Rows.Add(s);
			return dtGroups;
		}

		/// <summary>The term's children of the Level (ITEM_KEY, CTW_DESC, CTW_PATH, CTW_LEVEL), by description.</summary>
		public DataTable CatchwordDatatable
		{
			get { return Children(m_sKey, Level, GroupedNodeChar); }
		}

		/// <summary>Whether the term at the end of the path (its last key) has terms below it.</summary>
		public bool HasChildren(string sPath)
		{
			string[] asKeys = (sPath ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			if (asKeys.Length == 0)
				return false;
			return m_App.DataConn.SqlFirstNum(m_App.ParamCommand("SELECT COUNT(*) FROM CATCHWORD WHERE CTW_PATH LIKE {0}" + LIVE, PathOf(asKeys[asKeys.Length - 1]) + "|%")) > 0;
		}

		/// <summary>The terms whose description holds the text (ITEM_KEY, CTW_DESC, CTW_PATH, CTW_LEVEL), by description.</summary>
		public DataTable FindCatchwords(string sText)
		{
			return m_App.ParamQuery("CATCHWORD", "SELECT ITEM_KEY, CTW_DESC, CTW_PATH, CTW_LEVEL FROM CATCHWORD WHERE UPPER(CTW_DESC) LIKE {0}" + LIVE
				+ (HideNonPreferredTerms ? PREFERRED_ONLY : string.Empty) + " ORDER BY CTW_DESC", "%" + (sText ?? string.Empty).Trim().ToUpperInvariant() + "%");
		}

		/// <summary>The items (their ITEM rows, table ITEM) linked to the terms (keys), with the terms below them
		/// (bIncludeNarrowerTerms) and the terms related to them (bIncludeRelatedTerms): linked to any term, or to one of
		/// each term's set with bMatchAll; only those in the books given (a |- or comma list) when any are.</summary>
		public DataSet QueryLinkedItems(string[] asCatchwords, bool bUnused, bool bIncludeNarrowerTerms, bool bIncludeRelatedTerms, bool bMatchAll, string sBookItemKeys)
		{
			HashSet<string> items = null;
			foreach (string sTerm in (asCatchwords ?? new string[0]).Select(s => (s ?? string.Empty).Trim()).Where(s => s.Length > 0))
			{
				HashSet<string> terms = new HashSet<string> { sTerm };
				if (bIncludeNarrowerTerms)
					foreach (DataRow dr in m_App.ParamQuery("CATCHWORD", "SELECT ITEM_KEY FROM CATCHWORD WHERE CTW_PATH LIKE {0}" + LIVE, PathOf(sTerm) + "|%").Rows)
						terms.Add(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
				if (bIncludeRelatedTerms)
					foreach (DataRow dr in m_App.ParamQuery("CATCHWORDREL", "SELECT CTW_REL_KEY AS K FROM CATCHWORDREL WHERE CTW_RELTYPE = 'RT' AND CTW_KEY = {0}"
						+ " UNION SELECT CTW_KEY AS K FROM CATCHWORDREL WHERE CTW_RELTYPE = 'RT' AND CTW_REL_KEY = {0}", sTerm).Rows)
						terms.Add(DornenoGlobal.ConvertNullAndTrim(dr["K"]));
				List<string> lstTerms = terms.ToList();
				HashSet<string> linked = new HashSet<string>(m_App.ParamQuery("ITEMREL", "SELECT DISTINCT PARENT_KEY FROM ITEMREL WHERE ITEMREL_DELETED IS NULL AND CHILD_KEY IN ("
					+ string.Join(", ", lstTerms.Select((s, i) => "{" + i + "}")) + ")", lstTerms.Cast<object>().ToArray()).Rows.Cast<DataRow>()
					.Select(dr => DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"])));
				if (items == null)
					items = linked;
				else if (bMatchAll)
					items.IntersectWith(linked);
				else
					items.UnionWith(linked);
			}
			List<string> lstItems = (items ?? new HashSet<string>()).ToList();
			string[] asBooks = (sBookItemKeys ?? string.Empty).Split(new[] { '|', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
			DataSet ds = new DataSet();
			if (lstItems.Count == 0)
			{
				ds.Tables.Add(m_App.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE 1 = 0"));
				return ds;
			}
			string sSql = "SELECT * FROM ITEM WHERE ITEM_DELETED IS NULL AND ITEM_KEY IN (" + string.Join(", ", lstItems.Select((s, i) => "{" + i + "}")) + ")";
			if (asBooks.Length > 0)
				sSql += " AND IT_PARENT_KEY IN (" + string.Join(", ", asBooks.Select((s, i) => "{" + (lstItems.Count + i) + "}")) + ")";
			ds.Tables.Add(m_App.ParamQuery("ITEM", sSql, lstItems.Concat(asBooks).Cast<object>().ToArray()));
			return ds;
		}

		/// <summary>The term's path (its own key when it has none).</summary>
		private string PathOf(string sKey)
		{
			string sPath = DornenoGlobal.ConvertNullAndTrim(m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT CTW_PATH FROM CATCHWORD WHERE ITEM_KEY = {0}", (sKey ?? string.Empty).Trim())));
			return sPath.Length > 0 ? sPath : (sKey ?? string.Empty).Trim();
		}

		private DataTable Children(string sKey, int iLevel, string sFirstChar)
		{
			string sSql = "SELECT ITEM_KEY, CTW_DESC, CTW_PATH, CTW_LEVEL FROM CATCHWORD WHERE CTW_PATH LIKE {0} AND CTW_LEVEL = {1}" + LIVE;
			if (!string.IsNullOrEmpty(sFirstChar))
				sSql += " AND UPPER(CTW_DESC) LIKE {2}";
			if (HideNonPreferredTerms)
				sSql += PREFERRED_ONLY;
			return m_App.ParamQuery("CATCHWORD", sSql + " ORDER BY CTW_DESC", PathOf(sKey) + "|%", iLevel, (sFirstChar ?? string.Empty).ToUpperInvariant() + "%");
		}

		private static string FirstKey(string sKeyOrPath)
		{
			string s = (sKeyOrPath ?? string.Empty).Trim();
			int i = s.IndexOf('|');
			return i >= 0 ? s.Substring(0, i) : s;
		}

		/// <summary>Makes the thesaurus tables when the database has none.</summary>
		private static void CheckTables(App app)
		{
			if (s_bTablesChecked || app == null)
				return;
			if (!app.DataConn.TableExists("CATCHWORD"))
				app.DataConn.SqlExec("CREATE TABLE CATCHWORD (ITEM_KEY VARCHAR(32) NOT NULL PRIMARY KEY, CTW_DESC VARCHAR(255), CTW_PATH VARCHAR(2000), CTW_PATH_DESC TEXT, "
					+ "CTW_LEVEL INT, CTW_OBSOLETE SMALLINT, CTW_SCOPE_NOTE TEXT, CTW_DELETED VARCHAR(32))");
			if (!app.DataConn.TableExists("CATCHWORDREL"))
				app.DataConn.SqlExec("CREATE TABLE CATCHWORDREL (CATCHWORDREL_KEY VARCHAR(32) NOT NULL PRIMARY KEY, CTW_KEY VARCHAR(32), CTW_REL_KEY VARCHAR(32), CTW_RELTYPE VARCHAR(8))");
			s_bTablesChecked = true;
		}
	}
}
