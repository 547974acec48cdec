/*
 * Serves citizen records to Connect through structured filter queries and lookups by id, where the
 * id may carry a receiver administration after a '|'. Before each query it writes per-request
 * flags into the shared Settings instance. GetEdpSettings then copies those flags into the request
 * DTO, so the flags must be set before the DTO is built. Id lookups are cached for 30 seconds,
 * keyed by id, user and receiver administration, and results are mapped from PersonDto by
 * CitizenMapper. Failures become localized FaultExceptions. Only BusinessExceptions from source
 * "CITIZEN_PROVIDER/KEY2GBA-V" get specific messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.Common;
using BusinessException = Dorneno.Integrations.Messaging.Exception.BusinessException;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.DataService;
using Dorneno.Integrations.ExternalData.Mappers.ConnectEDI;
using System.ServiceModel;
using ConnectEntities = VelviVia.Entities;
using VelviVia.EDI.Interface;
using log4net;

namespace Dorneno.Integrations.ExternalData.Wcf
{
    public class CitizenRequestProcessor : IRequestProcessor
    {
        private static readonly ILog Logger = log4net.LogManager.GetLogger(typeof(CitizenRequestProcessor));

        public ConnectSettings Settings { get; set; }

        /// <summary>
        /// Process a citizen query request.
        /// Returns a collection that contain Citizen objects that match the specified conditions.
        /// If no Citizen object is found, an empty collection is returned.
        /// </summary>
        /// <returns>A SearchResult object.</returns>
        public SearchResult ProcessRequest(StructuredSearch request)
        {
            // Starts with an empty list, so a request with no conditions returns an empty
            // collection rather than a null one.
            SearchResult searchResult = new SearchResult { Entities = new List<ConnectEntities.Entity>() };

            try
            {
                Logger.InfoFormat("Received Citizen query request from Connect [UserName={0}]...",
                     request.UserName);

                var searchDto = request.Filter.ToCitizenFilter(Settings.StrictSearch);

                if ((searchDto.Conditions != null) && (searchDto.Conditions.Any()))
                {
                    // True when any condition is named "BsnNumber" or "KeySender". For example,
                    // {KeySender} gives this flag true and hasBsnFilterCondition false;
                    // {BsnNumber} makes both true; a filter with neither makes both false.
                    bool hasNonBsnFilterCondition = searchDto.Conditions.Any(
                        x => x.Name == "BsnNumber" || x.Name == "KeySender");

                    bool hasBsnFilterCondition = searchDto.Conditions.Any(
                        x => x.Name == "BsnNumber");

                    // These flags live on the Settings instance and stay there until the next
                    // request overwrites them. When neither BsnNumber nor KeySender is present,
                    // persons with an invalid address are ignored.
                    Settings.IgnorePersonWithInvalidAddress = !hasNonBsnFilterCondition;
                    // Null when the filter has no non-blank "GBA-V" condition.
                    Settings.SearchNationally = SearchInGBAV(request.Filter);
                    Settings.IsBSNSearch = hasBsnFilterCondition;

                    Logger.InfoFormat("Is BSN Search {0}...", Settings.IsBSNSearch);

                    // GetEdpSettings runs after the three flags are set, so the DTO carries this
                    // request's values.
                    var structSearchDto = new StructuredSearchDto()
                    {
                        Filter = searchDto,
                        EntityType = QueryableEntityType.Citizen,
                        Id = request.SessionId,
                        UserName = request.UserName,
                        Settings = Settings.GetEdpSettings()
                    };

                    searchResult = Query(structSearchDto);

                    if ((searchResult == null) ||
                        (searchResult.Entities == null) ||
                        (!searchResult.Entities.Any()))
                    {
                        // An empty result is reported to the caller as a CITIZEN_NORESULT fault.
                        throw new FaultException(StringsManager.GetString(
                            "CITIZEN_NORESULT", Settings.DefaultLanguage));
                    }

                    Logger.InfoFormat("Citizen query request processed successfully. Found Citizen={0}",
                       searchResult.Entities.Count);
                }
                else
                {
                    Logger.ErrorFormat("No search condition found or the provided conditions might be invalid.");
                }
            }
            catch (FaultException)
            {
                // Rethrows so that the no-result fault is not caught below and replaced by
                // CITIZEN_UNKNOWNERROR.
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw GetFaultException(ex);
            }

            return searchResult;
        }

        public ConnectEntities.Entity ProcessRequest(UniqueIdSearch request)
        {
            ConnectEntities.Entity citizenEntity = null;

            try
            {
                Logger.InfoFormat("Received retrieve citizen request [Id={0} UserName={1}]...",
                    request.Id, request.UserName);

                // Every id lookup is marked as a BSN search. IgnorePersonWithInvalidAddress and
                // SearchNationally are not touched here, so they keep whatever values were last
                // stored on this Settings instance.
                Settings.IsBSNSearch = true;

                string receiverAdministration = null;
                // For example, "123|456" sets request.Id to "123" and receiverAdministration to
                // "456". Parts after the second are dropped, and the caller's request object is
                // modified. An id without '|' leaves receiverAdministration null.
                if (!string.IsNullOrEmpty(request.Id) && request.Id.IndexOf('|') != -1)
                {
                    var ids = request.Id.Split('|');
                    request.Id = ids[0];
                    receiverAdministration = ids[1];
                    Logger.InfoFormat("ReceiverAdministration detected: {0}", receiverAdministration);
                }

                // Check if Citizen is in cache
                string cacheKey = CacheManager.CreateKey(
                    "_",
                    "CITIZEN_ID",
                    request.Id,
                    request.UserName,
                    receiverAdministration);

                citizenEntity = CacheManager.Get<ConnectEntities.Entity>(cacheKey);

                if (citizenEntity != null)
                {
                    Logger.Info("Found cached citizen [Id='" + request.Id +
                                "' UserName='" + request.UserName + "' ReceiverAdministration='" + receiverAdministration + "'].");
                    return citizenEntity;
                }

                var searchDto = new UniqueIdSearchDto
                {
                    Id = request.SessionId,
                    UserName = request.UserName,
                    EntityType = QueryableEntityType.Citizen,
                    Ids = new List<string>() { request.Id },
                    Settings = Settings.GetEdpSettings(),
                    ReceiverAdministration = receiverAdministration
                };

                SearchResult result = Query(searchDto);
                // Only the first mapped entity is used. An empty result leaves citizenEntity null,
                // and the method returns that.
                citizenEntity = result?.Entities?.FirstOrDefault();

                if (citizenEntity != null)
                {
                    // Only found citizens are cached, so a missing id queries the provider again
                    // on the next call.
                    CacheManager.SetWithAbsoluteExpiration(cacheKey, citizenEntity,
                            TimeSpan.FromSeconds(30)); // 30 seconds

                    Logger.DebugFormat("Cached citizen with key=" + cacheKey);
                }
                else
                {
                    Logger.ErrorFormat("No citizen found for Id='{0}'.",
                        string.Join("|", searchDto.Ids));
                }
            }
            catch (Exception ex)
            {
                // This catches every exception, including any FaultException, so the caller
                // receives the fault from GetFaultException.
                Logger.Error(ex);
                throw GetFaultException(ex);
            }

            return citizenEntity;
        }

        public string GetIntroductionText(string language)
        {
            return StringsManager.GetString("CITIZEN_INTRODUCTIONTEXT", language, Settings.DefaultLanguage);
        }

        public string GetSearchableProperties()
        {
            return Settings.CitizenSearchableProperties;
        }

        /// <summary>
        /// Blocks on the provider's task and casts each item to PersonDto. Unlike the Bag version,
        /// it also tolerates a null Result list. The empty resultDto created first is always
        /// replaced by task.Result.
        /// </summary>
        private SearchResult Query(SearchRequestDto searchDto)
        {
            SearchResult result = new SearchResult { Entities = new List<ConnectEntities.Entity>() };

            SearchResultDto resultDto = new SearchResultDto { Result = new List<BaseDto>() };

            var task = DataProviderService.Instance.Query(searchDto);
            task.Wait();

            resultDto = task.Result;

            if ((resultDto != null) && resultDto.Result != null && resultDto.Result.Any())
            {
                result.Entities.AddRange(resultDto.Result.Select(baseDto =>
                    CitizenMapper.ToConnectEntity((PersonDto)baseDto, Settings.CitizenCollectionIdentifier)));
                result.HasMoreRecords = resultDto.HasMoreRecords;
            }

            return result;
        }

        private FaultException GetFaultException(Exception ex)
        {
            FaultException fault;
            BusinessException businessException = null;

            // Only the inner exception is checked. That is where task.Wait's AggregateException
            // puts the provider's exception.
            if ((ex != null) && (ex.InnerException != null))
            {
                businessException = ex.InnerException as BusinessException;
            }

            // A BusinessException from any other source falls through to the generic
            // CITIZEN_UNKNOWNERROR text.
            if ((businessException != null) &&
                (businessException.Source == "CITIZEN_PROVIDER/KEY2GBA-V"))
            {
                // The lookup key is "KEY2GBAV_" plus ExceptionId, always in "NL". If it is blank,
                // the exception's Message is used, and if that is blank too, the generic text.
                var errorMessage = StringsManager.GetString("KEY2GBAV_" + businessException.ExceptionId, "NL");

                if (string.IsNullOrWhiteSpace(errorMessage))
                {
                    errorMessage = businessException.Message;
                }

                if (string.IsNullOrWhiteSpace(errorMessage))
                {
                    errorMessage = StringsManager.GetString("CITIZEN_UNKNOWNERROR",
                           Settings.DefaultLanguage);
                }

                fault = new FaultException(errorMessage);
            }
            else
            {
                fault = new FaultException(
                    StringsManager.GetString("CITIZEN_UNKNOWNERROR", Settings.DefaultLanguage));
            }

            return fault;
        }

        /// <summary>
        /// Reads the "GBA-V" filter condition as a three-state flag. A missing or blank value gives
        /// null. "1", "j", "J", "y" or "Y" give true, since the comparison uses ToUpperInvariant.
        /// Any other value, such as "0" or "N", gives false.
        /// </summary>
        private bool? SearchInGBAV(global::VelviVia.EDI.Interface.Filter filter)
        {
            bool? searchInGBAV = null;
            string sInGBAV = filter.FilterConditions.GetFilterConditionValue("GBA-V");

            if (!string.IsNullOrWhiteSpace(sInGBAV))
            {
                searchInGBAV = (sInGBAV == "1" ||
                    sInGBAV.ToUpperInvariant() == "J" ||
                    sInGBAV.ToUpperInvariant() == "Y");
            }

            return searchInGBAV;
        }
    }
}
