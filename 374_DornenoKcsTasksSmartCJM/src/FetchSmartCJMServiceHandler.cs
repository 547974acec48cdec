/*
 * Returns the list of services when a FetchSmartCJMServiceRequest arrives. When the module is
 * enabled, Handle builds the service list URL, logs it at debug level and fetches the list through
 * Helper. SendFetchAppointmentRelatedServiceResponse wraps the list with the handler name,
 * correlation id and session id and sends it to the task hub queue. Any failure, including an
 * unreadable APIURL setting, is logged and sent back to the request's return address as a
 * TaskBusinessExceptionMessage.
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
using System.Collections.Generic;
using Dorneno.Kcs.SupportClasses.VelviVia;
namespace Dorneno.Kcs.Tasks.SmartCJM
{
    public class FetchSmartCJMServiceHandler : IHandleMessages<FetchSmartCJMServiceRequest>
    {
        private log4net.ILog _logger;
        public FetchSmartCJMServiceHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchSmartCJMServiceHandler));
        }

        private readonly IBus _bus;

        public async Task Handle(FetchSmartCJMServiceRequest message)
        {
            FetchSmartCJMServiceRequest request = message as FetchSmartCJMServiceRequest;
            try
            {
                if (request != null && HandlerSettings.IsHandlerEnabled)
                {
                    string url = HandlerSettings.ApiURL + "/service/list";
                    // The resolved URL is logged before the call, so it appears in the log even
                    // when the call fails.
                    _logger.Debug("Service based Url " + url);
                    List<SmartCJMServicesDto> serviceList = Helper.GetServices(url);
                    await SendFetchAppointmentRelatedServiceResponse(request,serviceList);
                }               
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The bus null check guards only the error reply; the exception is logged either
                // way.
                if (_bus != null)
                {
                    BusinessExceptionMessage emergencyException = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(request, ex);
                    await AldevikBus.Send(_bus, request.ReturnAddress, emergencyException);
                }
            }
        }

        public async Task SendFetchAppointmentRelatedServiceResponse(FetchSmartCJMServiceRequest request, List<SmartCJMServicesDto> list)
        {
            FetchSmartCJMServiceResponse fetchSmartCJMServiceResponse = new FetchSmartCJMServiceResponse();
            fetchSmartCJMServiceResponse.Handler = GetType().FullName;
            // Reading the headers requires a live Rebus message context, so this method must run
            // inside Handle.
            fetchSmartCJMServiceResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];            
            fetchSmartCJMServiceResponse.ServiceList = list;
            fetchSmartCJMServiceResponse.SessionId = request.SessionId;
            FetchSmartCJMServiceResponse conversedResponse = MessageExtension.InstantiateFrom<FetchSmartCJMServiceRequest, FetchSmartCJMServiceResponse>(fetchSmartCJMServiceResponse, request);
            await AldevikBus.Send(_bus, HubQueueName.TASK, conversedResponse);
        }
    }
}
