/*
 * Tracks which user is viewing a task through the task's LookingBy column. For each valid request
 * it first clears every task the requesting user is marked on. It then loads the target task and
 * either claims it for the requester or reports who already holds it, and sends a
 * LockEntityResponse to the TASK hub queue. Failures are logged and sent to the same queue as a
 * business exception message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using NHibernate;
using Rebus.Handlers;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using log4net;
using TaskEntity = Dorneno.Kcs.Tasks.Entities.Task;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Tasks.Coordinator
{
    public class LookingOnTaskHandler : IHandleMessages<LookingOnTaskRequest>
    {
        #region Private variables
        private ILog _logger;
        #endregion

        #region Member objects

        private readonly IBus _bus;
        #endregion

        #region Constructor
        public LookingOnTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LookingOnTaskHandler));
        }
        #endregion

        #region Methods
        public async Task Handle(LookingOnTaskRequest message)
        {
            try
            {
                // Nothing is cleared, read or sent unless both the task id and the user id are
                // non-empty.
                if (message.TaskDto != null && message.TaskDto.Id != null && !string.IsNullOrEmpty(message.TaskDto.Id) && message.UserId != null && !string.IsNullOrEmpty(message.UserId))
                {
                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    {
                        using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                        {
                            //Remove all existing lookings of  the same userId (existing panel sessions should be cleared)
                            CleanExistingLookingOn(cdrPersistenceManager, message.UserId);

                            // The clear above is committed before this read. If the target task's
                            // LookingBy held message.UserId, it is now empty, and the claim below
                            // succeeds.
                            IQuery xQuery = cdrPersistenceManager.Session.CreateQuery(@"select t from Dorneno.Kcs.Tasks.Entities.Task t where t.Id=:TaskId");
                            xQuery.SetParameter("TaskId", message.TaskDto.Id);
                            xQuery.SetTimeout(-1);
                            IList<TaskEntity> taskObjects = xQuery.List<TaskEntity>();
                            // If no task has this id, nothing is saved and no LockEntityResponse
                            // is sent, although the user's earlier markers have already been
                            // cleared.
                            if (taskObjects != null && taskObjects.Count > 0)
                            {
                                LockEntityResponse entityLockResponse = new LockEntityResponse();
                                // A conflict needs both the stored and the requested LookingBy to
                                // be non-empty and different. Example: stored 'u2' with requested
                                // 'u1' gives FAILURE with LockedBy 'u2'. An empty stored or
                                // requested value falls to the success branch.
                                if (!string.IsNullOrEmpty(taskObjects[0].LookingBy) && !string.IsNullOrEmpty(message.TaskDto.LookingBy) && taskObjects[0].LookingBy != message.TaskDto.LookingBy)
                                {
                                    entityLockResponse.Result = ActionResult.FAILURE;
                                    entityLockResponse.EntityLockDto = new EntityLockDto { EntityId = taskObjects[0].Id, LockedBy = taskObjects[0].LookingBy };
                                }
                                else
                                {
                                    // An empty requested LookingBy is written as it stands, which
                                    // clears the marker and still reports SUCCESS.
                                    taskObjects[0].LookingBy = message.TaskDto.LookingBy;
                                    cdrPersistenceManager.Save(taskObjects[0]);
                                    entityLockResponse.Result = ActionResult.SUCCESS;
                                    entityLockResponse.EntityLockDto = new EntityLockDto { EntityId = taskObjects[0].Id, LockedBy = message.TaskDto.LookingBy };
                                }
                                //Send out new lock response
                                await AldevikBus.Send(_bus, HubQueueName.TASK, entityLockResponse);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. The client hears of it only through
                // the business exception message below.
                _logger.Error(ex);
                //Send response to client, regarding the exception
                if (_bus != null)
                {
                    //Get BusinessException response message
                    BusinessExceptionMessage responseMessage = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, HubQueueName.TASK, responseMessage);
                }
            }
        }

        /// <summary>
        /// Runs a bulk HQL update that blanks LookingBy on every task marked with the given user
        /// id. It runs in its own transaction, committed before the caller reads the target task.
        /// If the update throws, the commit is skipped and disposing the transaction rolls it back;
        /// the exception then reaches the caller's catch block.
        /// </summary>
        private void CleanExistingLookingOn(IPersistenceManager cdrPersistenceManager, string userId)
        {
            using (ITransaction transaction = cdrPersistenceManager.Session.BeginTransaction())
            {
                IQuery xQuery = cdrPersistenceManager.Session.CreateQuery(@"update Dorneno.Kcs.Tasks.Entities.Task set LookingBy = '' where LookingBy=:UserId");
                xQuery.SetParameter("UserId", userId);
                xQuery.SetTimeout(-1);
                xQuery.ExecuteUpdate();

                // Session.Transaction is the session's current transaction, which is the one begun
                // above.
                cdrPersistenceManager.Session.Transaction.Commit();
            }
        }
        #endregion
    }
}
