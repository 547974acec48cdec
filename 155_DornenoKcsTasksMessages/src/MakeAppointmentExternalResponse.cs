using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region MakeAppointmentExternalResponse

    /// <summary>
    /// Carries no data of its own and derives from Message.
    /// </summary>
    [System.Serializable]
    public class MakeAppointmentExternalResponse : Message
    {
        public MakeAppointmentExternalResponse()
        {
        }
    }

    #endregion MakeAppointmentExternalResponse
}
