namespace Dorneno.Kcs.Core.Interfaces.Repository
{
    using System;
    using System.Collections.Generic;
    using Dorneno.Kcs.Core.Global;
    using NHibernate;

    /// <summary>
    /// Access to one KCS database (native, cdr, cache or report) through NHibernate: the managers
    /// of the other databases, the sessions, and saving and deleting entities in a transaction.
    /// </summary>
    public interface IPersistenceManager : IDisposable
    {
        DatabaseType DatabaseType { get; set; }

        IPersistenceManager NativePersistenceManager();

        IPersistenceManager CdrPersistenceManager();

        IPersistenceManager CachePersistenceManager();

        IPersistenceManager ReportPersistenceManager();

        ISession Session { get; }

        IStatelessSession StatelessSession { get; }

        void CloseSession();

        void Delete<T>(T item);

        void Delete<T>(IList<T> itemsToDelete);

        void Save<T>(T item);

        void Save<T>(IList<T> items);

        void SaveOnly<T>(T item);

        void SaveStateLessData<T>(IList<T> items);
    }
}
