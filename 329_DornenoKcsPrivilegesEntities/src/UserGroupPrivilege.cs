/*
 * Grants or denies one privilege to a user group, optionally scoped to an entity and limited to a
 * validity window, and converts it to and from UserGroupPrivilegeDto. Each converter builds a new
 * object, returns null for null input, and hands the nested Privilege and Entity to their own
 * converters. The list converters map element by element, keeping order and null slots, and return
 * null for a null list.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Privileges.Dtos;

namespace Dorneno.Kcs.Privileges.Entities
{
  [Schema(ClassType.Entity)]
  public class UserGroupPrivilege : BaseEntity
  {
    private Privilege privilege;
    /// <summary>
    /// Holds the group's id as a plain string, not a loaded group object; the converters copy it as
    /// is.
    /// </summary>
    private string userGroupId;
    private Core.Entities.Entity entity;
    /// <summary>
    /// Non-nullable, unlike PrivilegeSetItem.Allow, so a new instance holds false until set.
    /// </summary>
    private bool allow;
    /// <summary>
    /// Validity bounds are nullable and passed through both converters as given, with no ordering
    /// check.
    /// </summary>
    private DateTime? validFrom;
    private DateTime? validTo;
    public virtual Privilege Privilege
    {
      get { return privilege; }
      set { privilege = value; }
    }
    public string UserGroupId
    {
      get { return userGroupId; }
      set { userGroupId = value; }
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

    public virtual bool Allow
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

    public static UserGroupPrivilege FromDto(UserGroupPrivilegeDto userGroupPrivilegeDto)
    {
      UserGroupPrivilege userGroupPrivilege = null;
      if (userGroupPrivilegeDto != null)
      {
        userGroupPrivilege = new UserGroupPrivilege();
        userGroupPrivilege.Id = userGroupPrivilegeDto.Id;
        userGroupPrivilege.Allow = userGroupPrivilegeDto.Allow;
        // Chains to Privilege.FromDto, which in turn converts the privilege's own Entity, so one
        // call builds the whole nested graph.
        userGroupPrivilege.Privilege = Privilege.FromDto(userGroupPrivilegeDto.Privilege);
        userGroupPrivilege.UserGroupId = userGroupPrivilegeDto.UserGroupId;
        userGroupPrivilege.ValidFrom = userGroupPrivilegeDto.ValidFrom;
        userGroupPrivilege.ValidTo = userGroupPrivilegeDto.ValidTo;
        // This Entity is converted independently of Privilege.Entity, so the two can hold
        // different values.
        userGroupPrivilege.Entity = Core.Entities.Entity.FromDto(userGroupPrivilegeDto.Entity);
      }
      return userGroupPrivilege;
    }

    public static UserGroupPrivilegeDto ToDto(UserGroupPrivilege userGroupPrivilege)
    {
      UserGroupPrivilegeDto userGroupPrivilegeDto = null;
      if (userGroupPrivilege != null)
      {
        userGroupPrivilegeDto = new UserGroupPrivilegeDto();
        userGroupPrivilegeDto.Id = userGroupPrivilege.Id;
        userGroupPrivilegeDto.Allow = userGroupPrivilege.Allow;
        userGroupPrivilegeDto.Privilege = Privilege.ToDto(userGroupPrivilege.Privilege);
        userGroupPrivilegeDto.UserGroupId = userGroupPrivilege.UserGroupId;
        userGroupPrivilegeDto.ValidFrom = userGroupPrivilege.ValidFrom;
        userGroupPrivilegeDto.ValidTo = userGroupPrivilege.ValidTo;
        userGroupPrivilegeDto.Entity = Core.Entities.Entity.ToDto(userGroupPrivilege.Entity);
      }
      return userGroupPrivilegeDto;
    }

    /// <summary>
    /// A list of two DTOs gives a list of two entities in the same order; an empty list gives an
    /// empty list.
    /// </summary>
    public static List<UserGroupPrivilege> FromDto(IList<UserGroupPrivilegeDto> userGroupPrivilegeDtoList)
    {
      List<UserGroupPrivilege> userGroupPrivilegeList = null;
      if (userGroupPrivilegeDtoList != null)
      {
        userGroupPrivilegeList = new List<UserGroupPrivilege>();
        foreach (var userGroupPrivilegeDto in userGroupPrivilegeDtoList)
        {
          userGroupPrivilegeList.Add(FromDto(userGroupPrivilegeDto));
        }
      }
      return userGroupPrivilegeList;
    }

    public static List<UserGroupPrivilegeDto> ToDto(IList<UserGroupPrivilege> userGroupPrivilegeList)
    {
      List<UserGroupPrivilegeDto> userGroupPrivilegeDtoList = null;
      if (userGroupPrivilegeList != null)
      {
        userGroupPrivilegeDtoList = new List<UserGroupPrivilegeDto>();
        foreach (var userGroupPrivilege in userGroupPrivilegeList)
        {
          userGroupPrivilegeDtoList.Add(ToDto(userGroupPrivilege));
        }
      }
      return userGroupPrivilegeDtoList;
    }
  }
}
