/*
 * Returns the free slots as SmartCJMAppointmentDateDto items in a list that stays null until the
 * handler fills it.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    /// <summary>
    /// The free appointment dates and times.
    /// </summary>
    [System.Serializable]
    public class FetchSmartCJMAvailabilityResponse : Message
    {
        public FetchSmartCJMAvailabilityResponse()
        {
        }

        public System.Collections.Generic.List<Dorneno.Kcs.Tasks.Dtos.SmartCJMAppointmentDateDto> AppointmentDateDto { get; set; }
    }
}
