/*
 * Fetches one external appointment by Uid when a FetchSmartCJMAppointmentDetailRequest arrives and
 * returns it in a FetchSmartCJMAppointmentDetailResponse. When the module is enabled, Handle calls
 * the get endpoint through Helper. SendFetchAppointmentDetailResponse then stamps the handler
 * name, correlation id and session id and sends the result to the task hub queue. On failure, the
 * exception is logged and turned into a TaskBusinessExceptionMessage, which is sent to the
 * request's return address.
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
    public class FetchSmartCJMAppointmentDetailHandler : IHandleMessages<FetchSmartCJMAppointmentDetailRequest>
    {
        private log4net.ILog _logger;
        public FetchSmartCJMAppointmentDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchSmartCJMAppointmentDetailHandler));
        }

        private readonly IBus _bus;

        public async Task Handle(FetchSmartCJMAppointmentDetailRequest message)
        {
            FetchSmartCJMAppointmentDetailRequest request = message as FetchSmartCJMAppointmentDetailRequest;
            try
            {
                // When the module is disabled, neither a response nor an error message is sent.
                if (request != null && HandlerSettings.IsHandlerEnabled)
                {
                    // ApiURL throws a BusinessException when APIURL cannot be read. That exception
                    // lands in the catch below, just like a failure inside Helper.
                    SmartCJMAppointmentDto appointMent = Helper.GetAppointment(HandlerSettings.ApiURL + "/appointment/get", message.Uid);
                    await SendFetchAppointmentDetailResponse(request,appointMent);
                }                
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (_bus != null)
                {
                    // Error messages go to request.ReturnAddress, whereas successful replies go to
                    // HubQueueName.TASK.
                    BusinessExceptionMessage emergencyException = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(request, ex);
                    await AldevikBus.Send(_bus, request.ReturnAddress, emergencyException);
                }
            }
        }

        public async Task SendFetchAppointmentDetailResponse(FetchSmartCJMAppointmentDetailRequest request, SmartCJMAppointmentDto appointment)
        {
            FetchSmartCJMAppointmentDetailResponse fetchAppointmentDetailResponse = new FetchSmartCJMAppointmentDetailResponse();
            fetchAppointmentDetailResponse.Handler = GetType().FullName;
            fetchAppointmentDetailResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];            
            fetchAppointmentDetailResponse.AppointmentDto = appointment;
            fetchAppointmentDetailResponse.SessionId = request.SessionId;
            // The message passed to the bus is the one MessageExtension.InstantiateFrom produces
            // from the response and the request.
            FetchSmartCJMAppointmentDetailResponse conversedResponse = MessageExtension.InstantiateFrom<FetchSmartCJMAppointmentDetailRequest, FetchSmartCJMAppointmentDetailResponse>(fetchAppointmentDetailResponse, request);
            await AldevikBus.Send(_bus, HubQueueName.TASK, conversedResponse);
        }
    }
}
