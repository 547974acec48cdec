// The item types that have books, written from the calls of the object model (304) and the other parts: a book
// is a CONTAINER item whose ITEMTYPE_KEY2 names the type of the items it holds (as the search indexer's
// query of the books of the root item types reads it). A custom item type is such a type that is none of
// the engine's own item types (WordList.ITEMTYPEKEYS).
using System;
using System.Data;
using System.Linq;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The types of the items that books hold, pipe-delimited with a pipe at both ends ("|DOCUMENT|FOLDER|").</summary>
		public string RootItemTypes
		{
			get
			{
				var ds = new DataSet();
				m_App.DataConn.SqlQuery(Command("SELECT DISTINCT ITEMTYPE_KEY2 FROM ITEM WHERE ITEMTYPE_KEY = {0} AND ITEM_DELETED IS NULL", "CONTAINER"), ds, "ITEMTYPES");
				var types = ds.Tables.Count == 0 ? Enumerable.Empty<string>()
					: ds.Tables[0].Rows.Cast<DataRow>().Select(dr => dr[0].ConvertNullAndTrim().ToUpperInvariant()).Where(s => s.Length > 0).Distinct().OrderBy(s => s, StringComparer.Ordinal);
				return "|" + string.Join("|", types) + "|";
			}
		}

		/// <summary>True for a type that books hold and that is not one of the engine's own item types.</summary>
		public bool IsCustomItemType(string sItemType)
		{
			string s = (sItemType ?? string.Empty).Trim().ToUpperInvariant();
			if (s.Length == 0 || ("|" + WordList.ITEMTYPEKEYS + "|").IndexOf("|" + s + "|", StringComparison.Ordinal) >= 0)
				return false;
			return RootItemTypes.IndexOf("|" + s + "|", StringComparison.Ordinal) >= 0;
		}
	}
}
