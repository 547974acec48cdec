/*
 * Groups a set of availability slots and agenda items and converts the group to and from
 * AvailabilityCollectionDto by handing each child list to the Availability and AgendaItem
 * converters. The two child-list getters create an empty list when the field is null, so readers
 * never see null even after a null assignment. Only the child lists, AvailabilityType and, on the
 * way in, ObjectSource are converted; the ids and the two JSON string properties are left alone in
 * both directions.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.Entities
{
    [Schema(ClassType.Cacheable)]
    public class AvailabilityCollection : BaseEntity
    {
        private string employeeAvailabilityId;
        private IList<Availability> availability;
        private AvailabilityType availabilityType;
        private string availabilityCollectionId;

        public virtual string AvailabilityCollectionId
        {
            get { return availabilityCollectionId; }
            set { availabilityCollectionId = value; }
        }

        public virtual string EmployeeAvailabilityId
        {
            get { return employeeAvailabilityId; }
            set { employeeAvailabilityId = value; }
        }

        /// <summary>
        /// Initialised here and re-created in the getter, so assigning null through the setter only
        /// lasts until the next read.
        /// </summary>
        private IList<AgendaItem> agendaItems = new List<AgendaItem>();

        /// <summary>
        /// NotMapped keeps AgendaItems out of database mapping, so the list exists only in memory;
        /// AgendaItemsJson is a separate string that nothing in this class fills from it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public virtual IList<AgendaItem> AgendaItems
        {
            get
            {
                if ( this.agendaItems == null )
                {
                    this.agendaItems = new List<AgendaItem>();
                }
                return agendaItems;
            }
            set { agendaItems = value; }
        }

        /// <summary>
        /// AvailabilityType is likewise excluded from database mapping.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public virtual AvailabilityType AvailabilityType
        {
            get { return availabilityType; }
            set { availabilityType = value; }
        }

        public virtual IList<Availability> Availability
        {
            get
            {
                if ( this.availability == null )
                {
                    this.availability = new List<Availability>();
                }
                return availability;
            }
            set { availability = value; }
        }

        /// <summary>
        /// Plain strings with no link, inside this class, to the Availability and AgendaItems
        /// lists.
        /// </summary>
        public virtual string AvailabilityJson { get; set; }

        public virtual string AgendaItemsJson { get; set; }

        /// <summary>
        /// Converts a list of AvailabilityCollection to its Dto equivalent
        /// </summary>
        public static List<AvailabilityCollectionDto> ToDto(IList<AvailabilityCollection> availabilityList)
        {
            // Null input yields null, an empty list yields an empty list, and order is kept.
            List<AvailabilityCollectionDto> resultList = null;
            if (availabilityList != null)
            {
                resultList = new List<AvailabilityCollectionDto>();
                foreach (AvailabilityCollection collection in availabilityList)
                {
                    resultList.Add(AvailabilityCollection.ToDto(collection));
                }
            }

            return resultList;
        }

        /// <summary>
        /// Converts a AvailabilityCollection to its dto equivalent
        /// </summary>
        public static AvailabilityCollectionDto ToDto(AvailabilityCollection availability)
        {
            // Because both child getters never return null, the dto gets non-null lists here,
            // empty when the entity has none.
            AvailabilityCollectionDto dto = null;
            if (availability != null)
            {
                dto = new AvailabilityCollectionDto();
                dto.Availability = Dorneno.Kcs.Availability.Entities.Availability.ToDto(availability.Availability);
                dto.AvailabilityType = availability.AvailabilityType;
                dto.AgendaItems = AgendaItem.ToDto(availability.AgendaItems);
            }

            return dto;
        }

        /// <summary>
        /// Converts a AvailabilityCollectionDto to its entity equivalent
        /// </summary>
        public static AvailabilityCollection FromDto(AvailabilityCollectionDto availabilityDto)
        {
            AvailabilityCollection availability = null;
            if (availabilityDto != null)
            {
                // A null child list in the dto converts to null, which the setters store but the
                // getters turn into an empty list on first read.
                availability = new AvailabilityCollection();
                availability.Availability = Dorneno.Kcs.Availability.Entities.Availability.FromDto(availabilityDto.Availability);
                availability.AvailabilityType = availabilityDto.AvailabilityType;
                availability.AgendaItems = AgendaItem.FromDto(availabilityDto.AgendaItems);
                // ObjectSource is copied only in this direction; ToDto does not set it.
                availability.ObjectSource = availabilityDto.ObjectSource;
            }

            return availability;
        }

        /// <summary>
        /// Converts a list of AvailabilityCollectionDto to its entity equivalent
        /// </summary>
        public static List<AvailabilityCollection> FromDto(IList<AvailabilityCollectionDto> availabilityDtoList)
        {
            List<AvailabilityCollection> result = null;
            if (availabilityDtoList != null)
            {
                result = new List<AvailabilityCollection>();
                foreach (AvailabilityCollectionDto availabilityDto in availabilityDtoList)
                {
                    result.Add(AvailabilityCollection.FromDto(availabilityDto));
                }
            }
            return result;
        }
    }
}
