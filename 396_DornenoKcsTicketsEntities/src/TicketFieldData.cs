/*
 * Maps a ticket's custom field values, each keyed by field and sub-field and holding a field type
 * and its data as text, to and from TicketFieldDataDto, singly or as a list. The list methods go
 * through the single-item ones, and Ticket uses them for FieldDataList. An empty DTO list becomes
 * an empty set, but an empty entity list becomes null.
 */
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Tickets.Entities
{
    [SchemaAttribute(ClassType.Table)]
    public class TicketFieldData
    {
        /// <summary>
        /// Declared here because this class, unlike the other ticket entities, has no base type to
        /// supply an Id.
        /// </summary>
        public virtual string Id { get; set; }
        public virtual string TicketId { get; set; }
        public virtual string FieldId { get; set; }
        public virtual string SubFieldId { get; set; }
        public virtual FieldDataType FieldType { get; set; }
        public virtual string Data { get; set; }

        public static TicketFieldDataDto ToDto(TicketFieldData source)
        {
            var result = new TicketFieldDataDto
            {
                Id = source.Id,
                TicketId = source.TicketId,
                FieldId = source.FieldId,
                SubFieldId = source.SubFieldId,
                FieldType = source.FieldType,
                Data = source.Data
            };
            return result;
        }

        public static TicketFieldData FromDto(TicketFieldDataDto source)
        {
            var result = new TicketFieldData
            {
                Id = source.Id,
                TicketId = source.TicketId,
                FieldId = source.FieldId,
                SubFieldId = source.SubFieldId,
                FieldType = source.FieldType,
                Data = source.Data
            };
            return result;
        }

        /// <summary>
        /// Returns null for a null list and an empty set for an empty list; entries the set treats
        /// as equal collapse to one.
        /// </summary>
        public static HashSet<TicketFieldData> FromDto(IList<TicketFieldDataDto> fieldDataDtoList)
        {
            if (fieldDataDtoList == null)
            {
                return null;
            }
            HashSet<TicketFieldData> result = new HashSet<TicketFieldData>();
            foreach (TicketFieldDataDto fieldDataDto in fieldDataDtoList)
            {
                TicketFieldData fieldData = FromDto(fieldDataDto);
                result.Add(fieldData);
            }
            return result;
        }

        /// <summary>
        /// Returns null for an empty list as well, which matches the other child converters that
        /// Ticket.ToDto uses.
        /// </summary>
        public static List<TicketFieldDataDto> ToDto(IList<TicketFieldData> ticketFieldDataList)
        {
            if (ticketFieldDataList == null || !ticketFieldDataList.Any())
            {
                return null;
            }
            return ticketFieldDataList.Select(ToDto).ToList();
        }
    }
}
