/*
 * Describes which document fields an advanced search may use and which comparisons each field
 * allows; SearchValidator checks incoming criteria against this template. The SearchDto is built
 * on the first read of SupportedSearchDto and then kept in a static field for the life of the
 * process.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
namespace Dorneno.Kcs.Documents.StUF
{
    public class SearchSupportedFields
    {
        private static SearchDto _supportedSearchDto;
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
        private static void Initialize()
        {
            BuildSearchDto buildSearchDto = new BuildSearchDto();
            // The id allows only an exact match. Identification, subject and description allow
            // equals, contains and starts with. The received date allows all six comparisons
            // listed.
            buildSearchDto.AddStringField("DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.ID", new List<StringCompareType> { StringCompareType.EqualsTo });
            buildSearchDto.AddStringField("DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.IDENTIFICATION", new List<StringCompareType> { StringCompareType.EqualsTo, StringCompareType.Contains, StringCompareType.StartsWith });
            buildSearchDto.AddStringField("DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.SUBJECT", new List<StringCompareType> { StringCompareType.EqualsTo, StringCompareType.Contains, StringCompareType.StartsWith });
            buildSearchDto.AddDateField("DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.RECEIVEDDATE", new List<DateCompareType> { DateCompareType.EqualsTo, DateCompareType.GreaterThan, DateCompareType.GreaterThanEqualsTo, DateCompareType.LessThan, DateCompareType.LessThanEqualsTo, DateCompareType.NotEqualTo });
            buildSearchDto.AddStringField("DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.DESCRIPTION", new List<StringCompareType> { StringCompareType.EqualsTo, StringCompareType.Contains, StringCompareType.StartsWith });
            _supportedSearchDto = buildSearchDto.SearchDto;
        }
    }
}
