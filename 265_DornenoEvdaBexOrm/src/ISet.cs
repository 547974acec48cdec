/*
 * The per-entity data operations that IDbSession exposes: add, update, delete, lookup by id,
 * filtered and paged queries, and control over mutability and eviction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Dorneno.EvdaBex.Orm
{
    public interface ISet<T>
    {
        T Add(T obj);
        T Update(T obj);
        T AddOrUpdate(T obj);
        void Delete(T obj);

        /// <summary>
        /// Every flag defaults to false, so a plain call passes no mutability, cache-eviction or
        /// lock-mode option.
        /// </summary>
        T GetById(object objId, bool bMutable = false, bool bEvictCache = false, bool bSpecifyLockModeNone = false);

        IQueryable<T> ToList<T>();
        IQueryable<T> Query(Expression<Func<T, bool>> filter, Expression<Func<T, object>> order = null, bool bIncludeInCache = true, bool bSpecifyLockModeNone = false);
        /// <summary>
        /// Unlike Query, this returns a List, and it takes a page size but no page index.
        /// </summary>
        List<T> QueryWithPagination(Expression<Func<T, bool>> filter, int pageSize, Expression<Func<T, object>> order = null, bool bSpecifyLockModeNone = false);
        void SetMutable(T obj);
        void SetMutable(IEnumerable<T> eObj);
        void Evict(T obj);
    }
}
