using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region MakeAppointmentExternalRequest

    /// <summary>
    /// Carries no data of its own and derives from Message.
    /// </summary>
    [System.Serializable]
    public class MakeAppointmentExternalRequest : Message
    {
        public MakeAppointmentExternalRequest()
        {
        }
    }

    #endregion MakeAppointmentExternalRequest
}
