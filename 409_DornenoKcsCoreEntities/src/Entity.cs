/*
 * Describes an entity by id, fully qualified name, parent name and a primary flag, and converts it
 * to and from EntityDto. It has no base class and no Schema attribute, unlike the classes deriving
 * from BaseEntity, so it has no Id, LastChangedDate or Disabled. All four fields map one to one,
 * and the list overloads apply the single-object mapping to each element.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
    public class Entity
    {
        #region Fields

        string entityId;
        string fullyQualifiedName;
        string parentEntityFqdn;
        /// <summary>
        /// isPrimaryEntity starts false until set.
        /// </summary>
        bool isPrimaryEntity;

        #endregion

        #region Properties

        public virtual string EntityId
        {
            get { return entityId; }
            set { entityId = value; }
        }

        public virtual string FullyQualifiedName
        {
            get { return fullyQualifiedName; }
            set { fullyQualifiedName = value; }
        }

        public virtual string ParentEntityFqdn
        {
            get { return parentEntityFqdn; }
            set { parentEntityFqdn = value; }
        }

        public virtual bool IsPrimaryEntity
        {
            get { return isPrimaryEntity; }
            set { isPrimaryEntity = value; }
        }

        #endregion

        #region Public methods
        public static EntityDto ToDto(Entity entity)
        {
            EntityDto entityDto = null;
            // A null entity yields null.
            if (entity != null)
            {
                entityDto = new EntityDto();
                entityDto.EntityId = entity.EntityId;
                entityDto.FullyQualifiedName = entity.FullyQualifiedName;
                entityDto.ParentEntityFqdn = entity.ParentEntityFqdn;
                entityDto.IsPrimaryEntity = entity.IsPrimaryEntity;
            }

            return entityDto;
        }
        public static Entity FromDto(EntityDto entityDto)
        {
            Entity entity = null;
            // A null DTO yields null. Otherwise the four values are copied without conversion.
            if (entityDto != null)
            {
                entity = new Entity();

                entity.EntityId = entityDto.EntityId;
                entity.FullyQualifiedName = entityDto.FullyQualifiedName;
                entity.ParentEntityFqdn = entityDto.ParentEntityFqdn;
                entity.IsPrimaryEntity = entityDto.IsPrimaryEntity;
            }
            return entity;
        }
        public static List<EntityDto> ToDto(IList<Entity> entityList)
        {
            List<EntityDto> entityDtoList = null;
            // A null list returns null, while an empty one returns an empty list. Each element
            // goes through ToDto, so null elements appear as null entries.
            if (entityList != null)
            {
                entityDtoList = new List<EntityDto>();

                foreach (Entity entity in entityList)
                {
                    entityDtoList.Add(ToDto(entity));
                }
            }

            return entityDtoList;

        }
        public static List<Entity> FromDto(IList<EntityDto> entityDtoList)
        {
            List<Entity> entityList = null;

            // Same rules as the ToDto list overload, in the other direction.
            if (entityDtoList != null)
            {
                entityList = new List<Entity>();
                foreach (EntityDto entityDto in entityDtoList)
                {
                    entityList.Add(FromDto(entityDto));
                }
            }

            return entityList;
        }

        #endregion
    }
}
