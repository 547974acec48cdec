/*
 * Represents one entry of a privilege set: a privilege, the id of its owning set, an optional
 * target entity, a nullable allow flag and an optional validity window. Static converters map it
 * to and from PrivilegeSetItemDto, delegating the nested Privilege to Privilege's converters and
 * the Entity to the Core converters. Null input yields null, and the list converters keep order
 * and null slots.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Privileges.Dtos;

namespace Dorneno.Kcs.Privileges.Entities
{
  [Schema(ClassType.Entity)]
  public class PrivilegeSetItem : BaseEntity
  {
    private Privilege privilege;
    private string privilegeSetId;
    private Core.Entities.Entity entity;
    /// <summary>
    /// Nullable, so an item can leave the flag unset; null passes through both converters
    /// unchanged.
    /// </summary>
    private bool? allow;
    /// <summary>
    /// The converters pass both bounds through as given, with no ordering check between them.
    /// </summary>
    private DateTime? validFrom;
    private DateTime? validTo;

    public virtual Privilege Privilege
    {
      get { return privilege; }
      set { privilege = value; }
    }

    public virtual string PrivilegeSetId
    {
      get { return privilegeSetId; }
      set { privilegeSetId = value; }
    }

   /// <summary>
   /// The Entity on which the privilege is used
   /// Overrides the Astract's setting
   /// </summary>
    public virtual Core.Entities.Entity Entity
    {
      get { return entity; }
      set { entity = value; }
    }

    public virtual bool? Allow
    {
      get { return allow; }
      set { allow = value; }
    }

    public virtual DateTime? ValidFrom
    {
      get { return validFrom; }
      set { validFrom = value; }
    }

    public virtual DateTime? ValidTo
    {
      get { return validTo; }
      set { validTo = value; }
    }

    public static PrivilegeSetItem FromDto(PrivilegeSetItemDto privilegeSetItemDto)
    {
      PrivilegeSetItem privilegeSetItem = null;
      if (privilegeSetItemDto != null)
      {
        privilegeSetItem = new PrivilegeSetItem();
        privilegeSetItem.Id = privilegeSetItemDto.Id;
        privilegeSetItem.Allow = privilegeSetItemDto.Allow;
        // A null Privilege in the DTO gives a null Privilege here, since Privilege.FromDto returns
        // null for null input.
        privilegeSetItem.Privilege = Privilege.FromDto(privilegeSetItemDto.Privilege);
        // Writes the backing field directly, so an override of the virtual PrivilegeSetId setter
        // is not invoked here, unlike the other assignments.
        privilegeSetItem.privilegeSetId = privilegeSetItemDto.PrivilegeSetId;
        privilegeSetItem.ValidFrom = privilegeSetItemDto.ValidFrom;
        privilegeSetItem.ValidTo = privilegeSetItemDto.ValidTo;
        privilegeSetItem.Entity = Core.Entities.Entity.FromDto(privilegeSetItemDto.Entity);
      }
      return privilegeSetItem;
    }

    public static PrivilegeSetItemDto ToDto(PrivilegeSetItem privilegeSetItem)
    {
      PrivilegeSetItemDto privilegeSetItemDto = null;
      if (privilegeSetItem != null)
      {
        privilegeSetItemDto = new PrivilegeSetItemDto();
        privilegeSetItemDto.Id = privilegeSetItem.Id;
        privilegeSetItemDto.Allow = privilegeSetItem.Allow;
        privilegeSetItemDto.Privilege = Privilege.ToDto(privilegeSetItem.Privilege);
        privilegeSetItemDto.PrivilegeSetId = privilegeSetItem.PrivilegeSetId;
        privilegeSetItemDto.ValidFrom = privilegeSetItem.ValidFrom;
        privilegeSetItemDto.ValidTo = privilegeSetItem.ValidTo;
        privilegeSetItemDto.Entity = Core.Entities.Entity.ToDto(privilegeSetItem.Entity);
      }
      return privilegeSetItemDto;
    }

    /// <summary>
    /// One FromDto call per element, in order; a null list returns null rather than an empty list.
    /// </summary>
    public static List<PrivilegeSetItem> FromDto(IList<PrivilegeSetItemDto> privilegeSetItemDtoList)
    {
      List<PrivilegeSetItem> privilegeSetItemList = null;
      if (privilegeSetItemDtoList != null)
      {
        privilegeSetItemList = new List<PrivilegeSetItem>();
        foreach (var privilegeSetItemDto in privilegeSetItemDtoList)
        {
          privilegeSetItemList.Add(FromDto(privilegeSetItemDto));
        }
      }
      return privilegeSetItemList;
    }

    /// <summary>
    /// Called by PrivilegeSet.ToDto with its never-null item list, so that path always gets a list
    /// back.
    /// </summary>
    public static List<PrivilegeSetItemDto> ToDto(IList<PrivilegeSetItem> privilegeSetItemList)
    {
      List<PrivilegeSetItemDto> privilegeSetItemDtoList = null;
      if (privilegeSetItemList != null)
      {
        privilegeSetItemDtoList = new List<PrivilegeSetItemDto>();
        foreach (var privilegeSetItem in privilegeSetItemList)
        {
          privilegeSetItemDtoList.Add(ToDto(privilegeSetItem));
        }
      }
      return privilegeSetItemDtoList;
    }
  }
}
