/*
 * Represents one privilege that is allowed or denied for a single user, with an optional validity
 * window, a target entity and an allowed-data string. It converts to and from UserPrivilegeDto.
 * The nested Privilege and Entity are converted by their own FromDto and ToDto. On the way to the
 * DTO, the flat PrivilegeId and EntityId are filled from those nested objects when present. The
 * list overloads call the single-object versions per element.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Dtos;

namespace Dorneno.Kcs.Users.Entities
{
  [Schema(classType: ClassType.References)]
  public class UserPrivilege: BaseEntity
  {
    #region Public Properties

    public virtual Privilege Privilege{ get; set; }
    /// <summary>
    /// The user is referenced only by id string. Unlike the other properties, this one is not
    /// virtual.
    /// </summary>
    public string UserId { get; set; }
    public virtual Entity Entity { get; set; }
    public virtual bool Allow { get; set; }
    /// <summary>
    /// Nullable validity bounds, copied as-is. Nothing here compares them or checks them against
    /// the current time.
    /// </summary>
    public virtual DateTime? ValidFrom { get; set; }
    public virtual DateTime? ValidTo { get; set; }
    public virtual string AllowedData { get; set; }

    #endregion

    #region Public Methods

    /// <summary>
    /// Convert UserPrivilegeDto to UserPrivilege
    /// </summary>
    public static UserPrivilege FromDto(UserPrivilegeDto userPrivilegeDto)
    {
      // A null DTO gives null. The links come only from the nested Privilege and Entity DTOs; the
      // DTO's flat PrivilegeId and EntityId are not read.
      UserPrivilege userPrivilege = null;
      if (userPrivilegeDto != null)
      {
        userPrivilege = new UserPrivilege();
        userPrivilege.Id = userPrivilegeDto.Id;
        userPrivilege.Allow = userPrivilegeDto.Allow;
        userPrivilege.Privilege = Privilege.FromDto(userPrivilegeDto.Privilege);
        userPrivilege.UserId = userPrivilegeDto.UserId;
        userPrivilege.ValidFrom = userPrivilegeDto.ValidFrom;
        userPrivilege.ValidTo = userPrivilegeDto.ValidTo;
        userPrivilege.Entity = Entity.FromDto(userPrivilegeDto.Entity);
        userPrivilege.ObjectSource = userPrivilegeDto.ObjectSource;
        userPrivilege.AllowedData = userPrivilegeDto.AllowedData;
      }

      return userPrivilege;
    }


    /// <summary>
    /// Convert UserPrivilege to UserPrivilegeDto
    /// </summary>
    public static UserPrivilegeDto ToDto(UserPrivilege userPrivilege)
    {
      // Null input gives null. Otherwise the scalars are copied and the nested objects are
      // converted.
      UserPrivilegeDto userPrivilegeDto = null;
      if (userPrivilege != null)
      {
        userPrivilegeDto = new UserPrivilegeDto();
        userPrivilegeDto.Id = userPrivilege.Id;
        userPrivilegeDto.Allow = userPrivilege.Allow;
        userPrivilegeDto.Privilege = Privilege.ToDto(userPrivilege.Privilege);
        // The check is on the entity's Privilege, so reading Id cannot throw on a null privilege,
        // and PrivilegeId keeps the DTO's default in that case.
        if (userPrivilege.Privilege != null)
        {
          userPrivilegeDto.PrivilegeId = userPrivilege.Privilege.Id;
        }
        userPrivilegeDto.UserId = userPrivilege.UserId;
        userPrivilegeDto.ValidFrom = userPrivilege.ValidFrom;
        userPrivilegeDto.ValidTo = userPrivilege.ValidTo;
        userPrivilegeDto.Entity = Entity.ToDto(userPrivilege.Entity);
        // The flat id comes from Entity.EntityId, not Entity.Id.
        if (userPrivilege.Entity != null)
        {
          userPrivilegeDto.EntityId = userPrivilege.Entity.EntityId;
        }
        userPrivilegeDto.ObjectSource = userPrivilege.ObjectSource;
        userPrivilegeDto.AllowedData = userPrivilege.AllowedData;
      }

      return userPrivilegeDto;
    }

    /// <summary>
    /// Convert a List of UserPrivilegeDto to a List of UserPrivilege
    /// </summary>
    public static List<UserPrivilege> FromDto(IList<UserPrivilegeDto> userPrivilegeDtoList)
    {
      // Null gives null and empty gives empty. Each element, null ones included, maps one to one
      // in order.
      List<UserPrivilege> userPrivilegeList = null;
      if (userPrivilegeDtoList != null)
      {
        userPrivilegeList = new List<UserPrivilege>();
        foreach (UserPrivilegeDto userPrivilegeDto in userPrivilegeDtoList)
        {
          userPrivilegeList.Add(FromDto(userPrivilegeDto));
        }
      }

      return userPrivilegeList;
    }

    /// <summary>
    /// Convert a List of UserPrivilege to a List of UserPrivilegeDto
    /// </summary>
    public static List<UserPrivilegeDto> ToDto(IList<UserPrivilege> userPrivilegeList)
    {
      // Same shape as the FromDto list overload: equal count, same order, and null for a null
      // list.
      List<UserPrivilegeDto> userPrivilegeDtoList = null;
      if (userPrivilegeList != null)
      {
        userPrivilegeDtoList = new List<UserPrivilegeDto>();
        foreach (UserPrivilege userPrivilege in userPrivilegeList)
        {
          userPrivilegeDtoList.Add(ToDto(userPrivilege));
        }
      }
      return userPrivilegeDtoList;
    }

    #endregion
  }
}
