/*
 * Handles SaveExternalAppointmentRequest messages from the Rebus bus. It checks that the request
 * carries an appointment id and a person id, forwards it to the shared JccClient, and turns the
 * returned task into a success or failure result according to the operation mode. It then sends a
 * SaveExternalAppointmentResponse to the TASK hub queue. Any exception is logged and reported on
 * the same queue as a TaskBusinessExceptionMessage.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using System;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Tasks.Jcc
{   
    public class UpdateExternalAppointmentHandler : IHandleMessages<SaveExternalAppointmentRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public UpdateExternalAppointmentHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UpdateExternalAppointmentHandler));
        }

        public async Task Handle(SaveExternalAppointmentRequest message)
        {
            try
            {
                _logger.Debug(">> UpdateExternalAppointmentRequest");
                // A null message, or one missing either id, gets no reply at all; only the debug
                // lines are written.
                if (message != null
                    && !string.IsNullOrEmpty(message.AppointmentId)
                    && !string.IsNullOrEmpty(message.PersonId))
                {
                    // Failure is the default, so an operation mode other than New, Edit or Delete
                    // still gets a reply marked Failure.
                    ActionResult actionResult = ActionResult.Failure;
                    TaskDto response = await JccClient.Instance.SaveExternalAppointmentRelation(message);

                    if (message.OperationMode == RecordOperationMode.New
                        || message.OperationMode == RecordOperationMode.Edit)
                        actionResult = response != null && !string.IsNullOrEmpty(response.Id) ? ActionResult.Success : ActionResult.Failure;

                    // For Delete the test is reversed: a null response counts as success, and any
                    // returned task counts as failure.
                    if (message.OperationMode == RecordOperationMode.Delete)
                        actionResult = response == null ? ActionResult.Success : ActionResult.Failure;

                    await SendFetchTaskDetailResponse(response, actionResult, message);
                }
                _logger.Debug("<< UpdateExternalAppointmentRequest");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // Reporting the error needs the bus; without one the exception is only logged.
                if (_bus != null)
                {
                    var response = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, HubQueueName.TASK, response);
                }
            }            
        }

        private async Task SendFetchTaskDetailResponse(BaseDto taskDto, ActionResult actionResult, Message message)
        {
            SaveExternalAppointmentResponse fetchTaskDetailResponse = new SaveExternalAppointmentResponse();
            fetchTaskDetailResponse.Handler = this.GetType().FullName;
            // The incoming correlation id becomes the response MessageId so the sender can match
            // the reply; MessageContext.Current is only set while a message is being handled.
            fetchTaskDetailResponse.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            fetchTaskDetailResponse.DetailDto = taskDto;

            fetchTaskDetailResponse.SessionId = message.SessionId;
            fetchTaskDetailResponse.UniqueId = message.UniqueId;
            fetchTaskDetailResponse.Result = actionResult;

            // The object returned by InstantiateFrom replaces the one built above, and that
            // returned object is what gets sent.
            fetchTaskDetailResponse = fetchTaskDetailResponse.InstantiateFrom(message);

            await AldevikBus.Send(_bus, HubQueueName.TASK, fetchTaskDetailResponse);
        }



    }
}
