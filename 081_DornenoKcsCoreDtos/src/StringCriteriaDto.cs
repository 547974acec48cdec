using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is a string criteria.
    /// Criteria, for example used in search operations to search string values.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class StringCriteriaDto : ICloneable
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
        /// Could be filled with the wildcard operations as detailed in the description here top.
        /// </summary>
        public string Value;

        /// <summary>
        /// The way the string should be matched.
        /// </summary>
        public StringCompareType CompareType;

        /// <summary>
        /// Clones this instance. Necessary for deep copying a search.
        /// </summary>
        /// <returns>The StringCriteriaDto.</returns>
        public object Clone()
        {
            // Builds a new instance with an object initializer. Every field is a string, an enum
            // or a bool, so the copy shares no mutable state, and changing the clone's Value or
            // CompareType never affects the original search. A null Value stays null in the copy.
            return new StringCriteriaDto
            {
                CompareType = this.CompareType,
                Value = this.Value, 
                DisplayName = this.DisplayName, 
                EntityName = this.EntityName,
                IsInUse = this.IsInUse, 
                Name = this.Name, 
                ToolTip = this.ToolTip
            };
        }
    }
}
