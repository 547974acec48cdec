/*
 * Helpers for turning unique-id searches into structured searches. ToStructuredDto builds one
 * KeySender equals filter per distinct id and reuses the request's user name and settings.
 * GetDistinctIds supplies the cleaned id list used here and by the company provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.ExternalData.Dtos;
using log4net;

namespace Dorneno.Integrations.ExternalData.Provider;

internal static class SearchDtoExtension
{
    private static readonly ILog Logger = LogManager.GetLogger(typeof(SearchDtoExtension));

    public static List<StructuredSearchDto> ToStructuredDto(this UniqueIdSearchDto uniqueIdSearchDto)
    {
        var structuredSearchList = new List<StructuredSearchDto>();
        foreach (var id in GetDistinctIds(uniqueIdSearchDto.Ids))
        {
            var filter = new Filter
            {
                Conditions = new List<FilterCondition>()
            };
            // The cast holds because the String case always returns a StringFilterCondition.
            var filterCondition = (StringFilterCondition)GetFilterCondition("KeySender", id, Operator.Equals, FilterConditionType.String);
            filter.Conditions.Add(filterCondition);
            var structuredSearchDto = new StructuredSearchDto
            {
                UserName = uniqueIdSearchDto.UserName,
                Settings = uniqueIdSearchDto.Settings,
                Filter = filter
            };
            structuredSearchList.Add(structuredSearchDto);
        }

        return structuredSearchList;
    }

    public static IEnumerable<string> GetDistinctIds(IEnumerable<string> ids)
    {
        // Distinct runs before blank removal, so ["a", "a", " ", null] becomes ["a"]. A null ids
        // sequence makes Distinct throw ArgumentNullException.
        var list = ids.Distinct().ToList();
        list.RemoveAll(string.IsNullOrWhiteSpace);
        return list;
    }

    /// <summary>
    /// Builds a typed condition from an untyped value. Numeric parses value.ToString() as a double
    /// and throws if that fails, so "12" gives 12.0 and "abc" throws. Date requires a boxed
    /// DateTime, and any other type throws.
    /// </summary>
    private static FilterCondition GetFilterCondition(string name, object value, Operator vOperator, FilterConditionType type)
    {
        switch (type)
        {
            case FilterConditionType.String:
                var stringFilterCondition = new StringFilterCondition();
                stringFilterCondition.Name = name;
                stringFilterCondition.Value = value.ToString();
                stringFilterCondition.Operator = vOperator;
                return stringFilterCondition;

            case FilterConditionType.Numeric:
                var isDouble = double.TryParse(value.ToString(), out double result);
                if (!isDouble)
                {
                    throw new Exception(string.Format("Provided '{0}' value is not of 'double\\int' type.", value));
                }

                var numericFilterCondition = new NumericFilterCondition();
                numericFilterCondition.Name = name;
                numericFilterCondition.Value = result;
                numericFilterCondition.Operator = vOperator;
                return numericFilterCondition;

            case FilterConditionType.Date:
                var dateFilterCondition = new DateFilterCondition();
                dateFilterCondition.Name = name;
                dateFilterCondition.Value = (DateTime)value;
                dateFilterCondition.Operator = vOperator;
                return dateFilterCondition;

            default:
                throw new Exception($"'{type}' this FilterCondition is not supported.");
        }
    }
}
