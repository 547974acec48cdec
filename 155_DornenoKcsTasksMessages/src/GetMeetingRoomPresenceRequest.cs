/*
 * Asks for the presence of the given meeting rooms between StartDate and EndDate. The rooms go in
 * as MeetingRoomDto items, and GetMeetingRoomPresenceResponse returns a list of the same type.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region GetMeetingRoomPresenceRequest
    [System.Serializable]
    public partial class GetMeetingRoomPresenceRequest : Message
    {
        public List<MeetingRoomDto> MeetingRoomDtoList { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public GetMeetingRoomPresenceRequest()
        {
        }

        /// <summary>
        /// Stores the list reference and both dates unchecked, so an empty list or reversed dates
        /// reach the handler as given.
        /// </summary>
        public GetMeetingRoomPresenceRequest(List<MeetingRoomDto> meetingRoomDtoList,
                                             DateTime startDate,
                                             DateTime endDate)
        {
            MeetingRoomDtoList = meetingRoomDtoList;
            StartDate = startDate;
            EndDate = endDate;
        }
    }
    #endregion
}
