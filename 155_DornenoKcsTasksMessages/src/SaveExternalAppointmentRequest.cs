using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    /// <summary>
    /// The link between an external appointment and a person, to insert, update or delete.
    /// </summary>
    [System.Serializable]
    public class SaveExternalAppointmentRequest : Message
    {
        public SaveExternalAppointmentRequest()
        {
        }

        public Dorneno.Kcs.Core.Global.RecordOperationMode OperationMode { get; set; }
        public string AppointmentId { get; set; }
        public string PersonId { get; set; }
        public string ReferenceId { get; set; }
        public string ObjectSource { get; set; }

    }
}
