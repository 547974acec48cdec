/*
 * Converts company records into company DTOs, one at a time or as a list, and writes each copied
 * value to the debug log as it goes. The single-record method first copies the record's own
 * fields. It then builds the mailing and visiting addresses, each only when its validation check
 * passes. Last, when the record carries extended properties, it reads more values from them, and
 * some of these replace fields already set. Because of that order, the extended-property block
 * must stay after the direct field copies and after the address blocks.
 */
#region using directives

using System.Collections.Generic;
using System.Linq;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Dorneno.Integrations.Base;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Entities;
using Dorneno.Integrations.ConnectCommon;
using log4net;
using Dorneno.Integrations.VelviVia;

#endregion

namespace Dorneno.Integrations.ConnectAdapter.Mappers
{
    public partial class ConnectMapper
    {
        /// <summary>
        /// Always returns a new DTO and never null; a null company yields a DTO with only its
        /// default values. The list overload passes each element through here.
        /// </summary>
        public CompanyDto MapToStUFZKNEntity(CompanyNHR company)
        {
            var parsedCompany = new CompanyDto();
            logger.Debug("MapDornenoEntityToCompany:Starts");
            if (company != null)
            {
                // A company counts as authentic unless its collection identifier equals the
                // configured identifier for unknown companies. This flag later decides which email
                // address and phone number the DTO keeps.
                parsedCompany.IsAuthentic = configurationProvider.UnknownCompanyCollectionIdentifier != company.CollectionIdentifier;
                logger.DebugFormat("Company Authentic Flag is {0}", parsedCompany.IsAuthentic);
                
                if (!string.IsNullOrWhiteSpace(company.ChamberOfCommerceSubNumber))
                {
                    // A sub number that is not numeric, such as "12A", fails to parse and sets the
                    // index to 0. When extended properties are present, the value from the
                    // "TradeRegistrationNumberIndex" property replaces this index.
                    int.TryParse(company.ChamberOfCommerceSubNumber,out int index);
                    parsedCompany.TradeRegistrationNumberIndex = index;
                }
                // When extended properties are present, the "KeySender" property replaces this
                // value.
                parsedCompany.KeySender = company.Identifier;
                logger.DebugFormat("KeySender/Identifier:{0}", parsedCompany.KeySender);

                parsedCompany.CompanyName = company.CompanyName;
                logger.DebugFormat(" companyEntity.CompanyName:{0}",company.CompanyName);

                parsedCompany.ChamberOfCommerceSubNumber = company.ChamberOfCommerceSubNumber;
                logger.DebugFormat("ChamberOfCommerceSubNumber:{0}", parsedCompany.ChamberOfCommerceSubNumber);

                parsedCompany.EmailAddress = company.EmailAddress;
                logger.DebugFormat("EmailAddress={0}",parsedCompany.EmailAddress);

                parsedCompany.FaxNumber = company.FaxNumber;
                logger.DebugFormat("FaxNumber={0}", parsedCompany.FaxNumber);

                parsedCompany.PhoneNumber = company.PhoneNumber;
                logger.DebugFormat("PhoneNumber={0}", parsedCompany.PhoneNumber);

                parsedCompany.DateEstablishment = GetValue(company.EstablishmentDate);
                logger.DebugFormat("DateEstablishment={0}", parsedCompany.DateEstablishment);

                parsedCompany.DateAnnulment = GetValue(company.AnnulmentDate);
                logger.DebugFormat("DateAnnulment={0}", parsedCompany.DateAnnulment);

                parsedCompany.DateEndEstablishment = GetValue(company.EndDate);
                logger.DebugFormat("DateEndEstablishment={0}", parsedCompany.DateEndEstablishment);

                parsedCompany.Tax = company.TaxNumber;
                logger.DebugFormat("Tax={0}", parsedCompany.Tax);

                parsedCompany.StatutoryName = company.StatutoryName;
                logger.DebugFormat("StatutoryName={0}", parsedCompany.StatutoryName);

                parsedCompany.ItemKey = company.DornenoUniqueID;
                logger.DebugFormat("ItemKey is {0}", parsedCompany.ItemKey);

                // The mailing address object is created only when validation passes; otherwise
                // AdrCor is not assigned here. The extended-property block checks AdrCor for null
                // before filling its extra fields.
                if (ValidateMailingAddress(company))
                {
                    parsedCompany.AdrCor = new AddressDto();
                    parsedCompany.AdrCor.City = company.MailingCity;
                    logger.DebugFormat("MailingCity={0}", parsedCompany.AdrCor.City);

                    parsedCompany.AdrCor.CountryCode = company.MailingCountry;
                    logger.DebugFormat("MailingCountry={0}", parsedCompany.AdrCor.CountryCode);

                    parsedCompany.AdrCor.HouseLetter = company.MailingHouseLetter;
                    logger.DebugFormat("MailingHouseLetter={0}", parsedCompany.AdrCor.HouseLetter);

                    // The house number goes through GetValidHouseNumber rather than being copied
                    // directly, unlike the other address parts.
                    parsedCompany.AdrCor.HouseNumber = GetValidHouseNumber(company.MailingHouseNumber);
                    logger.DebugFormat("MailingHouseNumber={0}", parsedCompany.AdrCor.HouseNumber);

                    parsedCompany.AdrCor.HouseNumberAddon = company.MailingHouseNumberAddition;
                    logger.DebugFormat("MailingHouseNumberAddition={0}", parsedCompany.AdrCor.HouseNumberAddon);

                    parsedCompany.AdrCor.Street = company.MailingStreetName;
                    logger.DebugFormat("MailingStreetName={0}", parsedCompany.AdrCor.Street);

                    parsedCompany.AdrCor.PostCode = company.MailingZipCode;
                    logger.DebugFormat("MailingZipCode={0}", parsedCompany.AdrCor.PostCode);
                }

                // Same pattern as the mailing address: AdrVbl is assigned only when the visiting
                // address passes validation.
                if (ValidateVisitAddress(company))
                {
                    parsedCompany.AdrVbl = new AddressDto();
                    parsedCompany.AdrVbl.City = company.VisitingCity;
                    logger.DebugFormat("VisitingCity City={0}", parsedCompany.AdrVbl.City);

                    parsedCompany.AdrVbl.CountryCode = company.VisitingCountry;
                    logger.DebugFormat("VisitingCountry={0}", parsedCompany.AdrVbl.CountryCode);

                    parsedCompany.AdrVbl.HouseLetter = company.VisitingHouseLetter;
                    logger.DebugFormat("VisitingHouseLetter={0}", parsedCompany.AdrVbl.HouseLetter);

                    parsedCompany.AdrVbl.HouseNumber = GetValidHouseNumber(company.VisitingHouseNumber);
                    logger.DebugFormat("VisitingHouseNumber={0}", parsedCompany.AdrVbl.HouseNumber);

                    parsedCompany.AdrVbl.HouseNumberAddon = company.VisitingHouseNumberAddition;
                    logger.DebugFormat("VisitingHouseNumberAddition={0}", parsedCompany.AdrVbl.HouseNumberAddon);

                    parsedCompany.AdrVbl.Street = company.VisitingStreetName;
                    logger.DebugFormat("VisitingStreetName={0}", parsedCompany.AdrVbl.Street);

                    parsedCompany.AdrVbl.PostCode = company.VisitingZipCode;
                    logger.DebugFormat("VisitingZipCode={0}", parsedCompany.AdrVbl.PostCode);
                }

                // Non-authentic companies keep the record's primary email address and phone
                // number. The extended-property block replaces these only for authentic companies.
                if (!parsedCompany.IsAuthentic)
                {
                   parsedCompany.EmailAddress = company.EmailAddress;
                   parsedCompany.PhoneNumber = company.PhoneNumber;
                }

                // Every value below comes from the extended-property collection. A null or empty
                // collection skips the whole block, which leaves the direct copies made above in
                // place.
                if (company.ExtendedProperties != null && company.ExtendedProperties.Any())
                {
                    var extdProperties = company.ExtendedProperties;

                    // A missing or non-numeric value makes TryParse produce 0, so SofiNumber and
                    // SofiNumberAddon become 0 rather than failing.
                    int.TryParse(extdProperties.GetExtendedPropertyStringValue("SofiNumber"), out int sofiNumber);

                    int.TryParse(extdProperties.GetExtendedPropertyStringValue("SofiNumberAddOn"), out int sofiNumberAddOn);

                    parsedCompany.SofiNumber = sofiNumber;
                    logger.DebugFormat("companyEntity.SofiNumber:{0}", parsedCompany.SofiNumber);

                    parsedCompany.SofiNumberAddon = sofiNumberAddOn;
                    logger.DebugFormat("companyEntity.SofiNumberAddon:{0}", parsedCompany.SofiNumberAddon);

                    parsedCompany.TradeRegistrationNumber = extdProperties.GetExtendedPropertyIntValue("TradeRegistrationNumber");
                    logger.DebugFormat("companyEntity.TradeRegistrationNumber:{0}", parsedCompany.TradeRegistrationNumber);

                    parsedCompany.TradeRegistrationNumberIndex = extdProperties.GetExtendedPropertyIntValue("TradeRegistrationNumberIndex");
                    logger.DebugFormat("companyEntity.TradeRegistrationNumberIndex:{0}", parsedCompany.TradeRegistrationNumberIndex);

                    parsedCompany.KeySender = extdProperties.GetExtendedPropertyStringValue("KeySender");
                    logger.DebugFormat("companyEntity.KeySender:{0}", parsedCompany.KeySender);

                    // The indicator maps 1 to Natural and 2 to Legal. For 0 the type is derived
                    // from the Chamber of Commerce sub number. Any other value matches no branch
                    // and leaves CompanyType at whatever the DTO already held.
                    int dornenoCompanyIndicator = extdProperties.GetExtendedPropertyIntValue("CompanyType");
                    logger.DebugFormat("companyEntity.CompanyType(Dorneno):{0}", dornenoCompanyIndicator);
                    if (dornenoCompanyIndicator == 1)
                        parsedCompany.CompanyType = CompanyType.Natural;
                    else if (dornenoCompanyIndicator == 2)
                        parsedCompany.CompanyType = CompanyType.Legal;
                    else if (dornenoCompanyIndicator == 0) //previously parseCompany is basing on ChamberOfCommerceSubNumber,for few records the Dorneno Company indicator is 0, in such cases base on ChamberOfCommerceSubNumber
                    {
                        // The DTO's sub number was copied from the record above. For example,
                        // indicator 0 with sub number "0001" gives Legal, while indicator 0 with
                        // an empty or whitespace sub number gives Natural.
                        parsedCompany.CompanyType = !string.IsNullOrWhiteSpace(parsedCompany.ChamberOfCommerceSubNumber) ? CompanyType.Legal : CompanyType.Natural;
                    }
                    logger.DebugFormat("companyEntity.CompanyType:{0}", parsedCompany.CompanyType);

                    parsedCompany.TradeName = extdProperties.GetExtendedPropertyStringValue("TradeName");
                    logger.DebugFormat("companyEntity.TradeName:{0}", parsedCompany.TradeName);

                    parsedCompany.ContactPerson = extdProperties.GetExtendedPropertyStringValue("ContactPersonName");
                    logger.DebugFormat("companyEntity.ContactPerson:{0}", parsedCompany.ContactPerson);

                    if (parsedCompany.AdrVbl != null)
                    {
                        // The visiting address reads property keys with the "Visit" prefix. The
                        // mailing address below reads the same keys without the prefix.
                        parsedCompany.AdrVbl.HouseNumberIndication = extdProperties.GetExtendedPropertyStringValue("VisitHouseNumberIndication");
                        parsedCompany.AdrVbl.MailAddress = extdProperties.GetExtendedPropertyStringValue("VisitMailAddress");
                        parsedCompany.AdrVbl.ForeignAddress = extdProperties.GetExtendedPropertyStringValue("VisitForeignAddress");
                    }

                    if (parsedCompany.AdrCor != null)
                    {
                        // These fields are filled only when the mailing address passed validation
                        // above. If it did not, these properties are ignored.
                        parsedCompany.AdrCor.HouseNumberIndication = extdProperties.GetExtendedPropertyStringValue("HouseNumberIndication");
                        parsedCompany.AdrCor.MailAddress = extdProperties.GetExtendedPropertyStringValue("MailAddress");
                        parsedCompany.AdrCor.ForeignAddress = extdProperties.GetExtendedPropertyStringValue("ForeignAddress");
                    }
                    if (parsedCompany.IsAuthentic)
                    {
                        // Authentic companies take their email address and phone number from the
                        // secondary properties. These replace the primary values copied directly
                        // from the record.
                        parsedCompany.EmailAddress = extdProperties.GetExtendedPropertyStringValue("SecondaryEmailAddress");
                        parsedCompany.PhoneNumber = extdProperties.GetExtendedPropertyStringValue("SecondaryPhonenumber");
                    }
                }
            }
            logger.Debug("MapDornenoEntityToCompany:Ends");
            return parsedCompany;
        }

        /// <summary>
        /// Results keep the input order, and any null element becomes an empty DTO through the
        /// single-record overload. A null list throws ArgumentNullException from Select.
        /// </summary>
        public List<CompanyDto> MapToStUFZKNEntity(List<CompanyNHR> companies)
        {
           return companies.Select(MapToStUFZKNEntity).ToList();
        }
    }
}
