using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;


namespace Dorneno.Kcs.Configuration.Dtos
{
    /// <summary>
    /// ApplicationSettingDto
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.POJO)]
    public class ApplicationSettingDto : BaseDto
    {
        /// <summary>
        /// Configuration key
        /// </summary>
        public string Key;

        /// <summary>
        /// Configuration value
        /// </summary>
        public string Value;

        /// <summary>
        /// Type of the configuration specified in Value
        /// </summary>
        public ConfigurationValueType ValueType;

        /// <summary>
        /// ApplicationSettingCategory
        /// </summary>
        public ApplicationSettingCategoryDto Category;

        /// <summary>
        /// Does this need to be shown in the screen.
        /// </summary>
        public bool IsSettingVisible;

        /// <summary>
        /// NameKey
        /// </summary>
        public string NameKey;

        /// <summary>
        /// NameValue
        /// </summary>
        public string NameValue;

        /// <summary>
        /// Is advanced setting
        /// </summary>
        public bool IsAdvanced;

        /// <summary>
        /// Order to display
        /// </summary>
        public int DisplayOrder;

        /// <summary>
        /// How value update on update action
        /// </summary>
        public SettingUpdateAction ValueUpdateAction;

        /// <summary>
        /// Is web.config setting?
        /// </summary>
        public bool IsWebConfigSetting;

        /// <summary>
        /// Is environment depended? if so how?
        /// </summary>
        public EnvironmentDependancyStatus IsEnvironmentDependant;

        /// <summary>
        /// RelatedEntityFqdn
        /// </summary>
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.ApplicationSetting;
    }
}
