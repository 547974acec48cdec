/*
 * Stores per-user profile details such as the log-on type, the last log-on time, an image path and
 * a department name, and maps them field for field to and from UserInfoDto. Both directions copy
 * the same seven values: Id, LastChangedDate and the five own properties. There are no nested
 * objects to convert. The list overloads apply the single-object conversion to each element and
 * return null for a null list.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Users.Entities
{
  [Schema(classType: ClassType.References)]
  public class UserInfo : BaseEntity
  {
    #region Private Members
    /// <summary>
    /// The user is held only by its id string, so this entity does not load or validate the user.
    /// </summary>
    private string userId;
    private LogOnTypeOption logOnType;
    /// <summary>
    /// Nullable. A null value passes through both conversions unchanged.
    /// </summary>
    private DateTime? lastLogOnDateTime;
    private string imagePath;
    private string departmentName;
    #endregion

    #region Public Properties
    public virtual string UserId
    {
      get { return userId; }
      set { userId = value; }
    }

    public virtual LogOnTypeOption LogOnType
    {
      get { return logOnType; }
      set { logOnType = value; }
    }

    public virtual DateTime? LastLogOnDateTime
    {
      get { return lastLogOnDateTime; }
      set { lastLogOnDateTime = value; }
    }

    public virtual string ImagePath
    {
      get { return imagePath; }
      set { imagePath = value; }
    }

    public virtual string DepartmentName
    {
      get { return departmentName; }
      set { departmentName = value; }
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Convert UserInfo Entity to UserInfoDto
    /// </summary>
    public static UserInfoDto ToDto(UserInfo userInfo)
    {
      // A null entity gives a null DTO. Values are assigned directly, so the DTO and the entity
      // end up with the same string references.
      UserInfoDto userInfoDto = null;
      if (userInfo != null)
      {
        userInfoDto = new UserInfoDto();
        userInfoDto.Id = userInfo.Id;
        userInfoDto.LastChangedDate = userInfo.LastChangedDate;
        userInfoDto.UserId = userInfo.UserId;
        userInfoDto.LogOnType = userInfo.LogOnType;
        userInfoDto.LastLogOnDateTime = userInfo.LastLogOnDateTime;
        userInfoDto.ImagePath = userInfo.ImagePath;
        userInfoDto.DepartmentName = userInfo.DepartmentName;
      }

      return userInfoDto;
    }

    /// <summary>
    /// Convert UserInfoDto to UserInfo entity
    /// </summary>
    public static UserInfo FromDto(UserInfoDto userInfoDto)
    {
      // The mirror of ToDto, assigning the same seven values in the other direction. Null input
      // returns null.
      UserInfo userInfo = null;
      if (userInfoDto != null)
      {
        userInfo = new UserInfo();
        userInfo.Id = userInfoDto.Id;
        userInfo.LastChangedDate = userInfoDto.LastChangedDate;
        userInfo.UserId = userInfoDto.UserId;
        userInfo.LogOnType = userInfoDto.LogOnType;
        userInfo.LastLogOnDateTime = userInfoDto.LastLogOnDateTime;
        userInfo.ImagePath = userInfoDto.ImagePath;
        userInfo.DepartmentName = userInfoDto.DepartmentName;

      }

      return userInfo;
    }

    //
    // Convert list of UserInfo entities to a list of UserInfoDtos
    //
    public static List<UserInfoDto> ToDto(IList<UserInfo> userInfoList)
    {
      // Null gives null, an empty list gives an empty list, and each entry, null ones included,
      // converts in order.
      List<UserInfoDto> userInfoDtoList = null;
      if (userInfoList != null)
      {
        userInfoDtoList = new List<UserInfoDto>();
        foreach (UserInfo userInfo in userInfoList)
        {
          userInfoDtoList.Add(ToDto(userInfo));
        }
      }

      return userInfoDtoList;
    }

    //
    // Convert list of UserInfoDtos to a list of UserInfo entities
    //
    public static List<UserInfo> FromDto(List<UserInfoDto> userInfoDtoList)
    {
      List<UserInfo> userInfoList = null;
      if (userInfoDtoList != null)
      {
        userInfoList = new List<UserInfo>();
        foreach (UserInfoDto userInfoDto in userInfoDtoList)
        {
          userInfoList.Add(FromDto(userInfoDto));
        }
      }

      return userInfoList;
    }
    #endregion
  }
}
