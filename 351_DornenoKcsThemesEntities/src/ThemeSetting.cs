/*
 * Converts theme settings between entity and DTO form, with single-item converters and list
 * overloads that apply them element by element; Theme's converters call these for its Settings
 * list. Only ThemeId, SectionType and Ordering are copied in each direction.
 */
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;
using System.Linq;
using DTO = Dorneno.Kcs.Themes.Dtos;
using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.Themes.Entities
{
	[Schema(ClassType.Entity)]
  public class ThemeSetting : BaseEntity
  {
    #region Private fields

    private string _themeId;
    /// <summary>
    /// SectionType uses the DTO enum type directly, so it is copied without any mapping in both
    /// directions.
    /// </summary>
    private DTO.ThemeSectionType _sectionType;
    private int _ordering;

    #endregion

    #region Public methods

    /// <summary>
    /// A null list gives null, and null elements become null entries.
    /// </summary>
    public static List<DTO.ThemeSettingDto> ToDto(IList<ThemeSetting> ThemeSettingList)
    {
      if (ThemeSettingList == null)
        return null;

      return ThemeSettingList.Select(ToDto).ToList();
    }

    public static DTO.ThemeSettingDto ToDto(ThemeSetting Theme)
    {
      DTO.ThemeSettingDto dto = null;
      if (Theme != null)
      {
        dto = new DTO.ThemeSettingDto();
        dto.ThemeId = Theme.ThemeId;
        dto.SectionType = Theme.SectionType;
				dto.Ordering = Theme.Ordering;
      }
      return dto;
    }

    public static ThemeSetting FromDto(DTO.ThemeSettingDto ThemeDto)
    {
      ThemeSetting entity = null;
      if (ThemeDto != null)
      {
			  entity = new ThemeSetting();
        entity.ThemeId = ThemeDto.ThemeId;
        entity.SectionType = ThemeDto.SectionType;
				entity.Ordering = ThemeDto.Ordering;
			}
      return entity;
    }

    /// <summary>
    /// Null input returns null instead of an empty list, matching the list ToDto.
    /// </summary>
    public static List<ThemeSetting> FromDto(IList<DTO.ThemeSettingDto> ThemeDtoList)
    {
      if (ThemeDtoList == null)
        return null;

      return ThemeDtoList.Select(FromDto).ToList();
    }

    #endregion

    #region Public properties

    public virtual string ThemeId
    {
      get { return _themeId; }
      set { _themeId = value; }
    }
    public virtual DTO.ThemeSectionType SectionType
    {
      get { return _sectionType; }
      set { _sectionType = value; }
    }
		public virtual int Ordering
		{
			get { return _ordering; }
			set { _ordering = value; }
		}

		#endregion
	}
}
