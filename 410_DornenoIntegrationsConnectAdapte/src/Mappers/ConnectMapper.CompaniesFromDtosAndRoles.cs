/*
 * Converts company and role data between Dorneno DTOs and the VelviVia Connect entities, using the
 * class's shared logger and configurationProvider fields. The company mapping fills a CompanyNHR
 * that the caller passes in. It sets the collection and identifier keys only when they are blank,
 * copies scalar and address fields through GetValue along with each field's current value, and
 * gathers everything without a dedicated property into one extended-property list that it assigns
 * near the end. Roles go out as a Role whose name is the enum text, and come back through a
 * case-insensitive name switch.
 */
using System;
using System.Collections.Generic;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using VelviVia.Filters;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.VelviVia;
using log4net;
using CompanyType = Dorneno.Integrations.Base.Dtos.CompanyType;

namespace Dorneno.Integrations.ConnectAdapter.Mappers
{
    using VelviVia = global::VelviVia;
    public partial class ConnectMapper
    {
        #region Connect entities From Dorneno Entities
        #region Customer

        /// <summary>
        /// Convert Dorneno Entity to Connect Entity 
        /// </summary>
        /// <param name="companyEntity">DornenoEntity</param>
        /// <param name="dcCompany">ConnectEntity</param>
        /// <returns>Connect Entity</returns>
        public VelviVia.Entities.Government.CompanyNHR MapToConnectEntity(CompanyDto companyEntity, VelviVia.Entities.Government.CompanyNHR dcCompany)
        {
            logger.Debug("MapWithDornenoEntity(Company,CompanyNHR): Starts");

            //The identifier for the collection the entity belongs to.
            if (string.IsNullOrWhiteSpace(dcCompany.CollectionIdentifier))
            {
                // Check if the entity is kvk
                bool isKVK = !string.IsNullOrWhiteSpace(companyEntity.KeySender) && companyEntity.Source == AddressSourceTypeDto.NHR;
                // The company collection is chosen only when KeySender is non-blank and Source is
                // NHR. Every other combination, including an empty KeySender, gets the
                // unknown-company collection. An identifier already on dcCompany is never
                // replaced.
                dcCompany.CollectionIdentifier = isKVK ? configurationProvider.CompanyCollectionIdentifier : configurationProvider.UnknownCompanyCollectionIdentifier;
            }
            logger.DebugFormat("Company CollectionIdentifier is {0}", dcCompany.CollectionIdentifier);
            logger.DebugFormat("CollectionIdentifier {0} ", dcCompany.CollectionIdentifier);

            // Identifier is filled from KeySender only when blank, so a record that already has an
            // identifier keeps it on later updates. When KeySender is null or blank the identifier
            // can stay blank.
            if (string.IsNullOrWhiteSpace(dcCompany.Identifier))
            {
                dcCompany.Identifier = companyEntity.KeySender;
            }
            logger.Debug("Identifier is " + dcCompany.Identifier);
            // CompanyName and TaxNumber, unlike the surrounding fields, are assigned straight from
            // the helper result and are not passed the current value of dcCompany.
            dcCompany.CompanyName = ConstructCompanyName(companyEntity);
            logger.DebugFormat("Company CompanyName is {0}", dcCompany.CompanyName);
            dcCompany.ChamberOfCommerceNumber = GetValue(companyEntity.ChamberOfCommerceSubNumber, dcCompany.ChamberOfCommerceNumber);
            logger.DebugFormat("Company ChamberOfCommerceNumber is {0}", dcCompany.ChamberOfCommerceNumber);

            dcCompany.EmailAddress = GetValue(companyEntity.EmailAddress, dcCompany.EmailAddress);
            logger.DebugFormat("Company EmailAddress is {0}", dcCompany.EmailAddress);
            dcCompany.FaxNumber = GetValue(companyEntity.FaxNumber, dcCompany.FaxNumber);
            logger.DebugFormat("Company FaxNumber is {0}", dcCompany.FaxNumber);
            dcCompany.PhoneNumber = GetValue(companyEntity.PhoneNumber, dcCompany.PhoneNumber);
            logger.DebugFormat("Company PhoneNumber is {0}", dcCompany.PhoneNumber);

            dcCompany.TaxNumber = ConstructCompanyTax(companyEntity);
            logger.DebugFormat("Company TaxNumber is {0}", dcCompany.TaxNumber);
            dcCompany.StatutoryName = GetValue(companyEntity.StatutoryName, dcCompany.StatutoryName);
            logger.DebugFormat("Company StatutoryName is {0}", dcCompany.StatutoryName);
            dcCompany.EstablishmentDate = GetValue(companyEntity.DateEstablishment, dcCompany.EstablishmentDate);
            logger.DebugFormat("Company EstablishmentDate is {0}", dcCompany.EstablishmentDate);
            dcCompany.AnnulmentDate = GetValue(companyEntity.DateAnnulment, dcCompany.AnnulmentDate);
            logger.DebugFormat("Company AnnulmentDate is {0}", dcCompany.AnnulmentDate);
            dcCompany.EndDate = GetValue(companyEntity.DateEndEstablishment, dcCompany.EndDate);
            logger.DebugFormat("Company EndDate is {0}", dcCompany.EndDate);
            dcCompany.ChamberOfCommerceSubNumber = GetValue(companyEntity.ChamberOfCommerceSubNumber, dcCompany.ChamberOfCommerceSubNumber);
            logger.DebugFormat("Company ChamberOfCommerceSubNumber is {0}", dcCompany.ChamberOfCommerceSubNumber);
            dcCompany.ExternalId = GetValue(companyEntity.ExternalId, dcCompany.ExternalId);
            logger.DebugFormat("Company ExternalId is {0}", dcCompany.ExternalId);
            // The list is fresh on every call and starts empty, so extended properties already on
            // dcCompany are not carried into it. Only keys added below end up in the list assigned
            // to ExtendedProperties.
            var extendedProperties = new List<ExtendedPropertyValue>();    

            //Visit Address mapping
            if (ValidateAddress(companyEntity.AdrVbl))
            {
                logger.Debug("Visit address mapping : Starts");

                dcCompany.VisitingCity = GetValue(companyEntity.AdrVbl.City, dcCompany.VisitingCity);
                logger.DebugFormat("Company VisitingCity is {0}", dcCompany.VisitingCity);

                // The visiting country is set only when a country code is present, so an existing
                // VisitingCountry survives an address without one. The mailing branches below call
                // CreateCountry without this check.
                if (companyEntity.AdrVbl.CountryCode != null)
                {
                    dcCompany.VisitingCountry = CreateCountry(companyEntity.AdrVbl.CountryCode);
                }
                logger.DebugFormat("Company VisitingCountry is {0}", dcCompany.VisitingCountry);

                dcCompany.VisitingHouseLetter = GetValue(companyEntity.AdrVbl.HouseLetter, dcCompany.VisitingHouseLetter);
                logger.DebugFormat("Company VisitingHouseLetter is {0}", dcCompany.VisitingHouseLetter);
                dcCompany.VisitingHouseNumber = GetValue(companyEntity.AdrVbl.HouseNumber, dcCompany.VisitingHouseNumber);
                logger.DebugFormat("Company VisitingHouseNumber is {0}", dcCompany.VisitingHouseNumber);
                dcCompany.VisitingHouseNumberAddition = GetValue(companyEntity.AdrVbl.HouseNumberAddon, dcCompany.VisitingHouseNumberAddition);
                logger.DebugFormat("Company VisitingHouseNumberAddition is {0}", dcCompany.VisitingHouseNumberAddition);
                dcCompany.VisitingStreetName = GetValue(companyEntity.AdrVbl.Street, dcCompany.VisitingStreetName);
                logger.DebugFormat("Company VisitingStreetName is {0}", dcCompany.VisitingStreetName);
                dcCompany.VisitingZipCode = GetValue(companyEntity.AdrVbl.PostCodeWithSpace, dcCompany.VisitingZipCode);
                logger.DebugFormat("Company VisitingZipCode is {0}", dcCompany.VisitingZipCode);

                // The concatenation always contains a newline, and a null part becomes empty text.
                // With ForeignAddress null and no country the result is "\n", which
                // IsNullOrWhiteSpace treats as blank, so no property is added. With ForeignAddress
                // "X" the value is "X", a newline, then the country's string form.
                string foreignAddress = companyEntity.AdrVbl.ForeignAddress + "\n" + dcCompany.VisitingCountry;
                logger.DebugFormat("Visit MailAddress is{0}", companyEntity.AdrVbl.MailAddress);

                //Fill the mail address only for kvk entries and do not modify or overwrite metric entries
                if (companyEntity.Source == AddressSourceTypeDto.KVK)
                {
                    companyEntity.AdrVbl.MailAddress = FillMailAddress(companyEntity.AdrVbl);
                }
                // The check is for null only, so an empty MailAddress string is still added as
                // VisitMailAddress.
                if (companyEntity.AdrVbl.MailAddress != null)
                {
                    extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("VisitMailAddress", companyEntity.AdrVbl.MailAddress));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "VisitMailAddress", companyEntity.AdrVbl.MailAddress);
                }
                if (!string.IsNullOrWhiteSpace(foreignAddress))
                {
                    extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("VisitForeignAddress", foreignAddress));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "VisitForeignAddress", foreignAddress);
                }
                // The municipality code is stored only for the visiting address; the correspondent
                // branch has no such property.
                if (companyEntity.AdrVbl.MunicipalityCode != null)
                {
                    extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("VisitMunicipalityCode", companyEntity.AdrVbl.MunicipalityCode));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "VisitMunicipalityCode", companyEntity.AdrVbl.MunicipalityCode);
                }
                logger.Debug("Visit address mapping : Ends");
            }

            //Correspondent Address mapping
            if (ValidateAddress(companyEntity.AdrCor))
            {
                logger.Debug("Correspondent address mapping: Starts");
                dcCompany.MailingCity = GetValue(companyEntity.AdrCor.City, dcCompany.MailingCity);
                logger.DebugFormat("Company MailingCity is {0}", dcCompany.MailingCity);
                // CreateCountry is called even when CountryCode is null, so MailingCountry is
                // always replaced by whatever the helper returns for that code.
                dcCompany.MailingCountry = CreateCountry(companyEntity.AdrCor.CountryCode);
                logger.DebugFormat("Company MailingCountry is {0}", dcCompany.MailingCountry);
                dcCompany.MailingHouseLetter = GetValue(companyEntity.AdrCor.HouseLetter, dcCompany.MailingHouseLetter);
                logger.DebugFormat("Company MailingHouseLetter is {0}", dcCompany.MailingHouseLetter);
                dcCompany.MailingHouseNumber = GetValue(companyEntity.AdrCor.HouseNumber, dcCompany.MailingHouseNumber);
                logger.DebugFormat("Company MailingHouseNumber is {0}", dcCompany.MailingHouseNumber);
                dcCompany.MailingHouseNumberAddition = GetValue(companyEntity.AdrCor.HouseNumberAddon, dcCompany.MailingHouseNumberAddition);
                logger.DebugFormat("Company MailingHouseNumberAddition is {0}", dcCompany.MailingHouseNumberAddition);
                dcCompany.MailingStreetName = GetValue(companyEntity.AdrCor.Street, dcCompany.MailingStreetName);
                logger.DebugFormat("Company MailingStreetName is {0}", dcCompany.MailingStreetName);
                dcCompany.MailingZipCode = GetValue(companyEntity.AdrCor.PostCodeWithSpace, dcCompany.MailingZipCode);
                logger.DebugFormat("Company MailingZipCode is {0}", dcCompany.MailingZipCode);
                string foreignAddress = companyEntity.AdrCor.ForeignAddress + "\n" + dcCompany.MailingCountry;

                //Fill the mail address only for kvk entries and do not modify or overwrite metric entries
                if (companyEntity.Source == AddressSourceTypeDto.KVK)
                {
                    // As with the visiting address, a KVK source rewrites the correspondent
                    // MailAddress on the DTO before it is read. Later readers of
                    // companyEntity.AdrCor see the filled value.
                    companyEntity.AdrCor.MailAddress = FillMailAddress(companyEntity.AdrCor);
                }
                if (companyEntity.AdrCor.MailAddress != null)
                {
                    // The correspondent branch writes the keys MailAddress and ForeignAddress. The
                    // fallback branch writes the same keys, so either branch yields the same key
                    // set for the mailing address.
                    extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("MailAddress", companyEntity.AdrCor.MailAddress));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "MailAddress", companyEntity.AdrCor.MailAddress);
                }
                if (!string.IsNullOrWhiteSpace(foreignAddress))
                {
                    extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("ForeignAddress", foreignAddress));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "ForeignAddress", foreignAddress);
                }
                logger.Debug("Correspondent address mapping with visit address: Starts");
            }
            else if (ValidateAddress(companyEntity.AdrVbl)) 
            {
                logger.Debug("Correspondent address mapping with visit address: Starts");
                dcCompany.MailingCity = GetValue(companyEntity.AdrVbl.City, dcCompany.MailingCity);
                logger.DebugFormat("Company MailingCity is {0}", dcCompany.MailingCity);
                dcCompany.MailingCountry = CreateCountry(companyEntity.AdrVbl.CountryCode);
                logger.DebugFormat("Company MailingCountry is {0}", dcCompany.MailingCountry);
                dcCompany.MailingHouseLetter = GetValue(companyEntity.AdrVbl.HouseLetter, dcCompany.MailingHouseLetter);
                logger.DebugFormat("Company MailingHouseLetter is {0}", dcCompany.MailingHouseLetter);
                dcCompany.MailingHouseNumber = GetValue(companyEntity.AdrVbl.HouseNumber, dcCompany.MailingHouseNumber);
                logger.DebugFormat("Company MailingHouseNumber is {0}", dcCompany.MailingHouseNumber);
                dcCompany.MailingHouseNumberAddition = GetValue(companyEntity.AdrVbl.HouseNumberAddon, dcCompany.MailingHouseNumberAddition);
                logger.DebugFormat("Company MailingHouseNumberAddition is {0}", dcCompany.MailingHouseNumberAddition);
                dcCompany.MailingStreetName = GetValue(companyEntity.AdrVbl.Street, dcCompany.MailingStreetName);
                logger.DebugFormat("Company MailingStreetName is {0}", dcCompany.MailingStreetName);
                dcCompany.MailingZipCode = GetValue(companyEntity.AdrVbl.PostCodeWithSpace, dcCompany.MailingZipCode);
                logger.DebugFormat("Company MailingZipCode is {0}", dcCompany.MailingZipCode);
                dcCompany.MailingCountry = CreateCountry(companyEntity.AdrVbl.CountryCode);
                logger.DebugFormat("Company MailingCountry is {0}", dcCompany.MailingCountry);
                string foreignAddress = companyEntity.AdrVbl.ForeignAddress + "\n" + dcCompany.MailingCountry;

                //Fill the mail address only for kvk entries and do not modify or overwrite metric entries
                if (companyEntity.Source == AddressSourceTypeDto.KVK)
                {
                    companyEntity.AdrVbl.MailAddress = FillMailAddress(companyEntity.AdrVbl);
                }
                if (companyEntity.AdrVbl.MailAddress != null)
                {
                    extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("MailAddress", companyEntity.AdrVbl.MailAddress));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "MailAddress", companyEntity.AdrVbl.MailAddress);
                }
                if (!string.IsNullOrWhiteSpace(foreignAddress))
                {
                    extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("ForeignAddress", foreignAddress));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "ForeignAddress", foreignAddress);
                }
                logger.Debug("Correspondent address mapping with visit address : Ends");
            }

            // KeySender and KeyDMS are added whenever they are non-null, so an empty string still
            // produces a property. SofiNumber and the other nullable numbers are added only when
            // they have a value.
            if (companyEntity.KeySender != null)
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("KeySender", companyEntity.KeySender));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "KeySender", companyEntity.KeySender);
            }
            if (companyEntity.KeyDMS != null)
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("KeyDMS", companyEntity.KeyDMS));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "KeyDMS", companyEntity.KeyDMS);
            }
            if (companyEntity.SofiNumber.HasValue)
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("SofiNumber", companyEntity.SofiNumber));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "SofiNumber", companyEntity.SofiNumber);
            }
            if (companyEntity.SofiNumberAddon.HasValue)
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("SofiNumberAddOn", companyEntity.SofiNumberAddon));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "SofiNumberAddOn", companyEntity.SofiNumberAddon);
            }
            if (companyEntity.TradeName != null)
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("TradeName", companyEntity.TradeName));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "TradeName", companyEntity.TradeName);
            }
            if (companyEntity.TradeRegistrationNumber.HasValue)
            {
                // The trade registration number and its index carry the Dorneno extended-property
                // kind. The other properties in this method use the default kind.
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("TradeRegistrationNumber", companyEntity.TradeRegistrationNumber,ExtendedPropertyEnum.Dorneno));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "TradeRegistrationNumber", companyEntity.TradeRegistrationNumber);
            }
            if (companyEntity.TradeRegistrationNumberIndex.HasValue)
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("TradeRegistrationNumberIndex", companyEntity.TradeRegistrationNumberIndex, ExtendedPropertyEnum.Dorneno));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "TradeRegistrationNumberIndex", companyEntity.TradeRegistrationNumberIndex);
            }
            // CompanyType is added only while DornenoUniqueID is blank. A record that already
            // carries that ID does not get the type sent again.
            if (string.IsNullOrWhiteSpace(dcCompany.DornenoUniqueID))
            {
                // The enum is cast to int, so the property holds the numeric value of CompanyType,
                // not its name.
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("CompanyType", (int)companyEntity.CompanyType,ExtendedPropertyEnum.Dorneno));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "CompanyType", companyEntity.CompanyType);
            }

            // The assignment happens before ContactPersonName is added. The list handed over here
            // is the same object that the next block appends to.
            dcCompany.ExtendedProperties = extendedProperties;

            //Contact Person Name
            if (!string.IsNullOrEmpty(companyEntity.ContactPerson))
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("ContactPersonName", companyEntity.ContactPerson));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "ContactPersonName", companyEntity.ContactPerson);
            }

            logger.Debug("MapWithDornenoEntity(Company,CompanyNHR): Ends");
            return dcCompany;
        }

        /// <summary>
        /// Normalizes a house number to a positive integer string, or returns null. A failed
        /// TryParse leaves the integer at 0, so null, "", "12a" and "-3" all give null, while "012"
        /// gives "12".
        /// </summary>
        private string GetValidHouseNumber(string houseNumber) 
        {
            int houseNumberInteger;
            string houseNumberString = null;
            int.TryParse(houseNumber, out houseNumberInteger);
            if (houseNumberInteger > 0)
            {
                houseNumberString = houseNumberInteger.ToString();
            }
            return houseNumberString;
        }
        #endregion

        #region Role

        /// <summary>
        /// Convert Dorneno Entity to Connect Entity 
        /// </summary>
        /// <param name="roleEntity">DornenoEntity</param>
        /// <param name="dcRole">ConnectEntity</param>
        /// <returns>Connect Entity</returns>
        public VelviVia.Entities.Role MapToConnectEntity(RoleDto roleEntity, VelviVia.Entities.Role dcRole)
        {
            logger.Debug("MapToConnectEntity(Role): Start");
            // A null dcRole is replaced by a new Role, so the method can create a role as well as
            // update one. A null roleEntity is not handled.
            dcRole = dcRole ?? new Role();

            dcRole.StartDate = GetValue(roleEntity.StartDate, dcRole.StartDate);
            logger.DebugFormat("Role StartDate:{0}", dcRole.StartDate);
            dcRole.EndDate = GetValue(roleEntity.EndDate, dcRole.EndDate);
            logger.DebugFormat("Role EndDate:{0}", dcRole.EndDate);
            // Name is always overwritten with the enum member's name, for example
            // RoleType.Gemachtigde becomes "Gemachtigde". The existing name is not passed through
            // GetValue.
            dcRole.Name = roleEntity.Type.ToString();
            logger.DebugFormat("Role Name:{0}", dcRole.Name);

            logger.Debug("MapToConnectEntity(Role): End");
            return dcRole;
        }
        #endregion
        #endregion

        #region Dorneno Entities From Connect Entites

        #region Role
        /// <summary>
        /// Convert Connect Entity to StUF-ZKN entity
        /// </summary>
        /// <param name="dcRole">Connect Entity</param>
        /// <returns>Dorneno Entity</returns>
        public RoleDto MapToStUFZKNEntity(Role dcRole)
        {
            // Builds a new RoleDto from the Connect role and does not change dcRole. The role name
            // must be non-null, because ToRoleType calls ToUpperInvariant on it.
            logger.Debug("MapToStUFZKNEntity(Role): Start");
            RoleDto roleEntity = new RoleDto();

            // The type is decided before the dates are read. A name that the switch does not know
            // still yields a valid type, Overige, so mapping does not fail on unknown roles.
            roleEntity.Type = ToRoleType(dcRole.Name);
            logger.DebugFormat("RoleName='{0}' to RoleType='{1}'", dcRole.Name.ToDornenoLogString(), roleEntity.Type);

            // The single-argument GetValue overload converts the Connect start and end dates to
            // the DTO's date type.
            roleEntity.StartDate = GetValue(dcRole.StartDate);
            logger.DebugFormat("StartDate={0}", roleEntity.StartDate.ToDornenoLogDateString());
            roleEntity.EndDate = GetValue(dcRole.EndDate);
            logger.DebugFormat("EndDate={0}", roleEntity.EndDate.ToDornenoLogDateString());

            logger.Debug("MapToStUFZKNEntity(Role): End");
            return roleEntity;
        }

        /// <summary>
        /// Matches on the upper-invariant name, so "initiator", "Initiator" and "INITIATOR" all map
        /// to Trekker. Any unlisted name, including an empty string, falls through to Overige, the
        /// same result as an explicit "OVERIGE".
        /// </summary>
        private static RoleType ToRoleType(string roleName)
        {
            switch (roleName.ToUpperInvariant())
            {
                case "INITIATOR": return RoleType.Trekker;
                case "BELANGHEBBENDE": return RoleType.Belanghebbende;
                case "GEMACHTIGDE": return RoleType.Gemachtigde;
                case "OVERIGE": return RoleType.Overige;
                case "BELANGHEBBENDECLIENT": return RoleType.BelanghebbendeClient;
                case "BELANGHEBBENDEPARTNER": return RoleType.BelanghebbendePartner;
                default: return RoleType.Overige;
            }
        }
        #endregion
        #endregion
    }
}
