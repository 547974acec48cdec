namespace Dorneno.Kcs.Tasks.Qmatic
{
    using System;
    using System.Threading.Tasks;
    using log4net;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;
    using Rebus.Bus;
    using Rebus.Handlers;
    using Dorneno.Kcs.Core.Exceptions;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Tasks.Dtos;
    using Dorneno.Kcs.Tasks.Messages;

    /// <summary>
    /// Handler for creating appointments in the Qmatic system.
    /// </summary>
    public class MakeAppointmentExternalHandler : IHandleMessages<MakeAppointmentExternalRequest>
    {
        /// <summary>
        /// Provides Logger for Logging the error
        /// </summary>
        private ILog logger;

        /// <summary>
        /// Provides bus for sending the message
        /// </summary>
        private readonly Rebus.Bus.IBus _bus;

        /// <summary>
        /// Initializes a new instance of the <see cref="MakeAppointmentExternalHandler" /> class
        /// </summary>
        /// <param name="bus">Provides bus instance registered with rebus.</param>
        public MakeAppointmentExternalHandler(Rebus.Bus.IBus bus)
        {
            this._bus = bus;
            this.logger = LogManager.GetLogger(typeof(MakeAppointmentExternalHandler));
        }

        /// <summary>
        /// Handles Message retrieved from queue of Rebus
        /// </summary>
        /// <param name="request">of type MakeAppointmentExternalRequest</param>
        /// <returns>Void</returns>
        public async Task Handle(MakeAppointmentExternalRequest request)
        {
            try
            {
                // Only requests whose RequestId equals "CREATE", ignoring case, are booked, and
                // only while the handler is enabled. Any other request, or a null one, is dropped
                // with no response and no exception message.
                if (request != null && HandlerSettings.IsHandlerEnabled && string.Compare(request.RequestId, "CREATE", true) == 0)
                {
                    // These stay empty when TaskDto or its dates are missing. The URI is then
                    // built with empty segments, e.g. ".../dates//times//book".
                    string taskStartDate = string.Empty;
                    string taskStartTime = string.Empty;
                    string createAppointmentRequestContent = string.Empty;
                    QmaticAppointmentStatus appointmentStatus = QmaticAppointmentStatus.InValid;
                    string appointmentId = string.Empty;

                    if (request.TaskDto != null)
                    {
                        createAppointmentRequestContent = this.CreateAppointmentRequestContent(request.TaskDto);
                        if (request.TaskDto.RequiredCallbackDate.HasValue)
                        {
                            // The date comes from RequiredCallbackDate, but the time below comes
                            // from a different field, CallBetweenStartDate.
                            taskStartDate = request.TaskDto.RequiredCallbackDate.Value.ToString("yyyy-MM-dd");
                        }

                        if (request.TaskDto.CallBetweenStartDate.HasValue)
                        {
                            // 24-hour clock, so 2:05 PM becomes "14:05".
                            taskStartTime = request.TaskDto.CallBetweenStartDate.Value.ToString("HH:mm");
                        }
                    }

                    // QmaticWebserviceUrl is joined with no separator, so it must end with "/".
                    string uri = $@"{HandlerSettings.QmaticWebserviceUrl}calendar-backend/public/api/v1/branches/{request.LocationWisePublicId}/services/{request.ServiceWisePublicId}/dates/{taskStartDate}/times/{taskStartTime}/book";
                    // The booking status is the return value, and the new appointment id comes
                    // back through the out parameter.
                    appointmentStatus = Helper.BookAppointment(uri, createAppointmentRequestContent, request.TaskDto, out appointmentId);
                    // The task's Id is replaced only when an id came back. Otherwise the existing
                    // Id is what the response reports.
                    if (appointmentId != string.Empty)
                    {
                        request.TaskDto.Id = appointmentId;
                    }

                    this.logger.Debug($"Appointment Id {appointmentId}");
                    this.logger.Debug($"Appointment Status {appointmentStatus}");
                    await this.SendMakeAppointmentExternalResponse(request, request.TaskDto, appointmentStatus);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown, so Rebus treats the message as handled and does not
                // retry it. The sender gets a TaskBusinessExceptionMessage in place of the normal
                // response.
                this.logger.Error(ex);
                if (this._bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(request, ex);
                    await AldevikBus.Send(this._bus, request.ReturnAddress, businessExceptionMessage);
                }
            }
        }

        /// <summary>
        /// Assgin Appointment content message with specific JSON property
        /// </summary>
        /// <param name="appointmentContent">Appointment content</param>
        /// <returns>String of json to send through POST request</returns>
        private string CreateAppointmentRequestContent(TaskDto appointmentContent)
        {
            // When there is no TaskDto, the booking body is an empty string.
            string appointmentRequestContent = "";
            if (appointmentContent != null)
            {
                var appointment = new AppointmentContent();
                // Title and Notes both carry the customer question.
                appointment.Title = appointmentContent.CustomerQuestion;
                appointment.Notes = appointmentContent.CustomerQuestion;

                appointment.Customer = new Customer();
                // A person's or organisation's full name goes into FirstName. LastName is never
                // set and is serialised as null.
                appointment.Customer.FirstName = appointmentContent.CustomerOrOrganizationName;
                appointment.Customer.Email = appointmentContent.ContactEmail;
                appointment.Customer.Phone = appointmentContent.ContactPhoneNumber;
                appointment.Customer.ExternalId = appointmentContent.MainEntityId;
                // Camel-case naming makes the JSON keys "title", "notes", "customer", "firstName",
                // "email", "phone" and "externalId".
                appointmentRequestContent = JsonConvert.SerializeObject(appointment, new JsonSerializerSettings() { ContractResolver = new CamelCasePropertyNamesContractResolver() });
            }

            return appointmentRequestContent;
        }

        /// <summary>
        /// Sends a response message for <see cref="MakeAppointmentExternalRequest"/> when no exceptions occured.
        /// </summary>
        /// <param name="request">Represents a request messages which was sent to Make Appointment External </param>
        /// <param name="taskData">Represents a data of appointment task and result set of make appointment external</param>
        /// <param name="appointmentStatus">Represents a status code of appointment Success OR failure</param>
        /// <returns>Void</returns>
        private async Task SendMakeAppointmentExternalResponse(MakeAppointmentExternalRequest request, TaskDto taskData, QmaticAppointmentStatus appointmentStatus)
        {
            var response = new MakeAppointmentExternalResponse();
            // Without a request there is no return address, so nothing is sent.
            if (request != null)
            {
                if (taskData != null)
                {
                    // Holds the booking id when Handle replaced it.
                    response.AppointmentId = taskData.Id;
                    response.StartDate = taskData.CallBetweenStartDate;
                    response.EndDate = taskData.CallBetweenEndDate;
                }

                response.Status = appointmentStatus;
                // The correlation fields are copied from the request so the sender can match this
                // reply to its request.
                response.MessageId = request.MessageId;
                response.SessionId = request.SessionId;
                response.UserId = request.UserId;
                response.UniqueId = request.UniqueId;

                await AldevikBus.Send(this._bus, request.ReturnAddress, response);
            }
            else
            {
                this.logger.Debug("Request Message is null");
            }
        }
    }

    /// <summary>
    /// Provides assigning the Appointment Content with specific JSON property
    /// </summary>
    internal class AppointmentContent
    {
        /// <summary>
        /// Gets or sets appointment title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets customer
        /// </summary>
        public Customer Customer { get; set; }

        /// <summary>
        /// Gets or sets notes
        /// </summary>
        public string Notes { get; set; }
    }

    /// <summary>
    /// Provides assigning the customer in Appointment Content message with specific JSON property
    /// </summary>
    internal class Customer
    {
        /// <summary>
        /// Gets or sets FirstName
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets LastName
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets Email Address
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets Phone number
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets External Id
        /// </summary>
        public string ExternalId { get; set; }
    }
}
