// The full-text query of the TorraDex site (012's FullTextSearch), declared in no file: the engine's query over the
// items' texts (AppSearchEngine.WebDAV.cs), without files when asked, narrowed to the items in the books given (the
// nearest CONTAINER above an item through IT_PARENT_KEY), and one page of it (skip and take; negative: all).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class AppSearchEngine
	{
		public DataSet Query(string sQuery, string sFormula, string sItemTypes, bool bExcludeBlobs, string[] saBookKeys, int iSkip, int iTake)
		{
			DataSet ds = Query(sQuery, sFormula, sItemTypes, false);
			DataTable dt = ds.Tables[0];
			if (dt.Columns.Count == 0)
				return ds;
			HashSet<string> hsBooks = saBookKeys == null ? null
				: new HashSet<string>(saBookKeys.Where(s => !string.IsNullOrEmpty(s)).Select(s => s.Trim()), StringComparer.OrdinalIgnoreCase);
			if (hsBooks != null && hsBooks.Count == 0)
				hsBooks = null;
			int iMatch = 0;
			foreach (DataRow dr in dt.Rows.Cast<DataRow>().ToList())
			{
				string sKey = dr["ITEM_KEY"].ConvertNullAndTrim();
				string sType = dr["ITEMTYPE_KEY"].ConvertNullAndTrim();
				bool bKeep = !(bExcludeBlobs && string.Equals(sType, "BLOB", StringComparison.OrdinalIgnoreCase))
					&& (hsBooks == null || hsBooks.Contains(m_App.Item.GetParentContFromKey(sKey, sType)));
				if (bKeep)
				{
					bKeep = (iSkip < 0 || iMatch >= iSkip) && (iTake < 0 || iMatch < Math.Max(iSkip, 0) + iTake);
					iMatch++;
				}
				if (!bKeep)
					dt.Rows.Remove(dr);
			}
			return ds;
		}
	}
}
