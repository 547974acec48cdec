using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Persons.Dtos;

namespace Dorneno.Kcs.SupportClasses.PersonStUF
{
    /// <summary>
    /// The person fields a StUF-BG register search takes (as the provider sends them) and their comparisons.
    /// </summary>
    public class SearchSupportedFields
    {
        private const string Person = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO";
        private static SearchDto supportedSearchDto;

        public static SearchDto SupportedSearchDto
        {
            get
            {
                if (supportedSearchDto == null)
                {
                    BuildSearchDto buildSearchDto = new BuildSearchDto();
                    var exact = new List<StringCompareType> { StringCompareType.Equal, StringCompareType.EqualsTo };
                    var name = new List<StringCompareType> { StringCompareType.Equal, StringCompareType.EqualsTo, StringCompareType.StartsWith, StringCompareType.Contains, StringCompareType.Like };
                    buildSearchDto.AddStringField($"{Person}.DETAILS.FORMALNAME.SURNAME", name);
                    buildSearchDto.AddDateField($"{Person}.DETAILS.DATEOFBIRTH", new List<DateCompareType> { DateCompareType.EqualsTo });
                    buildSearchDto.AddStringField($"{Person}.ADMINISTEREDPERSONDTO.SERVICENUMBER", exact);
                    buildSearchDto.AddStringField($"{Person}.EMAILADDRESS", exact);
                    buildSearchDto.AddStringField($"{Person}.ID", exact);
                    buildSearchDto.AddStringField($"{Person}.RESIDENTIALADDRESS.ADDRESS.ZIPCODE", exact);
                    buildSearchDto.AddStringField($"{Person}.RESIDENTIALADDRESS.ADDRESS.HOUSENUMBER", exact);
                    buildSearchDto.AddStringField($"{Person}.RESIDENTIALADDRESS.ADDRESS.STREETNAME", name);
                    buildSearchDto.AddStringField($"{Person}.RESIDENTIALADDRESS.ADDRESS.CITY", name);
                    supportedSearchDto = buildSearchDto.SearchDto;
                }
                return supportedSearchDto;
            }
        }
    }
}
