/*
 * Builds a single static SearchDto on first read, listing which organization DTO fields can be
 * searched and with which string comparisons. Name, identification, street name, email, phone and
 * mobile number accept equals, contains and like. Zip code and ID accept equality only. Initialize
 * builds the DTO when the getter first finds it null, and later reads reuse the cached instance.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System.Collections.Generic;

namespace Dorneno.Kcs.Organizations.VelviVia
{
    public class SearchSupportedFields
    {
        /// <summary>
        /// Stays null until the first read of SupportedSearchDto triggers Initialize.
        /// </summary>
        private static SearchDto _supportedSearchDto = null;
        /// <summary>
        /// Get the supported Search DTO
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

        private static void Initialize()
        {
            BuildSearchDto searchDto = new BuildSearchDto();

            searchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.NAME",
                new List<StringCompareType>() { StringCompareType.EqualsTo, StringCompareType.Contains,
                    StringCompareType.Like });

            searchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ADMINISTEREDORGANIZATIONDTO.IDENTIFICATION",
                new List<StringCompareType>() { StringCompareType.EqualsTo, StringCompareType.Contains,
                    StringCompareType.Like });

            // Zip code and ID offer only exact matching, unlike the free-text fields.
            searchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.ZIPCODE",
                new List<StringCompareType>() { StringCompareType.EqualsTo });

            searchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ID",
                new List<StringCompareType>() { StringCompareType.EqualsTo });

            searchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.STREETNAME",
                new List<StringCompareType>() { StringCompareType.EqualsTo, StringCompareType.Contains, StringCompareType.Like });

            searchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.EMAILADDRESS",
                new List<StringCompareType>() { StringCompareType.EqualsTo, StringCompareType.Contains, StringCompareType.Like });
            
            searchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.PHONENUMBER",
                new List<StringCompareType>() { StringCompareType.EqualsTo, StringCompareType.Contains, StringCompareType.Like });

            searchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.MOBILENUMBER",
                new List<StringCompareType>() { StringCompareType.EqualsTo, StringCompareType.Contains, StringCompareType.Like });

            // Assigned only after every field has been added, so a non-null value always holds the
            // complete list.
            _supportedSearchDto = searchDto.SearchDto;
        }
    }
}
