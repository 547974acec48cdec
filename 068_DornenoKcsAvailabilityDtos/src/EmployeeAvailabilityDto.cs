using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Availability.Dtos
{
    /// <summary>
    /// DTO for employee availability
    /// </summary>
    [Schema(ClassType.Dto), Serializable]
    public class EmployeeAvailabilityDto : BaseDto
    {
        /// <summary>
        /// document or object id of employee
        /// </summary>
        public string EmployeeId;

        /// <summary>
        /// Availability collection
        /// </summary>
        public List<AvailabilityCollectionDto> AvailabilityCollection;
    }
}
