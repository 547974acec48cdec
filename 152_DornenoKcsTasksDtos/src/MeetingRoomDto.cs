/*
 * Describes one room by email address and name, tied to a task through TaskId, with a list of time
 * slots that each carry a free or busy status.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class MeetingRoomDto : BaseDto
    {
        public string EmailAddress = null!;
        public string RoomName = null!;
        public string TaskId = null!;
        /// <summary>
        /// This list starts empty rather than null, so slots can be added without a null check.
        /// </summary>
        public List<MeetingRoomAvailabilityDto> Availability = new List<MeetingRoomAvailabilityDto>();
    }

    public class MeetingRoomAvailabilityDto
    {
        public DateTime? StartDate = null;
        public DateTime? EndDate = null;
        public FreeBusyStatus FreeBusyStatus;
    }
}
