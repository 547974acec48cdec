/*
 * Returns the list of branch locations from the configured web service to the sender of a
 * FetchAppointmentRelatedLocationRequest. Handle fetches the list through Helper and passes it to
 * SendFetchAppointmentRelatedLocationResponse, which builds and sends the reply. A failure in
 * either step is logged and answered with a business exception message to the request's
 * ReturnAddress.
 */
using System;
using System.Threading.Tasks;
using Rebus.Handlers;
using Dorneno.Kcs.Tasks.Messages;
using Rebus.Bus;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Qmatic
{
    public class FetchAppointmentRelatedLocationHandler : IHandleMessages<FetchAppointmentRelatedLocationRequest>
    {
        private log4net.ILog _logger;
        private readonly IBus _bus;

        public FetchAppointmentRelatedLocationHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(FetchAppointmentRelatedLocationHandler));
        }

        public async Task Handle(FetchAppointmentRelatedLocationRequest message)
        {
            var request = message;
            try
            {
                // A null message or a disabled handler sends nothing, not even an error reply.
                if(request != null && HandlerSettings.IsHandlerEnabled)
                {                    
                    // The URL is the configured base followed by the branches path, ending in "/".
                    // The base therefore needs its own trailing slash.
                    List<QmaticLocationDto> qmaticLocationList = Helper.GetQmaticLocations(HandlerSettings.QmaticWebserviceUrl + "calendar-backend/public/api/v1/branches/");
                    // The response is awaited, so a send error reaches the catch block below.
                    await SendFetchAppointmentRelatedLocationResponse(request, qmaticLocationList);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (_bus != null)
                {
                    // The error reply is a TaskBusinessExceptionMessage built from the request and
                    // the caught exception.
                    BusinessExceptionMessage _businessException = Dorneno.Kcs.Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(request, ex);
                    await AldevikBus.Send(_bus, request.ReturnAddress, _businessException);
                }
            }
        }

        public async Task SendFetchAppointmentRelatedLocationResponse(FetchAppointmentRelatedLocationRequest request, List<QmaticLocationDto> list)
        {
            FetchAppointmentRelatedLocationResponse _response = new FetchAppointmentRelatedLocationResponse();
            _response.Handler = this.GetType().FullName;
            // The correlation id comes from the incoming message's rbs2-corr-id header, so this
            // works only inside a Rebus handler context.
            _response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            _response.QmaticLocationList = list;
            _response.SessionId = request.SessionId;
            // The message sent is the object InstantiateFrom returns from the request, not
            // _response itself.
            FetchAppointmentRelatedLocationResponse response = _response.InstantiateFrom<FetchAppointmentRelatedLocationRequest, FetchAppointmentRelatedLocationResponse>(request);
            await AldevikBus.Send(this._bus, request.ReturnAddress, response);
        }       
    }
}
