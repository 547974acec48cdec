using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;


namespace Dorneno.Kcs.Configuration.Dtos
{
    /// <summary>
    /// ConfigurationVariableDto
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.POJO)]
    public class ConfigurationVariableDto : BaseDto
    {
        /// <summary>
        /// Namespace of the variable to store e.g. Application.Category
        /// </summary>
        public string NamespaceFqdn;

        /// <summary>
        /// Variable name
        /// </summary>
        public string Name;

        /// <summary>
        /// Variable value
        /// </summary>
        public string Value;        

        /// <summary>
        /// HelpContextKey
        /// </summary>
        public string HelpContextKey;

        /// <summary>
        /// Is indicator value is to be encrypted
        /// </summary>
        public bool IsEncrypted = false;       

        /// <summary>
        /// Value type
        /// </summary>
        public ConfigurationValueType ValueType;

        /// <summary>
        /// Does this need to be shown in the setting screen.
        /// </summary>
        public bool IsSettingVisible;

        /// <summary>
        /// Is advanced setting
        /// </summary>
        public bool IsAdvanced;

        /// <summary>
        /// VariableParameter
        /// </summary>
        public string VariableParameter;

        /// <summary>
        /// NameKey
        /// </summary>
        public string NameKey;

        /// <summary>
        /// NameValue
        /// </summary>
        public string NameValue;

        /// <summary>
        /// HelpContextValue
        /// </summary>
        public string HelpContextValue;

        /// <summary>
        /// Order to display
        /// </summary>
        public int DisplayOrder;

        /// <summary>
        /// Is environment depended? if so how?
        /// </summary>
        public EnvironmentDependancyStatus IsEnvironmentDependant;

        /// <summary>
        /// FQDN of related BaseDto
        /// </summary>
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.ConfigurationVariable;

    }
}
