/*
 * Describes a category of application settings by its category string and the keys and values of
 * its display name and description. It converts to and from ApplicationSettingCategoryDto. The
 * single-item converters map SettingsNameKey and SettingsDescriptionKey onto the DTO's NameKey and
 * DescriptionKey. The list converters call them item by item, keeping order and null elements.
 * Both directions return null for null input.
 */
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Entities;
using System.Collections.Generic;

namespace Dorneno.Kcs.Configuration.Entities;
public class ApplicationSettingCategory : BaseEntity
{
    #region Properties
    /// <summary>
    /// These fields are public and also back the properties below. ToDto reads two of them
    /// directly, which gives the same values as the properties because the properties only wrap the
    /// fields.
    /// </summary>
    public string category;
    public string settingsNameKey;
    public string settingsDescriptionKey;
    public string settingsNameValue;
    public string settingsDescriptionValue;

    public virtual string Category
    {
        get { return category; }
        set { category = value; }
    }

    public virtual string SettingsNameKey
    {
        get { return settingsNameKey; }
        set { settingsNameKey = value; }
    }
    public virtual string SettingsDescriptionKey
    {
        get { return settingsDescriptionKey; }
        set { settingsDescriptionKey = value; }
    }
    public virtual string SettingsNameValue
    {
        get { return settingsNameValue; }
        set { settingsNameValue = value; }
    }
    public virtual string SettingsDescriptionValue
    {
        get { return settingsDescriptionValue; }
        set { settingsDescriptionValue = value; }
    }
    #endregion
    #region Static Methods

    /// <summary>
    /// Copies only Id, Category and the two keys. SettingsNameValue and SettingsDescriptionValue
    /// stay null on the new entity. So a DTO taken to an entity and back comes out with null
    /// NameValue and DescriptionValue, even if the original DTO had them set.
    /// </summary>
    public static ApplicationSettingCategory FromDto(ApplicationSettingCategoryDto applicationSettingCategoryDto)
    {
        ApplicationSettingCategory applicationSettingCategory = null;
        if (applicationSettingCategoryDto != null)
        {
            applicationSettingCategory = new ApplicationSettingCategory();
            applicationSettingCategory.Id = applicationSettingCategoryDto.Id;
            applicationSettingCategory.Category = applicationSettingCategoryDto.Category;
            applicationSettingCategory.SettingsNameKey = applicationSettingCategoryDto.NameKey;
            applicationSettingCategory.SettingsDescriptionKey = applicationSettingCategoryDto.DescriptionKey;
        }
        return applicationSettingCategory;
    }

    /// <summary>
    /// Copies Id, Category, both keys and both values. A null category returns null, which is how
    /// ApplicationSetting.ToDto ends up with a null Category.
    /// </summary>
    public static ApplicationSettingCategoryDto ToDto(ApplicationSettingCategory applicationSettingCategory)
    {
        ApplicationSettingCategoryDto applicationSettingCategoryDto = null;
        if (applicationSettingCategory != null)
        {
            applicationSettingCategoryDto = new ApplicationSettingCategoryDto();
            applicationSettingCategoryDto.Id = applicationSettingCategory.Id;
            applicationSettingCategoryDto.Category = applicationSettingCategory.Category;
            applicationSettingCategoryDto.NameKey = applicationSettingCategory.SettingsNameKey;
            applicationSettingCategoryDto.NameValue = applicationSettingCategory.settingsNameValue;
            applicationSettingCategoryDto.DescriptionKey = applicationSettingCategory.SettingsDescriptionKey;
            applicationSettingCategoryDto.DescriptionValue = applicationSettingCategory.settingsDescriptionValue;
        }
        return applicationSettingCategoryDto;
    }

    /// <summary>
    /// A null list returns null. Each element goes through the single-item FromDto, so null
    /// elements stay null and order is kept.
    /// </summary>
    public static List<ApplicationSettingCategory> FromDto(List<ApplicationSettingCategoryDto> applicationSettingCategoryDtoList)
    {
        List<ApplicationSettingCategory> applicationSettingCategoryList = null;
        if (applicationSettingCategoryDtoList != null)
        {
            applicationSettingCategoryList = new List<ApplicationSettingCategory>();
            foreach (ApplicationSettingCategoryDto accd in applicationSettingCategoryDtoList)
            {
                applicationSettingCategoryList.Add(FromDto(accd));
            }
        }
        return applicationSettingCategoryList;
    }

    /// <summary>
    /// Same pattern in the other direction: a null list gives null, and each element, null or not,
    /// maps to one entry in the same position.
    /// </summary>
    public static List<ApplicationSettingCategoryDto> ToDto(IList<ApplicationSettingCategory> applicationSettingCategoryList)
    {
        List<ApplicationSettingCategoryDto> applicationSettingCategoryDtoList = null;
        if (applicationSettingCategoryList != null)
        {
            applicationSettingCategoryDtoList = new List<ApplicationSettingCategoryDto>();
            foreach (ApplicationSettingCategory asc in applicationSettingCategoryList)
            {
                applicationSettingCategoryDtoList.Add(ToDto(asc));
            }
        }
        return applicationSettingCategoryDtoList;
    }
    #endregion
}
