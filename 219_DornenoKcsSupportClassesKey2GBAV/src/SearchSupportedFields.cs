/*
 * Describes which person fields a search on this source accepts and which comparisons each allows.
 * It collects them in a BuildSearchDto and caches the resulting SearchDto in a static field, which
 * SupportedSearchDto fills on first access.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Persons.Dtos;

namespace Dorneno.Kcs.SupportClasses.Key2GBAV
{
    class SearchSupportedFields
    {
        private static SearchDto supportedSearchDto;

        public static SearchDto SupportedSearchDto
        {
            get
            {
                // The first read builds the description; later reads return the same cached
                // instance.
                if (supportedSearchDto == null)
                {
                    Initialize();
                }
                return supportedSearchDto;
            }
        }

        private static void Initialize()
        {
            BuildSearchDto buildSearchDto = new BuildSearchDto();
            // Text fields such as surname, street name, city and house number adjunct allow
            // EqualsTo, StartsWith and Like, while service number, zip code, ID and house number
            // further down allow only EqualsTo.
            buildSearchDto.AddStringField($"{PersonDto.FqDtoName}.DETAILS.FORMALNAME.SURNAME",
                new List<StringCompareType>()
                {
                  StringCompareType.EqualsTo, StringCompareType.StartsWith, StringCompareType.Like,
                });
            // Date of birth is the only date field and can only be matched exactly.
            buildSearchDto.AddDateField($"{PersonDto.FqDtoName}.DETAILS.DATEOFBIRTH",
                new List<DateCompareType>() { DateCompareType.EqualsTo });
            buildSearchDto.AddStringField($"{PersonDto.FqDtoName}.ADMINISTEREDPERSONDTO.SERVICENUMBER",
                new List<StringCompareType>() { StringCompareType.EqualsTo });
            buildSearchDto.AddStringField($"{PersonDto.FqDtoName}.RESIDENTIALADDRESS.ADDRESS.ZIPCODE",
                new List<StringCompareType>() { StringCompareType.EqualsTo });
            buildSearchDto.AddStringField($"{PersonDto.FqDtoName}.RESIDENTIALADDRESS.ADDRESS.STREETNAME",
              new List<StringCompareType>() { StringCompareType.EqualsTo, StringCompareType.StartsWith, StringCompareType.Like });
            buildSearchDto.AddStringField($"{PersonDto.FqDtoName}.ID",
              new List<StringCompareType>() { StringCompareType.EqualsTo });
            buildSearchDto.AddStringField($"{PersonDto.FqDtoName}.RESIDENTIALADDRESS.ADDRESS.CITY",
                new List<StringCompareType>() { StringCompareType.EqualsTo, StringCompareType.StartsWith, StringCompareType.Like });
            buildSearchDto.AddStringField($"{PersonDto.FqDtoName}.RESIDENTIALADDRESS.ADDRESS.HOUSENUMBERADJUNCT",
                new List<StringCompareType>() { StringCompareType.EqualsTo, StringCompareType.StartsWith, StringCompareType.Like });
            buildSearchDto.AddStringField($"{PersonDto.FqDtoName}.RESIDENTIALADDRESS.ADDRESS.HOUSENUMBER",
                new List<StringCompareType>() { StringCompareType.EqualsTo });

            // Assigned only after every field is added, so the null check in SupportedSearchDto
            // stays true until the description is complete.
            supportedSearchDto = buildSearchDto.SearchDto;
        }
    }
}
