/*
 * Builds generic repositories keyed by string or int, each handed the one context this factory was
 * given, and disposes that context when the factory itself is disposed.
 */
using System;

namespace Dorneno.Integration.Admin.Repositories
{
    public class RepositoryFactory : IDisposable
    {
        private readonly BaseEntities dbContext;
        private bool isDisposed;

        /// <summary>
        /// Leaves the context null; Dispose then skips it through the null-conditional call.
        /// </summary>
        public RepositoryFactory()
        {
        }

        public RepositoryFactory(BaseEntities context)
        {
            dbContext = context;
        }

        public virtual IEntityBaseRepository<T, string> Create<T>() where T : class, new()
        {
            return new EntityBaseRepository<T, string>(dbContext);
        }

        public virtual IEntityBaseRepository<T, int> CreateEx<T>() where T : class,new()
        {
            return new EntityBaseRepository<T, int>(dbContext);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // This guard makes every Dispose call after the first do nothing.
            if (isDisposed) return;

            if (disposing)
            {
                dbContext?.Dispose();
            }

            isDisposed = true;
        }
    }
}
