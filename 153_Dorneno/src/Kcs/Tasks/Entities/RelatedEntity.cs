/*
 * Maps the links from a task, or from a task-history entry, to other entities, each identified by
 * RelatedEntityId and an EntityFqdn type, between entity and RelatedEntityDto form. Entities are
 * kept in sets and DTOs in lists. The single-object converters do the field copying, and the
 * collection converters loop over them. The title travels in two DTO fields, EntityTitle and
 * StringRepresentation, and FromDto reads whichever is filled. CallbackNote.FromDto and
 * ReportImprovement.FromDto call the list-to-set FromDto to rebuild a task's related entities.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Entities
{
    /// <summary>
    /// Is the cross reference table which contains the reference
    /// to Core Objects. 
    /// </summary>    
    [SchemaAttribute(ClassType.Subtask)]
    public class RelatedEntity : BaseEntity
    {
        private string relatedEntityId;
        /// <summary>
        /// The EntityFqdn value is copied unchanged in both directions and is not checked against
        /// RelatedEntityId.
        /// </summary>
        private EntityFqdn entityType;
        /// <summary>
        /// The entity holds both TaskId and TaskHistoryId, and the mappers copy both as they are
        /// without checking which one is set.
        /// </summary>
        private string taskId;
        private string taskHistoryId;
        public string entityTitle;

        #region Properties

        public virtual string RelatedEntityId
        {
            get { return relatedEntityId; }
            set { relatedEntityId = value; }
        }

        public virtual EntityFqdn EntityType
        {
            get { return entityType; }
            set { entityType = value; }
        }


        public virtual string TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }

        public virtual string TaskHistoryId
        {
            get { return taskHistoryId; }
            set { taskHistoryId = value; }
        }

        public virtual string EntityTitle
        {
            get { return entityTitle; }
            set { entityTitle = value; }
        }

        #endregion

        #region Mapping methods

        /// <summary>
        /// Converts a collection of <see cref="RelatedEntity"/>s to a list of <see cref="RelatedEntityDto"/>s.
        /// </summary>
        /// <param name="relatedEntityList">The collection of <see cref="RelatedEntity"/>s.</param>
        /// <returns>The list of <see cref="RelatedEntityDto"/>s.</returns>
        public static List<RelatedEntityDto> ToDto(ISet<RelatedEntity> relatedEntityList)
        {
            // Null input yields null. Nulls are not filtered out: a null element in the set
            // produces a null entry in the list.
            List<RelatedEntityDto> returnRelatedEntityDtoList = null;

            if (relatedEntityList != null)
            {
                returnRelatedEntityDtoList = new List<RelatedEntityDto>();
                foreach (RelatedEntity relatedEntity in relatedEntityList)
                {
                    returnRelatedEntityDtoList.Add(ToDto(relatedEntity));
                }
            }

            return returnRelatedEntityDtoList;
        }

        /// <summary>
        /// Converts a <see cref="RelatedEntity"/> to its respective <see cref="RelatedEntityDto"/> instance.
        /// </summary>
        /// <param name="relatedEntity">The <see cref="RelatedEntity"/>.</param>
        /// <returns>A <see cref="RelatedEntityDto"/>.</returns>
        public static RelatedEntityDto ToDto(RelatedEntity relatedEntity)
        {
            RelatedEntityDto returnRelatedEntity = null;

            // A null entity gives a null DTO.
            if (relatedEntity != null)
            {
                returnRelatedEntity = new RelatedEntityDto();
                returnRelatedEntity.Id = relatedEntity.Id;
                returnRelatedEntity.RelatedEntityId = relatedEntity.RelatedEntityId;
                returnRelatedEntity.EntityType = relatedEntity.EntityType;
                returnRelatedEntity.TaskId = relatedEntity.TaskId;
                returnRelatedEntity.ObjectSource = relatedEntity.ObjectSource;
                returnRelatedEntity.TaskHistoryId = relatedEntity.TaskHistoryId;
                // The title is written to both StringRepresentation and EntityTitle, so a DTO made
                // here round-trips through FromDto with the same title.
                returnRelatedEntity.StringRepresentation = relatedEntity.EntityTitle;
                returnRelatedEntity.EntityTitle = relatedEntity.EntityTitle;
            }

            return returnRelatedEntity;
        }

        /// <summary>
        /// Converts a <see cref="RelatedEntityDto"/> to its respective <see cref="RelatedEntity"/> instance.
        /// </summary>
        /// <param name="relatedEntityDto">The <see cref="RelatedEntityDto"/> to convert.</param>
        /// <returns>A <see cref="RelatedEntity"/>.</returns>
        public static RelatedEntity FromDto(RelatedEntityDto relatedEntityDto)
        {
            RelatedEntity returnRelatedEntity = null;

            // A null DTO gives a null entity.
            if (relatedEntityDto != null)
            {
                returnRelatedEntity = new RelatedEntity();
                returnRelatedEntity.Id = relatedEntityDto.Id;
                returnRelatedEntity.RelatedEntityId = relatedEntityDto.RelatedEntityId;
                returnRelatedEntity.EntityType = relatedEntityDto.EntityType;
                returnRelatedEntity.TaskId = relatedEntityDto.TaskId;
                returnRelatedEntity.ObjectSource = relatedEntityDto.ObjectSource;
                returnRelatedEntity.TaskHistoryId = relatedEntityDto.TaskHistoryId;
                // Prefers EntityTitle and falls back to StringRepresentation when EntityTitle is
                // null or empty. For example, a DTO with EntityTitle "" and StringRepresentation
                // "Order 12" gives an entity titled "Order 12". When both are empty, the entity
                // takes whatever StringRepresentation holds.
                returnRelatedEntity.EntityTitle = string.IsNullOrEmpty(relatedEntityDto.EntityTitle) ? relatedEntityDto.StringRepresentation : relatedEntityDto.EntityTitle;
            }

            return returnRelatedEntity;
        }

        /// <summary>
        /// Converts a list of <see cref="RelatedEntityDto"/>s to a collection of <see cref="RelatedEntity"/>s.
        /// </summary>
        /// <param name="relatedEntityDtoList">The list of <see cref="RelatedEntityDto"/>s.</param>
        /// <returns>The collection of <see cref="RelatedEntity"/>s.</returns>
        public static HashSet<RelatedEntity> FromDto(IList<RelatedEntityDto> relatedEntityDtoList)
        {
            HashSet<RelatedEntity> returnRelatedEntityList = null;

            // Null input yields null, and an empty list yields an empty set.
            if (relatedEntityDtoList != null)
            {
                returnRelatedEntityList = new HashSet<RelatedEntity>();
                RelatedEntity returnRelatedEntity;

                foreach (RelatedEntityDto relatedEntityDto in relatedEntityDtoList)
                {
                    returnRelatedEntity = new RelatedEntity();
                    returnRelatedEntity = FromDto(relatedEntityDto);
                    // A null DTO becomes a null entry, and a HashSet keeps at most one null.
                    // Entries that RelatedEntity's equality reports as equal collapse into one, so
                    // the set can be smaller than the input list.
                    returnRelatedEntityList.Add(returnRelatedEntity);
                }
            }

            return returnRelatedEntityList;
        }

        #endregion
    }
}
