/*
 * Returns the meeting rooms as a list of MeetingRoomDto.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region GetAllMeetingRoomsResponse
    [System.Serializable]
    public partial class GetAllMeetingRoomsResponse : Message
    {
        public List<MeetingRoomDto> MeetingRoomList { get; set; }

        public GetAllMeetingRoomsResponse()
        {
        }

        /// <summary>
        /// Keeps the caller's list reference instead of copying it, so later changes to that list
        /// show through.
        /// </summary>
        public GetAllMeetingRoomsResponse(List<MeetingRoomDto> meetingRoomList)
        {
            MeetingRoomList = meetingRoomList;
        }
    }
    #endregion
}
