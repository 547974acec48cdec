/*
 * Serializable Message returned after a booking; both properties hold whatever the handler sets,
 * and nothing here checks that they agree.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    /// <summary>
    /// The booking status and the booked appointment.
    /// </summary>
    [System.Serializable]
    public class BookSmartCJMAppointmentResponse : Message
    {
        public BookSmartCJMAppointmentResponse()
        {
        }

        public Dorneno.Kcs.Tasks.Dtos.SmartCJMAppointmentStatus Status { get; set; }
        public Dorneno.Kcs.Tasks.Dtos.SmartCJMAppointmentDto AppointmentDto { get; set; }
    }
}
