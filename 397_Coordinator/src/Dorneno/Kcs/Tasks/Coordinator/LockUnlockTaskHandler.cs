/*
 * Sets or clears the LockedBy value of one stored task from a lock/unlock request. The request is
 * ignored unless both a task id and a user id are given. A task id that matches no row is also
 * ignored. A successful update sends no reply; any exception is logged and reported to the task
 * hub queue as a business exception message.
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
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Tasks.Messages;
using TaskEntity = Dorneno.Kcs.Tasks.Entities.Task;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Tasks.Coordinator
{
    public class LockUnlockTaskHandler : IHandleMessages<LockUnlockTaskRequest>
    {
        #region Private variables
        private ILog _logger;
        #endregion

        #region Member objects

        private readonly IBus _bus;
        #endregion

        #region Constructor
        public LockUnlockTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LockUnlockTaskHandler));
        }
        #endregion

        #region Methods
        public async Task Handle(LockUnlockTaskRequest message)
        {
            try
            {
                // Both the task id and the user id must be non-empty; otherwise the handler
                // returns without touching the database or replying.
                if (message.TaskDto != null && message.TaskDto.Id != null && !string.IsNullOrEmpty(message.TaskDto.Id) && message.UserId != null && !string.IsNullOrEmpty(message.UserId))
                {
                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    {
                        using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                        {
                            IQuery xQuery = cdrPersistenceManager.Session.CreateQuery(@"select t from Dorneno.Kcs.Tasks.Entities.Task t where t.Id=:TaskId");
                            xQuery.SetParameter("TaskId", message.TaskDto.Id);
                            xQuery.SetTimeout(-1);
                            IList<TaskEntity> taskObjects = xQuery.List<TaskEntity>();
                            // Only the first matching row is updated.
                            if (taskObjects != null && taskObjects.Count > 0)
                            {
                                // The new value comes from TaskDto.LockedBy, not from UserId, so a
                                // null or empty LockedBy clears the lock whoever held it.
                                taskObjects[0].LockedBy = message.TaskDto.LockedBy;
                                cdrPersistenceManager.Save(taskObjects[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so Rebus treats the message as handled. The
                // client learns of the failure only through the TaskBusinessExceptionMessage sent
                // to the TASK hub queue.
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
        #endregion
    }
}
