/*
 * Hands out repositories over one ServiceContext, resolved from a new service scope when the
 * factory is built, so every repository it creates shares that context and its tracked entities;
 * Create gives string keys and CreateEx int keys.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Dorneno.Integrations.DataLayer
{
    public class RepositoryFactory
    {
        private readonly ServiceContext _dbContext;
        private readonly IServiceScopeFactory _scopeFactory;

        public RepositoryFactory(IServiceScopeFactory scopeFactory)
        {
            _scopeFactory = scopeFactory;
            _dbContext = _scopeFactory.CreateScope().ServiceProvider.GetRequiredService<ServiceContext>();

        }
        public virtual IEntityBaseRepository<T,string> Create<T>()
        where T : class, new()
        {
            return new EntityBaseRepository<T, string>(_dbContext);
        }

        public virtual IEntityBaseRepository<T, int> CreateEx<T>()
            where T : class, new()
        {
            return new EntityBaseRepository<T, int>(_dbContext);
        }
    
    }
}
