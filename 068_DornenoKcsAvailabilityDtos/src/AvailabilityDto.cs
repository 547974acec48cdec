using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Availability.Dtos
{
    /// <summary>
    /// DTO for an availability
    /// </summary>
    [Schema(ClassType.Dto), Serializable]
    public class AvailabilityDto
    {
        /// <summary>
        /// Date from 
        /// </summary>
        public DateTime? StartDate;

        /// <summary>
        /// Date until
        /// </summary>
        public DateTime? EndDate;

        /// <summary>
        /// Free busy status
        /// </summary>
        public FreeBusyStatus FreeBusyStatus;

    }
}
