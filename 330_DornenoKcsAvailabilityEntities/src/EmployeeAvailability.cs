/*
 * Holds one employee's id together with that employee's availability collections and converts the
 * whole tree to and from EmployeeAvailabilityDto. Each level hands its child list to the next
 * converter: this class calls AvailabilityCollection, which in turn converts the Availability and
 * AgendaItem lists. Only EmployeeId and the collections cross the boundary at this level.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.Entities
{
    [Schema(ClassType.Cacheable)]
    public class EmployeeAvailability : BaseEntity
    {
        private string employeeId;
        /// <summary>
        /// Created by the getter on first read, so it may be null until AvailabilityCollection is
        /// read.
        /// </summary>
        private IList<AvailabilityCollection> availabilityCollection;

        public virtual string EmployeeId
        {
            get { return employeeId; }
            set { employeeId = value; }
        }

        public virtual IList<AvailabilityCollection> AvailabilityCollection
        {
            get
            {
                // Creating the list on demand lets callers add to AvailabilityCollection directly
                // without first assigning a list.
                if ( this.availabilityCollection == null )
                {
                    this.availabilityCollection = new List<AvailabilityCollection>();
                }
                return availabilityCollection;
            }
            set { availabilityCollection = value; }
        }

        /// <summary>
        /// Converts a list of EmployeeAvailability to its Dto equivalent
        /// </summary>
        public static List<EmployeeAvailabilityDto> ToDto(IList<EmployeeAvailability> availabilityList)
        {
            // Null input yields null and an empty list yields an empty list; order is kept and a
            // null element maps to a null entry.
            List<EmployeeAvailabilityDto> resultList = null;
            if (availabilityList != null)
            {
                resultList = new List<EmployeeAvailabilityDto>();
                foreach (EmployeeAvailability collection in availabilityList)
                {
                    resultList.Add(EmployeeAvailability.ToDto(collection));
                }
            }

            return resultList;
        }

        /// <summary>
        /// Converts an EmployeeAvailability to its dto equivalent
        /// </summary>
        public static EmployeeAvailabilityDto ToDto(EmployeeAvailability availability)
        {
            EmployeeAvailabilityDto dto = null;
            if (availability != null)
            {
                dto = new EmployeeAvailabilityDto();
                dto.EmployeeId = availability.EmployeeId;
                // The getter guarantees a non-null list, so for a non-null entity the dto's
                // AvailabilityCollection is never null, even when no collection was ever assigned.
                dto.AvailabilityCollection = Dorneno.Kcs.Availability.Entities.AvailabilityCollection.ToDto(availability.AvailabilityCollection);
            }

            return dto;
        }

        /// <summary>
        /// Converts an EmployeeAvailabilityDto to its entity equivalent
        /// </summary>
        public static EmployeeAvailability FromDto(EmployeeAvailabilityDto availabilityDto)
        {
            EmployeeAvailability availability = null;
            if (availabilityDto != null)
            {
                availability = new EmployeeAvailability();
                availability.EmployeeId = availabilityDto.EmployeeId;
                // A null dto list becomes null here, and the getter replaces it with an empty list
                // on the next read.
                availability.AvailabilityCollection = Dorneno.Kcs.Availability.Entities.AvailabilityCollection.FromDto( availabilityDto.AvailabilityCollection);
            }

            return availability;
        }

        /// <summary>
        /// Converts a list of EmployeeAvailabilityDto to its entity equivalent
        /// </summary>
        public static List<EmployeeAvailability> FromDto(IList<EmployeeAvailabilityDto> availabilityDtoList)
        {
            // Same rules as the list ToDto: null gives null, and each dto converts in order
            // through the single-item FromDto.
            List<EmployeeAvailability> result = null;
            if (availabilityDtoList != null)
            {
                result = new List<EmployeeAvailability>();
                foreach (EmployeeAvailabilityDto availabilityDto in availabilityDtoList)
                {
                    result.Add(EmployeeAvailability.FromDto(availabilityDto));
                }
            }
            return result;
        }
    }
}
