/*
 * Links a user group id to one privilege set and converts the link to and from
 * UserGroupPrivilegeSetDto. Conversion carries Id and UserGroupId and delegates the set, with its
 * items and their privileges, to PrivilegeSet's converters. Single converters return null for null
 * input; list converters map each element in order and return null for a null list.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Privileges.Dtos;

namespace Dorneno.Kcs.Privileges.Entities
{
  [Schema(ClassType.Entity)]
  public class UserGroupPrivilegeSet : BaseEntity
  {
    private string userGroupId;
    /// <summary>
    /// Holds the whole set object, so converting this link also converts every item in that set.
    /// </summary>
    private PrivilegeSet privilegeSet;
    public virtual string UserGroupId
    {
      get { return userGroupId; }
      set { userGroupId = value; }
    }
    public virtual PrivilegeSet PrivilegeSet
    {
      get { return privilegeSet; }
      set { privilegeSet = value; }
    }

    public static UserGroupPrivilegeSet FromDto(UserGroupPrivilegeSetDto userGroupPrivilegeSetDto)
    {
      UserGroupPrivilegeSet userGroupPrivilegeSet = null;
      if (userGroupPrivilegeSetDto != null)
      {
        userGroupPrivilegeSet = new UserGroupPrivilegeSet();
        userGroupPrivilegeSet.Id = userGroupPrivilegeSetDto.Id;
        userGroupPrivilegeSet.UserGroupId = userGroupPrivilegeSetDto.UserGroupId;
        // Entities.PrivilegeSet names the type, not this class's PrivilegeSet property; a null
        // nested DTO gives a null set.
        userGroupPrivilegeSet.PrivilegeSet = Entities.PrivilegeSet.FromDto(userGroupPrivilegeSetDto.PrivilegeSet);
      }
      return userGroupPrivilegeSet;
    }

    public static UserGroupPrivilegeSetDto ToDto(UserGroupPrivilegeSet userGroupPrivilegeSet)
    {
      UserGroupPrivilegeSetDto userGroupPrivilegeSetDto = null;
      if (userGroupPrivilegeSet != null)
      {
        userGroupPrivilegeSetDto = new UserGroupPrivilegeSetDto();
        userGroupPrivilegeSetDto.Id = userGroupPrivilegeSet.Id;
        userGroupPrivilegeSetDto.UserGroupId = userGroupPrivilegeSet.UserGroupId;
        // When the set is present, PrivilegeSet.ToDto gives its DTO a non-null item list even if
        // the set has no items; a null set gives a null DTO.
        userGroupPrivilegeSetDto.PrivilegeSet = Entities.PrivilegeSet.ToDto(userGroupPrivilegeSet.PrivilegeSet);
      }
      return userGroupPrivilegeSetDto;
    }

    public static List<UserGroupPrivilegeSet> FromDto(IList<UserGroupPrivilegeSetDto> userGroupPrivilegeSetDtoList)
    {
      List<UserGroupPrivilegeSet> userGroupPrivilegeSetList = null;
      if (userGroupPrivilegeSetDtoList != null)
      {
        userGroupPrivilegeSetList = new List<UserGroupPrivilegeSet>();
        foreach (var userGroupPrivilegeSetDto in userGroupPrivilegeSetDtoList)
        {
          userGroupPrivilegeSetList.Add(FromDto(userGroupPrivilegeSetDto));
        }
      }
      return userGroupPrivilegeSetList;
    }

    /// <summary>
    /// Empty input gives an empty list and a null element gives a null entry, since ToDto returns
    /// null for null.
    /// </summary>
    public static List<UserGroupPrivilegeSetDto> ToDto(IList<UserGroupPrivilegeSet> userGroupPrivilegeSetList)
    {
      List<UserGroupPrivilegeSetDto> userGroupPrivilegeSetDtoList = null;
      if (userGroupPrivilegeSetList != null)
      {
        userGroupPrivilegeSetDtoList = new List<UserGroupPrivilegeSetDto>();
        foreach (var userGroupPrivilegeSet in userGroupPrivilegeSetList)
        {
          userGroupPrivilegeSetDtoList.Add(ToDto(userGroupPrivilegeSet));
        }
      }
      return userGroupPrivilegeSetDtoList;
    }

  }
}
