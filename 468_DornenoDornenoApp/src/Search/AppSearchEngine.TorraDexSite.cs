// What the TorraDex site's search pages (012) keep on the application's search engine and no file declares, written
// from those calls: the user's search history (an XML document of queries, kept with the application of the session)
// and the item key of a result row.
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class AppSearchEngine
	{
		/// <summary>The search history as XML; empty when there is none yet.</summary>
		public string SearchHistory { get; set; } = string.Empty;

		/// <summary>The item key of a result row (its ITEM_KEY); empty when the row has none.</summary>
		public string GetItemKey(DataRow dr)
		{
			return dr != null && dr.Table.Columns.Contains("ITEM_KEY") ? DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]) : string.Empty;
		}
	}
}
