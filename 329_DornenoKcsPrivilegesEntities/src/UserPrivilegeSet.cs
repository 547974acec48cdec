/*
 * Links a single user id to one privilege set and converts the link to and from
 * UserPrivilegeSetDto. The set, including its items, is converted by PrivilegeSet's converters,
 * while Id and UserId are copied directly. Every converter returns null for null input, and the
 * list converters keep order and null slots.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Privileges.Dtos;

namespace Dorneno.Kcs.Privileges.Entities
{
  [Schema(ClassType.Entity)]
  public class UserPrivilegeSet : BaseEntity
  {
    private string userId;
    private PrivilegeSet privilegeSet;
    public virtual string UserId
    {
      get { return userId; }
      set { userId = value; }
    }
    public virtual PrivilegeSet PrivilegeSet
    {
      get { return privilegeSet; }
      set { privilegeSet = value; }
    }

    public static UserPrivilegeSet FromDto(UserPrivilegeSetDto userPrivilegeSetDto)
    {
      UserPrivilegeSet userPrivilegeSet = null;
      if (userPrivilegeSetDto != null)
      {
        userPrivilegeSet = new UserPrivilegeSet();
        userPrivilegeSet.Id = userPrivilegeSetDto.Id;
        userPrivilegeSet.UserId = userPrivilegeSetDto.UserId;
        // Entities.PrivilegeSet refers to the type, not this class's PrivilegeSet property; a null
        // set DTO leaves PrivilegeSet null.
        userPrivilegeSet.PrivilegeSet = Entities.PrivilegeSet.FromDto(userPrivilegeSetDto.PrivilegeSet);
      }
      return userPrivilegeSet;
    }

    public static UserPrivilegeSetDto ToDto(UserPrivilegeSet userPrivilegeSet)
    {
      UserPrivilegeSetDto userPrivilegeSetDto = null;
      if (userPrivilegeSet != null)
      {
        userPrivilegeSetDto = new UserPrivilegeSetDto();
        userPrivilegeSetDto.Id = userPrivilegeSet.Id;
        userPrivilegeSetDto.UserId = userPrivilegeSet.UserId;
        // A present set yields a nested DTO with a non-null item list, because PrivilegeSet.ToDto
        // reads the lazy PrivilegeSetItemList getter.
        userPrivilegeSetDto.PrivilegeSet = Entities.PrivilegeSet.ToDto(userPrivilegeSet.PrivilegeSet);
      }
      return userPrivilegeSetDto;
    }

    /// <summary>
    /// An empty list returns an empty list; only a null list returns null.
    /// </summary>
    public static List<UserPrivilegeSet> FromDto(IList<UserPrivilegeSetDto> userPrivilegeSetDtoList)
    {
      List<UserPrivilegeSet> userPrivilegeSetList = null;
      if (userPrivilegeSetDtoList != null)
      {
        userPrivilegeSetList = new List<UserPrivilegeSet>();
        foreach (var userPrivilegeSetDto in userPrivilegeSetDtoList)
        {
          userPrivilegeSetList.Add(FromDto(userPrivilegeSetDto));
        }
      }
      return userPrivilegeSetList;
    }

    /// <summary>
    /// Each element goes through ToDto in turn, so a null element becomes a null DTO entry.
    /// </summary>
    public static List<UserPrivilegeSetDto> ToDto(IList<UserPrivilegeSet> userPrivilegeSetList)
    {
      List<UserPrivilegeSetDto> userPrivilegeSetDtoList = null;
      if (userPrivilegeSetList != null)
      {
        userPrivilegeSetDtoList = new List<UserPrivilegeSetDto>();
        foreach (var userPrivilegeSet in userPrivilegeSetList)
        {
          userPrivilegeSetDtoList.Add(ToDto(userPrivilegeSet));
        }
      }
      return userPrivilegeSetDtoList;
    }
  }
}
