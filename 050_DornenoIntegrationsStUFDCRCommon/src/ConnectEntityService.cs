/*
 * Turns entities fetched from a VelviVia entity service into the integration's DTOs: a case
 * becomes a CaseDto, a citizen a PersonDto and an NHR company a CompanyDto. It also finds
 * documents, contact persons and linked citizens or companies, and writes files back. Every member
 * is static and shares two pieces of state. The first is EntityService, built from configuration
 * on first read unless a service was assigned earlier. The second is Settings, which callers must
 * assign before using any method that reads it. Each mapping fetches the entity, copies its plain
 * fields, cleans dates with GetValue and house numbers with GetValidHouseNumber, creates addresses
 * only when a Validate method finds data, and then applies values from the entity's extended
 * properties.
 */
using System;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.VelviVia;
using Dorneno.Integrations.ExternalData.Dtos;
using PersonDto = Dorneno.Integrations.ExternalData.Dtos.PersonDto;
using CompanyDto = Dorneno.Integrations.ExternalData.Dtos.CompanyDto;
using AddressDto = Dorneno.Integrations.ExternalData.Dtos.AddressDto;
using log4net;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.StUFDCR.Common
{
    public class ConnectEntityService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConnectEntityService));

        /// <summary>
        /// Backing field shared by all callers of this static class. It stays null until
        /// EntityService is first read or assigned.
        /// </summary>
        private static IConnectEntityService entityService;

        public static IConnectEntityService EntityService
        {
            get
            {
                // The service is built only when the field is null, so every later read returns
                // the same instance. Assigning null through the setter makes the next read build a
                // fresh one from configuration.
                if (entityService == null)
                {
                    EntityServiceSetting setting = EntityServiceSetting.GetSettingsInstance(StUFDCR.Common.Settings.ConfigurationSettingManager);
                    // The User on the settings object is cleared before the factory builds the
                    // service from it.
                    setting.User = string.Empty;

                    entityService = ConnectEntityServiceFactory.Instance.Create(setting);
                }
                return entityService;
            }
            // An assigned service replaces the cached one and skips the factory entirely. The
            // getter then returns it as it is.
            set
            {
                entityService = value;
            }
        }

        /// <summary>
        /// Read by GetCase (DefaultSource), GetContactPerson and the two GetLinked methods
        /// (collection identifiers). Nothing here assigns it, so those methods throw
        /// NullReferenceException until a caller sets it.
        /// </summary>
        public static Settings Settings { get; set; }

        /// <summary>
        /// Fetches the case and copies it field by field into a new CaseDto, logging each value.
        /// The returned case is used without a null check, and there is no catch. A missing case or
        /// a service failure therefore reaches the caller as an exception, unlike GetCitizen and
        /// GetCompany, which return null.
        /// </summary>
        public static CaseDto GetCase(string identifier)
        {
            var dornenoCase = ConnectEntityService.EntityService.GetCase(identifier);
            CaseDto caseDto = new Base.Dtos.CaseDto();
            // A null, empty or whitespace CaseNumber falls back to the case Identifier. For
            // example, CaseNumber " " with Identifier "Z-1" gives Number "Z-1".
            caseDto.Number = !string.IsNullOrWhiteSpace(dornenoCase.CaseNumber)
                ? dornenoCase.CaseNumber
                : dornenoCase.Identifier;
            Logger.DebugFormat("Number is {0}", caseDto.Number);
            caseDto.Description = dornenoCase.Description;
            Logger.DebugFormat("Description is {0}", caseDto.Description);
            caseDto.IntakeId = dornenoCase.IntakeID;
            Logger.DebugFormat("IntakeId is {0}", caseDto.IntakeId);
            Logger.DebugFormat("StartDate is before converting  {0}", dornenoCase.StartDate);
            // GetValue turns DateTime.MinValue and MaxValue into null, so unset dates reach the
            // DTO as null instead of as extreme dates.
            caseDto.StartDate = GetValue(dornenoCase.StartDate);
            Logger.DebugFormat("StartDate is {0}", caseDto.StartDate);
            caseDto.MaximumEndDate = GetValue(dornenoCase.MaximumEndDate);
            Logger.DebugFormat("MaximumEndDate is {0}", caseDto.MaximumEndDate);
            caseDto.ActualEndDate = GetValue(dornenoCase.EndDate);
            Logger.DebugFormat("ActualEndDate is {0}", caseDto.ActualEndDate);
            caseDto.PlannedEndDate = GetValue(dornenoCase.DesiredEndDate);
            Logger.DebugFormat("PlannedEndDate is {0}", caseDto.PlannedEndDate);
            caseDto.Handled = dornenoCase.IsProcessed;
            Logger.DebugFormat("Handled is {0}", caseDto.Handled);
            caseDto.ExternalId = dornenoCase.ExternalId;
            Logger.DebugFormat("ExternalId is {0}", caseDto.ExternalId);
            caseDto.ExternalIdentifierType = dornenoCase.ExternalIdentifierType;
            Logger.DebugFormat("ExternalIdentifierType is {0}", caseDto.ExternalIdentifierType);
            caseDto.ItemKey = dornenoCase.DornenoUniqueID;
            Logger.DebugFormat("ItemKey is {0}", caseDto.ItemKey);
            caseDto.CreatedDate = GetValue(dornenoCase.DateCreated);
            Logger.DebugFormat("CreatedDate is {0}", caseDto.CreatedDate);
            caseDto.Handler = dornenoCase.Handler;
            Logger.DebugFormat("Handler is {0}", caseDto.Handler);
            caseDto.UniqueId = dornenoCase.Identifier;
            Logger.DebugFormat("UniqueId(Identifier) is {0}", caseDto.UniqueId);
            caseDto.LastModifiedBy = dornenoCase.LastModifiedBy;
            Logger.DebugFormat("LastModifiedBy is {0}", caseDto.LastModifiedBy);
            // Taken from the static Settings, not from the case, so every case gets the same
            // DefaultSource.
            caseDto.DefaultSource = Settings.DefaultSource;
            Logger.DebugFormat("DefaultSource is {0}", caseDto.DefaultSource);

            // A Status object is created only for a non-blank status string. Otherwise Status
            // stays null unless the extended-properties block further down creates it.
            if (!string.IsNullOrWhiteSpace(dornenoCase.Status))
            {
                caseDto.Status = new StatusDto();
                // The code keeps at most the first 10 characters. A 12-character status
                // "ABCDEFGHIJ12" becomes "ABCDEFGHIJ", while a status of 10 characters or fewer is
                // copied unchanged.
                caseDto.Status.Code = dornenoCase.Status.Length > 10
                    ? dornenoCase.Status.Substring(0, 10)
                    : dornenoCase.Status;
                Logger.DebugFormat("Case status Code: {0}", caseDto.Status.Code);

                // Positions are 1-based. The loop compares the full, untruncated status without
                // regard to case and never breaks, so with duplicate entries the last match wins.
                // Given Statusses ["New","Open","Closed"] and status "open", SequenceNumber
                // becomes 2. When nothing matches, this loop does not assign SequenceNumber.
                int statusNumber = 1;
                if (dornenoCase.CaseType != null && dornenoCase.CaseType.Statusses != null && dornenoCase.CaseType.Statusses.Length > 0)
                {
                    foreach (string status in dornenoCase.CaseType.Statusses)
                    {
                        if (string.Compare(status, dornenoCase.Status, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            caseDto.Status.SequenceNumber = statusNumber;
                        }
                        statusNumber++;

                    }
                    Logger.DebugFormat("caseDto.Status.SequenceNumber is {0}", caseDto.Status.SequenceNumber);
                    // Marks the status as last when its position equals the array length, i.e. it
                    // is the final entry. In the example above, "Closed" gives 3 == 3, so
                    // LastStatus is true.
                    if (caseDto.Status.SequenceNumber == dornenoCase.CaseType.Statusses.Length)
                    {
                        caseDto.Status.LastStatus = true;
                        Logger.DebugFormat("LastStatus is {0}", caseDto.Status.LastStatus);
                    }
                }
                Logger.DebugFormat("Status.Code is {0}", caseDto.Status.Code);
            }

            // A Result is created only for a non-blank result string. Its Code is copied without
            // truncation, unlike the status code.
            if (!string.IsNullOrWhiteSpace(dornenoCase.Result))
            {
                caseDto.Result = new ResultDto();
                caseDto.Result.Code = dornenoCase.Result;
                Logger.DebugFormat("Result Code is {0}", caseDto.Result.Code);
            }

            // If the case has any extended properties, Status and Result are created if still
            // null. Such a case therefore always returns non-null Status and Result, even when
            // their Code was never set.
            if (dornenoCase.ExtendedProperties != null && dornenoCase.ExtendedProperties.Count > 0)
            {
                // The property collection is copied into a List because the VelviViaUtilities
                // lookups take a List.
                List<ExtendedPropertyValue> extendedProperties = dornenoCase.ExtendedProperties.ToList();
                Logger.DebugFormat("ExtendedProperties count = {0}", extendedProperties.Count);

                if (caseDto.Status == null)
                {
                    caseDto.Status = new StatusDto();
                }
                // The status description comes only from the "StatusDescription" extended
                // property, never from the case type.
                caseDto.Status.Description =
                    VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "StatusDescription");
                Logger.DebugFormat("StatusDescription is {0}", caseDto.Status.Description);

                if (caseDto.Result == null)
                {
                    caseDto.Result = new ResultDto();
                }
                caseDto.Result.Description =
                    VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "ResultDescription");
                caseDto.Result.Explanation =
                    VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "ResultExplanation");
                // These two flags come from boolean extended properties. The other values below
                // are plain string lookups by property name.
                caseDto.IsPublished = VelviViaUtilities.GetExtendedPropertyBooleanValue(extendedProperties, "IsPublished");
                Logger.DebugFormat("Published is {0}", caseDto.IsPublished);
                caseDto.IsSubCase = VelviViaUtilities.GetExtendedPropertyBooleanValue(extendedProperties, "SubCase");
                Logger.DebugFormat("Subcase is {0}", caseDto.IsSubCase);
                caseDto.MarkSource = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "MarkSource");
                caseDto.Location = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "Location");
                caseDto.Sleutelverzendend = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "Sleutelverzendend");
                caseDto.ResponsiblePerson = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "ResponsiblePerson");
                caseDto.EmailAddress = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "EmailAddress");
                caseDto.OrganisationCode = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "OrganisationCode");
                Logger.DebugFormat("EmailAddress is {0}", caseDto.EmailAddress);
                caseDto.PhoneNumber = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "PhoneNumber");
                Logger.DebugFormat("PhoneNumber is {0}", caseDto.PhoneNumber);
            }

            return caseDto;
        }

        /// <summary>
        /// Returns null when the lookup throws, finds nothing, or finds a citizen with a blank
        /// DornenoUniqueID. The cause is only logged. Callers must check for null.
        /// </summary>
        public static PersonDto GetCitizen(string identifier)
        {
            Logger.Debug("GetCitizen: Start");
            Logger.DebugFormat("Searching Citizen with key '" + identifier + "'...");
            // The DTO is created before the lookup, but it is discarded if the lookup fails,
            // because the catch returns null.
            PersonDto personDto = new PersonDto();
            Citizen citizen;
            try
            {
                citizen = EntityService.GetCitizen(identifier);
                // A citizen with a blank DornenoUniqueID is treated as not found. The throw exists
                // only to reach the catch below, so it never leaves this method.
                if (citizen == null || string.IsNullOrWhiteSpace(citizen.DornenoUniqueID))
                {
                    throw new Exception(string.Format("Citizen with '{0}' key not found", identifier));
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }

            Logger.DebugFormat("Citizen found successfully.");

            personDto.FirstNames = citizen.FirstName;
            Logger.DebugFormat("Citizen FirstNames is {0}", personDto.FirstNames);
            personDto.FirstLetters = citizen.Initials;
            Logger.DebugFormat("Citizen Initials is {0}", personDto.FirstLetters);
            personDto.Prefix = citizen.Prefix;
            Logger.DebugFormat("Citizen Prefix is {0}", personDto.Prefix);
            personDto.Surname = citizen.LastName;
            Logger.DebugFormat("Citizen Surname is {0}", personDto.Surname);
            personDto.FullName = citizen.FullFirstNames;
            Logger.DebugFormat("Citizen FullName is {0}", personDto.FullName);
            // A secret address maps to 7 and any other address to 0.
            personDto.IndicateSecret = citizen.IsSecretAddress ? 7 : 0;
            Logger.DebugFormat("Citizen IndicateSecret is {0}", personDto.IndicateSecret);
            personDto.BirthDay = citizen.DateOfBirth;
            Logger.DebugFormat("Citizen BirthDay is {0}", personDto.BirthDay);
            personDto.PhoneNumber = citizen.PhoneNumber;
            Logger.DebugFormat("Citizen phone number is {0}", personDto.PhoneNumber);

            // Matching ignores case. "Male" or "M" gives Male. "Female", "F", "V" or "Vrouw" gives
            // Female. Any other value, including null or "X", gives Unknown. For example, "m" maps
            // to Male and "vrouw" to Female.
            if (string.Compare(citizen.Sex, "Male", StringComparison.InvariantCultureIgnoreCase) == 0
                || string.Compare(citizen.Sex, "M", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                personDto.Sex = Gender.Male;
            }
            else if (string.Compare(citizen.Sex, "Female", StringComparison.InvariantCultureIgnoreCase) == 0
                     || string.Compare(citizen.Sex, "F", StringComparison.InvariantCultureIgnoreCase) == 0
                     || string.Compare(citizen.Sex, "V", StringComparison.InvariantCultureIgnoreCase) == 0
                     || string.Compare(citizen.Sex, "Vrouw", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                personDto.Sex = Gender.Female;
            }
            else
            {
                personDto.Sex = Gender.Unknown;
            }
            Logger.DebugFormat("Citizen Sex is {0}", personDto.Sex);

            personDto.DateOfDeath = citizen.DateOfDeath;
            Logger.DebugFormat("Citizen DateOfDeath is {0}", personDto.DateOfDeath);
            personDto.NobleTitlePredicate = citizen.AristocraticTitle;
            Logger.DebugFormat("Citizen NobleTitlePredicate is {0}", personDto.NobleTitlePredicate);
            // A blank CitizenServiceNumber falls back to the citizen Identifier, so BsnNumber is
            // empty only if both are blank.
            personDto.BsnNumber = citizen.CitizenServiceNumber;
            if (string.IsNullOrWhiteSpace(personDto.BsnNumber))
            {
                personDto.BsnNumber = citizen.Identifier;
            }
            Logger.DebugFormat("Citizen BSN is {0}", personDto.BsnNumber);

            // The visit address (AdrVbl) is created only when at least one of its six fields is
            // non-blank. Otherwise this method does not assign AdrVbl.
            if (ValidateVisitAddress(citizen))
            {
                personDto.AdrVbl = new AddressDto();
                Logger.Debug("Visit address mapping : Starts");
                personDto.AdrVbl.City = citizen.VisitCity;
                Logger.DebugFormat("Citizen Verbal address City {0}", personDto.AdrVbl.City);
                personDto.AdrVbl.HouseLetter = citizen.VisitHouseLetter;
                Logger.DebugFormat("Citizen Verbal address HouseLetter {0}", personDto.AdrVbl.HouseLetter);
                // GetValidHouseNumber keeps only a positive integer. For example, "12" stays "12",
                // while "12a" or "0" becomes null.
                personDto.AdrVbl.HouseNumber = GetValidHouseNumber(citizen.VisitHouseNumber);
                Logger.DebugFormat("Citizen Verbal address HouseNumber {0}", personDto.AdrVbl.HouseNumber);
                personDto.AdrVbl.HouseNumberAddon = citizen.VisitHouseNumberAddition;
                Logger.DebugFormat("Citizen Verbal address HouseNumberAddon {0}", personDto.AdrVbl.HouseNumberAddon);
                personDto.AdrVbl.MunicipalityCode = citizen.VisitMunicipalityCode;
                Logger.DebugFormat("Citizen Verbal address MunicipalityCode {0}", personDto.AdrVbl.MunicipalityCode);
                personDto.AdrVbl.PostCode = citizen.VisitZipcode;
                Logger.DebugFormat("Citizen Verbal address PostCode {0}", personDto.AdrVbl.PostCode);
                personDto.AdrVbl.Street = citizen.VisitStreetName;
                Logger.DebugFormat("Citizen Verbal address Street {0}", personDto.AdrVbl.Street);
                Logger.Debug("Visit address mapping : Ends");
            }

            // The mailing address (AdrCor) is built from the citizen's plain address fields under
            // the same any-field-filled rule. Unlike the company mapping, it sets no country code.
            if (ValidateMailingAddress(citizen))
            {
                personDto.AdrCor = new AddressDto();
                Logger.Debug("Mailing address  mapping : Starts");
                personDto.AdrCor.City = citizen.City;
                Logger.DebugFormat("City {0}", personDto.AdrCor.City);
                personDto.AdrCor.HouseLetter = citizen.HouseLetter;
                Logger.DebugFormat("HouseLetter {0}", personDto.AdrCor.HouseLetter);
                personDto.AdrCor.HouseNumber = GetValidHouseNumber(citizen.HouseNumber);
                Logger.DebugFormat("HouseNumber is {0}", personDto.AdrCor.HouseNumber);
                personDto.AdrCor.HouseNumberAddon = citizen.HouseNumberAddition;
                Logger.DebugFormat("HouseNumberAddon is {0}", personDto.AdrCor.HouseNumberAddon);
                personDto.AdrCor.PostCode = citizen.ZipCode;
                Logger.DebugFormat("PostCode is {0}", personDto.AdrCor.PostCode);
                personDto.AdrCor.Street = citizen.StreetName;
                Logger.DebugFormat("Street is {0}", personDto.AdrCor.Street);
                Logger.Debug("Mailing address mapping : Ends");

            }
            // Extended properties fill extra person fields. The address-related ones are applied
            // only to addresses created above, so they are dropped when the citizen has no base
            // address data of that kind.
            if (citizen.ExtendedProperties != null && citizen.ExtendedProperties.Count > 0)
            {
                List<ExtendedPropertyValue> extendedProperties = citizen.ExtendedProperties.ToList();
                personDto.AdministrativeNumber = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "AdministrativeNumber");
                personDto.KeySender = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "KeySender");
                personDto.BirthPlace = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "BirthPlace");


                if (personDto.AdrVbl != null)
                {
                    // Visit-address values use property names prefixed with "Visit". The
                    // mailing-address values below use the same names without the prefix.
                    personDto.AdrVbl.HouseNumberIndication = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "VisitHouseNumberIndication");
                    personDto.AdrVbl.MailAddress = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "VisitMailAddress");
                    personDto.AdrVbl.ForeignAddress = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "VisitForeignAddress");
                }
                if (personDto.AdrCor != null)
                {
                    personDto.AdrCor.HouseNumberIndication = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "HouseNumberIndication");
                    personDto.AdrCor.MailAddress = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "MailAddress");
                    personDto.AdrCor.ForeignAddress = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "ForeignAddress");
                }
            }
            Logger.Debug("GetCitizen: End");

            return personDto;
        }
        /// <summary>
        /// Maps an NHR company to a CompanyDto. The lookup and all the mapping run inside a single
        /// try, so any exception, including a not-found company or a mapping failure, is logged and
        /// the method returns null.
        /// </summary>
        public static CompanyDto GetCompany(string identifier)
        {
            Logger.Debug("GetCompany: Start");
            Logger.DebugFormat("Searching Company with key '" + identifier + "'...");
            CompanyDto companyDto = new CompanyDto();
            try
            {
                CompanyNHR company = EntityService.GetCompanyNHR(identifier);
                // As in GetCitizen, a blank DornenoUniqueID counts as not found, and the throw
                // only routes control to the catch.
                if (company == null || string.IsNullOrWhiteSpace(company.DornenoUniqueID))
                {
                    throw new Exception(string.Format("Company with '{0}' key not found", identifier));
                }
                if (company != null)
                {
                    // The Chamber of Commerce sub-number is parsed into
                    // TradeRegistrationNumberIndex, and a failed parse stores 0. For example, "03"
                    // gives 3 and "A1" gives 0. If the company has extended properties, this value
                    // is overwritten further down.
                    if (!string.IsNullOrWhiteSpace(company.ChamberOfCommerceSubNumber))
                    {
                        int subnumber;
                        int.TryParse(company.ChamberOfCommerceSubNumber, out subnumber);
                        companyDto.TradeRegistrationNumberIndex = subnumber;
                    }
                    // This is only the first value for KeySender. When the company has extended
                    // properties, the "KeySender" extended property replaces it.
                    companyDto.KeySender = company.Identifier;
                    Logger.DebugFormat("KeySender/Identifier:{0}", companyDto.KeySender);
                    companyDto.CompanyName = company.CompanyName;
                    Logger.DebugFormat(" companyDto.CompanyName:{0}", company.CompanyName);
                    companyDto.EmailAddress = company.EmailAddress;
                    Logger.DebugFormat("EmailAddress={0}", companyDto.EmailAddress);
                    companyDto.FaxNumber = company.FaxNumber;
                    Logger.DebugFormat("FaxNumber={0}", companyDto.FaxNumber);
                    companyDto.PhoneNumber = company.PhoneNumber;
                    Logger.DebugFormat("PhoneNumber={0}", companyDto.PhoneNumber);
                    companyDto.DateEstablishment = company.EstablishmentDate;
                    Logger.DebugFormat("DateEstablishment={0}", companyDto.DateEstablishment);
                    companyDto.DateAnnulment = company.AnnulmentDate;
                    Logger.DebugFormat("DateAnnulment={0}", companyDto.DateAnnulment);
                    companyDto.DateEndEstablishment = company.EndDate;
                    Logger.DebugFormat("DateEndEstablishment={0}", companyDto.DateEndEstablishment);
                    companyDto.Tax = company.TaxNumber;
                    Logger.DebugFormat("Tax={0}", companyDto.Tax);
                    companyDto.StatutoryName = company.StatutoryName;
                    Logger.DebugFormat("StatutoryName={0}", companyDto.StatutoryName);
                    companyDto.VestigingsNummer = company.ChamberOfCommerceNumber;
                    Logger.DebugFormat("ChamberOfCommerceNumber={0}", companyDto.VestigingsNummer);
                    // Unlike the citizen mapping, company addresses also carry a country code. The
                    // validator counts the country as address data, so a company with only a
                    // mailing country still gets an AdrCor.
                    if (ValidateMailingAddress(company))
                    {
                        companyDto.AdrCor = new AddressDto();
                        companyDto.AdrCor.City = company.MailingCity;
                        Logger.DebugFormat("MailingCity={0}", companyDto.AdrCor.City);
                        companyDto.AdrCor.CountryCode = company.MailingCountry;
                        Logger.DebugFormat("MailingCountry={0}", companyDto.AdrCor.CountryCode);
                        companyDto.AdrCor.HouseLetter = company.MailingHouseLetter;
                        Logger.DebugFormat("MailingHouseLetter={0}", companyDto.AdrCor.HouseLetter);
                        companyDto.AdrCor.HouseNumber = GetValidHouseNumber(company.MailingHouseNumber);
                        Logger.DebugFormat("MailingHouseNumber={0}", companyDto.AdrCor.HouseNumber);
                        companyDto.AdrCor.HouseNumberAddon = company.MailingHouseNumberAddition;
                        Logger.DebugFormat("MailingHouseNumberAddition={0}", companyDto.AdrCor.HouseNumberAddon);
                        companyDto.AdrCor.Street = company.MailingStreetName;
                        Logger.DebugFormat("MailingStreetName={0}", companyDto.AdrCor.Street);
                        companyDto.AdrCor.PostCode = company.MailingZipCode;
                        Logger.DebugFormat("MailingZipCode={0}", companyDto.AdrCor.PostCode);
                    }
                    if (ValidateVisitAddress(company))
                    {
                        companyDto.AdrVbl = new AddressDto();
                        companyDto.AdrVbl.City = company.VisitingCity;
                        Logger.DebugFormat("VisitingCity City={0}", companyDto.AdrVbl.City);
                        companyDto.AdrVbl.CountryCode = company.VisitingCountry;
                        Logger.DebugFormat("VisitingCountry={0}", companyDto.AdrVbl.CountryCode);
                        companyDto.AdrVbl.HouseLetter = company.VisitingHouseLetter;
                        Logger.DebugFormat("VisitingHouseLetter={0}", companyDto.AdrVbl.HouseLetter);
                        companyDto.AdrVbl.HouseNumber = GetValidHouseNumber(company.VisitingHouseNumber);
                        Logger.DebugFormat("VisitingHouseNumber={0}", companyDto.AdrVbl.HouseNumber);
                        companyDto.AdrVbl.HouseNumberAddon = company.VisitingHouseNumberAddition;
                        Logger.DebugFormat("VisitingHouseNumberAddition={0}", companyDto.AdrVbl.HouseNumberAddon);
                        companyDto.AdrVbl.Street = company.VisitingStreetName;
                        Logger.DebugFormat("VisitingStreetName={0}", companyDto.AdrVbl.Street);
                        companyDto.AdrVbl.PostCode = company.VisitingZipCode;
                        Logger.DebugFormat("VisitingZipCode={0}", companyDto.AdrVbl.PostCode);
                    }
                    if (company.ExtendedProperties != null && company.ExtendedProperties.Count > 0)
                    {
                        List<ExtendedPropertyValue> extendedProperties = company.ExtendedProperties.ToList();
                        int sofiNumber;
                        int sofiNumberAddOn;

                        // TryParse failures are ignored, so a missing or non-numeric SofiNumber or
                        // SofiNumberAddOn ends up as 0.
                        int.TryParse(VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties,
                                "SofiNumber"),
                            out sofiNumber);

                        int.TryParse(VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties,
                                "SofiNumberAddOn"),
                            out sofiNumberAddOn);

                        companyDto.SofiNumber = sofiNumber;
                        Logger.DebugFormat("companyDto.SofiNumber:{0}", companyDto.SofiNumber);
                        companyDto.SofiNumberAddon = sofiNumberAddOn;
                        Logger.DebugFormat("companyDto.SofiNumberAddon:{0}", companyDto.SofiNumberAddon);
                        companyDto.TradeRegistrationNumber =
                            VelviViaUtilities.GetExtendedPropertyIntValue(extendedProperties,
                                "TradeRegistrationNumber");
                        Logger.DebugFormat("companyDto.TradeRegistrationNumber:{0}", companyDto.TradeRegistrationNumber);
                        // Overwrites the index parsed from ChamberOfCommerceSubNumber earlier in
                        // this method.
                        companyDto.TradeRegistrationNumberIndex =
                            VelviViaUtilities.GetExtendedPropertyIntValue(extendedProperties,
                                "TradeRegistrationNumberIndex");
                        Logger.DebugFormat("companyDto.TradeRegistrationNumberIndex:{0}",
                            companyDto.TradeRegistrationNumberIndex);
                        companyDto.KeySender = VelviViaUtilities.GetExtendedPropertyStringValue(
                            extendedProperties, "KeySender");
                        Logger.DebugFormat("companyDto.KeySender:{0}", companyDto.KeySender);
                        int companyType = VelviViaUtilities.GetExtendedPropertyIntValue(extendedProperties,
                            "CompanyType");
                        Logger.DebugFormat("companyDto.CompanyType(Dorneno):{0}", companyType);
                        companyDto.TradeName =
                            VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties,
                                "TradeName");
                        Logger.DebugFormat("companyDto.TradeName:{0}", companyDto.TradeName);

                        // As for citizens, address-related extended properties are applied only to
                        // addresses that were already created.
                        if (companyDto.AdrVbl != null)
                        {
                            companyDto.AdrVbl.HouseNumberIndication = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "VisitHouseNumberIndication");
                            companyDto.AdrVbl.MailAddress = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "VisitMailAddress");
                            companyDto.AdrVbl.ForeignAddress = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "VisitForeignAddress");
                        }
                        if (companyDto.AdrCor != null)
                        {
                            companyDto.AdrCor.HouseNumberIndication = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "HouseNumberIndication");
                            companyDto.AdrCor.MailAddress = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "MailAddress");
                            companyDto.AdrCor.ForeignAddress = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProperties, "ForeignAddress");
                        }
                    }
                }
            }
            catch (Exception e)
            {
				// Reached for a not-found company and for any failure while mapping. Both cases
				// are logged and return null.
				Logger.DebugFormat("Company not found successfully.");
				Logger.Error(e);
                return null;
            }
            Logger.DebugFormat("Company found successfully.");
            Logger.Debug("GetCompany: End");
            return companyDto;
        }
        /// <summary>
        /// Finds the first Person linked to the document. It first searches SubEntity relations,
        /// then Default relations if nothing was found. Each search has its own catch, so a failed
        /// first search still lets the second run. A null document or two failed searches give
        /// null.
        /// </summary>
        public static Person GetContactPerson(Document dcCaseDocument)
        {
            Logger.Debug("GetContactPerson: Start");
            Person contactPerson = null;
            Entity[] linkedEntities = null;
            try
            {
                Logger.DebugFormat("Searching linked ContactPerson to Document '" + dcCaseDocument.DornenoUniqueID +
                                   "' as SubEntity...");
                linkedEntities = ConnectEntityService.EntityService.GetLinkedEntitiesWithRelationType(dcCaseDocument,
                    "PERSON",
                    Settings.ContactPersonCollectionIdentifier, EntityRelationType.SubEntity);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            try
            {
                // The Default-relation search runs only when the SubEntity search failed or
                // returned an empty array.
                if (linkedEntities == null || linkedEntities.Length == 0)
                {
                    Logger.DebugFormat("Searching linked ContactPerson to Document '" + dcCaseDocument.DornenoUniqueID +
                                       "' with Default relation...");
                    linkedEntities = ConnectEntityService.EntityService.GetLinkedEntitiesWithRelationType(dcCaseDocument,
                        "PERSON",
                        Settings.ContactPersonCollectionIdentifier, EntityRelationType.Default);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            if (linkedEntities != null && linkedEntities.Any())
            {
                // Only the first linked entity is used. The "as" cast yields null when that entity
                // is not a Person, and the log then shows an empty key.
                contactPerson = linkedEntities[0] as Person;
                Logger.DebugFormat("Contact person found successfully. Key='" + contactPerson?.DornenoUniqueID + "'");
            }
            Logger.Debug("GetContactPerson: End");
            return contactPerson;
        }
        /// <summary>
        /// Tries the case-document lookup first and falls back to a plain document lookup when it
        /// returns null. Only FaultException is caught on the first call, so other exceptions
        /// propagate. The fallback call has no catch and may itself return null.
        /// </summary>
        public static Document GetDocument(string documentIdentifier)
        {
            Logger.Debug("GetDocument: Start");
            Document doc = null;
            try
            {
                doc = EntityService.GetCaseDocument(documentIdentifier);
                Logger.Debug("Got CaseDocument");
            }
            catch (System.ServiceModel.FaultException ex)
            {
                Logger.DebugFormat("Failed to get casedocument: {0}", ex.Message);
            }

            if (doc == null)
            {
                Logger.Debug("Trying to get document with identifier : " + documentIdentifier);
                doc = EntityService.GetDocument(documentIdentifier);
                Logger.Debug("Got document with unique id : " + doc?.DornenoUniqueID);
            }

            return doc;
        }
        public static File GetFile(string fileIdentifier)
        {
            // Passes the call straight to the entity service. Any exception or null result reaches
            // the caller unchanged.
            return ConnectEntityService.EntityService.GetFile(fileIdentifier);
        }
        /// <summary>
        /// Updates the file entity first, then uploads the content only when fileData is not null.
        /// A null array therefore updates metadata only.
        /// </summary>
        public static File UpdateFile(File file, byte[] fileData)
        {
            ConnectEntityService.EntityService.UpdateFile(file);

            if (fileData != null)
            {
                // The stream wraps the given array and is disposed as soon as UploadFile returns,
                // so the upload must finish reading it within that call.
                using (System.IO.Stream dataStream = new System.IO.MemoryStream(fileData))
                {
                    FileMessage fileMessage = new FileMessage();
                    fileMessage.FileEntity = file;
                    fileMessage.Token = string.Empty;
                    fileMessage.FileData = dataStream;
                    ConnectEntityService.EntityService.UploadFile(fileMessage);
                }
            }

            // Returns the same instance that was passed in, not an entity reloaded from the
            // service.
            return file;
        }
        /// <summary>
        /// Builds a placeholder CaseDocument carrying only an identifier and the document
        /// collection identifier, and uses it as the link source without fetching the document.
        /// Service exceptions propagate. The result is never null: a null or empty link array gives
        /// an empty list.
        /// </summary>
        public static List<Citizen> GetLinkedCitizen(string documentIdentifier)
        {
            Logger.Debug("GetLinkedCitizen: Start");
            CaseDocument dcCase = new CaseDocument();
            dcCase.Identifier = documentIdentifier;
            dcCase.CollectionIdentifier = Settings.DocumentCollectionIdentifier;
            Logger.DebugFormat("Finding linked Citizen(s) to CaseDocument [Id={0}].", dcCase.Identifier);
            List<Citizen> businessPartners = new List<Citizen>();
            Entity[] linkedEntities = ConnectEntityService.EntityService.GetLinkedEntities(dcCase, "Citizen",
                Settings.CitizenCollectionIdentifier);
            if (linkedEntities != null && linkedEntities.Any())
            {
                // OfType drops linked entities that are not Citizen, so the count can be smaller
                // than the number of links.
                businessPartners = linkedEntities.OfType<Citizen>().ToList();
                Logger.DebugFormat("'{0}' Citizen(s) are linked to Case [Id={1}].", businessPartners.Count,
                    dcCase.Identifier);
            }
            else
            {
                Logger.DebugFormat("No Citizen linked to Case [Id={0}]", dcCase.Identifier);
            }
            Logger.Debug("GetLinkedCitizen: End");
            return businessPartners;
        }
        /// <summary>
        /// Works like GetLinkedCitizen, but the placeholder uses CaseCollectionIdentifier and the
        /// lookup uses type "COMPANYNHR". Only a null array takes the "No Company" branch, so an
        /// empty array logs a count of 0. The returned list is never null.
        /// </summary>
        public static List<CompanyNHR> GetLinkedCompany(string documentIdentifier)
        {
            Logger.Debug("GetLinkedCompany: Start");
            CaseDocument dcCase = new CaseDocument();
            dcCase.Identifier = documentIdentifier;
            dcCase.CollectionIdentifier = Settings.CaseCollectionIdentifier;
            Logger.DebugFormat("Finding linked Company(s) to Case [Id={0}].", dcCase.Identifier);
            List<CompanyNHR> businessPartners = new List<CompanyNHR>();
            Entity[] linkedEntities = ConnectEntityService.EntityService.GetLinkedEntities(dcCase, "COMPANYNHR",
                Settings.CompanyCollectionIdentifier);
            if (linkedEntities != null)
            {
                businessPartners = linkedEntities.OfType<CompanyNHR>().ToList();
                Logger.DebugFormat("'{0}' Company(s) are linked to Case [Id={1}].", businessPartners.Count,
                    dcCase.Identifier);
            }
            else
            {
                Logger.DebugFormat("No Company linked to Case [Id={0}]", dcCase.Identifier);
            }
            Logger.Debug("GetLinkedCompany: End");
            return businessPartners;
        }
        /// <summary>
        /// Maps the DateTime.MinValue and MaxValue sentinels to null and keeps every other value.
        /// For example, 0001-01-01 00:00:00 gives null, while any real date is returned unchanged.
        /// </summary>
        public static DateTime? GetValue(DateTime input)
        {
            DateTime? cleanedValue = input;
            if (input == DateTime.MinValue || input == DateTime.MaxValue)
            {
                cleanedValue = null;
            }

            return cleanedValue;
        }

        /// <summary>
        /// Returns true when any of the six mailing fields is non-blank, and false for a null
        /// citizen. A house number "0" counts as present here even though GetValidHouseNumber later
        /// turns it into null.
        /// </summary>
        private static bool ValidateMailingAddress(Citizen citizen)
        {
            bool IsValidAddress = false;
            Logger.Debug("ValidateMailingAddress : Start");
            if (citizen != null)
            {
                IsValidAddress = !string.IsNullOrWhiteSpace(citizen.HouseNumber) ||
                                        !string.IsNullOrWhiteSpace(citizen.HouseNumberAddition) ||
                                        !string.IsNullOrWhiteSpace(citizen.StreetName) ||
                                        !string.IsNullOrWhiteSpace(citizen.ZipCode) ||
                                        !string.IsNullOrWhiteSpace(citizen.City) ||
                                        !string.IsNullOrWhiteSpace(citizen.HouseLetter);
            }

            Logger.Debug("ValidateMailingAddress : Ends");
            return IsValidAddress;
        }

        /// <summary>
        /// Same rule as the mailing check, applied to the six Visit fields. A single filled field
        /// such as VisitCity is enough to return true.
        /// </summary>
        private static bool ValidateVisitAddress(Citizen citizen)
        {
            bool isValidAddress = false;
            Logger.Debug("ValidateVisitAddress : Start");
            if (citizen != null)
            {
                isValidAddress = !string.IsNullOrWhiteSpace(citizen.VisitHouseNumber) ||
                                 !string.IsNullOrWhiteSpace(citizen.VisitHouseNumberAddition) ||
                                 !string.IsNullOrWhiteSpace(citizen.VisitStreetName) ||
                                 !string.IsNullOrWhiteSpace(citizen.VisitZipcode) ||
                                 !string.IsNullOrWhiteSpace(citizen.VisitCity) ||
                                 !string.IsNullOrWhiteSpace(citizen.VisitHouseLetter);
            }


            Logger.Debug("ValidateVisitAddress : Ends");
            return isValidAddress;
        }

        /// <summary>
        /// Returns true when any visiting field, including country, is non-blank. There is no null
        /// check, so the caller must pass a company.
        /// </summary>
        private static bool ValidateVisitAddress(CompanyNHR company)
        {
            if (!string.IsNullOrWhiteSpace(company.VisitingCity) ||
                        !string.IsNullOrWhiteSpace(company.VisitingCountry) ||
                        !string.IsNullOrWhiteSpace(company.VisitingHouseLetter) ||
                        !string.IsNullOrWhiteSpace(company.VisitingHouseLetter) ||
                        !string.IsNullOrWhiteSpace(company.VisitingHouseNumber) ||
                        !string.IsNullOrWhiteSpace(company.VisitingHouseNumberAddition) ||
                        !string.IsNullOrWhiteSpace(company.VisitingStreetName) ||
                        !string.IsNullOrWhiteSpace(company.VisitingZipCode))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same any-field rule for the mailing fields of a company, including MailingCountry.
        /// </summary>
        private static bool ValidateMailingAddress(CompanyNHR company)
        {
            if (!string.IsNullOrWhiteSpace(company.MailingCity) ||
                        !string.IsNullOrWhiteSpace(company.MailingCountry) ||
                        !string.IsNullOrWhiteSpace(company.MailingCountry) ||
                        !string.IsNullOrWhiteSpace(company.MailingHouseLetter) ||
                        !string.IsNullOrWhiteSpace(company.MailingHouseNumber) ||
                        !string.IsNullOrWhiteSpace(company.MailingHouseNumberAddition) ||
                        !string.IsNullOrWhiteSpace(company.MailingStreetName) ||
                        !string.IsNullOrWhiteSpace(company.MailingZipCode))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parses the text as an integer and returns its canonical string when it is greater than
        /// zero, otherwise null. For example, "012" gives "12" and " 7 " gives "7", while "12a",
        /// "-3", "0", null and values beyond the int range all give null, because a failed parse
        /// leaves number at 0.
        /// </summary>
        private static string GetValidHouseNumber(string houseNumber)
        {
            int number;
            string validHouseNumber = null;
            int.TryParse(houseNumber, out number);
            if (number > 0)
            {
                validHouseNumber = number.ToString();
            }
            return validHouseNumber;
        }
    }
}
