/*
 * Holds a settings category as a plain data object. Six private string fields are each exposed
 * through a get/set property, and each property's JSON name is fixed by a JsonProperty attribute,
 * so the wire name stays the same even if the upper-case C# property is renamed.
 */
using Newtonsoft.Json;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class ApplicationSettingCategory
    {
        #region Fields
        private string id;
        private string category;
        private string settingsNameKey;
        private string settingsDescriptionKey;
        private string settingsNameValue;
        private string settingsDescriptionValue;
        #endregion

        #region Properties
        [JsonProperty(PropertyName = "Id")]
        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        [JsonProperty(PropertyName = "Category")]
        public string CATEGORY
        {
            get { return category; }
            set { category = value; }
        }

        /// <summary>
        /// The JSON names NameKey and DescriptionKey are shorter than the backing fields
        /// settingsNameKey and settingsDescriptionKey; clients see only the attribute names.
        /// </summary>
        [JsonProperty(PropertyName = "NameKey")]
        public string NAMEKEY
        {
            get { return settingsNameKey; }
            set { settingsNameKey = value; }
        }

        [JsonProperty(PropertyName = "DescriptionKey")]
        public string DESCRIPTIONKEY
        {
            get { return settingsDescriptionKey; }
            set { settingsDescriptionKey = value; }
        }

        [JsonProperty(PropertyName = "SettingsNameValue")]
        public string SETTINGSNAMEVALUE
        {
            get { return settingsNameValue; }
            set { settingsNameValue = value; }
        }

        [JsonProperty(PropertyName = "SettingsDescriptionValue")]
        public string SETTINGSDESCRIPTIONVALUE
        {
            get { return settingsDescriptionValue; }
            set { settingsDescriptionValue = value; }
        }
        #endregion
    }
}
