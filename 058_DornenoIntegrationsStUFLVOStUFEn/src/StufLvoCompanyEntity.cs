/*
 * Builds a CompanyDto for one role from the StufLvoCompanyData collected off a request.
 * GetCustomer first fills the DTO from the branch record through GetComapany. That method copies
 * the contact fields and then calls FillCompanyAddressDetails, which uses the base-class helpers
 * for the residential and correspondence addresses. A KvK number that parses is set on top, the
 * role and its start date are attached, and the result is cached in companyDto so later calls
 * return the same instance.
 */
using System;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using log4net;

namespace Dorneno.Integrations.StUFLVO.StUFEntities
{
    public class StufLvoCompanyEntity : StufLvoCustomerEntity
    {
        #region Constructor

        /// <summary>
        /// Cached result, null until the first GetCustomer call builds it.
        /// </summary>
        private CompanyDto companyDto;
        private RoleType roleName;
        private StufLvoCompanyData companyDetails;
        /// <summary>
        /// companyDetails must not be null, because GetCustomer dereferences it without a check.
        /// </summary>
        public StufLvoCompanyEntity(StufLvoCompanyData companyDetails, RoleType roleName)
        {
            this.companyDetails = companyDetails;
            this.roleName = roleName;
        }

        #endregion

        #region Logger

        private static readonly ILog Logger = LogManager.GetLogger(typeof(StufLvoCompanyEntity));

        #endregion
        #region Method

        /// <summary>
        /// Get Customer
        /// </summary>
        public override CustomerDto GetCustomer()
        {
            Logger.Debug("GetCustomer : Start");
            
               // The whole build runs only once and later calls skip it, so Role.StartDate keeps
               // the time of the first call.
               if (companyDto == null)
                {
                    if (companyDetails.vestiging != null)
                    {
                        companyDto = GetComapany(companyDetails.vestiging);
                    }
                    int tradeRegistrationNumber;
                    // The KvK number is used only if it parses as an int. For example "12345678"
                    // sets TradeRegistrationNumber to 12345678, while a value containing letters
                    // leaves it unset and raises no error.
                    if (companyDetails.kvkNummer != null && companyDetails.kvkNummer.Value != null
                        && int.TryParse(companyDetails.kvkNummer.Value, out tradeRegistrationNumber))
                    {
                        // With no branch data, the parsed number alone is enough to create the
                        // company.
                        companyDto = companyDto ?? new CompanyDto();
                        companyDto.TradeRegistrationNumber = tradeRegistrationNumber;
                        Logger.DebugFormat("Assinged TradeRegistrationNumber : '{0}'", companyDto.TradeRegistrationNumber);
                    }
                    // With neither branch data nor a parseable number, companyDto is still null at
                    // this point, so an empty company is created to carry the role.
                    companyDto = companyDto ?? new CompanyDto();
                    // A new RoleDto replaces any role the DTO had, using the role type passed to
                    // the constructor.
                    companyDto.Role = new RoleDto();
                    companyDto.Role.Type = roleName;
                    Logger.DebugFormat("Role of the Company : {0} ", companyDto.Role.Type);
                    companyDto.Role.StartDate = DateTime.Now;
                    Logger.DebugFormat("Role Start date : {0} ", companyDto.Role.StartDate);
                }
            Logger.Debug("GetCustomer : End");
            return companyDto;
        }

        private static CompanyDto GetComapany(LVOVESbasis lvoVesBasis)
        {
            Logger.Debug("GetComapany: Start");
            // Null is returned only when no branch record is given. Otherwise a DTO is returned
            // even if every field in the record is missing.
            CompanyDto company = null;
            if (lvoVesBasis != null)
            {
                company = new CompanyDto();
                // Each field is copied only when its source element is present, so absent elements
                // leave the DTO's defaults in place.
                if (lvoVesBasis.vestigingsNummer != null)
                {
                    Logger.InfoFormat("Company vestigingsNummer Number: {0}", lvoVesBasis.vestigingsNummer.Value);
                    company.ChamberOfCommerceSubNumber = lvoVesBasis.vestigingsNummer.Value;
                    Logger.DebugFormat("company.ChamberOfCommerceSubNumber : {0}", company.ChamberOfCommerceSubNumber);
                }
                if (lvoVesBasis.statutaireNaam != null)
                {
                    company.StatutoryName = lvoVesBasis.statutaireNaam.Value;
                    Logger.DebugFormat("company.StatutoryName : {0}", company.StatutoryName);
                }
                if (lvoVesBasis.statutaireNaam != null)
                {
                    company.StatutoryName = lvoVesBasis.statutaireNaam.Value;
                    Logger.DebugFormat("company.StatutoryName : {0}", company.StatutoryName);
                }
                if (lvoVesBasis.handelsnaam != null)
                {
                    // Only the first trade name is used, and any further names are dropped.
                    company.CompanyName = lvoVesBasis.handelsnaam[0].Value;
                    Logger.DebugFormat("company.CompanyName : {0}", company.CompanyName);
                }
                if (lvoVesBasis.subtelefoonnummer != null)
                {
                    company.PhoneNumber = lvoVesBasis.subtelefoonnummer.Value;
                    Logger.DebugFormat("company.PhoneNumber : {0}", company.PhoneNumber);
                }
                if (lvoVesBasis.subemailadres != null)
                {
                    company.EmailAddress = lvoVesBasis.subemailadres.Value;
                    Logger.DebugFormat("company.EmailAddress : {0}", company.EmailAddress);
                }
                if (lvoVesBasis.subfaxnummer != null)
                {
                    company.FaxNumber = lvoVesBasis.subfaxnummer.Value;
                    Logger.DebugFormat("company.FaxNumber : {0}", company.FaxNumber);
                }
                // Assign address source type.
                company.Source = AddressSourceTypeDto.StUFLVO;
                // Assign address details for the company
                FillCompanyAddressDetails(lvoVesBasis, company);
            }
            Logger.Debug("GetComapany: End");
            return company;
        }

        private static void FillCompanyAddressDetails(LVOVESbasis lvoVesBasis, CompanyDto company)
        {
            Logger.Debug("FillCompanyAddressDetails: Start");
            // Items can hold several kinds of element, and only residential-address groups are
            // used. If more than one appears, the last one overwrites AdrVbl.
            if (lvoVesBasis.Items != null)
            {
                foreach (var item in lvoVesBasis.Items)
                {
                    var residentialAddress = item as VerblijfsadresGrpbasis;
                    if (residentialAddress != null)
                    {
                        Logger.DebugFormat("Company has  Residential Address (AdrVbl)");
                        company.AdrVbl = GetResidentialAddress(residentialAddress);
                    }
                }
            }
            // The correspondence address does not depend on Items. It is set whenever the group is
            // present, even when GetCorrespondenceAddress returns an empty address because the
            // postcode is missing.
            if (lvoVesBasis.subcorrespondentieAdres != null)
            {
                Logger.DebugFormat("Company has  Correspondence Address (AdrCor)");
                company.AdrCor = GetCorrespondenceAddress(lvoVesBasis.subcorrespondentieAdres);
            }
            Logger.Debug("FillCompanyAddressDetails: End");
        }

        #endregion
    }
}
