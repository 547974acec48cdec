// The mark up to which items are to be (re)indexed, which the object model (304) moves when it saves an item whose
// indexing is left to later and the first commit declares nowhere: the global variable SEARCHTIMESTAMP holds the
// newest ITEM_TIMESTAMP saved so.
using System;
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex.Db
{
	public static partial class SearchTimestamp
	{
		public const string GlobalVar = "SEARCHTIMESTAMP";

		/// <summary>Moves the mark to the saved item's timestamp when that is newer.</summary>
		public static void UpdateOnSuccess(App app, DataRow drItem)
		{
			if (drItem == null || !drItem.Table.Columns.Contains("ITEM_TIMESTAMP"))
				return;
			string sTimestamp = drItem["ITEM_TIMESTAMP"].ConvertNullAndTrim();
			if (sTimestamp.Length > 0 && String.CompareOrdinal(sTimestamp, app.Config.GetGlobalVar(GlobalVar)) > 0)
				app.Config.SetGlobalVar(GlobalVar, sTimestamp);
		}
	}
}
