#region References
using Newtonsoft.Json;
using System.Linq;
using System.Collections.Generic;
#endregion

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// An instance of this class represents a set of properties required
    /// to display the Watcher configuration. This class is modelled on the object
    /// used in Javascript.
    /// </summary>
    public class ConfigEditorProperties
    {
        /// <summary>
        /// This contains the information about all the properties and
        /// their metadata from the <see cref="ConfigPropertyMeta"/>.
        /// Provides a list of configuration properties for a Watcher.
        /// </summary>
        [JsonProperty("mainconfigproperties")]
        public Dictionary<string, object> MainConfigProperties { get; set; }

        /// <summary>
        /// Provides the Metadata information for each individual property
        /// which will be views as <see cref="ConfigPropertyMeta"/>. For
        /// e.g The extra information like the type of control to be used for
        /// the configuration property e.g select-box, input-box etc.
        /// </summary>
        [JsonProperty("configpropertymetadata")]
        public Dictionary<string, ConfigPropertyMeta> ConfigPropertyMetadata { get; set; }
    }

    /// <summary>
    /// This represents an object of a property value 
    /// and the name along with parent property if any.
    /// </summary>
    public class ConfigPropertyInfo
    {
        /// <summary>
        /// The JSON names here are camelCase, while the other classes use all-lowercase names.
        /// Renaming either side breaks the exchange with the web interface.
        /// </summary>
        [JsonProperty("propertyName")]
        public string PropertyName { get; set; }
        /// <summary>
        /// Declared as object, so after deserialization it holds whatever JSON token was sent.
        /// </summary>
        [JsonProperty("propertyValue")]
        public object PropertyValue { get; set; }
        /// <summary>
        /// Names the enclosing expandable property when the value belongs to a sub-property. Null
        /// or empty refers to a top-level property.
        /// </summary>
        [JsonProperty("parentProperty")]
        public string ParentProperty { get; set; }
    }
}
