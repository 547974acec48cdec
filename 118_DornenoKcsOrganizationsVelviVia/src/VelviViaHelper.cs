/*
 * Converts between VelviViaService company entities and the organization DTOs used elsewhere, and
 * fetches companies from the service. GetOrganizations and GetRelatedOrganizations loop over
 * collection identifiers, call the service once per collection, and pass each result through
 * ToOrganizationDtoList, which maps every company with ToOrganizationDto. ToOrganization maps in
 * the other direction, from a DTO onto a new or given CompanyNHR. A logger created in the static
 * constructor records per-collection failures, which are logged and skipped so the other
 * collections still contribute.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using log4net;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Organizations.VelviVia
{
    internal static class VelviViaHelper
    {
        private static ILog _logger;

        static VelviViaHelper()
        {
            VelviViaHelper._logger = LogManager.GetLogger(typeof(VelviViaHelper));
        }

        /// <summary>
        /// Always returns a list, never null. Each collection is queried with the same filter and
        /// the results are concatenated in collection order.
        /// </summary>
        internal static List<OrganizationDto> GetOrganizations(IEntityServiceChannel velviViaClient, List<string> collection, Filter filter)
        {
            List<OrganizationDto> organizations = new List<OrganizationDto>();
            if (collection != null && collection.Count > 0)
            {
                foreach (string collectionIdentifier in collection)
                {
                    // The try is inside the loop, so a failure on one collection is logged and the
                    // rest are still read.
                    try
                    {                        
                        var organization = ToOrganizationDtoList(velviViaClient.GetCompanyNHRsFromCollection(collectionIdentifier, filter));
                        // ToOrganizationDtoList returns null for an empty result, which is why
                        // null is checked instead of an empty list.
                        if (organization != null)
                        {
                            organizations.AddRange(organization);
                        }
                    }
                    catch (Exception ex)
                    {
                        VelviViaHelper._logger.Error((object)ex);
                    }
                }
            }
            return organizations;
        }

        /// <summary>
        /// Returns an empty list when the entity is null or no collections are given. Otherwise it
        /// gathers the "CompanyNHR" entities linked to the entity in each collection.
        /// </summary>
        internal static List<OrganizationDto> GetRelatedOrganizations(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection)
        {
            List<OrganizationDto> organizations = new List<OrganizationDto>();
            if (relatedToEntity != null && collection != null && collection.Count > 0)
            {
                foreach (string collectionIdentifier in collection)
                {
                    try
                    {
                        _logger.Debug($"[CONNECT RELATIONSHIP] GetRelatedOrganizations toEntityType:[{relatedToEntity.GetType().FullName}], id:[{relatedToEntity.Identifier}], collection:[{collectionIdentifier}]");

                        // The result goes to the List<Entity> overload, which casts every element
                        // to CompanyNHR. An element of another type throws InvalidCastException,
                        // which is caught below, so that whole collection is dropped.
                        var organization = ToOrganizationDtoList(velviViaClient.GetLinkedEntities(relatedToEntity, "CompanyNHR", collectionIdentifier));
                        if (organization != null)
                        {
                            organizations.AddRange(organization);
                        }
                    }
                    catch (Exception ex)
                    {
                        VelviViaHelper._logger.Error((object)ex);
                    }
                }
            }
            return organizations;
        }

        /// <summary>
        /// A null company yields an empty DTO instead of null, so every list entry is non-null.
        /// </summary>
        internal static OrganizationDto ToOrganizationDto(CompanyNHR company)
        {
            OrganizationDto organizationDto = new OrganizationDto();

            if (company != null)
            {
                int parsedHouseNumber;
                decimal parsedIdent;
                // Both parse results are ignored, so text that does not parse becomes 0. For
                // example, a house number "12a" is mapped to 0.
                decimal.TryParse(company.Identification, out parsedIdent);
                int.TryParse(company.MailingHouseNumber, out parsedHouseNumber);

                organizationDto.Id = ServiceHelper.GetUniqueId(company);
                organizationDto.Name = company.CompanyName;


                organizationDto.AdministeredOrganizationDto = new AdministeredOrganizationDto()
                {
                    Identification = parsedIdent
                };

                organizationDto.RegistrationAddress = new OrganizationAddressDto()
                {
                    Address = new AddressDto()
                    {
                        HouseNumber = parsedHouseNumber,
                        StreetName = company.MailingStreetName,
                        ZipCode = company.MailingZipCode,
                        City = company.MailingCity,
                        Country = new CountryDto()
                        {
                            Name = company.MailingCountry
                        }
                    }
                };

                organizationDto.PhoneNumber = company.PhoneNumber;
                organizationDto.FaxNumber = company.FaxNumber;
                organizationDto.EmailAddress = company.EmailAddress;
                organizationDto.SourceApplicationDeeplink = company.EntityUrl;
                organizationDto.Website = company.Website;

                organizationDto.ObjectSource = "Dorneno.Kcs.Organizations.VelviVia";

                int newLocationLat;
                int newLocationLon;
                // The two values this call returns are stored as integers in the DTO's latitude
                // and longitude fields, replacing the raw company coordinates.
                GeoBAG.LatLongToRD(company.LocationLatitude, company.LocationLongitude,out newLocationLat, out newLocationLon);

                organizationDto.LocationLatitude = newLocationLat;
                organizationDto.LocationLongitude = newLocationLon;

                // Each extended property is copied only when non-empty, so the DTO keeps its
                // default for absent or blank values.
                var strValue = ServiceHelper.GetExtendedStringProperty(company, "WhatsAppNumber");
                if (!string.IsNullOrEmpty(strValue))
                {
                    organizationDto.WhatsAppNumber = strValue;
                }

                strValue = ServiceHelper.GetExtendedStringProperty(company, "TwitterId");
                if (!string.IsNullOrEmpty(strValue))
                {
                    organizationDto.TwitterId = strValue;
                }

                strValue = ServiceHelper.GetExtendedStringProperty(company, "FacebookId");
                if (!string.IsNullOrEmpty(strValue))
                {
                    organizationDto.FacebookId = strValue;
                }

                strValue = ServiceHelper.GetExtendedStringProperty(company, "StatutoryName");
                if (!string.IsNullOrEmpty(strValue))
                {
                    organizationDto.StatutoryName = strValue;
                }
                
                strValue = ServiceHelper.GetExtendedStringProperty(company, "RSINumber");
                if (!string.IsNullOrEmpty(strValue))
                {
                    organizationDto.RSINumber = strValue;
                }
            }

            return organizationDto;
        }

        /// <summary>
        /// Returns null, not an empty list, when companies is null or empty. Callers rely on this
        /// null check.
        /// </summary>
        internal static List<OrganizationDto> ToOrganizationDtoList(List<CompanyNHR> companies)
        {
            List<OrganizationDto> organizations = null;

            if (companies != null && companies.Count > 0)
            {
                organizations = new List<OrganizationDto>();

                foreach (CompanyNHR company in companies)
                {
                    OrganizationDto organizationDto = ToOrganizationDto(company);

                    organizations.Add(organizationDto);
                }
            }

            return organizations;
        }

        internal static List<OrganizationDto> ToOrganizationDtoList(List<Entity> companies)
        {
            List<OrganizationDto> organizations = null;

            if (companies != null && companies.Count > 0)
            {
                organizations = new List<OrganizationDto>();

                // The foreach variable type makes the compiler insert a cast from Entity to
                // CompanyNHR for each element.
                foreach (CompanyNHR company in companies)
                {
                    OrganizationDto organizationDto = ToOrganizationDto(company);

                    organizations.Add(organizationDto);
                }
            }

            return organizations;
        }   
                
        /// <summary>
        /// Returns null when the DTO is null. When a company is passed in, it is updated in place.
        /// Fields guarded by a null or zero check keep their earlier values, while the unguarded
        /// ones are always overwritten.
        /// </summary>
        internal static CompanyNHR ToOrganization(OrganizationDto organizationDto, CompanyNHR company = null)
        {
            if (organizationDto != null)
            {
                if (company == null)
                {
                    company = new CompanyNHR();
                }

                company.CompanyName = organizationDto.Name;

                if (organizationDto.AdministeredOrganizationDto != null && organizationDto.AdministeredOrganizationDto.Identification.HasValue)                
                {
                    // Invariant culture keeps the decimal separator a dot on every machine. For
                    // example, 12345678m becomes "12345678".
                    company.Identification = Convert.ToString(organizationDto.AdministeredOrganizationDto.Identification, System.Globalization.CultureInfo.InvariantCulture);
                }

                if (organizationDto.RegistrationAddress != null && organizationDto.RegistrationAddress.Address != null)
                {
                    // A house number of 0 is treated like no number, matching ToOrganizationDto,
                    // where unparsable text becomes 0.
                    if (organizationDto.RegistrationAddress.Address.HouseNumber.HasValue && organizationDto.RegistrationAddress.Address.HouseNumber != 0)
                    {
                        company.MailingHouseNumber = organizationDto.RegistrationAddress.Address.HouseNumber.ToString();
                    }
                    company.MailingStreetName = organizationDto.RegistrationAddress.Address.StreetName;
                    company.MailingZipCode = organizationDto.RegistrationAddress.Address.ZipCode;
                    company.MailingCity = organizationDto.RegistrationAddress.Address.City;

                    if (organizationDto.RegistrationAddress.Address.Country != null)
                    {
                        company.MailingCountry = organizationDto.RegistrationAddress.Address.Country.Name;
                    }
                }

                company.PhoneNumber = organizationDto.PhoneNumber;
                company.FaxNumber = organizationDto.FaxNumber;
                company.EmailAddress = organizationDto.EmailAddress;
                company.Website = organizationDto.Website;
            }

            return company;
        }
    }
}
