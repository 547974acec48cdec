/*
 * Marks one time span, with an optional start and end, by a single FreeBusyStatus value.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Employees.Dtos
{
    [SerializableAttribute]
    [Schema]
    public class AvailabilityDto
    {
        public DateTime? StartDate;

        public DateTime? EndDate;

        public FreeBusyStatus FreeBusyStatus;

    }
}
