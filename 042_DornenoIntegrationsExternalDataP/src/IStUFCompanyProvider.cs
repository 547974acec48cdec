/*
 * Declares the contract for asynchronously querying company data from a structured search,
 * yielding a result DTO or null.
 */
using Dorneno.Integrations.ExternalData.Dtos.Extension;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.StUF.BG;
using Dorneno.Integrations.StUF.BG.v0204;
using System.Threading.Tasks;

namespace Dorneno.Integrations.ExternalData.Provider;

public interface IStUFCompanyProvider
{
    Task<CompanyQueryResultDto?> Query(StructuredSearchDto structuredSearchDto);
}
