/*
 * Asks for all meeting rooms, optionally with their availability in the window from StartDate to
 * EndDate.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region GetAllMeetingRoomsRequest
    [System.Serializable]
    public partial class GetAllMeetingRoomsRequest : Message
    {
        public bool IsAvailabilityRequired { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public GetAllMeetingRoomsRequest()
        {
        }

        /// <summary>
        /// Sets the flag and both dates, while the parameterless constructor leaves the dates at
        /// DateTime.MinValue and the flag false.
        /// </summary>
        public GetAllMeetingRoomsRequest(bool isAvailabilityRequired,
                                         DateTime startDate,
                                         DateTime endDate)
        {
            IsAvailabilityRequired = isAvailabilityRequired;
            StartDate = startDate;
            EndDate = endDate;
        }
    }
    #endregion
}
