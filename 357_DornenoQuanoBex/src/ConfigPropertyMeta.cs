#region References
using Newtonsoft.Json;
using System;
#endregion

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// Metadata for each of the configuration properties, e.g for <value>Name</value> property
    /// this class will have type and description informations.
    /// </summary>
    public class ConfigPropertyMeta
    {
        #region Properties

        /// <summary>
        /// Metadata for the property.
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Name of the property.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// The type of the control which can be used to accept a user input.
        /// For now there are two controls, input-box which accepts plain text, and 
        /// select-box which will display the list of items from which one item can
        /// be chosen by the user. In all other cases input-box is shown for user input.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// A list of options from which a user can select one item. This
        /// is applicable when the type of the control is select-box.
        /// </summary>
        [JsonProperty("options")]
        public object Options { get; set; }

        /// <summary>
        /// This flag indicated whether the property has subproperties,
        /// if this flag is set to true, it will have more properties as children,
        /// then we display a link for the user to navigate to the more properties
        /// or subproperties.
        /// </summary>
        [JsonProperty("isexpandableproperty")]
        public bool IsExpandableProperty { get; set; }

        /// <summary>
        /// This flag indicates whether the type of control to display must be
        /// check-box. This flag will be used for Boolean types properties.
        /// </summary>
        [JsonProperty("ischeckbox")]
        public bool IsCheckBox { get; set; }

        /// <summary>
        /// A collection of properties if the property <value>IsExpandableProperty</value>
        /// is set to true. This is a list of sub-properties for a specific property.
        /// </summary>
        [JsonProperty("expandableobjectproperties")]
        public object ExpandableObjectProperties { get; set; }

        /// <summary>
        /// Each property will have a group. The properties are displayed in groups. This
        /// field specifies the group to which a property belongs to.
        /// </summary>
        [JsonProperty("group")]
        public string Group { get; set; }

        /// <summary>
        /// When this flag set to true, the property value will be read-only.
        /// </summary>
        [JsonProperty("isreadonly")]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Some properties like Priority (only visible if AZKid property is set)
        /// could depend on other properties e.g AZKid. This property encapsulates
        /// the other property name and it's value it should have for the 
        /// current property to be visible.
        /// </summary>
        [JsonProperty("enabledisableprop")]
        public DependentProperty EnableDisableProperty { get; set; }

        /// <summary>
        /// Whenever a property enters the state where some warning must be displayed to the information
        /// about the implication, a message is stored here.
        /// </summary>
        [JsonProperty("warningmessage")]
        public string WarningMessage { get; set; }
        #endregion
    }

    /// <summary>
    /// Encapsulates the option value and the text.
    /// This is applicable when the type of the control is select-box.
    /// e.g [{ value: "v1", text: "v1" }]
    /// </summary>
    public class Option
    {
        /// <summary>
        /// Declared as object so the value keeps its own JSON type (number, string or boolean)
        /// rather than being forced to text. Newtonsoft.Json sets it to whatever token the input
        /// holds, so a caller comparing it must not assume a string.
        /// </summary>
        [JsonProperty("value")]
        public object Value { get; set; }
        /// <summary>
        /// The label shown in the select-box. It may differ from Value, which is what gets stored.
        /// </summary>
        [JsonProperty("text")]
        public string Text { get; set; }
    }

    /// <summary>
    /// Encapsulates the details of the properties dependent on other property.
    /// This is applicable when the property detail set through the property
    /// <value>EnableDisableProperty</value> of the <see cref="ConfigPropertyMeta"/>
    /// class.
    /// </summary>
    public class DependentProperty
    {
        /// <summary>
        /// Holds the name of another property, i.e. a key of the same ConfigPropertyMetadata
        /// dictionary. A name with no matching key refers to nothing in that set.
        /// </summary>
        [JsonProperty("property")]
        public string PropertyName { get; set; }
        /// <summary>
        /// Declared as object so it can carry the same JSON type as the referenced property's
        /// value. Matching a value of another type depends on how the receiver compares them.
        /// </summary>
        [JsonProperty("desiredvalue")]
        public object DesiredPropValue { get; set; }
        /// <summary>
        /// Free text with no fixed set of values enforced here. Sender and receiver must agree on
        /// the operator strings.
        /// </summary>
        [JsonProperty("operator")]
        public string Operator { get; set; }
    }
}
