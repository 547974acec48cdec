/*
 * Dispatches a search request by its concrete type to one of two async overloads. Each overload
 * converts the request to a common form, queries the shared DataProviderService instance and maps
 * the answer back using the request's entity type and settings. The public entry point blocks
 * until that work finishes and logs the entity type before and after, along with the result count.
 */
using System.Threading.Tasks;
using log4net;
using Dorneno.Integrations.ExternalData.Dtos.Kcs;
using Dorneno.Integrations.ExternalData.Mappers.Kcs;
using Dorneno.Integrations.ExternalData.DataService;

namespace Dorneno.Integrations.ExternalData.Wcf
{
    public class RequestProcessor
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RequestProcessor));

        public static SearchResultDto Process(SearchRequestDto kcsSearchData)
        {
            Logger.InfoFormat("Received {0} search request from KCS...",kcsSearchData.EntityType);

            SearchResultDto result = null;
            // Type patterns pick the overload; any other request type matches no case, so result
            // stays null and the logged count is 0.
            switch (kcsSearchData)
            {
                case UniqueIdSearchDto idSearchData:
                    var task = Process(idSearchData);
                    // Wait blocks the calling thread, and a failed query surfaces here as an
                    // AggregateException.
                    task.Wait();
                    result = task.Result;
                    break;

                case StructuredSearchDto structuredSearchData:
                    var structuredTask = Process(structuredSearchData);
                    structuredTask.Wait();
                    result = structuredTask.Result;
                    break;
            }
            
            int resultCount = 0;
            // Either the result or its list may be null, so the count stays 0 in both cases.
            if (result != null && result.Result != null)
            {
                resultCount = result.Result.Count;
            }
            Logger.InfoFormat("Search for '{0}' completed. Count='{1}'", kcsSearchData.EntityType, resultCount);
            return result;
        }

        private static async Task<SearchResultDto> Process(UniqueIdSearchDto kcsSearchData)
        {
            Logger.InfoFormat("SearchType = UniqueId search");
            var commonDto = kcsSearchData.ToCommonDto();
            var searchResultDto = await DataProviderService.Instance.Query(commonDto);
            // The entity type and settings come from the original request, not from the provider's
            // answer.
            return searchResultDto.ToKcsDto(kcsSearchData.EntityType, kcsSearchData.Settings);
        }

        private static async Task<SearchResultDto> Process(StructuredSearchDto kcsSearchData)
        {
            Logger.InfoFormat("SearchType = Structured search");
            var commonDto = kcsSearchData.ToCommonDto();
            var searchResultDto = await DataProviderService.Instance.Query(commonDto);
            return searchResultDto.ToKcsDto(kcsSearchData.EntityType, kcsSearchData.Settings);
        }
    }
}
