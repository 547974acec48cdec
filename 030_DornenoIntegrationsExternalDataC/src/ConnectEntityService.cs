/*
 * Keeps citizen and company records in an entity store in step with details fetched from an
 * external data provider, and answers lookup and link questions about those records. An incoming
 * person or company DTO is first matched against the store by FindCitizen or FindCompany, which
 * try several keys in turn. Insert and Update then either refresh the matched record or create a
 * new one through UpdateCitizen/UpdateCompany, which may query the provider and map its result
 * before saving. All members are static and share the lazily created EntityService, the provider
 * Instance and the Settings object. Settings must be assigned before any method that reads a
 * collection identifier or the sender user runs. WriteAudit sends audit lines to the store and
 * switches itself off for the rest of the process after an unexpected failure.
 */
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Dorneno.Integrations.VelviVia;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.DataService;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.ConnectEDI;
using log4net;
using System;
using System.Linq;
using System.Collections.Generic;
using VelviVia.Filters;
using Filter = VelviVia.Filters.Filter;
using FilterCondition = VelviVia.Filters.FilterCondition;



namespace Dorneno.Integrations.ExternalData.ConnectService
{
    /// <summary>
    /// Has only static members, so the cached services, Settings and the audit switch are shared by
    /// every caller in the process.
    /// </summary>
    public class ConnectEntityService
    {
        private static readonly log4net.ILog Logger = LogManager.GetLogger(typeof(ConnectEntityService));
        /// <summary>
        /// Cached entity service; stays null until the first read of EntityService or an explicit
        /// assignment.
        /// </summary>
        private static IConnectEntityService entityService;
        /// <summary>
        /// Optional provider override; while it is null, Instance falls back to
        /// DataProviderService.Instance on each read without storing that value here.
        /// </summary>
        private static IDataProviderService singleton;
        /// <summary>
        /// Starts true and is set to false only by the general catch in WriteAudit, after which
        /// every later WriteAudit call returns at once for the life of the process; no code here
        /// sets it back to true.
        /// </summary>
        private static bool logAuditSupported = true;

        /// <summary>
        /// On first read, builds the service from the configuration-based settings and caches it;
        /// later reads return the cached service. Assigning null through the setter makes the next
        /// read build a new one.
        /// </summary>
        public static IConnectEntityService EntityService
        {
            get
            {
                if (entityService == null)
                {
                    EntityServiceSetting settings = EntityServiceSetting.GetSettingsInstance(Common.Settings.ConfigurationSettingManager);
                    // Clears any configured user on the settings before the factory creates the
                    // service.
                    settings.User = string.Empty;
                    entityService = ConnectEntityServiceFactory.Instance.Create(settings);
                }
                return ConnectEntityService.entityService;
            }
            set
            {
                ConnectEntityService.entityService = value;
            }
        }

        /// <summary>
        /// Returns the assigned provider if there is one, otherwise the shared DataProviderService
        /// instance. The fallback is not written into singleton, so assigning null restores the
        /// default.
        /// </summary>
        public static IDataProviderService Instance
        {
            get
            {
                IDataProviderService dataProviderService = ConnectEntityService.singleton;
                if (dataProviderService == null)
                    dataProviderService = (IDataProviderService)DataProviderService.Instance;
                return dataProviderService;
            }
            set => ConnectEntityService.singleton = value;
        }

        /// <summary>
        /// Read without null checks by Insert, Update, the Find and Retrive methods and the link
        /// lookups, so it must be assigned first; a null value makes those calls throw
        /// NullReferenceException.
        /// </summary>
        public static Settings Settings { get; set; }

        /// <summary>
        /// Builds a message from the subscribe code and the outcome, then passes it with the entity
        /// to the entity service's LogAudit. Only the codes 'P', 'S' and 'U' are recognised; any
        /// other char returns without logging. 'P' and 'S' share the same action word and differ
        /// only in the indication word, while 'U' uses another action word with the default
        /// indication.
        /// </summary>
        public static void WriteAudit(
          Entity ent,
          string asyncDataBrokerApplication,
          char subscribe,
          bool bSuccess,
          string sErrorMessage)
        {
            // Once an unexpected failure has turned auditing off, no message is built at all.
            if (!ConnectEntityService.logAuditSupported)
                return;
            string message = "";
            string action = "";
            // Default indication word, kept for 'S' and 'U'; only 'P' replaces it.
            string indication = "afnemersindicatie";
            if (subscribe == 'P')
            {
                indication = "landelijke volgindicatie";
                action = "plaatsen";
            }
            else if (subscribe == 'S')
                action = "plaatsen";
            else if (subscribe == 'U')
                action = "verwijderen";
            else
                return;
            if (bSuccess)
            {
                // Success text: placeholder 0 is the broker application name, 1 the action word
                // and 2 the indication word.
                message = string.Format("Het bericht voor het {1} van de {2} is succesvol verstuurd naar [{0}]", asyncDataBrokerApplication, action, indication);
            }
            else
            {
                // Failure text is normalised: a null or empty message becomes a fixed fallback,
                // and anything over 100 characters is cut to its first 100, so a 250-character
                // error contributes exactly 100 characters.
                if (string.IsNullOrEmpty(sErrorMessage))
                    sErrorMessage = "Onbekende fout";
                else if (sErrorMessage.Length > 100)
                    sErrorMessage = sErrorMessage.Substring(0, 100);
                message = string.Format("Er is een fout opgetreden bij het versturen van het bericht voor het {1} van de {2}: {0}", sErrorMessage, action, indication);
            }
            // Both branches above set a non-empty message, so this guard only acts if the
            // formatting ever yields empty text.
            if (string.IsNullOrEmpty(message))
                return;
            try
            {
                ConnectEntityService.Logger.DebugFormat("AuditLog: {0}", message);
                // Goes through the EntityService property, which may create the service on this
                // first use.
                ConnectEntityService.EntityService.LogAudit(ent, message);
            }
            catch (VelviViaBusinessException ex)
            {
                // A business exception counts as a one-off rejection: it is logged and auditing
                // stays enabled for later calls.
                ConnectEntityService.Logger.InfoFormat("Failed to write AuditLog. Connect error message: {0}", ((System.Exception)ex).Message);
            }
            catch (System.Exception ex)
            {
                // Any other exception is taken to mean the backend has no audit support, so
                // auditing is turned off for all later calls.
                ConnectEntityService.Logger.InfoFormat("Failed to write AuditLog, assuming old connect service and disabling Audit functionality. Error message: {0}", ex.Message);
                ConnectEntityService.logAuditSupported = false;
            }
        }

        /// <summary>
        /// Matches the company in the store and picks one of three outcomes. No match creates a new
        /// CompanyNHR filled from the provider. A match with a unique id is refreshed through
        /// UpdateCompany using the caller's queryDetails. A match without a unique id is passed to
        /// EntityService.Update as found, with no provider query, when AddRecordOnNotification is
        /// set, and is otherwise left alone.
        /// </summary>
        public static void Insert(CompanyDto company, string uniqueId, bool queryDetails = true)
        {
            ConnectEntityService.Logger.Debug("Insert(Company): Starts");
            // A record can be found but have no DornenoUniqueID. The Find methods can return such
            // an object, because the backend lookup may hand back an empty entity instead of null.
            CompanyNHR companyNhr = ConnectEntityService.FindCompany(company);
            // Only consulted in the branch where a record matched but had no unique id.
            bool addRecordOnNotification = ConnectEntityService.Settings.AddRecordOnNotification;
            if (companyNhr != null)
            {
                if (string.IsNullOrWhiteSpace(((Entity)companyNhr).DornenoUniqueID))
                {
                    if (addRecordOnNotification)
                        ConnectEntityService.EntityService.Update((Entity)companyNhr);
                }
                else
                {
                    ConnectEntityService.Logger.InfoFormat("Company with Identifier {0} already exists ! Updating record", ((Entity)companyNhr).Identifier);
                    ConnectEntityService.UpdateCompany(company, uniqueId, companyNhr, queryDetails);
                }
            }
            else
            {
                companyNhr = new CompanyNHR();
                // New records always query the provider, because queryDetails keeps its default of
                // true here whatever the caller passed.
                ConnectEntityService.UpdateCompany(company, uniqueId, companyNhr);
            }
            ConnectEntityService.Logger.Debug("Insert(Company): Ends");
        }

        /// <summary>
        /// Unlike Insert, never creates a record. A null match does nothing and logs nothing, a
        /// match without a unique id only logs a warning, and only a match with a unique id is
        /// refreshed.
        /// </summary>
        public static void Update(CompanyDto company, string uniqueId, bool queryDetails = true)
        {
            ConnectEntityService.Logger.Debug("Update(Company): Starts");
            CompanyNHR companyNhr = ConnectEntityService.FindCompany(company);
            if (companyNhr != null)
            {
                if (!string.IsNullOrWhiteSpace(((Entity)companyNhr).DornenoUniqueID))
                    ConnectEntityService.UpdateCompany(company, uniqueId, companyNhr, queryDetails);
                else
                    ConnectEntityService.Logger.WarnFormat("Company with Trade Registration Number {0} does not exist in Dorneno.", company.TradeRegistrationNumber);
            }
            ConnectEntityService.Logger.Debug("Update(Company): Ends");
        }

        /// <summary>
        /// Mirrors the company Insert, with one addition. When the matched citizen has a unique id
        /// but the DTO has no BsnNumber, the citizen's Identifier is copied into the DTO, so the
        /// provider query in RetrivePersonDetails has a BSN to filter on.
        /// </summary>
        public static void Insert(PersonDto personDto, string uniqueId, bool queryDetails = true)
        {
            ConnectEntityService.Logger.Debug("Insert(PersonDto): Starts");
            Citizen citizen = ConnectEntityService.FindCitizen(personDto);
            bool addRecordOnNotification = ConnectEntityService.Settings.AddRecordOnNotification;
            if (citizen != null)
            {
                if (string.IsNullOrWhiteSpace(((Entity)citizen).DornenoUniqueID))
                {
                    if (addRecordOnNotification)
                        ConnectEntityService.EntityService.Update((Entity)citizen);
                }
                else
                {
                    ConnectEntityService.Logger.InfoFormat("Citizen with Identifier {0} already exists ! Updating record", ((Entity)citizen).Identifier);
                    if (string.IsNullOrWhiteSpace(personDto.BsnNumber))
                    {
                        ConnectEntityService.Logger.Debug("Notification request does not have BSN.Assigning BSN to SearchDto");
                        // This changes the caller's DTO object, so the copied value is still there
                        // after the method returns.
                        personDto.BsnNumber = ((Entity)citizen).Identifier;
                    }
                    ConnectEntityService.UpdateCitizen(personDto, uniqueId, citizen, queryDetails);
                }
            }
            else
            {
                citizen = new Citizen();
                // As for companies, a new citizen is always filled with queryDetails true.
                ConnectEntityService.UpdateCitizen(personDto, uniqueId, citizen);
            }
            ConnectEntityService.Logger.Debug("Insert(PersonDto): Ends");
        }

        /// <summary>
        /// Refreshes only a citizen that matched with a unique id, after the same BsnNumber
        /// back-fill as Insert. A null match is silent, and a match without a unique id only logs a
        /// warning.
        /// </summary>
        public static void Update(PersonDto personDto, string uniqueId, bool queryDetails = true)
        {
            ConnectEntityService.Logger.Debug("Update(PersonDto): Starts");
            Citizen citizen = ConnectEntityService.FindCitizen(personDto);
            if (citizen != null)
            {
                if (!string.IsNullOrWhiteSpace(((Entity)citizen).DornenoUniqueID))
                {
                    if (string.IsNullOrWhiteSpace(personDto.BsnNumber))
                    {
                        ConnectEntityService.Logger.Debug("Notification request does not have BSN.Assigning BSN to SearchDto");
                        personDto.BsnNumber = ((Entity)citizen).Identifier;
                    }
                    ConnectEntityService.UpdateCitizen(personDto, uniqueId, citizen, queryDetails);
                }
                else
                    ConnectEntityService.Logger.WarnFormat("Citizen: with BSN number {0} does not exist in Dorneno.", personDto.BsnNumber);
            }
            ConnectEntityService.Logger.Debug("Update(PersonDto): Ends");
        }

        /// <summary>
        /// Asks the data provider for full person details and returns the first result as a
        /// PersonDto. It returns null when there is no usable key, when there is no result, when
        /// the first result is not a PersonDto, or when any exception occurs, which is logged and
        /// not rethrown. BsnNumber takes precedence over KeySender, and a BsnNumber of "0" counts
        /// as absent.
        /// </summary>
        private static PersonDto RetrivePersonDetails(PersonDto person, string uniqueId)
        {
            PersonDto personDto = (PersonDto)null;
            try
            {
                ConnectEntityService.Logger.Debug("RetrivePersonDetails: Starts");
                // Example: BsnNumber "0" with no KeySender returns null without querying;
                // BsnNumber "0" with KeySender "abc" goes on and filters by KeySender.
                if ((string.IsNullOrWhiteSpace(person.BsnNumber) || person.BsnNumber == "0") && string.IsNullOrWhiteSpace(person.KeySender))
                {
                    ConnectEntityService.Logger.Warn("Can not find person as no search criteria is available.");
                    return personDto;
                }
                // The request carries the caller's uniqueId as its Id and the configured
                // SenderUser as its user name. The five setting flags go to the provider as given.
                StructuredSearchDto structuredSearchDto = new StructuredSearchDto
                {
                    EntityType = QueryableEntityType.Person,
                    Filter = new Dtos.Filter()
                    {
                        Conditions = (IList<Dtos.FilterCondition>)new List<Dtos.FilterCondition>()
                    },
                    Id = uniqueId,
                    UserName = ConnectEntityService.Settings.SenderUser,
                    Settings = (IList<SettingDto>)new List<SettingDto>()
                    {
                        new SettingDto(){ Key = "IgnorePersonWithInvalidAddress", Value = false },
                        new SettingDto(){ Key = "EnablePartnerSurnameSearch", Value = false },
                        new SettingDto(){ Key = "BsnSearch", Value = true },
                        new SettingDto(){ Key = "SkipMunicipalityCheck", Value = true },
                        new SettingDto(){ Key = "EnableNationalSearch", Value = false },
                    }
                };
                // At most one key condition is ever added: the BSN if it is present and not "0",
                // otherwise the KeySender.
                if (!string.IsNullOrEmpty(person.BsnNumber) && person.BsnNumber != "0")
                {
                    ConnectEntityService.Logger.DebugFormat("Person.Bsn={0}", person.BsnNumber);
                    structuredSearchDto.Filter.Conditions.Add((Dtos.FilterCondition)new StringFilterCondition()
                    {
                        Name = "BsnNumber",
                        Operator = Operator.Equal,
                        Value = person.BsnNumber
                    });
                }
                else if (!string.IsNullOrEmpty(person.KeySender))
                {
                    ConnectEntityService.Logger.DebugFormat("Person.KeySender={0}", person.KeySender);
                    structuredSearchDto.Filter.Conditions.Add((Dtos.FilterCondition)new StringFilterCondition()
                    {
                        Name = "KeySender",
                        Operator = Operator.Equal,
                        Value = person.KeySender
                    });
                }
                // Runs synchronously under a fresh log session id; see Query.
                SearchResultDto searchResultDto = ConnectEntityService.Query(structuredSearchDto);
                // Only the first result is used, and any further matches are ignored. If that
                // first result is not a PersonDto, the as cast yields null.
                if (searchResultDto != null && searchResultDto.Result != null && searchResultDto.Result.Any<BaseDto>())
                    personDto = searchResultDto.Result[0] as PersonDto;
                else
                    ConnectEntityService.Logger.Debug("No citizens found.");
                ConnectEntityService.Logger.Debug("RetrivePersonDetails: Ends");
            }
            catch (System.Exception ex)
            {
                ConnectEntityService.Logger.Error("Error occurred while retriving citizen details from provider.");
                ConnectEntityService.Logger.Error(ex);
            }
            return personDto;
        }

        /// <summary>
        /// Runs the provider query synchronously by blocking the calling thread on the returned
        /// task. While it runs, a new GUID in "N" format (32 hex digits, no hyphens) is set as the
        /// log4net logical-thread SessionId, so every log line written during this query shares
        /// that id.
        /// </summary>
        private static SearchResultDto Query(StructuredSearchDto searchDto)
        {
            SearchResultDto searchResultDto = (SearchResultDto)null;
            string newGuid = Guid.NewGuid().ToString("N");
            ConnectEntityService.Logger.DebugFormat("Querying details with SessionId : '{0}'", newGuid);
            // The previous SessionId is saved here and restored in finally, so the caller's log
            // context survives even when the query throws; the exception itself still reaches the
            // caller.
            object previousSessionId = log4net.LogicalThreadContext.Properties["SessionId"];
            log4net.LogicalThreadContext.Properties["SessionId"] = newGuid;
            try
            {
                // GetAwaiter().GetResult() rethrows the task's original exception rather than
                // wrapping it in an AggregateException.
                searchResultDto = ConnectEntityService.Instance.Query(searchDto).GetAwaiter().GetResult();
            }
            finally
            {
                log4net.LogicalThreadContext.Properties["SessionId"] = previousSessionId;
            }
            return searchResultDto;
        }

        /// <summary>
        /// Company counterpart of RetrivePersonDetails: returns the first provider result as a
        /// CompanyDto, or null on missing keys, no results, a first result that is not a company,
        /// or any logged exception. The keys it needs depend on IsLegalPerson. A legal person needs
        /// a positive TradeRegistrationNumber or a KeySender, and any other company needs a
        /// VestigingsNummer or a KeySender.
        /// </summary>
        private static CompanyDto RetriveCompanyDetails(CompanyDto company, string uniqueId)
        {
            CompanyDto companyDto = (CompanyDto)null;
            try
            {
                ConnectEntityService.Logger.Debug("RetriveCompanyDetails: Starts");
                if (company.IsLegalPerson && company.TradeRegistrationNumber <= 0 && string.IsNullOrEmpty(company.KeySender))
                {
                    ConnectEntityService.Logger.Warn("Can not find company as no search criteria is available.");
                    return companyDto;
                }
                // For companies that are not legal persons, TradeRegistrationNumber does not count
                // as a search key in this check.
                if (!company.IsLegalPerson && string.IsNullOrEmpty(company.VestigingsNummer) && string.IsNullOrEmpty(company.KeySender))
                {
                    ConnectEntityService.Logger.Warn("Can not find company as no search criteria is available.");
                    return companyDto;
                }
                StructuredSearchDto structuredSearchDto = new StructuredSearchDto
                {
                    EntityType = QueryableEntityType.Company,
                    Filter = new Dtos.Filter()
                    {
                        Conditions = (IList<Dtos.FilterCondition>)new List<Dtos.FilterCondition>()
                    },
                    Id = uniqueId,
                    UserName = ConnectEntityService.Settings.SenderUser,
                    Settings = (IList<SettingDto>)new List<SettingDto>()
                    {
                        // Only one provider setting is sent for company searches, unlike the five
                        // sent for persons.
                        new SettingDto(){ Key = "IgnorePersonWithInvalidAddress", Value = false },
                    }
                };
                // Legal persons get a LegalPerson=true condition on top of the key conditions
                // below; other companies get no such condition.
                if (company.IsLegalPerson)
                {
                    ConnectEntityService.Logger.Debug(string.Format("company.IsLegalPerson:'{0}'", company.IsLegalPerson));
                    structuredSearchDto.Filter.Conditions.Add((Dtos.FilterCondition)new BooleanFilterCondition()
                    {
                        Name = "LegalPerson",
                        Operator = Operator.Equal,
                        Value = true
                    });
                }
                // A present KeySender is the only key condition; otherwise VestigingsNumber and
                // TradeRegistrationNumber may both be added. Example: a legal person with no
                // KeySender, no VestigingsNummer and TradeRegistrationNumber 123 yields the
                // conditions LegalPerson=true and TradeRegistrationNumber="123".
                if (!string.IsNullOrWhiteSpace(company.KeySender))
                {
                    ConnectEntityService.Logger.DebugFormat("Company.KeySender:'{0}'", company.KeySender);
                    structuredSearchDto.Filter.Conditions.Add((Dtos.FilterCondition)new StringFilterCondition()
                    {
                        Name = "KeySender",
                        Operator = Operator.Equal,
                        Value = company.KeySender
                    });
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(company.VestigingsNummer))
                    {
                        ConnectEntityService.Logger.DebugFormat("company.VestigingsNummer:'{0}'", company.VestigingsNummer);
                        structuredSearchDto.Filter.Conditions.Add((Dtos.FilterCondition)new StringFilterCondition()
                        {
                            Name = "VestigingsNumber",
                            Operator = Operator.Equal,
                            Value = company.VestigingsNummer
                        });
                    }
                    // Numbers of zero or less count as absent; a positive number is sent in its
                    // string form.
                    if (company.TradeRegistrationNumber > 0)
                    {
                        ConnectEntityService.Logger.Debug(string.Format("company.TradeRegistrationNumber:'{0}'", company.TradeRegistrationNumber));
                        structuredSearchDto.Filter.Conditions.Add((Dtos.FilterCondition)new StringFilterCondition()
                        {
                            Name = "TradeRegistrationNumber",
                            Operator = Operator.Equal,
                            Value = company.TradeRegistrationNumber.ToString()
                        });
                    }
                }
                SearchResultDto searchResultDto = ConnectEntityService.Query(structuredSearchDto);
                // As for persons, only the first result is used.
                if (searchResultDto != null && searchResultDto.Result != null && searchResultDto.Result.Any<BaseDto>())
                    companyDto = searchResultDto.Result[0] as CompanyDto;
                else
                    ConnectEntityService.Logger.Debug("No companies found.");
                ConnectEntityService.Logger.Debug("RetriveCompanyDetails: Ends");
            }
            catch (System.Exception ex)
            {
                // The exception is logged with its full text and then swallowed, so the caller
                // only sees a null result.
                ConnectEntityService.Logger.Error(string.Format("Error occurred while retriving company details from provider. Exception:{0}", ex));
            }
            return companyDto;
        }

        /// <summary>
        /// Deletes the matched record and logs the boolean result of Delete. Only a null match is
        /// reported as not existing. A record that FindCompany returns without a unique id still
        /// goes to Delete.
        /// </summary>
        public static void DeleteCompany(CompanyDto company)
        {
            ConnectEntityService.Logger.Debug("Delete(Company): Starts");
            CompanyNHR companyNhr = ConnectEntityService.FindCompany(company);
            if (companyNhr != null)
            {
                if (ConnectEntityService.EntityService.Delete((Entity)companyNhr))
                    ConnectEntityService.Logger.DebugFormat("Successfully deleted company [Identifier:'{0}' ItemKey='{1}'].", ((Entity)companyNhr).Identifier, ((Entity)companyNhr).DornenoUniqueID);
                else
                    ConnectEntityService.Logger.ErrorFormat("Failed to delete company [Identifier:'{0}' ItemKey='{1}'].", ((Entity)companyNhr).Identifier, ((Entity)companyNhr).DornenoUniqueID);
            }
            else
                ConnectEntityService.Logger.WarnFormat("Company with Trade Registration Number {0} does not exist in Dorneno.", company.TradeRegistrationNumber);
            ConnectEntityService.Logger.Debug("Delete(Company): Ends");
        }

        /// <summary>
        /// Same flow as DeleteCompany, for the citizen that FindCitizen matches.
        /// </summary>
        public static void DeleteCitizen(PersonDto personDto)
        {
            ConnectEntityService.Logger.Debug("Delete(PersonDto): Starts");
            Citizen citizen = ConnectEntityService.FindCitizen(personDto);
            if (citizen != null)
            {
                if (ConnectEntityService.EntityService.Delete((Entity)citizen))
                    ConnectEntityService.Logger.DebugFormat("Successfully deleted citizen [Identifier:'{0}' ItemKey='{1}'].", ((Entity)citizen).Identifier, ((Entity)citizen).DornenoUniqueID);
                else
                    ConnectEntityService.Logger.ErrorFormat("Failed to delete citizen [Identifier:'{0}' ItemKey='{1}'].", ((Entity)citizen).Identifier, ((Entity)citizen).DornenoUniqueID);
            }
            else
                ConnectEntityService.Logger.WarnFormat("Citizen: with BSN number {0} does not exist in Dorneno.", personDto.BsnNumber);
            ConnectEntityService.Logger.Debug("Delete(PersonDto): Ends");
        }

        /// <summary>
        /// Returns true when the matched citizen has any linked case, case document, folder,
        /// document or address. An unmatched DTO logs a warning and yields false. A citizen without
        /// a unique id is still checked for links.
        /// </summary>
        public static bool HasLinkedEntities(PersonDto personDto)
        {
            ConnectEntityService.Logger.Debug("HasLinkedEntities(PersonDto): Starts");
            Citizen citizen = ConnectEntityService.FindCitizen(personDto);
            if (citizen != null)
                return ConnectEntityService.HasLinkedEntities((Entity)citizen);
            ConnectEntityService.Logger.WarnFormat("Citizen: with BSN number {0} does not exist in Dorneno.", personDto.BsnNumber);
            return false;
        }

        /// <summary>
        /// Company version of the check. The lookup is done by FindCompany, so its full key order
        /// applies.
        /// </summary>
        public static bool HasLinkedEntities(CompanyDto company)
        {
            ConnectEntityService.Logger.Debug("HasLinkedEntities(Company): Starts");
            Company existingCompany = ConnectEntityService.FindCompany(company);
            if (existingCompany != null)
                return ConnectEntityService.HasLinkedEntities((Entity)existingCompany);
            ConnectEntityService.Logger.WarnFormat("Company with Trade Registration Number {0} does not exist in Dorneno.", company.TradeRegistrationNumber);
            return false;
        }

        /// <summary>
        /// Looks up a citizen in the configured citizen collection, trying keys in order. If a
        /// BsnNumber is present, only the BSN lookup runs, on the value normalised by
        /// ConvertToValidBSN. Otherwise ItemKey is tried first, then, if that gave no record with a
        /// unique id, a KeySender search. With a BsnNumber present, ItemKey and KeySender are never
        /// tried, even when the BSN lookup finds nothing.
        /// </summary>
        public static Citizen FindCitizen(PersonDto personDto)
        {
            ConnectEntityService.Logger.Debug("FindCitizen(PersonDto): Starts");
            Citizen citizenFromCollection = (Citizen)null;
            string searchKey = string.Empty;
            if (!string.IsNullOrWhiteSpace(personDto.BsnNumber))
            {
                ConnectEntityService.Logger.DebugFormat("Searching citizen with BSN : {0}", personDto.BsnNumber);
                searchKey = CommonUtility.ConvertToValidBSN(personDto.BsnNumber);
                citizenFromCollection = ConnectEntityService.EntityService.GetCitizenFromCollection(searchKey, ConnectEntityService.Settings.CitizenCollectionIdentifier);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(personDto.ItemKey))
                {
                    searchKey = personDto.ItemKey;
                    ConnectEntityService.Logger.DebugFormat("Searching citizen with KeyReceiver : {0}", searchKey);
                    citizenFromCollection = ConnectEntityService.EntityService.GetCitizenFromCollection(searchKey, ConnectEntityService.Settings.CitizenCollectionIdentifier);
                }
                // Through ?. and IsNullOrWhiteSpace, both a null result and a result with a blank
                // unique id fall through to the KeySender search.
                if (string.IsNullOrWhiteSpace(citizenFromCollection?.DornenoUniqueID) && !string.IsNullOrWhiteSpace(personDto.KeySender))
                {
                    searchKey = personDto.KeySender;
                    ConnectEntityService.Logger.DebugFormat("Searching citizen with KeySender : {0}", searchKey);
                    // FindCitizenWithKeySender returns null unless the record's KeySender extended
                    // property matches, so a non-null ItemKey result without a unique id can be
                    // replaced by null here.
                    citizenFromCollection = ConnectEntityService.FindCitizenWithKeySender(personDto);
                }
            }
            // May return a non-null citizen without a unique id. Callers test DornenoUniqueID
            // themselves.
            if (citizenFromCollection?.DornenoUniqueID == null)
                ConnectEntityService.Logger.Warn("Citizen not found.");
            else
                ConnectEntityService.Logger.DebugFormat("Citizen found with SearchKey:'{0}'", searchKey);
            ConnectEntityService.Logger.Debug("FindCitizen(PersonDto): Ends");
            return citizenFromCollection;
        }

        /// <summary>
        /// Tries up to five keys, each only while no record with a unique id has been found. First
        /// ItemKey as given, then VestigingsNummer prefixed with "V", then, for non-legal persons,
        /// KeySender as the identifier. For legal persons it next tries TradeRegistrationNumber
        /// prefixed with "K" and finally a SourceKey filter search. Each later lookup overwrites
        /// the earlier result, so a record found without a unique id can be replaced by null.
        /// </summary>
        public static CompanyNHR FindCompany(CompanyDto company)
        {
            ConnectEntityService.Logger.Debug("FindCompany: Starts");
            CompanyNHR companyNhr = (CompanyNHR)null;
            string searchKey = string.Empty;
            if (!string.IsNullOrEmpty(company.ItemKey))
            {
                searchKey = company.ItemKey;
                ConnectEntityService.Logger.DebugFormat("Searching company with KeyReceiver as Identifier:'{0}' ....", searchKey);
                companyNhr = ConnectEntityService.EntityService.GetCompanyNHRFromCollection(searchKey, ConnectEntityService.Settings.CompanyCollectionIdentifier);
            }
            // Example: VestigingsNummer "123" is looked up as identifier "V123".
            if (companyNhr?.DornenoUniqueID == null && !string.IsNullOrEmpty(company.VestigingsNummer))
            {
                searchKey = string.Format("V{0}", company.VestigingsNummer);
                ConnectEntityService.Logger.DebugFormat("Searching company with VestigingsNummer:'{0}'", searchKey);
                companyNhr = ConnectEntityService.EntityService.GetCompanyNHRFromCollection(searchKey, ConnectEntityService.Settings.CompanyCollectionIdentifier);
            }
            if (companyNhr?.DornenoUniqueID == null && !company.IsLegalPerson && !string.IsNullOrEmpty(company.KeySender))
            {
                searchKey = company.KeySender;
                ConnectEntityService.Logger.DebugFormat("Searching company with KeySender as Identifier:'{0}' ....", searchKey);
                companyNhr = ConnectEntityService.EntityService.GetCompanyNHRFromCollection(searchKey, ConnectEntityService.Settings.CompanyCollectionIdentifier);
            }
            // Legal persons never use KeySender as a direct identifier; for them it is only
            // matched through the SourceKey filter below. Example: TradeRegistrationNumber 456 is
            // looked up as "K456".
            if (companyNhr?.DornenoUniqueID == null && company.IsLegalPerson)
            {
                if (company.TradeRegistrationNumber > 0)
                {
                    searchKey = string.Format("K{0}", company.TradeRegistrationNumber);
                    ConnectEntityService.Logger.Debug("Searching company with TradeRegistrationNumber/kvkNumber:'" + searchKey + "'");
                    companyNhr = ConnectEntityService.EntityService.GetCompanyNHRFromCollection(searchKey, ConnectEntityService.Settings.CompanyCollectionIdentifier);
                }
                if (companyNhr?.DornenoUniqueID == null && !string.IsNullOrEmpty(company.KeySender))
                {
                    searchKey = company.KeySender;
                    ConnectEntityService.Logger.Debug("Searching company with KeySender/SourceKey as Identifier:'" + searchKey + "'");
                    // The filter asks for records from 0 to 1 whose SourceKey equals the
                    // KeySender, and only the first record returned is examined.
                    Filter filter = new Filter()
                    {
                        FilterConditions = new List<IFilterCondition>()
                    };
                    FilterConditionSQL filterConditionSql = new FilterConditionSQL();
                    filterConditionSql.PropertyName = "SourceKey";
                    filterConditionSql.Operator = "=";
                    filterConditionSql.PropertyValue = searchKey;
                    filter.StartRecord = 0;
                    filter.EndRecord = 1;
                    filter.FilterConditions.Add((IFilterCondition)filterConditionSql);
                    CompanyNHR[] companiesFromCollection = ConnectEntityService.EntityService.GetCompanyNHRsFromCollection(ConnectEntityService.Settings.CompanyCollectionIdentifier, filter);
                    companyNhr = companiesFromCollection != null ? companiesFromCollection.FirstOrDefault<CompanyNHR>() : (CompanyNHR)null;
                    if (companyNhr != null)
                    {
                        ConnectEntityService.Logger.DebugFormat("Company found with TradeRegistrationNumber={0},DornenoUniqueID={1}", ((Entity)companyNhr).Identifier, ((Entity)companyNhr).DornenoUniqueID);
                        // The backend match is checked again here. The record is kept only if its
                        // SourceKey extended property equals the search key, ignoring case; a
                        // record with no extended properties, or with another value, is discarded.
                        if (((Entity)companyNhr).ExtendedProperties != null && ((Entity)companyNhr).ExtendedProperties.Any<ExtendedPropertyValue>())
                        {
                            if (string.Compare(VelviViaUtilities.GetExtendedPropertyStringValue(((Entity)companyNhr).ExtendedProperties.ToList<ExtendedPropertyValue>(), "SourceKey"), searchKey, true) != 0)
                            {
                                companyNhr = (CompanyNHR)null;
                                ConnectEntityService.Logger.DebugFormat("Company not found with SourceKey value '{0}' because 'SourceKey' property is not set in extended properties", searchKey);
                            }
                        }
                        else
                        {
                            companyNhr = (CompanyNHR)null;
                            ConnectEntityService.Logger.DebugFormat("Company not found with SourceKey value '{0}' because extended properties not set", searchKey);
                        }
                    }
                }
            }
            if (companyNhr?.DornenoUniqueID == null)
                ConnectEntityService.Logger.DebugFormat("Company not found.");
            else
                ConnectEntityService.Logger.DebugFormat("Company found with SearchKey:'{0}'", searchKey);
            ConnectEntityService.Logger.Debug("FindCompany: Ends");
            return companyNhr;
        }

        /// <summary>
        /// Checks link types in a fixed order and stops at the first that returns any entity: Case,
        /// CASEDOCUMENT, FOLDER, DOCUMENT, then ADDRESS. The same Filter, with StartRecord 0 and
        /// EndRecord 1, is reused for all five calls, since each only has to show that a link
        /// exists. A null or empty result moves on to the next type.
        /// </summary>
        private static bool HasLinkedEntities(Entity entity)
        {
            ConnectEntityService.Logger.Debug("Getting linked cases...");
            Filter filter = new Filter();
            filter.StartRecord = 0;
            filter.EndRecord = 1;
            Entity[] linkedCases = ConnectEntityService.EntityService.GetLinkedEntitiesWithFilter((Entity)entity, "Case", ConnectEntityService.Settings.CaseCollectionIdentifier, filter);
            if (linkedCases != null && ((IEnumerable<Entity>)linkedCases).Any<Entity>())
            {
                ConnectEntityService.Logger.DebugFormat("Total linked Cases found:{0}", ((IEnumerable<Entity>)linkedCases).Count<Entity>());
                return true;
            }
            ConnectEntityService.Logger.Debug("Getting linked case documents...");
            Entity[] linkedCaseDocuments = ConnectEntityService.EntityService.GetLinkedEntitiesWithFilter((Entity)entity, "CASEDOCUMENT", ConnectEntityService.Settings.DocumentCollectionIdentifier, filter);
            if (linkedCaseDocuments != null && ((IEnumerable<Entity>)linkedCaseDocuments).Any<Entity>())
            {
                ConnectEntityService.Logger.DebugFormat("Total linked CaseDocuments found:{0}", ((IEnumerable<Entity>)linkedCaseDocuments).Count<Entity>());
                return true;
            }
            ConnectEntityService.Logger.Debug("Getting linked folders...");
            Entity[] linkedFolders = ConnectEntityService.EntityService.GetLinkedEntitiesWithFilter((Entity)entity, "FOLDER", ConnectEntityService.Settings.CaseCollectionIdentifier, filter);
            if (linkedFolders != null && ((IEnumerable<Entity>)linkedFolders).Any<Entity>())
            {
                ConnectEntityService.Logger.DebugFormat("Total linked folders found:{0}", ((IEnumerable<Entity>)linkedFolders).Count<Entity>());
                return true;
            }
            ConnectEntityService.Logger.Debug("Getting linked documents...");
            Entity[] linkedDocuments = ConnectEntityService.EntityService.GetLinkedEntitiesWithFilter((Entity)entity, "DOCUMENT", ConnectEntityService.Settings.DocumentCollectionIdentifier, filter);
            if (linkedDocuments != null && ((IEnumerable<Entity>)linkedDocuments).Any<Entity>())
            {
                ConnectEntityService.Logger.DebugFormat("Total linked documents found:{0}", ((IEnumerable<Entity>)linkedDocuments).Count<Entity>());
                return true;
            }
            ConnectEntityService.Logger.Debug("Getting linked addresses...");
            Entity[] linkedAddresses = ConnectEntityService.EntityService.GetLinkedEntitiesWithFilter((Entity)entity, "ADDRESS", ConnectEntityService.Settings.AddressCollectionIdentifier, filter);
            if (linkedAddresses != null && ((IEnumerable<Entity>)linkedAddresses).Any<Entity>())
            {
                ConnectEntityService.Logger.DebugFormat("Total linked addresses found:{0}", ((IEnumerable<Entity>)linkedAddresses).Count<Entity>());
                return true;
            }
            ConnectEntityService.Logger.Debug("No linked entities found.");
            return false;
        }

        /// <summary>
        /// Builds a bare entity of the requested type with only Identifier and CollectionIdentifier
        /// set, then asks for the citizens linked to it. toEntityType is compared after ToUpper, so
        /// "case" and "Case" both work; any value other than CASE or CASEDOCUMENT throws. Returns
        /// an empty list rather than null when nothing is linked, and OfType drops linked entities
        /// that are not Citizen objects.
        /// </summary>
        public static List<Citizen> GetLinkedCitizen(string identifier, string toEntityType)
        {
            ConnectEntityService.Logger.Debug("GetLinkedCitizen: Start");
            Entity entity = (Entity)null;
            ConnectEntityService.Logger.DebugFormat("ToEntityType={0}", toEntityType);
            string upper = toEntityType.ToUpper();
            switch (upper)
            {
                case "CASE":
                    entity = (Entity)new Case()
                    {
                        Identifier = identifier,
                        CollectionIdentifier = ConnectEntityService.Settings.CaseCollectionIdentifier
                    };
                    break;
                case "CASEDOCUMENT":
                    entity = (Entity)new CaseDocument()
                    {
                        Identifier = identifier,
                        CollectionIdentifier = ConnectEntityService.Settings.DocumentCollectionIdentifier
                    };
                    break;
                default:
                    throw new System.Exception(string.Format("'{0}' is not supported.", toEntityType));
            }
            ConnectEntityService.Logger.DebugFormat("Finding linked Citizen(s) to {0} [Id={1}].", toEntityType, entity.Identifier);
            List<Citizen> linkedCitizens = new List<Citizen>();
            // The bare entity stands in for the stored one only as a link anchor, so nothing else
            // about it is loaded.
            Entity[] linkedEntities = ConnectEntityService.EntityService.GetLinkedEntities(entity, "Citizen", ConnectEntityService.Settings.CitizenCollectionIdentifier);
            if (linkedEntities != null && ((IEnumerable<Entity>)linkedEntities).Any<Entity>())
            {
                linkedCitizens = ((IEnumerable<Entity>)linkedEntities).OfType<Citizen>().ToList<Citizen>();
                ConnectEntityService.Logger.DebugFormat("'{0}' Citizen(s) are linked to {0} [Id={1}].", toEntityType, entity.Identifier);
            }
            else
                ConnectEntityService.Logger.DebugFormat("No Citizen linked to {0} [Id={1}]", toEntityType, entity.Identifier);
            ConnectEntityService.Logger.Debug("GetLinkedCitizen: End");
            return linkedCitizens;
        }

        /// <summary>
        /// Same stub-and-link pattern as GetLinkedCitizen, in the company collection. Here a
        /// non-null but empty array also takes the first branch; that changes only the log line,
        /// and the result is an empty list either way.
        /// </summary>
        public static List<CompanyNHR> GetLinkedCompany(string identifier, string toEntityType)
        {
            ConnectEntityService.Logger.Debug("GetLinkedCompany: Start");
            Entity entity = (Entity)null;
            ConnectEntityService.Logger.DebugFormat("ToEntityType={0}", toEntityType);
            string upper = toEntityType.ToUpper();
            switch (upper)
            {
                case "CASE":
                    entity = (Entity)new Case()
                    {
                        Identifier = identifier,
                        CollectionIdentifier = ConnectEntityService.Settings.CaseCollectionIdentifier
                    };
                    break;
                case "CASEDOCUMENT":
                    entity = (Entity)new CaseDocument()
                    {
                        Identifier = identifier,
                        CollectionIdentifier = ConnectEntityService.Settings.DocumentCollectionIdentifier
                    };
                    break;
                default:
                    throw new System.Exception(string.Format("'{0}' is not supported.", toEntityType));
            }
            ConnectEntityService.Logger.DebugFormat("Finding linked Company(s) to {0} [Id={1}].", toEntityType, entity.Identifier);
            List<CompanyNHR> linkedCompanies = new List<CompanyNHR>();
            Entity[] linkedEntities = ConnectEntityService.EntityService.GetLinkedEntities(entity, "COMPANYNHR", ConnectEntityService.Settings.CompanyCollectionIdentifier);
            if (linkedEntities != null)
            {
                linkedCompanies = ((IEnumerable<Entity>)linkedEntities).OfType<CompanyNHR>().ToList<CompanyNHR>();
                ConnectEntityService.Logger.DebugFormat("'{0}' Company(s) are linked to {0} [Id={1}].", toEntityType, entity.Identifier);
            }
            else
                ConnectEntityService.Logger.DebugFormat("No Company linked to {0} [Id={1}].", toEntityType, entity.Identifier);
            ConnectEntityService.Logger.Debug("GetLinkedCompany: End");
            return linkedCompanies;
        }

        /// <summary>
        /// Strict lookup by key in the citizen collection. Unlike FindCitizen, a missing record or
        /// one without a unique id throws instead of being returned.
        /// </summary>
        public static Citizen GetCitizen(string key)
        {
            ConnectEntityService.Logger.Debug("GetCitizen: Start");
            ConnectEntityService.Logger.DebugFormat("CitizenKey={0}", key);
            Citizen citizenFromCollection = ConnectEntityService.EntityService.GetCitizenFromCollection(key, ConnectEntityService.Settings.CitizenCollectionIdentifier);
            if (citizenFromCollection == null || string.IsNullOrWhiteSpace(((Entity)citizenFromCollection).DornenoUniqueID))
                throw new System.Exception(string.Format("Citizen with '{0}' key not found", key));
            ConnectEntityService.Logger.DebugFormat("Citizen found successfully.");
            ConnectEntityService.Logger.Debug("GetCitizen: End");
            return citizenFromCollection;
        }

        /// <summary>
        /// Strict company lookup by key, throwing on a missing record or a blank unique id, as
        /// GetCitizen does.
        /// </summary>
        public static CompanyNHR GetCompany(string key)
        {
            ConnectEntityService.Logger.Debug("GetCompany: Start");
            ConnectEntityService.Logger.DebugFormat("Company Key={0}", key);
            CompanyNHR companyNhrFromCollection = ConnectEntityService.EntityService.GetCompanyNHRFromCollection(key, ConnectEntityService.Settings.CompanyCollectionIdentifier);
            if (companyNhrFromCollection == null || string.IsNullOrWhiteSpace(((Entity)companyNhrFromCollection).DornenoUniqueID))
                throw new System.Exception(string.Format("Company with '{0}' key not found", key));
            ConnectEntityService.Logger.DebugFormat("Company found successfully.");
            ConnectEntityService.Logger.Debug("GetCompany: End");
            return companyNhrFromCollection;
        }

        /// <summary>
        /// Uses the filtered link query when a filter is given, otherwise the unfiltered one.
        /// Returns an empty list when the service returns null, and lets exceptions reach the
        /// caller.
        /// </summary>
        public static List<Case> GetLinkedCases(Entity entity, Filter filter = null)
        {
            ConnectEntityService.Logger.Debug("GetLinkedCases: Start");
            List<Case> linkedCases = new List<Case>();
            Entity[] linkedEntities = filter != null ? ConnectEntityService.EntityService.GetLinkedEntitiesWithFilter(entity, "Case", ConnectEntityService.Settings.CaseCollectionIdentifier, filter) : ConnectEntityService.EntityService.GetLinkedEntities(entity, "Case", ConnectEntityService.Settings.CaseCollectionIdentifier);
            if (linkedEntities != null)
            {
                linkedCases = ((IEnumerable<Entity>)linkedEntities).OfType<Case>().ToList<Case>();
                ConnectEntityService.Logger.DebugFormat("Linked case count = {0}", linkedCases.Count);
            }
            ConnectEntityService.Logger.Debug("GetLinkedCases: End");
            return linkedCases;
        }

        /// <summary>
        /// Same pattern for CASEDOCUMENT links in the document collection, but any exception is
        /// logged and an empty list returned, so a failure looks the same to the caller as having
        /// no links.
        /// </summary>
        public static List<CaseDocument> GetLinkedCaseDocuments(
          Entity entity,
          Filter filter = null)
        {
            List<CaseDocument> caseDocumentList = new List<CaseDocument>();
            try
            {
                ConnectEntityService.Logger.Debug("GetLinkedCaseDocuments: Start");
                Entity[] linkedEntities = filter != null ? ConnectEntityService.EntityService.GetLinkedEntitiesWithFilter(entity, "CASEDOCUMENT", ConnectEntityService.Settings.DocumentCollectionIdentifier, filter) : ConnectEntityService.EntityService.GetLinkedEntities(entity, "CASEDOCUMENT", ConnectEntityService.Settings.DocumentCollectionIdentifier);
                if (linkedEntities != null)
                {
                    caseDocumentList = ((IEnumerable<Entity>)linkedEntities).OfType<CaseDocument>().ToList<CaseDocument>();
                    ConnectEntityService.Logger.DebugFormat("Linked CaseDocument count = {0}", caseDocumentList.Count);
                }
                ConnectEntityService.Logger.Debug("GetLinkedCaseDocuments: End");
            }
            catch (System.Exception ex)
            {
                ConnectEntityService.Logger.Error(ex);
            }
            return caseDocumentList;
        }

        /// <summary>
        /// Stores the subscription state both as the Subscribed flag and as a Feedback extended
        /// property. True stores an empty Feedback and Subscribed true; false stores a fixed notice
        /// text and Subscribed false. The ExtendedProperties list is replaced by a one-item list,
        /// so the object sent to Update carries only Feedback among its extended properties.
        /// </summary>
        public static void UpdateSubscriptionStatus(Citizen citizen, bool status)
        {
            ConnectEntityService.Logger.DebugFormat("Updating subscribed field [Value='{0}'] for citizen [BSN={1}]...", status, ((Entity)citizen).Identifier);
            try
            {
                string identifier = ((Entity)citizen).Identifier;
                string feedback = status ? string.Empty : "Deze gegevens worden niet bijgewerkt door het gegevensmagazijn en zijn wellicht niet meer actueel";
                ((Entity)citizen).ExtendedProperties = new List<ExtendedPropertyValue>()
        {
          new ExtendedPropertyStringValue()
          {
            Name = "Feedback",
            Value = feedback
          }
        };
                // Subscribed is derived from the feedback text rather than from status directly;
                // for both values of status this gives the same flag as status.
                citizen.Subscribed = string.IsNullOrEmpty(feedback);
                citizen = ConnectEntityService.EntityService.Update((Entity)citizen) as Citizen;
                // If Update returns null or a record without a unique id, this is turned into an
                // exception. The catch below logs it, and nothing is rethrown to the caller.
                if (citizen == null || string.IsNullOrWhiteSpace(((Entity)citizen).DornenoUniqueID))
                    throw new System.Exception(string.Format("Failed to update feedback for citizen [BSN={0}].", identifier));
                ConnectEntityService.Logger.DebugFormat("Successfully updated subscribed field.");
            }
            catch (System.Exception ex)
            {
                ConnectEntityService.Logger.Error(ex);
                ConnectEntityService.Logger.ErrorFormat("Failed to update subscription status for Citizen[BSN:'{0}']", ((Entity)citizen).Identifier);
            }
        }

        /// <summary>
        /// Company version of the same update, with the same list replacement, the same flag rule,
        /// and failures that are logged, not thrown.
        /// </summary>
        public static void UpdateSubscriptionStatus(CompanyNHR company, bool status)
        {
            ConnectEntityService.Logger.DebugFormat("Updating subscribed field [Value='{0}'] for Company [ID={1} Name={2}]...", status, ((Entity)company).Identifier, ((Company)company).CompanyName);
            try
            {
                string identifier = ((Entity)company).Identifier;
                string feedback = status ? string.Empty : "Deze gegevens worden niet bijgewerkt door het gegevensmagazijn en zijn wellicht niet meer actueel";
                ((Entity)company).ExtendedProperties = new List<ExtendedPropertyValue>()
        {
          new ExtendedPropertyStringValue()
          {
            Name = "Feedback",
            Value = feedback
          }
        };
                company.Subscribed = string.IsNullOrEmpty(feedback);
                company = ConnectEntityService.EntityService.Update((Entity)company) as CompanyNHR;
                if (company == null || string.IsNullOrWhiteSpace(((Entity)company).DornenoUniqueID))
                    throw new System.Exception(string.Format("Failed to update feedback for Company [ID={0}].", identifier));
                ConnectEntityService.Logger.DebugFormat("Successfully updated subscribed field.");
            }
            catch (System.Exception ex)
            {
                ConnectEntityService.Logger.Error(ex);
                ConnectEntityService.Logger.ErrorFormat("Failed to update subscription status for Company[Id:'{0}']", ((Entity)company).Identifier);
            }
        }

        /// <summary>
        /// Searches the citizen collection with a single KeySender equality condition, limited to
        /// records 0 to 1. It takes the first result whose unique id is not null and keeps it only
        /// if its KeySender extended property equals the key, ignoring case. A blank KeySender
        /// throws EdpBusinessException with code BE10008, but FindCitizen only calls this method
        /// when KeySender is not blank.
        /// </summary>
        private static Citizen FindCitizenWithKeySender(PersonDto personDto)
        {
            ConnectEntityService.Logger.Debug("FindCitizenWithKeySender: Starts");
            Citizen citizen = (Citizen)null;
            if (string.IsNullOrWhiteSpace(personDto.KeySender))
                throw new EdpBusinessException("BE10008", "Keysender");
            string keySender = personDto.KeySender;
            ConnectEntityService.Logger.DebugFormat("SearchKey : {0}", keySender);
            Filter filter = new Filter();
            FilterCondition filterCondition = new FilterCondition();
            filterCondition.StartBracket = false;
            filterCondition.PropertyName = "KeySender";
            filterCondition.PropertyValue = keySender;
            filterCondition.Operator = "=";
            filterCondition.EndBracket = false;
            filterCondition.NextOperator = "";
            filter.StartRecord = 0;
            filter.EndRecord = 1;
            filter.FilterConditions = new List<IFilterCondition>();
            filter.FilterConditions.Add((IFilterCondition)filterCondition);
            Citizen[] citizensFromCollection = ConnectEntityService.EntityService.GetCitizensFromCollection(ConnectEntityService.Settings.CitizenCollectionIdentifier, filter);
            // The test is a plain null check rather than IsNullOrWhiteSpace, so a record whose
            // unique id is empty can still be chosen here.
            citizen = ((IEnumerable<Citizen>)citizensFromCollection).ToList<Citizen>().FirstOrDefault<Citizen>((Func<Citizen, bool>)(x => ((Entity)x).DornenoUniqueID != null));
            if (citizen != null)
            {
                ConnectEntityService.Logger.DebugFormat("Citizen found with BSN Number={0},DornenoUniqueID={1}", ((Entity)citizen).Identifier, ((Entity)citizen).DornenoUniqueID);
                // Same double check as the SourceKey check in FindCompany, here on the KeySender
                // extended property.
                if (((Entity)citizen).ExtendedProperties != null && ((Entity)citizen).ExtendedProperties.Any<ExtendedPropertyValue>())
                {
                    if (string.Compare(VelviViaUtilities.GetExtendedPropertyStringValue(((Entity)citizen).ExtendedProperties.ToList<ExtendedPropertyValue>(), "KeySender"), keySender, true) != 0)
                    {
                        citizen = (Citizen)null;
                        ConnectEntityService.Logger.DebugFormat("Citizen not found with KeySender value '{0}' because 'KeySender' property is not set in extended properties", keySender);
                    }
                }
                else
                {
                    citizen = (Citizen)null;
                    ConnectEntityService.Logger.DebugFormat("Citizen not found with KeySender value '{0}' because extended properties not set", keySender);
                }
            }
            ConnectEntityService.Logger.Debug("FindCitizenWithKeySender: Ends");
            return citizen;
        }

        /// <summary>
        /// When queryDetails is true, the DTO is replaced by the provider's result, and a null
        /// result (no key, no match or an error) ends the method with no store update. When it is
        /// false, the caller's DTO is mapped as it is. The mapper gets the existing or new citizen,
        /// the collection identifier and queryDetails, and its output is saved through
        /// EntityService.Update.
        /// </summary>
        private static void UpdateCitizen(
          PersonDto personDto,
          string uniqueId,
          Citizen citizen,
          bool queryDetails = true)
        {
            if (queryDetails)
                personDto = ConnectEntityService.RetrivePersonDetails(personDto, uniqueId);
            if (personDto == null)
                return;
            Citizen mappedCitizen = CitizenMapper.ToCitizen(personDto, citizen, ConnectEntityService.Settings.CitizenCollectionIdentifier, queryDetails);
            ConnectEntityService.EntityService.Update((Entity)mappedCitizen);
        }

        /// <summary>
        /// Company counterpart of UpdateCitizen. RetriveCompanyDetails supplies the details, and a
        /// null result skips the save; CompanyMapper builds the record written through
        /// EntityService.Update.
        /// </summary>
        private static void UpdateCompany(
          CompanyDto companyDto,
          string uniqueId,
          CompanyNHR company,
          bool queryDetails = true)
        {
            if (queryDetails)
                companyDto = ConnectEntityService.RetriveCompanyDetails(companyDto, uniqueId);
            if (companyDto == null)
                return;
            CompanyNHR mappedCompany = CompanyMapper.ToCompany(companyDto, company, ConnectEntityService.Settings.CompanyCollectionIdentifier, queryDetails);
            ConnectEntityService.EntityService.Update((Entity)mappedCompany);
        }
    }
}
