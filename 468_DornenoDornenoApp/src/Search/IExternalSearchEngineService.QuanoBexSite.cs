// The management site (395) asks the search engine to index a book's items again after their type or rights changed.
namespace Dorneno.Search.Interfaces
{
	using Dorneno.Search.Entities;

	public partial interface IExternalSearchEngineService
	{
		void ReIndex(ReindexRequest request);
	}
}
