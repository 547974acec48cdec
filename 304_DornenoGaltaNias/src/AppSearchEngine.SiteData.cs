// The title of a search result row that the TorraDex site's search results (012) ask the application's search engine
// for and no file declares, written from that call. It is here, beside the object model, because a file's title is
// its item's: for a file (BLOB) row the item it belongs to is loaded and handed back (its row then gives the abstract).
using System;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.GaltaNias;

namespace Dorneno.DornenoApp
{
	public static class AppSearchEngineTitles
	{
		/// <summary>The row's title: the title field given, else SUBJECT1, else TEXT1 of the row (of the item a file
		/// belongs to, handed back as tableItem, for a file); "/" when there is none. sItemTypeKey is the row's type.</summary>
		public static string GetSearchTitle(this AppSearchEngine engine, DataRow dr, out string sItemTypeKey, string sTitleField, out OGaltaNia tableItem)
		{
			tableItem = null;
			sItemTypeKey = Column(dr, "ITEMTYPE_KEY").ToUpperInvariant();
			DataRow drTitle = dr;
			if (string.Compare(sItemTypeKey, "BLOB", StringComparison.Ordinal) == 0 && engine.Application != null)
			{
				string sParentKey = Column(dr, "IT_PARENT_KEY");
				if (sParentKey.Length == 0 && Column(dr, "ITEM_KEY").Length > 0)
					sParentKey = engine.Application.Item.FindParentItem(Column(dr, "ITEM_KEY"), string.Empty);
				if (sParentKey.Length > 0)
				{
					OGaltaNia diParent = new OGaltaNia(sParentKey, engine.Application);
					if (diParent.Exists)
					{
						tableItem = diParent;
						drTitle = diParent.ItemDataRow;
					}
				}
			}
			foreach (string sColumn in new[] { sTitleField, "SUBJECT1", "TEXT1" })
			{
				string s = string.IsNullOrEmpty(sColumn) ? string.Empty : Column(drTitle, DornenoGlobal.TranslateItemField(sColumn));
				if (s.Length > 0)
					return s;
			}
			return "/";
		}

		private static string Column(DataRow dr, string sColumn)
		{
			return dr != null && dr.Table.Columns.Contains(sColumn) ? DornenoGlobal.ConvertNullAndTrim(dr[sColumn]) : string.Empty;
		}
	}
}
