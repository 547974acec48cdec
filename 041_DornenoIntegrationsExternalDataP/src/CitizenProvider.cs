using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Dtos.Extension;
using Dorneno.Integrations.ExternalData.Mappers.Common;

namespace Dorneno.Integrations.ExternalData.Provider
{
    /// <summary>
    /// Data provider for citizens.
    /// </summary>
    public class CitizenProvider : IDataProvider
    {        
        /// <summary>
        /// ConfigurationSettingManager provider for url and other certificate values.
        /// </summary>
        public IConfigurationSettingManager SettingManager { get; set; }

        private static readonly ILog Logger = LogManager.GetLogger(typeof(CitizenProvider));

        /// <summary>
        /// Queries citizen from different provider.
        /// This calables StUFdata Provider for getting data.
        /// Data is retrived based on vender type provided in download configuration.
        /// While is retrived, If data is not found and search nationally also exist in downloade configuration, then Key2Gbav is call to get national level citizen. 
        /// </summary>
        /// <param name="searchData">Search parameters</param>
        /// <returns>Citizen as DTO</returns>
        public async Task<SearchResultDto> Query(SearchRequestDto searchData)
        {            
            Logger.Debug("Querying for citizen started");
            var result = new SearchResultDto();

            var personSettings = new PersonSettings();
            personSettings.ConfigurationSettingManager = SettingManager;
            personSettings.Load(searchData.Settings);
            // Any other request type leaves the empty result, whose Result list is expected to be
            // non-null for the count log below.
            if (searchData is UniqueIdSearchDto)
            {
                result = await Query((UniqueIdSearchDto)searchData, personSettings);
            }
            else if (searchData is StructuredSearchDto)
            {
                result = await Query((StructuredSearchDto)searchData, personSettings);
            }                        
            Logger.InfoFormat("Total citizen found={0}", result.Result.Count);            
            return result;
        }

        private async Task<SearchResultDto> Query(UniqueIdSearchDto uniqueIdSearchDto, PersonSettings settings)
        {
            List<StructuredSearchDto> allFilters = uniqueIdSearchDto.ToStructuredDto();
            SearchResultDto retValue = new SearchResultDto();                      
            // Runs one structured query per filter concurrently; results are concatenated in
            // filter order and duplicates across filters are not removed here.
            var allResults= (await Task.WhenAll(allFilters.Select(x => Query(x, settings)).ToList())).ToList();
            retValue.Result = allResults.SelectMany(x => x.Result).ToList();
            return retValue;
        }

        private async Task<SearchResultDto> Query(StructuredSearchDto structuredSearchDto, PersonSettings settings)
        {
            var vender = Global.GetVender(settings.Vendor);
            var isVenderCentric = vender == Vender.Centric;
            // A missing SearchNationally counts as false here but as true in the fallback check
            // below.
            var searchNationally = settings.SearchNationally.HasValue && settings.SearchNationally.Value;

            PersonQueryResultDto result = new PersonQueryResultDto();
            Logger.DebugFormat("Internal StructuredSearch started... Vendor={0} SearchNationally={1}", vender, settings.SearchNationally);
            Logger.DebugFormat("Total FilterConditon found ={0}", structuredSearchDto.Filter.Conditions.Count);

            // Skips the register query only for Centric with national search explicitly on; then
            // result stays empty and goes straight to the national lookup.
            if (!isVenderCentric || !searchNationally)
            {
                //Search citizen is only stuf data repository
                result = await QueryRequestProcessorFactory.Get(settings).Query(structuredSearchDto);
            }
            // Fallback needs all of: nothing found, Centric vendor and EnableNationalSearch; other
            // vendors never reach the national register.
            if ((result == null || result.Persons == null || !result.Persons.Any()) && isVenderCentric && settings.EnableNationalSearch)
            {
                //Vender is centric and citizen not found in stuf hence citizen is search in GBAV.
                if (!settings.SearchNationally.HasValue || settings.SearchNationally.Value)
                {
                    // Replaces the register result entirely; the two sources are never merged.
                    result = await SearchInGBAV(structuredSearchDto, settings);
                }
            }

            Logger.DebugFormat("Internal StructuredSearch completed.");
            //Remove duplicate. Duplicate is weeded based on BSN number.
            RemoveDuplicate(result);

            //All recodes retrive are measured for resultant
            SearchResultDto retValue = new SearchResultDto() { Result = new List<BaseDto>() };
            // A null or empty result still returns an empty list, never null, and HasMoreRecords
            // stays at its default.
            if (result != null && result.Persons != null && result.Persons.Any())
            {
                retValue.Result = result.Persons.Cast<BaseDto>().ToList();
                retValue.HasMoreRecords = result.HasMoreRecords;
            }

            return retValue;
        }

        private async Task<PersonQueryResultDto> SearchInGBAV(StructuredSearchDto structuredSearchDto, PersonSettings settings)
        {
            var key2GBAVDataProvider = new Key2GBAVCitizenProvider(settings);
            // Gives the national call its own log session id and restores the caller's afterwards;
            // if Query throws, the new id is not restored.
            var sessionId = LogicalThreadContext.Properties["SessionId"];
            LogicalThreadContext.Properties["SessionId"] = Guid.NewGuid().ToString("N");
            var result = await key2GBAVDataProvider.Query(structuredSearchDto);
            LogicalThreadContext.Properties["SessionId"] = sessionId;
            return result;
        }

        /// <summary>
        /// Removes persons with the same BSN number, keeping persons without a valid BSN.
        /// </summary>
        /// <param name="personResult"></param>
        private static void RemoveDuplicate(PersonQueryResultDto personResult)
        {
            var validPersons = new List<PersonDto>();
            if (personResult != null && personResult.Persons != null && personResult.Persons.Any())
            {
                Logger.DebugFormat("Removing duplicate records...");
                var invalidPersons = (personResult.Persons.Where(x => !x.BsnNumber.IsValidBsn(false))).ToList();
                // Except removes by equality and also collapses duplicate instances among the
                // valid persons before grouping.
                var personWithValidBsn = personResult.Persons.Except(invalidPersons).ToList();
                var totalCountBeforeRemovingDups = personWithValidBsn.Count();
                // The first person per BSN wins, so the order from the source decides which record
                // is kept.
                validPersons = (from x in personWithValidBsn
                    group x by x.BsnNumber
                    into y
                    select y.First()).ToList();
                var totalCountAfterRemovingDup = validPersons.Count();
                Logger.DebugFormat("Removed duplicate records. RemovedCount={0}", totalCountBeforeRemovingDups - totalCountAfterRemovingDup);
                // Persons without a valid BSN are never deduplicated and always end up after the
                // valid ones.
                validPersons.AddRange(invalidPersons);
                personResult.Persons = validPersons;
            }
        }
    }
}
