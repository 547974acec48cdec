// The engine contract and the codes that the first commit uses and declares nowhere; the members are those its callers
// use (the search requests and results are the engine's, 468).
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.Search.Entities;

namespace Dorneno.Search.Enums
{
	/// <summary>What the bulk indexer is indexing.</summary>
	public enum SearchIndexingMode { Item, Item2Doc, NonArchived, Archived }

	public enum ExternalSearchEngineErrorCode
	{
		None = 0, Success = 0, ConfigError, ConnectionFail, NoConnection, IndexNotReady, IndexNotUpdated, IndexReadOnly, ReadOnlyIndex,
		SearchIndexVersionError, SearchSuggestSimilarInit
	}
}

namespace Dorneno.Search.Interfaces
{
	using Dorneno.Search.Enums;

	/// <summary>A search engine as the background services and the application call it (ExternalSearchEngine).</summary>
	public interface IExternalSearchEngine : IDisposable
	{
		App DornenoApp { get; set; }
		string IndexName { get; }
		void Init();
		void AddOrUpdateItem(IndexItemObject indexEntity);
		void AddOrUpdateItem(DataRow drItem);
		int AddOrUpdateItems(List<DataRow> lstItemDataRow, bool bUpdateIndex);
		void DeleteItem(IndexItemObject indexEntity);
		TextSearchResult TextSearch(TextSearchRequest textSearchRequest);
		BookSearchResult BookSearch(BookSearchRequest bookSearchRequest);
		AiSearchResult AiSearch(AiSearchRequest aiSearchRequest);
		SuggestionResult SuggestTermsFor(SuggestionRequest srRequest);
		SuggestSimilarResult SuggestSimilar(SuggestSimilarRequest ssRequest);
		void ReIndex(ReindexRequest riRequest);
		bool ReCreateIndex();
		bool DeleteIndex(string sIndexName);
		bool AddFieldToIndex(string sFieldName);
		void AddSearchAnalyzerToTextFields();
		ExternalSearchEngineErrorCode ValidateSearchRequest { get; }
	}

	/// <summary>The Elasticsearch engine (ElasticNestSearchEngine).</summary>
	public interface IElasticSearchEngine : IExternalSearchEngine { }
}

namespace Dorneno.Search.Enums
{
	/// <summary>The item types the indexer names.</summary>
	public static class ITEMTYPE
	{
		public const string DOCUMENT = "DOCUMENT";
		public const string BLOB = "BLOB";
		public const string SCAN = "SCAN";
		public const string WORKFLOWLINKINSTANCE = "WORKFLOWLINKINSTANCE";
	}
}

namespace Dorneno.Search
{
	public static class Constants
	{
		/// <summary>The index hint of the look-up of an e-mail book's user.</summary>
		public const string EMAIL_CONTAINER_CACHE_DURATION_INDEX = "ITEMREL_CHILD_KEY";

		public static class RELATIONSHIPTYPE
		{
			/// <summary>A folder's documents.</summary>
			public const string FOLDERDOC1 = "FOLDERDOC1";
		}
	}
}
