/*
 * Returns the single appointment asked for by Uid; AppointmentDto stays null when the handler
 * assigns nothing.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    /// <summary>
    /// The appointment asked for.
    /// </summary>
    [System.Serializable]
    public class FetchSmartCJMAppointmentDetailResponse : Message
    {
        public FetchSmartCJMAppointmentDetailResponse()
        {
        }

        public Dorneno.Kcs.Tasks.Dtos.SmartCJMAppointmentDto AppointmentDto { get; set; }
    }
}
