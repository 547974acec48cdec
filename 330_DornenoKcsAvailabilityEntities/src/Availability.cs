/*
 * Converts time-slot availability records, each a start, an end and a FreeBusyStatus, between this
 * cacheable entity and AvailabilityDto. The single-item overloads copy only those three values;
 * the list overloads loop over them, keeping order and turning null elements into null entries.
 */
using System;
using System.Collections.Generic;

using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.Entities
{
    [Schema(ClassType.Cacheable)]
    public class Availability : BaseEntity
    {
        /// <summary>
        /// Neither this field nor availabilityId is copied by ToDto or FromDto, so both are lost
        /// when an entity goes to a dto and back.
        /// </summary>
        private string availabilityCollectionId;
        private DateTime? startDate;
        private DateTime? endDate;
        private FreeBusyStatus freeBusyStatus;
        private string availabilityId;

        public virtual string AvailabilityId
        {
            get { return availabilityId; }
            set { availabilityId = value; }
        }

        public virtual string AvailabilityCollectionId
        {
            get { return availabilityCollectionId; }
            set { availabilityCollectionId = value; }
        }

        public virtual DateTime? StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public virtual DateTime? EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public virtual FreeBusyStatus FreeBusyStatus
        {
            get { return freeBusyStatus; }
            set { freeBusyStatus = value; }
        }

        /// <summary>
        /// Converts a list of Availability to its Dto equivalent
        /// </summary>
        public static List<AvailabilityDto> ToDto(IList<Availability> availabilityList)
        {
            // A null list gives null rather than an empty list, so callers must check before
            // iterating; an empty list gives an empty list.
            List<AvailabilityDto> resultList = null;
            if (availabilityList != null)
            {
                resultList = new List<AvailabilityDto>();
                foreach (Availability availability in availabilityList)
                {
                    resultList.Add(Availability.ToDto(availability));
                }
            }

            return resultList;
        }

        /// <summary>
        /// Converts an Availability to its dto equivalent
        /// </summary>
        public static AvailabilityDto ToDto(Availability availability)
        {
            // Returns null for null input. Both dates stay nullable, so a slot with no EndDate
            // passes through with EndDate null.
            AvailabilityDto dto = null;
            if (availability != null)
            {
                dto = new AvailabilityDto();
                dto.FreeBusyStatus = availability.FreeBusyStatus;
                dto.StartDate = availability.StartDate;
                dto.EndDate = availability.EndDate;
            }

            return dto;
        }

        /// <summary>
        /// Converts an AvailabilityDto to its entity equivalent
        /// </summary>
        public static Availability FromDto(AvailabilityDto availabilityDto)
        {
            Availability availability = null;
            if (availabilityDto != null)
            {
                // A fresh entity, so AvailabilityId and AvailabilityCollectionId start as null
                // here.
                availability = new Availability();
                availability.FreeBusyStatus = availabilityDto.FreeBusyStatus;
                availability.StartDate = availabilityDto.StartDate;
                availability.EndDate = availabilityDto.EndDate;
            }

            return availability;
        }

        public static List<Availability> FromDto(IList<AvailabilityDto> availabilityDtoList)
        {
            // AvailabilityCollection.FromDto passes the dto's list here directly, so a null dto
            // list yields null, which the collection's Availability getter later replaces with an
            // empty list.
            List<Availability> result = null;
            if (availabilityDtoList != null)
            {
                result = new List<Availability>();
                foreach (AvailabilityDto availabilityDto in availabilityDtoList)
                {
                    result.Add(Availability.FromDto(availabilityDto));
                }
            }
            return result;
        }
    }
}
