/*
 * Lazily builds and caches one static SearchDto that lists the case fields this handler can search
 * on and the compare types each field accepts. The first read of SupportedSearchDto runs
 * Initialize. Initialize adds each field through a BuildSearchDto helper and stores the helper's
 * finished SearchDto.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Cases.StUF
{
    public class SearchSupportedFields
    {
        #region Properties

        /// <summary>
        /// Null until the first read of SupportedSearchDto. After that, the same instance is
        /// returned to every caller.
        /// </summary>
        private static SearchDto _supportedSearchDto;

        /// <summary>
        /// Builds the DTO only when the cached value is null, so later reads reuse the first
        /// result.
        /// </summary>
        public static SearchDto SupportedSearchDto
        {
            get
            {
                if (_supportedSearchDto == null)
                {
                    Initialize();
                }
                return _supportedSearchDto;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Registers four fields: id, start date, description and primary subject name. Each key is
        /// the case DTO property path in upper case. The three string fields accept the same four
        /// compare types, and the start date accepts six date compare types.
        /// </summary>
        private static void Initialize()
        {
            BuildSearchDto buildHelper = new BuildSearchDto();

            // Add all search parameter which handler support with its respective compare type.
            // Contains is listed under its other name Like too, the name the validator and the
            // Coordinator's ordinary search use.

            //id
            buildHelper.AddStringField
            (
                "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID",
                 new List<StringCompareType>()
                {
                        StringCompareType.EqualsTo,
                        StringCompareType.NotEqualsTo,
                        StringCompareType.Contains,
                        StringCompareType.Like
                }
             );

            //start date
            buildHelper.AddDateField
            (
                "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.STARTDATE",
                new List<DateCompareType>()
                {
                        DateCompareType.GreaterThan,
                        DateCompareType.EqualsTo,
                        DateCompareType.NotEqualTo,
                        DateCompareType.LessThanEqualsTo,
                        DateCompareType.AtOn,
                        DateCompareType.LessThan
                }
            );

            //description
            buildHelper.AddStringField
           (
               "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.DESCRIPTION",
                new List<StringCompareType>()
                {
                        StringCompareType.EqualsTo,
                        StringCompareType.NotEqualsTo,
                        StringCompareType.Contains,
                        StringCompareType.Like
                }
            );

            //primary subject name
            buildHelper.AddStringField
            (
                "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.PRIMARYSUBJECTNAME",
                 new List<StringCompareType>()
                {
                        StringCompareType.EqualsTo,
                        StringCompareType.NotEqualsTo,
                        StringCompareType.Contains,
                        StringCompareType.Like
                }
             );

            // The cache is set only after all fields are added, so callers never receive a
            // half-built DTO.
            _supportedSearchDto = buildHelper.SearchDto;
        }

        #endregion Methods
    }
}
