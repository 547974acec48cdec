/*
 * Exposes HTTP endpoints that list, look up, subscribe, unsubscribe and delete citizen and company
 * records of a configured instance, grouped into a session by a client-held token. The list
 * endpoints fetch records through RestAPIService, save the full lists in the item cleanup store
 * under '{token}_citizen' or '{token}_company', and return a total count plus at most ten preview
 * rows. The bulk and delete endpoints read those saved lists back, so a list call with the same
 * token must come first. Single lookups cache one DTO that Subscribe and Unsubscribe then consume.
 * Long-running work reports through progress events, which are turned into JSON and stored by
 * ProgressService under the token.
 */
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.Dtos.Events;
using Dorneno.Integrations.Admin.Models.Extension;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Configuration;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using Dorneno.Integrations.Common.Caching;
using log4net;

namespace Dorneno.Integration.Admin.Web.Controller
{
    /// <summary>
    /// Every service object here is built fresh by the Initialize helpers for each call, so the
    /// event handlers attached in an action belong only to that call's objects.
    /// </summary>
    public class CleanUpController : BaseController
    {
        /// <summary>
        /// Both are created in the constructor from the base controller's Context.
        /// configurationService supplies per-instance settings to each RestAPIService, and
        /// progressService stores the progress JSON written by ProgressChanged.
        /// </summary>
        private ConfigurationService configurationService;
        private ProgressService progressService;
        private static readonly ILog logger = LogManager.GetLogger(typeof(CleanUpController));
        /// <summary>
        /// Web API creates a controller per request, so these services are not shared between
        /// requests.
        /// </summary>
        public CleanUpController()
        {
            configurationService = new ConfigurationService(Context);
            progressService = new ProgressService(Context);
        }

        /// <summary>
        /// Issues the session key that the other endpoints take. It is a new GUID in "N" format,
        /// which is 32 hex digits with no hyphens, and it becomes the prefix of keys such as
        /// '{token}_citizen' and the key for progress records. If generation throws, the error is
        /// logged and an empty string is returned.
        /// </summary>
        [HttpGet]
        [Route("api/cleanup/token")]
        public string GetToken()
        {
            string token = string.Empty;
            try
            {
                token = Guid.NewGuid().ToString("N");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return token;
        }

        /// <summary>
        /// Looks up one citizen or company by identifier and returns it as a CleanUpDto. The raw
        /// DTO is also cached under the token-prefixed key, so Subscribe and Unsubscribe can act on
        /// it later with the same token. An EntityType other than Citizen or Company, such as All,
        /// matches neither branch and answers 200 with a null body.
        /// </summary>
        [HttpGet]
        [Route("api/cleanup/entity/{token}/{instanceId}/{entityType}/{identifier}")]
        public IHttpActionResult GetEntity(string token, string instanceId, string entityType, string identifier)
        {
            try
            {
                CleanUpDto result = null;

                // This TryParse overload is case sensitive and also accepts numeric strings. A
                // failure is caught below and answered with 500.
                if (!Enum.TryParse(entityType, out EntityType entityTypeInfo)) throw new Exception("Provided Entity Type is not valid.");

                // The client is configured for instanceId, so an unknown instance fails inside the
                // configuration lookup and also ends as a 500.
                RestAPIService restAPIService = InitializeRestAPIService(instanceId, token);

                if (entityTypeInfo == EntityType.Citizen)
                {
                    var citizen = restAPIService.GetCitizenEntity(identifier);
                    // The null-conditional gives a null result for an unknown identifier, and the
                    // cache write below still runs with that null value.
                    result = citizen?.ToCleanUpDto();

                    //save to cache
                    string CITIZEN_CACHE_KEY = $"{token}_citizen";
                    // new TimeSpan(1,0,0,0) is one day. A later GetEntity with the same token and
                    // type writes to the same key, so Subscribe and Unsubscribe act on the entity
                    // most recently looked up.
                    CacheManager.SetWithSlidingExpiration(CITIZEN_CACHE_KEY, citizen, new TimeSpan(1,0,0,0));
                }
                else if (entityTypeInfo == EntityType.Company)
                {
                    var company = restAPIService.GetCompanyEntity(identifier);
                    result = company?.ToCleanUpDto();

                    //save to cache
                    string COMPANY_CACHE_KEY = $"{token}_company";
                    CacheManager.SetWithSlidingExpiration(COMPANY_CACHE_KEY, company, new TimeSpan(1, 0, 0, 0));
                }

                return Ok(result);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Takes the same path as GetAllEntities, since both call GetRecords with RecordType.All.
        /// This one does not log the count.
        /// </summary>
        [HttpGet]
        [Route("api/cleanup/entities/{token}/{instanceId}/{entityType}")]
        public IHttpActionResult GetEntities(string token, string instanceId, string entityType)
        {
            try
            {
                CleanupData result = GetRecords(token, instanceId, entityType, RecordType.All);
                return Ok(result);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Besides returning the preview, GetRecords rewrites the item cleanup store with the full
        /// active list, and the bulk endpoints then read that list.
        /// </summary>
        [HttpGet]
        [Route("api/cleanup/activeEntities/{token}/{instanceId}/{entityType}")]
        public IHttpActionResult GetActiveEntities(string token, string instanceId, string entityType)
        {
            try
            {
                CleanupData result = GetRecords(token, instanceId, entityType, RecordType.Active);
                // result cannot be null here, because GetRecords either returns a new CleanupData
                // or throws.
                logger.DebugFormat("Total Records Retrieved:{0}", result.TotalCount);
                return Ok(result);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Fetches inactive records the same way, and the stored list then holds the inactive set
        /// for later bulk calls.
        /// </summary>
        [HttpGet]
        [Route("api/cleanup/inActiveEntities/{token}/{instanceId}/{entityType}")]
        public IHttpActionResult GetInActiveEntities(string token, string instanceId, string entityType)
        {
            try
            {
                CleanupData result = GetRecords(token, instanceId, entityType, RecordType.Inactive);
                logger.DebugFormat("Total Records Retrieved:{0}", result.TotalCount);
                return Ok(result);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }


        /// <summary>
        /// Call this with the same token and type before DeleteOrphanEntities, because that
        /// endpoint deletes whatever list GetRecords last stored.
        /// </summary>
        [HttpGet]
        [Route("api/cleanup/orphanEntities/{token}/{instanceId}/{entityType}")]
        public IHttpActionResult GetOrphanEntities(string token, string instanceId, string entityType)
        {
            try
            {
                CleanupData result = GetRecords(token, instanceId, entityType, RecordType.Orphan);
                return Ok(result);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Deletes through the REST service every record that the last list call stored under the
        /// token-prefixed key. Only Citizen and Company act here: All passes validation but matches
        /// neither branch and returns true without deleting. Any failure, validation included,
        /// answers 404.
        /// </summary>
        [HttpPost]
        [Route("api/cleanup/deleteOrphanEntities/{token}/{instanceId}/{entityType}")]
        public IHttpActionResult DeleteOrphanEntities(string token, string instanceId, string entityType)
        {
            try
            {
                var restAPIService = InitializeRestAPIService(instanceId, token);
                var cleanupService = InitializeCleanupService(token);
                var itemCleanupService = InitializeItemCleanupService();

                // REST progress is routed to ProgressChanged, so ProgressService stores it under
                // this token while the deletion runs.
                restAPIService.OnApiProgressChanged += (ProgressEventArgs e) => { ProgressChanged(token, e); };

                if (string.IsNullOrEmpty(instanceId)) throw new Exception("InstanceId is blank.");
                if (!Enum.TryParse(entityType, out EntityType entityTypeInfo)) throw new Exception("Provided Entity Type is not valid.");

                cleanupService.OnCleanupProgressChanged += (ProgressEventArgs e) => { ProgressChanged(token, e); };

                if (entityTypeInfo == EntityType.Citizen)
                {
                    var cacheKey = $"{token}_citizen";
                    // The stored rows are mapped back to CitizenDto before being handed to
                    // DeleteCitizens.
                    IList<CitizenDto> citizenDtos = itemCleanupService.GetEntitiesFromItemCleanup(cacheKey, entityTypeInfo).MapEntityToCitizenDto();
                    if (citizenDtos == null) throw new Exception("Citizen not found.");

                    restAPIService.DeleteCitizens(citizenDtos);
                }
                // This is a separate if rather than an else, but the two types exclude each other,
                // so at most one branch runs.
                if (entityTypeInfo == EntityType.Company)
                {
                    var cacheKey = $"{token}_company";
                    IList<CompanyDto> companyDtos = itemCleanupService.GetEntitiesFromItemCleanup(cacheKey, entityTypeInfo).MapEntityToCompanyDto();

                    if (companyDtos == null) throw new Exception("Company not found");
                    restAPIService.DeleteCompanies(companyDtos);
                }
                return Ok(true);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return NotFound();
            }
        }

        [HttpGet]
        [Route("api/cleanup/incosistentEntities/{token}/{instanceId}/{entityType}")]
        public IHttpActionResult GetIncosistentEntities(string token, string instanceId, string entityType)
        {
            return Ok();
        }

        /// <summary>
        /// Takes the same path as GetEntities and also logs the total at debug level.
        /// </summary>
        [HttpGet]
        [Route("api/cleanup/allEntities/{token}/{instanceId}/{entityType}")]
        public IHttpActionResult GetAllEntities(string token, string instanceId, string entityType)
        {
            try
            {
                CleanupData result = GetRecords(token, instanceId, entityType, RecordType.All);
                logger.DebugFormat("Total Records Retrieved:{0}", result.TotalCount);
                return Ok(result);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }


        /// <summary>
        /// The route has no placeholders, so token, instanceId, entityType and recordType bind from
        /// the query string. Subscribes every record stored for the token by the last list call.
        /// With All, the citizen pass runs before the company pass, so a missing company list
        /// answers 404 after the citizens have already been subscribed.
        /// </summary>
        [HttpPost]
        [Route("api/cleanup/bulkSubscribe")]
        public IHttpActionResult BulkSubscribe(string token, string instanceId, string entityType, string recordType)
        {
            try
            {
                var cleanupService = InitializeCleanupService(token);
                var itemCleanupService = InitializeItemCleanupService();

                if (string.IsNullOrEmpty(instanceId)) throw new Exception("InstanceId is blank.");
                if (!Enum.TryParse(entityType, out EntityType entityTypeEnum)) throw new Exception("Provided Entity Type is not valid.");
                // recordType must name a RecordType, or the call fails with 404.
                if (!Enum.TryParse(recordType, out RecordType recordTypeEnum)) throw new Exception("Provided Record Type is not valid.");

                cleanupService.OnCleanupProgressChanged += (ProgressEventArgs e) => { ProgressChanged(token, e); };

                if (entityTypeEnum == EntityType.Citizen || entityTypeEnum == EntityType.All)
                {
                    var cacheKey = $"{token}_citizen";
                    // EntityType.Citizen is passed explicitly here, because entityTypeEnum may be
                    // All.
                    IList<CitizenDto> citizenDtos = itemCleanupService.GetEntitiesFromItemCleanup(cacheKey, EntityType.Citizen).MapEntityToCitizenDto();
                    if (citizenDtos == null) throw new Exception("No citizen records found in database.");

                    cleanupService.SubscribeCitizenEntities(instanceId, citizenDtos);
                }
                if (entityTypeEnum == EntityType.Company || entityTypeEnum == EntityType.All)
                {
                    var cacheKey = $"{token}_company";
                    IList<CompanyDto> companyDtos = itemCleanupService.GetEntitiesFromItemCleanup(cacheKey, EntityType.Company).MapEntityToCompanyDto();
                    if (companyDtos == null) throw new Exception("No company records found in database.");

                    cleanupService.SubscribeCompanyEntities(instanceId, companyDtos);
                }

                return Ok();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return NotFound();
            }
        }

        /// <summary>
        /// Mirrors BulkSubscribe but calls the Unsubscribe methods and returns true. It uses the
        /// same query-string binding, store lookup and citizen-then-company order, so a failure in
        /// the company pass leaves the citizens already unsubscribed.
        /// </summary>
        [HttpPost]
        [Route("api/cleanup/bulkUnsubscribe")]
        public IHttpActionResult BulkUnsubscribe(string token, string instanceId, string entityType, string recordType)
        {
            try
            {
                var cleanupService = InitializeCleanupService(token);
                var itemCleanupService = InitializeItemCleanupService();

                if (string.IsNullOrEmpty(instanceId)) throw new Exception("InstanceId is blank.");
                if (!Enum.TryParse(entityType, out EntityType entityTypeEnum)) throw new Exception("Provided Entity Type is not valid.");
                if (!Enum.TryParse(recordType, out RecordType recordTypeEnum)) throw new Exception("Provided record Type is not valid.");

                cleanupService.OnCleanupProgressChanged += (ProgressEventArgs e) => { ProgressChanged(token, e); };
                
                if (entityTypeEnum == EntityType.Citizen || entityTypeEnum == EntityType.All)
                {
                    var cacheKey = $"{token}_citizen";
                    IList<CitizenDto> citizenDtos = itemCleanupService.GetEntitiesFromItemCleanup(cacheKey, EntityType.Citizen).MapEntityToCitizenDto();
                    if (citizenDtos == null) throw new Exception("No citizens data found.");

                    cleanupService.UnsubscribeCitizenEntities(instanceId, citizenDtos);
                }
                if (entityTypeEnum == EntityType.Company || entityTypeEnum == EntityType.All)
                {
                    var cacheKey = $"{token}_company";
                    IList<CompanyDto> companyDtos = itemCleanupService.GetEntitiesFromItemCleanup(cacheKey, EntityType.Company).MapEntityToCompanyDto();
                    if (companyDtos == null) throw new Exception("No companies data found.");

                    cleanupService.UnsubscribeCompanyEntities(instanceId, companyDtos);
                }

                return Ok(true);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return NotFound();
            }
        }

        /// <summary>
        /// Acts on the single entity that GetEntity cached under this token, so GetEntity must be
        /// called first. The cache entry is deleted only after SubscribeCitizen returns, so a
        /// failed subscribe keeps the entry for a retry. After a success, a repeat call answers 404
        /// until GetEntity runs again.
        /// </summary>
        [HttpPost]
        [Route("api/cleanup/subscribe")]
        public IHttpActionResult Subscribe(string token, string instanceId, string entityType)
        {
            try
            {
                var cleanupService = InitializeCleanupService(token);

                if (string.IsNullOrEmpty(instanceId)) throw new Exception("InstanceId is blank.");
                if (!Enum.TryParse(entityType, out EntityType entityTypeEnum)) throw new Exception("Provided Entity Type is not valid.");

                cleanupService.OnCleanupProgressChanged += (ProgressEventArgs e) => { ProgressChanged(token, e); };

                if (entityTypeEnum == EntityType.Citizen)
                {
                    var cacheKey = $"{token}_citizen";
                    // This is a single CitizenDto, not a list. It is the object GetEntity stored,
                    // not the rows in the item cleanup store.
                    CitizenDto citizenDtos = CacheManager.Get<CitizenDto>(cacheKey);
                    if (citizenDtos == null) throw new Exception("Citizen not found.");

                    cleanupService.SubscribeCitizen(instanceId, citizenDtos);
                    CacheManager.Delete(cacheKey);
                }
                if (entityTypeEnum == EntityType.Company)
                {
                    var cacheKey = $"{token}_company";
                    CompanyDto companyDtos = CacheManager.Get<CompanyDto>(cacheKey);
                    if (companyDtos == null) throw new Exception("Company not found");

                    cleanupService.SubscribeCompany(instanceId, companyDtos);
                    CacheManager.Delete(cacheKey);
                }

                return Ok(true);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return NotFound();
            }
        }

        /// <summary>
        /// Follows the same flow as Subscribe with the Unsubscribe calls. It consumes the entity
        /// cached by GetEntity and deletes the cache entry only after the call succeeds.
        /// </summary>
        [HttpPost]
        [Route("api/cleanup/unsubscribe")]
        public IHttpActionResult Unsubscribe(string token, string instanceId, string entityType)
        {
            try
            {
                var cleanupService = InitializeCleanupService(token);

                if (string.IsNullOrEmpty(instanceId)) throw new Exception("InstanceId is blank.");
                if (!Enum.TryParse(entityType, out EntityType entityTypeEnum)) throw new Exception("Provided Entity Type is not valid.");

                cleanupService.OnCleanupProgressChanged += (ProgressEventArgs e) => { ProgressChanged(token, e); };

                if (entityTypeEnum == EntityType.Citizen)
                {
                    var cacheKey = $"{token}_citizen";
                    CitizenDto citizenDtos = CacheManager.Get<CitizenDto>(cacheKey);
                    if (citizenDtos == null) throw new Exception("Citizen not found.");

                    cleanupService.UnsubscribeCitizen(instanceId, citizenDtos);
                    CacheManager.Delete(cacheKey);
                }
                if (entityTypeEnum == EntityType.Company)
                {
                    var cacheKey = $"{token}_company";
                    CompanyDto companyDtos = CacheManager.Get<CompanyDto>(cacheKey);
                    if (companyDtos == null) throw new Exception("Company not found");

                    cleanupService.UnsubscribeCompany(instanceId, companyDtos);
                    CacheManager.Delete(cacheKey);
                }

                return Ok(true);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return NotFound();
            }
        }

        [HttpPost]
        [Route("api/cleanup/reset")]
        public IHttpActionResult Reset(string token, string instanceId, string entityType, string recordType)
        {
            return Ok();
        }

        /// <summary>
        /// ClearRecords is called with no key or type, so neither token nor entityType shapes what
        /// is removed. Failures are logged and fall through to the 500 after the catch.
        /// </summary>
        [HttpPost]
        [Route("api/cleanup/clearItemCleanUpEntities")]
        public IHttpActionResult ClearItemCleanUpEntities(string token, string entityType)
        {
            try
            {
                ItemCleanupService itemCleanupService = InitializeItemCleanupService();
                itemCleanupService.ClearRecords();

                return Ok(true);

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return InternalServerError();
        }

        /// <summary>
        /// Removes the progress stored for this token through ProgressService. An empty token, or
        /// any error, answers 404.
        /// </summary>
        [HttpPost]
        [Route("api/cleanup/delete/progress/{token}")]
        public IHttpActionResult DeleteProgress(string token)
        {
            try
            {
                if (string.IsNullOrEmpty(token)) throw new Exception("Token is empty.");
                bool result = progressService.DeleteProgress(token);

                return Ok();

            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return NotFound();
            }
        }

        /// <summary>
        /// Builds the same preview as GetRecords, but from the item cleanup store rather than the
        /// REST service, so it shows what the last list call saved for this token. There is no
        /// try/catch here, so an invalid entityType throws out of the action and Web API answers
        /// 500.
        /// </summary>
        [HttpGet]
        [Route("api/cleanup/entities/fromcache/{token}/{instanceId}/{entityType}")]
        public IHttpActionResult GetEntitiesFromCache(string token, string instanceId, string entityType)
        {
            ItemCleanupService itemCleanupService = InitializeItemCleanupService();
            if (!Enum.TryParse(entityType, out EntityType entityTypeEnum)) throw new Exception($"Entity Type is not valid. EntityType:'{entityType}'");

            var result = new CleanupData();
            result.Records = new List<CleanUpDto>();

            // With All, each type contributes at most 5 rows, so the preview stays within 10. For
            // example, 23 stored citizens and 4 companies give TotalCount 27 and 5 + 4 = 9
            // Records.
            int maxRecords = entityTypeEnum == EntityType.All ? 5 : 10;

            if (entityTypeEnum == EntityType.Citizen || entityTypeEnum == EntityType.All)
            {
                var cacheKey = $"{token}_citizen";
                var citizenDtos = itemCleanupService.GetEntitiesFromItemCleanup(cacheKey, EntityType.Citizen).MapEntityToCitizenDto();

                if (citizenDtos != null)
                {
                    // TotalCount holds the full stored count, while Records holds only the capped
                    // preview.
                    result.TotalCount += citizenDtos.Count;
                    var top10Records = citizenDtos.Take(maxRecords).ToList();
                    result.Records.AddRange(top10Records.ToCleanUpDto());
                }
            }

            if (entityTypeEnum == EntityType.Company || entityTypeEnum == EntityType.All)
            {
                var cacheKey = $"{token}_company";
                var companyDtos = itemCleanupService.GetEntitiesFromItemCleanup(cacheKey, EntityType.Company).MapEntityToCompanyDto();

                if (companyDtos != null)
                {
                    result.TotalCount += companyDtos.Count;
                    var top10Records = companyDtos.Take(maxRecords).ToList();
                    result.Records.AddRange(top10Records.ToCleanUpDto());
                }
            }

            return Ok(result);
        }

        /// <summary>
        /// Both Stop methods are static and keyed only by the token, so no service instance from
        /// the running request is needed. Errors are logged and the response is 200 either way.
        /// </summary>
        [HttpPost]
        [Route("api/cleanup/stop/{token}/{instanceId}")]
        public IHttpActionResult StopExecution(string token, string instanceId)
        {
            try
            {
                RestAPIService.Stop(token);
                CleanUpService.Stop(token);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return Ok();
        }

        /// <summary>
        /// Answers an empty 200 and touches no state.
        /// </summary>
        [HttpPost]
        [Route("api/cleanup/keepAlive")]
        public IHttpActionResult KeepAlive()
        {
            return Ok();
        }

        #region Private Methods

        /// <summary>
        /// Fetches one citizen through a fresh RestAPIService and throws, with the identifier in
        /// the message, when the lookup returns null. GetEntity instead passes the null on.
        /// </summary>
        private CitizenDto GetCitizen(string instanceId, string identifier, string token)
        {
            var restAPIService = InitializeRestAPIService(instanceId, token);
            var citizens = new CitizenDto();

            citizens = restAPIService.GetCitizenEntity(identifier);
            if (citizens == null) throw new Exception($"No citizen found for identifier: {identifier}");

            return citizens;
        }

        /// <summary>
        /// The company counterpart of GetCitizen, with the same throw on a null lookup.
        /// </summary>
        private CompanyDto GetCompany(string instanceId, string identifier, string token)
        {
            var restAPIService = InitializeRestAPIService(instanceId, token);
            var companies = new CompanyDto();

            companies = restAPIService.GetCompanyEntity(identifier);
            if (companies == null) throw new Exception($"No company found for identifier: {identifier}");

            return companies;
        }

        /// <summary>
        /// Settings are resolved for instanceId and combined with Context and the token into a new
        /// REST client. A new client per call means handlers attached to OnApiProgressChanged do
        /// not pile up across calls.
        /// </summary>
        private RestAPIService InitializeRestAPIService(string instanceId, string token)
        {
            IConfigurationSettingManager settingManager = configurationService.GetConfigurationSettingsManager(instanceId);
            RestAPIService httpClientService = new RestAPIService(settingManager, configurationService, Context, token);

            return httpClientService;
        }

        /// <summary>
        /// Returns a new CleanUpService bound to the token. Callers attach their progress handler
        /// to OnCleanupProgressChanged on this instance.
        /// </summary>
        private CleanUpService InitializeCleanupService(string token)
        {
            CleanUpService cleanupService = new CleanUpService(Context, token);
            return cleanupService;
        }

        /// <summary>
        /// Takes no token, so rows are told apart only by the key strings passed to its methods.
        /// </summary>
        private ItemCleanupService InitializeItemCleanupService()
        {
            ItemCleanupService itemCleanupService = new ItemCleanupService(Context);
            return itemCleanupService;
        }

        /// <summary>
        /// Validates the input, fetches through GetCitizens and GetCompanies (which also write the
        /// full lists into the item cleanup store), and returns the total count plus a capped
        /// preview. Validation throws, and the calling actions answer that with 500.
        /// </summary>
        private CleanupData GetRecords(string token, string instanceId, string entityType, RecordType recordType)
        {
            var result = new CleanupData();
            result.Records = new List<CleanUpDto>();

            if (string.IsNullOrEmpty(instanceId)) throw new Exception("InstanceId is blank.");
            if (!Enum.TryParse(entityType, out EntityType entityTypeEnum)) throw new Exception("Provided Entity Type is not valid.");

            // The cap is 5 per type for All, so both types fit in 10 rows, and 10 otherwise. For
            // example, All with 12 citizens and 3 companies gives TotalCount 15 and 5 + 3 = 8
            // Records.
            int maxRecords = entityTypeEnum == EntityType.All ? 5 : 10;

            // Declared outside the citizen block so the company branch can store the citizens
            // again after GetCompanies clears the store.
            IList<CitizenDto> citizenDtos = null;

            if (entityTypeEnum == EntityType.Citizen || entityTypeEnum == EntityType.All)
            {
                citizenDtos = GetCitizens(token, instanceId, recordType);
                if (citizenDtos != null)
                {
                    result.TotalCount += citizenDtos.Count;
                    var top10Records = citizenDtos.Take(maxRecords).ToList();
                    result.Records.AddRange(top10Records.ToCleanUpDto());
                }
            }

            if (entityTypeEnum == EntityType.Company || entityTypeEnum == EntityType.All)
            {
                IList<CompanyDto> companyDtos = GetCompanies(token, instanceId, recordType);
                // GetCompanies clears the store, so citizen rows written above are added again.
                if (citizenDtos != null) InitializeItemCleanupService().AddEntitiesToItemCleanUp(citizenDtos.MapCitizenDtoToEntity($"{token}_citizen"));
                if (companyDtos != null)
                {
                    result.TotalCount += companyDtos.Count;
                    var top10Records = companyDtos.Take(maxRecords).ToList();
                    result.Records.AddRange(top10Records.ToCleanUpDto());
                }
            }

            return result;
        }

        /// <summary>
        /// Picks the REST query by recordType and routes its progress to ProgressChanged. It then
        /// replaces the store contents with the fetched citizens, tagged '{token}_citizen'.
        /// parameters goes straight to the REST call and defaults to null.
        /// </summary>
        private IList<CitizenDto> GetCitizens(string token, string instanceId, RecordType recordType, Parameters parameters = null)
        {
            var restAPIService = InitializeRestAPIService(instanceId, token);
            restAPIService.OnApiProgressChanged += (ProgressEventArgs e) => { ProgressChanged(token, e); };

            ItemCleanupService itemCleanupService = InitializeItemCleanupService();

            IList<CitizenDto> citizenDtos = new List<CitizenDto>();

            switch (recordType)
            {
                case RecordType.Active:
                    citizenDtos = restAPIService.GetActiveCitizenEntities(parameters); break;
                case RecordType.Inactive:
                    citizenDtos = restAPIService.GetInActiveCitizenEntities(parameters); break;
                case RecordType.Orphan:
                    citizenDtos = restAPIService.GetOrphanCitizenEntities(parameters); break;
                // Inconsistant falls through to All and fetches the full citizen list. A value
                // that matches no case keeps the empty list, so the store is cleared and nothing
                // is added.
                case RecordType.Inconsistant:
                case RecordType.All:
                    citizenDtos = restAPIService.GetCitizenEntities(parameters); break;
            }

            // ClearRecords empties the store before adding. With EntityType All, GetCompanies runs
            // after GetCitizens and its clear removes the citizen rows just written, so GetRecords
            // adds them again.
            itemCleanupService.ClearRecords();
            // The bulk endpoints and GetEntitiesFromCache read with this same key.
            string CITIZEN_CACHED_KEY = $"{token}_citizen";
            itemCleanupService.AddEntitiesToItemCleanUp(citizenDtos.MapCitizenDtoToEntity(CITIZEN_CACHED_KEY));

            return citizenDtos;
        }

        /// <summary>
        /// The company counterpart of GetCitizens, with the same record-type switch. The store is
        /// rewritten under '{token}_company', and that clear also removes any citizen rows.
        /// </summary>
        private IList<CompanyDto> GetCompanies(string token, string instanceId, RecordType recordType, Parameters parameters = null)
        {
            var restAPIService = InitializeRestAPIService(instanceId, token);
            restAPIService.OnApiProgressChanged += (ProgressEventArgs e) => { ProgressChanged(token, e); };

            ItemCleanupService itemCleanupService = InitializeItemCleanupService();

            IList<CompanyDto> companyDtos = new List<CompanyDto>();

            switch (recordType)
            {
                case RecordType.Active:
                    companyDtos = restAPIService.GetActiveCompanyEntities(parameters); break;
                case RecordType.Inactive:
                    companyDtos = restAPIService.GetInActiveCompanyEntities(parameters); break;
                case RecordType.Orphan:
                    companyDtos = restAPIService.GetOrphanCompanyEntities(parameters); break;
                case RecordType.Inconsistant:
                case RecordType.All:
                    companyDtos = restAPIService.GetCompanyEntities(parameters); break;
            }

            itemCleanupService.ClearRecords();
            string COMPANY_CACHED_KEY = $"{token}_company";
            itemCleanupService.AddEntitiesToItemCleanUp(companyDtos.MapCompanyDtoToEntity(COMPANY_CACHED_KEY));

            return companyDtos;
        }

        /// <summary>
        /// Turns a raw progress event into CleanUpProgressEventArgs with elapsed time and an
        /// estimate of time left. The result is serialized to JSON and handed to progressService
        /// under the token.
        /// </summary>
        private void ProgressChanged(string token, ProgressEventArgs args)
        {
            // The elapsed time is measured from the event's StartTime against the local clock.
            TimeSpan timeRunning = DateTime.Now.Subtract(args.StartTime);
            TimeSpan estimatedTimeLeft = new TimeSpan();

            int type = 0;

            // Failed records count as done, so the rate covers every record attempted.
            int totalRecordsProcessed = args.RecordsProcessed + args.FailedRecords;

            // With nothing yet done, the estimate stays zero, and the division below never sees
            // zero.
            if (totalRecordsProcessed != 0)
            {
                long averageTicksToProcessRecords = timeRunning.Ticks / (totalRecordsProcessed);
                int recordsLeft = args.TotalRecords - (totalRecordsProcessed);
                // For example, 40 s running with 18 processed and 2 failed gives 20 done at 2 s
                // each. With TotalRecords 100, 80 remain, so TimeLeft is 160 s, or 00:02:40.
                // recordsLeft is widened to long before the multiply.
                estimatedTimeLeft = TimeSpan.FromTicks(recordsLeft * averageTicksToProcessRecords);
            }

            // TimeRunning and TimeLeft are rebuilt from days, hours, minutes and seconds, which
            // drops milliseconds only.
            var progress = new CleanUpProgressEventArgs()
            {
                ActionType = args.ActionType,
                RecordsProcessed = args.RecordsProcessed,
                TotalRecords = args.TotalRecords,
                FailedRecords = args.FailedRecords,
                TimeRunning = new TimeSpan(timeRunning.Days, timeRunning.Hours, timeRunning.Minutes, timeRunning.Seconds),
                TimeLeft = new TimeSpan(estimatedTimeLeft.Days, estimatedTimeLeft.Hours, estimatedTimeLeft.Minutes, estimatedTimeLeft.Seconds),
                Message = args.Message,
                Status = args.Status,
                ErrorOccurred = args.ErrorOccurred,
                ActualRecordsCount = args.ActualRecordsCount
            };

            var progressJson = JsonConvert.SerializeObject(progress);

            // The JSON is stored under the token together with type 0 and a true flag.
            // DeleteProgress takes the same token.
            if(!string.IsNullOrEmpty(progressJson))progressService.SetProgress(progressJson, type, token,true);
        }

        #endregion
    }
}
