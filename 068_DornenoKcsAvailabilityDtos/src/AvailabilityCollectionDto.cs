using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;

namespace Dorneno.Kcs.Availability.Dtos
{
    /// <summary>
    /// Availability collection
    /// </summary>
    [Schema(ClassType.Dto), System.Serializable]
    public class AvailabilityCollectionDto: BaseDto
    {
        /// <summary>
        /// Only AgendaItems starts as an empty list; Availability stays null until assigned.
        /// </summary>
        public string Caption;

        /// <summary>
        /// Availabilities
        /// </summary>
        public List< AvailabilityDto> Availability;

        /// <summary>
        /// Availability type
        /// </summary>
        public AvailabilityType AvailabilityType;

        /// <summary>
        /// Agenda items
        /// </summary>
        public List<AgendaItemDto> AgendaItems = new List<AgendaItemDto>();
    }
}
