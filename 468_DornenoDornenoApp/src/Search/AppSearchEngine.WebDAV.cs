// The full-text query that the WebDAV server's SEARCH (254) asks the application's search engine for and no file
// declares, written from that call: the items of the given types whose texts hold the query's words.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dorneno.DornenoApp
{
	public partial class AppSearchEngine
	{
		private static readonly string[] s_asTextColumns = { "SUBJECT1", "SUBJECT2", "TEXT1", "TEXT2", "TEXT3", "TEXT4", "TEXT5", "TEXT6", "TEXT7", "TEXT8", "TEXT9", "MEMO" };

		/// <summary>The items (table ITEM: ITEM_KEY, ITEMTYPE_KEY) of the comma-separated item types whose subject, texts or
		/// memo hold the query: every word ("AND"), any word ("OR") or the whole query ("EXACT"); "ALL" is every type.
		/// Deleted items only with bIncludeDeleted.</summary>
		public DataSet Query(string sQuery, string sFormula, string sItemTypes, bool bIncludeDeleted)
		{
			string sText = (sQuery ?? string.Empty).Trim();
			string[] asWords = string.Equals(sFormula, "AND", StringComparison.OrdinalIgnoreCase) || string.Equals(sFormula, "OR", StringComparison.OrdinalIgnoreCase)
				? sText.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
				: new[] { sText };
			string[] asTypes = (sItemTypes ?? string.Empty).Split(',').Select(s => s.Trim().ToUpperInvariant()).Where(s => s.Length > 0).ToArray();
			List<object> lstValues = new List<object>();
			List<string> lstWordFilters = new List<string>();
			foreach (string sWord in asWords.Where(s => s.Length > 0))
			{
				lstValues.Add("%" + sWord.ToUpperInvariant() + "%");
				string sParam = "{" + (lstValues.Count - 1) + "}";
				lstWordFilters.Add("(" + string.Join(" OR ", s_asTextColumns.Select(c => "UPPER(" + c + ") LIKE " + sParam)) + ")");
			}
			DataSet ds = new DataSet();
			if (lstWordFilters.Count == 0)
			{
				ds.Tables.Add(new DataTable("ITEM"));
				return ds;
			}
			// The book and dates are read by the TorraDex site's graphs of a search (012's BookRangeCtl, DateRangeCtl).
			string sSql = "SELECT ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, ITEM_CREATED, ITEM_TIMESTAMP FROM ITEM WHERE ("
				+ string.Join(string.Equals(sFormula, "OR", StringComparison.OrdinalIgnoreCase) ? " OR " : " AND ", lstWordFilters) + ")";
			if (asTypes.Length > 0 && !asTypes.Contains("ALL"))
			{
				List<string> lstTypeParams = new List<string>();
				foreach (string sType in asTypes)
				{
					lstValues.Add(sType);
					lstTypeParams.Add("{" + (lstValues.Count - 1) + "}");
				}
				sSql += " AND ITEMTYPE_KEY IN (" + string.Join(", ", lstTypeParams) + ")";
			}
			if (!bIncludeDeleted)
				sSql += " AND ITEM_DELETED IS NULL";
			m_App.DataConn.SqlQuery(m_App.ParamCommand(sSql, lstValues.ToArray()), ds, "ITEM");
			return ds;
		}
	}
}
