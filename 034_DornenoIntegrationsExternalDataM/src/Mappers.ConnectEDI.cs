/*
 * Maps a company record received as a CompanyDto onto a CompanyNHR entity and provides the helpers
 * and filter-condition plumbing that mapping uses. CompanyMapper copies the scalar fields through
 * Global.GetValue, then fills the visiting address from AdrVbl and the mailing address from the
 * first usable of AdrCor or AdrVbl, then RSIN from the extra elements, and finally a fixed set of
 * typed extended properties. The extended-property list is rebuilt on every call, and the address
 * mappers append to it, so it must exist before they run. FilterConditions holds the uppercase
 * field names used as filter keys, and FilterConditionExtension.Get turns a name, value, operator
 * and type into the matching typed FilterCondition.
 */
using System;
using System.Collections.Generic;
using log4net;
using Dorneno.Integrations.ExternalData.Dtos;
using System.Globalization;
using System.Linq;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Dorneno.Integrations.ExternalData.Mappers.Common;

namespace Dorneno.Integrations.ExternalData.Mappers.ConnectEDI
{
    /// <summary>
    /// Static mapper whose public entry points are ToConnectEntity, for a fresh entity, and
    /// ToCompany, for merging into an existing one; the two private address helpers write into the
    /// entity that ToCompany passes in.
    /// </summary>
    public static class CompanyMapper
    {
        static readonly ILog Logger = LogManager.GetLogger(typeof(CompanyMapper));

        /// <summary>
        /// Always builds a new entity (existing is null) with mapAllDetails true, so every string
        /// field takes the DTO value as is, even when that value is null.
        /// </summary>
        public static CompanyNHR ToConnectEntity(this CompanyDto company, string collectionIdentifier)
        {
            return ToCompany(company, null, collectionIdentifier, true);
        }

        /// <summary>
        /// With existingCompany set, its Identifier and CollectionIdentifier are kept, and with
        /// mapAllDetails false a null DTO string leaves the existing value in place; with
        /// mapAllDetails true the DTO value wins even when null. The same object that was passed in
        /// is changed and returned.
        /// </summary>
        public static CompanyNHR ToCompany(CompanyDto company, CompanyNHR existingCompany, string collectionIdentifier, bool mapAllDetails)
        {
            Logger.Debug("Mapping Company details to Connect entity....");

            var result = existingCompany ?? new CompanyNHR();
            // Identifiers are written only for a new entity, so a merge never re-keys an existing
            // one and collectionIdentifier is ignored in that case.
            if (existingCompany == null)
            {
                result.Identifier = company.UniqueId;
                result.CollectionIdentifier = collectionIdentifier;
            }

            Logger.DebugFormat("Identifier is {0}", result.Identifier);
            Logger.DebugFormat("CollectionIdentifier is:{0}", result.CollectionIdentifier);

            #region  Basic mapping

            //full company name
            result.CompanyName = Global.GetValue(company.CompanyName, result.CompanyName, mapAllDetails);
            Logger.DebugFormat("CompanyName is {0}", result.CompanyName);

            // The number is formatted with the invariant culture, so the stored text does not
            // depend on the culture of the running thread.
            result.ChamberOfCommerceNumber = Global.GetValue(company.TradeRegistrationNumber.ToString(CultureInfo.InvariantCulture), result.ChamberOfCommerceNumber, mapAllDetails);
            Logger.DebugFormat("ChamberOfCommerceNumber is {0}", result.ChamberOfCommerceNumber);

            result.ChamberOfCommerceSubNumber = Global.GetValue(company.VestigingsNummer, result.ChamberOfCommerceSubNumber, mapAllDetails);
            Logger.DebugFormat("ChamberOfCommerceSubNumber is {0}", result.ChamberOfCommerceSubNumber);

            result.EmailAddress = Global.GetValue(company.EmailAddress, result.EmailAddress, mapAllDetails);
            Logger.DebugFormat("EmailAddress is {0}", result.EmailAddress);

            result.FaxNumber = Global.GetValue(company.FaxNumber, result.FaxNumber, mapAllDetails);
            Logger.DebugFormat("FaxNumber is {0}", result.FaxNumber);

            result.PhoneNumber = Global.GetValue(company.PhoneNumber, result.PhoneNumber, mapAllDetails);
            Logger.DebugFormat("PhoneNumber is {0}", result.PhoneNumber);

            // The DateTime overload of GetValue ignores mapAllDetails: a DTO date without a value
            // always keeps the entity's current date, even for a new entity, where that is
            // whatever the entity starts with.
            result.EstablishmentDate = Global.GetValue(company.DateEstablishment, result.EstablishmentDate);
            Logger.DebugFormat("EstablishmentDate is {0}", result.EstablishmentDate);

            result.AnnulmentDate = Global.GetValue(company.DateAnnulment, result.AnnulmentDate);
            Logger.DebugFormat("AnnulmentDate is {0}", result.AnnulmentDate);

            result.EndDate = Global.GetValue(company.DateEndEstablishment, result.EndDate);
            Logger.DebugFormat("EndDate is {0}", result.EndDate);

            // Assigned directly rather than through GetValue, so the tax number replaces the
            // existing value in both modes, null included.
            result.TaxNumber = company.Tax;
            Logger.DebugFormat("TaxNumber is {0}", result.TaxNumber);

            result.StatutoryName = Global.GetValue(company.StatutoryName, result.StatutoryName, mapAllDetails);
            Logger.DebugFormat("StatutoryName is {0}", result.StatutoryName);

            #endregion

            // Replaces any list the entity already had, so properties from an earlier mapping are
            // dropped and rebuilt here; it has to run before SetAdrVbl and SetAdrCor because both
            // add to this list.
            result.ExtendedProperties = new List<ExtendedPropertyValue>();

            #region AdrVbl mapping

            // The visit address is mapped whenever AdrVbl exists, even if every field in it is
            // blank.
            if (company.AdrVbl != null)
            {
                SetAdrVbl(company.AdrVbl, result);
            }

            #endregion

            #region AdrCor mapping

            // Picks the source for the mailing fields in this order: a usable AdrCor, a usable
            // AdrVbl, a blank AdrCor, a blank AdrVbl. For example, an AdrCor with only whitespace
            // fields and an AdrVbl with a street make the mailing address a copy of the visit
            // address. If both are null, the mailing fields keep their previous values and no
            // ForeignAddress or MailAddress property is added.
            if (Global.IsValidAddress(company.AdrCor))
            {
                Logger.DebugFormat("Address cor is valid.");
                SetAdrCor(company.AdrCor, result);
            }
            else if (Global.IsValidAddress(company.AdrVbl))
            {
                Logger.DebugFormat("Address cor is invalid.Mapping to Address vbl");
                SetAdrCor(company.AdrVbl, result);
            }
            else if (company.AdrCor != null)
            {
                Logger.DebugFormat("Mapping empty address from address cor");
                SetAdrCor(company.AdrCor, result);
            }
            else if (company.AdrVbl != null)
            {
                Logger.DebugFormat("Mapping empty address from address vbl");
                SetAdrCor(company.AdrVbl, result);
            }

            #endregion

            #region ExtraElements
            // Only keys equal to RSIN, ignoring case, are used; other keys are skipped. If RSIN
            // appears more than once, the last one wins, except that in merge mode a later null
            // value keeps the earlier one.
            if (company.ExtraElements != null && company.ExtraElements.Length > 0)
            {
                foreach (ExtraElementDto element in company.ExtraElements)
                {
                    // The switch on a bool acts as a plain if: only the true case does anything.
                    switch (String.Compare(element.Key, "RSIN", true) == 0)
                    {
                        case true:
                            result.RSIN = Global.GetValue(element.Value, result.RSIN, mapAllDetails);
                            Logger.DebugFormat("RSIN is {0}", element.Value);
                            break;
                    }
                }
            }
            #endregion

            #region ExtendedProperties

            // GetExtendedProperties returns null for a null value and Add is called
            // unconditionally, so a null DTO field puts a null entry in the list rather than
            // leaving it out.
            result.ExtendedProperties.Add(Global.GetExtendedProperties("SofiNumber", company.SofiNumber, ExtendedPropertyEnum.StringValue));
            result.ExtendedProperties.Add(Global.GetExtendedProperties("SofiNumberAddOn", company.SofiNumberAddon, ExtendedPropertyEnum.StringValue));
            result.ExtendedProperties.Add(Global.GetExtendedProperties("TradeName", company.TradeName, ExtendedPropertyEnum.StringValue));
            // IntValue goes through Convert.ToInt32, so a value that cannot be converted to an int
            // throws here and stops the whole mapping.
            result.ExtendedProperties.Add(Global.GetExtendedProperties("TradeRegistrationNumber", company.TradeRegistrationNumber, ExtendedPropertyEnum.IntValue));
            result.ExtendedProperties.Add(Global.GetExtendedProperties("TradeRegistrationNumberIndex", company.TradeRegistrationNumberIndex, ExtendedPropertyEnum.IntValue));
            // The display name is never null (it falls back to an empty string), so this entry is
            // always a string property, possibly empty.
            result.ExtendedProperties.Add(Global.GetExtendedProperties("CompanyDisplayName", ConstructDisplayName(company), ExtendedPropertyEnum.StringValue));
            result.ExtendedProperties.Add(Global.GetExtendedProperties("SourceKey", company.KeySender, ExtendedPropertyEnum.StringValue));
            // Converted with Convert.ToBoolean; a string value other than a recognised boolean
            // text would throw.
            result.ExtendedProperties.Add(Global.GetExtendedProperties("IsLegalPerson", company.IsLegalPerson, ExtendedPropertyEnum.BoolValue));
            #endregion


            Logger.Debug("Mapped Company details to Connect successfully.");

            return result;
        }

        /// <summary>
        /// Returns the first of TradeName, CompanyName and StatutoryName that is not null or empty,
        /// else an empty string. For example TradeName "" and CompanyName "Acme" gives "Acme". A
        /// whitespace-only name counts as present, because only IsNullOrEmpty is checked.
        /// </summary>
        public static string ConstructDisplayName(CompanyDto company)
        {
            Logger.DebugFormat("Constructing Company DisplayName. TradeName={0} CompanyName={1} StatutoryName={2}"
                , company.TradeName, company.CompanyName, company.StatutoryName);
            string displayName = string.Empty;
            if (!string.IsNullOrEmpty(company.TradeName))
            {
                displayName = company.TradeName;
            }
            else if (!string.IsNullOrEmpty(company.CompanyName))
            {
                displayName = company.CompanyName;
            }
            else if (!string.IsNullOrEmpty(company.StatutoryName))
            {
                displayName = company.StatutoryName;
            }
            Logger.DebugFormat("Constructing Company DisplayName = {0}", displayName);
            return displayName;
        }

        /// <summary>
        /// Writes the Mailing* fields from one address and appends the ForeignAddress and
        /// MailAddress extended properties; the caller must have created entity.ExtendedProperties
        /// first. Blank text fields become empty strings, except MailingCountry, which is copied as
        /// is and may be null.
        /// </summary>
        static void SetAdrCor(AddressDto address, CompanyNHR entity)
        {
            Logger.Debug("Mapping Correspondent address...");

            string mailingCity = String.Empty;

            // The city falls back to the foreign address lines: with City blank, ForeignAddress2
            // "A" and ForeignAddress3 "B", the result is "A B"; with only one of them set, that
            // one is used alone; with none, it is an empty string.
            if (!String.IsNullOrWhiteSpace(address.City))
            {
                mailingCity = address.City;
            }
            else if (!String.IsNullOrWhiteSpace(address.ForeignAddress2) && !String.IsNullOrWhiteSpace(address.ForeignAddress3))
            {
                mailingCity = $"{address.ForeignAddress2 } {address.ForeignAddress3 }";
            }
            else if (!String.IsNullOrWhiteSpace(address.ForeignAddress2))
            {
                mailingCity = address.ForeignAddress2;
            }
            else if (!String.IsNullOrWhiteSpace(address.ForeignAddress3))
            {
                mailingCity = address.ForeignAddress3;
            }

            entity.MailingCity = mailingCity;
            Logger.DebugFormat("MailingCity is {0}", entity.MailingCity);

            entity.MailingCountry = address.CountryName;
            Logger.DebugFormat("MailingCountry is {0}", entity.MailingCountry);

            entity.MailingHouseLetter = String.IsNullOrWhiteSpace(address.HouseLetter) ? String.Empty : address.HouseLetter;
            Logger.DebugFormat("MailingHouseLetter is {0}", entity.MailingHouseLetter);

            entity.MailingHouseNumber = String.IsNullOrWhiteSpace(address.HouseNumber) ? String.Empty : address.HouseNumber;
            Logger.DebugFormat("MailingHouseNumber is {0}", entity.MailingHouseNumber);

            entity.MailingHouseNumberAddition = String.IsNullOrWhiteSpace(address.HouseNumberAddon) ? String.Empty : address.HouseNumberAddon;
            Logger.DebugFormat("MailingHouseNumberAddition is {0}", entity.MailingHouseNumberAddition);

            entity.MailingStreetName = String.IsNullOrWhiteSpace(address.Street) ? String.Empty : address.Street;
            Logger.DebugFormat("MailingStreetName is {0}", entity.MailingStreetName);

            entity.MailingZipCode = String.IsNullOrWhiteSpace(address.PostCode) ? String.Empty : address.PostCode;
            Logger.DebugFormat("MailingZipCode is {0}", entity.MailingZipCode);

            // Concatenation never yields null, but with both parts null or empty the result is
            // "\n", which counts as whitespace, so the check below stores an empty string; a
            // ForeignAddress "X" with a null country gives "X\n".
            var foreignAddress = address.ForeignAddress + "\n" + entity.MailingCountry;

            // nameof gives the property name as stored text, so this property is named
            // ForeignAddress, without any mailing prefix.
            entity.ExtendedProperties.Add(Global.GetExtendedProperties(nameof(address.ForeignAddress)
                , String.IsNullOrWhiteSpace(foreignAddress) ? String.Empty : foreignAddress, ExtendedPropertyEnum.StringValue));

            // Stored under the name MailAddress, preferring the address's MailAddress, then
            // ForeignAddress1, then an empty string.
            entity.ExtendedProperties.Add(Global.GetExtendedProperties(nameof(address.MailAddress)
                , !String.IsNullOrWhiteSpace(address.MailAddress) ? address.MailAddress
                : !String.IsNullOrWhiteSpace(address.ForeignAddress1) ? address.ForeignAddress1
                : String.Empty, ExtendedPropertyEnum.StringValue));

            Logger.Debug("Mapping Correspondent address completed.");
        }

        /// <summary>
        /// Visit-address counterpart of SetAdrCor: it writes the Visiting* fields and sets
        /// VisitMailAddress directly on the entity instead of as an extended property, and adds
        /// VisitForeignAddress and VisitMunicipalityCode properties. Like SetAdrCor, it copies the
        /// country unchanged and needs the ExtendedProperties list to exist.
        /// </summary>
        static void SetAdrVbl(AddressDto address, CompanyNHR entity)
        {
            Logger.Debug("Mapping Visit address...");

            string visitingCity = String.Empty;

            // Same city fallback as the mailing address: City, then "ForeignAddress2
            // ForeignAddress3", then either line alone, then an empty string.
            if (!String.IsNullOrWhiteSpace(address.City))
            {
                visitingCity = address.City;
            }
            else if (!String.IsNullOrWhiteSpace(address.ForeignAddress2) && !String.IsNullOrWhiteSpace(address.ForeignAddress3))
            {
                visitingCity = $"{address.ForeignAddress2 } {address.ForeignAddress3 }";
            }
            else if (!String.IsNullOrWhiteSpace(address.ForeignAddress2))
            {
                visitingCity = address.ForeignAddress2;
            }
            else if (!String.IsNullOrWhiteSpace(address.ForeignAddress3))
            {
                visitingCity = address.ForeignAddress3;
            }

            entity.VisitingCity = visitingCity;
            Logger.DebugFormat("VisitingCity is {0}", entity.VisitingCity);

            entity.VisitingCountry = address.CountryName;
            Logger.DebugFormat("VisitingCountry is {0}", entity.VisitingCountry);

            entity.VisitingHouseLetter = string.IsNullOrWhiteSpace(address.HouseLetter) ? string.Empty : address.HouseLetter;
            Logger.DebugFormat("VisitingHouseLetter is {0}", entity.VisitingHouseLetter);

            entity.VisitingHouseNumber = string.IsNullOrWhiteSpace(address.HouseNumber) ? string.Empty : address.HouseNumber;
            Logger.DebugFormat("VisitingHouseNumber is {0}", entity.VisitingHouseNumber);

            entity.VisitingHouseNumberAddition = string.IsNullOrWhiteSpace(address.HouseNumberAddon) ? string.Empty : address.HouseNumberAddon;
            Logger.DebugFormat("VisitingHouseNumberAddition is {0}", entity.VisitingHouseNumberAddition);

            entity.VisitingStreetName = string.IsNullOrWhiteSpace(address.Street) ? string.Empty : address.Street;
            Logger.DebugFormat("VisitingStreetName is {0}", entity.VisitingStreetName);

            entity.VisitingZipCode = string.IsNullOrWhiteSpace(address.PostCode) ? string.Empty : address.PostCode;
            Logger.DebugFormat("VisitingZipCode is {0}", entity.VisitingZipCode);

            // Prefers MailAddress and then ForeignAddress1; blank values of both give an empty
            // string, never null.
            entity.VisitMailAddress = !string.IsNullOrWhiteSpace(address.MailAddress) ? address.MailAddress : (!string.IsNullOrWhiteSpace(address.ForeignAddress1) ? address.ForeignAddress1 : string.Empty);
            Logger.DebugFormat("VisitMailAddress is {0}", entity.VisitMailAddress);

            // Joined exactly as in SetAdrCor, so a missing foreign address and country end up as
            // an empty string rather than "\n".
            var foreignAddress = address.ForeignAddress + "\n" + entity.VisitingCountry;

            // The "Visit" prefix keeps this entry apart from the mailing ForeignAddress property,
            // which is stored without a prefix.
            entity.ExtendedProperties.Add(Global.GetExtendedProperties("Visit" + nameof(address.ForeignAddress)
                , String.IsNullOrWhiteSpace(foreignAddress) ? String.Empty : foreignAddress, ExtendedPropertyEnum.StringValue));

            entity.ExtendedProperties.Add(Global.GetExtendedProperties("VisitMunicipalityCode"
                , String.IsNullOrWhiteSpace(address.MunicipalityCode) ? String.Empty : address.MunicipalityCode
                , ExtendedPropertyEnum.StringValue));

            Logger.Debug("Mapping Visit address completed.");
        }
    }

    #region Global

    /// <summary>
    /// Internal helpers shared by the mappers: typed extended-property construction, address
    /// presence checks and the null-aware value merges.
    /// </summary>
    static class Global
    {
        static readonly ILog Logger = LogManager.GetLogger(typeof(Global));

        /// <summary>
        /// Returns null when the name is null or empty or the value is null, and also for an enum
        /// value that no case handles; otherwise it returns a typed property whose Value comes from
        /// the matching Convert call. Convert can throw, for example Convert.ToInt32("abc") raises
        /// FormatException. All four typed objects are created up front, but only the one matching
        /// propertyEnum is returned.
        /// </summary>
        static internal ExtendedPropertyValue GetExtendedProperties(string name, object value, ExtendedPropertyEnum propertyEnum)
        {
            ExtendedPropertyValue propertyValue = null;
            ExtendedPropertyStringValue propertyStringValue = new ExtendedPropertyStringValue();
            ExtendedPropertyDateTimeValue propertyDateTimeValue = new ExtendedPropertyDateTimeValue();
            ExtendedPropertyIntegerValue propertyIntegerValue = new ExtendedPropertyIntegerValue();
            ExtendedPropertyBooleanValue propertyBoolValue = new ExtendedPropertyBooleanValue();

            if (!string.IsNullOrEmpty(name) && value != null)
            {
                Logger.Debug(string.Format("ExtendedProperty added is : Name='{0}'  Value='{1}'.", name, value));
                switch (propertyEnum)
                {
                    case ExtendedPropertyEnum.BoolValue:
                        propertyBoolValue.Name = name;
                        propertyBoolValue.Value = Convert.ToBoolean(value);
                        propertyValue = propertyBoolValue;
                        break;
                    case ExtendedPropertyEnum.DateTimeValue:
                        propertyDateTimeValue.Name = name;
                        propertyDateTimeValue.Value = Convert.ToDateTime(value);
                        propertyValue = propertyDateTimeValue;
                        break;
                    case ExtendedPropertyEnum.IntValue:
                        propertyIntegerValue.Name = name;
                        propertyIntegerValue.Value = Convert.ToInt32(value);
                        propertyValue = propertyIntegerValue;
                        break;
                    case ExtendedPropertyEnum.StringValue:
                        propertyStringValue.Name = name;
                        propertyStringValue.Value = Convert.ToString(value);
                        propertyValue = propertyStringValue;
                        break;
                    default:
                        break;
                }
            }
            return propertyValue;
        }

        /// <summary>
        /// An address counts as usable when any of the listed text fields is non-blank; a null
        /// address gives false. CountryName, MailAddress and MunicipalityCode are not checked, so
        /// an address with only a country set counts as unusable.
        /// </summary>
        static internal bool IsValidAddress(AddressDto address)
        {

            bool result = false;
            if (address != null)
            {
                result =
            !string.IsNullOrWhiteSpace(address.HouseNumber)
            || !string.IsNullOrWhiteSpace(address.HouseNumberIndication)
            || !string.IsNullOrWhiteSpace(address.HouseNumberIndication)
            || !string.IsNullOrWhiteSpace(address.Street)
            || !string.IsNullOrWhiteSpace(address.PostCode)
            || !string.IsNullOrWhiteSpace(address.City)
            || !string.IsNullOrWhiteSpace(address.HouseLetter)
            || !string.IsNullOrWhiteSpace(address.HouseNumberAddon)
            || !string.IsNullOrWhiteSpace(address.ForeignAddress1)
            || !string.IsNullOrWhiteSpace(address.ForeignAddress2)
            || !string.IsNullOrWhiteSpace(address.ForeignAddress3)
            || !string.IsNullOrWhiteSpace(address.ForeignAddress);
            }
            return result;
        }

        /// <summary>
        /// The same presence test for a Citizen's address fields: true when any of house number,
        /// addition, street, zip code, city or house letter is non-blank, false for a null citizen.
        /// </summary>
        static internal bool IsValidAddress(Citizen citizen)
        {
            bool result = false;
            if (citizen != null)
            {
                result =
                !string.IsNullOrWhiteSpace(citizen.HouseNumber)
                || !string.IsNullOrWhiteSpace(citizen.HouseNumberAddition)
                || !string.IsNullOrWhiteSpace(citizen.StreetName)
                || !string.IsNullOrWhiteSpace(citizen.ZipCode)
                || !string.IsNullOrWhiteSpace(citizen.City)
                || !string.IsNullOrWhiteSpace(citizen.HouseLetter);
            }
            return result;
        }

        /// <summary>
        /// In full mode it returns source even when that is null; in merge mode it returns source
        /// whenever it is not null, an empty string included, and otherwise destination. For
        /// example, source null and destination "X" give "X" in merge mode and null in full mode,
        /// while source "" gives "" in both modes.
        /// </summary>
        static internal string GetValue(string source, string destination, bool mapAllDetails)
        {
            string result = null;
            if (mapAllDetails)
            {
                result = source;
            }
            else
            {
                if (source != null)
                {
                    Logger.DebugFormat("OldValue='{0}' NewValue='{1}'", destination, source);
                    result = source;
                }
                else
                {
                    result = destination;
                }
            }

            return result;
        }

        /// <summary>
        /// Takes source when it has a value and otherwise returns destination unchanged; there is
        /// no full mode, so a missing date never clears an existing one.
        /// </summary>
        static internal DateTime GetValue(DateTime? source, DateTime destination)
        {
            if (source.HasValue)
            {
                Logger.DebugFormat("OldValue='{0}' NewValue='{1}'", destination, source);
                destination = source.Value;
            }
            return destination;
        }
    }
    #endregion

    /// <summary>
    /// Stores the filter-conditions related constants
    /// </summary>
    public class FilterConditions
    {
        /// <summary>
        /// KeySender
        /// </summary>
        public const string CITIZEN_KEYSENDER = "KEYSENDER";

        /// <summary>
        /// Identifier
        /// </summary>
        public const string CITIZEN_BSN = "IDENTIFIER";

        /// <summary>
        /// DateOfBirth
        /// </summary>
        public const string CITIZEN_BIRTHDAY = "DATEOFBIRTH";

        /// <summary>
        /// City
        /// </summary>
        public const string CITIZEN_CITY = "VISITCITY";

        /// <summary>
        /// ZipCode
        /// </summary>
        public const string CITIZEN_POSTCODE = "VISITZIPCODE";

        /// <summary>
        /// StreetName
        /// </summary>
        public const string CITIZEN_STREETNAME = "VISITSTREETNAME";

        /// <summary>
        /// Surname
        /// </summary>
        public const string CITIZEN_LASTNAME = "LASTNAME";

        /// <summary>
        /// GivenName
        /// </summary>
        public const string CITIZEN_FIRSTNAME = "FIRSTNAME";

        /// <summary>
        /// HouseNumber
        /// </summary>
        public const string CITIZEN_HOUSENUMBER = "VISITHOUSENUMBER";

        /// <summary>
        /// Initials
        /// </summary>
        public const string CITIZEN_INITIALS = "INITIALS";

        /// <summary>
        /// HouseLetter
        /// </summary>
        public const string CITIZEN_HOUSELETTER = "VISITHOUSELETTER";

        /// <summary>
        /// DateOfDeath
        /// </summary>
        public const string CITIZEN_DATEOFDEATH = "DATEOFDEATH";

        /// <summary>
        /// Alias of CITIZEN_BSN, so the unique key property text is "IDENTIFIER".
        /// </summary>
        public const string CITIZEN_UNIQUEKEYPROPERTY = CITIZEN_BSN;

        public const string CITIZEN_FROMGBAV = "GBA-V";

        #region COMPANY

        /// <summary>
        /// Company keys are uppercase field names; COMPANY_KEYSENDER has the same text as
        /// CITIZEN_KEYSENDER, so the text alone does not show which group a key belongs to.
        /// </summary>
        public const string COMPANY_KEYSENDER = "KEYSENDER";
        public const string COMPANY_SOFINUMBER = "SOFINUMBER";
        public const string COMPANY_RSIN = "RSIN";
        public const string COMPANY_TRADEREGISTRATIONNUMBER = "TRADEREGISTRATIONNUMBER";
        public const string COMPANY_TRADEREGISTRATIONNUMBERINDEX = "TRADEREGISTRATIONNUMBERINDEX";
        public const string COMPANY_NAME = "COMPANYNAME";
        /// <summary>
        /// The constant named for VestigingsNummer carries the text CHAMBEROFCOMMERCESUBNUMBER,
        /// matching the entity field that the mapper fills from company.VestigingsNummer.
        /// </summary>
        public const string COMPANY_VESTIGINGSNUMBER = "CHAMBEROFCOMMERCESUBNUMBER";
        public const string COMPANY_TRADENAME = "TRADENAME";
        public const string COMPANY_STATUTORYNAME = "STATUTORYNAME";

        /// <summary>
        /// Each plain company address key names a VISITING field, unlike the citizen keys, which
        /// use the VISIT prefix, and is followed by its MAILING counterpart.
        /// </summary>
        public const string COMPANY_POSTCODE = "VISITINGZIPCODE";
        public const string COMPANY_MAILINGPOSTCODE = "MAILINGZIPCODE";

        public const string COMPANY_HOUSENUMBER = "VISITINGHOUSENUMBER";
        public const string COMPANY_MAILINGHOUSENUMBER = "MAILINGHOUSENUMBER";

        public const string COMPANY_HOUSELETTER = "VISITINGHOUSELETTER";
        public const string COMPANY_MAILINGHOUSELETTER = "MAILINGHOUSELETTER";

        public const string COMPANY_CITY = "VISITINGCITY";
        public const string COMPANY_MAILINGCITY = "MAILINGCITY";

        public const string COMPANY_STREETNAME = "VISITINGSTREETNAME";
        public const string COMPANY_MAILINGSTREETNAME = "MAILINGSTREETNAME";
        #endregion

        #region BAG
        /// <summary>
        /// BAG_IDENTIFIER has the same text as CITIZEN_BSN, so these keys only differ from the
        /// citizen ones by the constant used to reach them.
        /// </summary>
        public const string BAG_IDENTIFIER = "IDENTIFIER";
        public const string BAG_ZIPCODE = "ZIPCODE";
        public const string BAG_STREETNAME = "STREETNAME";
        public const string BAG_HOUSENUMBER = "HOUSENUMBER";
        public const string BAG_CITY = "CITY";
        public const string BAG_OBJECTID = "OBJECTID";
        public const string BAG_HOUSELETTER = "HOUSELETTER";
        public const string BAG_HOUSENUMBERADDITION = "HOUSENUMBERADDITION";
        public const string BAG_IDENTIFICATION = "IDENTIFICATION";
        #endregion
    }

    /// <summary>
    /// Factory for the typed filter conditions, chosen by FilterConditionType.
    /// </summary>
    public static class FilterConditionExtension
    {
        static readonly ILog Logger = LogManager.GetLogger(typeof(FilterConditionExtension));

        /// <summary>
        /// Every branch calls value.ToString(), so a null value throws NullReferenceException;
        /// numeric and date values are parsed from that text, so they can be passed as strings or
        /// as the native type. An unsupported type throws a general Exception, and so does
        /// unparseable numeric text.
        /// </summary>
        public static FilterCondition Get(string name, object value, Operator vOperator, FilterConditionType type)
        {
            FilterCondition condition;

            switch (type)
            {
                case FilterConditionType.StringType:
                    var stringConditions = new StringFilterCondition();
                    stringConditions.Name = name;
                    stringConditions.Value = value.ToString();
                    stringConditions.Operator = vOperator;
                    condition = stringConditions;
                    break;
                case FilterConditionType.NumericType:
                    double valueInDouble;
                    // Both ToString and TryParse use the current culture, so a double such as 1.5
                    // survives the round trip in any culture; an int 12 becomes "12" and then
                    // 12.0.
                    if (!double.TryParse(value.ToString(), out valueInDouble))
                    {
                        throw new Exception(string.Format("Provided '{0}' value is not of 'double\\int' type.", value));
                    }
                    var dateConditions = new NumericFilterCondition();
                    dateConditions.Name = name;
                    dateConditions.Value = valueInDouble;
                    dateConditions.Operator = vOperator;
                    condition = dateConditions;
                    break;
                case FilterConditionType.DateType:
                    DateTime valueInDateTime;
                    // A date string that the current culture cannot parse raises FormatException,
                    // unlike the numeric branch, which throws a plain Exception.
                    if (!DateTime.TryParse(value.ToString(), out valueInDateTime))
                    {
                        throw new FormatException(string.Format("Unable to parse the given date:{0}", value));
                    }
                    var dateCondition = new DateFilterCondition();
                    dateCondition.Name = name;
                    dateCondition.Value = valueInDateTime;
                    dateCondition.Operator = vOperator;
                    condition = dateCondition;
                    break;
                default:
                    throw new Exception(string.Format("'{0}' this FilterCondition is not supported.", type));
            }

            return condition;
        }
    }
}
