// The thesaurus as the management site's catchword form (395) edits it, written from its callers on the CATCHWORD and
// CATCHWORDREL tables (see DornenoCatchwordTerm.cs). CTW_PATH_DESC holds the descriptions from the thesaurus root down to
// the term, '|'-separated as CTW_PATH holds the keys (the separator is a guess: no file gives one). A thesaurus root is
// also an ITEM row (type CATCHWORD) under the key the form names, which carries its rights.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoCatchwordTerm
	{
		private const string REL_COLUMNS = "R.CATCHWORDREL_KEY, C.ITEM_KEY, C.CTW_PATH, C.CTW_DESC, C.CTW_PATH_DESC, C.CTW_LEVEL";

		/// <summary>The term's children are grouped by their first letter.</summary>
		public bool GroupNodes
		{
			get { return IsGrouped(m_sKey); }
			set { SetGrouped(m_sKey, value); }
		}

		/// <summary>The number of terms directly below the term.</summary>
		public int CountChildren(string sKey)
		{
			return (int)m_App.DataConn.SqlFirstNum(m_App.ParamCommand("SELECT COUNT(*) FROM CATCHWORD WHERE CTW_PATH LIKE {0} AND CTW_LEVEL = {1}" + LIVE,
				PathOf(sKey) + "|%", LevelOf(sKey) + 1));
		}

		/// <summary>The term the term is a non-preferred term for (CTW_DESC, CTW_PATH_DESC, CTW_KEY); null when it is preferred itself.</summary>
		public DataRow GetPreferredTerm(string sKey)
		{
			DataTable dt = m_App.ParamQuery("CATCHWORD", "SELECT C.CTW_DESC, C.CTW_PATH_DESC, C.ITEM_KEY AS CTW_KEY FROM CATCHWORDREL R, CATCHWORD C WHERE R.CTW_KEY = {0} AND R.CTW_RELTYPE = 'USE'"
				+ " AND C.ITEM_KEY = R.CTW_REL_KEY AND C.CTW_DELETED IS NULL", (sKey ?? String.Empty).Trim());
			return dt.Rows.Count == 0 ? null : dt.Rows[0];
		}

		/// <summary>The non-preferred terms of the term (those that say USE it), with the key of each relation.</summary>
		public DataTable GetNonPrefferedTerms(string sKey)
		{
			return m_App.ParamQuery("CATCHWORD", "SELECT " + REL_COLUMNS + " FROM CATCHWORDREL R, CATCHWORD C WHERE R.CTW_REL_KEY = {0} AND R.CTW_RELTYPE = 'USE'"
				+ " AND C.ITEM_KEY = R.CTW_KEY AND C.CTW_DELETED IS NULL ORDER BY C.CTW_DESC", (sKey ?? String.Empty).Trim());
		}

		/// <summary>The terms related to the term (either way), with the key of each relation.</summary>
		public DataTable GetRelatedTerms(string sKey)
		{
			return m_App.ParamQuery("CATCHWORD", "SELECT " + REL_COLUMNS + " FROM CATCHWORDREL R, CATCHWORD C WHERE R.CTW_RELTYPE = 'RT' AND C.CTW_DELETED IS NULL"
				+ " AND ((R.CTW_KEY = {0} AND C.ITEM_KEY = R.CTW_REL_KEY) OR (R.CTW_REL_KEY = {0} AND C.ITEM_KEY = R.CTW_KEY)) ORDER BY C.CTW_DESC", (sKey ?? String.Empty).Trim());
		}

		/// <summary>The term's description, scope note and whether it is obsolete.</summary>
		public DataTable GetScopeNoteAndDesc(string sKey)
		{
			return m_App.ParamQuery("CATCHWORD", "SELECT ITEM_KEY, CTW_DESC, CTW_SCOPE_NOTE, CTW_OBSOLETE FROM CATCHWORD WHERE ITEM_KEY = {0}", (sKey ?? String.Empty).Trim());
		}

		/// <summary>The term's path (its keys) and path description.</summary>
		public string[] GetPathDesc(string sKey)
		{
			DataTable dt = m_App.ParamQuery("CATCHWORD", "SELECT CTW_PATH, CTW_PATH_DESC FROM CATCHWORD WHERE ITEM_KEY = {0}", (sKey ?? String.Empty).Trim());
			return dt.Rows.Count == 0 ? null : new[] { dt.Rows[0]["CTW_PATH"].ConvertNullAndTrim(), dt.Rows[0]["CTW_PATH_DESC"].ConvertNullAndTrim() };
		}

		/// <summary>The key and description of the thesaurus the term belongs to.</summary>
		public string[] GetRootInfo(string sKey)
		{
			string sRoot = FirstKey(PathOf(sKey));
			DataTable dt = m_App.ParamQuery("CATCHWORD", "SELECT CTW_DESC FROM CATCHWORD WHERE ITEM_KEY = {0}", sRoot);
			return dt.Rows.Count == 0 ? null : new[] { sRoot, dt.Rows[0]["CTW_DESC"].ConvertNullAndTrim() };
		}

		/// <summary>The key of the live term of that description (any case); empty when there is none.</summary>
		public string GetCatchwordFromDescription(string sDescription)
		{
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT ITEM_KEY FROM CATCHWORD WHERE UPPER(CTW_DESC) = {0}" + LIVE,
				(sDescription ?? String.Empty).Trim().ToUpperInvariant())).ConvertNullAndTrim();
		}

		/// <summary>Puts the term's new description into its own path description and those of the terms below it.</summary>
		public void UpdateChildNodesPathDesc(string sKey, string sNewDescription)
		{
			string sPath = PathOf(sKey);
			int iIndex = sPath.Split('|').Length - 1;
			foreach (DataRow dr in m_App.ParamQuery("CATCHWORD", "SELECT ITEM_KEY, CTW_PATH_DESC FROM CATCHWORD WHERE ITEM_KEY = {0} OR CTW_PATH LIKE {1}",
				(sKey ?? String.Empty).Trim(), sPath + "|%").Rows)
			{
				string[] asDesc = dr["CTW_PATH_DESC"].ConvertNullAndTrim().Split('|');
				if (iIndex >= asDesc.Length)
					continue;
				asDesc[iIndex] = sNewDescription ?? String.Empty;
				m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE CATCHWORD SET CTW_PATH_DESC = {0} WHERE ITEM_KEY = {1}", String.Join("|", asDesc), dr["ITEM_KEY"].ConvertNullAndTrim()));
			}
		}

		/// <summary>Writes the term's columns given (an empty value leaves its column as it is): path, description, path
		/// description, level, deleted mark, obsolete (true/1) and scope note. A thesaurus root's item takes the description
		/// as its subject. (The order of the arguments is read from the callers; the sixth is a guess.)</summary>
		public void UpdateCatchword(string sKey, string sPath, string sDescription, string sPathDesc, string sLevel, string sDeleted, string sObsolete, string sScopeNote)
		{
			sKey = (sKey ?? String.Empty).Trim();
			if (sKey.Length == 0)
				return;
			var columns = new List<string>();
			var values = new List<object>();
			Action<string, object> add = (sColumn, oValue) => { columns.Add(sColumn + " = {" + values.Count + "}"); values.Add(oValue); };
			if (!String.IsNullOrEmpty(sPath)) add("CTW_PATH", sPath);
			if (!String.IsNullOrEmpty(sDescription)) add("CTW_DESC", sDescription);
			if (!String.IsNullOrEmpty(sPathDesc)) add("CTW_PATH_DESC", sPathDesc);
			if (!String.IsNullOrEmpty(sLevel)) add("CTW_LEVEL", sLevel.ConvertNullToInt32());
			if (!String.IsNullOrEmpty(sDeleted)) add("CTW_DELETED", sDeleted);
			if (!String.IsNullOrEmpty(sObsolete)) add("CTW_OBSOLETE", sObsolete.ConvertNullToBool() ? 1 : 0);
			if (!String.IsNullOrEmpty(sScopeNote)) add("CTW_SCOPE_NOTE", sScopeNote);
			if (columns.Count == 0)
				return;
			values.Add(sKey);
			m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE CATCHWORD SET " + String.Join(", ", columns) + " WHERE ITEM_KEY = {" + (values.Count - 1) + "}", values.ToArray()));
			if (sLevel == "0" && !String.IsNullOrEmpty(sDescription))
				m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET SUBJECT1 = {0} WHERE ITEM_KEY = {1}", sDescription, sKey));
		}

		/// <summary>The term given says USE the selected term (it becomes one of its non-preferred terms).</summary>
		public void InsertPreferredTerm(string sSelectedKey, string sTermKey)
		{
			InsertRelation(sTermKey, sSelectedKey, "USE");
		}

		/// <summary>Takes away a non-preferred term's relation (by the relation's key).</summary>
		public void DeletePreferredTerm(string sRelationKey)
		{
			DeleteRelation(sRelationKey);
		}

		/// <summary>Relates the term given to the selected term.</summary>
		public void InsertRelatedTerm(string sSelectedKey, string sTermKey)
		{
			InsertRelation(sSelectedKey, sTermKey, "RT");
		}

		/// <summary>Takes away a relation between related terms (by the relation's key).</summary>
		public void DeleteRelatedTerm(string sRelationKey)
		{
			DeleteRelation(sRelationKey);
		}

		/// <summary>Makes the selected term a non-preferred term of the term given (sPreferredKey): the relation of that key is
		/// pointed at it, or a new one is made; with no term given the relation goes. The description is the form's only.</summary>
		public void UpdateNonPreferredTerm(string sSelectedKey, string sRelationKey, string sPreferredKey, string sPreferredDescription)
		{
			if (String.IsNullOrEmpty(sPreferredKey))
			{
				DeleteRelation(sRelationKey);
				return;
			}
			if (String.IsNullOrEmpty(sRelationKey) || m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE CATCHWORDREL SET CTW_REL_KEY = {0} WHERE CATCHWORDREL_KEY = {1}",
				sPreferredKey.Trim(), sRelationKey.Trim())) == 0)
				InsertRelation(sSelectedKey, sPreferredKey, "USE");
		}

		/// <summary>A new term with the title below the selected term; with no term selected a new thesaurus (level 0), whose
		/// item sits under the parent given. Its key.</summary>
		public string NewCatchwordTerm(string sParentKey, string sTitle, string sSelectedNodeKey)
		{
			string sKey = DornenoGlobal.DornenoGetUID();
			sTitle = sTitle ?? String.Empty;
			if (String.IsNullOrEmpty(sSelectedNodeKey))
			{
				m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1) VALUES ({0}, 'CATCHWORD', {1}, {2})",
					sKey, String.IsNullOrEmpty(sParentKey) ? "CATCHWORD" : sParentKey.Trim(), sTitle));
				m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO CATCHWORD (ITEM_KEY, CTW_DESC, CTW_PATH, CTW_PATH_DESC, CTW_LEVEL, CTW_OBSOLETE) VALUES ({0}, {1}, {0}, {1}, 0, 0)",
					sKey, sTitle));
				return sKey;
			}
			string[] asParent = GetPathDesc(sSelectedNodeKey) ?? new[] { sSelectedNodeKey.Trim(), String.Empty };
			m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO CATCHWORD (ITEM_KEY, CTW_DESC, CTW_PATH, CTW_PATH_DESC, CTW_LEVEL, CTW_OBSOLETE) VALUES ({0}, {1}, {2}, {3}, {4}, 0)",
				sKey, sTitle, asParent[0] + "|" + sKey, asParent[1] + "|" + sTitle, LevelOf(sSelectedNodeKey) + 1));
			return sKey;
		}

		/// <summary>After a thesaurus's rights changed: the terms below it take them anew (the rights cache is read again).</summary>
		public void Reindex(string sKey, bool bIncludeChildren)
		{
			m_App.Cache.Rights.ResetRightsCache();
		}

		private int LevelOf(string sKey)
		{
			return (int)m_App.DataConn.SqlFirstNum(m_App.ParamCommand("SELECT CTW_LEVEL FROM CATCHWORD WHERE ITEM_KEY = {0}", (sKey ?? String.Empty).Trim()));
		}

		private void InsertRelation(string sKey, string sRelKey, string sType)
		{
			if (String.IsNullOrEmpty(sKey) || String.IsNullOrEmpty(sRelKey))
				return;
			m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO CATCHWORDREL (CATCHWORDREL_KEY, CTW_KEY, CTW_REL_KEY, CTW_RELTYPE) VALUES ({0}, {1}, {2}, {3})",
				DornenoGlobal.DornenoGetUID(), sKey.Trim(), sRelKey.Trim(), sType));
		}

		private void DeleteRelation(string sRelationKey)
		{
			if (!String.IsNullOrEmpty(sRelationKey))
				m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM CATCHWORDREL WHERE CATCHWORDREL_KEY = {0}", sRelationKey.Trim()));
		}
	}
}
