/*
 * Wraps an NHibernate session from the DbSession given to the constructor to add, update, delete,
 * fetch and query entities of type T. Every public method first asks DbSession for the current
 * session and does nothing when it gets null back, returning null, the input object or an empty
 * list instead. Add, Delete, AddOrUpdate and Update flush right after their call, so changes reach
 * the database before the method returns. If any of these four throws, CleanUpSession closes the
 * current session and the exception is rethrown. Query builds deferred LINQ queries, while
 * QueryWithPagination runs one page by page into a single list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using NHibernate;
using NHibernate.Linq;
using NHibernate.SqlCommand;

namespace Dorneno.EvdaBex.Orm
{
    /// <summary>
    /// Implementation of ISet
    /// </summary>
    /// <typeparam name="T">Entity type</typeparam>
    public class DbSet<T> : ISet<T> where T : class
    {
        /// <summary>
        /// Source of the NHibernate session; each operation fetches the current session from it
        /// again rather than keeping one in a field.
        /// </summary>
        private DbSession m_dbSession;

        public DbSet(DbSession db)
        {
            this.m_dbSession = db;
        }

        public T Add(T obj)
        {
            ISession s = m_dbSession.GetOrCreateCurrentSession();

            try
            {
                if (s != null)
                {
                    // Flushing straight after Save sends the insert now instead of at some later
                    // flush; the same instance passed in is returned.
                    s.Save(obj);
                    s.Flush();
                }

                return obj;
            }
            catch (Exception e)
            {
                // NHibernate sessions are not meant to be reused after an exception, so the
                // current session is closed before the exception is passed on to the caller.
                CleanUpSession(s);
                throw e;
            }
        }

        /// <summary>
        /// The session argument is not used; the method closes whatever DbSession treats as current
        /// and only traces errors from that, so the caller's original exception is the one that
        /// propagates.
        /// </summary>
        private void CleanUpSession(ISession session)
        {
            try
            {
                m_dbSession.CloseCurrentSession();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        public void Delete(T obj)
        {
            ISession s = m_dbSession.GetOrCreateCurrentSession();

            try
            {
                if (s != null)
                {
                    // Marks the entity writable before deleting, so an instance the session holds
                    // as read-only can still be removed.
                    s.SetReadOnly(obj, false);
                    s.Delete(obj);
                    s.Flush();
                }
            }
            catch (Exception e)
            {
                CleanUpSession(s);
                throw e;
            }
        }

        /// <summary>
        /// Get an entity by Id
        /// </summary>
        /// <param name="objId"></param>
        /// <param name="bMutable"></param>
        /// <param name="bEvictCache"></param>
        /// <param name="bSpecifyLockModeNone"></param>
        /// <returns></returns>
        public T GetById(object objId, bool bMutable = false, bool bEvictCache = false, bool bSpecifyLockModeNone = false)
        {
            ISession s = m_dbSession.GetOrCreateCurrentSession();
            // Because T is constrained to class, default(T) is null, which is what callers get
            // when there is no session or no row with that id.
            T obj = default(T);

            if (s != null)
            {
                // Both flags drop the second-level cache entry for this id, so Get goes past any
                // shared cached copy to the session or database.
                if (bEvictCache || bMutable)
                {
                    s.SessionFactory.Evict(typeof(T), objId);
                }

                if (bSpecifyLockModeNone)
                    obj = s.Get<T>(objId, LockMode.None);
                else
                    obj = s.Get<T>(objId);

                // With bEvictCache the loaded instance is also detached from the session and its
                // later changes are not tracked. For that reason the SetReadOnly step only runs
                // when bEvictCache is false: bMutable=true, bEvictCache=false gives a tracked,
                // writable entity.
                if (bEvictCache && obj != null)
                    s.Evict(obj);

                if (bMutable && !bEvictCache && obj != null)
                    s.SetReadOnly(obj, false);
            }

            return obj;
        }

        /// <summary>
        /// Remove an object from first level cache
        /// </summary>
        /// <param name="obj"></param>
        public void Evict(T obj)
        {
            ISession s = m_dbSession.GetOrCreateCurrentSession();

            if (s != null)
                s.Evict(obj);
        }

        /// <summary>
        /// Returns an unexecuted query over any mapped TEntity, independent of T; no rows load
        /// until the caller enumerates it, and the result is null when there is no session.
        /// </summary>
        public IQueryable<TEntity> ToList<TEntity>()
        {
            ISession s = m_dbSession.GetOrCreateCurrentSession();
            return s == null ? null : s.Query<TEntity>();
        }

        /// <summary>
        /// Return an IQueryable 
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="bIncludeInCache"></param>
        /// <param name="bSpecifyLockModeNone"></param>
        /// <returns></returns>
        public IQueryable<T> Query(Expression<Func<T, bool>> filter, Expression<Func<T, object>> order = null, bool bIncludeInCache = true, bool bSpecifyLockModeNone = false)
        {
            ISession s = m_dbSession.GetOrCreateCurrentSession();
            IQueryable<T> queryable = null;

            if (s != null)
            {
                // Steps are applied as lock mode, filter, optional ordering, then Cacheable; the
                // filter is required, and the returned query is not run here.
                queryable = s.Query<T>();

                if (bSpecifyLockModeNone)
                    queryable = queryable.WithLock(LockMode.None);

                queryable = queryable.Where(filter);

                if (order != null)
                {
                    queryable = queryable.OrderBy(order);
                }

                if (bIncludeInCache)
                    queryable = queryable.Cacheable();
            }

            return queryable;
        }

        /// <summary>
        /// Get enties in pages.  
        /// To be used only for data collections that will not grow huge, because all data will be returned.
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="pageSize"></param>
        /// <param name="bSpecifyLockModeNone"></param>
        /// <returns></returns>
        public List<T> QueryWithPagination(Expression<Func<T, bool>> filter, int pageSize, Expression<Func<T, object>> order = null, bool bSpecifyLockModeNone = false)
        {
            List<T> ePageResult = new List<T>();
            ISession session = m_dbSession.GetOrCreateCurrentSession();
            int iPageNum = 0;
            IQueryable<T> queryable = null;
            int currPageCount = 1;

            if (session == null)
                return ePageResult;

            queryable = session.Query<T>();

            if (bSpecifyLockModeNone)
                queryable = queryable.WithLock(LockMode.None);

            queryable = queryable.Where(filter);

            if (order != null)   // sorting has to be done for paging to work correctly
            {
                queryable = queryable.OrderBy(order);
            }

            // Each pass fetches Skip(page*pageSize).Take(pageSize) and stops at the first empty
            // page. With pageSize 10 and 25 matching rows, the pages hold 10, 10, 5 and then 0
            // rows, giving 25 rows after four queries. A pageSize of 0 returns an empty list on
            // the first pass.
            while (currPageCount > 0)
            {
                List<T> ePage = queryable.Skip(iPageNum * pageSize).Take(pageSize).ToList();
                
                if (ePage == null || ePage.Count == 0)
                    break;

                currPageCount = ePage.Count;
                ePageResult.AddRange(ePage);

                iPageNum++;
            }

            return ePageResult;
        }

        /// <summary>
        /// Set the Prevent Update Lock flag off so the entity can be modified by caller and have its changes saved
        /// by calling AddOrUpdate
        /// </summary>
        /// <param name="eObj"></param>
        public void SetMutable(IEnumerable<T> eObj)
        {
            ISession s = m_dbSession.GetOrCreateCurrentSession();

            // A null or empty sequence, or a missing session, does nothing; null entries inside
            // the sequence are skipped.
            if (eObj != null && eObj.Any() && s != null)
                foreach (T ent in eObj)
                {
                    if (ent != null)
                        s.SetReadOnly(ent, false);
                }
        }

        public void SetMutable(T obj)
        {
            if (obj != null)
            {
                ISession s = m_dbSession.GetOrCreateCurrentSession();

                if (s != null)
                    s.SetReadOnly(obj, false);
            }
        }

        public T AddOrUpdate(T obj)
        {
            ISession s = m_dbSession.GetOrCreateCurrentSession();

            try
            {
                if (s != null)
                {
                    // In the thread-static context obj is first detached; SaveOrUpdate then
                    // attaches it again and picks insert or update from its identifier.
                    EvictFromFirstLevelCache(s, obj);
                    s.SaveOrUpdate(obj);
                    s.Flush();
                }

                return obj;
            }
            catch (Exception e)
            {
                CleanUpSession(s);
                throw e;
            }
        }

        public T Update(T obj)
        {
            ISession s = m_dbSession.GetOrCreateCurrentSession();

            try
            {
                if (s != null)
                {
                    EvictFromFirstLevelCache(s, obj);
                    // Unlike AddOrUpdate this always requests an update, so obj is expected to
                    // carry the identifier of an existing row.
                    s.Update(obj);
                    s.Flush();
                }

                return obj;
            }
            catch (Exception e)
            {
                CleanUpSession(s);
                throw e;
            }
        }
        /// <summary>
        /// Evicts only when DbSession uses DbContext.ThreadStaticContext; under any other context
        /// the session is left as it is.
        /// </summary>
        private void EvictFromFirstLevelCache(ISession session, T obj)
        {
            if (m_dbSession.SessionContext == DbContext.ThreadStaticContext)
            {
                session.Evict(obj);
            }
        }
    }

    /// <summary>
    /// Intercepts statement preparation, but OnPrepareStatement hands each SQL string back
    /// unchanged.
    /// </summary>
    public class SqlTraceOutputWriter: DataBindingInterceptor
    {
        public override SqlString OnPrepareStatement(SqlString sql)
        {
            return sql;
        }
    }
}
