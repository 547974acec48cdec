/*
 * Serves BAG records to Connect in two ways: lookup by a single id, with a 30-second cache, and
 * structured filter queries. Both paths build a request DTO, block on
 * DataProviderService.Instance.Query and map each returned BagDto to a Connect entity through
 * BagMapper. Any exception is logged and replaced by a FaultException carrying a localized message
 * from GetFaultException. The one exception is a FaultException raised by the structured query
 * itself, which passes through unchanged. Settings must be assigned before any member is called,
 * because every path reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.Common;
using BusinessException = Dorneno.Integrations.Messaging.Exception.BusinessException;
using VelviVia.EDI.Interface;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.DataService;
using Dorneno.Integrations.ExternalData.Mappers.ConnectEDI;
using ConnectEntities = VelviVia.Entities;
using log4net;
using Dorneno.Integrations.Common.Caching;
using System.ServiceModel;

namespace Dorneno.Integrations.ExternalData.Wcf
{
    public class BagRequestProcessor : IRequestProcessor
    {
        private static readonly ILog Logger = log4net.LogManager.GetLogger(typeof (BagRequestProcessor));

        /// <summary>
        /// Supplies the default language, searchable properties, strict-search flag and collection
        /// identifier. It is null until the host assigns it.
        /// </summary>
        public ConnectSettings Settings { get; set; }

        public string GetIntroductionText(string language)
        {
            // The requested language is passed along with Settings.DefaultLanguage.
            return StringsManager.GetString("BAG_INTRODUCTIONTEXT", language, Settings.DefaultLanguage);
        }

        public string GetSearchableProperties()
        {
            Logger.Debug("BAG GetSearchableProperties  : Starts");
            // Returned exactly as read from configuration, without parsing.
            return Settings.BagSearchableProperties;
        }

        /// <summary>
        /// Looks in the cache first and queries the data provider only on a miss. Only a found
        /// entity is cached, so a missing id is looked up again on every call and the method
        /// returns null for it.
        /// </summary>
        public ConnectEntities.Entity ProcessRequest(UniqueIdSearch request)
        {
            ConnectEntities.Entity bagEntity;
            try
            {
                Logger.InfoFormat("Received retrieve BAG request [Id={0} UserName={1}]...",
                    request.Id, request.UserName);

                // Check if BAG object is in cache
                string cacheKey = CacheManager.CreateKey(
                    "_",
                    "BAG_ID",
                    request.Id,
                    request.UserName);

                bagEntity = CacheManager.Get<ConnectEntities.Entity>(cacheKey);

                if (bagEntity != null)
                {
                    Logger.Info("Found cached BAG object [Id='" + request.Id +
                                "' UserName='" + request.UserName + "'].");
                    return bagEntity;
                }

                // The DTO's Id carries the session id, while the requested BAG id goes into the
                // single-element Ids list.
                var searchDto = new UniqueIdSearchDto
                {
                    Id = request.SessionId,
                    UserName = request.UserName,
                    EntityType = QueryableEntityType.Bag,
                    Ids = new List<string>() { request.Id }
                };

                SearchResult result = Query(searchDto);
                // Only the first entity is used. A null result, a null list or an empty list all
                // leave bagEntity null.
                bagEntity = result?.Entities?.FirstOrDefault();

                if (bagEntity != null)
                {
                    // With an absolute expiration the entry lives at most 30 seconds after it is
                    // stored, however often it is read in that time.
                    CacheManager.SetWithAbsoluteExpiration(cacheKey, bagEntity,
                            TimeSpan.FromSeconds(30));

                    Logger.Debug("Cached BAG object with key=" + cacheKey);
                }
                else
                {
                    Logger.ErrorFormat("No Bag record found for Id='{0}'.",
                        string.Join("|", searchDto.Ids));
                }
            }
            catch (Exception ex)
            {
                // This catches every exception, so the caller only ever sees the fault built by
                // GetFaultException.
                Logger.Error(ex);
                throw GetFaultException(ex);
            }

            return bagEntity;
        }
        /// <summary>
        /// Picks the fault message in this order: the "KEY2GBAV_" string for the
        /// BusinessException's ExceptionId in "NL", then that exception's own Message, then
        /// BAG_UNKNOWNERROR. For example, ExceptionId 12 is looked up as "KEY2GBAV_12".
        /// </summary>
        private Exception GetFaultException(Exception ex)
        {
            FaultException fault;
            BusinessException businessException = null;

            // Only the inner exception is inspected. When task.Wait fails, it throws an
            // AggregateException whose InnerException is the provider's exception.
            if ((ex != null) && (ex.InnerException != null))
            {
                businessException = ex.InnerException as BusinessException;
            }

            if (businessException != null)
            {
                // The language here is always "NL", regardless of Settings.DefaultLanguage.
                var errorMessage = StringsManager.GetString("KEY2GBAV_" + businessException.ExceptionId, "NL");

                if (string.IsNullOrWhiteSpace(errorMessage))
                {
                    errorMessage = businessException.Message;
                }

                if (string.IsNullOrWhiteSpace(errorMessage))
                {
                    errorMessage = StringsManager.GetString("BAG_UNKNOWNERROR",
                           Settings.DefaultLanguage);
                }

                fault = new FaultException(errorMessage);
            }
            else
            {
                // Any other exception, including null, gets the generic unknown-error text.
                fault = new FaultException(
                    StringsManager.GetString("BAG_UNKNOWNERROR", Settings.DefaultLanguage));
            }

            return fault;
        }
        /// <summary>
        /// Blocks until the provider's task completes and always returns a SearchResult with a
        /// non-null Entities list. Each result item is cast to BagDto, so an item of any other type
        /// throws an exception, which the caller turns into a fault. Unlike the SearchRequestDto
        /// overload, this one does not copy HasMoreRecords.
        /// </summary>
        private SearchResult Query(UniqueIdSearchDto searchDto)
        {
            SearchResult result = new SearchResult { Entities = new List<ConnectEntities.Entity>() };

            var task = DataProviderService.Instance.Query(searchDto);
            task.Wait();

            SearchResultDto resultDto = task.Result;

            if ((resultDto != null) && resultDto.Result.Any())
            {
                result.Entities.AddRange(
                    resultDto.Result.Select(
                        baseDto => BagMapper.ToConnectEntity((BagDto)baseDto, Settings.BagCollectionIdentifier)));
            }

            return result;
        }

        /// <summary>
        /// Process a bag query request.
        /// Returns a collection that contain Bag objects that match the specified conditions.
        /// If no Bag object is found, an empty collection is returned.
        /// </summary>
        /// <returns>A SearchResult object.</returns>
        public SearchResult ProcessRequest(StructuredSearch request)
        {
            // Entities stays null here, so a request with no usable conditions returns a
            // SearchResult whose Entities is null.
            SearchResult searchResult = new SearchResult();
            try
            {
                Logger.InfoFormat("Received BAG query request from Connect [UserName={0}]...",
                     request.UserName);

                // Converts the Connect filter into BAG filter conditions, with matching controlled
                // by Settings.StrictSearch.
                var searchDto = request.Filter.ToBagFilter(Settings.StrictSearch);

                if ((searchDto.Conditions != null) && (searchDto.Conditions.Any()))
                {
                    var structSearchDto = new StructuredSearchDto()
                    {
                        Filter = searchDto,
                        EntityType = QueryableEntityType.Bag,
                        Id = request.SessionId,
                        UserName = request.UserName,
                    };

                    searchResult = Query(structSearchDto);

                    if ((searchResult == null) ||
                        (searchResult.Entities == null) ||
                        (!searchResult.Entities.Any()))
                    {
                        // An empty result is reported to the caller as a BAG_NORESULT fault rather
                        // than returned as an empty collection.
                        throw new FaultException(StringsManager.GetString(
                            "BAG_NORESULT", Settings.DefaultLanguage));
                    }

                    Logger.InfoFormat("Bag query request processed successfully. Found Bag records={0}",
                       searchResult.Entities.Count);
                }
                else
                {
                    Logger.ErrorFormat("No search condition found or the provided conditions might be invalid.");
                }
            }
            catch (FaultException)
            {
                // Rethrows so that the no-result fault is not caught below and replaced by the
                // generic unknown-error fault.
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw GetFaultException(ex);
            }

            return searchResult;
        }

        /// <summary>
        /// Same blocking query and BagDto mapping as the overload above, but this one also carries
        /// the provider's HasMoreRecords flag.
        /// </summary>
        private SearchResult Query(SearchRequestDto searchDto)
        {
            SearchResult result = new SearchResult { Entities = new List<ConnectEntities.Entity>() };

            var task = DataProviderService.Instance.Query(searchDto);
            task.Wait();

            SearchResultDto resultDto = task.Result;

            if ((resultDto != null) && resultDto.Result.Any())
            {
                result.Entities.AddRange(
                    resultDto.Result.Select(
                        baseDto => BagMapper.ToConnectEntity((BagDto)baseDto, Settings.BagCollectionIdentifier)));
                // Set only when there are results. Otherwise it keeps its default value.
                result.HasMoreRecords = resultDto.HasMoreRecords;
            }

            return result;
        }
    }
}
