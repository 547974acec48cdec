/*
 * Hands out document, file and address repositories that all share the one entity service given to
 * the constructor.
 */
using Dorneno.BB.Repositories.Interfaces;
using Dorneno.BB.ConnectServiceWrapper;

using Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;


namespace Dorneno.BB.Repositories
{
    public class RepositoryFactory : IRepositoryFactory
    {

        private readonly IEntityService connectService;

        public RepositoryFactory(IEntityService connectService)
        {
            this.connectService = connectService;
        }

     
        public IDocumentRepository DocumentRepository
        {
            // Every property read creates a fresh repository. Each one holds only the shared
            // service, so repeated reads give interchangeable instances.
            get { return new DocumentRepository(connectService); }
        }

        public IFileRepository FileRepository
        {
            get { return new FileRepository(connectService); }
        }


        public IAddressRepository AddressRepository
        {
            get { return new AddressRepository(connectService); }
        }

    }
}
