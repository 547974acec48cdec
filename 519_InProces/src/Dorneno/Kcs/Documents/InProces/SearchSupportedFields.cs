/*
 * Describes which document fields can be searched and with which comparisons, built once and
 * lazily: the first read of SupportedSearchDto builds a SearchDto with two string fields and one
 * date field and keeps it in a static field for later reads.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Documents.InProces
{
    public class SearchSupportedFields
    {
        #region SearchDto
        private static SearchDto _supportedSearchDto;
        public static SearchDto SupportedSearchDto
        {
            get
            {
                // Initialize runs only while the cached value is null; after that the same
                // instance is returned.
                if (_supportedSearchDto == null)
                {
                    Initialize();
                }
                return _supportedSearchDto;
            }
        }

        private static void Initialize()
        {
            BuildSearchDto moscowSearchDto = new BuildSearchDto();
            // Field keys are the full upper-case property paths of DocumentDto. The id and
            // identification fields accept exact, contains and starts-with matches, and the
            // received date accepts six date comparisons.
            moscowSearchDto.AddStringField("DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.ID", new List<StringCompareType> { StringCompareType.Equal, StringCompareType.Contains, StringCompareType.StartWith });
            moscowSearchDto.AddStringField("DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.IDENTIFICATION", new List<StringCompareType> { StringCompareType.Equal, StringCompareType.Contains, StringCompareType.StartWith });
            moscowSearchDto.AddDateField("DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.RECEIVEDDATE", new List<DateCompareType> { DateCompareType.After, DateCompareType.AtOn, DateCompareType.Between, DateCompareType.Before, DateCompareType.ExactDate, DateCompareType.OnOrBefore });
            _supportedSearchDto = moscowSearchDto.SearchDto;
        }
        #endregion
    }
}
