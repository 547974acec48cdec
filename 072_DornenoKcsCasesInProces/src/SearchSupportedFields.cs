/*
 * Builds a SearchDto on the first read of SupportedSearchDto and returns that same instance on
 * later reads. The SearchDto declares which case-entity fields can be searched and with which
 * comparisons. The ID, DESCRIPTION and PRIMARYSUBJECTNAME string fields allow equals, starts-with
 * and contains. The STARTDATE date field allows between, equals and the four ordering comparisons.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Cases.InProces
{
    public class SearchSupportedFields
    {
        private static SearchDto _supportedSearchDto = null;
        public static SearchDto SupportedSearchDto
        {
            get
            {
                // Initialize assigns the field only after all four fields are added, so a non-null
                // value is always the fully built SearchDto.
                if (_supportedSearchDto == null)
                {
                    Initialize();
                }
                return _supportedSearchDto;
            }
        }

        private static void Initialize()
        {
            BuildSearchDto buildSearchDto = new BuildSearchDto();
            buildSearchDto.AddStringField("DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID", new List<StringCompareType> { StringCompareType.EqualsTo, StringCompareType.StartsWith, StringCompareType.Contains });
            buildSearchDto.AddDateField("DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.STARTDATE", new List<DateCompareType> { DateCompareType.Between, DateCompareType.EqualsTo, DateCompareType.GreaterThanEqualsTo, DateCompareType.GreaterThan, DateCompareType.LessThanEqualsTo, DateCompareType.LessThan });
            buildSearchDto.AddStringField("DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.DESCRIPTION", new List<StringCompareType> { StringCompareType.EqualsTo, StringCompareType.StartsWith, StringCompareType.Contains });
            buildSearchDto.AddStringField("DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.PRIMARYSUBJECTNAME", new List<StringCompareType> { StringCompareType.EqualsTo, StringCompareType.StartsWith, StringCompareType.Contains });
            _supportedSearchDto = buildSearchDto.SearchDto;
        }

    }
}
