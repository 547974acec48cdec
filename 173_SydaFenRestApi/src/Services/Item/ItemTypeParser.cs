// The item type a request names (e.g. workflows/{itemType}), declared nowhere in the first commit: the engine's item type
// of that key (App.Item.GetItemTypes), in upper case; empty when the engine knows no such type.
using System;
using System.Data;
using System.Linq;
using Dorneno.DornenoApp;

namespace SydaFen.RestApi.Services.Item
{
	public static class ItemTypeParser
	{
		public static string ParseRequestedItemType(App app, string sItemType)
		{
			if (app == null || string.IsNullOrWhiteSpace(sItemType))
				return string.Empty;
			string sType = sItemType.Trim().ToUpperInvariant();
			return app.Item.GetItemTypes().Rows.Cast<DataRow>().Any(r => string.Equals(Convert.ToString(r["ITEMTYPE_KEY"]), sType, StringComparison.Ordinal)) ? sType : string.Empty;
		}
	}
}
