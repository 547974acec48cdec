// What the TorraDex site's search pages (012) ask of the application's search engine and no file declares, written
// from those calls: which engine answers (the external search engine service when one is set up, else the built-in
// search of the database, TorraDex), a text search request answered by it with the found items' ITEM rows, the last
// answer and its time, and a result row's abstract (its memo, else its texts) with the searched words highlighted.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dorneno.EvdaBex;
using Dorneno.Search.Entities;

namespace Dorneno.DornenoApp
{
	/// <summary>The search engines the application may search through, and what a result row holds.</summary>
	public class SearchEngine
	{
		public enum SearchEngineType
		{
			/// <summary>The built-in search of the database.</summary>
			TorraDex,
			/// <summary>The external search engine service.</summary>
			SSE,
			DrSmartSearch,
			Solr,
			FileSystemSearchEngine
		}

		private static readonly string[] s_asAbstractColumns = { "MEMO", "SUBJECT1", "TEXT1" };

		/// <summary>Whether the row holds the columns an abstract is made of (a whole ITEM row, not a file's).</summary>
		public static bool CanBeUsedForAbstract(DataRow dr)
		{
			if (dr == null || !s_asAbstractColumns.All(c => dr.Table.Columns.Contains(c)))
				return false;
			return !dr.Table.Columns.Contains("ITEMTYPE_KEY") || string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]), "BLOB", true) != 0;
		}
	}

	public partial class AppSearchEngine
	{
		/// <summary>The most an abstract holds before it is cut.</summary>
		private const int ABSTRACT_LENGTH = 300;

		private string m_sLastSearchPhrase = string.Empty;

		/// <summary>The application the engine searches for.</summary>
		public App Application
		{
			get { return m_App; }
		}

		/// <summary>The external search engine service when one is set up and in use, else the built-in search.</summary>
		public SearchEngine.SearchEngineType EngineType
		{
			get { return m_App.Config.UseExternalSearchEngine && m_App.Config.ExternalSearchEngineConfigured ? SearchEngine.SearchEngineType.SSE : SearchEngine.SearchEngineType.TorraDex; }
		}

		/// <summary>The last text search's answer.</summary>
		public TextSearchResult SearchResult { get; private set; }

		/// <summary>How long the last search took, in milliseconds.</summary>
		public long ElapsedMilliseconds { get; private set; }

		/// <summary>Searches the request's phrase (all its words, or any with OR) in the item types and books it names,
		/// through the engine that answers; the found items' ITEM rows (table ITEM) in the order found, of the page asked
		/// for (Skip, Take when above 0).</summary>
		public DataSet Query(TextSearchRequest request)
		{
			Stopwatch sw = Stopwatch.StartNew();
			m_sLastSearchPhrase = request == null ? string.Empty : request.SearchPhrase ?? string.Empty;
			List<string> lstKeys;
			if (request == null)
				lstKeys = new List<string>();
			else if (EngineType == SearchEngine.SearchEngineType.SSE && m_App.ExternalSearchEngineServiceClient != null)
			{
				SearchResult = m_App.ExternalSearchEngineServiceClient.TextSearch(request) ?? new TextSearchResult();
				lstKeys = SearchResult.SearchResult.Select(r => r.ItemKey).Where(s => !string.IsNullOrEmpty(s)).ToList();
			}
			else
			{
				DataSet dsFound = Query(request.SearchPhrase, request.EAndOr == TextSearchRequest.EnumAndOr.OR ? "OR" : "AND", string.Join(",", request.ItemTypeList ?? new List<string>()), false);
				lstKeys = dsFound.Tables[0].Rows.Cast<DataRow>().Select(dr => DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"])).Distinct().ToList();
				if (request.ParentKeyList != null && request.ParentKeyList.Count > 0 && lstKeys.Count > 0)
				{
					HashSet<string> inBooks = new HashSet<string>(ItemRows(lstKeys).Rows.Cast<DataRow>()
						.Where(dr => dr.Table.Columns.Contains("IT_PARENT_KEY") && request.ParentKeyList.Contains(DornenoGlobal.ConvertNullAndTrim(dr["IT_PARENT_KEY"])))
						.Select(dr => DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"])));
					lstKeys = lstKeys.Where(inBooks.Contains).ToList();
				}
				SearchResult = new TextSearchResult { TotalRecords = lstKeys.Count };
				IEnumerable<string> page = lstKeys.Skip(Math.Max(0, request.Skip));
				if (request.Take > 0)
					page = page.Take(request.Take);
				lstKeys = page.ToList();
				SearchResult.SearchResult.AddRange(lstKeys.Select(s => new SearchItemResult { ItemKey = s }));
			}
			DataSet ds = new DataSet();
			DataTable dt = ItemRows(lstKeys);
			// the rows in the order found
			DataTable dtOrdered = dt.Clone();
			foreach (string sKey in lstKeys)
				foreach (DataRow dr in dt.Select("ITEM_KEY = '" + sKey.Replace("'", "''") + "'"))
					dtOrdered.ImportRow(dr);
			ds.Tables.Add(dtOrdered);
			ElapsedMilliseconds = sw.ElapsedMilliseconds;
			if (SearchResult != null)
				SearchResult.ElapsedMilliseconds = ElapsedMilliseconds;
			return ds;
		}

		/// <summary>The ITEM rows of the keys (table ITEM).</summary>
		private DataTable ItemRows(List<string> lstKeys)
		{
			if (lstKeys.Count == 0)
				return m_App.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE 1 = 0");
			return m_App.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE ITEM_KEY IN (" + string.Join(", ", lstKeys.Select((s, i) => "{" + i + "}")) + ")", lstKeys.Cast<object>().ToArray());
		}

		/// <summary>The abstract of a result row: its memo, else its subject and texts, cut at 300 characters and
		/// HTML-encoded when a highlight class is given, with the searched words (sSearchPhrase, else the last search's)
		/// in spans of that class; plain text without one.</summary>
		public string GetAbstract(DataRow dr, string sHighlightClass = null, string sSearchPhrase = null)
		{
			if (dr == null)
				return string.Empty;
			string sText = Column(dr, "MEMO");
			if (sText.Length == 0)
				sText = string.Join(" ", new[] { "SUBJECT1", "SUBJECT2", "TEXT1", "TEXT2", "TEXT3" }.Select(c => Column(dr, c)).Where(s => s.Length > 0));
			sText = Regex.Replace(sText, @"\s+", " ").Trim();
			if (sText.Length > ABSTRACT_LENGTH)
				sText = sText.Substring(0, ABSTRACT_LENGTH);
			if (string.IsNullOrEmpty(sHighlightClass))
				return sText;
			string sHtml = System.Web.HttpUtility.HtmlEncode(sText);
			string[] asWords = DornenoGlobal.SplitSearchQueryOnExactMatches(sSearchPhrase ?? m_sLastSearchPhrase)
				.Select(w => System.Web.HttpUtility.HtmlEncode(w.Trim('"', '*', ' '))).Where(w => w.Length > 1).ToArray();
			if (asWords.Length == 0)
				return sHtml;
			return Regex.Replace(sHtml, "(" + string.Join("|", asWords.Select(Regex.Escape)) + ")",
				"<span class=\"" + System.Web.HttpUtility.HtmlAttributeEncode(sHighlightClass) + "\">$1</span>", RegexOptions.IgnoreCase);
		}

		private static string Column(DataRow dr, string sColumn)
		{
			return dr.Table.Columns.Contains(sColumn) ? DornenoGlobal.ConvertNullAndTrim(dr[sColumn]) : string.Empty;
		}
	}
}
