/*
 * Deletes the rows kept for one object from two stores, the cache database and the CDR database:
 * its keyword popular-item rows, its main-entity log rows and its entity-detail log rows. Handle
 * runs the six deletes in a fixed order, with the three cache deletes before the three CDR
 * deletes. Each delete method opens its own persistence manager, session and transaction, runs one
 * raw SQL delete with bound parameters, and commits. The steps share nothing but the request.
 */
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SystemComponents.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using System.Linq;

namespace Dorneno.Kcs.SystemComponents.Native
{
    public class RemovePopularItemHandler : IHandleMessages<RemovePopularItemRequest>
    {
        private log4net.ILog _logger;

        public RemovePopularItemHandler(IBus bus)
        {
            _logger = log4net.LogManager.GetLogger(typeof(RemovePopularItemHandler));
        }

        /// <summary>
        /// Steps run in this order on a worker thread. Each step logs and rethrows its own errors,
        /// so a failure stops the remaining steps and the message is handed back to the bus for
        /// retry; the six deletes do not form one transaction.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(RemovePopularItemRequest message)
        {
            try
            {
                // An exception from any step faults the task, and the await rethrows it into the
                // catch below. It is therefore logged twice, once by the step and once here.
                await System.Threading.Tasks.Task.Run(() =>
                {
                    // The cache rows go first; if a cache delete fails, no CDR delete runs for
                    // this message.
                    RemovePopularItemFromCache(message);
                    RemoveMainEntityLogFromCache(message);
                    RemoveEntityDetailLogCache(message);

                    // Reached only after all three cache deletes have committed.
                    RemovePopularItemFromCdr(message);
                    RemoveMainEntityLogFromCdr(message);
                    RemoveEntityDetailLogCdr(message);

                });
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Removes the object's rows from CacheKeywordPopularItems by matching EntityId to the
        /// request's ObjectId and EntitySource to its ObjectSource; ObjectType is not used. For
        /// example, ObjectId 42 with ObjectSource Faq removes every cache popular-item row for
        /// 42/Faq and keeps rows for 42 from other sources.
        /// </summary>
        private void RemovePopularItemFromCache(RemovePopularItemRequest removeKeywordPopularItemRequest)
        {
            try
            {
                // An empty or null ObjectId makes the step do nothing rather than fail. All six
                // steps repeat this check, so a message without an ObjectId completes with nothing
                // deleted.
                if (!string.IsNullOrEmpty(removeKeywordPopularItemRequest.ObjectId))
                {
                    using (var manager = new PersistenceManager())
                    {
                        using (var mgr = manager.CachePersistenceManager())
                        {
                            // If ExecuteUpdate throws, Commit is skipped and the transaction is
                            // disposed uncommitted before the exception is logged and rethrown.
                            using (var transaction = mgr.Session.BeginTransaction())
                            {
                                var deleteQuery = mgr.Session.CreateSQLQuery(@"delete from CacheKeywordPopularItems where EntityId = :EntityId AND EntitySource = :EntitySource");
                                deleteQuery.SetParameter("EntityId", removeKeywordPopularItemRequest.ObjectId);
                                deleteQuery.SetParameter("EntitySource", removeKeywordPopularItemRequest.ObjectSource);
                                deleteQuery.ExecuteUpdate();
                                // Commits through the session's current transaction, which is the
                                // one begun above.
                                mgr.Session.Transaction.Commit();
                                _logger.Debug("CacheKeywordPopularItems deleted with id" + removeKeywordPopularItemRequest.ObjectId);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Removes cache MainEntityLog rows that match all three of ObjectId, ObjectType and
        /// ObjectSource. Unlike the detail-log delete, this keeps a row for the same object stored
        /// under another type.
        /// </summary>
        private void RemoveMainEntityLogFromCache(RemovePopularItemRequest removeKeywordPopularItemRequest)
        {
            try
            {
                if (!string.IsNullOrEmpty(removeKeywordPopularItemRequest.ObjectId))
                {
                    using (var manager = new PersistenceManager())
                    {
                        using (var mgr = manager.CachePersistenceManager())
                        {
                            using (var transaction = mgr.Session.BeginTransaction())
                            {
                                // ObjectType is bound exactly as the request carries it; only the
                                // two main-log deletes filter on it.
                                var deleteQuery = mgr.Session.CreateSQLQuery(@"delete from MainEntityLog where ObjectId = :ObjectId AND ObjectType = :ObjectType AND ObjectSource = :ObjectSource");
                                deleteQuery.SetParameter("ObjectId", removeKeywordPopularItemRequest.ObjectId);
                                deleteQuery.SetParameter("ObjectType", removeKeywordPopularItemRequest.ObjectType);
                                deleteQuery.SetParameter("ObjectSource", removeKeywordPopularItemRequest.ObjectSource);
                                deleteQuery.ExecuteUpdate();
                                mgr.Session.Transaction.Commit();
                                _logger.Debug("MainEntityLog deleted with id" + removeKeywordPopularItemRequest.ObjectId);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Removes cache EntityDetailLog rows by ObjectId and ObjectSource only, with no UserId
        /// filter, so the detail rows of every user for that object are deleted.
        /// </summary>
        private void RemoveEntityDetailLogCache(RemovePopularItemRequest removeKeywordPopularItemRequest)
        {
            try
            {
                if (!string.IsNullOrEmpty(removeKeywordPopularItemRequest.ObjectId))
                {
                    using (var manager = new PersistenceManager())
                    {
                        using (var mgr = manager.CachePersistenceManager())
                        {
                            using (var transaction = mgr.Session.BeginTransaction())
                            {
                                var deleteQuery = mgr.Session.CreateSQLQuery(@"delete from EntityDetailLog where ObjectId = :ObjectId AND ObjectSource = :ObjectSource");
                                deleteQuery.SetParameter("ObjectId", removeKeywordPopularItemRequest.ObjectId);
                                deleteQuery.SetParameter("ObjectSource", removeKeywordPopularItemRequest.ObjectSource);
                                deleteQuery.ExecuteUpdate();
                                mgr.Session.Transaction.Commit();
                                _logger.Debug("MainEntityLog deleted with id" + removeKeywordPopularItemRequest.ObjectId);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same filter as the cache popular-item delete, but on the CDR store, whose table
        /// is KeywordPopularItem rather than CacheKeywordPopularItems. It goes through the same
        /// CdrPersistenceManager that the log handler saves through.
        /// </summary>
        private void RemovePopularItemFromCdr(RemovePopularItemRequest removeKeywordPopularItemRequest)
        {
            try
            {
                if (!string.IsNullOrEmpty(removeKeywordPopularItemRequest.ObjectId))
                {
                    using (var manager = new PersistenceManager())
                    {
                        using (var mgr = manager.CdrPersistenceManager())
                        {
                            using (var transaction = mgr.Session.BeginTransaction())
                            {
                                var deleteQuery = mgr.Session.CreateSQLQuery(@"delete from KeywordPopularItem where EntityId = :EntityId AND EntitySource = :EntitySource");
                                deleteQuery.SetParameter("EntityId", removeKeywordPopularItemRequest.ObjectId);
                                deleteQuery.SetParameter("EntitySource", removeKeywordPopularItemRequest.ObjectSource);
                                deleteQuery.ExecuteUpdate();
                                mgr.Session.Transaction.Commit();
                                _logger.Debug("KeywordPopularItem deleted with id" + removeKeywordPopularItemRequest.ObjectId);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// The CDR counterpart of the cache main-log delete, with the same three-column match on
        /// MainEntityLog.
        /// </summary>
        private void RemoveMainEntityLogFromCdr(RemovePopularItemRequest removeKeywordPopularItemRequest)
        {
            try
            {
                if (!string.IsNullOrEmpty(removeKeywordPopularItemRequest.ObjectId))
                {
                    using (var manager = new PersistenceManager())
                    {
                        using (var mgr = manager.CdrPersistenceManager())
                        {
                            using (var transaction = mgr.Session.BeginTransaction())
                            {
                                var deleteQuery = mgr.Session.CreateSQLQuery(@"delete from MainEntityLog where ObjectId = :ObjectId AND ObjectType = :ObjectType AND ObjectSource = :ObjectSource");
                                deleteQuery.SetParameter("ObjectId", removeKeywordPopularItemRequest.ObjectId);
                                deleteQuery.SetParameter("ObjectType", removeKeywordPopularItemRequest.ObjectType);
                                deleteQuery.SetParameter("ObjectSource", removeKeywordPopularItemRequest.ObjectSource);
                                deleteQuery.ExecuteUpdate();
                                mgr.Session.Transaction.Commit();
                                _logger.Debug("MainEntityLog deleted with id" + removeKeywordPopularItemRequest.ObjectId);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// The last step. Reaching it means the other five have committed, so a failure here leaves
        /// the object's CDR detail rows in place after everything else is gone.
        /// </summary>
        private void RemoveEntityDetailLogCdr(RemovePopularItemRequest removeKeywordPopularItemRequest)
        {
            try
            {
                if (!string.IsNullOrEmpty(removeKeywordPopularItemRequest.ObjectId))
                {
                    using (var manager = new PersistenceManager())
                    {
                        using (var mgr = manager.CdrPersistenceManager())
                        {
                            using (var transaction = mgr.Session.BeginTransaction())
                            {
                                // Matches the same two columns as the cache detail-log delete,
                                // again across all users.
                                var deleteQuery = mgr.Session.CreateSQLQuery(@"delete from EntityDetailLog where ObjectId = :ObjectId AND ObjectSource = :ObjectSource");
                                deleteQuery.SetParameter("ObjectId", removeKeywordPopularItemRequest.ObjectId);
                                deleteQuery.SetParameter("ObjectSource", removeKeywordPopularItemRequest.ObjectSource);
                                deleteQuery.ExecuteUpdate();
                                mgr.Session.Transaction.Commit();
                                _logger.Debug("MainEntityLog deleted with id" + removeKeywordPopularItemRequest.ObjectId);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }


    }
}
