/*
 * Answers a FetchDetailRequest by looking up an appointment by id through JccClient and sending a
 * FetchDetailResponse to the TASK hub queue. The result is OK only when the lookup returns an
 * object with a non-empty Id. Otherwise it is ItemNotFound, and a response is sent in both cases.
 * Any exception is logged and sent as a TaskBusinessExceptionMessage to the same queue instead of
 * being rethrown, so the handler normally completes without a Rebus retry.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Tasks.Jcc
{
    public class FetchTaskDetailHandler : IHandleMessages<FetchDetailRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public FetchTaskDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchTaskDetailHandler));
        }

        public async Task Handle(FetchDetailRequest message)
        {
            try
            {
                _logger.Debug(">> FetchDetailRequest");
                // A null message or an empty PartialDto.Id sends no response at all, and only the
                // two debug lines are logged. A null PartialDto throws here and ends in the catch
                // block.
                if (message != null && !string.IsNullOrEmpty(message.PartialDto.Id))
                {
                    var actionResult = ActionResult.ItemNotFound;
                    var taskDto = await JccClient.Instance.GetAppointmentById(message.PartialDto.Id, null);
                    if (taskDto != null && !string.IsNullOrEmpty(taskDto.Id))
                        actionResult = ActionResult.OK;

                    await SendFetchTaskDetailResponse(taskDto, actionResult, message);
                }
                _logger.Debug("<< FetchDetailRequest");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the failure is only logged and nobody is notified.
                if (_bus != null)
                {
                    var eMessage = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, HubQueueName.TASK, eMessage);
                }
            }
        }

        /// <summary>
        /// The response's MessageId is the CorrelationId header of the message being handled. This
        /// reads MessageContext.Current, which is only set while Rebus is running a handler, so the
        /// method must be called from within Handle.
        /// </summary>
        private async Task SendFetchTaskDetailResponse(BaseDto taskDto, ActionResult actionResult, Message message)
        {
            var taskResponse = new FetchDetailResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                DetailDto = taskDto,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
                Result = actionResult
            };

            var responseTaskMessage = taskResponse.InstantiateFrom<Message, FetchDetailResponse>(message);
            await AldevikBus.Send(_bus, HubQueueName.TASK, responseTaskMessage);
        }
    }
}
