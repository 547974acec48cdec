// What the TorraDex site's search pages (012) keep on the application's search engine and no file declares, written
// from those calls: the user's search history (an XML document of queries, kept with the application of the session),
// the item key of a result row, and a result's rows narrowed to the items the user may view.
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class AppSearchEngine
	{
		private readonly App m_App;

		public AppSearchEngine(App app)
		{
			m_App = app;
		}

		/// <summary>The search history as XML; empty when there is none yet.</summary>
		public string SearchHistory { get; set; } = string.Empty;

		/// <summary>The item key of a result row (its ITEM_KEY); empty when the row has none.</summary>
		public string GetItemKey(DataRow dr)
		{
			return dr != null && dr.Table.Columns.Contains("ITEM_KEY") ? DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]) : string.Empty;
		}

		/// <summary>Removes the rows (of every table of the result) whose item (ITEM_KEY) the user may not view; with
		/// bMergeResults, also every row after the first of the same item. Rows without an item key stay.</summary>
		public DataSet FilterOnUserRights(DataSet ds, bool bMergeResults = false)
		{
			if (ds == null)
				return null;
			foreach (DataTable dt in ds.Tables)
			{
				if (!dt.Columns.Contains("ITEM_KEY"))
					continue;
				System.Collections.Generic.Dictionary<string, bool> seen = new System.Collections.Generic.Dictionary<string, bool>();
				for (int i = dt.Rows.Count - 1; i >= 0; i--)
				{
					string sItemKey = GetItemKey(dt.Rows[i]);
					if (sItemKey.Length == 0)
						continue;
					bool bMayView;
					if (!seen.TryGetValue(sItemKey, out bMayView))
						seen[sItemKey] = bMayView = new DornenoRights(m_App, sItemKey, null, m_App.User, dt.Rows[i]).MayView;
					if (!bMayView)
						dt.Rows.RemoveAt(i);
				}
				if (bMergeResults)
				{
					System.Collections.Generic.HashSet<string> kept = new System.Collections.Generic.HashSet<string>();
					for (int i = 0; i < dt.Rows.Count; i++)
					{
						string sItemKey = GetItemKey(dt.Rows[i]);
						if (sItemKey.Length > 0 && !kept.Add(sItemKey))
							dt.Rows.RemoveAt(i--);
					}
				}
			}
			return ds;
		}
	}
}
