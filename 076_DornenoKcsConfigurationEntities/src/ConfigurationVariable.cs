/*
 * Holds one configuration variable: its name, value, namespace, help and display metadata, and
 * flags for encryption, visibility, advanced status and environment dependency. All properties are
 * plain virtual accessors over private fields. The static FromDto and ToDto overloads copy fields
 * between the entity and ConfigurationVariableDto. The list overloads convert each element in
 * order. A null input gives null, and a null element gives a null entry. NameValue is written to
 * the dto but not read back by FromDto. HelpContextValue is copied in neither direction.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using System;
using Dtos = Dorneno.Kcs.Configuration.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Configuration.Entities
{
	/// <summary>
	/// Id and LastChangedDate, used in the conversions below, are inherited from BaseEntity.
	/// </summary>
	public class ConfigurationVariable : BaseEntity
	{
		#region Constructors

		public ConfigurationVariable()
		{
		}

		/// <summary>
		/// Sets only the name and value. Every other field keeps its default: null for strings,
		/// false for flags, 0 for DisplayOrder.
		/// </summary>
		public ConfigurationVariable(String name, String value)
		{
			this.name = name;
			// The value is kept in configValue and exposed through the Value property.
			configValue = value;
		}

		#endregion

		#region Properties

		private string namespaceFqdn;
		private string name;
		private string configValue;
		private string helpContextKey;
		/// <summary>
		/// Marks whether Value holds encrypted text. Nothing here encrypts or decrypts it.
		/// </summary>
		private Boolean isEncrypted;
		private ConfigurationValueType valueType;
		private Boolean isSettingVisible;
		/// <summary>
		/// Copied to and from the dto unchanged. This class never reads it.
		/// </summary>
		private string variableParameter;
		/// <summary>
		/// Copied from the dto. NameValue is separate and is not filled by FromDto.
		/// </summary>
		private string nameKey;
		private string nameValue;
		private string helpContextValue;
		private Boolean isAdvanced;
        /// <summary>
        /// Copied to and from the dto. Nothing in this class sorts by it.
        /// </summary>
        private int displayOrder;
        private EnvironmentDependancyStatus isEnvironmentDependant;

		public virtual String NamespaceFqdn
		{ get { return namespaceFqdn; } set { namespaceFqdn = value; } }
		/// <summary>
		/// The two-argument constructor sets this backing field directly, without going through
		/// this setter.
		/// </summary>
		public virtual String Name { get { return name; } set { name = value; } }
		/** Plain or encrypted  value of the variable */
		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public virtual String Value { get { return configValue; } set { configValue = value; } }

		public virtual String HelpContextKey
		{
			get { return helpContextKey; }
			set { helpContextKey = value; }
		}

		public virtual Boolean IsEncrypted { get { return isEncrypted; } set { isEncrypted = value; } }

		public virtual ConfigurationValueType ValueType { get { return valueType; } set { valueType = value; } }

		public virtual Boolean IsSettingVisible { get { return isSettingVisible; } set { isSettingVisible = value; } }

		public virtual string VariableParameter { get { return variableParameter; } set { variableParameter = value; } }

		public virtual string NameKey
		{
			get { return nameKey; }
			set { nameKey = value; }
		}

		public virtual string NameValue { get { return nameValue; } set { nameValue = value; } }
		public virtual string HelpContextValue { get { return helpContextValue; } set { helpContextValue = value; } }
		public virtual Boolean IsAdvanced { get { return isAdvanced; } set { isAdvanced = value; } }

        /// <summary>
        /// Gets or sets the display order.
        /// </summary>
        /// <value>
        /// The display order.
        /// </value>
        public virtual int DisplayOrder
        {
            get { return displayOrder; }
            set { displayOrder = value; }
        }
        /// <summary>
        /// Gets or sets whether the variable depends on the environment.
        /// </summary>
        /// <value>
        /// The environment dependency status.
        /// </value>
        public virtual EnvironmentDependancyStatus IsEnvironmentDependant { get { return isEnvironmentDependant; } set { isEnvironmentDependant = value; } }

        #endregion
        #region Convert

        /// <summary>
        /// Creates a ConfigurationVariable entity from the ConfigurationVariable dto.
        /// </summary>
        /// <param name="configurationVariableDto">The dto.</param>
        /// <returns>ConfigurationVariable Entity</returns>
        public static ConfigurationVariable FromDto(Dtos.ConfigurationVariableDto configurationVariableDto)
        {
            // Stays null when the dto is null, so callers must check the result.
            ConfigurationVariable configurationVariable = null;

            if (configurationVariableDto != null)
            {
                // A new entity is built each time. NameValue and HelpContextValue are not set
                // here, so they stay null.
                configurationVariable = new ConfigurationVariable()
                {
                    Id = configurationVariableDto.Id,
                    Name = configurationVariableDto.Name,
                    Value = configurationVariableDto.Value,
                    NamespaceFqdn = configurationVariableDto.NamespaceFqdn,
                    HelpContextKey = configurationVariableDto.HelpContextKey,
                    IsEncrypted = configurationVariableDto.IsEncrypted,
                    ValueType = configurationVariableDto.ValueType,
                    IsSettingVisible = configurationVariableDto.IsSettingVisible,
                    LastChangedDate = configurationVariableDto.LastChangedDate,
                    VariableParameter = configurationVariableDto.VariableParameter,
                    NameKey = configurationVariableDto.NameKey,
                    IsAdvanced = configurationVariableDto.IsAdvanced,
                    DisplayOrder = configurationVariableDto.DisplayOrder,
                    IsEnvironmentDependant = configurationVariableDto.IsEnvironmentDependant
                };
            }

            return configurationVariable;
        }

        /// <summary>
        /// Creates a list of ConfigurationVariable entities from a list of ConfigurationVariable dtos.
        /// </summary>
        /// <param name="configurationVariableDtoList">The dto list.</param>
        /// <returns>List of ConfigurationVariable</returns>
        public static List<ConfigurationVariable> FromDto(IList<Dtos.ConfigurationVariableDto> configurationVariableDtoList)
        {
            // A null input list gives null, not an empty list. An empty input gives an empty list.
            List<ConfigurationVariable> configurationVariableList = null;

            if (configurationVariableDtoList != null)
            {
                configurationVariableList = new List<ConfigurationVariable>();

                foreach (Dtos.ConfigurationVariableDto configurationVariableDto in configurationVariableDtoList)
                {
                    // Each element goes through the single-item FromDto, so a null element adds a
                    // null entry and the count matches the input.
                    configurationVariableList.Add(FromDto(configurationVariableDto));
                }
            }

            return configurationVariableList;
        }

        /// <summary>
        /// Creates a ConfigurationVariableDto from a ConfigurationVariable entity.
        /// </summary>
        /// <param name="configurationVariable">The entity.</param>
        /// <returns>ConfigurationVariable Dto</returns>
        public static Dtos.ConfigurationVariableDto ToDto(ConfigurationVariable configurationVariable)
        {
            // Stays null when the entity is null.
            Dtos.ConfigurationVariableDto configurationVariableDto = null;

            if (configurationVariable != null)
            {
                // Copies NameValue, which FromDto leaves unset. A dto built here and converted
                // back loses that field.
                configurationVariableDto = new Dtos.ConfigurationVariableDto()
                {
                    Id = configurationVariable.Id,
                    Name = configurationVariable.Name,
                    Value = configurationVariable.Value,
                    NamespaceFqdn = configurationVariable.NamespaceFqdn,
                    HelpContextKey = configurationVariable.HelpContextKey,
                    IsEncrypted = configurationVariable.IsEncrypted,
                    ValueType = configurationVariable.ValueType,
                    IsSettingVisible = configurationVariable.IsSettingVisible,
                    LastChangedDate = configurationVariable.LastChangedDate,
                    VariableParameter = configurationVariable.VariableParameter,
                    NameKey = configurationVariable.NameKey,
                    NameValue = configurationVariable.NameValue,
                    IsAdvanced = configurationVariable.IsAdvanced,
                    DisplayOrder = configurationVariable.DisplayOrder,
                    IsEnvironmentDependant = configurationVariable.IsEnvironmentDependant
                };
            }

            return configurationVariableDto;
        }

        /// <summary>
        /// Creates a list of ConfigurationVariableDto from a list of ConfigurationVariable entities.
        /// </summary>
        /// <param name="configurationVariableList">The entity list.</param>
        /// <returns>List of ConfigurationVariable Dto</returns>
        public static List<Dtos.ConfigurationVariableDto> ToDto(IList<ConfigurationVariable> configurationVariableList)
        {
            // A null input list gives null, and an empty input list gives an empty list.
            List<Dtos.ConfigurationVariableDto> configurationVariableDtoList = null;

            if (configurationVariableList != null)
            {
                configurationVariableDtoList = new List<Dtos.ConfigurationVariableDto>();

                foreach (ConfigurationVariable configurationVariable in configurationVariableList)
                {
                    // Uses the single-item ToDto, so a null entity adds a null dto and input order
                    // is kept.
                    configurationVariableDtoList.Add(ToDto(configurationVariable));
                }
            }

            return configurationVariableDtoList;
        }

        #endregion
    }
}
