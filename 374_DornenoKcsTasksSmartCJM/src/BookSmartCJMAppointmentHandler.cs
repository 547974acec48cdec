/*
 * Books or edits an appointment against a remote API whose paths sit under HandlerSettings.ApiURL,
 * then reports the outcome on the TASK hub queue. A request with an empty SecretKey is a new
 * booking: a slot is preserved to obtain a uid, then booked with that uid, then read back on
 * success, and released again if booking fails. A request with a SecretKey edits the appointment
 * named by request.Uid and reads it back on success. Any exception is logged and turned into a
 * business exception message sent to the same queue.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Tasks.SmartCJM
{
    public class BookSmartCJMAppointmentHandler : IHandleMessages<BookSmartCJMAppointmentRequest>
    {
        private ILog logger;
        private readonly IBus _bus;

        public BookSmartCJMAppointmentHandler(IBus bus)
        {
            _bus = bus;
            logger = LogManager.GetLogger(typeof(BookSmartCJMAppointmentHandler));
        }

        public async Task Handle(BookSmartCJMAppointmentRequest request)
        {
            SmartCJMAppointmentDto appoitmentDto = null;
            try
            {
                // When the request is null or the handler is disabled in settings, the method
                // returns without sending any response.
                if (request != null && HandlerSettings.IsHandlerEnabled)
                {
                    string uid = string.Empty;
                    SmartCJMAppointmentStatus status = SmartCJMAppointmentStatus.None;

                    // An empty SecretKey selects the add path; anything else is treated as an edit
                    // of an existing appointment identified by request.Uid.
                    if (string.IsNullOrEmpty(request.SecretKey))
                    {
                        logger.Debug("Add appointment");
                        uid = Helper.PreserveAppointment(HandlerSettings.ApiURL + "/appointment/preserve", request.ResourceId, request.ServiceId, request.AppointmentDateTime, request.Amount);
                        // An empty uid means the preserve step gave nothing back, so no booking is
                        // attempted and the status becomes AppointmentNotPreserved.
                        if (!string.IsNullOrEmpty(uid))
                        {
                            status = Helper.BookAppointment(HandlerSettings.ApiURL + "/appointment/book", uid, request);
                            if (status == SmartCJMAppointmentStatus.AppointmentBooked)
                            {
                                appoitmentDto = Helper.GetAppointment(HandlerSettings.ApiURL + "/appointment/get", uid);
                            }
                            else
                            {
                                // Any status other than AppointmentBooked releases the preserved
                                // slot. The release result is only logged, and the response still
                                // carries the failed status with a null DTO.
                                bool IsAppointmentUnpreserved = Helper.UnPreserveAppointment(HandlerSettings.ApiURL + "/appointment/unpreserve", uid);
                                logger.Debug("Appointment failed to book and now unpreserved " + IsAppointmentUnpreserved.ToString());
                            }
                        }
                        else
                        {
                            status = SmartCJMAppointmentStatus.AppointmentNotPreserved;
                        }
                    }
                    else
                    {
                        logger.Debug("Edit appointment");
                        status = Helper.BookAppointment(HandlerSettings.ApiURL + "/appointment/edit", request.Uid, request);
                        if (status == SmartCJMAppointmentStatus.AppointmentBooked)
                        {
                            appoitmentDto = Helper.GetAppointment(HandlerSettings.ApiURL + "/appointment/get", request.Uid);
                        }
                    }
                    logger.Debug("Appointment Id " + uid);
                    logger.Debug("Appointment Status " + status.ToString());
                    // Reached on every outcome of the enabled path. The DTO is non-null only when
                    // the status is AppointmentBooked.
                    await SendBookAppointmentSmartCJMResponse(request, appoitmentDto, status);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                // Here we can not use ExceptionTransmitter.SendExceptionResponse()
                // as that supposes the Handle method returns void.
                if (_bus != null)
                {
                    // Built from the request and the exception, and sent to the fixed TASK queue,
                    // just as the normal response is.
                    BusinessExceptionMessage response = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(request, ex);
                    await AldevikBus.Send(_bus, HubQueueName.TASK, response);
                }

            }
        }

        /// <summary>
        /// Copies MessageId, SessionId, UserId and UniqueId from the request so the receiver can
        /// match this response to what it asked for.
        /// </summary>
        private async Task SendBookAppointmentSmartCJMResponse(BookSmartCJMAppointmentRequest request, SmartCJMAppointmentDto appointmentDto, SmartCJMAppointmentStatus appointmentStatus)
        {
            BookSmartCJMAppointmentResponse response = new BookSmartCJMAppointmentResponse();
            response.Status = appointmentStatus;
            response.AppointmentDto = appointmentDto;
            response.MessageId = request.MessageId;
            response.SessionId = request.SessionId;
            response.UserId = request.UserId;
            response.UniqueId = request.UniqueId;
            await AldevikBus.Send(_bus, HubQueueName.TASK, response);
        }

    }
}
