using Dorneno.Integrations.ExternalData.Dtos;
using System.Threading.Tasks;

namespace Dorneno.Integrations.ExternalData.Provider
{
    /// <summary>
    /// Inferface to talk to StUFBG provider
    /// </summary>
    public interface IStUFCitizenProvider
    {
        /// <summary>
        /// Execute query for the provided search DTO
        /// </summary>
        /// <param name="structuredSearchDto">filter paramters object for person search</param>
        /// <returns>result of search query</returns>
        Task<PersonQueryResultDto> Query(StructuredSearchDto structuredSearchDto);
    }
}
