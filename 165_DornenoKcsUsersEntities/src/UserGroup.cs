/*
 * Holds a user group's name, description, native flag, privilege and privilege-set assignments and
 * usernames, and converts the group to and from UserGroupDto. The single-object ToDto and FromDto
 * copy the plain fields directly. They pass the two child lists to the list converters on
 * UserGroupPrivilege and UserGroupPrivilegeSet, and hand the username list across as the same list
 * object. The list overloads call the single-object version once per element, in order.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Dtos;

namespace Dorneno.Kcs.Users.Entities
{
  [Schema(classType: ClassType.References)]
  public class UserGroup : BaseEntity
  {
    #region Private Members

    private string name;
    private string description;

    /// <summary>
    /// The getter creates this list on demand, so reading UserGroupPrivilegeList never yields null,
    /// even right after null was assigned.
    /// </summary>
    private IList<UserGroupPrivilege> userGroupPrivilegeList;
    private IList<UserGroupPrivilegeSet> userGroupPrivilegeSetList;
    /// <summary>
    /// Unlike the two privilege lists, this one is not created on demand, so UsernameList stays
    /// null until something assigns it.
    /// </summary>
    private IList<string> usernameList;

    private bool isNative;

    #endregion

    #region Public Properties
    public virtual string Name
    {
      get
      {
        return name;
      }
      set
      {
        name = value;
      }
    }

    public virtual string Description
    {
      get
      {
        return description;
      }
      set
      {
        description = value;
      }
    }

    public virtual bool IsNative
    {
      get
      {
        return isNative;
      }
      set
      {
        isNative = value;
      }
    }

    public string UserIds { get; set; }
    public string UserGroupIds { get; set; }

    /// <summary>
    /// A null backing list is replaced by a new empty List on read. Callers can Add without a null
    /// check, and a null assigned through the setter turns into an empty list on the next read.
    /// </summary>
    public virtual IList<UserGroupPrivilege> UserGroupPrivilegeList
    {
      get
      {
        if (userGroupPrivilegeList == null)
        {
          userGroupPrivilegeList = new List<UserGroupPrivilege>();
        }
        return userGroupPrivilegeList;
      }
      set
      {
        userGroupPrivilegeList = value;
      }
    }

    /// <summary>
    /// Same on-demand creation as UserGroupPrivilegeList, so an unset group reads as having zero
    /// privilege sets rather than null.
    /// </summary>
    public virtual IList<UserGroupPrivilegeSet> UserGroupPrivilegeSetList
    {
      get
      {
        if (userGroupPrivilegeSetList == null)
        {
          userGroupPrivilegeSetList = new List<UserGroupPrivilegeSet>();
        }
        return userGroupPrivilegeSetList;
      }
      set
      {
        userGroupPrivilegeSetList = value;
      }
    }

    public virtual IList<string> UsernameList
    {
      get
      {
        return usernameList;
      }
      set
      {
        usernameList = value;
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Convert a UserGroup Entity into a UserGroupDto
    /// </summary>
    public static UserGroupDto ToDto(UserGroup userGroup)
    {
      // Stays null when the input is null, so a null entity maps to a null DTO rather than an
      // empty one.
      UserGroupDto userGroupDto = null;
      if (userGroup != null)
      {
        userGroupDto = new UserGroupDto();
        userGroupDto.Id = userGroup.Id;
        userGroupDto.LastChangedDate = userGroup.LastChangedDate;
        userGroupDto.Name = userGroup.Name;
        userGroupDto.Description = userGroup.Description;
        userGroupDto.IsNative = userGroup.IsNative;
        // The getter never returns null, so this always passes a list and the DTO receives an
        // empty list when the group has no privileges.
        userGroupDto.UserGroupPrivilegeList = UserGroupPrivilege.ToDto(userGroup.UserGroupPrivilegeList);
        userGroupDto.UserGroupPrivilegeSetList = UserGroupPrivilegeSet.ToDto(userGroup.UserGroupPrivilegeSetList);
        // The cast reuses the entity's list object instead of copying it, so edits made through
        // the DTO show up in the entity. A null list stays null.
        userGroupDto.UsernameList = (List<string>)userGroup.UsernameList;
      }

      return userGroupDto;
    }

    /// <summary>
    /// Convert a UserGroupDto into a UserGroup Entity
    /// </summary>
    public static UserGroup FromDto(UserGroupDto userGroupDto)
    {
      UserGroup userGroup = null;
      if (userGroupDto != null)
      {
        userGroup = new UserGroup();
        userGroup.Id = userGroupDto.Id;
        userGroup.LastChangedDate = userGroupDto.LastChangedDate;
        userGroup.Name = userGroupDto.Name;
        userGroup.Description = userGroupDto.Description;
        userGroup.IsNative = userGroupDto.IsNative;
        // A null DTO list makes the converter return null, which the setter stores. The getter
        // then turns it into an empty list on first read.
        userGroup.UserGroupPrivilegeList = UserGroupPrivilege.FromDto(userGroupDto.UserGroupPrivilegeList);
        userGroup.UserGroupPrivilegeSetList = UserGroupPrivilegeSet.FromDto(userGroupDto.UserGroupPrivilegeSetList);
        // The entity and the DTO share this list instance; no copy is made.
        userGroup.UsernameList = userGroupDto.UsernameList;
      }

      return userGroup;
    }

    public static List<UserGroupDto> ToDto(IList<UserGroup> userGroupList)
    {
      // Null input gives null, an empty list gives an empty list, and each element maps one to one
      // in the same order, so a null element becomes a null entry.
      List<UserGroupDto> userGroupDtoList = null;
      if (userGroupList != null)
      {
        userGroupDtoList = new List<UserGroupDto>();
        foreach (UserGroup userGroup in userGroupList)
        {
          userGroupDtoList.Add(ToDto(userGroup));
        }
      }

      return userGroupDtoList;
    }

    /// <summary>
    /// Takes a concrete List rather than IList, so a caller holding only an IList must convert it
    /// first.
    /// </summary>
    public static List<UserGroup> FromDto(List<UserGroupDto> userGroupDtoList)
    {
      List<UserGroup> userGroupList = null;
      if (userGroupDtoList != null)
      {
        userGroupList = new List<UserGroup>();
        foreach (UserGroupDto userGroupDto in userGroupDtoList)
        {
          userGroupList.Add(FromDto(userGroupDto));
        }
      }

      return userGroupList;
    }

    #endregion
  }
}
