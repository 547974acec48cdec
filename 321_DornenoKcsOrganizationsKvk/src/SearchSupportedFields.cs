/*
 * Builds, on first read, a SearchDto listing the organization fields that may be searched and the
 * string comparisons allowed for each. SearchOrganizationHandler passes it to
 * SearchValidator.ParseAdvanceSearch to check incoming criteria. The built instance is kept in a
 * static field and returned on every later read.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System.Collections.Generic;

namespace Dorneno.Kcs.Organizations.Kvk
{
    public class SearchSupportedFields
    {
        private static SearchDto _supportedSearchDto;

        /// <summary>
        /// Private constructor: the type is used only through its static property.
        /// </summary>
        private SearchSupportedFields()
        {
        }

        public static SearchDto SupportedSearchDto
        {
            get
            {
                // Initialize runs only while the field is null; once it has run, the same
                // SearchDto is returned.
                if (_supportedSearchDto == null)
                {
                    Initialize();
                }

                return _supportedSearchDto;
            }
        }

        /// <summary>
        /// this method initializes a DTO having all supported search fields
        /// </summary>
        private static void Initialize()
        {
            BuildSearchDto supportedSearchDtoBuilder = new BuildSearchDto();

            //DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO
            supportedSearchDtoBuilder.AddStringField(@"DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.NAME", new List<StringCompareType> { 
                StringCompareType.Contains, StringCompareType.StartsWith, StringCompareType.EndsWith }); //Entity
            // Identification allows Contains and StartsWith but not EndsWith.
            supportedSearchDtoBuilder.AddStringField(@"DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ADMINISTEREDORGANIZATIONDTO.IDENTIFICATION", new List<StringCompareType> { 
                StringCompareType.Contains, StringCompareType.StartsWith });
            // Id, zip code and RSI number accept only Contains.
            supportedSearchDtoBuilder.AddStringField(@"DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ID", new List<StringCompareType> { 
                StringCompareType.Contains });
            supportedSearchDtoBuilder.AddStringField(@"DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.ZIPCODE", new List<StringCompareType> { 
                StringCompareType.Contains });
            supportedSearchDtoBuilder.AddStringField(@"DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.STREETNAME", new List<StringCompareType> { 
                StringCompareType.Contains, StringCompareType.StartsWith, StringCompareType.EndsWith });
            supportedSearchDtoBuilder.AddStringField(@"DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.RSINUMBER", new List<StringCompareType> { 
                StringCompareType.Contains });
            supportedSearchDtoBuilder.AddStringField(@"DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.STATUTORYNAME", new List<StringCompareType> { 
                StringCompareType.Contains, StringCompareType.StartsWith, StringCompareType.EndsWith });
            supportedSearchDtoBuilder.AddStringField(@"DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.BRANCHNUMBER", new List<StringCompareType> { 
                StringCompareType.Contains , StringCompareType.StartsWith});


            // The static field is assigned only after all eight fields are added, so the getter
            // never returns a partly built DTO.
            _supportedSearchDto = supportedSearchDtoBuilder.SearchDto;
        }
    }
}
