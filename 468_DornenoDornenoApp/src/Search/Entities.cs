// Engine types that the first commit uses and declares nowhere; the members are those its callers use.
using System;
using System.Collections.Generic;
using Dorneno.EvdaBex;

namespace Dorneno.Search.Entities
{
	/// <summary>A search of the items of a book (or of several, pipe-separated) in the external search engine's index.</summary>
	public partial class BookSearchRequest
	{
		public string BookKey { get; set; }
		public List<string> ExclusiveDocumentBookKeys { get; set; }
		/// <summary>The filters per (lower-case) field, as the book's filter gives them.</summary>
		public Dictionary<string, Queue<FilterOpEntity>> FilterFields { get; set; }
		public TextSearchRequest.EnumAndOr FilterOperator { get; set; }
		public string FolderHierarchyPathKey { get; set; }
		public string OrderBy { get; set; }
		public string PendingItemBookSelection { get; set; }
		public bool SearchInHierarchyPath { get; set; }
		public bool SearchInPendingItemContainerKeys { get; set; }
		public string SearchPhrase { get; set; }
		public int Skip { get; set; }
		public int Take { get; set; }
		public bool ThrowErrorOnTimeOut { get; set; }
	}

	public partial class BookSearchResult
	{
		public List<SearchResultItem> SearchResult { get; set; } = new List<SearchResultItem>();
		/// <summary>All the items found, of which SearchResult holds the page asked for.</summary>
		public int TotalRecords { get; set; }
	}

	public class SearchResultItem
	{
		public string ItemKey { get; set; }
	}

	public class TextSearchRequest
	{
		public enum EnumAndOr { AND, OR }
	}

	/// <summary>An item to (re)index or remove from the index.</summary>
	public class IndexItemObject
	{
		public string ItemKey { get; set; }
		public string ItemType { get; set; }
		public bool IndexChildRecords { get; set; }
	}
}

namespace Dorneno.Search.Interfaces
{
	using Dorneno.Search.Entities;

	/// <summary>The external search engine service as the engine calls it (App.ExternalSearchEngineServiceClient).</summary>
	public interface IExternalSearchEngineService
	{
		BookSearchResult BookSearch(BookSearchRequest request);
		void AddOrUpdateItem(IndexItemObject item);
		bool DeleteItem(IndexItemObject item, bool bForceImmediateDelete);
	}
}
