/*
 * Turns a structured citizen search into a flat list of registry filter conditions. GetConditions
 * runs the string criteria first and then the date criteria. Each criterion is matched by its
 * upper-cased name against a fixed set of person property paths, and unknown names yield nothing.
 * Most names become one condition, while zipcode, street and house-number-adjunct values are split
 * by helper parsers into several equality conditions. Compare types are translated through the
 * GetFilterCondition overloads, which all end in the Operator overload that builds the typed
 * condition object.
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
    /// CitizenFilterHelper mapper class.
    /// </summary>
    public class CitizenFilterHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CitizenFilterHelper));

        /// <summary>
        /// Gets filter conditions for Citizen.
        /// </summary>
        /// <param name="edpSearchDto">StructuredSearchDto contains the search criteria to
        /// search for persons based on the given input data.</param>
        /// <returns>The filter condition for Citizen search.</returns>
        internal static List<FilterCondition> GetConditions(StructuredSearchDto edpSearchDto)
        {
            Logger.Debug("Converting conditions for citizen...");
            // The list is always returned and never null; a missing Criateria or empty criteria
            // lists simply leave it empty. edpSearchDto itself must not be null, because its
            // Criateria is read without a check.
            var filterConditions = new List<FilterCondition>();
            if (edpSearchDto.Criateria != null)
            {
                if (edpSearchDto.Criateria.StringCriteriaList != null && edpSearchDto.Criateria.StringCriteriaList.Any())
                {
                    // String conditions are placed before date conditions in the result, each
                    // group in the order its criteria appear.
                    filterConditions.AddRange(ProcessStringCriteria(edpSearchDto));
                }

                if (edpSearchDto.Criateria.DateCriteriaList != null && edpSearchDto.Criateria.DateCriteriaList.Any())
                {
                    filterConditions.AddRange(ProcessDateCriteria(edpSearchDto));
                }

                Logger.Debug("Conditions converted for citizen.");
            }
            else
            {
                Logger.Debug("No conditions found for citizen.");
            }

            return filterConditions;
        }

        /// <summary>
        /// Iterates over the DateCriteriaList to get the filter conditions
        /// </summary>
        private static IEnumerable<FilterCondition> ProcessDateCriteria(StructuredSearchDto edpSearchDto)
        {
            /////////////////////////////////////////////////////////////////////
            //////////////////////// Criterias for IntegrationDebug PO Logging
            /////////////////////////////////////////////////////////////////////
            var filterConditions = new List<FilterCondition>();
            // Each date criterion is written as name'compareType'value and the entries are joined
            // by pipes into one debug line.
            Logger.DebugFormat("Processing ProcessDateCriteria... {0}", string.Join("|", edpSearchDto.Criateria.DateCriteriaList.Select(x => string.Format("{0}'{1}'{2}",x.Name, x.CompareType, x.Value))));
            if (edpSearchDto.Criateria.DateCriteriaList != null)
            {
                foreach (DateCriteriaDto dateCriterium in edpSearchDto.Criateria.DateCriteriaList)
                {
                    // The value is formatted day-month-year with the invariant culture only for
                    // logging. A criterion without a value is not logged here but still reaches
                    // the switch below.
                    if (dateCriterium.Value.HasValue)
                    {
                        /////////////////////////////////////////////////////////////////////
                        //////////////////////// Criterias for IntegrationDebug PO Logging
                        /////////////////////////////////////////////////////////////////////
                        Logger.DebugFormat(CultureInfo.InvariantCulture, "Found string criterium with name [{0}] and value [{1}]", dateCriterium.Name, dateCriterium.Value.Value.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture));
                    }

                    // Names are compared upper-cased, so any letter case in the path matches. Only
                    // the date-of-birth path is handled; every other date name is dropped.
                    switch (dateCriterium.Name.ToUpperInvariant())
                    {
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.DATEOFBIRTH":
                            // The nullable value is passed boxed. When it has a value it boxes as
                            // a plain DateTime, which the Date branch of the Operator overload
                            // unboxes.
                            var dobFilter = GetFilterCondition("Birthday", dateCriterium.Value, dateCriterium.CompareType, FilterConditionType.Date);
                            filterConditions.Add(dobFilter);
                            break;
                    }
                }
            }

            Logger.Debug("Processing ProcessDateCriteria Completed");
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
            Logger.DebugFormat("Processing StringCriteria... {0}", string.Join("|", edpSearchDto.Criateria.StringCriteriaList.Select(x => string.Format("{0}'{1}'{2}",x.Name, x.CompareType, x.Value))));
            List<FilterCondition> filterConditions = new List<FilterCondition>();
            // Null entries in the list are skipped inside the loop, so they add no condition.
            foreach (StringCriteriaDto stringCriterium in edpSearchDto.Criateria.StringCriteriaList)
            {
                if (stringCriterium != null)
                {
                    /////////////////////////////////////////////////////////////////////
                    //////////////////////// Criterias for IntegrationDebug PO Logging
                    /////////////////////////////////////////////////////////////////////
                    Logger.DebugFormat(CultureInfo.InvariantCulture, "Found string criterium with name [{0}] and value [{1}]", stringCriterium.Name, stringCriterium.Value);
                    FilterCondition filterCondition;
                    // Upper-casing with the invariant culture makes the match case-insensitive and
                    // independent of the machine's culture.
                    switch (stringCriterium.Name.ToUpperInvariant())
                    {
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.ID":
                            filterCondition = GetFilterCondition("KeySender", stringCriterium.Value, stringCriterium.CompareType, FilterConditionType.String);
                            filterConditions.Add(filterCondition);
                            // continue leaves the switch and moves straight to the next criterion,
                            // so each criterion adds its conditions exactly once.
                            continue;

                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.FORMALNAME.SURNAME":
                            filterCondition = GetFilterCondition("LastName", stringCriterium.Value, stringCriterium.CompareType, FilterConditionType.String);
                            filterConditions.Add(filterCondition);
                            continue;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.FORMALNAME.FIRSTNAMES[0]":
                            filterCondition = GetFilterCondition("FirstName", stringCriterium.Value, stringCriterium.CompareType, FilterConditionType.String);
                            filterConditions.Add(filterCondition);
                            continue;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.ADMINISTEREDPERSONDTO.SERVICENUMBER":  //BSN
                            filterCondition = GetFilterCondition("BsnNumber", stringCriterium.Value, stringCriterium.CompareType, FilterConditionType.String);
                            filterConditions.Add(filterCondition);
                            continue;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.ZIPCODE":
                            // A zipcode value may also carry a house number, so this case can add
                            // up to two conditions.
                            filterConditions.AddRange(GetFilteConditionforZipcode(stringCriterium));
                            continue;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.CITY":
                            filterCondition = GetFilterCondition("City", stringCriterium.Value, stringCriterium.CompareType, FilterConditionType.String);
                            filterConditions.Add(filterCondition);
                            continue;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.STREETNAME":
                            // Street text is split into street name, number, letter and addition,
                            // giving up to four conditions.
                            filterConditions.AddRange(GetFilteConditionforStreetSearch(stringCriterium));
                            continue;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.HOUSENUMBER":
                            // This house number stays text and keeps the criterion's compare type.
                            // Numbers parsed out of zipcode or street values are instead always
                            // matched with equality.
                            filterCondition = GetFilterCondition("HouseNumber", stringCriterium.Value, stringCriterium.CompareType, FilterConditionType.String);
                            filterConditions.Add(filterCondition);
                            continue;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.HOUSENUMBERADJUNCT":
                            // Adjunct text can add a house-number-addition condition and a
                            // house-letter condition.
                            filterConditions.AddRange(GetFilteConditionforHouseNumberAdjunctSearch(stringCriterium));
                            continue;

                        // Unrecognised names add nothing to the result.
                        default:
                            continue;
                    }
                }
            }

            ////////Added for KCS for IntegrationDebug PO Logging
            Logger.Debug("Processing StringCriteria completed");
            // Conditions follow criteria order; the parts produced from one zipcode or street
            // criterion appear together at that criterion's position.
            return filterConditions;
        }


        /// <summary>
        /// Creates list of filter conditions from stringcriteria and checks for combinatin of zipcode and housenumber
        /// </summary>
        private static IEnumerable<FilterCondition> GetFilteConditionforZipcode(StringCriteriaDto stringCriterium)
        {
            // The criterion's own compare type is ignored here; parsed parts are always matched
            // with EqualsTo.
            List<FilterCondition> filterConditions = new List<FilterCondition>();

            // Any exception from parsing or building is logged at debug level and swallowed.
            // Whatever was added before it is still returned, which may be just the postcode
            // condition or nothing.
            try
            {
                string zipCode;
                int houseNumber;
                //Creating a combined housenumber and zipcode dilter condition
                if (RegularExpressionHelper.ParseZipcodeWithHouseNumber(stringCriterium.Value, out zipCode, out houseNumber) && !string.IsNullOrEmpty(zipCode))
                {
                    // The postcode condition is built only when the parser reports success and
                    // hands back a non-empty postcode.
                    FilterCondition filterCondition = GetFilterCondition("PostCode", zipCode, Operator.EqualsTo, FilterConditionType.String);
                    filterConditions.Add(filterCondition);
                    // Only a positive parsed house number adds a second condition; zero or a
                    // negative value leaves the postcode condition alone.
                    if (houseNumber > 0)
                    {
                        // The int is boxed and turned into text by the String branch through
                        // ToString.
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
        /// Creates list of filter conditions from the combined street,housenumber and houseletter
        /// </summary>
        private static IEnumerable<FilterCondition> GetFilteConditionforStreetSearch(StringCriteriaDto stringCriterium)
        {
            List<FilterCondition> filterConditions = new List<FilterCondition>();
            FilterCondition filterCondition;
            // Unlike the zipcode and adjunct helpers, this method has no try/catch. An exception
            // from the extractor or from building a condition therefore reaches
            // ProcessStringCriteria and its callers.
            HouseAddress address = HouseAddressExtractor.ExtractHouseAddress(stringCriterium.Value);
            // Each part is added only when present, meaning non-empty text or a positive number.
            // An address with only a street name gives a single StreetName condition.
            if (!string.IsNullOrEmpty(address.StreetName))
            {
                filterCondition = GetFilterCondition("StreetName", address.StreetName, Operator.EqualsTo, FilterConditionType.String);
                filterConditions.Add(filterCondition);
            }

            if (address.HouseNumber > 0)
            {
                // The number is written with the invariant culture before being passed on as text.
                filterCondition = GetFilterCondition("HouseNumber", address.HouseNumber.ToString(CultureInfo.InvariantCulture), Operator.EqualsTo, FilterConditionType.String);
                filterConditions.Add(filterCondition);
            }

            if (!string.IsNullOrEmpty(address.HouseLetter))
            {
                filterCondition = GetFilterCondition("HouseLetter", address.HouseLetter, Operator.EqualsTo, FilterConditionType.String);
                filterConditions.Add(filterCondition);
            }

            if (!string.IsNullOrEmpty(address.HouseNumberAddition))
            {
                filterCondition = GetFilterCondition("HouseNumberAddition", address.HouseNumberAddition, Operator.EqualsTo, FilterConditionType.String);
                filterConditions.Add(filterCondition);
            }

            return filterConditions;
        }
        /// <summary>
        /// Creates list of filter conditions from the combined housenumberadjunct
        /// </summary>
        private static IEnumerable<FilterCondition> GetFilteConditionforHouseNumberAdjunctSearch(StringCriteriaDto stringCriterium)
        {
            List<FilterCondition> filterConditions = new List<FilterCondition>();
            // Exceptions are logged at debug level and swallowed, as in the zipcode helper, so a
            // bad adjunct value yields an empty or partial list.
            try
            {
                FilterCondition filterCondition = null;
                HouseAddress adjunct = HouseAddressExtractor.ExtractHouseAdjunct(stringCriterium.Value);
                // The addition condition is added before the letter condition, the reverse of the
                // street helper's order, and either may be missing.
                if (!string.IsNullOrEmpty(adjunct.HouseNumberAddition))
                {
                    filterCondition = GetFilterCondition("HouseNumberAddition", adjunct.HouseNumberAddition, Operator.EqualsTo, FilterConditionType.String);
                    filterConditions.Add(filterCondition);
                }
                if (!string.IsNullOrEmpty(adjunct.HouseLetter))
                {
                    filterCondition = GetFilterCondition("HouseLetter", adjunct.HouseLetter, Operator.EqualsTo, FilterConditionType.String);
                    filterConditions.Add(filterCondition);
                }
            }
            catch (Exception exception)
            {
                Logger.Debug("Exception occured while parsing housenumberadjunct");
                Logger.DebugFormat("Exception details {0}", exception);
            }

            return filterConditions;
        }

        /// <summary>
        /// Translates the string compare type to a registry operator; any value not listed keeps
        /// EqualsTo.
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
        /// Translates the date compare type to a registry operator. LessThanEqualsTo becomes
        /// SmallerThenOrEqualTo, and any value not listed keeps EqualsTo.
        /// </summary>
        private static FilterCondition GetFilterCondition(
            string name,
            object value,
            DateCompareType compareType,
            FilterConditionType type)
        {
            Operator op = Operator.EqualsTo;
            switch (compareType)
            {
                case DateCompareType.EqualsTo:
                    op = Operator.EqualsTo;
                    break;
                case DateCompareType.LessThan:
                    op = Operator.LessThan;
                    break;
                case DateCompareType.GreaterThan:
                    op = Operator.BiggerThen;
                    break;
                case DateCompareType.LessThanEqualsTo:
                    op = Operator.SmallerThenOrEqualTo;
                    break;
                case DateCompareType.GreaterThanEqualsTo:
                    // The registry operators have no greater-than-or-equal; greater-than is the nearest.
                    op = Operator.BiggerThen;
                    break;
                case DateCompareType.NotEqualTo:
                    op = Operator.NotEqualTo;
                    break;
            }

            return GetFilterCondition(name, value, op, type);
        }

        /// <summary>
        /// Builds the concrete condition for the given type. String stores value.ToString(),
        /// Numeric parses that text as a double, Date unboxes a DateTime, and any other type
        /// throws.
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
                    // value must not be null here, since ToString is called on it.
                    filterCondition = new StringFilterCondition { Name = name, Value = value.ToString(), Operator = vOperator };
                    break;
                case FilterConditionType.Numeric:
                    double numeric;
                    // double.TryParse uses the current culture, so which decimal separator is
                    // accepted depends on the machine.
                    if (!double.TryParse(value.ToString(), out numeric))
                    {
                        throw new Exception("Provided '{0}' value is not of 'double\\int' type.");
                    }

                    filterCondition = new NumericFilterCondition { Name = name, Value = numeric, Operator = vOperator };
                    break;
                case FilterConditionType.Date:
                    // The cast needs a boxed DateTime; any other boxed type throws
                    // InvalidCastException.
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
