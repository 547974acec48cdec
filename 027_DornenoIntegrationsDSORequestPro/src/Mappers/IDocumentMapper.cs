/*
 * Contract converting a Specificatie into a RestApiItem, given the key of its parent item.
 */
using Dorneno.Integrations.DSO.Entities;
using Dorneno.Integrations.DSO.RequestProcessor.RestApiClient;

namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    public interface IDocumentMapper
    {
        RestApiItem MapToRestApiItem(Specificatie specificatie, string parentItemKey);
    }
}
