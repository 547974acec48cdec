/*
 * Describes the person search criteria this module accepts. Each entry names a person DTO field by
 * its upper-case dotted path and lists the comparisons allowed on it. The SupportedSearchDto
 * getter calls Initialize only while the cached value is null. Initialize fills a BuildSearchDto
 * with twelve fields, eleven text fields and one date field, and then stores the resulting
 * SearchDto. Every later read returns that same cached instance without rebuilding it.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Persons.VelviVia
{
    public class SearchSupportedFields
    {
        /// <summary>
        /// Null until the first read of SupportedSearchDto; afterwards it holds the SearchDto built
        /// by Initialize.
        /// </summary>
        static SearchDto supportedSearchDto = null;

        public static SearchDto SupportedSearchDto
        {
            get
            {
                // The cache is tested only for null, so if the builder produced a null SearchDto,
                // every read would run Initialize again.
                if (supportedSearchDto == null)
                {
                    Initialize();
                }
                return supportedSearchDto;
            }
        }

        private static void Initialize()
        {
            // The builder collects the field definitions, and its SearchDto property supplies the
            // finished result at the end.
            BuildSearchDto mySearchDto = new BuildSearchDto();
                // Surname accepts prefix, substring and exact matching.
                mySearchDto.AddStringField("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.FORMALNAME.SURNAME",
                                              new List<StringCompareType>() { 
                                                                                StringCompareType.StartsWith, 
                                                                                StringCompareType.Contains, 
                                                                                StringCompareType.EqualsTo });

                // Date of birth is the only date field and the only one with range comparisons,
                // including Between with its two bounds.
                mySearchDto.AddDateField("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.DATEOFBIRTH",
                                              new List<DateCompareType>() { 
                                                                              DateCompareType.Between,
                                                                              DateCompareType.EqualsTo,
                                                                              DateCompareType.GreaterThan,
                                                                              DateCompareType.GreaterThanEqualsTo,
                                                                              DateCompareType.LessThan,
                                                                              DateCompareType.LessThanEqualsTo });

                // Service number, zip code, id and house number accept only StartsWith, so they
                // can be searched by prefix only.
                mySearchDto.AddStringField("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.ADMINISTEREDPERSONDTO.SERVICENUMBER",
                                              new List<StringCompareType>() { StringCompareType.StartsWith });
            
                mySearchDto.AddStringField("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.ZIPCODE",
                                              new List<StringCompareType>() { StringCompareType.StartsWith });

                // Street name, city and house number adjunct share the same three text comparisons
                // as surname.
                mySearchDto.AddStringField("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.STREETNAME",
                                              new List<StringCompareType>() { 
                                                                        StringCompareType.StartsWith, 
                                                                        StringCompareType.Contains, 
                                                                        StringCompareType.EqualsTo });

                // The trailing comma in this list is valid C# and adds no element, so id allows
                // StartsWith alone.
                mySearchDto.AddStringField("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.ID",
                                              new List<StringCompareType>() { 
                                                                        StringCompareType.StartsWith, 
                                                                        });

                mySearchDto.AddStringField("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.CITY",
                                              new List<StringCompareType>() { 
                                                                        StringCompareType.StartsWith, 
                                                                        StringCompareType.Contains, 
                                                                        StringCompareType.EqualsTo });

                mySearchDto.AddStringField("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.HOUSENUMBERADJUNCT",
                                              new List<StringCompareType>() { 
                                                                        StringCompareType.StartsWith, 
                                                                        StringCompareType.Contains, 
                                                                        StringCompareType.EqualsTo });

                mySearchDto.AddStringField("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.HOUSENUMBER",
                                              new List<StringCompareType>() { StringCompareType.StartsWith});

                // Email, phone number and mobile number each allow StartsWith, Contains and
                // EqualsTo.
                mySearchDto.AddStringField("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.EMAILADDRESS",
                                             new List<StringCompareType>() { 
                                                                        StringCompareType.StartsWith, 
                                                                        StringCompareType.Contains, 
                                                                        StringCompareType.EqualsTo });
                mySearchDto.AddStringField("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.PHONENUMBER",
                                             new List<StringCompareType>() { 
                                                                        StringCompareType.StartsWith, 
                                                                        StringCompareType.Contains, 
                                                                        StringCompareType.EqualsTo });
                mySearchDto.AddStringField("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.MOBILENUMBER",
                                             new List<StringCompareType>() { 
                                                                        StringCompareType.StartsWith, 
                                                                        StringCompareType.Contains, 
                                                                        StringCompareType.EqualsTo });
            
            // The cache is set only after all twelve fields are added. If adding any field throws,
            // the cache stays null and the next read builds it again.
            supportedSearchDto = mySearchDto.SearchDto;
        }
    }
}
