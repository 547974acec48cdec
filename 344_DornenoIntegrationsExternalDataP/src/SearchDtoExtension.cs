/*
 * Converts a unique-id search into a list of structured searches, one per distinct non-blank id.
 * Each id is cleaned with RemoveInvalidChar and parsed as an address by TryParseZipCode. Every
 * non-empty parsed part (zipcode, house number, house letter, addition) becomes an Equals string
 * condition. The caller's user name and settings are copied onto each structured search so each
 * one can be queried on its own.
 */
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.Common;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.ExternalData.Provider
{
    public static class SearchDtoExtension
    {
        /// <summary>
        /// Defines the Logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SearchDtoExtension));

        public static List<StructuredSearchDto> ToStructuredDto(this UniqueIdSearchDto uniqueIdSearchDto)
        {
            List<StructuredSearchDto> retValue = new();

            //Remove duplicates as caller may provide duplicate.
            List<string> ids = uniqueIdSearchDto.Ids.Distinct().ToList();
            // Distinct keeps the first occurrence of each id in its original order, and blank
            // entries are removed only afterwards. For example, ["1234AB 5", "1234AB 5", ""] logs
            // as "1234AB 5|".
            Logger.DebugFormat("Provided Distinct Ids={0}", string.Join("|", ids));

            // Drops null, empty and whitespace ids, so the null check inside the loop is always
            // true.
            ids.RemoveAll(string.IsNullOrWhiteSpace);

            //Prepare structuredSearchDtos
            foreach (string id in ids)
            {
                Filter filter = new Filter
                {
                    Conditions = new System.Collections.Generic.List<FilterCondition>()
                };

                if (id != null)
                {
                    Logger.DebugFormat("Search criteria is Bag Identifier={0}", id);

                    // If parsing fails, the filter stays without conditions, yet a structured
                    // search is still added for that id below.
                    if (AddressExtension.TryParseZipCode(id.RemoveInvalidChar(), out HouseZipcode houseZipcode))
                    {
                        //If found, convert them to dtos items.
						if (!string.IsNullOrEmpty(houseZipcode.Zipcode))
                        {
                            // A part that is null or empty is skipped, so an id parsed into just a
                            // zipcode and a house number yields two conditions.
                            StringFilterCondition zipcodeFilter = (StringFilterCondition)GetFilterCondition(name: "Zipcode", value: houseZipcode.Zipcode, vOperator: Operator.Equals, type: FilterConditionType.StringType);
                            filter.Conditions.Add(zipcodeFilter);
                        }

                        if (!string.IsNullOrEmpty(houseZipcode.HouseNumber))
                        {
                            StringFilterCondition houseNumberFilter = (StringFilterCondition)GetFilterCondition(name: "HouseNumber", value: houseZipcode.HouseNumber, vOperator: Operator.Equals, type: FilterConditionType.StringType);
                            filter.Conditions.Add(houseNumberFilter);
                        }

                        if (!string.IsNullOrEmpty(houseZipcode.HouseLetter))
                        {
                            StringFilterCondition houseLetterFilter = (StringFilterCondition)GetFilterCondition(name: "HouseLetter", value: houseZipcode.HouseLetter, vOperator: Operator.Equals, type: FilterConditionType.StringType);
                            filter.Conditions.Add(houseLetterFilter);
                        }

                        if (!string.IsNullOrEmpty(houseZipcode.HouseNumberAddition))
                        {
                            StringFilterCondition houseNumberAdditionFilter = (StringFilterCondition)GetFilterCondition(name: "HouseNumberAddition", value: houseZipcode.HouseNumberAddition, vOperator: Operator.Equals, type: FilterConditionType.StringType);
                            filter.Conditions.Add(houseNumberAdditionFilter);
                        }
                    }
                }

                // The same Settings list is assigned to every entry, so each per-id search loads
                // identical BAGSettings.
                StructuredSearchDto structuredSearchDto = new StructuredSearchDto
                {
                    Filter = filter,
                    UserName = uniqueIdSearchDto.UserName,
                    Settings = uniqueIdSearchDto.Settings
                };

                // The output has one entry per distinct non-blank id, in input order, and is empty
                // when no usable id is given.
                retValue.Add(structuredSearchDto);
            }

            return retValue;
        }

        /// <summary>
        /// Getting filter condition 
        /// </summary>
        private static FilterCondition GetFilterCondition(string name, object value
            , Operator vOperator, FilterConditionType type)
        {
            FilterCondition retVal;

            // Builds a condition of the class that matches type; the callers in this class only
            // request StringType.
            switch (type)
            {
                case FilterConditionType.StringType:
                    // Calling ToString on a null value throws NullReferenceException here and in
                    // the IntegerType case.
                    retVal = new StringFilterCondition()
                    {
                        Name = name,
                        Value = value.ToString(),
                        Operator = vOperator
                    };
                    break;
                case FilterConditionType.IntegerType:
                    // IntegerType values are parsed as a double from their string form using the
                    // current culture, so "3.5" is accepted as well as "3".
                    if (!double.TryParse(value.ToString(), out double dValue))
                    {
                        throw new Exception("Provided '{0}' value is not of 'double\\int' type.");
                    }
                    retVal = new NumericFilterCondition
                    {
                        Name = name,
                        Value = dValue,
                        Operator = vOperator
                    };
                    break;
                case FilterConditionType.DateType:
                    // A value that is not a DateTime fails this cast with InvalidCastException.
                    retVal = new DateFilterCondition
                    {
                        Name = name,
                        Value = (DateTime)value,
                        Operator = vOperator
                    };
                    break;
                default:
                    // Any other enum value, including an undefined one, throws.
                    throw new Exception($"'{type}' this FilterCondition is not supported.");
            }

            return retVal;
        }
    }
}
