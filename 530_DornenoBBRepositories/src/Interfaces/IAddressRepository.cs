/*
 * Contract for reading citizens and company records linked to an entity, and for fetching and
 * saving a citizen.
 */
using System.Collections.Generic;
using Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;

namespace Dorneno.BB.Repositories.Interfaces
{
    public interface IAddressRepository
    {
        IEnumerable<Entity> GetLinkedCitizens(Entity entity);
        Citizen GetCitizen(string sIdentifier, string sCollectionIdentifier);
        void UpdateCitizen(Entity citizen);

        IEnumerable<Entity> GetLinkedCompanyNHR(Entity entity);
    }
}
