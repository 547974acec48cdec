/*
 * Handles a request for the services offered at one Qmatic branch. When the message is present and
 * the handler is enabled, it builds a branch-specific URL from the configured base URL and the
 * location id. It passes that URL to Helper.GetQmaticServicesRelatedToSelectedLocation and sends
 * the resulting list back to the request's return address. Any exception is logged and answered
 * with a business exception message sent to the same return address. When the message is null or
 * the handler is disabled, nothing is sent.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using Dorneno.Kcs.Tasks.Messages;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Tasks.Qmatic
{
    public class FetchAppointmentRelatedServiceHandler : IHandleMessages<FetchAppointmentRelatedServicesRequest>
    {
        #region variable,Property

        private ILog _logger;
        private readonly IBus _bus;

        #endregion

        #region Constructor

        public FetchAppointmentRelatedServiceHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchAppointmentRelatedServiceHandler));
        }

        #endregion

        #region Public

        public async Task Handle(FetchAppointmentRelatedServicesRequest message)
        {
            try
            {
                string qmaticLocationBaseUrl = string.Empty;
                string fetchServiceBasedLocationTask;

                if (message != null && HandlerSettings.IsHandlerEnabled)
                {
                    // The base URL is concatenated directly, so it must end with a slash. With
                    // base "B/" and location id 7, the URL becomes
                    // "B/calendar-backend/public/api/v1/branches/7/services".
                    qmaticLocationBaseUrl = HandlerSettings.QmaticWebserviceUrl + "calendar-backend/public/api/v1/branches/{0}/services";
                    fetchServiceBasedLocationTask = string.Format(qmaticLocationBaseUrl, message.SelectedLocationPublicId);
                    _logger.Debug("Service based Url " + fetchServiceBasedLocationTask);
                    List<QmaticServicesDto> qmaticAllService = Helper.GetQmaticServicesRelatedToSelectedLocation(fetchServiceBasedLocationTask);

                    // This call is awaited, so a failure while sending the response reaches the
                    // catch block below.
                    await SendFetchAppointmentRelatedLocationResponse(message, qmaticAllService);
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (_bus != null)
                {
                    // The caller receives an error reply in place of a services response, so it is
                    // not left waiting.
                    BusinessExceptionMessage response = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, ex);

                    await AldevikBus.Send(_bus, message.ReturnAddress, response);
                }
            }
        }

        public async Task SendFetchAppointmentRelatedLocationResponse(FetchAppointmentRelatedServicesRequest request, List<QmaticServicesDto> list)
        {
            FetchAppointmentRelatedServicesResponse response = new FetchAppointmentRelatedServicesResponse();

            response.Handler = GetType().FullName;
            // This reads the correlation id header of the message currently being handled. It
            // therefore only works while Handle is running inside the Rebus pipeline. If the
            // header is missing, the lookup throws, and Handle's catch block reports the error.
            response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];

            response.QmaticServicesList = list;
            response.SessionId = request.SessionId;

            FetchAppointmentRelatedServicesResponse r = response.InstantiateFrom(request);

            // The object returned by InstantiateFrom is sent, not response itself.
            await AldevikBus.Send(_bus, request.ReturnAddress, r);
        }

        #endregion
    }
}
