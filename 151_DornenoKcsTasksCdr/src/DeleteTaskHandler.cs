/*
 * Handles a request to delete a task. It looks up the task by the id in the request's TaskDto,
 * deletes it through a CDR persistence manager, and replies to the request's return address with a
 * Success or Failed response. Any exception on that path is logged and turned into a
 * business-exception message for the same return address. After a successful reply, the response
 * is also handed to a report handler, so an exception there reaches the same exception path even
 * though the success response has already gone out.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using log4net;
using Dorneno.Kcs.Core.Exceptions;
using NHibernate;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public class DeleteTaskHandler : Rebus.Handlers.IHandleMessages<DeleteTaskRequest>
    {
        private ILog _logger;
        /// <summary>
        /// Used for every reply, including exception messages.
        /// </summary>
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }


        public DeleteTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteTaskHandler));
        }

        /// <summary>
        /// A request without a TaskDto is answered Failed without opening a session, and only the
        /// first row returned by the id query is deleted.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(DeleteTaskRequest requestMessage)
        {
            try
            {
                if (requestMessage.TaskDto != null)
                {
                    using (PersistenceManager cpm = new PersistenceManager())
                    {
                        using (Core.Interfaces.Repository.IPersistenceManager pm = cpm.CdrPersistenceManager())
                        {
                            IQuery query = pm.Session.CreateQuery("select cn from Dorneno.Kcs.Tasks.Entities.Task cn where cn.Id=:TaskId");
                            query.SetParameter<string>("TaskId", requestMessage.TaskDto.Id);
                            query.SetTimeout(-1);
                            IList<Task> tasks = query.List<Task>();
                            // When no task matches the id, nothing is deleted and a Failed
                            // response is sent.
                            if (tasks != null && tasks.Count > 0)
                            {
                                var foundTask = tasks[0];
                                pm.Delete<Task>(foundTask);
                                await SendDeleteTaskResponseMessage(ActionResult.Success, requestMessage);
                            }
                            else
                            {
                                await SendDeleteTaskResponseMessage(ActionResult.Failed, requestMessage);
                            }
                        }
                    }
                }
                else
                {
                    await SendDeleteTaskResponseMessage(ActionResult.Failed, requestMessage);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the exception is only logged and the sender gets no reply at all.
                if (_bus != null)
                {
                    var message = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(_bus, requestMessage.ReturnAddress, message);
                }
            }
        }

        /// <summary>
        /// Must run inside a Rebus message handler, because the MessageId is read from the
        /// correlation-id header of MessageContext.Current. EntityId stays null when the request
        /// has no TaskDto.
        /// </summary>
        private async System.Threading.Tasks.Task SendDeleteTaskResponseMessage(ActionResult result, DeleteTaskRequest deleteTaskRequest)
        {
            _logger.Debug("Sending HandleTaskResponse");
            var response = new DeleteTaskResponse
            {
                Result = result,
                EntityId = deleteTaskRequest.TaskDto != null ? deleteTaskRequest.TaskDto.Id : null,
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SessionId = deleteTaskRequest.SessionId,
                UserId = deleteTaskRequest.UserId,
                UniqueId = deleteTaskRequest.UniqueId,
            }.InstantiateFrom<DeleteTaskRequest, DeleteTaskResponse>(deleteTaskRequest);

            await AldevikBus.Send( _bus, deleteTaskRequest.ReturnAddress, response);

            // Log the report after a successful task deletion
            if (result == ActionResult.Success && !string.IsNullOrEmpty(response.EntityId))
            {
                // A new report handler is created for each successful deletion and receives the
                // response, so it sees the deleted task's id as EntityId.
                var logReportHandler = new LogReportHandler(_bus);
                await logReportHandler.Handle(response);
            }
        }
    }
}
