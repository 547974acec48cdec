/*
 * Groups time spans that carry a free/busy status and agenda items under one caption and one
 * AvailabilityType.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Employees.Dtos
{
    [SerializableAttribute]
    [Schema]
    public class AvailabilityCollectionDto : BaseDto
    {
        public string Caption;

        public List<AvailabilityDto> Availability;

        public AvailabilityType AvailabilityType;

        /// <summary>
        /// Starts as an empty list, whereas Availability stays null until it is assigned.
        /// </summary>
        public List<AgendaItemDto> AgendaItems = new List<AgendaItemDto>();
    }
}
