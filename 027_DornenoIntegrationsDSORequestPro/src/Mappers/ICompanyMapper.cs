/*
 * Contract converting a NietNatuurlijkPersoon into a RestApiItem, given the key of its parent
 * item.
 */
using Dorneno.Integrations.DSO.Entities;
using Dorneno.Integrations.DSO.RequestProcessor.RestApiClient;

namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    public interface ICompanyMapper
    {
        RestApiItem MapToRestApiItem(NietNatuurlijkPersoon nietNatuurlijkPersoon, string parentItemKey);
    }
}
