// Key-list conditions that the object model (304) and the web parts put in their SQL, which the first commit
// declares nowhere.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Dorneno.DornenoApp.Db;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>The condition that the column is (or, for Except and fqoNotEqual, is not) one of the keys,
		/// given as SQL values, in IN lists of at most iBatchSize keys; the prefix (" AND ", " WHERE ", an alias)
		/// goes before it. No keys: a condition that holds for no row (for every row with Except).</summary>
		public static string GetFilterQueryFromKeyBatch(IEnumerable keys, int iBatchSize, string sColumn, FilterQueryOperator eOperator, string sPrefix)
		{
			bool bNot = eOperator == FilterQueryOperator.Except || eOperator == FilterQueryOperator.fqoNotEqual;
			var batches = new List<string>();
			var batch = new List<string>();
			foreach (object oKey in keys)
			{
				batch.Add(Convert.ToString(oKey));
				if (batch.Count >= Math.Max(1, iBatchSize))
				{
					batches.Add(String.Join(",", batch));
					batch.Clear();
				}
			}
			if (batch.Count > 0)
				batches.Add(String.Join(",", batch));
			if (batches.Count == 0)
				return sPrefix + (bNot ? "1=1" : "1=0");

			var sb = new StringBuilder();
			foreach (string sBatch in batches)
			{
				if (sb.Length > 0)
					sb.Append(bNot ? " AND " : " OR ");
				sb.Append(sColumn).Append(bNot ? " NOT IN (" : " IN (").Append(sBatch).Append(")");
			}
			return sPrefix + (batches.Count > 1 ? "(" + sb + ")" : sb.ToString());
		}

		public static string GetFilterQueryFromKeyBatch(IEnumerable<string> keys, DbProvider eDbType, bool bEncode)
		{
			return GetFilterQueryFromKeyBatch(keys, eDbType, bEncode, "ITEM_KEY", FilterQueryOperator.In, String.Empty);
		}

		/// <summary>As above for plain keys (quoted here when bEncode), in batches of 1000 on Oracle.</summary>
		public static string GetFilterQueryFromKeyBatch(IEnumerable<string> keys, DbProvider eDbType, bool bEncode, string sColumn, FilterQueryOperator eOperator, string sPrefix)
		{
			var values = new List<string>();
			foreach (string sKey in keys)
				values.Add(bEncode ? "'" + (sKey ?? String.Empty).Replace("'", "''") + "'" : sKey);
			int iBatchSize = eDbType == DbProvider.ORACLE || eDbType == DbProvider.ORACLEDA || eDbType == DbProvider.OraManagedProv || eDbType == DbProvider.OraOleDb ? 1000 : Int32.MaxValue;
			return GetFilterQueryFromKeyBatch(values, iBatchSize, sColumn, eOperator, sPrefix);
		}
	}
}
