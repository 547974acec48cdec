/*
 * Turns a UniqueIdSearchDto into a list of StructuredSearchDto objects, one per distinct,
 * non-blank id, each holding a single equality filter. ToStructuredDto picks the field name from
 * IsValidBsn on the id, BsnNumber or KeySender, and asks GetFilterCondition for the condition.
 * GetFilterCondition maps a FilterConditionType to the matching condition subclass and converts
 * the value to that subclass's type. Every produced dto carries the source's UserName, Settings
 * and ReceiverAdministration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.Common;
using log4net;

namespace Dorneno.Integrations.ExternalData.Provider
{
    public static class SearchDtoExtension
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SearchDtoExtension));
        /// <summary>
        /// The to structured dto.
        /// </summary>
        /// <param name="uniqueIdSearchDto">The UniqueIdSearchDto.</param>
        /// <returns>The List of <see cref="StructuredSearchDto"/>.</returns>
        public static List<StructuredSearchDto> ToStructuredDto(this UniqueIdSearchDto uniqueIdSearchDto)
        {
            List<StructuredSearchDto> structuredsearchDtos =  new List<StructuredSearchDto>();
            // Distinct runs before blank ids are removed, so the debug log still shows blanks. For
            // example, ids "12", "12" and " " log as "12| " and leave only "12" to search.
            List<String> ids = new List<String>(uniqueIdSearchDto.Ids.Distinct().ToList());
            Logger.DebugFormat("Provided Distinct Ids={0}",string.Join("|",ids));
            // Blank ids are dropped here, so an input holding only blanks returns an empty list.
            ids.RemoveAll(String.IsNullOrWhiteSpace);
            foreach (string id in ids)
            {
                Filter filter = new Filter { Conditions = new List<FilterCondition>() };

                // Comparing with true sends every id whose check is not true to the KeySender
                // branch.
                if (id.IsValidBsn() == true)
                {
                    Logger.DebugFormat("Search criteria is BsnNumber={0}",id);
                    // The cast holds because the String case of GetFilterCondition always returns
                    // a StringFilterCondition.
                    StringFilterCondition stringFilterCondition =
                        (StringFilterCondition)
                        GetFilterCondition("BsnNumber", id, Operator.Equals,
                                           FilterConditionType.String);

                    filter.Conditions.Add(stringFilterCondition);
                }
                else
                {
                    Logger.DebugFormat("Search criteria is KeySender={0}", id);
                    StringFilterCondition stringFilterCondition =
                        (StringFilterCondition)
                        GetFilterCondition("KeySender", id, Operator.Equals,
                                           FilterConditionType.String);

                    filter.Conditions.Add(stringFilterCondition);
                }
                // Each id gets its own dto with a one-condition filter, so N usable ids give N
                // separate searches rather than one combined filter.
                StructuredSearchDto structuredSearchDto = new StructuredSearchDto
                                                              {
                                                                  Filter = filter,
                                                                  UserName = uniqueIdSearchDto.UserName,
                                                                  Settings = uniqueIdSearchDto.Settings,
                                                                  ReceiverAdministration = uniqueIdSearchDto.ReceiverAdministration
                                                              };
                structuredsearchDtos.Add(structuredSearchDto);
            }
            return structuredsearchDtos;
        }

        /// <summary>
        /// Gets the FilterCondition based on FilterConditionType.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        /// <param name="vOperator">The operator.</param>
        /// <param name="type">The filter condition type.</param>
        /// <returns>The created filter condition.</returns>
        private static FilterCondition GetFilterCondition(string name, object value, Operator vOperator, FilterConditionType type)
        {
            FilterCondition filterCond;

            switch (type)
            {
                case FilterConditionType.String:
                    StringFilterCondition strFilterCondition = new StringFilterCondition();
                    strFilterCondition.Name = name;
                    // The value is stored through ToString(), so it must not be null.
                    strFilterCondition.Value = value.ToString();
                    strFilterCondition.Operator = vOperator;
                    filterCond = strFilterCondition;
                    break;

                case FilterConditionType.Numeric:
                    double numericVal;
                    // TryParse uses the current culture, so a text like "12.5" parses only where
                    // the period is the decimal separator. Text that does not parse raises an
                    // exception instead of returning a default condition.
                    if (!double.TryParse(value.ToString(), out numericVal))
                    {
                        throw new Exception(string.Format("Provided '{0}' value is not of 'double\\int' type.", value));
                    }

                    NumericFilterCondition numFilterCondition = new NumericFilterCondition();
                    numFilterCondition.Name = name;
                    numFilterCondition.Value = numericVal;
                    numFilterCondition.Operator = vOperator;
                    filterCond = numFilterCondition;
                    break;

                case FilterConditionType.Date:
                    DateFilterCondition dateFilterCondition = new DateFilterCondition();
                    dateFilterCondition.Name = name;
                    // This cast unboxes, so the value must already be a boxed DateTime. A date
                    // held as a string raises InvalidCastException.
                    dateFilterCondition.Value = (DateTime)value;
                    dateFilterCondition.Operator = vOperator;
                    filterCond = dateFilterCondition;
                    break;
                default:
                    // Any FilterConditionType other than String, Numeric and Date ends up here and
                    // raises an exception.
                    throw new Exception(string.Format("'{0}' this FilterCondition is not supported.", type));
            }

            return filterCond;
        }
    }
}
