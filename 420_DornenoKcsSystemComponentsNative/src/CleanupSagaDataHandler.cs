/*
 * Deletes SagaData rows from the cache store whose OnDateTime is at least an hour old, then defers
 * a new CleanupSagaDataRequest to its own queue after the configured number of minutes. Startup
 * requests skip the delete but still schedule the next run, and errors are logged without stopping
 * the deferral.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.SystemComponents.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SystemComponents.Native
{
    [Schema(ClassType.Handler)]
    public class CleanupSagaDataHandler : IHandleMessages<CleanupSagaDataRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public CleanupSagaDataHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CleanupSagaDataHandler));
        }

        public async Task Handle(CleanupSagaDataRequest message)
        {
            _logger.Debug(">> Handling CleanupSagaDataRequest");
            try
            {
                if (!message.IsFromStartup)
                {
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (Core.Interfaces.Repository.IPersistenceManager cachePersistManager = pm.CachePersistenceManager())
                        {
                            using (var transaction = cachePersistManager.Session.BeginTransaction())
                            {
                                // Raw SQL against the SagaData table inside a transaction.
                                // Example: on a run at 14:30 the cutoff is 13:30, so rows stamped
                                // 13:30 or earlier are removed and a row stamped 13:31 stays.
                                cachePersistManager.Session.CreateSQLQuery("delete from SagaData where OnDateTime <= :dateTimeValue")
                                    .SetParameter("dateTimeValue", DateTime.Now.AddHours(-1))
                                    .SetTimeout(-1)                                    
                                    .ExecuteUpdate();

                                cachePersistManager.Session.Transaction.Commit();

                                _logger.Debug("SagaData cleared");
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
            // SagaDataCleanupInterval is read as minutes. The deferral runs after the catch, so it
            // happens alike on success, on failure and for startup requests.
            await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.SagaDataCleanupInterval), new CleanupSagaDataRequest());
        }
    }
}
