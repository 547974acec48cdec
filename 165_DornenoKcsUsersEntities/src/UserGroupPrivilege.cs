/*
 * Represents one privilege that is allowed or denied for a user group, with an optional validity
 * window, a target entity and an allowed-data string. It converts to and from
 * UserGroupPrivilegeDto. The nested Privilege and Entity go through their own FromDto and ToDto.
 * When those nested objects are present, ToDto also fills the flat PrivilegeId and EntityId on the
 * DTO. The list overloads convert element by element and return null for a null list.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Dtos;

namespace Dorneno.Kcs.Users.Entities
{
  [Schema(classType: ClassType.References)]
  public class UserGroupPrivilege : BaseEntity
  {
    #region Public Properties

    public virtual Privilege Privilege { get; set; }
    /// <summary>
    /// The owning group is held only by its id string, not by a UserGroup reference. Unlike the
    /// other properties, this one is not virtual.
    /// </summary>
    public string UserGroupId { get; set; }
    public virtual Entity Entity { get; set; }
    public virtual bool Allow { get; set; }
    /// <summary>
    /// Both bounds are nullable. The conversions copy them unchanged and do not check that
    /// ValidFrom precedes ValidTo.
    /// </summary>
    public virtual DateTime? ValidFrom { get; set; }
    public virtual DateTime? ValidTo { get; set; }
    public virtual string AllowedData { get; set; }

    #endregion

    #region Public Methods

    /// <summary>
    /// Convert UserGroupPrivilegeDto to UserGroupPrivilege
    /// </summary>
    public static UserGroupPrivilege FromDto(UserGroupPrivilegeDto userGroupPrivilegeDto)
    {
      // A null DTO gives a null entity. Only the nested Privilege and Entity DTOs supply the
      // links; the DTO's flat PrivilegeId and EntityId are never read.
      UserGroupPrivilege userGroupPrivilege = null;
      if (userGroupPrivilegeDto != null)
      {
        userGroupPrivilege = new UserGroupPrivilege();
        userGroupPrivilege.Id = userGroupPrivilegeDto.Id;
        userGroupPrivilege.Allow = userGroupPrivilegeDto.Allow;
        // Hands the nested DTO to Privilege.FromDto, which decides what a null nested DTO becomes.
        userGroupPrivilege.Privilege = Privilege.FromDto(userGroupPrivilegeDto.Privilege);
        userGroupPrivilege.UserGroupId = userGroupPrivilegeDto.UserGroupId;
        userGroupPrivilege.ValidFrom = userGroupPrivilegeDto.ValidFrom;
        userGroupPrivilege.ValidTo = userGroupPrivilegeDto.ValidTo;
        userGroupPrivilege.Entity = Entity.FromDto(userGroupPrivilegeDto.Entity);
        userGroupPrivilege.ObjectSource = userGroupPrivilegeDto.ObjectSource;
        userGroupPrivilege.AllowedData = userGroupPrivilegeDto.AllowedData;
      }

      return userGroupPrivilege;
    }


    /// <summary>
    /// Convert UserGroupPrivilege to UserGroupPrivilegeDto
    /// </summary>
    public static UserGroupPrivilegeDto ToDto(UserGroupPrivilege userGroupPrivilege)
    {
      // Null input gives a null DTO; otherwise each listed field is copied and the nested objects
      // are converted.
      UserGroupPrivilegeDto userGroupPrivilegeDto = null;
      if (userGroupPrivilege != null)
      {
        userGroupPrivilegeDto = new UserGroupPrivilegeDto();
        userGroupPrivilegeDto.Id = userGroupPrivilege.Id;
        userGroupPrivilegeDto.Allow = userGroupPrivilege.Allow;
        userGroupPrivilegeDto.Privilege = Privilege.ToDto(userGroupPrivilege.Privilege);
        // The check is on the entity's Privilege. Without it, reading Id would throw when
        // Privilege is null, and in that case PrivilegeId keeps the DTO's default.
        if (userGroupPrivilege.Privilege != null)
        {
          userGroupPrivilegeDto.PrivilegeId = userGroupPrivilege.Privilege.Id;
        }

        userGroupPrivilegeDto.UserGroupId = userGroupPrivilege.UserGroupId;
        userGroupPrivilegeDto.ValidFrom = userGroupPrivilege.ValidFrom;
        userGroupPrivilegeDto.ValidTo = userGroupPrivilege.ValidTo;
        userGroupPrivilegeDto.Entity = Entity.ToDto(userGroupPrivilege.Entity);
        if (userGroupPrivilege.Entity != null)
        {
          // The flat id is taken from Entity.EntityId, not Entity.Id, so the two must not be
          // confused when changing this mapping.
          userGroupPrivilegeDto.EntityId = userGroupPrivilege.Entity.EntityId;
        }
        userGroupPrivilegeDto.ObjectSource = userGroupPrivilege.ObjectSource;
        userGroupPrivilegeDto.AllowedData = userGroupPrivilege.AllowedData;
      }

      return userGroupPrivilegeDto;
    }

    /// <summary>
    /// Convert a List of UserGroupPrivilegeDto to a List of UserGroupPrivilege
    /// </summary>
    public static List<UserGroupPrivilege> FromDto(IList<UserGroupPrivilegeDto> userGroupPrivilegeDtoList)
    {
      // Null gives null, empty gives empty, and every element, including null ones, is converted
      // in order, so the result has the same count as the input.
      List<UserGroupPrivilege> userGroupPrivilegeList = null;
      if (userGroupPrivilegeDtoList != null)
      {
        userGroupPrivilegeList = new List<UserGroupPrivilege>();
        foreach (UserGroupPrivilegeDto userGroupPrivilegeDto in userGroupPrivilegeDtoList)
        {
          userGroupPrivilegeList.Add(FromDto(userGroupPrivilegeDto));
        }
      }

      return userGroupPrivilegeList;
    }

    /// <summary>
    /// Convert a List of UserGroupPrivilege to a List of UserGroupPrivilegeDto
    /// </summary>
    public static List<UserGroupPrivilegeDto> ToDto(IList<UserGroupPrivilege> userGroupPrivilegeList)
    {
      // Mirrors the FromDto list overload: same count, same order, and a null list returns null.
      List<UserGroupPrivilegeDto> userGroupPrivilegeDtoList = null;
      if (userGroupPrivilegeList != null)
      {
        userGroupPrivilegeDtoList = new List<UserGroupPrivilegeDto>();
        foreach (UserGroupPrivilege userGroupPrivilege in userGroupPrivilegeList)
        {
          userGroupPrivilegeDtoList.Add(ToDto(userGroupPrivilege));
        }
      }
      return userGroupPrivilegeDtoList;
    }

    #endregion
  }
}
