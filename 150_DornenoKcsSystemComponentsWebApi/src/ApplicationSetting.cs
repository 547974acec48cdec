using Newtonsoft.Json;
using System;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    /// <summary>
    /// Both flag pairs, ADVANCED/ISADVANCED and SETTINGVISIBLE/ISSETTINGVISIBLE, follow one rule:
    /// the int wins unless it is -1, and -1 means it was never set.
    /// </summary>
    public class ApplicationSetting
    {
        #region Fields
        private string id;
        private string applicationSettingsCategoryId;
        private string nameKey;
        private string nameValue;
        private string settingKey;
        private string settingValue;
        private short valueType;
        private bool isAdvanced;
        private bool isSettingVisible;
        private short displayOrder;
        private bool isWebConfigSetting;
        private short isEnvironmentDependant;
        private ApplicationSettingCategory category;

        // FIELDS USED TO ENSURE NULL-SAFETY DUE TO NON-SETTING BY THE OTHER SIDE
        // ENSURES THAT THE DEFAULT BEHAVIOR IS SET WHEN THE FIELD IS NOT SET
        private int advanced = -1;
        /// <summary>
        /// The -1 defaults are what make the bool backing fields visible through the getters.
        /// Starting these at 0 would make both flags read false whenever the int is absent.
        /// </summary>
        private int settingVisible = -1;
        #endregion

        #region Properties
        [JsonProperty(PropertyName = "Id")]
        public string ID
        {
            get { return id; }
            set {id = value; }
        }

        [JsonProperty(PropertyName = "ApplicationSettingsCategoryId")]
        public string APPLICATIONSETTINGSCATEGORYID
        {
            get { return applicationSettingsCategoryId; }
            set { applicationSettingsCategoryId = value; }
        }

        [JsonProperty(PropertyName = "NameKey")]
        public string NAMEKEY
        {
            get { return nameKey; }
            set { nameKey = value; }
        }

        [JsonProperty(PropertyName = "NameValue")]
        public string NAMEVALUE
        {
            get { return nameValue; }
            set { nameValue = value; }
        }

        [JsonProperty(PropertyName = "SettingKey")]
        public string SETTINGKEY
        {
            get { return settingKey; }
            set { settingKey = value; }
        }

        [JsonProperty(PropertyName = "SettingValue")]
        public string SETTINGVALUE
        {
            get { return settingValue; }
            set { settingValue = value; }
        }

        [JsonProperty(PropertyName = "ValueType")]
        public short VALUETYPE
        {
            get { return valueType; }
            set { valueType = value; }
        }

        /// <summary>
        /// The JSON name is lower-case "category", unlike every other property here. The nested
        /// category object is carried as-is.
        /// </summary>
        [JsonProperty(PropertyName = "category")]
        public ApplicationSettingCategory Category
        {
            get { return category; }
            set { category = value; }
        }

        /// <summary>
        /// This is a virtual field that represents the "SettingVisible" field in the ApplicationSetting class 
        /// Callers can simply use this field to get or set values
        /// </summary>
        [JsonProperty(PropertyName = "IsSettingVisible")]
        public bool ISSETTINGVISIBLE
        {
            get
            {
                // Example: SETTINGVISIBLE 0 reads false even after ISSETTINGVISIBLE was set to
                // true; 1 reads true; 5 reads false.
                if (SETTINGVISIBLE != -1)
                {
                    return (SETTINGVISIBLE == 1);
                }
                else
                {
                    return isSettingVisible;
                }
            }
            set
            {
                // Only the bool field changes. SETTINGVISIBLE is left as it is, so a write here
                // shows only while SETTINGVISIBLE is -1.
                isSettingVisible = value;
            }
        }

        //int value, to ensure null-safety
        /// <summary>
        /// This is the true/false binding used for the "IsSettingVisible" field (1: Visible, 0: Hidden) 
        /// </summary>
        [JsonProperty(PropertyName = "SettingVisible")]
        public int SETTINGVISIBLE
        {
            get
            {
                return settingVisible;
            }
            set
            {
                settingVisible = value;
            }
        }

        /// <summary>
        /// This is a virtual field that represents the "Advanced" field in the ApplicationSetting class 
        /// Callers can simply use this field to get or set values
        /// </summary>
        [JsonProperty(PropertyName = "IsAdvanced")]
        public bool ISADVANCED
        {
            get
            {
                // The same rule as visibility applies: ADVANCED 1 reads true, any other value
                // except -1 reads false, and -1 falls back to the bool field.
                if (ADVANCED != -1)
                {
                    return (ADVANCED == 1);
                }
                else
                {
                    return isAdvanced;
                }
            }
            set
            {
                // Does not touch ADVANCED, so this value is ignored once ADVANCED has been set.
                isAdvanced = value;
            }
        }

        //int value, to ensure null-safety
        /// <summary>
        /// This is the true/false binding used for the "IsAdvanced" field (1: Advanced, 0: Basic) 
        /// </summary>
        [JsonProperty(PropertyName = "Advanced")]
        public int ADVANCED
        {
            get
            {
                return advanced;
            }
            set
            {
                advanced = value;
            }
        }

        [JsonProperty(PropertyName = "DisplayOrder")]
        public short DISPLAYORDER
        {
            get { return displayOrder; }
            set { displayOrder = value; }
        }

        /// <summary>
        /// A plain bool with no int companion. It reads false when absent from the input.
        /// </summary>
        [JsonProperty(PropertyName = "IsWebConfigSetting")]
        public bool ISWEBCONFIGSETTING
        {
            get{ return isWebConfigSetting; }
            set{ isWebConfigSetting = value; }
        }
        #region  IsEnvironmentDependant
        [JsonProperty(PropertyName = "IsEnvironmentDependant")]
        public short ISENVIRONMENTDEPENDANT
        {
            get { return isEnvironmentDependant; }
            set { isEnvironmentDependant = value; }
        }
        #endregion
        #endregion

    }
}
