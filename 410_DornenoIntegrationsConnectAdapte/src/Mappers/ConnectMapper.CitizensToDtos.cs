/*
 * Maps Citizen entities into PersonDto objects for StUF ZKN, and adds two helpers: one that turns
 * unrecognised extended properties into a name-to-text dictionary, and one that reads a VersionId
 * attribute out of raw caseType XML. The single-citizen mapping copies identity and name fields,
 * builds a visit address and a mailing address only when each passes validation, and then fills
 * remaining fields from the citizen's extended properties. The role overload and the list overload
 * both delegate to that single-citizen mapping. The methods share the class's static logger, and
 * the citizen mapping also reads configurationProvider to decide whether a citizen is authentic.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.VelviVia;
using log4net;

namespace Dorneno.Integrations.ConnectAdapter.Mappers
{
    /// <summary>
    /// Contains logic to mapping 
    /// Records between Dorneno ( Connect entities) and StUF ZKN (StuF entities)
    /// </summary>
    public partial class ConnectMapper
    {
        /// <summary>
        /// Keeps only properties whose Name is absent from KnownExtendedProperties and stores each
        /// one's value as text under its name; properties whose type matches no case are skipped,
        /// and two kept properties with the same name make Dictionary.Add throw.
        /// </summary>
        private static Dictionary<string, string> GetExtraElements(List<ExtendedPropertyValue> extendedProperties, IList<string> KnownExtendedProperties)
        {
            logger.Debug("GetExtraElements: Start");

            var extendedPropertiesList = extendedProperties.FindAll(p => { return !KnownExtendedProperties.Contains(p.Name); });

            // Returns null rather than an empty dictionary when nothing is left after filtering,
            // so callers must check for null; the loop below never runs in that case, so the null
            // dictionary is never touched.
            Dictionary<string, string> extraElements = extendedPropertiesList.Any() ? new Dictionary<string, string>() : null;

            foreach (var extendedProperty in extendedPropertiesList)
            {
                var dataType = extendedProperty.GetExtendedPropertyType();

                // The cast in each case relies on GetExtendedPropertyType reporting the concrete
                // subclass; a mismatch would leave the cast variable null.
                switch (dataType)
                {
                    case ExtendedPropertyEnum.String:
                        var strProperty = extendedProperty as ExtendedPropertyStringValue;
                        logger.DebugFormat("adding extra element with Name:'{0}' and Value:'{1}'", strProperty.Name, strProperty.Value);
                        extraElements.Add(strProperty.Name, strProperty.Value);
                        break;
                    case ExtendedPropertyEnum.Int32:
                        var integerProperty = extendedProperty as ExtendedPropertyIntegerValue;
                        logger.DebugFormat("adding extra element with Name:'{0}' and Value:'{1}'", integerProperty.Name, integerProperty.Value.ToString());
                        extraElements.Add(integerProperty.Name, integerProperty.Value.ToString());
                        break;
                    case ExtendedPropertyEnum.Boolean:
                        var boolProperty = extendedProperty as ExtendedPropertyBooleanValue;
                        logger.DebugFormat("adding extra element with Name:'{0}' and Value:'{1}'", boolProperty.Name, boolProperty.Value.ToString());
                        // Boolean.ToString yields "True" or "False", so that is the exact text
                        // stored.
                        extraElements.Add(boolProperty.Name, boolProperty.Value.ToString());
                        break;
                    case ExtendedPropertyEnum.DateTime:
                        var dtProperty = extendedProperty as ExtendedPropertyDateTimeValue;
                        string value = string.Empty;
                        // DateTime.MinValue and DateTime.MaxValue count as unset and are stored as
                        // an empty string; any other date goes through the ToDecimal extension and
                        // is formatted with the invariant culture, so the decimal separator is
                        // always a dot.
                        if ((dtProperty.Value != DateTime.MinValue) && (dtProperty.Value != DateTime.MaxValue))
                        {
                            value = dtProperty.Value.ToDecimal().ToString(CultureInfo.InvariantCulture);
                        }
                        logger.DebugFormat("adding extra element with Name:'{0}' and Value:'{1}'", dtProperty.Name, value);
                        extraElements.Add(dtProperty.Name, value);

                        break;
                }

            }

            logger.Debug("GetExtraElements: End");

            return extraElements;
        }
        /// <summary>
        /// Extracts the VersionId from the "caseType" raw XML.
        /// Returns <c>null</c> when the XML or attribute is absent.
        /// </summary>
        /// <param name="caseTypeXml">The raw caseType XML string.</param>
        /// <returns>The VersionId value, or <c>null</c> if not present.</returns>
        private static string GetVersionIdFromCaseTypeXml(string caseTypeXml)
        {
            // Null or empty input gives null, the same result as a missing attribute.
            if (string.IsNullOrEmpty(caseTypeXml))
            {
                return null;
            }

            const string attr = "VersionId=\"";
            // Finds only the first occurrence, with the exact casing VersionId followed by an
            // equals sign and an opening quote.
            var idx = caseTypeXml.IndexOf(attr);
            if (idx == -1)
            {
                return null;
            }

            // Moves idx past the prefix so that it points at the first character of the value.
            idx += attr.Length;
            // If no closing quote follows, end is -1 and end - idx is negative, so the length
            // check below also returns null.
            var end = caseTypeXml.IndexOf("\"", idx);
            // Values shorter than 32 characters are rejected; for example VersionId="abc" gives a
            // length of 3 and returns null, while a 32-character value is returned.
            if (end - idx < 32)
            {
                return null;
            }

            // Returns the characters between the quotes, without the quotes themselves.
            return caseTypeXml.Substring(idx, end - idx);
        }

        /// <summary>
        /// Maps the citizen first, then attaches the role only when it is non-null and has a
        /// non-blank Name; otherwise Role keeps whatever the citizen mapping left there.
        /// </summary>
        public PersonDto MapToStUFZKNEntity(Citizen citizen, Role role)
        {
            PersonDto personDto = MapToStUFZKNEntity(citizen);
            if (role != null && !String.IsNullOrWhiteSpace(role.Name))
            {
                personDto.Role = MapToStUFZKNEntity(role);
            }
            return personDto;
        }

        /// <summary>
        /// A null citizen yields a new, empty PersonDto rather than null, so callers never receive
        /// null from this method.
        /// </summary>
        public PersonDto MapToStUFZKNEntity(Citizen citizen)
        {
            PersonDto customerDto = new PersonDto();
            logger.Debug("MapToStUFZKNEntity:Starts");
            // Within this branch IsAuthentic is set first, true whenever the citizen's
            // CollectionIdentifier differs from the configured unknown-citizen identifier; the
            // contact-detail logic further down depends on this flag.
            if (citizen != null)
            {
                // Mapping Citizen to customer for customer meta data.
                customerDto.IsAuthentic = configurationProvider.UnknownCitizenCollectionIdentifier != citizen.CollectionIdentifier;
                logger.DebugFormat("Citizen Authentic Flag is {0}", customerDto.IsAuthentic);
                logger.DebugFormat("Citizen identifier(BSN) is {0}", citizen.Identifier);
                customerDto.FirstNames = citizen.FirstName;
                logger.DebugFormat("Citizen FirstNames is {0}", customerDto.FirstNames);
                customerDto.FirstLetters = citizen.Initials;
                logger.DebugFormat("Citizen Initials is {0}", customerDto.FirstLetters);
                customerDto.Prefix = citizen.Prefix;
                logger.DebugFormat("Citizen Prefix is {0}", customerDto.Prefix);
                customerDto.Surname = citizen.LastName;
                logger.DebugFormat("Citizen Surname is {0}", customerDto.Surname);
                customerDto.FullName = citizen.FullFirstNames;
                logger.DebugFormat("Citizen FullName is {0}", customerDto.FullName);
                // A secret address maps to the number 7 and any other address to 0.
                customerDto.IndicateSecret = citizen.IsSecretAddress ? 7 : 0;
                logger.DebugFormat("Citizen IndicateSecret is {0}", customerDto.IndicateSecret);
                customerDto.BirthDay = GetValue(citizen.DateOfBirth);
                logger.DebugFormat("Citizen BirthDay is {0}", customerDto.BirthDay);
                customerDto.Sex = citizen.Sex;
                logger.DebugFormat("Citizen Sex is {0}", customerDto.Sex);
                customerDto.DateOfDeath = GetValue(citizen.DateOfDeath);
                logger.DebugFormat("Citizen DateOfDeath is {0}", customerDto.DateOfDeath);
                customerDto.NobleTitlePredicate = citizen.AristocraticTitle;
                logger.DebugFormat("Citizen NobleTitlePredicate is {0}", customerDto.NobleTitlePredicate);
                // CitizenServiceNumber is preferred; when it is null, empty or whitespace,
                // Identifier is used instead.
                customerDto.BsnNumber = citizen.CitizenServiceNumber;
                if (string.IsNullOrWhiteSpace(customerDto.BsnNumber))
                {
                    customerDto.BsnNumber = citizen.Identifier;
                }
                logger.DebugFormat("Citizen BSN is {0}", customerDto.BsnNumber);
                customerDto.ItemKey = citizen.DornenoUniqueID;
                logger.DebugFormat("Citizen ItemKey is {0}", customerDto.ItemKey);
                #region verbal address
                // AdrVbl is created only when validation passes and otherwise stays null, which
                // the extended-property block below checks before writing to it.
                if (ValidateVisitAddress(citizen))
                {
                    customerDto.AdrVbl = new AddressDto();
                    logger.Debug("Visit address mapping : Starts");
                    customerDto.AdrVbl.City = citizen.VisitCity;
                    logger.DebugFormat("Citizen Verbal address City {0}", customerDto.AdrVbl.City);
                    customerDto.AdrVbl.HouseLetter = citizen.VisitHouseLetter;
                    logger.DebugFormat("Citizen Verbal address HouseLetter {0}", customerDto.AdrVbl.HouseLetter);
                    customerDto.AdrVbl.HouseNumber = GetValidHouseNumber(citizen.VisitHouseNumber);
                    logger.DebugFormat("Citizen Verbal address HouseNumber {0}", customerDto.AdrVbl.HouseNumber);
                    customerDto.AdrVbl.HouseNumberAddon = citizen.VisitHouseNumberAddition;
                    logger.DebugFormat("Citizen Verbal address HouseNumberAddon {0}", customerDto.AdrVbl.HouseNumberAddon);
                    customerDto.AdrVbl.MunicipalityCode = citizen.VisitMunicipalityCode;
                    logger.DebugFormat("Citizen Verbal address MunicipalityCode {0}", customerDto.AdrVbl.MunicipalityCode);
                    customerDto.AdrVbl.PostCode = citizen.VisitZipcode;
                    logger.DebugFormat("Citizen Verbal address PostCode {0}", customerDto.AdrVbl.PostCode);
                    customerDto.AdrVbl.Street = citizen.VisitStreetName;
                    logger.DebugFormat("Citizen Verbal address Street {0}", customerDto.AdrVbl.Street);
                    logger.Debug("Visit address mapping : Ends");
                }
                #endregion verbal address
                #region Correspondance Address
                // AdrCor likewise stays null when validation fails; unlike the visit address, no
                // municipality code is copied here.
                if (ValidateMailingAddress(citizen))
                {
                    customerDto.AdrCor = new AddressDto();
                    logger.Debug("Mailing address  mapping : Starts");
                    customerDto.AdrCor.City = citizen.City;
                    logger.DebugFormat("City {0}", customerDto.AdrCor.City);
                    customerDto.AdrCor.HouseLetter = citizen.HouseLetter;
                    logger.DebugFormat("HouseLetter {0}", customerDto.AdrCor.HouseLetter);
                    customerDto.AdrCor.HouseNumber = GetValidHouseNumber(citizen.HouseNumber);
                    logger.DebugFormat("HouseNumber is {0}", customerDto.AdrCor.HouseNumber);
                    customerDto.AdrCor.HouseNumberAddon = citizen.HouseNumberAddition;
                    logger.DebugFormat("HouseNumberAddon is {0}", customerDto.AdrCor.HouseNumberAddon);
                    customerDto.AdrCor.PostCode = citizen.ZipCode;
                    logger.DebugFormat("PostCode is {0}", customerDto.AdrCor.PostCode);
                    customerDto.AdrCor.Street = citizen.StreetName;
                    logger.DebugFormat("Street is {0}", customerDto.AdrCor.Street);
                    logger.Debug("Mailing address mapping : Ends");
                }
                #endregion Correspondance Address
                // Non-authentic citizens take email and phone from the entity's own fields, while
                // authentic citizens get them only from the secondary extended properties further
                // down.
                if (!customerDto.IsAuthentic)
                {
                    customerDto.EmailAddress = citizen.EmailAddress;
                    customerDto.PhoneNumber = citizen.PhoneNumber;
                }
                // When there are no extended properties, this whole block is skipped, so an
                // authentic citizen ends up with no email or phone number.
                if (null != citizen.ExtendedProperties && citizen.ExtendedProperties.Any())
                {
                    // Takes a List copy so the string-lookup extension can run on it; each lookup
                    // is by property name.
                    List<ExtendedPropertyValue> extendedPropertyValues = citizen.ExtendedProperties.ToList();
                    customerDto.AdministrativeNumber = extendedPropertyValues.GetExtendedPropertyStringValue("AdministrativeNumber");
                    customerDto.KeySender = extendedPropertyValues.GetExtendedPropertyStringValue("KeySender");
                    customerDto.ContactPerson = extendedPropertyValues.GetExtendedPropertyStringValue("ContactPersonName");
                    // Address-specific extended properties are written only to an address that was
                    // actually created above.
                    if (customerDto.AdrVbl != null)
                    {
                        customerDto.AdrVbl.HouseNumberIndication = extendedPropertyValues.GetExtendedPropertyStringValue("VisitHouseNumberIndication");
                        customerDto.AdrVbl.MailAddress = extendedPropertyValues.GetExtendedPropertyStringValue("VisitMailAddress");
                        customerDto.AdrVbl.ForeignAddress = extendedPropertyValues.GetExtendedPropertyStringValue("VisitForeignAddress");
                    }
                    if (customerDto.AdrCor != null)
                    {
                        customerDto.AdrCor.HouseNumberIndication = extendedPropertyValues.GetExtendedPropertyStringValue("HouseNumberIndication");
                        customerDto.AdrCor.MailAddress = extendedPropertyValues.GetExtendedPropertyStringValue("MailAddress");
                        customerDto.AdrCor.ForeignAddress = extendedPropertyValues.GetExtendedPropertyStringValue("ForeignAddress");
                    }
                    // Placed after the address lookups; this assignment is the only source of
                    // contact details for authentic citizens.
                    if (customerDto.IsAuthentic)
                    {
                        customerDto.EmailAddress = extendedPropertyValues.GetExtendedPropertyStringValue("SecondaryEmailAddress");
                        customerDto.PhoneNumber = extendedPropertyValues.GetExtendedPropertyStringValue("SecondaryPhonenumber");
                    }

                }
                logger.Debug("MapToStUFZKNEntity:Ends");
            }
            return customerDto;
        }
        public List<PersonDto> MapToStUFZKNEntity(List<Citizen> citizens)
        {
            // Each element goes through the single-citizen overload, so null elements become empty
            // PersonDto objects, while a null list makes Select throw ArgumentNullException.
            return citizens.Select(MapToStUFZKNEntity).ToList();
        }
    }
}
