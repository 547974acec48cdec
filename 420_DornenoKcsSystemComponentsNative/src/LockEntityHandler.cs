/*
 * Handles LockEntityRequest messages that take, release or clear locks held in the EntityLock
 * table. With an entity id, it either acquires the lock or deletes every lock on that entity.
 * Acquiring first deletes the requester's locks of the same entity type, then creates a lock or
 * takes over another user's lock. In both cases a LockEntityResponse is sent to the
 * SYSTEMCOMPONENT queue unless an exception occurs first. With only LockedBy set, it deletes all
 * of that user's locks and clears LookingBy on the tasks they hold, and sends no response. All
 * work uses one CDR persistence manager per message, and exceptions are logged and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Entities;
using NHibernate;
using log4net;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Core.Messages;
using Rebus.Handlers;
using Rebus.Bus;

namespace Dorneno.Kcs.SystemComponents.Native
{
    [Schema(ClassType.MessageHandler)]
    public class LockEntityHandler : IHandleMessages<LockEntityRequest>
    {
        /// <summary>
        /// Used only to send the LockEntityResponse after an acquire or release.
        /// </summary>
        private readonly IBus _bus;
        private readonly ILog _logger = LogManager.GetLogger(typeof(LockEntityHandler));

        public LockEntityHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// A null EntityLockDto is only logged. When both EntityId and LockedBy are null, nothing
        /// is done and no response is sent.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(LockEntityRequest requestMessage)
        {
            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        if (requestMessage.EntityLockDto != null)
                        {
                            if (requestMessage.EntityLockDto.EntityId != null) // Entity id is not null, check for particular entity lock..
                            {
                                _logger.Debug("Entity id not null under request message");
                                LockEntityResponse lockEntityResponse = new LockEntityResponse();
                                // Stays Failure, with no EntityLockDto set, when an existing lock
                                // row has an empty LockedBy or already belongs to the requester.
                                lockEntityResponse.Result = ActionResult.Failure;

                                if (requestMessage.IsLocked)
                                {
                                    // Clean existing locks in case the thread did not free them...
                                    CleanExistingLock(cdrPersistenceManager, requestMessage.EntityLockDto.LockedBy, requestMessage.EntityLockDto.EntityType);

                                    // The lock check runs after CleanExistingLock has committed.
                                    // For example, if the requester already held this entity under
                                    // the same EntityType, that row is gone by now, so a fresh
                                    // lock is saved and Success is returned.
                                    IQuery query = cdrPersistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.EntityLock e where e.EntityId=:EntityId");
                                    query.SetParameter<string>("EntityId", requestMessage.EntityLockDto.EntityId);
                                    query.SetTimeout(-1);
                                    IList<EntityLock> queryResult = query.List<EntityLock>();
                                    // Only the first row returned for the entity is examined, even
                                    // if several exist.
                                    if (queryResult != null && queryResult.Count > 0)
                                    {
                                        if (!string.IsNullOrEmpty(queryResult[0].LockedBy) && queryResult[0].LockedBy != requestMessage.EntityLockDto.LockedBy)
                                        {
                                            // The entity is locked by some other user, so take over the lock and return a warning...
                                            lockEntityResponse.Result = ActionResult.Warning;
                                            queryResult[0].LockedBy = requestMessage.EntityLockDto.LockedBy;
                                            cdrPersistenceManager.Save(queryResult[0]);
                                            lockEntityResponse.EntityLockDto = EntityLock.ToDto(queryResult[0]);
                                        }
                                    }
                                    else
                                    {
                                        // A new row is built from the request dto, and the
                                        // response returns that same request dto.
                                        cdrPersistenceManager.Save(EntityLock.FromDto(requestMessage.EntityLockDto));
                                        lockEntityResponse.Result = ActionResult.Success;
                                        lockEntityResponse.EntityLockDto = requestMessage.EntityLockDto;
                                    }
                                }
                                else
                                {
                                    // Release deletes every lock row for the entity, whoever holds
                                    // it, inside its own transaction, and always reports Success
                                    // once the commit returns.
                                    using (cdrPersistenceManager.Session.BeginTransaction())
                                    {
                                        IQuery query = cdrPersistenceManager.Session.CreateSQLQuery("DELETE FROM EntityLock where EntityId = :entityId");
                                        query.SetParameter<string>("entityId", requestMessage.EntityLockDto.EntityId);
                                        query.ExecuteUpdate();

                                        cdrPersistenceManager.Session.Transaction.Commit();
                                        lockEntityResponse.Result = ActionResult.Success;
                                        lockEntityResponse.EntityLockDto = requestMessage.EntityLockDto;
                                    }
                                }

                                // Sent for both the acquire and the release path; the return keeps
                                // control out of the LockedBy-only branch.
                                await AldevikBus.Send(_bus, HubQueueName.SYSTEMCOMPONENT, lockEntityResponse);
                                return;
                            }
                            else if (requestMessage.EntityLockDto.LockedBy != null)
                            {
                                // Passing string.Empty as the entity type makes CleanExistingLock
                                // delete every lock of this user, whatever its type.
                                _logger.Debug("Entity id is null and locked by is " + requestMessage.EntityLockDto.LockedBy + ", so clearing all entries");
                                // Entity id is null, remove all locks that belongs to this particular user...
                                CleanExistingLock(cdrPersistenceManager, requestMessage.EntityLockDto.LockedBy, string.Empty);

                                // Finds tasks whose LookingBy equals the user's value exactly, so
                                // they can be reset to an empty string one by one.
                                IQuery assignedTaskQuery =
                                    cdrPersistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Tasks.Entities.Task t where t.LookingBy=:lookingBy");
                                assignedTaskQuery.SetParameter<string>("lookingBy", requestMessage.EntityLockDto.LockedBy);
                                assignedTaskQuery.SetTimeout(-1);

                                IList<Task> assignedTasks = assignedTaskQuery.List<Task>();
                                if (assignedTasks != null && assignedTasks.Count > 0)
                                {
                                    // Now reset task's locking by..
                                    foreach (Task task in assignedTasks)
                                    {
                                        task.LookingBy = "";
                                        cdrPersistenceManager.Save(task);
                                    }
                                }
                            }
                        }
                        else
                        {
                            _logger.Debug("Entity lock dto is null");
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
        }

        /// <summary>
        /// Deletes the user's lock rows, limited to entityType when it is non-empty, in its own
        /// transaction that is committed before returning. Callers rely on this commit having
        /// happened before they run their next query.
        /// </summary>
        private void CleanExistingLock(IPersistenceManager cdrPersistenceManager, string lockedBy, string entityType)
        {
            using (cdrPersistenceManager.Session.BeginTransaction())
            {
                if (!string.IsNullOrEmpty(entityType))
                {
                    IQuery query = cdrPersistenceManager.Session.CreateSQLQuery("DELETE FROM EntityLock where LockedBy = :LockedBy and EntityType = :EntityType");
                    query.SetParameter<string>("LockedBy", lockedBy);
                    query.SetParameter<string>("EntityType", entityType);
                    query.ExecuteUpdate();
                }
                else
                {
                    IQuery query = cdrPersistenceManager.Session.CreateSQLQuery("DELETE FROM EntityLock where LockedBy = :lockedBy");
                    query.SetParameter<string>("lockedBy", lockedBy);
                    query.ExecuteUpdate();
                }

                cdrPersistenceManager.Session.Transaction.Commit();
            }
        }
    }
}
