/*
 * Builds pieces of HQL where-clauses from named comparison types and search DTOs, binds the values
 * and date bounds those pieces refer to, and reads query results page by page. A caller gets
 * operator text from GetOperator, GetOperatorWithValue or GetOperatorWithParameter and appends it
 * after a field name in its HQL. Once the IQuery exists, the caller binds the collected dictionary
 * with SetQueryParameters. Date criteria follow the same order: GetOperatorWithDateCriteria writes
 * uppercased START/END placeholders into the text, and SetParameterDate later binds START- and
 * END-prefixed day bounds. GetFieldName and GetSearchCriteriaFields reduce dotted property paths
 * to their last segment.
 */
namespace Dorneno.Kcs.Core.Repository
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Dorneno.Kcs.Core.Dtos;
    using NHibernate;

    public static class HqlQueryFunctions
    {
        /// <summary>
        /// Maps a comparison name to HQL operator text; null and names with no case give an empty
        /// string. The like forms carry a {0} slot for string.Format, so StartsWith with "ab" gives
        /// "like 'ab%'". Between gives only the keyword, and IsNull/IsNotNull need no value.
        /// </summary>
        public static string GetOperator(this string compareType)
        {
            string op = string.Empty;
            switch (compareType)
            {
                case "StartsWith":
                    op = "like '{0}%'";
                    break;
                case "Between":
                    op = "between";
                    break;
                case "LessThan":
                    op = "<";
                    break;
                case "GreaterThan":
                    op = ">";
                    break;
                case "LessThanEqualsTo":
                    op = "<=";
                    break;
                case "GreaterThanEqualsTo":
                    op = ">=";
                    break;
                case "EqualsTo":
                    op = "=";
                    break;
                case "NotEqualsTo":
                    op = "<>";
                    break;
                case "Like":
                case "CONTAINS_AND":
                    op = "like '%{0}%'";
                    break;
                case "NotLike":
                    op = "not like '%{0}%'";
                    break;
                case "IsNull":
                    op = "is null";
                    break;
                case "IsNotNull":
                    op = "is not null";
                    break;
            }

            return op;
        }

        /// <summary>
        /// Writes the operator and the trimmed value as one piece of HQL text. StartsWith, EqualsTo
        /// and the like forms quote the value, while the comparison operators and NotEqualsTo write
        /// it bare, so LessThan with " 10 " gives "&lt; 10". A null or empty compare type or value,
        /// or a name with no case (Between included), gives an empty string.
        /// </summary>
        public static string GetOperatorWithValue(this string compareType, string value)
        {
            string op = string.Empty;
            if (!string.IsNullOrEmpty(compareType) && !string.IsNullOrEmpty(value))
            {
                switch (compareType)
                {
                    case "StartsWith":
                        op = "like '" + value.Trim() + "%'";
                        break;
                    case "LessThan":
                        op = "< " + value.Trim();
                        break;
                    case "GreaterThan":
                        op = "> " + value.Trim();
                        break;
                    case "LessThanEqualsTo":
                        op = "<= " + value.Trim();
                        break;
                    case "GreaterThanEqualsTo":
                        op = ">= " + value.Trim();
                        break;
                    case "EqualsTo":
                        op = "= '" + value.Trim() + "'";
                        break;
                    case "NotEqualsTo":
                        op = "<> " + value.Trim();
                        break;
                    case "Like":
                    case "Contains":
                    case "CONTAINS_AND":
                        op = "like '%" + value.Trim() + "%'";
                        break;
                    case "NotLike":
                        op = "not like '%" + value.Trim() + "%'";
                        break;
                    case "IsNull":
                        // Here the value is written before the keyword as the tested operand:
                        // "Price" gives "Price is null " with a trailing space.
                        op = value.Trim() + " is null ";
                        break;
                    case "IsNotNull":
                        op = value.Trim() + " is not null ";
                        break;
                }
            }

            return op;
        }

        /// <summary>
        /// GetOperatorWithValue's operator, with the value it would write into the
        /// query text (its quotes and wildcards included) bound as a parameter instead.
        /// </summary>
        public static string GetOperatorWithParameter(this string compareType, string value, IDictionary<string, object> queryParameters)
        {
            // U+0001 is not whitespace, so the value.Trim() inside GetOperatorWithValue keeps it;
            // its position in the result marks where the value would be written.
            const string marker = "\u0001";
            var operatorWithValue = GetOperatorWithValue(compareType, marker);
            // An empty value, or a compare type GetOperatorWithValue has no case for, leaves the
            // marker absent; the fallback then returns an empty string and adds nothing to
            // queryParameters.
            if (string.IsNullOrEmpty(value) || !operatorWithValue.Contains(marker))
            {
                return GetOperatorWithValue(compareType, value);
            }
            var start = operatorWithValue.IndexOf('\'');
            // For quoted forms the literal runs from the first to the last quote, wildcards
            // included; for bare forms it is the marker alone.
            var literal = start < 0 ? marker : operatorWithValue.Substring(start, operatorWithValue.LastIndexOf('\'') - start + 1);
            // The literal's quotes are stripped and the marker is replaced by the trimmed value to
            // form the bound value. With an empty dictionary, StartsWith and " ab " turns "like
            // 'marker%'" into "like :criteriaValue0" bound to "ab%", and LessThan with "5" gives
            // "< :criteriaValue0" bound to "5".
            return operatorWithValue.Replace(literal, AddQueryParameter(queryParameters, literal.Trim('\'').Replace(marker, value.Trim())));
        }

        /// <summary>
        /// Names are numbered by the dictionary's current count (criteriaValue0, criteriaValue1,
        /// ...), so they stay distinct while only this method adds entries; Add throws
        /// ArgumentException if the name is already present. The returned name carries the colon
        /// HQL uses for named parameters.
        /// </summary>
        public static string AddQueryParameter(this IDictionary<string, object> queryParameters, object value)
        {
            var parameterName = "criteriaValue" + queryParameters.Count;
            queryParameters.Add(parameterName, value);
            return ":" + parameterName;
        }

        /// <summary>
        /// Binds the values that GetOperatorWithParameter and AddQueryParameter gathered; a string array as a list.
        /// </summary>
        public static void SetQueryParameters(IQuery query, IDictionary<string, object> queryParameters)
        {
            foreach (var queryParameter in queryParameters)
            {
                // Only string[] is bound with SetParameterList, as an HQL "in (:name)" list needs;
                // every other value, other array types included, goes through SetParameter.
                var parameterValues = queryParameter.Value as string[];
                if (parameterValues != null)
                {
                    query.SetParameterList(queryParameter.Key, parameterValues);
                }
                else
                {
                    query.SetParameter(queryParameter.Key, queryParameter.Value);
                }
            }
        }

        /// <summary>
        /// Returns the last dot-separated segment: "Order.Customer.Name" gives "Name", a name
        /// without dots comes back whole, and null or empty is returned as given.
        /// </summary>
        public static string GetFieldName(string propertyFqdn)
        {
            string actualFieldName = propertyFqdn;
            if (!string.IsNullOrEmpty(propertyFqdn))
            {
                string[] lstProperties = propertyFqdn.Split('.');
                // Split always yields at least one element, so this test always passes.
                if (lstProperties.Length > 0)
                {
                    actualFieldName = lstProperties[lstProperties.Length - 1];
                }
            }

            return actualFieldName;
        }
        /// <summary>
        /// Produces the operator plus uppercased placeholders for one date criterion. Between and
        /// EqualsTo both become a range, because the whole placeholder string is uppercased a field
        /// "Invoice.CreatedOn" gives "Between :STARTCREATEDON AND :ENDCREATEDON". LessThan gives
        /// "&lt; :STARTCREATEDON". Other compare types take GetOperator's text for the enum name.
        /// </summary>
        public static string GetOperatorWithDateCriteria(DateCriteriaDto dateCriteria)
        {
            string compareType = ":Start%FIELD%";
            string op = GetOperator(dateCriteria.CompareType.ToString());
            if (dateCriteria.CompareType == DateCompareType.Between || dateCriteria.CompareType == DateCompareType.EqualsTo)
            {
                op = "Between";
                compareType += " and :End%FIELD%";
            }

            string fieldName = GetFieldName(dateCriteria.Name);
            op = string.Format(op + " {0}", compareType.Replace("%FIELD%", fieldName).ToUpperInvariant());
            return op;
        }
        /// <summary>
        /// Binds one or two DateTime parameters per criterion, named START or END plus the last
        /// segment of its name, as whole-day bounds; a null query or a null or empty list binds
        /// nothing.
        /// </summary>
        public static void SetParameterDate(IQuery query, List<DateCriteriaDto> dateCriteriaList)
        {
            if (query != null && dateCriteriaList != null && dateCriteriaList.Any())
            {
                foreach (DateCriteriaDto dateCriteria in dateCriteriaList)
                {
                    TimeSpan actualTime = new TimeSpan(0, 0, 0);
                    // Value.Value throws InvalidOperationException when the criterion has no start
                    // date; ToDate is optional.
                    DateTime fromDate = dateCriteria.Value.Value.Date;
                    fromDate = fromDate.Date.Add(actualTime);

                    actualTime = new TimeSpan(23, 59, 59);
                    // Without ToDate the range ends on the start date's own day, so EqualsTo for
                    // day D binds D 00:00:00 to D 23:59:59.
                    DateTime toDate = dateCriteria.ToDate.HasValue ? dateCriteria.ToDate.Value.Date : dateCriteria.Value.Value.Date;
                    toDate = toDate.Date.Add(actualTime);
                    string fieldName = GetFieldName(dateCriteria.Name);

                    switch (dateCriteria.CompareType)
                    {
                        case DateCompareType.Between:
                        case DateCompareType.EqualsTo:
                            query.SetParameter("START" + fieldName, fromDate);
                            query.SetParameter("END" + fieldName, toDate);
                            break;
                        // These compare against the start of the day: LessThan D means before day
                        // D, and GreaterThanEqualsTo D means from D onward.
                        case DateCompareType.LessThan:
                        case DateCompareType.GreaterThanEqualsTo:
                            query.SetParameter("START" + fieldName, fromDate);
                            break;
                        // These compare against 23:59:59 of the end day, so GreaterThan D means
                        // after day D and LessThanEqualsTo D takes in all of D. Compare types
                        // outside these three groups bind nothing.
                        case DateCompareType.GreaterThan:
                        case DateCompareType.LessThanEqualsTo:
                            query.SetParameter("START" + fieldName, toDate);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Concatenates the last name segment of every string, numeric, date and bool criterion,
        /// each fenced by pipes, so criteria "Customer.Name" and "Order.Total" give "|Name|Total|".
        /// Duplicates are kept, and a null Name throws.
        /// </summary>
        public static string GetSearchCriteriaFields(SearchDto searchDto)
        {
            string fields = "|";

            if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
            {
                foreach (StringCriteriaDto stringCriteria in searchDto.StringCriteriaList)
                {
                    fields = fields + stringCriteria.Name.Split('.').ToList().Last() + "|";
                }
            }

            if (searchDto.NumericCriteriaList != null && searchDto.NumericCriteriaList.Count > 0)
            {
                foreach (NumericCriteriaDto numericCriteria in searchDto.NumericCriteriaList)
                {
                    fields = fields + numericCriteria.Name.Split('.').ToList().Last() + "|";
                }
            }

            if (searchDto.DateCriteriaList != null && searchDto.DateCriteriaList.Count > 0)
            {
                foreach (DateCriteriaDto dateCriteria in searchDto.DateCriteriaList)
                {
                    fields = fields + dateCriteria.Name.Split('.').ToList().Last() + "|";
                }
            }

            if (searchDto.BoolCriteriaList != null && searchDto.BoolCriteriaList.Count > 0)
            {
                foreach (BoolCriteriaDto boolCriteria in searchDto.BoolCriteriaList)
                {
                    fields = fields + boolCriteria.Name.Split('.').ToList().Last() + "|";
                }
            }

            // No criteria at all gives null rather than a lone pipe.
            if (fields == "|")
            {
                fields = null;
            }

            return fields;
        }

        /// <summary>
        /// Reads all results in pages of 1000 by rewriting the query's first-result and max-results
        /// settings, so afterwards the query keeps the last page's settings. With 2500 rows it
        /// fetches offsets 0, 1000 and 2000, gets 1000, 1000 and 500 rows, and stops on the short
        /// page; an empty page also stops it.
        /// </summary>
        public static List<T> GetList<T>(this IQuery query)
        { 
            int chunckSize = 1000;
            int chunckCount = 0;
            List<T> list = new List<T>();
            while (true)
            {
                query.SetFirstResult(chunckCount).SetMaxResults(chunckSize);
                // Distinct removes repeats within one page only; equal rows on different pages
                // both stay.
                var tempList = query.List<T>().Distinct().ToList();
                if (tempList != null && tempList.Any())
                {
                    list.AddRange(tempList);
                    if (tempList.Count >= chunckSize)
                        chunckCount = chunckCount + chunckSize;
                    else
                        break;
                }
                else
                {
                    break;
                }
            }
            return list; 
        }
        
        /// <summary>
        /// Same paging as the extension overload, with the page size given by the caller.
        /// </summary>
        public static List<T> GetList<T>(IQuery query, int chunkSize)
        {
            int chunckSize = chunkSize;
            int chunckCount = 0;
            List<T> list = new List<T>();
            while (true)
            {
                query.SetFirstResult(chunckCount).SetMaxResults(chunckSize);
                var tempList = query.List<T>().Distinct().ToList();
                if (tempList != null && tempList.Any())
                {
                    list.AddRange(tempList);
                    if (tempList.Count >= chunckSize)
                        chunckCount = chunckCount + chunckSize;
                    else
                        break;
                }
                else
                {
                    break;
                }
            }
            return list;
        }

        /// <summary>
        /// Same paging for an ICriteria query.
        /// </summary>
        public static List<T> GetList<T>(ICriteria query, int chunkSize)
        {
            int chunckSize = chunkSize;
            int chunckCount = 0;
            List<T> list = new List<T>();
            while (true)
            {
                query.SetFirstResult(chunckCount).SetMaxResults(chunckSize);
                var tempList = query.List<T>().Distinct().ToList();
                if (tempList != null && tempList.Any())
                {
                    list.AddRange(tempList);
                    if (tempList.Count >= chunckSize)
                        chunckCount = chunckCount + chunckSize;
                    else
                        break;
                }
                else
                {
                    break;
                }
            }
            return list;
        }
    }
}
