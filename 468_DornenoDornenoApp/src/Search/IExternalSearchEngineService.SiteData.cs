// The external search engine service's calls that the TorraDex site's search pages and health check (012) make and
// no file declares, written from those calls as the service (460's ExternalSearchEngineServiceCall) answers them.
namespace Dorneno.Search.Interfaces
{
	using Dorneno.Search.Entities;

	public partial interface IExternalSearchEngineService
	{
		TextSearchResult TextSearch(TextSearchRequest request);
		SuggestSimilarResult SuggestSimilar(SuggestSimilarRequest request);
		bool IsAlive();
	}
}
