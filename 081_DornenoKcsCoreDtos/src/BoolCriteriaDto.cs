using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is a boolean criteria.
    /// Criteria, for example used in search operations to search logical or boolean values.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class BoolCriteriaDto : ICloneable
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
        /// </summary>
        public Nullable<bool> Value = null;

        /// <summary>
        /// Clones this instance. Necessary for deep copying a search.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Builds a new instance field by field. Every field is a string, bool or nullable
            // bool, so the copy shares no mutable state with this one, and editing the clone's
            // Value or IsInUse leaves the original search as it was. A null Value stays null, so
            // an unset criterion stays unset in the copy.
            return new BoolCriteriaDto
            {
                Value = Value, 
                DisplayName = this.DisplayName, 
                EntityName = this.EntityName,
                IsInUse = this.IsInUse, 
                Name = this.Name, 
                ToolTip = this.ToolTip
            };
        }
    }
}
