/*
 * Returns the list of appointment locations when a FetchAppointmentRelatedLocationRequest arrives.
 * When the module is enabled, Handle fetches the list from the unit list endpoint through Helper.
 * SendFetchAppointmentRelatedLocationResponse wraps the list in a FetchSmartCJMLocationResponse
 * with the handler name, correlation id and session id. Failures are logged and reported to the
 * requester as a TaskBusinessExceptionMessage.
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
    public class FetchSmartCJMLocationHandler : IHandleMessages<FetchAppointmentRelatedLocationRequest>
    {
        private log4net.ILog _logger;
        public FetchSmartCJMLocationHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchSmartCJMLocationHandler));
        }

        private readonly IBus _bus;

        public async Task Handle(FetchAppointmentRelatedLocationRequest message)
        {
            FetchAppointmentRelatedLocationRequest request = message as FetchAppointmentRelatedLocationRequest;
            try
            {
                if (request != null && HandlerSettings.IsHandlerEnabled)
                {
                    // No request fields are passed to Helper; only the URL is.
                    List<SmartCJMLocationDto> locationList = Helper.GetLocations(HandlerSettings.ApiURL + "/unit/list");
                    await SendFetchAppointmentRelatedLocationResponse(request,locationList);
                }                
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (_bus != null)
                {
                    // The error message is built from the original request and the caught
                    // exception.
                    BusinessExceptionMessage emergencyException = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(request, ex);
                    await AldevikBus.Send(_bus, request.ReturnAddress, emergencyException);
                }
            }
        }

        public async Task SendFetchAppointmentRelatedLocationResponse(FetchAppointmentRelatedLocationRequest request, List<SmartCJMLocationDto> list)
        {
            FetchSmartCJMLocationResponse fetchSmartCJMLocationResponse = new FetchSmartCJMLocationResponse();
            fetchSmartCJMLocationResponse.Handler = GetType().FullName;
            fetchSmartCJMLocationResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];            
            fetchSmartCJMLocationResponse.LocationList = list;
            fetchSmartCJMLocationResponse.SessionId = request.SessionId;
            // InstantiateFrom combines the built response with the request, and its return value
            // is what gets sent.
            FetchSmartCJMLocationResponse conversedResponse = MessageExtension.InstantiateFrom<FetchAppointmentRelatedLocationRequest, FetchSmartCJMLocationResponse>(fetchSmartCJMLocationResponse, request);
            // Unlike the other handlers, which reply to HubQueueName.TASK, this reply goes
            // straight to the request's ReturnAddress, the same place errors go.
            await AldevikBus.Send(_bus, request.ReturnAddress, conversedResponse);
        }
    }
}
