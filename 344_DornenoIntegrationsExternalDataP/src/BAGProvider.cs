/*
 * Answers a BAG search request by building BAGSettings from the injected setting manager and the
 * request's own settings, then dispatching on the request's runtime type. A structured search goes
 * straight to the StUF processor chosen by QueryRequestProcessorFactory. A unique-id search is
 * first split into one structured search per id; those searches run concurrently and their result
 * lists are concatenated. Any other request type yields an empty result list.
 */
using Dorneno.Integrations.ExternalData.Dtos;
using log4net;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Integrations.ExternalData.Provider
{
    public class BAGProvider : IDataProvider
    {
        public Dorneno.Integrations.Configuration.IConfigurationSettingManager SettingManager { get; set; }

        /// <summary>
        /// Defines the logger
        /// </summary>
        private static readonly log4net.ILog Logger = LogManager.GetLogger(typeof(BAGProvider));

        public async Task<SearchResultDto> Query(SearchRequestDto searchData)
        {
            Logger.Debug("Querying for BAG started");
            SearchResultDto retVal = new SearchResultDto { Result = new System.Collections.Generic.List<BaseDto>() };

            //Get the settings
            BAGSettings settings = new BAGSettings
            {
                ConfigurationSettingManager = SettingManager
            };
            // Must run before either query path, because the factory reads the StUFVersion that
            // Load sets.
            settings.Load(searchData.Settings);

            // If neither pattern matches, retVal keeps the empty list created above, so Result is
            // not null when its count is logged.
            if (searchData is UniqueIdSearchDto uniqueIdSearchDto)
            {
                retVal = await Query(uniqueIdSearchDto, settings);
            }
            else if (searchData is StructuredSearchDto structuredSearchDto)
            {
                retVal = await Query(structuredSearchDto, settings);
            }

            Logger.InfoFormat("Total bagObject found={0}", retVal.Result.Count);

            return retVal;
        }

        private async Task<SearchResultDto> Query(StructuredSearchDto structuredSearchDto, BAGSettings settings)
        {
            // Filter and its Conditions are dereferenced here, so a structured request must carry
            // both.
            Logger.DebugFormat("Total FilterConditon found ={0}", structuredSearchDto.Filter.Conditions.Count);

            BagQueryResultDto bags = await QueryRequestProcessorFactory.Get(settings).Query(structuredSearchDto);

            Logger.DebugFormat("Internal StructuredSearch completed.");

            //Prepare search results
            SearchResultDto retValue = new SearchResultDto
            {
                Result = new System.Collections.Generic.List<BaseDto>()
            };

            // A null response, null Bags or an empty Bags list all return an empty Result with
            // HasMoreRecords left at its default.
            if (bags is not null && bags.Bags is not null && bags.Bags.Any())
            {
                retValue.Result = bags.Bags.Cast<BaseDto>().ToList();
                retValue.HasMoreRecords = bags.HasMoreRecords;
            }

            return retValue;
        }

        private async Task<SearchResultDto> Query(UniqueIdSearchDto uniqueIdSearchDto, BAGSettings settings)
        {
            //Create structured dto to pass it to structured query
            var structeredSearchDtos = uniqueIdSearchDto.ToStructuredDto();

            // Prepare retVal
            var retValue = new SearchResultDto()
            {
                Result = new System.Collections.Generic.List<BaseDto>()
            };

            // Every per-id query is started before any is awaited. WhenAll keeps the results in id
            // order and rethrows if any query fails.
            var taskList = structeredSearchDtos.Select(x => Query(x, settings)).ToList();

            var searchResults = (await Task.WhenAll(taskList)).ToList();

            // Only the Result lists are merged, so one id matching two objects and another
            // matching one gives three entries.
            retValue.Result = searchResults.SelectMany(x => x.Result).ToList();

            return retValue;
        }
    }
}
