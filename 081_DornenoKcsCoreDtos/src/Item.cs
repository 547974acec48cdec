using System;
using System.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This class defines an item
    /// </summary>
    public class Item : ConfigurationElement
    {
        /// <summary>
        /// This property defines the name key
        /// </summary>
        [ConfigurationProperty("name")]
        public string Name
        {
            // The indexer key must match the attribute name in ConfigurationProperty exactly. A
            // key that names no declared property makes the indexer throw.
            get { return (string)this["name"]; }
            // Setting any property throws while the element is read-only.
            set { this["name"] = value; }
        }

        /// <summary>
        /// This property holds the value
        /// </summary>
        [ConfigurationProperty("value")]
        public ItemValue Value
        {
            get { return (ItemValue)this["value"]; }
            set { this["value"] = value; }
        }

        /// <summary>
        /// This property holds the namespace name
        /// </summary>
        [ConfigurationProperty("namespacefqdn")]
        public string NamespaceFqdn
        {
            get { return (string)this["namespacefqdn"]; }
            set { this["namespacefqdn"] = value; }
        }

        /// <summary>
        /// This property holds the help context key
        /// </summary>        
        [ConfigurationProperty("helpcontextkey")]
        public string HelpContextKey
        {
            get { return (string)this["helpcontextkey"]; }
            set { this["helpcontextkey"] = value; }
        }

        /// <summary>
        /// This property holds the value type
        /// </summary>
        [ConfigurationProperty("valuetype")]
        public ConfigurationValueType ValueType
        {
            // The attribute text is parsed as an enum member name. Text that names no member fails
            // when the section is read.
            get { return (ConfigurationValueType)this["valuetype"]; }
            set { this["valuetype"] = value; }
        }

        /// <summary>
        /// This property holds the last changed date
        /// </summary>
        [ConfigurationProperty("lastchangeddate")]
        public DateTime LastChangedDate
        {
            // With no attribute and no default value this reads as DateTime.MinValue. An item with
            // no stamp therefore looks the same as one stamped with that date.
            get { return (DateTime)this["lastchangeddate"]; }
            set { this["lastchangeddate"] = value; }
        }

        /// <summary>
        /// This property determines whether the value is encrypted or not
        /// </summary>
        [ConfigurationProperty("isencrypted")]
        public bool IsEncrypted
        {
            // A missing attribute reads as false.
            get { return (bool)this["isencrypted"]; }
            set { this["isencrypted"] = value; }
        }

        /// <summary>
        /// This property determines whether the value is visible as a setting or not
        /// </summary>
        [ConfigurationProperty("issettingvisible")]
        public bool IsSettingVisible
        {
            get { return (bool)this["issettingvisible"]; }
            set { this["issettingvisible"] = value; }
        }

        /// <summary>
        /// This property determines whether the setting is advanced or not
        /// </summary>
        [ConfigurationProperty("isadvanced")]
        public bool IsAdvanced
        {
            get { return (bool)this["isadvanced"]; }
            set { this["isadvanced"] = value; }
        }

        /// <summary>
        /// This property holds the name key for constructing the display name
        /// </summary>
        [ConfigurationProperty("namekey")]
        public string NameKey
        {
            get { return (string)this["namekey"]; }
            set { this["namekey"] = value; }
        }

        /// <summary>
        /// This property holds the display order of the item in case the setting is shown
        /// </summary>
        [ConfigurationProperty("displayorder")]
        public int DisplayOrder
        {
            // A missing attribute reads as 0, the same as an explicit 0, so such items tie in
            // display order.
            get { return (int)this["displayorder"]; }
            set { this["displayorder"] = value; }
        }

        /// <summary>
        /// This property determines whether the value is environment dependant
        /// </summary>
        [ConfigurationProperty("isenvironmentdependant")]
        public EnvironmentDependancyStatus IsEnvironmentDependant
        {
            // As with ValueType, text that names no enum member fails when the section is read.
            get { return (EnvironmentDependancyStatus)this["isenvironmentdependant"]; }
            set { this["isenvironmentdependant"] = value; }
        }
    }
}
