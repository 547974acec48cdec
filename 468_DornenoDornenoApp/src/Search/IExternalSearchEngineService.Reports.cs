// The external search engine service's term suggestion that 011's background service (the search box's
// auto-complete) calls and no file declared, as 460's ExternalSearchEngineServiceCall answers it.
namespace Dorneno.Search.Interfaces
{
	using Dorneno.Search.Entities;

	public partial interface IExternalSearchEngineService
	{
		SuggestionResult SuggestTermsFor(SuggestionRequest request);
	}
}
