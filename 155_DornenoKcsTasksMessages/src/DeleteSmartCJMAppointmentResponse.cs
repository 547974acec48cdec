using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    /// <summary>
    /// The result of the deletion.
    /// </summary>
    [System.Serializable]
    public class DeleteSmartCJMAppointmentResponse : Message
    {
        public DeleteSmartCJMAppointmentResponse()
        {
        }

        public ActionResult Result { get; set; }
    }
}
