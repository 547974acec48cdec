using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is a enum criteria.
    /// Criteria, for example used in search operations to search enum values.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class EnumCriteriaDto : ICloneable
    {
        /// <summary>
        /// Name of the criteria. 
        /// This equals the full qualified property name in the entity class, entity.propertyName and is used in the search query in databases.
        /// </summary>
        public string Name;

        /// <summary>
        /// Entity Name the criteria applies to.
        /// </summary>
        public string EntityName;

        /// <summary>
        /// 'User-friendly' display name. 
        /// This name is shown in the UI to make the searching for the user easier to understand.
        /// </summary>
        public string DisplayName;

        /// <summary>
        /// Signals if this criteria is used for searching.
        /// </summary>
        public bool IsInUse;

        /// <summary>
        /// Indicates if the criteria has a tool tip.
        /// </summary>
        public string ToolTip;

        /// <summary>
        /// This is the value of the criteria.
        /// For example 2.5 when comparing a Double or the id of the enumerator value. 
        /// </summary>
        public double Value;

        /// <summary>
        /// This is the value of the criteria. Only used when the CompareType is By Range
        /// For example 2.5 when comparing a Double or the id of the enumerator value. 
        /// </summary>
        public double ToValue;

        /// <summary>
        /// The type of comparison to be performed. 
        /// For exmple an Equal or GreaterThan comparison
        /// </summary>
        public EnumCompareType CompareType;

        /// <summary>
        /// Clones this instance. Necessary for deep copying a search.
        /// </summary>
        /// <returns>The EnumCriteriaDto.</returns>
        public object Clone()
        {
            // Copies the comparison, both bounds and the descriptive fields into a new instance.
            // Value and ToValue are doubles, so editing one copy never changes the other. ToValue
            // is read only for a By Range comparison, but it is always copied. If the clone is
            // switched to By Range later, it keeps the upper bound, e.g. 2 to 5 stays 2 to 5.
            EnumCriteriaDto clone = new EnumCriteriaDto();
            clone.CompareType = this.CompareType;
            clone.Value = this.Value;
            clone.DisplayName = this.DisplayName;
            clone.EntityName = this.EntityName;
            clone.IsInUse = this.IsInUse;
            clone.Name = this.Name;
            clone.ToolTip = this.ToolTip;
            clone.Value = this.Value;
            clone.ToValue = this.ToValue;
            return clone;
        }
    }
}
