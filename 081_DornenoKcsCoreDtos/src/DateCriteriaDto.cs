using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is a date criteria.
    /// Criteria, for example used in search operations to search date values.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class DateCriteriaDto : ICloneable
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
        /// This is the date value of the criteria.
        /// </summary>
        public Nullable<DateTime> Value;

        /// <summary>
        /// The end date value when 'Between' comparison type selected.
        /// </summary>
        public Nullable<DateTime> ToDate;

        /// <summary>
        /// The type of date comparison.
        /// For example an Equal or GreaterThan comparison.
        /// </summary>
        public DateCompareType CompareType;

        /// <summary>
        /// Gets or sets the query.
        /// </summary>
        public string Query;

        /// <summary>
        /// Clones this instance. Necessary for deep copying a search.
        /// </summary>
        /// <returns>The DateCriteriaDto.</returns>
        public object Clone()
        {
            // Copies the comparison, both dates and the descriptive fields into a new instance.
            // DateTime? is a value type, so the clone and the original never share a date. ToDate
            // is read only for a Between comparison, but it is always copied. If the clone's
            // CompareType is later changed to Between, the range end is still there.
            DateCriteriaDto clone = new DateCriteriaDto();
            clone.CompareType = this.CompareType;
            clone.Value = this.Value;
            clone.DisplayName = this.DisplayName;
            clone.EntityName = this.EntityName;
            clone.IsInUse = this.IsInUse;
            clone.Name = this.Name;
            clone.ToolTip = this.ToolTip;
            clone.Value = this.Value;
            clone.ToDate = this.ToDate;
            clone.Query = this.Query;
            return clone;
        }
    }
}
