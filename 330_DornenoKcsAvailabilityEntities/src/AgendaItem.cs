/*
 * Maps calendar entries between this cacheable entity and AgendaItemDto in both directions. The
 * entity keeps each attendee group as a private list of strings but exposes it as one
 * semicolon-separated string, so callers of the properties see text while the dto sees a list.
 * ToDto reads the private lists directly, while FromDto goes through the string setters, so the
 * dto entries are joined and then split again. The list overloads call the single-item overloads
 * element by element.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.Entities
{
    [Schema(ClassType.Cacheable)]
    public class AgendaItem : BaseEntity
    {
        private string availabilityCollectionId;

        public virtual string AvailabilityCollectionId
        {
            get { return availabilityCollectionId; }
            set { availabilityCollectionId = value; }
        }

        public virtual DateTime? StartDate { get; set; }

        public virtual DateTime? EndDate { get; set; }

        public virtual string Subject { get; set; }

        public virtual string Body { get; set; }

        public virtual string Location { get; set; }

        public virtual bool IsProcessed { get; set; }

        /// <summary>
        /// Backing list for RequiredAttendee; it stays null until the setter runs, and until then
        /// the getter returns an empty string.
        /// </summary>
        private IList<string> requiredAttendee;
        public virtual string RequiredAttendee
        {
            get
            {
                string result = string.Empty;
                if (requiredAttendee != null && requiredAttendee.Count > 0)
                {
                    result = String.Join(";", requiredAttendee.Select(x => x.ToString()));
                }
                return result;
            }
            // The setter needs a non-null string because it calls Split on it. For example "a;b"
            // stores ["a","b"], while "" stores one empty entry that reads back as "" but counts
            // as a one-entry list in ToDto.
            set { requiredAttendee = value.Split(';'); }
        }

        private IList<string> optionalAttendees;
        public virtual string OptionalAttendees
        {
            get
            {
                string result = string.Empty;
                if (optionalAttendees != null && optionalAttendees.Count > 0)
                {
                    result = String.Join(";", optionalAttendees.Select(x => x.ToString()));
                }
                return result;
            }
            // Same split rule as RequiredAttendee: "x" stores ["x"] and reads back unchanged.
            set { optionalAttendees = value.Split(';'); }
        }

        /// <summary>
        /// Converts a list of AgendaItem to its Dto equivalent
        /// </summary>
        public static List<AgendaItemDto> ToDto(IList<AgendaItem> availabilityList)
        {
            // Returns null for a null input and an empty list for an empty one; each element maps
            // in order, and a null element yields a null entry.
            List<AgendaItemDto> resultList = null;
            if (availabilityList != null)
            {
                resultList = new List<AgendaItemDto>();
                foreach (AgendaItem collection in availabilityList)
                {
                    resultList.Add(AgendaItem.ToDto(collection));
                }
            }

            return resultList;
        }

        /// <summary>
        /// Converts an AgendaItem to its dto equivalent
        /// </summary>
        public static AgendaItemDto ToDto(AgendaItem agenda)
        {
            // AvailabilityCollectionId is not copied, so the dto carries only the dates, text
            // fields, IsProcessed and attendee data.
            AgendaItemDto dto = null;
            if (agenda != null)
            {
                dto = new AgendaItemDto();
                dto.StartDate = agenda.StartDate;
                dto.EndDate = agenda.EndDate;
                dto.Subject = agenda.Subject;
                dto.Body = agenda.Body;
                dto.Location = agenda.Location;
                dto.IsProcessed = agenda.IsProcessed;
                // This block copies the attendee lists of the agenda into the newly created dto.
                if (agenda.requiredAttendee != null && agenda.requiredAttendee.Count > 0)
                {
                    // ToList makes a fresh list, so later changes to the dto's attendees do not
                    // reach the entity's private list.
                    dto.RequiredAttendee = agenda.requiredAttendee.ToList();
                }

                if (agenda.optionalAttendees != null && agenda.optionalAttendees.Count > 0)
                {
                    dto.OptionalAttendees = agenda.optionalAttendees.ToList();
                }

            }

            return dto;
        }

        /// <summary>
        /// Converts a AgendaItemDto to its entity equivalent
        /// </summary>
        public static AgendaItem FromDto(AgendaItemDto agendaDto)
        {
            // As in ToDto, AvailabilityCollectionId is left unset on the new entity.
            AgendaItem agenda = null;
            if (agendaDto != null)
            {
                agenda = new AgendaItem();
                agenda.StartDate = agendaDto.StartDate;
                agenda.EndDate = agendaDto.EndDate;
                agenda.Subject = agendaDto.Subject;
                agenda.Body = agendaDto.Body;
                agenda.Location = agendaDto.Location;
                agenda.IsProcessed = agendaDto.IsProcessed;
                // The dto entries are joined with ';', matching the setter's split. For example
                // ["a","b"] is stored as two entries and reads back as "a;b". Empty or
                // null lists leave the attendee field unset, so it reads as an empty string.
                if (agendaDto.RequiredAttendee != null && agendaDto.RequiredAttendee.Count > 0)
                {
                    agenda.RequiredAttendee = string.Join(";", agendaDto.RequiredAttendee.Select(x => x.ToString()));
                }

                if (agendaDto.OptionalAttendees != null && agendaDto.OptionalAttendees.Count > 0)
                {
                    agenda.OptionalAttendees = string.Join(";", agendaDto.OptionalAttendees.Select(x => x.ToString()));
                }

            }

            return agenda;
        }

        /// <summary>
        /// Converts a list of AgendaItemDto to its entity equivalent
        /// </summary>
        public static List<AgendaItem> FromDto(IList<AgendaItemDto> agendaDtoList)
        {
            // Same null and ordering rules as the list ToDto: null input gives null, and each dto
            // maps in turn through the single-item FromDto.
            List<AgendaItem> result = null;
            if (agendaDtoList != null)
            {
                result = new List<AgendaItem>();
                foreach (AgendaItemDto agendaDto in agendaDtoList)
                {
                    result.Add(AgendaItem.FromDto(agendaDto));
                }
            }
            return result;
        }
    }
}
