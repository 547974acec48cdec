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
		/// <summary>Books searched besides BookKey (pipe-separated).</summary>
		public List<string> AddtionalBookKeys { get; set; } = new List<string>();
		/// <summary>The fields (comma-separated) the filter values are searched in; all when empty.</summary>
		public string FilterFieldsToSearch { get; set; }
		public List<string> MainItemBookKeyList { get; set; } = new List<string>();
		public List<string> MainItemBookTypeList { get; set; } = new List<string>();
		public bool ReturnAggregations { get; set; }
	}

	public partial class BookSearchResult : SearchResultBase
	{
		public List<SearchItemResult> SearchResult { get; set; } = new List<SearchItemResult>();
		/// <summary>All the items found, of which SearchResult holds the page asked for.</summary>
		public int TotalRecords { get; set; }
		/// <summary>The number of items that can be paged through.</summary>
		public int MaxBrowseRange { get; set; }
		/// <summary>The skip the page was taken with.</summary>
		public int ActualSkip { get; set; }
	}

	/// <summary>What every search answer carries: its error (empty when none) and how long the engine took.</summary>
	public abstract class SearchResultBase
	{
		public string ErrorCode { get; set; }
		public string ErrorDescription { get; set; }
		public long ElapsedMilliseconds { get; set; }
	}

	/// <summary>An item found by a text or book search.</summary>
	public class SearchItemResult
	{
		public string ItemKey { get; set; }
		public string ItemParentKey { get; set; }
		public string ItemTypeKey { get; set; }
		public string ItemProfile { get; set; }
		public string Title { get; set; }
		public string Abstract { get; set; }
		public double ScoreRelevance { get; set; }
	}

	/// <summary>A free text search over the index: the words, the item types and containers it is limited to, and the page.</summary>
	public class TextSearchRequest
	{
		public enum EnumAndOr { AND, OR, And = AND, Or = OR }

		public string SearchPhrase { get; set; }
		public int Skip { get; set; }
		public int Take { get; set; }
		public EnumAndOr EAndOr { get; set; }
		public List<string> ItemTypeList { get; set; } = new List<string>();
		public List<string> ParentKeyList { get; set; } = new List<string>();
		public List<string> PendingItemContainerKeyList { get; set; } = new List<string>();
		public DateFilter DateFilter { get; set; }
		public bool ReturnAggregations { get; set; }
	}

	public class TextSearchResult : SearchResultBase
	{
		public List<SearchItemResult> SearchResult { get; set; } = new List<SearchItemResult>();
		public int TotalRecords { get; set; }
		/// <summary>The hits per item type (the result's tabs), each with its hits per container.</summary>
		public List<ItemtypeBucket> ItemtypeBuckets { get; set; } = new List<ItemtypeBucket>();
	}

	/// <summary>Items changed between two dates; DateTime.MinValue leaves the range open.</summary>
	public class DateFilter
	{
		public DateTime LowerDate { get; set; }
		public DateTime UpperDate { get; set; }
	}

	public class ItemtypeBucket
	{
		public string ItemtypeKey { get; set; }
		public string Name { get; set; }
		public long Count { get; set; }
		public int Order { get; set; }
		public List<ParentKeyBucket> ParentKeyBuckets { get; set; } = new List<ParentKeyBucket>();
	}

	public class ParentKeyBucket
	{
		public string ParentKey { get; set; }
		public string Name { get; set; }
		public long Count { get; set; }
	}

	/// <summary>A request to index again: all, a book, an item type, the case types, the pending tasks or the scans.</summary>
	public class ReindexRequest
	{
		public string BookKey { get; set; }
		public string ItemType { get; set; }
		/// <summary>Only items changed from this ITEM_TIMESTAMP on; all when empty.</summary>
		public string FromTimeStamp { get; set; }
		public bool ReindexAll { get; set; }
		public bool ReindexCaseTypes { get; set; }
		public bool ReindexPendingTasks { get; set; }
		public bool ReindexAllPendingTasks { get; set; }
		public bool ReindexScansOnly { get; set; }
		public bool ResumeBulkIndex { get; set; }
	}

	public class SuggestionRequest
	{
		public string SearchPhrase { get; set; }
	}

	public class SuggestionResult : SearchResultBase
	{
		public List<string> Suggestions { get; set; } = new List<string>();
	}

	public class SuggestSimilarRequest
	{
		public string SearchPhrase { get; set; }
	}

	public class SuggestSimilarResult : SearchResultBase
	{
		/// <summary>The phrase the engine suggests instead of the one searched.</summary>
		public string SuggestSimilar { get; set; }
	}

	/// <summary>A search for the assistant: a phrase, optional item types, dates and attribute filters, and at most
	/// MaxResults items.</summary>
	public class AiSearchRequest
	{
		public string SearchPhrase { get; set; }
		public int MaxResults { get; set; }
		public List<string> ItemTypeList { get; set; }
		public AiDateFilter DateFilter { get; set; }
		public Dictionary<string, Queue<FilterOpEntity>> FilterFields { get; set; }
		public AiRecentItemsScoring RecentItemsScoring { get; set; }
		/// <summary>The language of the words searched, when the request names one.</summary>
		public string UserLanguage { get; set; }

		public static bool IsNullOrEmpty(AiSearchRequest request)
		{
			return request == null || String.IsNullOrWhiteSpace(request.SearchPhrase) && (request.ItemTypeList == null || request.ItemTypeList.Count == 0)
				&& request.DateFilter == null && (request.FilterFields == null || request.FilterFields.Count == 0);
		}

		/// <summary>Takes the user's language for the request when it names none.</summary>
		public static void SetUserLanguageFromRequest(Dorneno.DornenoApp.App app, AiSearchRequest request)
		{
			if (request != null && String.IsNullOrEmpty(request.UserLanguage) && app?.User != null)
				request.UserLanguage = app.User.Language;
		}
	}

	public class AiDateFilter
	{
		public DateTime From { get; set; }
		public DateTime? To { get; set; }
	}

	/// <summary>How recent items are favoured in an assistant search.</summary>
	public class AiRecentItemsScoring
	{
	}

	public class AiSearchResult : SearchResultBase
	{
		public static AiSearchResult EmptyResult { get { return new AiSearchResult(); } }
		public int Total { get; set; }
		public List<AiResult> Results { get; set; } = new List<AiResult>();
		public string UserLanguage { get; set; }
	}

	/// <summary>An item found by an assistant search, with when it last changed.</summary>
	public class AiResult : SearchItemResult
	{
		public DateTime Timestamp { get; set; }
	}

	/// <summary>A field that the index is to hold from now on (an ITEM column added by the case type synchronisation).</summary>
	public class AddFieldToIndexRequest
	{
		public string FieldName { get; set; }
	}

	/// <summary>An item to (re)index or remove from the index.</summary>
	public class IndexItemObject
	{
		public string ItemKey { get; set; }
		public string ItemType { get; set; }
		public bool IndexChildRecords { get; set; }
		/// <summary>The field values the item takes from its main item, set on the index record with it.</summary>
		public Dictionary<string, object> InheritedItemValues { get; set; }
		/// <summary>Index the item as deleted (kept in the index under ContainerKey).</summary>
		public bool MarkAsDeleted { get; set; }
		public string ContainerKey { get; set; }
		/// <summary>The item a workflow step belongs to (the step's URL), whose index record the step is kept with.</summary>
		public string MainItemKey { get; set; }
		/// <summary>The item's ITEM_TIMESTAMP when its indexing failed and it was queued to be tried again, and how often.</summary>
		public string RetryItemTimestamp { get; set; }
		public int RetryCount { get; set; }
	}
}

namespace Dorneno.Search.Interfaces
{
	using Dorneno.Search.Entities;

	/// <summary>The external search engine service as the engine calls it (App.ExternalSearchEngineServiceClient).</summary>
	public partial interface IExternalSearchEngineService
	{
		BookSearchResult BookSearch(BookSearchRequest request);
		void AddOrUpdateItem(IndexItemObject item);
		bool DeleteItem(IndexItemObject item, bool bForceImmediateDelete);
		void AddFieldToIndex(AddFieldToIndexRequest request);
	}
}
