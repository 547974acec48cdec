/*
 * Generic persistence contract for a single entity type and its key type, letting callers read,
 * query, write and delete rows without handling the context directly.
 */
namespace Dorneno.Integration.Admin.Repositories
{
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;

    public interface IEntityBaseRepository<TEntity, TEntityKey> where TEntity : class
    {
        TEntity Get(TEntityKey id);
        IQueryable<TEntity> GetAll(); 
        TEntity Add(TEntity entity);
        TEntity Edit(TEntity entity, TEntityKey id);
        bool Delete(TEntity entity);
        bool Delete(List<TEntity> entities);
        int ExecuteSqlCommand(string sql);
    }
}
