// A text named by a row of a table (the site's search results ask for an item type's: table ITEMTYPE, key field
// ITEMTYPE_KEY), declared in no file: the row's STRING_KEY; where the table has no such row (the engine keeps no ITEMTYPE
// table here), the engine's own name of a type's string, STR_ and the key.
namespace Dorneno.EvdaBex
{
	using System;
	using System.Data;
	using System.Diagnostics;
	using Dorneno.DornenoApp;

	public partial class DornenoString
	{
		public DornenoString(App app, string sTable, string sKeyField, string sKeyValue)
			: this(app, StringKeyOfRow(app, sTable, sKeyField, sKeyValue))
		{
		}

		private static string StringKeyOfRow(App app, string sTable, string sKeyField, string sKeyValue)
		{
			string sKey = string.Empty;
			try
			{
				// The table and field are the caller's names, never user input.
				sKey = app.DataConn.SqlFirstString(app.ParamCommand("SELECT STRING_KEY FROM " + sTable + " WHERE " + sKeyField + " = {0}", sKeyValue ?? string.Empty)).ConvertNullAndTrim();
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sKey.Length > 0 ? sKey : "STR_" + (sKeyValue ?? string.Empty).Trim().ToUpperInvariant();
		}
	}
}
