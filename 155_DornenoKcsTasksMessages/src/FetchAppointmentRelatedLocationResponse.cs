/*
 * Returns the appointment locations as a serializable Message.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    /// <summary>
    /// Carries the Qmatic branches.
    /// </summary>
    [System.Serializable]
    public class FetchAppointmentRelatedLocationResponse : Message
    {
        public FetchAppointmentRelatedLocationResponse()
        {
        }

        /// <summary>
        /// Stays null until the handler assigns a list, so a null value and an empty list are
        /// different states.
        /// </summary>
        public System.Collections.Generic.List<Dorneno.Kcs.Tasks.Dtos.QmaticLocationDto> QmaticLocationList { get; set; }
    }
}
