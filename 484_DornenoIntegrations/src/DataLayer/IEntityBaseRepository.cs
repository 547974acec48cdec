using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.DataLayer
{
    /// <summary>
    /// Add and Edit return the passed entity even when the save failed.
    /// </summary>
    public interface IEntityBaseRepository<TEntity, TEntityKey> where TEntity : class
    {
        TEntity Get(TEntityKey id);
        IQueryable<TEntity> GetAll();
        TEntity Add(TEntity entity);
        /// <summary>
        /// Returns before the save has finished.
        /// </summary>
        void AddRange(IList<TEntity> entities);
        TEntity Edit(TEntity entity, TEntityKey id);
        bool Delete(TEntity entity);
        bool Delete(List<TEntity> entities);
    }
}
