// The thesaurus re-index of the background services (460's thesaurus re-index and catchword jobs call Reindex), which
// no file declares: each live term's level and path descriptions are counted again from its path (CTW_PATH, the keys
// from the root down to the term). The descriptions along the path are joined by '|', as the keys are (no file gives
// the separator of CTW_PATH_DESC). Progress goes to Item.OnProgressChanged, which the jobs listen to.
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
			DataTable dt = m_App.ParamQuery("CATCHWORD", "SELECT ITEM_KEY, CTW_DESC, CTW_PATH FROM CATCHWORD WHERE 1 = 1" + LIVE);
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
	}
}
