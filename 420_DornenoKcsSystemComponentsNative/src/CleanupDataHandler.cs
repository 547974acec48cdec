/*
 * Clears cached bus saga rows and expired session tokens on a repeating schedule. Handle runs
 * three independent deletes, and each one opens its own persistence manager, cache session and
 * transaction. It then defers a fresh CleanupDataRequest to the local queue, so the handler fires
 * again after the configured delay. A request marked as coming from startup skips the deletes and
 * only starts that cycle. Each delete logs and swallows its own failure, so one failing delete
 * neither stops the others nor prevents the next run from being scheduled.
 */
namespace Dorneno.Kcs.SystemComponents.Native
{
    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Interfaces.Repository;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.SystemComponents.Messages;
    using log4net;
    using NHibernate;
    using Rebus.Bus;
    using Rebus.Handlers;
    using System;
    using System.Threading.Tasks;

    [Schema(ClassType.Handler)]
    public class CleanupDataHandler : IHandleMessages<CleanupDataRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public CleanupDataHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CleanupDataHandler));
        }


        public async Task Handle(CleanupDataRequest message)
        {
            _logger.Debug(">> Handling CleanupDataRequest");
            // Startup requests only seed the schedule; every later run arrives through the
            // DeferLocal call below.
            if (!message.IsFromStartup)
            {
                // Delete old saga data.
                DeleteSagaData();
                DeleteSessionToken();
                DeleteExternalSessionToken();
            }
            // The deferred request is created with no properties set. If this send throws, the
            // exception leaves Handle and no next run is queued.
            await _bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CleanupDataRequest());
        }

        private void DeleteSagaData()
        {
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager manager = pm.CachePersistenceManager())
                    {
                        // Delete all of it, it is just cached data for bus management.
                        using (manager.Session.BeginTransaction())
                        {
                            _logger.Debug("Deleting SagaData");

                            // This is raw SQL against the SagaData table with no where clause, so
                            // every row is removed, not just stale ones.
                            int rows = manager.Session.CreateSQLQuery("delete from SagaData").SetTimeout(-1).ExecuteUpdate();
                            // If anything throws before this commit, disposing the transaction
                            // rolls the delete back and the error is only logged.
                            manager.Session.Transaction.Commit();
                            _logger.Debug("Deleted all SagaData");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        private void DeleteSessionToken()
        {
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager manager = pm.CachePersistenceManager())
                    {
                        using (manager.Session.BeginTransaction())
                        {
                            _logger.Debug("Deleting SessionToken");

                            IQuery query = manager.Session.CreateQuery("delete from Dorneno.Kcs.Core.Entities.SessionToken s where s.Expires <:todayDate");
                            query.SetTimeout(-1);
                            // DateTime.Today is local midnight, so a token that expires at 09:00
                            // today survives this run and is removed by the first run after
                            // tomorrow's midnight.
                            DateTime dtTodayDate = DateTime.Today;
                            query.SetParameter<DateTime>("todayDate", dtTodayDate);
                            int rows = query.ExecuteUpdate();
                            manager.Session.Transaction.Commit();

                            _logger.DebugFormat("Total {0} SessionTokens are deleted before: {1}", rows, dtTodayDate.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        private void DeleteExternalSessionToken()
        {
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager manager = pm.CachePersistenceManager())
                    {
                        using (manager.Session.BeginTransaction())
                        {
                            _logger.Debug("Deleting ExternalSessionToken");

                            // This follows the same pattern as DeleteSessionToken, but this entity
                            // holds its expiry in ExpiredOn rather than Expires.
                            IQuery query = manager.Session.CreateQuery("delete from Dorneno.Kcs.Core.Entities.ExternalSessionToken s where s.ExpiredOn <:todayDate");
                            query.SetTimeout(-1);
                            DateTime dtTodayDate = DateTime.Today;
                            query.SetParameter<DateTime>("todayDate", dtTodayDate);
                            int rows = query.ExecuteUpdate();
                            manager.Session.Transaction.Commit();

                            _logger.DebugFormat("Total {0} ExternalSessionTokens are deleted before: {1}", rows, dtTodayDate.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }
    }
}
