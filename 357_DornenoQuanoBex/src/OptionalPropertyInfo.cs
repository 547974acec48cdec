#region References
using System;
using System.Collections.Generic;
#endregion

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// This encapsulates an information about a property. This information
    /// is used to determine the optionality of a property.
    /// </summary>
    internal class OptionalPropertyInfo
    {
        #region Properties

        /// <summary>
        /// A text form of the type next to the runtime Type. The two are set independently, so
        /// nothing here keeps them in step.
        /// </summary>
        public string PropertyType { get; set; }
        public Type Type { get; set; }
        #endregion

        #region Public Members

        /// <summary>
        /// Typed as a list of Option, whereas ConfigPropertyMeta.Options is only declared as
        /// object.
        /// </summary>
        public List<Option> Options { get; set; }
        public bool IsCheckBox { get; set; }
        /// <summary>
        /// Nested editor properties for an expandable property, using the same shape as the top
        /// level.
        /// </summary>
        public ConfigEditorProperties ExpandableProperties { get; set; }
        #endregion
    }
}
