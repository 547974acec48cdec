using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Represent a search criteria.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class SearchDto : ICloneable
    {
        /// <summary>
        /// The list of numeric criteria.
        /// </summary>
        public List<NumericCriteriaDto> NumericCriteriaList = new List<NumericCriteriaDto>();

        /// <summary>
        /// The list of enum criteria.
        /// </summary>
        public List<EnumCriteriaDto> EnumCriteriaList = new List<EnumCriteriaDto>();

        /// <summary>
        /// The list of strings criteria.
        /// </summary>
        public List<StringCriteriaDto> StringCriteriaList = new List<StringCriteriaDto>();

        /// <summary>
        /// The list of date criteria.
        /// </summary>
        public List<DateCriteriaDto> DateCriteriaList = new List<DateCriteriaDto>();

        /// <summary>
        /// The list of boolean criteria.
        /// </summary>
        public List<BoolCriteriaDto> BoolCriteriaList = new List<BoolCriteriaDto>();

        /// <summary>
        /// Entity Name that need to be searched.
        /// </summary>
        public string EntityFullQualifiedName;

        /// <summary>
        /// Object Source property.
        /// </summary>
        public string ObjectSource;

        /// <summary>
        /// Search operation.
        /// </summary>
        public string Operation;

        /// <summary>
        /// Search criteria field.
        /// </summary>
        public string SearchCriteriaFields;

        /// <summary>
        /// Creats the clone of search criteria.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The new instance starts with five empty lists from its field initializers. Each
            // criterion is then added through its own Clone, so the clone holds separate criterion
            // objects. Adding, removing or editing criteria on the clone leaves this search
            // unchanged. All five lists on this instance must be non-null when this runs.
            SearchDto clone = new SearchDto();
            clone.EntityFullQualifiedName = this.EntityFullQualifiedName;
            clone.ObjectSource = this.ObjectSource;
            clone.Operation = this.Operation;
            clone.SearchCriteriaFields = this.SearchCriteriaFields;

            // Each list is copied in its original order, so code that reads a list by position
            // sees the same order in the clone.
            foreach (BoolCriteriaDto dto in this.BoolCriteriaList)
            {
                clone.BoolCriteriaList.Add((BoolCriteriaDto)dto.Clone());
            }

            foreach (DateCriteriaDto dto in this.DateCriteriaList)
            {
                clone.DateCriteriaList.Add((DateCriteriaDto)dto.Clone());
            }

            foreach (StringCriteriaDto dto in this.StringCriteriaList)
            {
                clone.StringCriteriaList.Add((StringCriteriaDto)dto.Clone());
            }

            foreach (NumericCriteriaDto dto in this.NumericCriteriaList)
            {
                clone.NumericCriteriaList.Add((NumericCriteriaDto)dto.Clone());
            }

            foreach (EnumCriteriaDto dto in this.EnumCriteriaList)
            {
                clone.EnumCriteriaList.Add((EnumCriteriaDto)dto.Clone());
            }

            return clone;
        }

        /// <summary>
        /// Return search query in <see cref="SearchDto"/>.
        /// </summary>
        /// <returns>The search query.</returns>
        public string GetQuery()
        {
            // Only the first string criterion counts. A null or empty list gives an empty string.
            // A first criterion with a null Value gives null.
            string query = string.Empty;

            if (this.StringCriteriaList == null)
            {
                return query;
            }

            StringCriteriaDto criteria = this.StringCriteriaList.FirstOrDefault();

            if (criteria != null)
            {
                query = criteria.Value;
            }

            return query;
        }

        /// <summary>
        /// The values of Operation: how the criteria are joined.
        /// </summary>
        public static class Enums
        {
            public enum Operation
            {
                AND,
                OR
            }
        }
    }
}
