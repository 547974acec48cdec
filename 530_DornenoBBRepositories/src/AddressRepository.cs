/*
 * Looks up citizens and company records linked to an entity, fetches one citizen from a
 * collection, and saves citizen changes, each by one call to the injected entity service.
 */
using System.Collections.Generic;
using Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;
using Dorneno.BB.Repositories.Interfaces;

namespace Dorneno.BB.Repositories
{
    public class AddressRepository : IAddressRepository
    {
        IEntityService connectService;
        const string ERRORCODE = "BE100201";

        public AddressRepository(IEntityService connectService)
        {
            this.connectService = connectService;
        }

        public IEnumerable<Entity> GetLinkedCitizens(Entity entity)
        {
            // Linked citizens are searched in the collection named by the CitizenCollection
            // setting.
            return connectService.GetLinkedEntities(entity, "CITIZEN", ConfigurationSettings.Settings.CitizenCollection);
        }

        public Citizen GetCitizen(string sIdentifier, string sCollectionIdentifier)
        {
            return connectService.GetCitizenFromCollection(sIdentifier, sCollectionIdentifier);
        }

        public void UpdateCitizen(Entity citizen)
        {
            connectService.Update(citizen);
        }


        public IEnumerable<Entity> GetLinkedCompanyNHR(Entity entity)
        {
            // This works like GetLinkedCitizens, but uses the COMPANYNHR type and the
            // CompanyCollection setting.
            return connectService.GetLinkedEntities(entity, "COMPANYNHR", ConfigurationSettings.Settings.CompanyCollection);
        }

    }
}
