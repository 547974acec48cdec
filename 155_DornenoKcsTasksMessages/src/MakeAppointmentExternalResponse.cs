/*
 * Returns an external appointment's id, its start and end, and a status.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region MakeAppointmentExternalResponse

    /// <summary>
    /// The booked appointment and the booking status.
    /// </summary>
    [System.Serializable]
    public class MakeAppointmentExternalResponse : Message
    {
        public MakeAppointmentExternalResponse()
        {
        }

        public string AppointmentId { get; set; }
        /// <summary>
        /// Nullable, so null marks a time the handler left unset, unlike the non-nullable dates in
        /// the booking messages.
        /// </summary>
        public System.DateTime? StartDate { get; set; }
        public System.DateTime? EndDate { get; set; }
        public Dorneno.Kcs.Core.Global.QmaticAppointmentStatus Status { get; set; }
    }

    #endregion MakeAppointmentExternalResponse
}
