/*
 * Maps a privilege definition between its entity form and PrivilegeDto, field by field, in both
 * directions. Single-object converters return null for null input. The list converters call them
 * once per element, so a null list yields null and a null element yields a null entry. The nested
 * Entity is converted through the Core entity converters in both directions, and the base Id is
 * carried across as is.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Privileges.Dtos;

namespace Dorneno.Kcs.Privileges.Entities
{
  [Schema(ClassType.Entity)]
  public class Privilege : BaseEntity
  {
    public virtual PrivilegeType PrivilegeType { get; set; }
    public virtual string NameKey { get; set; }
    public virtual string DescriptionKey { get; set; }

    /// <summary>
    /// An enum class specifying which operation is managed by the privilege.
    /// An operation describes the level of authorization needed to use some resource.
    /// e.g.
    /// - Write
    /// - ReadWrite
    /// - Read
    /// - Execute
    /// </summary>
    public virtual OperationType OperationType { get; set; }

    /// <summary>
    /// The Entity on which the privilege is used
    /// </summary>
    public virtual Core.Entities.Entity Entity {  get; set; }
    public virtual PrivilegeAccessType AccessType { get; set; }

    /// <summary>
    /// Builds a new Privilege from the DTO; null in gives null out, so callers must check the
    /// result.
    /// </summary>
    public static Privilege FromDto(PrivilegeDto privilegeDto)
    {
      Privilege privilege = null;
      if (privilegeDto != null)
      {
        privilege = new Privilege();
        privilege.Id = privilegeDto.Id;
        privilege.PrivilegeType = privilegeDto.PrivilegeType;
        privilege.NameKey = privilegeDto.NameKey;
        privilege.DescriptionKey = privilegeDto.DescriptionKey;
        privilege.OperationType = privilegeDto.OperationType;
        // Qualified as Core.Entities.Entity so the call names the type rather than this class's
        // Entity property.
        privilege.Entity = Core.Entities.Entity.FromDto(privilegeDto.Entity);
        privilege.AccessType = privilegeDto.AccessType;
      }
      return privilege;
    }

    public static PrivilegeDto ToDto(Privilege privilege)
    {
      PrivilegeDto privilegeDto = null;
      if (privilege != null)
      {
        privilegeDto = new PrivilegeDto();
        privilegeDto.Id = privilege.Id;
        privilegeDto.PrivilegeType = privilege.PrivilegeType;
        privilegeDto.NameKey = privilege.NameKey;
        privilegeDto.DescriptionKey = privilege.DescriptionKey;
        privilegeDto.OperationType = privilege.OperationType;
        privilegeDto.Entity = Core.Entities.Entity.ToDto(privilege.Entity);
        privilegeDto.AccessType = privilege.AccessType;
      }
      return privilegeDto;
    }

    /// <summary>
    /// Keeps order and count: a DTO list of three items with one null gives a list of three with
    /// null in the same slot, and an empty list gives an empty list, not null.
    /// </summary>
    public static List<Privilege> FromDto(IList<PrivilegeDto> privilegeDtoList)
    {
      List<Privilege> privilegeList = null;
      if (privilegeDtoList != null)
      {
        privilegeList = new List<Privilege>();
        foreach (var privilegeDto in privilegeDtoList)
        {
          privilegeList.Add(FromDto(privilegeDto));
        }
      }
      return privilegeList;
    }

    public static List<PrivilegeDto> ToDto(IList<Privilege> privilegeList)
    {
      List<PrivilegeDto> privilegeDtoList = null;
      if (privilegeList != null)
      {
        privilegeDtoList = new List<PrivilegeDto>();
        foreach (var privilege in privilegeList)
        {
          privilegeDtoList.Add(ToDto(privilege));
        }
      }
      return privilegeDtoList;
    }
  }
}
