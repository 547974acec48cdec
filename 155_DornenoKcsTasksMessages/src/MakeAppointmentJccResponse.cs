using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region MakeAppointmentJccResponse

    /// <summary>
    /// The address of the appointment page and the appointment; derives from Message, not ActionResponse.
    /// </summary>
    [System.Serializable]
    public class MakeAppointmentJccResponse : Message
    {
        public MakeAppointmentJccResponse()
        {
        }

        public string IFrameUrl { get; set; }
        public string AppointmentId { get; set; }

    }

    #endregion MakeAppointmentJccResponse
}
