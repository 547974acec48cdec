/*
 * Turns a structured company search into registry filter conditions, reading only its string
 * criteria. ProcessStringCriteria matches each upper-cased criterion name against a set of
 * organization property paths and builds one condition per name. The zipcode path is an exception
 * and may yield both a postcode and a house number condition. The id path picks between SofiNumber
 * and KeySender depending on whether the value parses as an int. Compare types pass through the
 * StringCompareType overload into the Operator overload that builds the typed condition.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Dtos.Kcs;
using StructuredSearchDto = Dorneno.Integrations.ExternalData.Dtos.Kcs.StructuredSearchDto;
using Dorneno.Kcs.Core.Dtos;
using log4net;

namespace Dorneno.Integrations.ExternalData.Mappers.Kcs
{
    /// <summary>
    /// CompanyFilterHelper mapper class.
    /// </summary>
    public class CompanyFilterHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CompanyFilterHelper));
        /// <summary>
        /// Gets filter conditions for Company.
        /// </summary>
        /// <param name="edpSearchDto">StructuredSearchDto contains the search criteria to
        /// search for companies based on the given input data.</param>
        /// <returns>The filter condition for Company search.</returns>
        internal static List<FilterCondition> GetConditions(StructuredSearchDto edpSearchDto)
        {
            var filterConditions = new List<FilterCondition>();
            // Returns an empty list, never null, when Criateria or its string list is missing or
            // empty. Date criteria are not looked at.
            if (edpSearchDto.Criateria != null && edpSearchDto.Criateria.StringCriteriaList != null && edpSearchDto.Criateria.StringCriteriaList.Any())
            {
                filterConditions.AddRange(ProcessStringCriteria(edpSearchDto));
            }

            return filterConditions;
        }



        /// <summary>
        /// Iterates over the StringCriteriaList to get the filter conditions
        /// </summary>
        private static IEnumerable<FilterCondition> ProcessStringCriteria(StructuredSearchDto edpSearchDto)
        {
            /////////////////////////////////////////////////////////////////////
            //////////////////////// Criterias for IntegrationDebug PO Logging
            /////////////////////////////////////////////////////////////////////
            Logger.DebugFormat("Processing StringCriteria... {0}", string.Join("|", edpSearchDto.Criateria.StringCriteriaList.Where(x => x != null).Select(x => string.Format("{0}'{1}'{2}",x.Name, x.CompareType, x.Value))));
            List<FilterCondition> filterConditions = new List<FilterCondition>();
            foreach (StringCriteriaDto stringCriterium in edpSearchDto.Criateria.StringCriteriaList)
            {
                if (stringCriterium != null)
                {
                    /////////////////////////////////////////////////////////////////////
                    //////////////////////// Criterias for IntegrationDebug PO Logging
                    /////////////////////////////////////////////////////////////////////
                    Logger.DebugFormat(CultureInfo.InvariantCulture, "Found string criterium with name [{0}] and value [{1}]", stringCriterium.Name, stringCriterium.Value);
                    FilterCondition filterCondition;
                    // Invariant upper-casing makes the name match case-insensitive and independent
                    // of the machine's culture.
                    switch (stringCriterium.Name.ToUpperInvariant())
                    {
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.RSINUMBER":
                            filterCondition = GetFilterCondition("RSIN", stringCriterium.Value, stringCriterium.CompareType, FilterConditionType.String);
                            if (filterCondition is null)
                                continue;
                            
                            filterConditions.Add(filterCondition);
                            continue;

                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.STATUTORYNAME": //Zaaknaam
                            filterCondition = GetFilterCondition("StatutoryName", stringCriterium.Value, stringCriterium.CompareType, FilterConditionType.String);
                            if (filterCondition is null)
                                continue;

                            filterConditions.Add(filterCondition);
                            continue;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.NAME": //Vestigingsnaam
                            filterCondition = GetFilterCondition("TradeName", stringCriterium.Value, stringCriterium.CompareType, FilterConditionType.String);
                            filterConditions.Add(filterCondition);
                            continue;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ADMINISTEREDORGANIZATIONDTO.IDENTIFICATION": //KvkNumber
                            filterCondition = GetFilterCondition("TradeRegistrationNumber", stringCriterium.Value, stringCriterium.CompareType, FilterConditionType.String);
                            filterConditions.Add(filterCondition);
                            continue;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ID": //SofiNumber
                            // GetOrganizationIdCondition returns null for blank text, and this
                            // check drops such criteria instead of adding a null to the list.
                            filterCondition = GetOrganizationIdCondition(stringCriterium);
                            if (filterCondition is null)
                                continue;

                            filterConditions.Add(filterCondition);
                            continue;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.ZIPCODE":
                            // The criterion's compare type is not used here, because the zipcode
                            // helper always matches with EqualsTo.
                            filterConditions.AddRange(GetFilteConditionforZipcode(stringCriterium));
                            continue;

                        default:
                            // Names not listed add nothing to the result.
                            continue;
                    }
                }
            }

            ////////Added for KCS for IntegrationDebug PO Logging
            Logger.Debug("Processing StringCriteria completed");
            // Conditions follow the order of the criteria; a zipcode criterion's postcode and
            // house number appear together.
            return filterConditions;
        }
        /// <summary>
        /// Creates list of filter conditions from stringcriteria and checks for combinatin of zipcode and housenumber
        /// </summary>
        private static IEnumerable<FilterCondition> GetFilteConditionforZipcode(StringCriteriaDto stringCriterium)
        {
            List<FilterCondition> filterConditions = new List<FilterCondition>();

            // Exceptions from parsing or building are logged at debug level and swallowed.
            // Whatever was added before them is still returned.
            try
            {
                Logger.DebugFormat("Creating search criateria for ZipCode[{0}](combination)....", stringCriterium.Value);
                string zipCode;
                int houseNumber;

				//Creating a combined housenumber and zipcode dilter condition
                if (RegularExpressionHelper.ParseZipcodeWithHouseNumber(stringCriterium.Value, out zipCode, out houseNumber) && !string.IsNullOrEmpty(zipCode))
                {
                    // Conditions are built only when the parser reports success and returns a
                    // non-empty postcode.
                    FilterCondition filterCondition = GetFilterCondition("PostCode", zipCode, Operator.EqualsTo, FilterConditionType.String);
                    filterConditions.Add(filterCondition);
                    // A second HouseNumber condition is added only for a positive number; the int
                    // is turned into text by ToString in the String branch.
                    if (houseNumber > 0)
                    {
                        filterCondition = GetFilterCondition("HouseNumber", houseNumber, Operator.EqualsTo, FilterConditionType.String);
                        filterConditions.Add(filterCondition);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Debug("Exception occured while parsing zipcode");
                Logger.DebugFormat("Exception details {0}", exception);
            }

            return filterConditions;
        }
        
        /// <summary>
        /// Gets organization or company Sofi or kvkNumber representation.
        /// </summary>
        /// <param name="stringCriterium">Filter criterium only for "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ID" query name.</param>
        /// <returns>Filter condition or null</returns>
        private static FilterCondition GetOrganizationIdCondition(StringCriteriaDto stringCriterium)
        {
            // Starts as null and stays null when the value is neither an int nor non-blank text.
            FilterCondition filterCondition = null;
            int result;
            // int.TryParse decides the field. "123456789" parses and becomes SofiNumber, while
            // "AB123" does not and becomes KeySender. An all-digit value above 2147483647 also
            // fails the parse and becomes KeySender. The default parse accepts surrounding spaces
            // and a leading sign.
            if (int.TryParse(stringCriterium.Value, out result))
            {
                // The original text is stored rather than the parsed int, so leading zeros are
                // kept.
                filterCondition = GetFilterCondition("SofiNumber", stringCriterium.Value, stringCriterium.CompareType, FilterConditionType.String);
            }
            else if (!string.IsNullOrWhiteSpace(stringCriterium.Value))
            {
                filterCondition = GetFilterCondition("KeySender", stringCriterium.Value, stringCriterium.CompareType, FilterConditionType.String);
            }

            return filterCondition;
        }

        /// <summary>
        /// Maps StringCompareType to an operator the same way as the citizen helper; unlisted
        /// values keep EqualsTo.
        /// </summary>
        private static FilterCondition GetFilterCondition(
            string name,
            object value,
            StringCompareType compareType,
            FilterConditionType type)
        {
            Operator op = Operator.EqualsTo;
            switch (compareType)
            {
                case StringCompareType.EqualsTo:
                    op = Operator.EqualsTo;
                    break;
                case StringCompareType.Contains:
                    op = Operator.Contains;
                    break;
                case StringCompareType.StartsWith:
                case StringCompareType.EndsWith:
                    op = Operator.StartsWith;
                    break;
            }

            return GetFilterCondition(name, value, op, type);
        }

        /// <summary>
        /// Builds the typed condition. String stores value.ToString(), Numeric needs text that
        /// parses as a double under the current culture, Date needs a boxed DateTime, and any other
        /// type throws.
        /// </summary>
        private static FilterCondition GetFilterCondition(
            string name,
            object value,
            Operator vOperator,
            FilterConditionType type)
        {
            FilterCondition filterCondition;
            switch (type)
            {
                case FilterConditionType.String:
                    // value must not be null, since ToString is called on it.
                    filterCondition = new StringFilterCondition { Name = name, Value = value.ToString(), Operator = vOperator };
                    break;
                case FilterConditionType.Numeric:
                    double numeric;
                    if (!double.TryParse(value.ToString(), out numeric))
                    {
                        throw new Exception("Provided '{0}' value is not of 'double\\int' type.");
                    }

                    filterCondition = new NumericFilterCondition { Name = name, Value = numeric, Operator = vOperator };
                    break;
                case FilterConditionType.Date:
                    DateTime dateTime = (DateTime)value;
                    filterCondition = new DateFilterCondition { Name = name, Value = dateTime, Operator = vOperator };
                    break;
                default:
                    throw new Exception(string.Format("'{0}' this FilterCondition is not supported.", type));
            }

            return filterCondition;
        }
    }
}
