/*
 * Stores one key-value setting for a user and maps it to and from UserSettingsDto. Only Id, Key,
 * Value and UserId are copied in either direction. The list overloads convert each element with
 * the single-object method and return null when the list itself is null.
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
  public class UserSettings : BaseEntity
  {
    #region Private Members
    /// <summary>
    /// Exposed as Key and Value. Both are copied as plain strings, so no format is enforced here.
    /// </summary>
    private string settingsKey;
    private string settingsValue;
    private string userId;

    #endregion

    #region Public Properties

    public virtual string Key
    {
      get { return settingsKey; }
      set { settingsKey = value; }
    }

    public virtual string Value
    {
      get { return settingsValue; }
      set { settingsValue = value; }
    }

    public virtual string UserId
    {
      get { return userId; }
      set { userId = value; }
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Convert UserSettings Entity to UserSettingsDto
    /// </summary>
    public static UserSettingsDto ToDto(UserSettings userSettings)
    {
      // A null entity gives a null DTO; otherwise the four values are assigned directly.
      UserSettingsDto userSettingsDto = null;
      if (userSettings != null)
      {
        userSettingsDto = new UserSettingsDto();
        userSettingsDto.Id = userSettings.Id;
        userSettingsDto.Key = userSettings.Key;
        userSettingsDto.Value = userSettings.Value;
        userSettingsDto.UserId = userSettings.UserId;
      }

      return userSettingsDto;
    }

    /// <summary>
    /// Convert UserSettingsDto to UserSettings entity
    /// </summary>
    public static UserSettings FromDto(UserSettingsDto userSettingsDto)
    {
      // The mirror of ToDto, copying the same four values. Null input returns null.
      UserSettings userSettings = null;
      if (userSettingsDto != null)
      {
        userSettings = new UserSettings();
        userSettings.Id = userSettingsDto.Id;
        userSettings.Key = userSettingsDto.Key;
        userSettings.Value = userSettingsDto.Value;
        userSettings.UserId = userSettingsDto.UserId;
 
      }

      return userSettings;
    }

    //
    // Convert list of UserSettings entities to a list of UserSettingsDtos
    //
    public static List<UserSettingsDto> ToDto(IList<UserSettings> userSettingsList)
    {
      // Null gives null and empty gives empty. Each element, null ones included, converts in
      // order.
      List<UserSettingsDto> userSettingsDtoList = null;
      if (userSettingsList != null)
      {
        userSettingsDtoList = new List<UserSettingsDto>();
        foreach (UserSettings userSettings in userSettingsList)
        {
          userSettingsDtoList.Add(ToDto(userSettings));
        }
      }

      return userSettingsDtoList;
    }

    //
    // Convert list of UserSettingsDtos to a list of UserSettings entities
    //
    public static List<UserSettings> FromDto(List<UserSettingsDto> userSettingsDtoList)
    {
      List<UserSettings> userSettingsList = null;
      if (userSettingsDtoList != null)
      {
        userSettingsList = new List<UserSettings>();
        foreach (UserSettingsDto userSettingsDto in userSettingsDtoList)
        {
          userSettingsList.Add(FromDto(userSettingsDto));
        }
      }

      return userSettingsList;
    }
    #endregion
  }
}
