using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.Admin.Models.Extension;
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.Dtos.Events;
using Dorneno.Integrations.Admin.Dtos.RESTAPI;
using log4net;
using Newtonsoft.Json;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.Admin.Services
{
    /// <summary>
    /// Provides rest API service as defined in the <see cref="IRestAPIService"/> contract
    /// </summary>
    public class RestAPIService : IRestAPIService, IDisposable
    {
        #region Private members

        /// <summary>
        /// Specifies the logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RestAPIService));

        /// <summary>
        /// The configuration setting manager
        /// </summary>
        private IConfigurationSettingManager ConfigurationSettingManager;
        private ConfigurationService ConfigurationService;
        /// <summary>
        /// The rest client authenticated via basic authentication
        /// </summary>
        private IRESTClientBasicAuth restClientBasic;

        /// <summary>
        /// The rest client authenticated via OAuth authentication
        /// </summary>
        private IRESTClientOAuth restClientOAuth;

        /// <summary>
        /// The bearer service token
        /// </summary>
        private string serviceToken;

        /// <summary>
        /// Specifies whether to abort any on going SYNC operation
        /// </summary>
        private bool abortRequest;

        /// <summary>
        /// Api progress change event for rest api
        /// </summary>
        public event RestApiProgressHandler OnApiProgressChanged;

        /// <summary>
        /// Gets the service token
        /// </summary>
        private RESTToken Token
        {
            get
            {
                // The cookie value is used as the cache key for the stored token. The property
                // returns null if either the cookie or the cache entry is missing.
                string serviceToken = CookieService.GetCookie("Token");
                return CacheManager.Get<RESTToken>(serviceToken);
            }
        }

        /// <summary>
        /// Gets the API base url
        /// </summary>
        private string APIBaseUrl
        {
            get
            {
                // Only the scheme, host and port of ConnectUrl are kept, and any path is dropped.
                // An invalid ConnectUrl throws when this property is read.
                return new Uri(ConfigurationSettingManager.GetStringValue("ConnectUrl")).GetLeftPart(UriPartial.Authority);
            }
        }

        /// <summary>
        /// Gets the configuration connect system indentifier
        /// </summary>
        private string ConnectSystemIdentifier
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("ConnectSystemIdentifier");
            }
        }

        /// <summary>
        /// Gets the configuration connect system password
        /// </summary>
        private string ConnectPassword
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("ConnectPassword");
            }
        }

        /// <summary>
        /// Gets the configuration citizen collection indentifier
        /// </summary>
        private string CitizenCollectionIdentifier
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("CitizenCollectionIdentifier");
            }
        }

        /// <summary>
        /// Gets the configuration company collection indentifier
        /// </summary>
        private string CompanyCollectionIdentifier
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("CompanyCollectionIdentifier");
            }
        }

        /// <summary>
        /// Gets the configuration case collection indentifier
        /// </summary>
        private string CaseCollectionIdentifier
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("CaseCollectionIdentifier");
            }
        }

        /// <summary>
        /// Gets the configuration value setting for the subscribe settings
        /// </summary>
        private bool SubscribeWhenLinkedToDocument
        {
            get
            {
                return ConfigurationSettingManager.GetBoolValue("SubscribeWhenLinkedToDocument", false);
            }
        }

        /// <summary>
        /// Specifies the status
        /// </summary>
        private enum Status
        {
            /// <summary>
            /// Entity is active
            /// </summary>
            Active = 0,

            /// <summary>
            /// Entity is in-active
            /// </summary>
            InActive = 1,

            /// <summary>
            /// Entity is orphan i.e not linked to any cases.
            /// </summary>
            Orphan = 3
        }

        /// <summary>
        /// Delegate which defines the method signature for the delegated handler which handles the Stop event for the Rest API Service
        /// </summary>
        /// <param name="token">The token for the rest api service via which the rest client was connected</param>
        private delegate void AbortHandler(string token);

        /// <summary>
        /// This event is static and shared by all instances. Each handler decides for itself, by
        /// comparing tokens, whether the abort applies to it.
        /// </summary>
        private static event AbortHandler OnAbort;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of rest API service via the configration service, service context and token
        /// </summary>
        /// <param name="configurationSettingManager">The setting manager instance</param>
        /// <param name="configurationService">The configuration service</param>
        /// <param name="context">The context as received via the user service</param>
        /// <param name="token">The token received via the user service as reference token</param>
        public RestAPIService(IConfigurationSettingManager configurationSettingManager, ConfigurationService configurationService, ServiceContext context, string token)
        {
            // This assignment must come first, because the basic-auth client on the next line
            // reads ConnectSystemIdentifier and ConnectPassword through
            // ConfigurationSettingManager.
            ConfigurationSettingManager = configurationSettingManager;
            restClientBasic = new RestClientBasicAuth(ConnectSystemIdentifier, ConnectPassword, context);
            restClientOAuth = new RestClientOAuth(context, null);
            serviceToken = token;
            // Every instance subscribes to the static OnAbort event, so a single Stop call reaches
            // all live instances. The event also keeps each instance reachable until Dispose
            // unsubscribes it.
            OnAbort += StopExecution;
            ConfigurationService = configurationService;
        }

        #endregion

        #region Events handler

        /// <summary>
        /// Gets called when the progress of the configuration service has changed
        /// </summary>
        /// <param name="e">Event arguments</param>
        private void ProgressChanged(ProgressEventArgs e)
        {
            // Once an abort has been requested, every later progress event is reported as Aborted,
            // whatever status the caller passed. This includes the final Success or Exception
            // event.
            if (abortRequest)
                e.Status = ProgressStatus.Aborted.ToString();

            OnApiProgressChanged?.Invoke(e);
        }

        #endregion

        #region Abort operations

        /// <summary>
        /// Causes a <see cref="OnAbort"/> event to be generated which gets handled by the implementing client to abort any SYNC operation
        /// </summary>
        /// <param name="token">The token</param>
        public static void Stop(String token)
        {
            try
            {
                // Invoking the event calls every subscribed instance in turn. If one handler
                // throws, the remaining handlers are not called, and the exception is only logged
                // here.
                OnAbort?.Invoke(token);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Could not stop execution. {0}", ex);
            }
        }

        /// <summary>
        /// Gets invoked when an abort request has been received
        /// </summary>
        /// <param name="token"></param>
        private void StopExecution(string token)
        {
            // Only the instance created with the same token sets its flag, so stopping one session
            // leaves the other sessions running.
            if (serviceToken.Equals(token))
                abortRequest = true;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Gets the citizen entity via the identifier.
        /// </summary>
        /// <param name="identifier">The citizen identifier</param>
        /// <returns>Returns the citizen entity, if there is a match on the identifier</returns>
        public CitizenDto GetCitizenEntity(string identifier)
        {
            Logger.Debug("Getting citizen.");
            CitizenDto citizen = null;
            // Each public read clears the abort flag first, so a Stop from an earlier operation
            // does not cancel this one.
            abortRequest = false;
            try
            {
                citizen = GetCitizenByIdentifier(identifier);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // The original exception is only logged. The caller receives a generic exception
                // without an inner exception.
                throw new Exception("Error while fetching citizen.");
            }
            return citizen;
        }

        /// <summary>
        /// Gets the company entity via the identifier.
        /// </summary>
        /// <param name="identifier">The company identifier</param>
        /// <returns>Returns the company entity, if there is a match on the identifier</returns>
        public CompanyDto GetCompanyEntity(string identifier)
        {
            Logger.Debug("Getting company.");
            CompanyDto company = null;
            abortRequest = false;
            try
            {
                company = GetCompanyByIdentifier(identifier);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new Exception("Error while fetching  company.");
            }
            return company;
        }

        /// <summary>
        /// Delete entities for given citizens
        /// </summary>
        /// <param name="citizens">Citizen entities for which wants to delete records onn ConnecT</param>
        public bool DeleteCitizens(IList<CitizenDto> citizens)
        {
            // The method returns the result of the last delete it attempted, not whether all
            // deletes succeeded. It returns false when no citizen had an DornenoUniqueId.
            bool isRecordDeleted = false;
            abortRequest = false;
            DateTime startDateTime = DateTime.Now;
            int deletedRecordCount = 0;
            int errorCount = 0;
            bool isTriggered = false;
            try
            {
                // The first progress event is sent before the loop, with the full list count as
                // total. citizens must not be null, because Count is read here and in the catch.
                ProgressChanged(new ProgressEventArgs(deletedRecordCount, citizens.Count, ProgressAction.Delete, startDateTime, ProgressStatus.Started, errorCount));
                foreach (CitizenDto citizen in citizens)
                {
                    if (abortRequest)
                    {
                        break;
                    }
                    // Citizens without an DornenoUniqueId are skipped silently. They are counted
                    // neither as deleted nor as errors.
                    if (!string.IsNullOrEmpty(citizen.DornenoUniqueId))
                    {
                        isRecordDeleted = restClientBasic.DeleteEntity(citizen.DornenoUniqueId);

                        if (isRecordDeleted)
                        {
                            deletedRecordCount++;
                            ProgressChanged(new ProgressEventArgs(deletedRecordCount, citizens.Count, ProgressAction.Delete, startDateTime, ProgressStatus.Started, errorCount));
                        }
                        else
                        {
                            // A delete that returns false counts as an error and does not stop the
                            // loop. Only an exception or an abort ends the loop early.
                            errorCount++;
                            ProgressChanged(new ProgressEventArgs(deletedRecordCount, citizens.Count, ProgressAction.Delete, startDateTime, ProgressStatus.Started, errorCount));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                isTriggered = true;
                ProgressChanged(new ProgressEventArgs(deletedRecordCount, citizens.Count, ProgressAction.Delete, startDateTime, ProgressStatus.Exception, errorCount, ex.Message, true));
                Logger.Error(ex);
            }

            // isTriggered ensures that a Success event never follows an Exception event for the
            // same run. An abort still reaches this line, and its Success is rewritten to Aborted.
            if (!isTriggered)
                ProgressChanged(new ProgressEventArgs(deletedRecordCount, citizens.Count, ProgressAction.Delete, startDateTime, ProgressStatus.Success, errorCount));

            return isRecordDeleted;
        }

        /// <summary>
        /// Delete entities for given companies
        /// </summary>
        /// <param name="companies">Company entities for which wants to delete records onn ConnecT</param>
        public bool DeleteCompanies(IList<CompanyDto> companies)
        {
            bool isRecordDeleted = false;
            abortRequest = false;
            DateTime startDateTime = DateTime.Now;
            int deletedRecordCount = 0;
            int errorCount = 0;
            bool isTriggered = false;
            try
            {
                ProgressChanged(new ProgressEventArgs(deletedRecordCount, companies.Count, ProgressAction.Delete, startDateTime, ProgressStatus.Started, errorCount));
                foreach (CompanyDto company in companies)
                {
                    if (abortRequest)
                    {
                        break;
                    }
                    // Companies without an DornenoUniqueId are skipped and not counted, as for
                    // citizens.
                    if (!string.IsNullOrEmpty(company.DornenoUniqueId))
                    {
                        isRecordDeleted = restClientBasic.DeleteEntity(company.DornenoUniqueId);

                        if (isRecordDeleted)
                        {
                            deletedRecordCount++;
                            ProgressChanged(new ProgressEventArgs(deletedRecordCount, companies.Count, ProgressAction.Delete, startDateTime, ProgressStatus.Started, errorCount));
                        }
                        else
                        {
                            errorCount++;
                            ProgressChanged(new ProgressEventArgs(deletedRecordCount, companies.Count, ProgressAction.Delete, startDateTime, ProgressStatus.Started, errorCount));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                isTriggered = true;
                ProgressChanged(new ProgressEventArgs(deletedRecordCount, companies.Count, ProgressAction.Delete, startDateTime, ProgressStatus.Exception, errorCount, ex.Message, true));
                Logger.Error(ex);
            }

            // The final Success event is sent only when no exception occurred. After an abort,
            // ProgressChanged reports it as Aborted.
            if (!isTriggered)
                ProgressChanged(new ProgressEventArgs(deletedRecordCount, companies.Count, ProgressAction.Delete, startDateTime, ProgressStatus.Success, errorCount));

            return isRecordDeleted;
        }

        /// <summary>
        /// Gets the active citizen entities
        /// </summary>
        /// <param name="parameters">Parameters which can be used to direct the list retrieval process</param>
        /// <returns>Returns the collection of active citizen entities on the connector</returns>
        public IList<CitizenDto> GetActiveCitizenEntities(Parameters parameters)
        {
            Logger.Debug("Getting active citizens");
            List<CitizenDto> citizens = null;
            abortRequest = false;
            try
            {
                citizens = GetCitizenEntitiesByStatus(Status.Active);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new Exception("Error while fetching active citizens");
            }
            // citizens cannot be null at this point, because every failure above is rethrown.
            Logger.DebugFormat("Total active citizens found : {0}", citizens.Count);
            return citizens;
        }

        /// <summary>
        /// Gets the active company entities
        /// </summary>
        /// <param name="parameters">Parameters which can be used to direct the list retrieval process</param>
        /// <returns>Returns the collection of active company entities on the connector</returns>
        public IList<CompanyDto> GetActiveCompanyEntities(Parameters parameters)
        {
            Logger.Debug("Getting active company.");
            List<CompanyDto> companies = null;
            abortRequest = false;
            try
            {
                companies = GetCompanyEntitiesByStatus(Status.Active);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new Exception("Error while fetching active company");
            }
            Logger.DebugFormat("Total active company found : {0}", companies.Count);
            return companies;
        }

        /// <summary>
        /// Gets top 10 citizen entities 
        /// </summary>
        /// <param name="parameters">Parameters which can be used to direct the list retrieval process. Currently not used/implemented.</param>
        /// <returns>Returns the collection of top 10 citizen entities on the connector</returns>
        public IList<CitizenDto> GetCitizenEntities(Parameters parameters)
        {
            Logger.Debug("Getting citizens");
            List<CitizenDto> citizens = null;
            abortRequest = false;
            try
            {
                // The listing is fixed at 10 records, and parameters is not used.
                citizens = GetTopCitizenEntities(10);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new Exception("Error while fetching citizens");
            }
            Logger.DebugFormat("Total citizens found : {0}", citizens.Count);
            return citizens;
        }

        /// <summary>
        /// Gets top 10 company entities 
        /// </summary>
        /// <param name="parameters">Parameters which can be used to direct the list retrieval process. Currently not used/implemented.</param>
        /// <returns>Returns the collection of top 10 company entities on the connector</returns>
        public IList<CompanyDto> GetCompanyEntities(Parameters parameters)
        {
            Logger.Debug("Getting companies");
            List<CompanyDto> companies = null;
            abortRequest = false;
            try
            {
                companies = GetTopCompanyEntities(10);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new Exception("Error while fetching companies");
            }
            Logger.DebugFormat("Total companies found : {0}", companies.Count);
            return companies;
        }

        /// <summary>
        /// Gets the in-active citizen entities
        /// </summary>
        /// <param name="parameters">Parameters which can be used to direct the list retrieval process</param>
        /// <returns>Returns the collection of in-active citizen entities on the connector</returns>
        public IList<CitizenDto> GetInActiveCitizenEntities(Parameters parameters)
        {
            Logger.Debug("Getting inActive citizens");
            List<CitizenDto> citizens = null;
            abortRequest = false;
            try
            {
                citizens = GetCitizenEntitiesByStatus(Status.InActive);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new Exception("Error while fetching inActive citizens");
            }
            Logger.DebugFormat("Total inActive citizens found : {0}", citizens.Count);
            return citizens;
        }

        /// <summary>
        /// Gets the in-active company entities
        /// </summary>
        /// <param name="parameters">Parameters which can be used to direct the list retrieval process</param>
        /// <returns>Returns the collection of in-active company entities on the connector</returns>
        public IList<CompanyDto> GetInActiveCompanyEntities(Parameters parameters)
        {
            Logger.Debug("Getting inActive company.");
            List<CompanyDto> companies = null;
            abortRequest = false;
            try
            {
                companies = GetCompanyEntitiesByStatus(Status.InActive);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new Exception("Error while fetching inActive company");
            }
            Logger.DebugFormat("Total inActive company found : {0}", companies.Count);
            return companies;
        }

        /// <summary>
        /// Gets the orphan citizen entities
        /// </summary>
        /// <param name="parameters">Parameters which can be used to direct the list retrieval process</param>
        /// <returns>Returns the collection of orphan citizen entities on the connector</returns>
        public IList<CitizenDto> GetOrphanCitizenEntities(Parameters parameters)
        {
            Logger.Debug("Getting orphan citizens");
            List<CitizenDto> citizens = null;
            abortRequest = false;
            try
            {
                citizens = GetCitizenEntitiesByStatus(Status.Orphan);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new Exception("Error while fetching orphan citizens");
            }
            Logger.DebugFormat("Total orphan citizens found : {0}", citizens.Count);
            return citizens;
        }

        /// <summary>
        /// Gets the orphan company entities
        /// </summary>
        /// <param name="parameters">Parameters which can be used to direct the list retrieval process</param>
        /// <returns>Returns the collection of orphan company entities on the connector</returns>
        public IList<CompanyDto> GetOrphanCompanyEntities(Parameters parameters)
        {
            Logger.Debug("Getting orphan Companies.");
            List<CompanyDto> companies = null;
            abortRequest = false;
            try
            {
                companies = GetCompanyEntitiesByStatus(Status.Orphan);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new Exception("Error while fetching orphan Companies.");
            }
            Logger.DebugFormat("Total orphan Companies found : {0}", companies.Count);
            return companies;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Gets the citizen entity via the identifier.
        /// </summary>
        /// <param name="identifier">The citizen identifier</param>
        /// <returns>Returns the citizen entity, if there is a match on the identifier</returns>
        private CitizenDto GetCitizenByIdentifier(string identifier)
        {
            CitizenDto citizenDto = null;
            // Single quotes are doubled so the identifier stays one quoted literal inside the
            // filter. A null identifier produces an empty literal.
            string queryString = string.Format("Filter=identifier eq '{0}'", identifier?.Replace("'", "''"));
            if (abortRequest)
                return citizenDto;
            string response = restClientBasic.GetAsync(CitizenCollectionIdentifier, "Citizen", queryString).Result;
            if (response != null)
            {
                var objectContent = JsonConvert.DeserializeObject<CitizenResponse>(response);
                // Only the first returned record is checked. If it does not match after trimming,
                // the result is null, even when later records might match.
                var matchingContent = objectContent.content.FirstOrDefault();
                if (matchingContent != null)
                {
                    // The stored identifier is cut at its first '.', so "12345.2" is compared as
                    // "12345". The match is an exact, case-sensitive comparison with the requested
                    // identifier. Otherwise the method returns null even when the server returned
                    // a record.
                    string idn = matchingContent.fields.identifier.Contains('.')
                        ? matchingContent.fields.identifier.Substring(0, matchingContent.fields.identifier.IndexOf('.', 0))
                        : matchingContent.fields.identifier;
                    if (idn.Equals(identifier))
                    {
                        citizenDto = matchingContent?.MapToCitizenEntity();
                    }
                }
            }
            return citizenDto;
        }

        /// <summary>
        /// Gets the company entity via the identifier.
        /// </summary>
        /// <param name="identifier">The company identifier</param>
        /// <returns>Returns the company entity, if there is a match on the identifier</returns>
        private CompanyDto GetCompanyByIdentifier(string identifier)
        {
            CompanyDto companyDto = null;
            string queryString = string.Format("Filter=identifier eq '{0}'", identifier?.Replace("'", "''"));
            if (abortRequest)
                return companyDto;
            string response = restClientBasic.GetAsync(CompanyCollectionIdentifier, "CompanyNHR", queryString).Result;
            if (response != null)
            {
                var objectContent = JsonConvert.DeserializeObject<CompanyResponse>(response);
                var matchingContent = objectContent.content.FirstOrDefault();
                if (matchingContent != null)
                {
                    // The same trimming rule as for citizens applies: only the part before the
                    // first '.' is compared with the requested identifier.
                    string idn = matchingContent.fields.identifier.Contains('.')
                        ? matchingContent.fields.identifier.Substring(0, matchingContent.fields.identifier.IndexOf('.', 0))
                        : matchingContent.fields.identifier;
                    if (idn.Equals(identifier))
                    {
                        companyDto = matchingContent?.MapToCompanyEntity();
                    }
                }
            }
            return companyDto;
        }

        /// <summary>
        /// Gets the citizen entities for a particular status
        /// </summary>
        /// <param name="status">Value to filter the retrieval in-term of active,in-active or orphan citizens.</param>
        /// <returns></returns>
        private List<CitizenDto> GetCitizenEntitiesByStatus(Status status)
        {
            List<CitizenDto> citizens = new List<CitizenDto>();
            // Records are fetched in pages of 500. Example: for a count of 1200, the requests use
            // Skip 0, 500 and 1000, and the loop ends when currentPage reaches 1500.
            int top = 500, skip = 0;
            int totalCount = 0, currentPage = 0;
            int currentCount = 0;
            int processed = 0;

            DateTime startDateTime = DateTime.Now;
            // The total is still 0 here, because the real count is only known after the first page
            // has been read.
            ProgressChanged(new ProgressEventArgs(currentCount, totalCount, ProgressAction.Download, startDateTime, ProgressStatus.Started, 0, null, false, processed));

            try
            {
                do
                {
                    if (abortRequest)
                    {
                        // Stop execution
                        break;
                    }

                    string queryString = string.Format("Top={0}&Skip={1}", top, skip);
                    string response = restClientBasic.GetAsync(CitizenCollectionIdentifier, "Citizen", queryString).Result;

                    if (response != null)
                    {
                        CitizenResponse objectContent = JsonConvert.DeserializeObject<CitizenResponse>(response);
                        if (objectContent?.content != null)
                        {
                            // The count comes from each page response, so the loop condition
                            // follows the latest server count.
                            totalCount = objectContent.count;

                            string[] relTypes = GetCleanUpRelTypes();

                            foreach (CitizenContent content in objectContent.content)
                            {
                                if (abortRequest)
                                {
                                    break;
                                }

                                // Records without a key or an identifier are never selected, but
                                // they still advance currentCount. This keeps progress in step
                                // with the records read.
                                if (!string.IsNullOrWhiteSpace(content.key) && !string.IsNullOrWhiteSpace(content.fields.identifier))
                                {
                                    bool processedSuccessfully = VerifyLinkedEntityStatus(content.key, relTypes, status);

                                    if (processedSuccessfully)
                                    {
                                        CitizenDto citizenDto = new CitizenDto();
                                        citizenDto = content?.MapToCitizenEntity();
                                        citizens.Add(citizenDto);
                                        processed++;
                                    }
                                }
                                // currentCount counts every record examined against totalCount,
                                // while processed counts only the records that matched the
                                // requested status.
                                ProgressChanged(new ProgressEventArgs(++currentCount, totalCount, ProgressAction.Download, startDateTime, ProgressStatus.Started, 0, null, false, processed));
                            }
                            // The page offset grows by the page size even when an abort has cut
                            // the page short. The abort check at the top of the loop then ends the
                            // loop.
                            currentPage += top;
                            skip = currentPage;
                        }
                        else
                            Logger.Debug("No citizens found.");
                    }
                }
                while (currentPage < totalCount); // There is still more records on the server.
                ProgressChanged(new ProgressEventArgs(currentCount, totalCount, ProgressAction.Download, startDateTime, ProgressStatus.Success, 0, null, false, processed));
            }
            catch (Exception)
            {
                // The progress consumer gets a generic message, and the exception is rethrown to
                // the public caller, which logs it.
                ProgressChanged(new ProgressEventArgs(currentCount, totalCount, ProgressAction.Download, startDateTime, ProgressStatus.Exception, 0, "Please refer JIA logs for more details.", true, processed));
                throw;
            }

            return citizens;
        }

        /// <summary>
        /// Builds the list of relation types that link a citizen or company to the items whose
        /// state decides active, inactive or orphan.
        /// </summary>
        private string[] GetCleanUpRelTypes()
        {
            string relTypes = "folder";

            // Document links count only when SubscribeWhenLinkedToDocument is on. It defaults to
            // false, so by default only folder links decide the status.
            if (SubscribeWhenLinkedToDocument)
                relTypes += "|document";

            // The custom item types come as one '|' separated setting. An empty setting leaves
            // only the built-in types.
            string customItemTypes = this.ConfigurationService.GetStringSettingValue("CLEANUP_CUSTOM_ITEMTYPES", false, "");
            if (!string.IsNullOrEmpty(customItemTypes))
                relTypes += "|" + customItemTypes.ToLower();

            // Example: with document subscription on and the custom setting "Case|Memo", the
            // string "folder|document|case|memo" splits into four types. RemoveEmptyEntries drops
            // the empty pieces left by stray or trailing '|'.
            return relTypes.Split(new char[] { '|' },StringSplitOptions.RemoveEmptyEntries);

        }

        /// <summary>
        /// Gets the company entities for a particular status
        /// </summary>
        /// <param name="status">Value to filter the retrieval in-term of active,in-active or orphan companies.</param>
        /// <returns></returns>
        private List<CompanyDto> GetCompanyEntitiesByStatus(Status status)
        {
            List<CompanyDto> companies = new List<CompanyDto>();
            int top = 500, skip = 0;
            int totalCount = 0, currentPage = 0;
            int currentCount = 0;
            int processed = 0;

            DateTime startDateTime = DateTime.Now;
            // This works the same as the citizen paging: pages of 500, and progress starts before
            // the total count is known.
            ProgressChanged(new ProgressEventArgs(currentCount, totalCount, ProgressAction.Download, startDateTime, ProgressStatus.Started, 0, null, false, processed));
            try
            {
                do
                {
                    if (abortRequest)
                    {
                        // Stop execution
                        break;
                    }

                    string queryString = string.Format("Top={0}&Skip={1}", top, skip);
                    string response = restClientBasic.GetAsync(CompanyCollectionIdentifier, "CompanyNHR", queryString).Result;

                    if (response != null)
                    {
                        CompanyResponse objectContent = JsonConvert.DeserializeObject<CompanyResponse>(response);
                        if (objectContent?.content != null)
                        {
                            totalCount = objectContent.count;
                            string[] relTypes = GetCleanUpRelTypes();
                            foreach (CompanyContent content in objectContent.content)
                            {
                                if (abortRequest)
                                {
                                    break;
                                }
                                if (!string.IsNullOrWhiteSpace(content.key) && !string.IsNullOrWhiteSpace(content.fields.identifier))
                                {
                                    bool processedSuccessfully = VerifyLinkedEntityStatus(content.key, relTypes, status);
                                    if (processedSuccessfully)
                                    {
                                        CompanyDto companyDto = new CompanyDto();
                                        companyDto = content?.MapToCompanyEntity();
                                        companies.Add(companyDto);
                                        processed++;
                                    }
                                }
                                // Skipped records are counted here as well, so that currentCount
                                // keeps pace with the records read.
                                ProgressChanged(new ProgressEventArgs(++currentCount, totalCount, ProgressAction.Download, startDateTime, ProgressStatus.Started, 0, null, false, processed));
                            }
                            currentPage += top;
                            skip = currentPage;
                        }
                        else
                            Logger.Debug("No companies found.");
                    }
                }
                while (currentPage < totalCount); // There is still more records on the server.
                ProgressChanged(new ProgressEventArgs(currentCount, totalCount, ProgressAction.Download, startDateTime, ProgressStatus.Success, 0, null, false, processed));
            }
            catch (Exception)
            {
                ProgressChanged(new ProgressEventArgs(currentCount, totalCount, ProgressAction.Download, startDateTime, ProgressStatus.Exception, 0, "Please refer JIA logs for more details.", true, processed));
                throw;
            }

            return companies;
        }
        /// <summary>
        /// Gets the linked properties entity
        /// </summary>
        /// <param name="itemKey">Represent the item key against which linked entities are fetched</param>
        /// <param name="relTypes">The subscribe types configured in preferences</param>
        /// <returns>Returns linked entities, if there is a match on the item key</returns>
        private bool VerifyLinkedEntityStatus(string itemKey, string[] relTypes, Status processedType)
        {
            bool processedSuccessfully = false;
            // When an abort has been requested, the method returns false, so the remaining records
            // are simply not selected.
            if (abortRequest)
                return processedSuccessfully;

            try
            {
                // Get linked entities
                var httpResponse = restClientOAuth.GetEntity(Token, itemKey);
                // The entity is read through the OAuth client with the cached token. The items
                // behind each link are read further down through the basic-auth client.
                var entityResponse = JsonConvert.DeserializeObject<EntityResponse>(httpResponse?.Content.ReadAsStringAsync().Result);

                // Filter relevant links from citizen/company
                entityResponse.links.RemoveAll(link => !relTypes.Contains(link.rel.ToLower()));

                if (processedType == Status.Orphan)
                {
                    // A record counts as orphan when none of its links has a relation type in
                    // relTypes. Links of other relation types do not count.
                    return !entityResponse.links.Any();
                }
                else
                {
                    // This line relies on the enum values: Active (0) converts to false and
                    // InActive (1) converts to true. So "active" means at least one linked item
                    // has isProcessed false, and "inactive" means at least one has isProcessed
                    // true. Orphan (3) never reaches this line because it returns above.
                    // Renumbering the enum would change this mapping.
                    bool processed = Convert.ToBoolean(processedType);

                    foreach (var link in entityResponse.links)
                    {
                        // This makes one extra request for each remaining link. The search stops
                        // at the first link that has an item in the wanted processed state, so a
                        // record that qualifies may cost only one call.
                        string response = restClientBasic.GetAsync(itemKey, link.rel, null).Result;

                        if (response != null)
                        {
                            EntityResponse objectContent = JsonConvert.DeserializeObject<EntityResponse>(response);
                            if (objectContent.content.Any())
                            {
                                // An item whose fields are null never matches, because null is
                                // equal to neither true nor false.
                                if (objectContent.content.Where(x => x.fields?.isProcessed == processed).Any())
                                {
                                    processedSuccessfully = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure for a single record excludes only that record, not the whole
                // listing. The error is logged with its key.
                processedSuccessfully = false;
                Logger.ErrorFormat("Error while filtering {0} Citizen/Company records against key {1} . {2}", processedType, itemKey, ex);
            }

            return processedSuccessfully;
        }


        /// <summary>
        /// Gets the citizen entities via the top limit
        /// </summary>
        /// <param name="count">The count to limit the result filters to into top</param>
        /// <returns>Returns the collection of citizen entities</returns>
        private List<CitizenDto> GetTopCitizenEntities(int count)
        {
            List<CitizenDto> citizens = new List<CitizenDto>();
            int current = 0;
            DateTime startDateTime = DateTime.Now;
            // The progress total is the requested count, not the number of records returned. It is
            // sent before the abort check, so an aborted call still reports Started.
            ProgressChanged(new ProgressEventArgs(0, count, ProgressAction.Download, startDateTime, ProgressStatus.Started));
            if (abortRequest)
                return citizens;
            try
            {
                string queryString = string.Format("Top={0}", count);
                string response = restClientBasic.GetAsync(CitizenCollectionIdentifier, "Citizen", queryString).Result;
                if (response != null)
                {
                    CitizenResponse objectContent = JsonConvert.DeserializeObject<CitizenResponse>(response);
                    if (objectContent?.content != null)
                    {
                        foreach (CitizenContent content in objectContent.content)
                        {
                            if (abortRequest)
                            {
                                break;
                            }
                            if (!string.IsNullOrWhiteSpace(content.key) && !string.IsNullOrWhiteSpace(content.fields.identifier))
                            {
                                CitizenDto citizenDto = new CitizenDto();
                                citizenDto = content?.MapToCitizenEntity();
                                citizens.Add(citizenDto);
                            }
                            else
                            {
                                Logger.Warn("Citizen identifier or key not found");
                            }
                            // Entries without a key or an identifier are logged and skipped, but
                            // they still advance the progress count.
                            ProgressChanged(new ProgressEventArgs(++current, count, ProgressAction.Download, startDateTime, ProgressStatus.Started));
                        }
                    }
                    else
                        Logger.Debug("No citizens found.");
                }
                ProgressChanged(new ProgressEventArgs(current, count, ProgressAction.Download, startDateTime, ProgressStatus.Success));
            }
            catch (Exception)
            {
                ProgressChanged(new ProgressEventArgs(current, count, ProgressAction.Download, startDateTime, ProgressStatus.Exception, 0, "Please refer JIA logs for more details.", true));
                throw;
            }
            return citizens;
        }

        /// <summary>
        /// Gets the company entities via the top limit
        /// </summary>
        /// <param name="count">The count to limit the result filters to into top</param>
        /// <returns>Returns the collection of company entities</returns>
        private List<CompanyDto> GetTopCompanyEntities(int count)
        {
            List<CompanyDto> companies = new List<CompanyDto>();
            int current = 0;
            DateTime startDateTime = DateTime.Now;
            ProgressChanged(new ProgressEventArgs(0, count, ProgressAction.Download, startDateTime, ProgressStatus.Started));
            if (abortRequest)
                return companies;
            try
            {
                string queryString = string.Format("Top={0}", count);
                string response = restClientBasic.GetAsync(CompanyCollectionIdentifier, "CompanyNHR", queryString).Result;
                if (response != null)
                {
                    CompanyResponse objectContent = JsonConvert.DeserializeObject<CompanyResponse>(response);
                    if (objectContent?.content != null)
                    {
                        foreach (CompanyContent content in objectContent.content)
                        {
                            if (abortRequest)
                            {
                                break;
                            }
                            // Here invalid entries are skipped without a warning, unlike in the
                            // citizen listing.
                            if (!string.IsNullOrWhiteSpace(content.key) && !string.IsNullOrWhiteSpace(content.fields.identifier))
                            {
                                CompanyDto companyDto = new CompanyDto();
                                companyDto = content?.MapToCompanyEntity();
                                companies.Add(companyDto);
                            }
                            ProgressChanged(new ProgressEventArgs(++current, count, ProgressAction.Download, startDateTime, ProgressStatus.Started));
                        }
                    }
                    else
                        Logger.Debug("No companies found.");
                }
                ProgressChanged(new ProgressEventArgs(current, count, ProgressAction.Download, startDateTime, ProgressStatus.Success));
            }
            catch (Exception)
            {
                ProgressChanged(new ProgressEventArgs(current, count, ProgressAction.Download, startDateTime, ProgressStatus.Exception, 0, "Please refer JIA logs for more details.", true));
                throw;
            }
            return companies;
        }

        public void Dispose()
        {
            // Without this line the static OnAbort event would keep a reference to this instance
            // and keep calling it after disposal.
            OnAbort -= StopExecution;
        }
        #endregion
    }
}
