/*
 * Asks for the services offered at one location, chosen by the public id in
 * SelectedLocationPublicId.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    [System.Serializable]
    public class FetchAppointmentRelatedServicesRequest : Message
    {
        public FetchAppointmentRelatedServicesRequest()
        {
        }

        public string SelectedLocationPublicId { get; set; }
    }
}
