/*
 * Wraps one DbSet of an Entity Framework Core context with get, query, add, edit and delete calls,
 * and every write calls SaveChanges at once. All methods work through the context given to the
 * constructor, so entities tracked by one call stay tracked for later ones, and repositories built
 * on the same context share that tracker. Add, AddRange and Edit let save errors reach the caller,
 * while both Delete overloads catch them and return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace Dorneno.Integrations.DataLayer
{
    public class EntityBaseRepository<TEntity, TEntityKey> 
        : IEntityBaseRepository<TEntity, TEntityKey> where TEntity : class, new()
    {
        protected DbSet<TEntity> EntityDbSet { get; private set; }
        protected DbContext DbContext { get; private set; }

        public EntityBaseRepository(DbContext _dbContext)
        {
            DbContext = _dbContext;
            EntityDbSet = DbContext.Set<TEntity>();
        }

        public TEntity Get(TEntityKey id)
        {
            // Find returns an entity already tracked with this key without querying, and otherwise
            // loads it from the database; it returns null when no row matches.
            return this.EntityDbSet.Find(id);
        }

        public IQueryable<TEntity> GetAll()
        {
            return this.EntityDbSet;
        }

        /// <summary>
        /// A failed save passes its exception on to the caller.
        /// </summary>
        public TEntity Add(TEntity entity)
        {
            try
            {
                this.EntityDbSet.Add(entity);
                this.DbContext.Entry(entity).State = EntityState.Added;
                this.DbContext.SaveChanges();
            }
            catch (Exception)
            {
                throw;
            }
            
            return entity;
        }

        public TEntity Edit(TEntity entity, TEntityKey id)
        {
            try
            {
                // Check the tracked entities
                var ee = this.DbContext.Entry(entity);
                // Only a detached entity needs merging or attaching; one the context already
                // tracks is saved as it is.
                if (ee.State == EntityState.Detached)
                {
                    var existingEntity = this.EntityDbSet.Find(id);

                    if (existingEntity != null)
                    {
                        // tracked, update the values
                        var entry = this.DbContext.Entry(existingEntity);

                        // This marks just the properties whose values differ; the method still
                        // returns the passed object, not this tracked one.
                        entry.CurrentValues.SetValues(entity);
                    }
                    else
                    {
                        // simply attach the updated one
                        this.EntityDbSet.Attach(entity);
                        // No row was found for id, so the object is marked Modified and saved as
                        // an update of all its columns.
                        ee.State = EntityState.Modified;
                    }
                }
                
                this.DbContext.SaveChanges();
            }
            catch (Exception)
            {
                throw;
            }

            return entity;
        }

        public bool Delete(TEntity entity)
        {
            var retval = 0;

            try
            {
                this.EntityDbSet.Remove(entity);
                retval = DbContext.SaveChanges();
            }
            catch (Exception)
            {

            }

            // Zero rows written, or any exception from the remove or the save, gives false.
            return retval > 0;
        }

        public bool Delete(List<TEntity> entities)
        {
            var retval = 0;
            try
            {
                this.EntityDbSet.RemoveRange(entities);
                retval = DbContext.SaveChanges();
            }
            catch (Exception)
            {

            }

            return retval > 0;
        }

        /// <summary>
        /// Runs synchronously: SaveChanges completes before the call returns and errors reach the
        /// caller.
        /// </summary>
        public void AddRange(IList<TEntity> entities)
        {
            try
            {
                this.EntityDbSet.AddRange(entities);
                this.DbContext.SaveChanges();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
