/*
 * Returns the meeting rooms with their presence as a MeetingRoomDto list, the same item type the
 * request sends.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region GetMeetingRoomPresenceResponse
    [System.Serializable]
    public partial class GetMeetingRoomPresenceResponse : Message
    {
        public List<MeetingRoomDto> MeetingRoomDtoList { get; set; }

        public GetMeetingRoomPresenceResponse()
        {
        }

        /// <summary>
        /// Keeps the given list reference, so null stays null.
        /// </summary>
        public GetMeetingRoomPresenceResponse(List<MeetingRoomDto> meetingRoomDtoList)
        {
            MeetingRoomDtoList = meetingRoomDtoList;
        }        
    }
    #endregion
}
