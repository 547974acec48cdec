/*
 * Answers a FetchSmartCJMAvailabilityRequest with the available appointment dates returned by the
 * search endpoint. The search uses the request's service, location, time range and amount. Handle
 * builds the URL, gets the list from Helper and wraps it in a response.
 * SendFetchAvailableDateOrTimeResponse then adds the handler name, correlation id and session id
 * and sends it to the task hub queue.
 */
using System;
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
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Tasks.SmartCJM
{
    public class FetchSmartCJMAvailabilityHandler : IHandleMessages<FetchSmartCJMAvailabilityRequest>
    {
        private log4net.ILog _logger;
        public FetchSmartCJMAvailabilityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchSmartCJMAvailabilityHandler));
        }

        private readonly IBus _bus;

        public async Task Handle(FetchSmartCJMAvailabilityRequest message)
        {

            // Unlike the other handlers here, this path neither checks IsHandlerEnabled nor
            // catches exceptions. A failure from ApiURL or Helper therefore propagates to Rebus
            // and its configured retry strategy.
            string url = HandlerSettings.ApiURL + "/appointment/search";
            _logger.Debug("Availability based Url " + url);
            List<SmartCJMAppointmentDateDto> list = Helper.GetAvailableDateTimeList(url, message.ServiceId, message.LocationId, message.From, message.To, message.Amount);
            FetchSmartCJMAvailabilityResponse available = new FetchSmartCJMAvailabilityResponse()
            {
                AppointmentDateDto = list
            };
            await SendFetchAvailableDateOrTimeResponse(message, available);
        }

        public async Task SendFetchAvailableDateOrTimeResponse(FetchSmartCJMAvailabilityRequest request, FetchSmartCJMAvailabilityResponse response)
        {
            response.Handler = GetType().FullName;
            // The response is sent as built, without passing through
            // MessageExtension.InstantiateFrom.
            response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            response.SessionId = request.SessionId;
            await AldevikBus.Send(_bus, HubQueueName.TASK, response);
        }

    }
}
