/*
 * Converts privilege-set items to and from PrivilegeSetItemDto, singly or as lists. The nested
 * privilege and entity go through their own converters. When the DTO carries only an id for either
 * one, a stub holding just that id is created so the reference is kept. In the other direction the
 * DTO's id fields are filled from the converted nested objects. The list versions map element by
 * element, and null input yields null throughout.
 */
using Dorneno.Kcs.Users.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Entities
{
    [Schema(ClassType.Table)]
    public class PrivilegeSetItem : Core.Entities.BaseEntity
    {
        public virtual Privilege Privilege { get; set; }

        public virtual string PrivilegeSetId { get; set; }

        public virtual Core.Entities.Entity Entity { get; set; }

        /// <summary>
        /// The value is nullable, so an item can carry no allow decision as well as true or false;
        /// these converters copy it unchanged.
        /// </summary>
        public virtual bool? Allow { get; set; }

        /// <summary>
        /// ValidFrom and ValidTo are optional and copied as is; nothing here checks that ValidFrom
        /// precedes ValidTo or compares either with the current time.
        /// </summary>
        public virtual DateTime? ValidFrom { get; set; }

        public virtual DateTime? ValidTo { get; set; }

        public virtual string AllowedData { get; set; }

        /// <summary>
        /// Create a PrivilegeSetItem entity with the data from the specifed PrivilegeSetItemDto object.
        /// </summary>
        /// <param name="privilegeSetItemDto"></param>
        /// <returns></returns>
        public static PrivilegeSetItem FromDto(PrivilegeSetItemDto privilegeSetItemDto)
        {
            PrivilegeSetItem privilegeSetItem = null;
            if (privilegeSetItemDto != null)
            {
                privilegeSetItem = new PrivilegeSetItem();
                privilegeSetItem.Id = privilegeSetItemDto.Id;
                privilegeSetItem.Allow = privilegeSetItemDto.Allow;
                // Privilege.FromDto returns null for a null nested DTO, and that null is what
                // triggers the id-only fallback below.
                privilegeSetItem.Privilege = Entities.Privilege.FromDto(privilegeSetItemDto.Privilege);
                if (privilegeSetItem.Privilege == null && !string.IsNullOrEmpty(privilegeSetItemDto.PrivilegeId))
                {
                    // A DTO that carried only PrivilegeId, say "p1", still yields an item whose
                    // Privilege.Id is "p1"; the stub's other fields keep their defaults.
                    privilegeSetItem.Privilege = new Privilege { Id = privilegeSetItemDto.PrivilegeId };
                }
                privilegeSetItem.PrivilegeSetId = privilegeSetItemDto.PrivilegeSetId;
                privilegeSetItem.ValidFrom = privilegeSetItemDto.ValidFrom;
                privilegeSetItem.ValidTo = privilegeSetItemDto.ValidTo;
                privilegeSetItem.Entity = Core.Entities.Entity.FromDto(privilegeSetItemDto.Entity);
                // The entity gets the same fallback: if converting the nested entity DTO produced
                // nothing and EntityId is non-empty, an entity holding only that EntityId is
                // created.
                if (privilegeSetItem.Entity == null && !string.IsNullOrEmpty(privilegeSetItemDto.EntityId))
                {
                    privilegeSetItem.Entity = new Core.Entities.Entity { EntityId = privilegeSetItemDto.EntityId };
                }
                privilegeSetItem.ObjectSource = privilegeSetItemDto.ObjectSource;

                privilegeSetItem.AllowedData = privilegeSetItemDto.AllowedData;
            }

            return privilegeSetItem;
        }

        /// <summary>
        /// Create a PrivilegeSetItemDto object with the data from the specified PrivilegeSetItem entity.
        /// </summary>
        /// <param name="privilegeSetItem"></param>
        /// <returns></returns>
        public static PrivilegeSetItemDto ToDto(PrivilegeSetItem privilegeSetItem)
        {
            PrivilegeSetItemDto privilegeSetItemDto = null;

            if (privilegeSetItem != null)
            {
                privilegeSetItemDto = new PrivilegeSetItemDto();
                privilegeSetItemDto.Id = privilegeSetItem.Id;
                privilegeSetItemDto.Allow = privilegeSetItem.Allow;
                privilegeSetItemDto.Privilege = Entities.Privilege.ToDto(privilegeSetItem.Privilege);
                // PrivilegeId is filled only from a nested privilege; without one it keeps its
                // default. A stub round-trips: Privilege.ToDto gives a DTO with Id "p1" and
                // default fields, and PrivilegeId becomes "p1".
                if (privilegeSetItemDto.Privilege != null)
                {
                    privilegeSetItemDto.PrivilegeId = privilegeSetItemDto.Privilege.Id;
                }
                privilegeSetItemDto.PrivilegeSetId = privilegeSetItem.PrivilegeSetId;
                privilegeSetItemDto.ValidFrom = privilegeSetItem.ValidFrom;
                privilegeSetItemDto.ValidTo = privilegeSetItem.ValidTo;
                privilegeSetItemDto.Entity = Core.Entities.Entity.ToDto(privilegeSetItem.Entity);
                // EntityId likewise comes only from the converted entity DTO.
                if (privilegeSetItemDto.Entity != null)
                {
                    privilegeSetItemDto.EntityId = privilegeSetItemDto.Entity.EntityId;
                }
                privilegeSetItemDto.ObjectSource = privilegeSetItem.ObjectSource;
                privilegeSetItemDto.AllowedData = privilegeSetItem.AllowedData;
            }

            return privilegeSetItemDto;
        }

        /// <summary>
        /// Create a List of PrivilegeSetItem entities with the data from the specified
        /// List of PrivilegeSetItemDto objects.
        /// </summary>
        /// <param name="privilegeSetItemDtoList"></param>
        /// <returns></returns>
        public static List<PrivilegeSetItem> FromDto(IList<PrivilegeSetItemDto> privilegeSetItemDtoList)
        {
            List<PrivilegeSetItem> privilegeSetItemList = null;

            if (privilegeSetItemDtoList != null)
            {
                privilegeSetItemList = new List<PrivilegeSetItem>();
                // Order and count are kept: an empty list gives an empty list, and a null element
                // becomes a null entry.
                foreach (PrivilegeSetItemDto privilegeSetItemDto in privilegeSetItemDtoList)
                {
                    privilegeSetItemList.Add(FromDto(privilegeSetItemDto));
                }
            }

            return privilegeSetItemList;
        }

        /// <summary>
        /// Create a List of PrivilegeSetItemDto objects with the data from the specified List
        /// of PrivilegeSetItem entities.
        /// </summary>
        /// <param name="privilegeSetItemList"></param>
        /// <returns></returns>
        public static List<PrivilegeSetItemDto> ToDto(IList<PrivilegeSetItem> privilegeSetItemList)
        {
            List<PrivilegeSetItemDto> privilegeSetItemDtoList = null;

            if (privilegeSetItemList != null)
            {
                privilegeSetItemDtoList = new List<PrivilegeSetItemDto>();
                // This mirrors the list FromDto; PrivilegeSet.ToDto passes its never-null
                // PrivilegeSetItemList here.
                foreach (PrivilegeSetItem privilegeSetItem in privilegeSetItemList)
                {
                    privilegeSetItemDtoList.Add(ToDto(privilegeSetItem));
                }
            }

            return privilegeSetItemDtoList;
        }
    }
}
