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

		/// <summary>Sets the mark, when the database has none yet, to its newest item's timestamp: what is saved from then on
		/// is indexed later.</summary>
		public static void EnsureDatabaseIsUpToDate(App app)
		{
			if (app.Config.GetGlobalVar(GlobalVar).Length == 0)
			{
				string sNewest = app.DataConn.SqlFirstString("SELECT MAX(ITEM_TIMESTAMP) FROM ITEM").ConvertNullAndTrim();
				if (sNewest.Length > 0)
					app.Config.SetGlobalVar(GlobalVar, sNewest);
			}
		}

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
