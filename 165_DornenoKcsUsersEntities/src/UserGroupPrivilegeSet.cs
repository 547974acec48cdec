/*
 * Links a user group id to a PrivilegeSet and converts that link to and from
 * UserGroupPrivilegeSetDto. The nested PrivilegeSet is converted by PrivilegeSet's own FromDto and
 * ToDto. ToDto additionally copies the converted set's Id into the DTO's flat PrivilegeSetId. Only
 * Id, UserGroupId and the privilege set are carried in either direction. The list overloads
 * convert one element at a time and return null for a null list.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Dtos;

namespace Dorneno.Kcs.Users.Entities
{
  [Schema(classType: ClassType.References)]
  public class UserGroupPrivilegeSet : BaseEntity
  {
    #region Private Members

    /// <summary>
    /// Plain backing fields with no on-demand creation, so both read as null until assigned.
    /// </summary>
    string userGroupId;
    PrivilegeSet privilegeSet;

    #endregion

    #region Public Properties

    public virtual string UserGroupId
    {
      get
      {
        return userGroupId;
      }
      set
      {
        userGroupId = value;
      }
    }

    public virtual PrivilegeSet PrivilegeSet
    {
      get
      {
        return privilegeSet;
      }
      set
      {
        privilegeSet = value;
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Convert UserGroupPrivilegeSetDto to UserGroupPrivilegeSet
    /// </summary>
    public static UserGroupPrivilegeSet FromDto(UserGroupPrivilegeSetDto userGroupPrivilegeSetDto)
    {
      // A null DTO gives null. The DTO's PrivilegeSetId is not read; the entity's set comes only
      // from the nested PrivilegeSet DTO.
      UserGroupPrivilegeSet userGroupPrivilegeSet = null;
      if (userGroupPrivilegeSetDto != null)
      {
        userGroupPrivilegeSet = new UserGroupPrivilegeSet();
        userGroupPrivilegeSet.Id = userGroupPrivilegeSetDto.Id;
        userGroupPrivilegeSet.UserGroupId = userGroupPrivilegeSetDto.UserGroupId;
        userGroupPrivilegeSet.PrivilegeSet = PrivilegeSet.FromDto(userGroupPrivilegeSetDto.PrivilegeSet);
      }

      return userGroupPrivilegeSet;
    }


    /// <summary>
    /// Convert UserGroupPrivilegeSet to UserGroupPrivilegeSetDto
    /// </summary>
    public static UserGroupPrivilegeSetDto ToDto(UserGroupPrivilegeSet userGroupPrivilegeSet)
    {
      // Null input gives a null DTO. Otherwise Id, UserGroupId and the converted set are copied.
      UserGroupPrivilegeSetDto userGroupPrivilegeSetDto = null;
      if (userGroupPrivilegeSet != null)
      {
        userGroupPrivilegeSetDto = new UserGroupPrivilegeSetDto();
        userGroupPrivilegeSetDto.Id = userGroupPrivilegeSet.Id;
        userGroupPrivilegeSetDto.UserGroupId = userGroupPrivilegeSet.UserGroupId;
        userGroupPrivilegeSetDto.PrivilegeSet = PrivilegeSet.ToDto(userGroupPrivilegeSet.PrivilegeSet);
        // This checks the converted DTO rather than the entity, so PrivilegeSetId is set only when
        // PrivilegeSet.ToDto returned a non-null result, and it takes that DTO's Id.
        if (userGroupPrivilegeSetDto.PrivilegeSet != null)
        {
          userGroupPrivilegeSetDto.PrivilegeSetId = userGroupPrivilegeSetDto.PrivilegeSet.Id;
        }
      }

      return userGroupPrivilegeSetDto;
    }

    /// <summary>
    /// Convert a List of UserGroupPrivilegeSetDto to a List of UserGroupPrivilegeSet
    /// </summary>
    public static List<UserGroupPrivilegeSet> FromDto(IList<UserGroupPrivilegeSetDto> userGroupPrivilegeSetDtoList)
    {
      // Null gives null and empty gives empty. Each DTO, null ones included, becomes one entry in
      // the same position.
      List<UserGroupPrivilegeSet> userGroupPrivilegeSetList = null;
      if (userGroupPrivilegeSetDtoList != null)
      {
        userGroupPrivilegeSetList = new List<UserGroupPrivilegeSet>();
        foreach (UserGroupPrivilegeSetDto userGroupPrivilegeSetDto in userGroupPrivilegeSetDtoList)
        {
          userGroupPrivilegeSetList.Add(FromDto(userGroupPrivilegeSetDto));
        }
      }

      return userGroupPrivilegeSetList;
    }

    /// <summary>
    /// Convert a List of UserGroupPrivilegeSet to a List of UserGroupPrivilegeSetDto
    /// </summary>
    public static List<UserGroupPrivilegeSetDto> ToDto(IList<UserGroupPrivilegeSet> userGroupPrivilegeSetList)
    {
      // One DTO per entity, in input order. A null element becomes a null entry through the
      // single-object ToDto.
      List<UserGroupPrivilegeSetDto> userGroupPrivilegeSetDtoList = null;
      if (userGroupPrivilegeSetList != null)
      {
        userGroupPrivilegeSetDtoList = new List<UserGroupPrivilegeSetDto>();
        foreach (UserGroupPrivilegeSet userGroupPrivilegeSet in userGroupPrivilegeSetList)
        {
          userGroupPrivilegeSetDtoList.Add(ToDto(userGroupPrivilegeSet));
        }
      }
      return userGroupPrivilegeSetDtoList;
    }

    #endregion
  }
}
