/*
 * Links a user id to a PrivilegeSet and converts that link to and from UserPrivilegeSetDto. The
 * nested set is converted by PrivilegeSet.FromDto and PrivilegeSet.ToDto. ToDto also copies the
 * converted set's Id into the DTO's PrivilegeSetId. Only Id, UserId and the set are carried, and
 * the list overloads run the single-object conversion on each element.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Dtos;

namespace Dorneno.Kcs.Users.Entities
{
  [Schema(classType: ClassType.References)]
  public class UserPrivilegeSet : BaseEntity
  {
    #region Private Members

    /// <summary>
    /// Plain backing fields with no on-demand creation, so both stay null until set.
    /// </summary>
    string userId;
    PrivilegeSet privilegeSet;

    #endregion

    #region Public Properties

    public virtual string UserId
    {
      get
      {
        return userId;
      }
      set
      {
        userId = value;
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
    /// Convert UserPrivilegeSetDto to UserPrivilegeSet
    /// </summary>
    public static UserPrivilegeSet FromDto(UserPrivilegeSetDto userPrivilegeSetDto)
    {
      // A null DTO gives null. The DTO's PrivilegeSetId is not read; the set is rebuilt only from
      // the nested PrivilegeSet DTO.
      UserPrivilegeSet userPrivilegeSet = null;
      if (userPrivilegeSetDto != null)
      {
        userPrivilegeSet = new UserPrivilegeSet();
        userPrivilegeSet.Id = userPrivilegeSetDto.Id;
        userPrivilegeSet.UserId = userPrivilegeSetDto.UserId;
        userPrivilegeSet.PrivilegeSet = PrivilegeSet.FromDto(userPrivilegeSetDto.PrivilegeSet);
      }

      return userPrivilegeSet;
    }


    /// <summary>
    /// Convert UserPrivilegeSet to UserPrivilegeSetDto
    /// </summary>
    public static UserPrivilegeSetDto ToDto(UserPrivilegeSet userPrivilegeSet)
    {
      UserPrivilegeSetDto userPrivilegeSetDto = null;
      if (userPrivilegeSet != null)
      {
        userPrivilegeSetDto = new UserPrivilegeSetDto();
        userPrivilegeSetDto.Id = userPrivilegeSet.Id;
        userPrivilegeSetDto.UserId = userPrivilegeSet.UserId;
        userPrivilegeSetDto.PrivilegeSet = PrivilegeSet.ToDto(userPrivilegeSet.PrivilegeSet);
        // Checks the converted DTO rather than the entity, so PrivilegeSetId is filled only when
        // PrivilegeSet.ToDto produced a non-null result.
        if (userPrivilegeSetDto.PrivilegeSet != null)
        {
          userPrivilegeSetDto.PrivilegeSetId = userPrivilegeSetDto.PrivilegeSet.Id;
        }
      }

      return userPrivilegeSetDto;
    }

    /// <summary>
    /// Convert a List of UserPrivilegeSetDto to a List of UserPrivilegeSet
    /// </summary>
    public static List<UserPrivilegeSet> FromDto(IList<UserPrivilegeSetDto> userPrivilegeSetDtoList)
    {
      // Null gives null and empty gives empty. Every entry, including a null one, keeps its
      // position.
      List<UserPrivilegeSet> userPrivilegeSetList = null;
      if (userPrivilegeSetDtoList != null)
      {
        userPrivilegeSetList = new List<UserPrivilegeSet>();
        foreach (UserPrivilegeSetDto userPrivilegeSetDto in userPrivilegeSetDtoList)
        {
          userPrivilegeSetList.Add(FromDto(userPrivilegeSetDto));
        }
      }

      return userPrivilegeSetList;
    }

    /// <summary>
    /// Convert a List of UserPrivilegeSet to a List of UserPrivilegeSetDto
    /// </summary>
    public static List<UserPrivilegeSetDto> ToDto(IList<UserPrivilegeSet> userPrivilegeSetList)
    {
      // One DTO per entity, in order. A null list returns null.
      List<UserPrivilegeSetDto> userPrivilegeSetDtoList = null;
      if (userPrivilegeSetList != null)
      {
        userPrivilegeSetDtoList = new List<UserPrivilegeSetDto>();
        foreach (UserPrivilegeSet userPrivilegeSet in userPrivilegeSetList)
        {
          userPrivilegeSetDtoList.Add(ToDto(userPrivilegeSet));
        }
      }
      return userPrivilegeSetDtoList;
    }

    #endregion
  }
}
