/*
 * Contract converting a Verzoek into a RestApiItem, given its parent item's key.
 */
using Dorneno.Integrations.DSO.Entities;
using Dorneno.Integrations.DSO.RequestProcessor.RestApiClient;

namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    public interface ICaseMapper
    {
        RestApiItem MapToRestApiItem(Verzoek request, string parentItemKey);
    }
}
