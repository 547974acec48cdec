/*
 * Cancels an external appointment when a DeleteSmartCJMAppointmentRequest arrives and replies with
 * the outcome. When the module is enabled, Handle calls the cancel endpoint through Helper with
 * the request's Uid. It then passes the resulting ActionResult to SendDeleteAppointmentResponse,
 * which builds the reply and sends it to the task hub queue.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.Phone;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Logging;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.SupportClasses.VelviVia;

namespace Dorneno.Kcs.Tasks.SmartCJM
{
    public class DeleteExternalTaskHandler : IHandleMessages<DeleteSmartCJMAppointmentRequest>
    {
        private log4net.ILog _logger;
        public DeleteExternalTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteExternalTaskHandler));
        }

        private readonly IBus _bus;

        public async Task Handle(DeleteSmartCJMAppointmentRequest message)
        {
            DeleteSmartCJMAppointmentRequest request = message as DeleteSmartCJMAppointmentRequest;
            try
            {
                // The as-cast is to the parameter's own type, so request is null only when message
                // is. If the module is disabled, Handle returns without sending any reply.
                if (request != null && HandlerSettings.IsHandlerEnabled)
                {
                    ActionResult result = Helper.DeleteSmartCJmAppointment(HandlerSettings.ApiURL +"/appointment/cancel",message.Uid);
                    await SendDeleteAppointmentResponse(request,result);
                }

            }
            catch (Exception ex)
            {
                // Failures are only logged here; neither a reply nor an exception message goes
                // back to the requester.
                _logger.Error(ex);
            }
        }

        public async Task SendDeleteAppointmentResponse(DeleteSmartCJMAppointmentRequest request, ActionResult status)
        {
            DeleteSmartCJMAppointmentResponse deleteAppointmentResponse = new DeleteSmartCJMAppointmentResponse();
            deleteAppointmentResponse.Handler = GetType().FullName;
            // MessageContext.Current exists only while Rebus is dispatching a message, so this
            // method works only when called from within Handle. The correlation id header ties the
            // reply to the incoming request.
            deleteAppointmentResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            deleteAppointmentResponse.Result = status;
            deleteAppointmentResponse.SessionId = request.SessionId;
            // The message sent is the one MessageExtension.InstantiateFrom returns from the built
            // response and the request, not deleteAppointmentResponse itself.
            DeleteSmartCJMAppointmentResponse conversedResponse = MessageExtension.InstantiateFrom<DeleteSmartCJMAppointmentRequest, DeleteSmartCJMAppointmentResponse>(deleteAppointmentResponse, request);
            await AldevikBus.Send(_bus, HubQueueName.TASK, conversedResponse);
        }
    }
}
