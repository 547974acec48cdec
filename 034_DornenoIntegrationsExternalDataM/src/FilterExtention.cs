/*
 * Translates name/value search conditions from the VelviVia EDI interface into Dtos.Filter objects
 * for three lookups: citizens, companies and address records. Each public mapper walks the
 * incoming conditions once and upper-cases each property name to pick a target field. Every match
 * goes through the two private AddFilterCondition overloads, which drop blank values and log and
 * swallow failures while a condition is built. Address strings can be split by TryParseZipCode
 * into postcode, house number, letter and addition conditions. The citizen mapper also appends a
 * zero-padded BSN taken from IDENTIFIER conditions. GetFilterConditionValue is a separate lookup
 * that returns one cleaned value by name.
 */
using VelviVia.EDI.Interface;
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.Common;
using Filter = Dorneno.Integrations.ExternalData.Dtos.Filter;
using FilterCondition = VelviVia.EDI.Interface.FilterCondition;

namespace Dorneno.Integrations.ExternalData.Mappers.ConnectEDI
{
    /// <summary>Extention class for extended functionality in use</summary>
    public static class FilterExtention
    {
        /// <summary>
        /// Single static log4net logger shared by every method here; debug lines trace each mapping
        /// step and info lines record the incoming conditions.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(FilterExtention));
        /// <summary>Converts the EDI Connect filter to BRP filter.</summary>
        /// <param name="filter">The filter.</param>
        /// <param name="strictSearch">The whether to strict search or not</param>
        /// <returns>BRP filter</returns>
        public static Filter ToCitizenFilter(this VelviVia.EDI.Interface.Filter filter, bool strictSearch)
        {
            Logger.DebugFormat("Mapping Connect filter details to for Citizen...");
            // The result always has a non-null Conditions list, so a null or empty input gives a
            // filter with no conditions rather than null.
            var parsedFilter = new Filter { Conditions = new List<Dtos.FilterCondition>() };
            #region Connect to citizen filter conditions

            if (filter.FilterConditions != null && filter.FilterConditions.Any())
            {
                Logger.DebugFormat("Total conditions provided = {0}", filter.FilterConditions.Count);
                // Every incoming pair is logged at info level as name=value joined by a pipe,
                // before any cleaning is applied to the values.
                Logger.InfoFormat("Provided conditions: {0}", string.Join("|",filter.FilterConditions.Select(x=> string.Format("{0}={1}",x.PropertyName,x.PropertyValue))));
                // strictSearch only affects the free-text fields (city, last name, first name,
                // street name, initials), which use Equals when strict and Contains otherwise;
                // keys, dates and house parts keep the Equals default of AddFilterCondition.
                var citizenSearchOperator = strictSearch ? Operator.Equals : Operator.Contains;
                // Conditions are mapped in input order and each match appends; nothing is merged,
                // so repeated names, or two names that map to one field, produce repeated
                // conditions on that field.
                foreach (FilterCondition filterCondition in filter.FilterConditions)
                {
                    // A null PropertyName matches no case and is skipped. Names that
                    // match no case are silently dropped.
                    switch ((filterCondition.PropertyName ?? string.Empty).ToUpperInvariant())
                    {
                        case "KEYSENDER":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "KeySender",
                                filterCondition);
                            break;
                        // Dates are marked FilterConditionType.DateTime but passed on as cleaned
                        // strings; any conversion happens inside FilterConditionExtension.Get, and
                        // an exception there is logged and the condition left out.
                        case "DATEOFBIRTH":
                            AddFilterCondition(parsedFilter, FilterConditionType.DateTime, "Birthday",
                                filterCondition);
                            break;
                        case "DATEOFDEATH":
                            AddFilterCondition(parsedFilter, FilterConditionType.DateTime, "DateofDeath",
                                filterCondition);
                            break;

                            
                        case "VISITCITY":
                           AddFilterCondition(parsedFilter, FilterConditionType.Value, "City",
                               filterCondition, citizenSearchOperator);
                            break;
                        case "VISITZIPCODE":                           
                            HouseZipcode houseZipcode;
                            // The value is cleaned and split into up to four parts, each added as
                            // its own Equals condition; blank parts are dropped by
                            // AddFilterCondition, and a value that fails to parse adds nothing at
                            // all.
                            if (filterCondition.PropertyValue.RemoveInvalidChar().TryParseZipCode(out houseZipcode))
                            {
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "PostCode",
                                    houseZipcode.Zipcode);
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "HouseNumber",
                                    houseZipcode.HouseNumber);
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "HouseLetter",
                                    houseZipcode.HouseLetter);
                                AddFilterCondition(parsedFilter, FilterConditionType.Value,
                                    "HouseNumberAddition",
                                    houseZipcode.HouseNumberAddition);
                            }
                            break;
                        case "LASTNAME":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "LastName",
                                filterCondition, citizenSearchOperator);
                            break;
                        case "FIRSTNAME":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "FirstName",
                                filterCondition, citizenSearchOperator);
                            break;
                        case "VISITHOUSENUMBER":
                            // When VISITZIPCODE also yields a house number, this adds a second
                            // HouseNumber condition and both are kept.
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "HouseNumber",
                                filterCondition);
                            break;
                        case "VISITHOUSELETTER":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "HouseLetter",
                                filterCondition);
                            break;
                        case "VISITSTREETNAME":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "StreetName",
                                filterCondition, citizenSearchOperator);
                            break;
                        case "INITIALS":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "Initials",
                                filterCondition, citizenSearchOperator);
                            break;
                    }
                }

                // IDENTIFIER is not handled in the switch; it is read only here, after the loop,
                // so a BsnNumber condition, when found, is always the last one in the list.
                string bsn;
                if (ParseBsn(filter.FilterConditions, out bsn))
                {
                    // bsn is already a string, so this ToString call returns it unchanged.
                    AddFilterCondition(parsedFilter, FilterConditionType.Value, "BsnNumber",
                        bsn.ToString(CultureInfo.InvariantCulture));
                }
            }

            #endregion

            Logger.DebugFormat("Mapped Connect filter details for citizen successfully.");
            return parsedFilter;
        }

        /// <summary>Converts the EDI Connect filter to company filter.</summary>
        /// <param name="filter">The filter.</param>
        /// <param name="strictSearch">The whether to strict search or not</param>
        /// <returns>Company filter</returns>
        public static Filter ToCompanyFilter(this VelviVia.EDI.Interface.Filter filter, bool strictSearch)
        {
            Logger.DebugFormat("Mapping Connect filter details for Company...");
            // As with citizens, the returned filter always has a Conditions list, empty when no
            // condition maps.
            var parsedFilter = new Filter { Conditions = new List<Dtos.FilterCondition>() };
            #region Connect to Company filter conditions

            if (filter.FilterConditions != null && filter.FilterConditions.Any())
            {
                Logger.DebugFormat("Total conditions provided = {0}", filter.FilterConditions.Count);
                Logger.InfoFormat("Provided conditions: {0}", string.Join("|", filter.FilterConditions.Select(x => string.Format("{0}={1}", x.PropertyName, x.PropertyValue))));
                // Only the company name, trade name, statutory name, city and street fields follow
                // strictSearch; registration numbers, RSIN and house parts stay Equals.
                var companySearchOperator = strictSearch ? Operator.Equals : Operator.Contains;
                // Mailing and visiting variants map to the same target field, so a request that
                // carries both adds two conditions on City, StreetName, HouseNumber, HouseLetter
                // or the zipcode parts.
                foreach (FilterCondition filterCondition in filter.FilterConditions)
                {
                    // A null PropertyName matches no case and is skipped.
                    switch ((filterCondition.PropertyName ?? string.Empty).ToUpperInvariant())
                    {
                        // There is no IDENTIFIER or BSN step for companies; IDENTIFIER and any
                        // other unlisted name add nothing.
                        case "KEYSENDER":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "KeySender",
                                filterCondition);
                            break;
                        case "SOFINUMBER":
                        // SOFINUMBER and RSIN are both written to the RSIN field.
                        case "RSIN":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "RSIN",
                                filterCondition);
                            break;
                        case "TRADEREGISTRATIONNUMBER":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value,
                                "TradeRegistrationNumber",
                                filterCondition);
                            break;
                        case "COMPANYNAME":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "Name",
                                filterCondition,
                                companySearchOperator);
                            break;
                        case "VISITINGZIPCODE":
                        case "MAILINGZIPCODE":
                            HouseZipcode houseZipcode;
                            // Same split as the citizen mapper: one parsed zipcode value adds up
                            // to four Equals conditions, and a value that fails to parse adds
                            // none.
                            if (filterCondition.PropertyValue.RemoveInvalidChar().TryParseZipCode(out houseZipcode))
                            {
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "PostCode",
                                    houseZipcode.Zipcode);
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "HouseNumber",
                                    houseZipcode.HouseNumber);
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "HouseLetter",
                                    houseZipcode.HouseLetter);
                                AddFilterCondition(parsedFilter, FilterConditionType.Value,
                                    "HouseNumberAddition",
                                    houseZipcode.HouseNumberAddition);
                            }
                            break;
                        case "MAILINGCITY":
                        case "VISITINGCITY":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "City",
                                filterCondition,
                                companySearchOperator);
                            break;
                        case "VISITINGSTREETNAME":
                        case "MAILINGSTREETNAME":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "StreetName",
                                filterCondition,
                                companySearchOperator);
                            break;
                        case "TRADEREGISTRATIONNUMBERINDEX":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value,
                                "TraderegistrationNumberIndex",
                                filterCondition);
                            break;
                        case "CHAMBEROFCOMMERCESUBNUMBER":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "VestigingsNumber",
                                filterCondition);
                            break;
                        case "MAILINGHOUSENUMBER":
                        case "VISITINGHOUSENUMBER":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "HouseNumber",
                                filterCondition);
                            break;
                        case "MAILINGHOUSELETTER":
                        case "VISITINGHOUSELETTER":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "HouseLetter",
                                filterCondition);
                            break;
                        case "TRADENAME":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "TradeName",
                                filterCondition, companySearchOperator);
                            break;
                        case "STATUTORYNAME":
                            AddFilterCondition(parsedFilter, FilterConditionType.Value, "StatutoryName",
                                filterCondition, companySearchOperator);
                            break;
                    }
                }
            }
            #endregion
            Logger.DebugFormat("Mapped Connect filter details for Company successfully.");
            return parsedFilter;
        }

        /// <summary>Converts the EDI Connect filter to BAG filter.</summary>
        /// <param name="filter">The filter.</param>
        /// <param name="strictSearch">The whether to strict search or not</param>
        /// <returns>BAG filter</returns>
        public static Filter ToBagFilter(this VelviVia.EDI.Interface.Filter filter, bool strictSearch)
        {
            Logger.DebugFormat("Mapping Connect filter details to for Bag...");
            // The result always has a Conditions list; unlike the other mappers, every condition
            // here uses the default Equals operator.
            var parsedFilter = new Filter { Conditions = new List<Dtos.FilterCondition>() };
            // This is set when any IDENTIFIER condition is present, whatever its position, and it
            // stays set for the whole loop.
            bool hasaddress = filter.FilterConditions != null && filter.FilterConditions.Any(x => string.Equals(x.PropertyName, "IDENTIFIER", StringComparison.InvariantCultureIgnoreCase));

            #region Connect to Bag filter conditions

            if (filter.FilterConditions != null && filter.FilterConditions.Any())
            {
                Logger.DebugFormat("Total conditions provided = {0}", filter.FilterConditions.Count);
                Logger.InfoFormat("Provided conditions: {0}", string.Join("|", filter.FilterConditions.Select(x => string.Format("{0}={1}", x.PropertyName, x.PropertyValue))));
                // Inside the switch every case except IDENTIFIER ends with continue, which moves
                // straight to the next condition and skips the address parsing below.
                foreach (FilterCondition filterCondition in filter.FilterConditions)
                {
                    // Null or empty property names skip the switch and are only logged by the else
                    // branch.
                    if (!string.IsNullOrEmpty(filterCondition.PropertyName))
                    {

                        switch (filterCondition.PropertyName.ToUpperInvariant())
                        {
                            // break here leaves only the switch, so IDENTIFIER is the one case
                            // that falls through to the address parsing after it.
                            case "IDENTIFIER":
                                break;
                            case "ZIPCODE":
                                // When an IDENTIFIER is present, ZIPCODE and HOUSENUMBER
                                // conditions are skipped, so the address parsed from
                                // the identifier takes precedence, whatever the condition order.
                                if (hasaddress)
                                    continue;
                                // The zipcode is upper-cased with the current culture and passed
                                // as a plain string, so RemoveInvalidChar is not applied; for
                                // example 1234ab becomes 1234AB. The target field is Zipcode, not
                                // the PostCode used by the citizen and company mappers.
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "Zipcode",
                                    filterCondition.PropertyValue.ToUpper());


                                continue;
                            case "STREETNAME":
                                // Street name, city and identification are added whatever the
                                // IDENTIFIER state, so they combine with an address parsed from an
                                // identifier.
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "StreetName",
                                    filterCondition);
                                continue;
                            case "HOUSENUMBER":
                                if (hasaddress)
                                    continue;
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "HouseNumber",
                                    filterCondition);
                                continue;
                            case "CITY":
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "City",
                                    filterCondition);
                                continue;
                            case "IDENTIFICATION":
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "Identification",
                                    filterCondition);
                                continue;
                            default:
                                continue;


                        }
                        hasaddress = true;
                        // Only IDENTIFIER conditions reach this point, and each one is parsed, so
                        // several identifiers each add their own address parts.
                        HouseZipcode houseZipcode;
                        // If the identifier fails to parse it adds nothing, yet ZIPCODE and
                        // HOUSENUMBER conditions are still skipped, because hasaddress was set
                        // before the loop.
                        if (filterCondition.PropertyValue.RemoveInvalidChar().TryParseZipCode(out houseZipcode))
                        {

                            // Only non-empty parts are passed on; AddFilterCondition also drops
                            // parts that are whitespace only.
                            if (!string.IsNullOrEmpty(houseZipcode.Zipcode))
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "Zipcode",
                                    houseZipcode.Zipcode);
                            if (!string.IsNullOrEmpty(houseZipcode.HouseNumber))
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "HouseNumber",
                                    houseZipcode.HouseNumber);
                            if (!string.IsNullOrEmpty(houseZipcode.HouseLetter))
                                AddFilterCondition(parsedFilter, FilterConditionType.Value, "HouseLetter",
                                    houseZipcode.HouseLetter);
                            if (!string.IsNullOrEmpty(houseZipcode.HouseNumberAddition))
                                    AddFilterCondition(parsedFilter, FilterConditionType.Value,
                                        "HouseNumberAddition",
                                houseZipcode.HouseNumberAddition);

                        }
                    }else
                    {
                        // The name printed here is null or empty, so the message shows an empty
                        // value.
                        Logger.InfoFormat("filterCondition.PropertyName is null {0}", filterCondition.PropertyName);
                    }


                }
            }

            #endregion

            Logger.DebugFormat("Mapped Connect filter details for bag successfully.");
            return parsedFilter;
        }

        /// <summary>This extention method will return the value for the given criteria</summary>
        /// <param name="conditions">All search conditions</param>
        /// <param name="criateriaName">The criterate name</param>
        /// <returns>The value for the defined filter criterea</returns>
        public static string GetFilterConditionValue(this IEnumerable<FilterCondition> conditions,
                                                     string criateriaName)
        {
            // An empty string is returned when the name is null or whitespace, or when no
            // condition matches.
            string retVal = string.Empty;
            FilterCondition filterCondition = null;
            if (!string.IsNullOrWhiteSpace(criateriaName))
            {
                // Only the first matching condition is used. A condition with a null PropertyName
                // matches no name.
                filterCondition =
                    conditions.FirstOrDefault(x => string.Equals(x.PropertyName, criateriaName,StringComparison.InvariantCultureIgnoreCase));
            }
            if (filterCondition != null)
            {
                // The character class removes every apostrophe, pipe and percent sign, because a
                // pipe inside brackets is literal and not alternation; for example '%Smith%'
                // becomes Smith. No other cleaning such as RemoveInvalidChar is done.
                retVal = Regex.Replace(filterCondition.PropertyValue, @"['|%]", string.Empty,
                                       RegexOptions.CultureInvariant);
            }
            return retVal;
        }

        #region Private methods
        /// <summary>Adds the filter condition.</summary>
        /// <param name="filter">The filter.</param>
        /// <param name="type">The type.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        /// <param name="oOperator">The o operator.</param>
        private static void AddFilterCondition(Filter filter, FilterConditionType type, string propertyName,
                                               string propertyValue, Operator oOperator = Operator.Equals)
        {
            // An exception while building or adding the condition is logged and swallowed, so the
            // caller carries on with the next condition and the failed one is absent from the
            // filter.
            try
            {
                // Null, empty or whitespace-only values add nothing, so callers can pass the
                // parsed zipcode parts without checking each one.
                if (!string.IsNullOrWhiteSpace(propertyValue))
                {
                    // FilterConditionExtension.Get builds the DTO from name, value, operator and
                    // type; the operator is Equals when the caller leaves it out.
                    var condition = FilterConditionExtension.Get(propertyName, propertyValue,
                                                                 oOperator, type);
                    filter.Conditions.Add(condition);
                    Logger.DebugFormat("Adding filter condition. ProperyName='{0}' PropertyValue={1} Operator={2}",
                                   propertyName, propertyValue, oOperator);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to add filter codition for ProperyName='{0}' PropertyValue={1}",
                               propertyName, propertyValue);
                Logger.Error(ex);
            }
        }

        /// <summary>Adds the filter condition.</summary>
        /// <param name="filter">The filter.</param>
        /// <param name="type">The type.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="connectCondition">The connect condition.</param>
        /// <param name="oOperator">The o operator.</param>
        private static void AddFilterCondition(Filter filter, FilterConditionType type, string propertyName,
                                               FilterCondition connectCondition, Operator oOperator = Operator.Equals)
        {
            try
            {
                // A null condition or blank raw value adds nothing. The value is cleaned first and
                // then checked again by the string overload, so a value that is blank only after
                // cleaning is also dropped.
                if ((connectCondition != null) && !string.IsNullOrWhiteSpace(connectCondition.PropertyValue))
                {
                    string propertyValue = connectCondition.PropertyValue.RemoveInvalidChar();
                    AddFilterCondition(filter, type, propertyName, propertyValue, oOperator);
                }
            }
            catch (Exception ex)
            {
                // The raw, uncleaned value is logged, or NULL when the condition itself is null.
                Logger.ErrorFormat("Failed to add filter codition for ProperyName='{0}' PropertyValue={1}",
                               propertyName, connectCondition == null ? "NULL" : connectCondition.PropertyValue);
                Logger.Error(ex);
            }
        }
        /// <summary>This method parse IDENTIFIER based on the 9 digit value as BSN</summary>
        /// <param name="conditions">The search conditions</param>
        /// <param name="bsn">The parsed BSN</param>
        /// <returns>True is BSN has been detected from the value</returns>
        private static bool ParseBsn(IEnumerable<FilterCondition> conditions, out string bsn)
        {
            bool retVal = false;
            // bsn starts empty so it has a defined value when false is returned.
            bsn = "";
            // A condition with a null PropertyName is not an IDENTIFIER and is skipped.
            foreach (var filterCondition in conditions.Where(x => string.Equals(x.PropertyName, "IDENTIFIER",StringComparison.InvariantCultureIgnoreCase)))
            {
                // The same apostrophe, pipe and percent stripping as GetFilterConditionValue runs
                // before the number test.
                var value = Regex.Replace(filterCondition.PropertyValue, @"['|%]", string.Empty,
                                      RegexOptions.CultureInvariant);
                double number;
                // double.TryParse uses the current culture and only decides whether the text
                // counts as numeric; the stripped text, not the parsed number, becomes the BSN.
                // The first IDENTIFIER that parses wins and any later ones are ignored.
                if (double.TryParse(value, out number))
                {
                    retVal = true;
                    // PadLeft only lengthens the text: 12345678 becomes 012345678, while a value
                    // of nine or more characters is kept as it is.
                    bsn = value.PadLeft(9, '0');
                    break;
                }
            }
            // false with an empty bsn means no IDENTIFIER condition parsed, and the caller then
            // adds no BsnNumber condition.
            return retVal;
        }
        #endregion
    }

    /// <summary>Extended Property</summary>
    internal enum ExtendedPropertyEnum
    {
        /// <summary>String value</summary>
        StringValue,
        /// <summary>Int value</summary>
        IntValue,
        /// <summary>Datetime value</summary>
        DateTimeValue,
        /// <summary>Bool value</summary>
        BoolValue
    }
    }
