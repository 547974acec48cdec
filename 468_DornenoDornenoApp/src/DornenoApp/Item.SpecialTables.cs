// The tables whose values the object model (OGaltaNiaTable.GetTableValues) builds in code rather than reads from a
// table item (TABLECON): the overview layouts, template types, activity profiles, organisational units and the
// "applies to" list.
using System;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		private static readonly string[] s_asSpecialTables = { "OVERVIEWLAYOUTTYPE", "TEMPLATETYPE", "ACTPROFILES", "ORGANIZATIONALUNIT", "ITEM_APPLIES_TO" };

		public bool IsSpecialTable(string sTableKey)
		{
			return Array.IndexOf(s_asSpecialTables, (sTableKey ?? String.Empty).Trim().ToUpperInvariant()) >= 0;
		}
	}
}
