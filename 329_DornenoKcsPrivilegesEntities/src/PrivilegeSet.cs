/*
 * Holds a named group of privilege set items and converts it to and from PrivilegeSetDto. Both
 * list-valued properties create an empty list when read while null, so reads never return null
 * even after null is assigned. Conversion carries Id, Name and LastChangedDate and delegates the
 * item list to PrivilegeSetItem's list converters. UserIdList is not converted in either
 * direction.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Privileges.Dtos;

namespace Dorneno.Kcs.Privileges.Entities
{
  [Schema(ClassType.Entity)]
  public class PrivilegeSet : BaseEntity
  {
    private string name;
    private IList<PrivilegeSetItem> privilegeSetItemList;
    public virtual string Name
    {
      get { return name; }
      set { name = value; }
    }

    private IList<string> userIdList;

    /// <summary>
    /// PrivilegeSetItems that are linked to this PrivilegeSet
    /// </summary>
    public IList<PrivilegeSetItem> PrivilegeSetItemList
    {
      // A null backing field is replaced by a new empty list and stored, so items added to the
      // returned list stay on this set.
      get 
      {
        if (privilegeSetItemList == null)
          privilegeSetItemList = new List<PrivilegeSetItem>();
        return privilegeSetItemList; 
      }
      set { privilegeSetItemList = value; }
    }

    /// <summary>
    /// Only required for processing on the client
    /// </summary>
    public IList<string> UserIdList
    {
      // Same lazy creation as PrivilegeSetItemList; assigning null makes the next read return a
      // fresh empty list.
      get 
      {
        if (userIdList == null)
          userIdList = new List<string>();
        return userIdList; 
      }
      set { userIdList = value; }
    }


    public static PrivilegeSet FromDto(PrivilegeSetDto privilegeSetDto)
    {
      PrivilegeSet privilegeSet = null;
      if (privilegeSetDto != null)
      {
        privilegeSet = new PrivilegeSet();
        privilegeSet.Id = privilegeSetDto.Id;
        privilegeSet.Name = privilegeSetDto.Name;
        privilegeSet.LastChangedDate = privilegeSetDto.LastChangedDate;
        // A DTO with a null item list leaves the field null, but the lazy getter then returns an
        // empty list, so null comes back as an empty list after a round trip.
        privilegeSet.PrivilegeSetItemList = PrivilegeSetItem.FromDto(privilegeSetDto.PrivilegeSetItemDtoList);
      }
      return privilegeSet;
    }

    public static PrivilegeSetDto ToDto(PrivilegeSet privilegeSet)
    {
      PrivilegeSetDto privilegeSetDto = null;
      if (privilegeSet != null)
      {
        privilegeSetDto = new PrivilegeSetDto();
        privilegeSetDto.Id = privilegeSet.Id;
        privilegeSetDto.Name = privilegeSet.Name;
        privilegeSetDto.LastChangedDate = privilegeSet.LastChangedDate;
        // Reads through the lazy getter, so the DTO always gets a list, empty when the set has no
        // items.
        privilegeSetDto.PrivilegeSetItemDtoList = PrivilegeSetItem.ToDto(privilegeSet.PrivilegeSetItemList);
      }
      return privilegeSetDto;
    }

    public static List<PrivilegeSet> FromDto(IList<PrivilegeSetDto> privilegeSetDtoList)
    {
      List<PrivilegeSet> privilegeSetList = null;
      if (privilegeSetDtoList != null)
      {
        privilegeSetList = new List<PrivilegeSet>();
        foreach (var privilegeSetDto in privilegeSetDtoList)
        {
          privilegeSetList.Add(FromDto(privilegeSetDto));
        }
      }
      return privilegeSetList;
    }

    public static List<PrivilegeSetDto> ToDto(IList<PrivilegeSet> privilegeSetList)
    {
      List<PrivilegeSetDto> privilegeSetDtoList = null;
      if (privilegeSetList != null)
      {
        privilegeSetDtoList = new List<PrivilegeSetDto>();
        foreach (var privilegeSet in privilegeSetList)
        {
          privilegeSetDtoList.Add(ToDto(privilegeSet));
        }
      }
      return privilegeSetDtoList;
    }
  }
}
