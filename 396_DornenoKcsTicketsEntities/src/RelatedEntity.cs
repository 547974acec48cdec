/*
 * Maps RelatedEntity rows, which tie a ticket to another entity by id and type, to and from
 * RelatedEntityDto, one item or a whole list at a time. The list methods loop or project through
 * the single-item methods, and Ticket uses them for its RelatedEntityList. The two directions
 * treat empty input differently: an empty DTO list becomes an empty set, while an empty entity
 * list becomes null.
 */
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tickets.Entities
{
    [SchemaAttribute(ClassType.Table)]
    public class RelatedEntity : BaseEntity
    {
        public virtual string TicketId { get; set; }
        public virtual string EntityId { get; set; }
        public virtual EntityFqdn EntityType { get; set; }

        public static RelatedEntity FromDto(RelatedEntityDto relatedEntityDto)
        {
           if (relatedEntityDto == null)
           {
                return null;
           }
      
            return new RelatedEntity { Id = relatedEntityDto.Id, TicketId = relatedEntityDto.TicketId, EntityType = relatedEntityDto.EntityType, EntityId = relatedEntityDto.EntityId, ObjectSource = relatedEntityDto.ObjectSource};
        }

        /// <summary>
        /// A null DTO element maps to null and is stored as a set entry, and entries the set's
        /// equality treats as equal keep only the first.
        /// </summary>
        public static HashSet<RelatedEntity> FromDto(IList<RelatedEntityDto> relatedEntityDtoList)
        {
            if (relatedEntityDtoList == null)
            {
                return null;
            }
            HashSet<RelatedEntity> result = new HashSet<RelatedEntity>();
            foreach (RelatedEntityDto relatedEntityDto in relatedEntityDtoList)
            {
                RelatedEntity relatedEntity = FromDto(relatedEntityDto);
                result.Add(relatedEntity);
            }
            return result;
        }

        public static RelatedEntityDto ToDto(RelatedEntity relatedEntity)
        {
            RelatedEntityDto dto = new RelatedEntityDto
            {
                Id = relatedEntity.Id,
                EntityId = relatedEntity.EntityId,
                EntityType = relatedEntity.EntityType,
                ObjectSource = relatedEntity.ObjectSource,
                TicketId = relatedEntity.TicketId
            };

            return dto;
        }

        /// <summary>
        /// Returns null for an empty list as well, so Ticket.ToDto sends null rather than an empty
        /// list.
        /// </summary>
        public static List<RelatedEntityDto> ToDto(IList<RelatedEntity> relatedEntityList)
        {
            if (relatedEntityList == null || !relatedEntityList.Any())
            {
                return null;
            }
            return relatedEntityList.Select(ToDto).ToList();
        }
    }
}
