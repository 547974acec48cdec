/*
 * Holds one calendar entry as plain public fields: nullable start and end times, attendee lists
 * and a show-as status.
 */
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Availability.Dtos
{
    /// <summary>
    /// Agenda item
    /// </summary>
    [Schema(ClassType.Dto)]
    public class AgendaItemDto
    {
        public DateTime? StartDate;
        public DateTime? EndDate;
        public string Subject;
        public string Body;
        public string Location;
        public bool IsProcessed;
        /// <summary>
        /// Both attendee lists start null until assigned.
        /// </summary>
        public List<string> RequiredAttendee;
        public List<string> OptionalAttendees;
        public string CategoryColor;
        public bool IsAllDay;
        /// <summary>
        /// Unset, this reads as Free, since enum fields default to 0, not NoData.
        /// </summary>
        public AgendaShowAsStatus FreeBusyStatus;
    }

    public enum AgendaShowAsStatus
    {
        Free = 0 ,
        Tentative =1,
        Busy =2,
        OOF = 3,
        WorkingElsewhere = 4,
        NoData = 5
    }
}
