/*
 * Deletes an external appointment when a MakeAppointmentExternalRequest arrives with RequestId
 * "DELETE". Handle checks the request and the enable flag, and DeleteQmaticAppointment calls the
 * web service for the appointment id. Helper removes the appointment from the database only when
 * that call returns Success. No reply is sent in any case.
 */
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Tasks.Messages;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Dtos;
using Newtonsoft.Json.Linq;

namespace Dorneno.Kcs.Tasks.Qmatic
{
    public class DeleteExternalTaskHandler : IHandleMessages<MakeAppointmentExternalRequest>
    {
        private log4net.ILog _logger;
        private readonly IBus _bus;     

        public DeleteExternalTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(DeleteExternalTaskHandler));
        }
        public async Task Handle(MakeAppointmentExternalRequest message)
        {
            var request = message;
            try
            {
                // RequestId is compared case-insensitively, so "delete" also matches. Any other
                // value, a disabled handler or a null message ends the call with nothing done.
                if (request != null && HandlerSettings.IsHandlerEnabled && string.Compare(request.RequestId,"DELETE",true)==0)
                {
                    ActionResult actionStatus= DeleteQmaticAppointment(request.AppointmentId);
                    if(actionStatus == ActionResult.Success)
                    {
                        Helper.DeleteQmaticAppointmentFromDatabase(request.AppointmentId);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so Rebus treats the message as handled
                // and does not retry it.
                _logger.Error(ex);
            }
        }        

        private ActionResult DeleteQmaticAppointment(string appointmentId)
        {
            // Failure is the default, so an empty or null id reports failure without calling the
            // web service.
            ActionResult actionResult = ActionResult.Failure;
            if (!string.IsNullOrEmpty(appointmentId))
            {
                // The base URL is joined directly to the path, so it must end with "/". For
                // example, base "X/" and id "123" give
                // "X/calendar-backend/public/api/v1/appointments/123".
                actionResult = Helper.DeleteQmaticAppointment(string.Format(HandlerSettings.QmaticWebserviceUrl + "calendar-backend/public/api/v1/appointments/{0}", appointmentId));
            }
            return actionResult;
        }
    }
}
