/*
 * Asks for the details of one appointment, found by the Uid string it carries.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    [System.Serializable]
    public class FetchSmartCJMAppointmentDetailRequest : Message
    {
        public FetchSmartCJMAppointmentDetailRequest()
        {
        }

        public string Uid { get; set; }
    }
}
