using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.DataLayer
{
    /// <summary>
    /// Add and Edit pass a failed save's exception on to the caller.
    /// </summary>
    public interface IEntityBaseRepository<TEntity, TEntityKey> where TEntity : class
    {
        TEntity Get(TEntityKey id);
        IQueryable<TEntity> GetAll();
        TEntity Add(TEntity entity);
        /// <summary>
        /// Returns once the save has finished.
        /// </summary>
        void AddRange(IList<TEntity> entities);
        TEntity Edit(TEntity entity, TEntityKey id);
        bool Delete(TEntity entity);
        bool Delete(List<TEntity> entities);
    }
}
