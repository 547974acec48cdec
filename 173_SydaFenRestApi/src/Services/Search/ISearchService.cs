/*
 * Declares search entry points: text search with OData query parameters and an optional all-fields
 * switch, AI search, book search with optional properties, and the recent search phrases.
 */
using SydaFen.RestApi.Model;
using Dorneno.Search.Entities;
using System.Collections.Generic;

namespace SydaFen.RestApi.Services.Search
{
    public interface ISearchService : IBaseApiService
    {
        SearchResult Results(TextSearchRequest textSearchRequest, ODataQueryParameters oDataQuery, bool allFields = false);

        AiSearchResult AiResults(AiSearchRequest aiSearchRequest);

        List<string> RecentPhrases();

        BookSearchItemResult BookResults(BookSearchRequest bookSearchRequest, ODataQueryParameters oDataQuery, bool bIncludeProperties);
    }
}
