/*
 * Represents a link between two objects and converts it to DTO form and back. ToDto sends the
 * source and target details through EntityLinkDetail.ToDto, and those results fill the DTO's
 * SourceObject and TargetObject. FromDto reads only Id, CreatedById and LastChangedDate, so the
 * link details, SourceId and TargetId keep their null defaults on the result. Both list methods
 * return null for an empty list as well as for a null one.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
    [Schema(ClassType.Entity)]
    public class EntityLink : BaseEntity
    {
        #region Fields
        string sourceId;
        string targetId;
        string createdById;
        EntityLinkDetail sourceEntity;
        EntityLinkDetail targetEntity;
        #endregion

        #region Properties
        public virtual string SourceId
        {
            get { return sourceId; }
            set { sourceId = value; }
        }

        public virtual string TargetId
        {
            get { return targetId; }
            set { targetId = value; }
        }

        public virtual string CreatedById
        {
            get { return createdById; }
            set { createdById = value; }
        }

        public virtual EntityLinkDetail SourceEntity
        {
            get { return sourceEntity; }
            set { sourceEntity = value; }
        }

        public virtual EntityLinkDetail TargetEntity
        {
            get { return targetEntity; }
            set { targetEntity = value; }
        }
        #endregion


        #region Public methods
        public static List<EntityLinkDto> ToDto(IList<EntityLink> entityLinkList)
        {
            List<EntityLinkDto> entityLinkDtoList = null;
            // Because of the Count check, an empty list returns null, not an empty list, and
            // callers must treat null as no links. A null element still produces a null entry.
            if (entityLinkList != null && entityLinkList.Count > 0)
            {
                entityLinkDtoList = new List<EntityLinkDto>();
                foreach (EntityLink entityLink in entityLinkList)
                {
                    entityLinkDtoList.Add(ToDto(entityLink));
                }
            }
            return entityLinkDtoList;
        }
        public static EntityLinkDto ToDto(EntityLink entityLinkEntity)
        {
            EntityLinkDto entityLinkDto = null;
            if (entityLinkEntity != null)
            {
                entityLinkDto = new EntityLinkDto();

                // SourceId and TargetId are not written to the DTO. Only the detail objects carry
                // the linked objects' ids.
                entityLinkDto.Id = entityLinkEntity.Id;
                // EntityLinkDetail.ToDto returns null for a null detail, so a link without a
                // source or target gets a null SourceObject or TargetObject.
                entityLinkDto.SourceObject = EntityLinkDetail.ToDto(entityLinkEntity.SourceEntity);
                entityLinkDto.TargetObject = EntityLinkDetail.ToDto(entityLinkEntity.TargetEntity);
                entityLinkDto.CreatedById = entityLinkEntity.CreatedById;
                // LastChangedDate is the BaseEntity time stamp and is copied in both directions.
                entityLinkDto.LastChangedDate = entityLinkEntity.LastChangedDate;
            }

            return entityLinkDto;
        }
        public static List<EntityLink> FromDto(IList<EntityLinkDto> entityLinkDtoList)
        {
            List<EntityLink> entityLinkList = null;
            // Same empty-list rule as ToDto: zero elements give null.
            if (entityLinkDtoList != null && entityLinkDtoList.Count > 0)
            {
                entityLinkList = new List<EntityLink>();
                foreach (EntityLinkDto entityLinkDto in entityLinkDtoList)
                {
                    entityLinkList.Add(FromDto(entityLinkDto));
                }
            }

            return entityLinkList;
        }
        public static EntityLink FromDto(EntityLinkDto entityLinkDto)
        {
            EntityLink entityLink = null;
            if (entityLinkDto != null)
            {
                entityLink = new EntityLink();

                entityLink.Id = entityLinkDto.Id;
                entityLink.CreatedById = entityLinkDto.CreatedById;
                entityLink.LastChangedDate = entityLinkDto.LastChangedDate;
            }
            return entityLink;
        }
        #endregion
    }
}
