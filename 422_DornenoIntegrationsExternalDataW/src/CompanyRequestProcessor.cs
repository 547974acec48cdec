/*
 * Handles company searches in two forms. A structured search converts the filter to a company
 * filter and drops results without an identifier. A unique-id search consults a 30-second per-user
 * cache before querying. Both go through the private Query method, which waits on the data
 * provider service and maps each company DTO to an entity using the company collection identifier.
 * Settings has to be assigned before use, because every method reads it. No custom-properties
 * string and no underage option are sent with these requests.
 */
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.DataService;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.ConnectEDI;
using log4net;
using System;
using System.Linq;
using System.ServiceModel;

namespace Dorneno.Integrations.ExternalData.Wcf
{
    /// <summary>
    /// Processor for all requests for Company queryable entity
    /// </summary>
    public class CompanyRequestProcessor : IRequestProcessor
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CompanyRequestProcessor));

        /// <summary>
        /// Settings in operation
        /// </summary>
        public ConnectSettings Settings
        {
            get;
            set;
        }

        /// <summary>
        /// Process request for structured search against Company queryable entity
        /// </summary>
        /// <param name="request">request</param>
        /// <returns></returns>
        public SearchResult ProcessRequest(StructuredSearch request)
        {
            var searchResult = new SearchResult();

            try
            {
                Logger.InfoFormat("Received Company query request from Connect [UserName={0}]...", request.UserName);

                // StrictSearch is passed into the company filter conversion. The search runs only
                // if the resulting filter has at least one condition.
                var filter = request.Filter.ToCompanyFilter(Settings.StrictSearch);

                if (filter.Conditions != null && filter.Conditions.Any())
                {
                    searchResult = Query(new StructuredSearchDto
                    {
                        EntityType = QueryableEntityType.Company,
                        Filter = filter,
                        Id = request.SessionId,
                        UserName = request.UserName,
                        Settings = Settings.GetEdpSettings()
                    });

                    Logger.DebugFormat("Removing companies without Identifier...");
                    // Companies with a blank or whitespace Identifier are removed. For example,
                    // five results with two blank identifiers return three.
                    searchResult.Entities = searchResult.Entities.Where(x => !string.IsNullOrWhiteSpace(x.Identifier)).ToList();
                    if (searchResult.Entities == null || !searchResult.Entities.Any())
                    {
                        // If no company remains, a localized no-result fault is thrown. The catch
                        // below passes it through unchanged.
                        throw new FaultException(StringsManager.GetString("COMPANY_NORESULT", Settings.DefaultLanguage));
                    }
                    Logger.InfoFormat("Compnay query request processed successfully. Found Company={0}", searchResult.Entities.Count);
                }
                else
                {
                    // No query is made here, and the returned SearchResult has no Entities list
                    // set.
                    Logger.ErrorFormat("No search condition found or the provided conditions might be invalid.");
                }
            }
            catch (FaultException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Exceptions that are not faults are logged and reported only as the localized
                // generic company error.
                throw new FaultException(StringsManager.GetString("COMPANY_UNKNOWNERROR", Settings.DefaultLanguage));
            }

            return searchResult;
        }

        /// <summary>
        /// Process request for unique ID search against Company queryable entity
        /// </summary>
        /// <param name="request">request</param>
        /// <returns>Entity corresponding to unique id</returns>
        public Entity ProcessRequest(UniqueIdSearch request)
        {
            Entity entity;

            try
            {
                Logger.InfoFormat("Received retrieve company request [Id={0} UserName={1}]...", request.Id, request.UserName);

                // The key is built from the requested id and the user name, so a cached company is
                // reused only for the same user.
                var key1 = CacheManager.CreateKey("_", "COMPANY_ID", request.Id, request.UserName);
                entity = CacheManager.Get<Entity>(key1);
                if (!(entity is null))
                {
                    Logger.Info($"Found cached comapny [Id='{request.Id}' UserName='{request.UserName}'].");
                    return entity;
                }

                // On a cache miss, one id is sent to the data service, and the first mapped entity
                // is taken as the answer.
                var searchResult = Query(new UniqueIdSearchDto
                {
                    Id = request.SessionId,
                    UserName = request.UserName,
                    EntityType = QueryableEntityType.Company,
                    Ids = new System.Collections.Generic.List<string> { request.Id },
                    Settings = Settings.GetEdpSettings()
                });

                entity = searchResult?.Entities?.FirstOrDefault();
                if (!(entity is null))
                {
                    // The entity is stored under two keys, one for the requested id and one for
                    // the identifier returned by the service. Each expires 30 seconds after being
                    // set, so a lookup by either value for the same user within that time is
                    // served from the cache.
                    var key2 = CacheManager.CreateKey("_", "COMPANY_ID", entity.Identifier, request.UserName);
                    CacheManager.SetWithAbsoluteExpiration(key1, entity, TimeSpan.FromSeconds(30));
                    CacheManager.SetWithAbsoluteExpiration(key2, entity, TimeSpan.FromSeconds(30));
                    Logger.Debug($"Cached citizen with key1={key1} and key2={key2}");
                }
                else
                {
                    // Nothing found is not an error to the caller; null is returned after logging.
                    Logger.ErrorFormat("No company found for Id='{0}'.", request.Id);
                }
            }
            catch (Exception ex)
            {
                // Any exception in this method, a fault or not, becomes the generic localized
                // company error fault.
                Logger.Error(ex);
                throw new FaultException(StringsManager.GetString("COMPANY_UNKNOWNERROR", Settings.DefaultLanguage));
            }

            return entity;
        }

        /// <summary>
        /// Returns introduction text
        /// </summary>
        /// <param name="language">Provided Language</param>
        /// <returns>Introduction Text</returns>
        public string GetIntroductionText(string language)
        {
            // The requested language is tried first. The default language is used when that entry
            // is missing or blank.
            return StringsManager.GetString("COMPANY_INTRODUCTIONTEXT", language, Settings.DefaultLanguage);
        }

        /// <summary>
        /// Returns searchable properties
        /// </summary>
        /// <returns>Searchable Properties</returns>
        public string GetSearchableProperties()
        {
            return Settings.CompanySearchableProperties;
        }

        #region private

        /// <summary>
        /// Query data service and maps result to connect entity
        /// </summary>
        /// <param name="searchDto"></param>
        /// <returns>List entities</returns>
        private SearchResult Query(SearchRequestDto searchDto)
        {
            var result = new SearchResult();

            result.Entities = new System.Collections.Generic.List<Entity>();

            // The task is blocked on with Wait(). A failure surfaces as an AggregateException,
            // which the callers' general catch turns into the generic fault.
            var searchTask = DataProviderService.Instance.Query(searchDto);
            searchTask.Wait();
            var searchResultDto = searchTask.Result;
            if (searchResultDto != null && searchResultDto.Result.Any()) {
                // Each DTO is cast to CompanyDto, so a DTO of another type throws
                // InvalidCastException. HasMoreRecords keeps its default false when the service
                // returns no results.
                result.Entities.AddRange(searchResultDto.Result.Select(baseDto => ((CompanyDto)baseDto).ToConnectEntity(this.Settings.CompanyCollectionIdentifier)));
                result.HasMoreRecords = searchResultDto.HasMoreRecords;
            }

            return result;
        }

        #endregion private
    }
}
