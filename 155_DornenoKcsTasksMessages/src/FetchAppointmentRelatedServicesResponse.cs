/*
 * Returns the services found for the location named in the matching request, as a list that stays
 * null until assigned.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    [System.Serializable]
    public class FetchAppointmentRelatedServicesResponse : Message
    {
        public FetchAppointmentRelatedServicesResponse()
        {
        }

        public System.Collections.Generic.List<Dorneno.Kcs.Tasks.Dtos.QmaticServicesDto> QmaticServicesList { get; set; }
    }
}
