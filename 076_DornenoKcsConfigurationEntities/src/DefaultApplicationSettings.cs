using System.Collections.Generic;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Configuration.Entities
{
    /// <summary>
    /// The default application settings that the configuration manager imports into the
    /// ApplicationSettings table: the addresses the components read by key (ODataBaseURL,
    /// KcsApplicationUrl, EmployeePictureCachePath, ChatApplicationUrl). The import fills in
    /// ODataBaseURL and an empty picture cache path from the installation.
    /// </summary>
    [Schema(ClassType.ApplicationSettings)]
    public class DefaultApplicationSettings : IDefaultApplicationSettings
    {
        public IList<ApplicationSettingDto> GetSettingsList()
        {
            var general = new ApplicationSettingCategoryDto { Category = "General", NameKey = "APPSETTINGCATEGORY_GENERAL", DescriptionKey = "APPSETTINGCATEGORY_GENERAL_DESCRIPTION" };
            return new List<ApplicationSettingDto>
            {
                Setting(general, "ODataBaseURL", string.Empty, 1),
                Setting(general, "KcsApplicationUrl", string.Empty, 2),
                Setting(general, "EmployeePictureCachePath", string.Empty, 3),
                Setting(general, "ChatApplicationUrl", string.Empty, 4),
            };
        }

        private static ApplicationSettingDto Setting(ApplicationSettingCategoryDto category, string key, string value, int displayOrder)
        {
            return new ApplicationSettingDto
            {
                Key = key,
                Value = value,
                ValueType = ConfigurationValueType.String,
                Category = category,
                NameKey = "APPSETTING_" + key.ToUpperInvariant(),
                IsSettingVisible = true,
                DisplayOrder = displayOrder,
                ValueUpdateAction = SettingUpdateAction.NoUpdate,
            };
        }
    }
}
