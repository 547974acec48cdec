/*
 * Answers citizen searches for the service. A structured search turns the incoming filter into a
 * citizen filter. A unique-id search first checks a short-lived per-user cache. Both paths build a
 * request DTO holding the session id, the user name and the data-service options from the
 * settings. They pass it, with a fixed custom-tables string, to the private Query method. Query
 * blocks on the shared data provider service and maps each returned citizen DTO to an entity.
 * Settings must be assigned before any call, because every method reads it. Exceptions that are
 * not faults are logged and replaced with a localized fault.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.DataService;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.ConnectEDI;
using VelviVia.Entities;
using VelviVia.EDI.Interface;
using log4net;
using Dorneno.Integrations.Common.Caching;

namespace Dorneno.Integrations.ExternalData.Wcf
{
    /// <summary>
    /// Processor for all requests for Citizen queryable entity
    /// </summary>
    public class CitizenRequestProcessor : IRequestProcessor
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CitizenRequestProcessor));

        /// <summary>
        /// Settings in operation
        /// </summary>
        public ConnectSettings Settings
        {
            get;
            set;
        }

        /// <summary>
        /// Process request for structured search against Citizen queryable entity
        /// </summary>
        /// <param name="request">request</param>
        /// <returns></returns>
        public SearchResult ProcessRequest(StructuredSearch request)
        {
            var searchResult = new SearchResult();
            try
            {
                Logger.InfoFormat("Received Citizen query request from Connect [UserName={0}]...", request.UserName);

                // The StrictSearch setting goes into the filter conversion. When the converted
                // filter has no conditions, the search is not run at all.
                var filter = request.Filter.ToCitizenFilter(Settings.StrictSearch);

                if (filter.Conditions != null && filter.Conditions.Any())
                {
                    // EnableUnderageSearch is nullable, and an unset value counts as false.
                    // Underage citizens are included only when the setting is explicitly true.
                    if (Settings.EnableUnderageSearch ?? false)
                    {
                        filter.IncludeUnderage = true;
                    }
                    // The custom-tables string is passed unchanged to the data service as its
                    // customProperties argument.
                    searchResult = Query(new StructuredSearchDto
                    {
                        EntityType = QueryableEntityType.Citizen,
                        Filter = filter,
                        Id = request.SessionId,
                        UserName = request.UserName,
                        Settings = Settings.GetEdpSettings()
                    }
                    , "EDI_SERV_CUSTOM_TABLES=PRS GBA_GEMEENTE_DESC COM CCD LND RND PLP NTN TTH BPV BPP MIN");

                    Logger.DebugFormat("Removing citizens without Identifier...");
                    // Results whose Identifier is null, empty or whitespace are dropped. For
                    // example, three returned citizens of which one has a blank Identifier leave
                    // two.
                    searchResult.Entities = searchResult.Entities.Where(x => !string.IsNullOrWhiteSpace(x.Identifier)).ToList();
                    // If nothing is left after filtering, a localized no-result fault is thrown
                    // instead of returning an empty list, even when the service did return
                    // records.
                    if (searchResult.Entities == null || !searchResult.Entities.Any())
                    {
                        throw new FaultException(StringsManager.GetString("CITIZEN_NORESULT", Settings.DefaultLanguage));
                    }
                    Logger.InfoFormat("Request processed successfully. Found Citizen={0}", searchResult.Entities.Count);
                }
                else
                {
                    // In this branch nothing is queried, and the returned SearchResult keeps its
                    // Entities property unset.
                    Logger.ErrorFormat("No search condition found or the provided conditions might be invalid.");
                }
            }
            catch (FaultException)
            {
                // Faults, including the no-result fault above, pass through unchanged so their
                // localized text reaches the caller.
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Any other exception is logged and replaced by the localized generic error fault,
                // so internal exception details are not returned.
                throw new FaultException(StringsManager.GetString("CITIZEN_UNKNOWNERROR", Settings.DefaultLanguage));
            }
            return searchResult;
        }

        /// <summary>
        /// Process request for unique ID search against Citizen queryable entity
        /// </summary>
        /// <param name="request">request</param>
        /// <returns>Entity corresponding to unique id</returns>
        public Entity ProcessRequest(UniqueIdSearch request)
        {
            Entity entity = null;

            try
            {
                Logger.InfoFormat("Received retrieve citizen request [Id={0} UserName={1}]...", request.Id, request.UserName);
                // The key combines the requested id with the user name, so each user has separate
                // cache entries.
                var key1 = CacheManager.CreateKey("_", "CITIZEN_ID", request.Id, request.UserName);
                entity = CacheManager.Get<Entity>(key1);
                if (entity != null)
                {
                    Logger.Info($"Found cached citizen [Id='{request.Id}' UserName='{request.UserName}'].");
                    return entity;
                }

                // On a cache miss, a request with a single id is sent, and only the first returned
                // entity is used.
                var searchResult = Query(new UniqueIdSearchDto
                {
                    Id = request.SessionId,
                    UserName = request.UserName,
                    EntityType = QueryableEntityType.Citizen,
                    Ids = new List<string> { request.Id },
                    Settings = Settings.GetEdpSettings()
                }, "EDI_SERV_CUSTOM_TABLES=PRS GBA_GEMEENTE_DESC COM CCD LND RND PLP NTN TTH BPV BPP MIN");

                entity = searchResult?.Entities?.FirstOrDefault();

                if (entity != null)
                {
                    // The second key uses the identifier on the returned entity, which can differ
                    // from the requested id. Both keys expire after 30 seconds. A repeat lookup by
                    // either id for the same user within that window skips the data service.
                    var key2 = CacheManager.CreateKey("_", "CITIZEN_ID", entity.Identifier, request.UserName);
                    CacheManager.SetWithAbsoluteExpiration(key1, entity, TimeSpan.FromSeconds(30));
                    CacheManager.SetWithAbsoluteExpiration(key2, entity, TimeSpan.FromSeconds(30));
                    Logger.Debug($"Cached citizen with key1={key1} and key2={key2}");
                }
                else
                {
                    // A miss is only logged, and the method returns null rather than a fault.
                    Logger.ErrorFormat("No citizen found for Id='{0}'.", request.Id);
                }
            }
            catch (Exception ex)
            {
                // Every exception here, faults included, is replaced by the generic localized
                // error fault.
                Logger.Error(ex);
                throw new FaultException(StringsManager.GetString("CITIZEN_UNKNOWNERROR", Settings.DefaultLanguage));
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
            // The text is looked up in the requested language. If that entry is missing or blank,
            // the default language is used. An unknown key gives an empty string.
            return StringsManager.GetString("CITIZEN_INTRODUCTIONTEXT", language, Settings.DefaultLanguage);
        }

        /// <summary>
        /// Returns searchable properties
        /// </summary>
        /// <returns>Searchable Properties</returns>
        public string GetSearchableProperties()
        {
            return Settings.CitizenSearchableProperties;
        }

        #region private

        /// <summary>
        /// Query data service and maps result to connect entity
        /// </summary>
        /// <param name="searchDto"></param>
        /// <returns>List entities</returns>
        private SearchResult Query(SearchRequestDto searchDto, string customProperties = null)
        {
            var result = new SearchResult();

            // Entities starts as an empty list, so callers can filter it even when the service
            // returns nothing.
            result.Entities = new List<Entity>();

            // The asynchronous data service call is waited on synchronously.
            // GetAwaiter().GetResult() rethrows the original exception rather than an
            // AggregateException.
            var searchResultDto = DataProviderService.Instance.Query(searchDto, customProperties).GetAwaiter().GetResult();
            if (searchResultDto != null && searchResultDto.Result.Any())
            {
                // Each result DTO is cast to CitizenDto. A DTO of another type throws
                // InvalidCastException, which the public methods turn into the generic fault.
                // HasMoreRecords is copied only when there is at least one result; otherwise it
                // stays false.
                result.Entities.AddRange(searchResultDto.Result.Select(baseDto => ((CitizenDto)baseDto).ToConnectEntity(this.Settings.CitizenCollectionIdentifier)));
                result.HasMoreRecords = searchResultDto.HasMoreRecords;
            }

            return result;
        }

        #endregion private
    }
}
