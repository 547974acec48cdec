/*
 * Carries one application setting and converts it to and from ApplicationSettingDto. The setting
 * is a key and value with its value type, category, display name key and value, visibility,
 * ordering and environment flags. The single-item converters copy member by member and pass the
 * category to ApplicationSettingCategory's own converters. The list converters loop over the
 * single-item ones. Each converter returns null for null input, not an empty object or list.
 */
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;

namespace Dorneno.Kcs.Configuration.Entities;
public class ApplicationSetting : BaseEntity
{
    #region Properties
    private string settingKey;
    private string settingValue;
    private ConfigurationValueType valueType;
    private ApplicationSettingCategory category;
    private bool isSettingVisible;
    private string nameValue;
    private string nameKey;
    private bool isAdvanced;
    private int displayOrder;
    private bool isWebConfigSetting;
    /// <summary>
    /// Holds an EnvironmentDependancyStatus value rather than a bool, and both converters copy it
    /// unchanged.
    /// </summary>
    private EnvironmentDependancyStatus isEnvironmentDependant;

    public virtual string NameKey
    {
        get { return nameKey; }
        set { nameKey = value; }
    }

    public virtual string NameValue
    {
        get { return nameValue; }
        set { nameValue = value; }
    }

    public virtual string Key
    {
        get { return settingKey; }
        set { settingKey = value; }
    }

    public virtual string Value
    {
        get { return settingValue; }
        set { settingValue = value; }
    }

    public virtual ConfigurationValueType ValueType
    {
        get { return valueType; }
        set { valueType = value; }
    }

    public virtual ApplicationSettingCategory Category
    {
        get { return category; }
        set { category = value; }
    }

    public virtual bool IsSettingVisible
    {
        get { return isSettingVisible; }
        set { isSettingVisible = value; }
    }

    public virtual bool IsAdvanced
    {
        get { return isAdvanced; }
        set { isAdvanced = value; }
    }

    public virtual int DisplayOrder
    {
        get { return displayOrder; }
        set { displayOrder = value; }
    }

    /// <summary>
    /// Unlike the other properties this one is not virtual, so a subclass cannot override it.
    /// </summary>
    public bool IsWebConfigSetting
    {
        get { return isWebConfigSetting; }
        set { isWebConfigSetting = value; }
    }

    public virtual EnvironmentDependancyStatus IsEnvironmentDependant
    {
        get { return isEnvironmentDependant; }
        set { isEnvironmentDependant = value; }
    }
    #endregion
    #region Static Methods
    /// <summary>
    /// Builds a new DTO from the entity, and null in gives null out. The category goes through
    /// ApplicationSettingCategory.ToDto, so a null Category gives a null dto.Category. Id and
    /// LastChangedDate are read from the members inherited from BaseEntity.
    /// </summary>
    public static ApplicationSettingDto ToDto(ApplicationSetting applicationSetting)
    {
        ApplicationSettingDto dto = null;
        if (applicationSetting != null)
        {
            dto = new ApplicationSettingDto();
            dto.Id = applicationSetting.Id;
            dto.Key = applicationSetting.Key;
            dto.Value = applicationSetting.Value;
            dto.ValueType = applicationSetting.ValueType;
            dto.IsSettingVisible = applicationSetting.IsSettingVisible;
            dto.Category = ApplicationSettingCategory.ToDto(applicationSetting.Category);
            dto.LastChangedDate = applicationSetting.LastChangedDate;
            dto.NameKey = applicationSetting.NameKey;
            dto.NameValue = applicationSetting.NameValue;
            dto.IsAdvanced = applicationSetting.IsAdvanced;
            dto.DisplayOrder = applicationSetting.DisplayOrder;
            dto.IsWebConfigSetting = applicationSetting.IsWebConfigSetting;
            dto.IsEnvironmentDependant = applicationSetting.IsEnvironmentDependant;
        }

        return dto;
    }

    /// <summary>
    /// Builds a new entity from a DTO, and null in gives null out. NameValue is the one property
    /// that ToDto writes but this method does not set, so it stays null on the new entity. The
    /// category goes through ApplicationSettingCategory.FromDto, which also copies only part of the
    /// category.
    /// </summary>
    public static ApplicationSetting FromDto(ApplicationSettingDto applicationSettingDto)
    {
        ApplicationSetting entity = null;
        if (applicationSettingDto != null)
        {
            entity = new ApplicationSetting();
            entity.Id = applicationSettingDto.Id;
            entity.Key = applicationSettingDto.Key;
            entity.Value = applicationSettingDto.Value;
            entity.ValueType = applicationSettingDto.ValueType;
            entity.IsSettingVisible = applicationSettingDto.IsSettingVisible;
            entity.Category = ApplicationSettingCategory.FromDto(applicationSettingDto.Category);
            entity.LastChangedDate = applicationSettingDto.LastChangedDate;
            entity.NameKey = applicationSettingDto.NameKey;
            entity.IsAdvanced = applicationSettingDto.IsAdvanced;
            entity.DisplayOrder = applicationSettingDto.DisplayOrder;
            entity.IsWebConfigSetting = applicationSettingDto.IsWebConfigSetting;
            entity.IsEnvironmentDependant = applicationSettingDto.IsEnvironmentDependant;
        }

        return entity;
    }

    /// <summary>
    /// Converts each entity in order, so positions are kept. A null element becomes a null entry
    /// because the single-item ToDto returns null for it. A null list returns null, and an empty
    /// list returns an empty list.
    /// </summary>
    public static List<ApplicationSettingDto> ToDto(IList<ApplicationSetting> applicationSettingList)
    {
        List<ApplicationSettingDto> dtoList = null;
        if(applicationSettingList != null)
        {
            dtoList = new List<ApplicationSettingDto>();
            foreach (ApplicationSetting applicationSetting in applicationSettingList)
            {
                dtoList.Add(ToDto(applicationSetting));
            }
        }

        return dtoList;
    }

    /// <summary>
    /// Mirror of the list ToDto: order is kept, null elements stay null, a null list returns null
    /// and an empty list returns an empty list.
    /// </summary>
    public static List<ApplicationSetting> FromDto(List<ApplicationSettingDto> applicationSettingDtoList)
    {
        List<ApplicationSetting> entityList = null;
        if(applicationSettingDtoList != null)
        {
            entityList = new List<ApplicationSetting>();
            foreach (ApplicationSettingDto applicationSettingDto in applicationSettingDtoList)
            {
                entityList.Add(FromDto(applicationSettingDto));
            }
        }
        
        return entityList;
    }
    #endregion
}
