/*
 * Maps theme entities to and from their DTOs and holds a theme's persisted fields. Each direction
 * has a single-item converter and a list overload that runs it over every element. Nested settings
 * are handed to ThemeSetting's converters. Keywords are one space-separated string on the entity
 * and a list of words on the DTO.
 */
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Entities;
using DTO = Dorneno.Kcs.Themes.Dtos;

namespace Dorneno.Kcs.Themes.Entities
{
	[Schema(ClassType.Entity)]
  public class Theme : BaseEntity
  {
    #region Private fields

    private string _title;
    private string _description;
    private string _keywords;
    private string _createdBy;
    private IList<ThemeSetting> _settings;
    private bool _showOnDashboard;
    private string _sourceConfigurationId;
    private bool _isPublished;
    private string _manageLocalGroupPrivilege;

    #endregion

    #region Public methods

    /// <summary>
    /// Null input returns null rather than an empty list; each element goes through the single-item
    /// ToDto, so a null entry maps to a null entry.
    /// </summary>
    public static List<DTO.ThemeDto> ToDto(IList<Theme> ThemeList)
    {
      if (ThemeList == null)
        return null;

      return ThemeList.Select(ToDto).ToList();
    }

    public static DTO.ThemeDto ToDto(Theme Theme)
    {
      DTO.ThemeDto dto = null;
      if (Theme != null)
      {
        dto = new DTO.ThemeDto();
        dto.Id = Theme.Id;
        dto.Title = Theme.Title;
        dto.Description = Theme.Description;
        // FormattedDescription receives the raw Description text unchanged; no formatting is
        // applied here.
        dto.FormattedDescription = Theme.Description;
        // Splitting on single spaces with RemoveEmptyEntries drops runs of spaces, and Distinct
        // keeps the first occurrence of each word in order, so "red  blue red" becomes ["red",
        // "blue"]; null or empty text gives an empty list, never null.
        dto.Keywords = string.IsNullOrEmpty(Theme.Keywords) ? new List<string>() : Theme.Keywords.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
        dto.CreatedBy = Theme.CreatedBy;
        dto.LastChangedDate = Theme.LastChangedDate;
        // A null Settings list stays null on the DTO.
        dto.Settings = ThemeSetting.ToDto(Theme.Settings);
        dto.ShowOnDashboard = Theme.ShowOnDashboard;
        dto.SourceConfigurationId = Theme.SourceConfigurationId;
        dto.IsPublished = Theme.IsPublished;
        dto.ManageLocalGroupPrivilege = Theme.ManageLocalGroupPrivilege;
      }
      return dto;
    }

    public static Theme FromDto(DTO.ThemeDto ThemeDto)
    {
      Theme entity = null;
      if (ThemeDto != null)
      {
        entity = new Theme();
        entity.Id = ThemeDto.Id;
        entity.Title = ThemeDto.Title;
        entity.Description = ThemeDto.Description;
        // Words are joined with single spaces so ToDto can split them back; duplicates survive
        // here and are only removed on the way out, so ["a", "a"] is stored as "a a" and read back
        // as ["a"].
        entity.Keywords = string.Join(" ", ThemeDto.Keywords);
        entity.CreatedBy = ThemeDto.CreatedBy;
        // A missing date is filled with the current local time, so the entity always has a
        // LastChangedDate after conversion.
        entity.LastChangedDate = ThemeDto.LastChangedDate ?? DateTime.Now;
        entity.Settings = ThemeSetting.FromDto(ThemeDto.Settings);
        entity.ShowOnDashboard = ThemeDto.ShowOnDashboard;
        entity.SourceConfigurationId = ThemeDto.SourceConfigurationId;
        entity.IsPublished = ThemeDto.IsPublished;
        entity.ManageLocalGroupPrivilege = ThemeDto.ManageLocalGroupPrivilege;
      }
      return entity;
    }

    /// <summary>
    /// Mirrors the list ToDto: null gives null, and each DTO goes through the single-item FromDto.
    /// </summary>
    public static List<Theme> FromDto(IList<DTO.ThemeDto> ThemeDtoList)
    {
      if (ThemeDtoList == null)
        return null;
      return ThemeDtoList.Select(FromDto).ToList();
    }

    #endregion

    #region Public properties

    public virtual string Title
    {
      get { return _title; }
      set { _title = value; }
    }
    public virtual string Description
    {
      get { return _description; }
      set { _description = value; }
    }
    public virtual string Keywords
    {
      get { return _keywords; }
      set { _keywords = value; }
    }
    public virtual string CreatedBy
    {
      get { return _createdBy; }
      set { _createdBy = value; }
    }
    public virtual IList<ThemeSetting> Settings
    {
      get { return _settings; }
      set { _settings = value; }
    }
    public virtual bool ShowOnDashboard
    {
      get { return _showOnDashboard; }
      set { _showOnDashboard = value; }
    }
    public virtual string SourceConfigurationId
    {
      get { return _sourceConfigurationId; }
      set { _sourceConfigurationId = value; }
    }
    public virtual bool IsPublished
    {
      get { return _isPublished; }
      set { _isPublished = value; }
    }
    public virtual string ManageLocalGroupPrivilege
    {
      get { return _manageLocalGroupPrivilege; }
      set { _manageLocalGroupPrivilege = value; }
    }

    #endregion
  }
}
