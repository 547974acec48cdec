using Dorneno.Integrations.ExternalData.Dtos;
using System.Threading.Tasks;

namespace Dorneno.Integrations.ExternalData.Provider
{
    public interface IStUFBAGProvider
    {
        /// <summary>
        /// Asynchronously runs a structured search and returns its result; implementations define
        /// how the query executes.
        /// </summary>
        Task<BagQueryResultDto> Query(StructuredSearchDto structuredSearchDto);
    }
}
