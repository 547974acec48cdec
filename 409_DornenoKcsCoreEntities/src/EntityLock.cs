/*
 * Records which entity is locked, its type, who holds the lock and when it was taken, and converts
 * that record to and from EntityLockDto. It stands on its own rather than deriving from
 * BaseEntity, and keeps its own Id as an auto-property. The single-object methods copy all five
 * properties with object initializers and return null for null input. The list overloads map each
 * element in turn.
 */
using System;
using System.Collections.Generic;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
    [Schema(ClassType.Entity)]
    public class EntityLock
    {
        #region Properties

        public virtual string Id { get; set; }

        public virtual string EntityId { get; set; }

        public virtual string EntityType { get; set; }

        public virtual string LockedBy { get; set; }

        /// <summary>
        /// Nullable and copied unchanged both ways, so a lock without a time stays null rather than
        /// becoming a default date.
        /// </summary>
        public virtual DateTime? LockedOn { get; set; }
        #endregion

        #region Public Methods

        public static EntityLock FromDto(EntityLockDto entityLockDto)
        {
            EntityLock entityLock = null;

            if (entityLockDto != null)
            {
                entityLock = new EntityLock()
                {
                    Id = entityLockDto.Id,
                    EntityId = entityLockDto.EntityId,
                    EntityType = entityLockDto.EntityType,
                    LockedBy = entityLockDto.LockedBy,
                    LockedOn = entityLockDto.LockedOn
                };
            }
            return entityLock;
        }

        public static List<EntityLock> FromDto(IList<EntityLockDto> entityLockDtoList)
        {
            List<EntityLock> entityLock = null;
            // Null input returns null and an empty list returns an empty list. The EntityLink and
            // EntityLinkDetail list methods differ here, because they return null for empty input.
            if (entityLockDtoList != null)
            {
                entityLock = new List<EntityLock>();
                foreach (EntityLockDto entityLockDto in entityLockDtoList)
                {
                    entityLock.Add(FromDto(entityLockDto));
                }

            }

            return entityLock;

        }

        public static EntityLockDto ToDto(EntityLock entityLock)
        {
            EntityLockDto entityLockDto = null;
            if (entityLock != null)
            {
                entityLockDto = new EntityLockDto()
                {
                    Id = entityLock.Id,
                    EntityId = entityLock.EntityId,
                    EntityType = entityLock.EntityType,
                    LockedBy = entityLock.LockedBy,
                    LockedOn = entityLock.LockedOn
                };
            }

            return entityLockDto;
        }

        public static List<EntityLockDto> ToDto(IList<EntityLock> entityLockList)
        {
            List<EntityLockDto> entityLockDtoList = null;
            // Same list rules as the FromDto overload. Null elements become null entries.
            if (entityLockList != null)
            {
                entityLockDtoList = new List<EntityLockDto>();

                foreach (EntityLock entityLock in entityLockList)
                {
                    entityLockDtoList.Add(ToDto(entityLock));
                }
            }

            return entityLockDtoList;

        }
        #endregion
    }
}
