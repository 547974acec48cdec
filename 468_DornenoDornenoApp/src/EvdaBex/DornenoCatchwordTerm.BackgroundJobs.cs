// What the background services (460) and the thesaurus page (395) call on the thesaurus, which no file declares.
// Reindex (the thesaurus re-index and catchword import jobs; the import's only for the terms of its thesaurus): each live term's level and path descriptions are counted again from its path (CTW_PATH, the keys
// from the root down to the term). The descriptions along the path are joined by '|', as the keys are (no file gives
// the separator of CTW_PATH_DESC). Progress goes to Item.OnProgressChanged, which the jobs listen to.
// DeleteMultipleCatchwords (the delete job, the thesaurus page): the terms, given as a '|' or ',' list (no file gives
// the separator), and the terms below them are marked deleted (CTW_DELETED: the time) and their relations dropped.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dorneno.EvdaBex
{
	public partial class DornenoCatchwordTerm
	{
		/// <summary>Sets CTW_LEVEL and CTW_PATH_DESC of every live term from its CTW_PATH; a term with no path gets its own key.</summary>
		public void Reindex()
		{
			Reindex(null);
		}

		/// <summary>As Reindex(), for the thesaurus (root term key) given only; for all terms when none is given.</summary>
		public void Reindex(string sRootKey)
		{
			DataTable dt = string.IsNullOrEmpty(sRootKey) ? m_App.ParamQuery("CATCHWORD", "SELECT ITEM_KEY, CTW_DESC, CTW_PATH FROM CATCHWORD WHERE 1 = 1" + LIVE)
				: m_App.ParamQuery("CATCHWORD", "SELECT ITEM_KEY, CTW_DESC, CTW_PATH FROM CATCHWORD WHERE (ITEM_KEY = {0} OR CTW_PATH LIKE {1})" + LIVE, sRootKey, PathOf(sRootKey) + "|%");
			Dictionary<string, string> descriptions = dt.Rows.Cast<DataRow>().ToDictionary(dr => DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]),
				dr => DornenoGlobal.ConvertNullAndTrim(dr["CTW_DESC"]), StringComparer.OrdinalIgnoreCase);
			int iDone = 0;
			foreach (DataRow dr in dt.Rows)
			{
				string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				string sPath = DornenoGlobal.ConvertNullAndTrim(dr["CTW_PATH"]);
				if (sPath.Length == 0)
					sPath = sKey;
				string[] asKeys = sPath.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
				string sPathDesc = string.Join("|", asKeys.Select(k => { string s; return descriptions.TryGetValue(k, out s) ? s : string.Empty; }));
				m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE CATCHWORD SET CTW_PATH = {0}, CTW_LEVEL = {1}, CTW_PATH_DESC = {2} WHERE ITEM_KEY = {3}",
					sPath, asKeys.Length - 1, sPathDesc, sKey));
				m_App.Item.Status = sKey;
				m_App.Item.SetProgress(++iDone * 100 / dt.Rows.Count);
			}
		}
	
		/// <summary>Deletes the terms (keys) with the terms below them; returns how many were deleted.</summary>
		public int DeleteMultipleCatchwords(string sKeys)
		{
			int iDeleted = 0;
			foreach (string sKey in (sKeys ?? string.Empty).Split(new[] { '|', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0))
			{
				DataTable dt = m_App.ParamQuery("CATCHWORD", "SELECT ITEM_KEY FROM CATCHWORD WHERE (ITEM_KEY = {0} OR CTW_PATH LIKE {1})" + LIVE, sKey, PathOf(sKey) + "|%");
				foreach (DataRow dr in dt.Rows)
				{
					string sTerm = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
					m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM CATCHWORDREL WHERE CTW_KEY = {0} OR CTW_REL_KEY = {0}", sTerm));
					iDeleted += m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE CATCHWORD SET CTW_DELETED = {0} WHERE ITEM_KEY = {1}", DornenoGlobal.TimestampString(), sTerm));
				}
			}
			return iDeleted;
		}
	}
}
