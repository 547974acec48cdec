using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is a numeric criteria.
    /// Criteria, for example used in search operations to search integer and double values.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class NumericCriteriaDto : ICloneable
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
        /// For example 2.5 when comparing a Double or 2 when comparing integers. 
        /// </summary>
        public double Value;

        /// <summary>
        /// This is the value of the criteria. Only used when the CompareType is By Range
        /// For example 2.5 when comparing a Double or 2 when comparing integers. 
        /// </summary>
        public double ToValue;

        /// <summary>
        /// This is the value of the criteria expressed as text. For example when an entity has multiple id's (num1.num2.num3) this value can be "46.14.3"
        /// </summary>
        public string ValueText;

        /// <summary>
        /// This is the value of the criteria expressed as text. For example when an entity has multiple id's (num1.num2.num3) this value can be "46.14.3"
        /// Only used when the CompareType is By Range.
        /// </summary>
        public string ToValueText;

        /// <summary>
        /// The type of comparison to be performed. 
        /// For exmple an Equal or GreaterThan comparison
        /// </summary>
        public NumericCompareType CompareType;

        /// <summary>
        /// Clones this instance. Necessary for deep copying a search.
        /// </summary>
        /// <returns>The NumericCriteriaDto.</returns>
        public object Clone()
        {
            // Copies the comparison, both numeric bounds and the descriptive fields into a new
            // instance. All of these are doubles, enums, strings or bools, so no mutable object is
            // shared. ToValue is copied even when CompareType is not By Range. If the clone is
            // switched to a range later, it keeps the upper bound, e.g. 2.5 to 10 stays 2.5 to 10.
            NumericCriteriaDto clone = new NumericCriteriaDto();
            clone.CompareType = this.CompareType;
            clone.Value = this.Value;
            clone.DisplayName = this.DisplayName;
            clone.EntityName = this.EntityName;
            clone.IsInUse = this.IsInUse;
            clone.Name = this.Name;
            clone.ToolTip = this.ToolTip;
            clone.ValueText = this.ValueText;
            clone.ToValue = this.ToValue;
            clone.ToValueText = this.ToValueText;
            return clone;
        }
    }
}
