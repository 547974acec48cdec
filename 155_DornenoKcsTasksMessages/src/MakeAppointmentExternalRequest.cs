using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region MakeAppointmentExternalRequest

    /// <summary>
    /// An appointment to make, change or delete in the external appointment system; derives from Message.
    /// </summary>
    [System.Serializable]
    public class MakeAppointmentExternalRequest : Message
    {
        public MakeAppointmentExternalRequest()
        {
        }

        /// <summary>The JCC action: MAAKAFSPRAAK (make), WIJZIGAFSPRAAK (change) or VERWIJDERAFSPRAAK (delete).</summary>
        public string RequestId { get; set; }
        public string AppointmentId { get; set; }
        public string BsnNumber { get; set; }
        public Dorneno.Kcs.Tasks.Dtos.CustomerInformationDto CustomerInformation { get; set; }


        public string LocationWisePublicId { get; set; }
        public string ServiceWisePublicId { get; set; }
        public Dorneno.Kcs.Tasks.Dtos.TaskDto TaskDto { get; set; }
    }

    #endregion MakeAppointmentExternalRequest
}
