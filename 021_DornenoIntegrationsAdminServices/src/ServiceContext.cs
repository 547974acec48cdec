// The admin services' unit of work, which the first commit uses everywhere (015, 016, 021) and
// declares nowhere: the repository factories over the admin database and its application log.
using System;
using Dorneno.Integration.Admin.Repositories;
using Dorneno.Integrations.Configuration;


namespace Dorneno.Integrations.Admin.Services
{
    public class ServiceContext : IDisposable
    {
        public ServiceContext()
        {
            RepositoryFactory = new RepositoryFactory(new IntegrationEntities(
                Dorneno.Integrations.DataLayer.DBContextFactory.GetConnectionObject(ConnectionStringProvider.GetIntegrationAdminConnectionString())));
            ApplicationLogRepositoryFactory = new RepositoryFactory(new ApplicationLogEntities(
                Dorneno.Integrations.DataLayer.DBContextFactory.GetConnectionObject(ConnectionStringProvider.GetApplicationLogConnectionString())));
        }

        public RepositoryFactory RepositoryFactory { get; private set; }

        public RepositoryFactory ApplicationLogRepositoryFactory { get; private set; }

        /// <summary>No read-only copy of the database is configured here: the services fall back to RepositoryFactory.</summary>
        public RepositoryFactory ReadOnlyRepositoryFactory { get; private set; }

        public void Dispose()
        {
            RepositoryFactory.Dispose();
            ApplicationLogRepositoryFactory.Dispose();
        }
    }
}
