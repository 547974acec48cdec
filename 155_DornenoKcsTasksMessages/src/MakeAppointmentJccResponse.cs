using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region MakeAppointmentJccResponse

    /// <summary>
    /// Carries no data of its own and derives from Message, not ActionResponse.
    /// </summary>
    [System.Serializable]
    public class MakeAppointmentJccResponse : Message
    {
        public MakeAppointmentJccResponse()
        {
        }
    }

    #endregion MakeAppointmentJccResponse
}
