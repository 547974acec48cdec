/*
 * Contract for writing address data into a field dictionary. Each method takes the target
 * dictionary first and one address or Vestiging entity, and returns nothing.
 */
using Dorneno.Integrations.DSO.Entities;
using System.Collections.Generic;

namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    public interface IAddressMapper
    {
        void MapContactDetails(Dictionary<string, object> fields, BaseAddress address);
        /// <summary>
        /// isCompany defaults to false, so company callers must pass true explicitly.
        /// </summary>
        void MapCorrespondentieAdres(Dictionary<string, object> fields, ContactAdres correspondentieAdres, bool isCompany = false);
        void MapVerblijfsAdres(Dictionary<string, object> fields, BinnenlandsAdres verblijfsadres);
        void MapVerblijfsAdresBuitenland(Dictionary<string, object> fields, BuitenlandsAdres verblijfsadresBuitenland);
        void MapVestiging(Dictionary<string, object> fields, Vestiging vestiging);
    }
}
