/*
 * Holds one calendar entry: optional start and end times, subject, body, location, a processed
 * flag and lists of required and optional attendees.
 */
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Employees.Dtos
{
    [Schema]
    public class AgendaItemDto
    {
        public DateTime? StartDate;

        public DateTime? EndDate;

        public string Subject;

        public string Body;

        public string Location;

        public bool IsProcessed;

        public List<string> RequiredAttendee;

        public List<string> OptionalAttendees;

    }
}
