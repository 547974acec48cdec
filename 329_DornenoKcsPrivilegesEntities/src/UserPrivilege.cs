/*
 * Grants or denies one privilege directly to a single user id, optionally scoped to an entity and
 * a validity window. The converters map it to and from UserPrivilegeDto field by field, passing
 * the nested Privilege and Entity to their own converters. Null in gives null out, and the list
 * converters keep element order, count and null slots.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Privileges.Dtos;

namespace Dorneno.Kcs.Privileges.Entities
{
  [Schema(ClassType.Entity)]
  public class UserPrivilege : BaseEntity
  {
    private Privilege privilege;
    private string userId;
    private Core.Entities.Entity entity;
    /// <summary>
    /// Non-nullable, so a freshly created UserPrivilege has Allow false until assigned;
    /// PrivilegeSetItem uses bool? instead.
    /// </summary>
    private bool allow;
    private DateTime? validFrom;
    private DateTime? validTo;
    public virtual Privilege Privilege
    {
      get { return privilege; }
      set { privilege = value; }
    }
    public string UserId
    {
      get { return userId; }
      set { userId = value; }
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

    public static UserPrivilege FromDto(UserPrivilegeDto userPrivilegeDto)
    {
      UserPrivilege userPrivilege = null;
      if (userPrivilegeDto != null)
      {
        userPrivilege = new UserPrivilege();
        userPrivilege.Id = userPrivilegeDto.Id;
        userPrivilege.Allow = userPrivilegeDto.Allow;
        // A null nested privilege DTO results in a null Privilege rather than an exception.
        userPrivilege.Privilege = Privilege.FromDto(userPrivilegeDto.Privilege);
        userPrivilege.UserId = userPrivilegeDto.UserId;
        userPrivilege.ValidFrom = userPrivilegeDto.ValidFrom;
        userPrivilege.ValidTo = userPrivilegeDto.ValidTo;
        // Converted on its own, independent of the Privilege's Entity, so the two values are
        // carried separately.
        userPrivilege.Entity = Core.Entities.Entity.FromDto(userPrivilegeDto.Entity);
      }
      return userPrivilege;
    }

    /// <summary>
    /// Mirrors FromDto field for field in the opposite direction; null input returns null.
    /// </summary>
    public static UserPrivilegeDto ToDto(UserPrivilege userPrivilege)
    {
      UserPrivilegeDto userPrivilegeDto = null;
      if (userPrivilege != null)
      {
        userPrivilegeDto = new UserPrivilegeDto();
        userPrivilegeDto.Id = userPrivilege.Id;
        userPrivilegeDto.Allow = userPrivilege.Allow;
        userPrivilegeDto.Privilege = Privilege.ToDto(userPrivilege.Privilege);
        userPrivilegeDto.UserId = userPrivilege.UserId;
        userPrivilegeDto.ValidFrom = userPrivilege.ValidFrom;
        userPrivilegeDto.ValidTo = userPrivilege.ValidTo;
        userPrivilegeDto.Entity = Core.Entities.Entity.ToDto(userPrivilege.Entity);
      }
      return userPrivilegeDto;
    }

    /// <summary>
    /// For a list of DTOs [a, null, b] the result is [FromDto(a), null, FromDto(b)]; a null list
    /// returns null.
    /// </summary>
    public static List<UserPrivilege> FromDto(IList<UserPrivilegeDto> userPrivilegeDtoList)
    {
      List<UserPrivilege> userPrivilegeList = null;
      if (userPrivilegeDtoList != null)
      {
        userPrivilegeList = new List<UserPrivilege>();
        foreach (var userPrivilegeDto in userPrivilegeDtoList)
        {
          userPrivilegeList.Add(FromDto(userPrivilegeDto));
        }
      }
      return userPrivilegeList;
    }

    /// <summary>
    /// Same shape as the list FromDto: one ToDto call per element, and a null list gives null.
    /// </summary>
    public static List<UserPrivilegeDto> ToDto(IList<UserPrivilege> userPrivilegeList)
    {
      List<UserPrivilegeDto> userPrivilegeDtoList = null;
      if (userPrivilegeList != null)
      {
        userPrivilegeDtoList = new List<UserPrivilegeDto>();
        foreach (var userPrivilege in userPrivilegeList)
        {
          userPrivilegeDtoList.Add(ToDto(userPrivilege));
        }
      }
      return userPrivilegeDtoList;
    }
  }
}
