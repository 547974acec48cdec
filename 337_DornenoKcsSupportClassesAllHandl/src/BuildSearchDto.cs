/*
 * Collects search criteria into one SearchDto that is created in the constructor and handed out by
 * reference through the SearchDto property. Each of the four Add methods turns a field name and a
 * list of compare types into one criteria entry per compare type. Each entry is appended to the
 * typed list that matches the method. A null or empty list adds nothing. Calls can come in any
 * order and can be repeated, and no entry is removed or deduplicated.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    public class BuildSearchDto
    {
        /// <summary>
        /// Every Add method writes into this object, and the property returns it as is, so entries
        /// added after SearchDto has been read still appear in that same object.
        /// </summary>
        private SearchDto buildSearchDto;
        public BuildSearchDto()
        {
            buildSearchDto = new SearchDto();
        }

        public SearchDto SearchDto
        {
            get { return buildSearchDto; }
        }

        /// <summary>
        /// Appends one entry per compare type, each with the same field name, in list order. For
        /// example, a list of two compare types for "Name" adds two string criteria, both named
        /// "Name".
        /// </summary>
        public void AddStringField(string field, List<StringCompareType> compareTypeList)
        {
            if (compareTypeList != null && compareTypeList.Count > 0)
            {
                foreach (var compareType in compareTypeList)
                {
                    var stringCriteriaDto = new StringCriteriaDto();
                    stringCriteriaDto.Name = field;
                    stringCriteriaDto.CompareType = compareType;
                    buildSearchDto.StringCriteriaList.Add(stringCriteriaDto);
                }
            }
        }

        /// <summary>
        /// Uses the same one-entry-per-compare-type expansion as AddStringField, but fills the
        /// numeric criteria list.
        /// </summary>
        public void AddNumericField(string field, List<NumericCompareType> compareTypeList)
        {
            if (compareTypeList != null && compareTypeList.Count > 0)
            {
                foreach (var compareType in compareTypeList)
                {
                    var numericCriteriaDto = new NumericCriteriaDto();
                    numericCriteriaDto.Name = field;
                    numericCriteriaDto.CompareType = compareType;
                    buildSearchDto.NumericCriteriaList.Add(numericCriteriaDto);
                }
            }
        }

        public void AddDateField(string field, List<DateCompareType> compareTypeList)
        {
            if (compareTypeList != null && compareTypeList.Count > 0)
            {
                foreach (var compareType in compareTypeList)
                {
                    var dateCriteriaDto = new DateCriteriaDto();
                    dateCriteriaDto.Name = field;
                    dateCriteriaDto.CompareType = compareType;
                    buildSearchDto.DateCriteriaList.Add(dateCriteriaDto);
                }
            }
        }

        public void AddEnumField(string field, List<EnumCompareType> compareTypeList)
        {
            if (compareTypeList != null && compareTypeList.Count > 0)
            {
                foreach (var compareType in compareTypeList)
                {
                    var enumCriteriaDto = new EnumCriteriaDto();
                    enumCriteriaDto.Name = field;
                    enumCriteriaDto.CompareType = compareType;
                    buildSearchDto.EnumCriteriaList.Add(enumCriteriaDto);
                }
            }
        }
    }
}
