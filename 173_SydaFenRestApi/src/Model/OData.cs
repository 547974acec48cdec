/*
 * Shared response models. BaseHateoasObject gives derived types a Links list. Item carries an
 * item's field values, field definitions and checklist, and ItemProfile groups field definitions
 * under a named profile. ItemField describes one field's value and how it behaves in forms and
 * lists. Link inherits from the Hateoas service type and adds relation name constants.
 */
using System;
using System.Collections.Generic;

namespace SydaFen.RestApi.Model
{
    #region Request

    public class BaseHateoasObject
    {
        /// <summary>
        /// Null unless set; Item, ItemProfile and the other derived models expose links through
        /// this.
        /// </summary>
        public List<Link> Links { get; set; }
    }

    /// <summary>
    /// Consider Config as a ODataResultSet containing a collection of of key value pairs
    /// </summary>
    public class Config
    {
        public string Key { get; set; }
        /// <summary>
        /// Typed as object so any JSON value type can be carried.
        /// </summary>
        public object Value { get; set; }
    }

    public class Item : BaseHateoasObject
    {
        public string Key { get; set; }
        /// <summary>
        /// Field name to value; values are untyped, so serialisation emits whatever runtime type is
        /// stored.
        /// </summary>
        public Dictionary<String, object> Fields { get; set; }
        public List<ItemField> Properties { get; set; }
        public List<CheckListCheck> Checklist { get; set; }
        /// <summary>
        /// Nullable so the count can be left unset.
        /// </summary>
        public int? Count { get; set; }
        
        /// <summary>
        /// Separate from WorkflowLinkInstanceType below; setting one does not set the other.
        /// </summary>
        [Obsolete("This property is obsolete and will be removed in future version, please use correct property WorkflowLinkInstanceType")]
        public string WorklfowLinkInstanceType { get; set; }
        public string FeedbackActivityStatus { get; set; }
        public string ProcessInformation { get; set; }
        public string WorkflowLinkInstanceType { get; set; }
        
    }

    public class ItemProfile : BaseHateoasObject 
    {
        public string Key { get; set; }
        public string ItemProfileName { get; set; }
        public string FileNameMacro { get; set; }
        public string ItemType { get; set; }
        public List<ItemField> ItemFields { get; set; }
    }

    public class ItemField
    {
        // Common
        public string Field { get; set; }
        public object Value { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// JsonIgnore keeps this key, ItemProfileKey and StringKey out of serialised JSON while
        /// code can still use them.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string ItemFieldKey { get; set; }

        // Specific
        public bool AutoNum { get; set; }
        public bool DefaultIsMacro { get; set; }
        public int DisplayWidthForm { get; set; }
        public int DisplayWidthList { get; set; }
        public int FormSequence { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public string ItemProfileKey { get; set; }

        public bool LimitedEntryField { get; set; }
        public int ListSequence { get; set; }
        public bool Mandatory { get; set; }
        public bool MaxOneTableValue { get; set; }
        public bool PassWordField { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInForm { get; set; }
        public bool ShowInList { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public string StringKey { get; set; }

        public int MaxLength { get; set; }
        public bool UniqueValue { get; set; }
        public bool OnlyTableValues { get; set; }
        public string TableKey { get; set; }
        public int TableLevel { get; set; }
        public string DefaultValue { get; set; }
        public string FieldType { get; set; }
        public bool HasMathMacro { get; set; }
        public string InputMask { get; set; }
        public bool HasFormat { get; set; }
        public string ToolTipText { get; set; }

        public string FieldMap { get; set; }
        public bool ShowAsLink { get; set; }
    }

    public class Link : Services.Hateoas.Hateoas
    {
        /// <summary>
        /// Relation names used when links are built.
        /// </summary>
        public const string SELF = "self";
        public const string WEB = "web";
    }

    #endregion
}
