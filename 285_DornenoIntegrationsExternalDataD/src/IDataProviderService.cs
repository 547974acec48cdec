/*
 * Contract for running a search request and asynchronously returning its result.
 */
using System.Threading.Tasks;
using Dorneno.Integrations.ExternalData.Dtos;

namespace Dorneno.Integrations.ExternalData.DataService
{
    public interface IDataProviderService
    {
        Task<SearchResultDto> Query(SearchRequestDto searchData);
    }
}
