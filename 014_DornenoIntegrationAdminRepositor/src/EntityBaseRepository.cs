/*
 * Generic repository over one entity set of a supplied Entity Framework context, saving each write
 * immediately. Every write method ends with SaveChanges on that shared context, so other changes
 * pending there are saved too. Reads return tracked entities, and GetAll leaves query execution to
 * the caller.
 */
namespace Dorneno.Integration.Admin.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;

    public class EntityBaseRepository<TEntity, TEntityKey> : IEntityBaseRepository<TEntity, TEntityKey> where TEntity : class, new()
    {
        #region Properties
        protected DbContext DbContext { get; private set; }
        protected DbSet<TEntity> EntityDbSet { get; private set; }
        #endregion

        public EntityBaseRepository(DbContext _dbContext)
        {
            DbContext = _dbContext;
            EntityDbSet = DbContext.Set<TEntity>();
        }

        public virtual TEntity Get(TEntityKey id)
        {
            // Find checks entities already tracked by the context before querying, and returns
            // null when no row has this key.
            return EntityDbSet.Find(id);
        }

        public virtual IQueryable<TEntity> GetAll()
        {
            // Returned unexecuted, so further filters the caller adds are translated into one SQL
            // query when enumerated.
            return this.EntityDbSet;
        }

        public virtual TEntity Add(TEntity entity)
        {
            try
            {
                this.EntityDbSet.Add(entity);
                this.DbContext.Entry<TEntity>(entity).State = System.Data.Entity.EntityState.Added;
                this.DbContext.SaveChanges();
            }
            catch (Exception)
            {
            }
            return entity;
        }

        /// <summary>
        /// Edit entity method for internal audit usage
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual TEntity Edit(TEntity entity, TEntityKey id)
        {
            // A detached entity is merged by key: its values go onto the tracked copy if one
            // exists, else it is attached and marked Modified so all columns update; a tracked
            // entity is simply saved.
            try
            {
                // Get the current DbEntityEntry for this entity
                var entry = DbContext.Entry(entity);

                // If this entity is detached
                if (entry.State == EntityState.Detached)
                {
                    // Find the current entity
                    TEntity currentEntity = EntityDbSet.Find(id);

                    // If we found the current entity
                    if (currentEntity != null)
                    {
                        // Get the DbEntityEntry for the current entity
                        var currentEntry = DbContext.Entry(currentEntity);

                        // Update it with the new values
                        currentEntry.CurrentValues.SetValues(entity);
                    }
                    else
                    {
                        // Nothing found with the specified ID, so just attach it
                        EntityDbSet.Attach(entity);

                        // Update the state
                        entry.State = EntityState.Modified;
                    }
                    
                }
                DbContext.SaveChanges();
            }
            catch (Exception)
            {
                throw;
                
            }
            // Returns the caller's instance, not the tracked copy that received the values.
            return entity;
        }

        public virtual bool Delete(TEntity entity)
        {
            // Remove expects an entity tracked by this context.
            EntityDbSet.Remove(entity);
            var result = DbContext.SaveChanges();
            // True when SaveChanges wrote at least one entry.
            return (result > 0);
        }

        public virtual bool Delete(List<TEntity> entities)
        {
            foreach (var entity in entities)
            {
                EntityDbSet.Remove(entity);
            }
            // One SaveChanges for the whole list, so all removals are committed together; an empty
            // list with nothing else pending yields false.
            var result = DbContext.SaveChanges();
            return (result > 0);
        }

        public virtual int ExecuteSqlCommand (string sql)
        {
            DbContext.Database.ExecuteSqlCommand (sql);
            var result = DbContext.SaveChanges();
            return result;
        }
    }
}
