/*
 * Periodically rebuilds a cache table of popular keyword results. Each handled request reads a day
 * window from a remote application setting and loads recent keyword items from the CDR database.
 * It counts how often each keyword, entity and content type combination occurs, keeps the three
 * most frequent per keyword and replaces the whole cache table with them. After processing, the
 * handler defers a new request to its own queue, so the work repeats on a fixed interval for as
 * long as the defer time setting is non-zero.
 */
using log4net;
using Newtonsoft.Json; 
using Newtonsoft.Json.Linq;
using Rebus.Handlers;
using System;
using System.Collections.Generic; 
using System.Linq; 
using System.Threading.Tasks;
using Dorneno.Kcs.SystemComponents.Entities;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using NHibernate; 
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SystemComponents.Dtos;
using Rebus.Bus;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.SystemComponents.Messages;
using System.Net; 
using CacheKeywordPopularItem = Dorneno.Kcs.SystemComponents.Entities.CacheKeywordPopularItem;

namespace Dorneno.Kcs.SystemComponents.Cache
{
    public class CacheKeywordPopularItemHandler : IHandleMessages<CacheKeywordPopularItemRequest>
    { 
        private ILog _logger;
        private readonly IBus _bus; 

        public CacheKeywordPopularItemHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheKeywordPopularItemHandler));   
        }

        public async Task Handle(CacheKeywordPopularItemRequest message)
        {
            try
            { 
                // A defer time of zero turns the feature off. The method returns, and the finally
                // block checks the same setting, so no further request is scheduled and the repeat
                // loop ends.
                if (HandlerSettings.CacheKewordPopularDeferTime == 0)
                {
                    _logger.Error("Disabled CacheKeywordPopular feature");
                    return;
                }

                _logger.Debug($"Received CacheKeywordPopularItemRequest message");
                UpdateKeywordPopularItemList();
                _logger.Debug($"Done with the processing of CacheKeywordPopularItemRequest");      
            }
            catch (Exception exp)
            {
                // Errors are logged and not rethrown, so the bus does not retry this message. The
                // finally block still schedules the next run.
                _logger.Error(exp);
            }
            finally
            {
                if (HandlerSettings.CacheKewordPopularDeferTime != 0)
                {
                    // Sends a fresh request to this endpoint's own input queue after the
                    // configured number of minutes. This runs after a successful run and after a
                    // logged error alike.
                    await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.CacheKewordPopularDeferTime), new CacheKeywordPopularItemRequest());
                }
            }
        }

        private void UpdateKeywordPopularItemList()
        {
            using (var pm = new PersistenceManager())
            using (IPersistenceManager cdrPersistenceManager = pm.CdrPersistenceManager())
            {
                // Default window, kept when the remote setting returns nothing usable.
                int numberOfDaysToConsider = 10;
                using (WebClient wLogin = new WebClient())
                {
                    // The web API token travels in a custom header on the OData request.
                    wLogin.Headers.Add("sessionToken", SessionTokenManager.StaticWebApiToken);
                    string appSettingsUrl = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}ApplicationSettings?$filter=SETTINGKEY%20eq%20%27NumberOfDaysForKeywordPopular%27&callback=?";
                    string valueAppSettings = wLogin.DownloadString(appSettingsUrl);

                    if (!string.IsNullOrEmpty(valueAppSettings))
                    {
                        // The callback parameter makes the response a JSONP-style wrapper.
                        // Trimming the leading ? and ( characters and the trailing ) and ;
                        // characters leaves the bare JSON array.
                        string strAppSettingsValue = valueAppSettings.TrimStart('?', '(').TrimEnd(')', ';');

                        JArray appSettings = JsonConvert.DeserializeObject<JArray>(strAppSettingsValue);

                        // Only the first returned row is read, and it must carry a SettingValue
                        // property.
                        if (appSettings != null && appSettings.Any() && appSettings.First is JObject)
                        {
                            int.TryParse((appSettings[0] as JObject).Property("SettingValue").Value.ToString(), out numberOfDaysToConsider);
                        }
                    }
                }


                // The cutoff is midnight of today minus the window. With a 10-day window, items
                // created on or after midnight ten days ago are counted.
                var todaysDate = DateTime.Today.AddDays(-numberOfDaysToConsider);

                var strNHQuery = "select l from Dorneno.Kcs.SystemComponents.Entities.KeywordPopularItem l where l.CreatedDate >= :numberOfDaysToConsider";

                IQuery nhQuery = cdrPersistenceManager.Session.CreateQuery(strNHQuery);
                nhQuery.SetParameter("numberOfDaysToConsider", todaysDate);
                nhQuery.SetTimeout(-1);

                IList<KeywordPopularItemDto> results = KeywordPopularItem.ToDto(nhQuery.List<KeywordPopularItem>());

                // With no recent items, the method returns early and the existing cache is left
                // untouched.
                if (results == null || results.Count <= 0)
                    return;

                // Groups items by keyword, entity and content type and counts each group. For each
                // keyword it then keeps the three groups with the highest counts. Example: keyword
                // k with entity groups A(5), B(3), C(2) and D(1) yields A, B and C.
                var dupResults = results.GroupBy(p => new { p.Keyword, p.EntityId, p.ContentType }).Select(g => new { KeywordPopularItem = g, Keyword = g.ElementAt(0).Keyword, Cnt = g.Count() }).Distinct().OrderByDescending(m => m.Cnt).ToList().GroupBy(g => g.Keyword).SelectMany(g => g.OrderByDescending(p => p.Cnt).Take(3)).ToList();
                List<KeywordPopularItemDto> keywordPopularList = new List<KeywordPopularItemDto>(); 
                if (!dupResults.Any())
                {
                    return;
                }
                for (int i = 0; i < dupResults.Count(); i++)
                {
                    if (dupResults.ElementAt(i).KeywordPopularItem != null)
                    {
                        // One representative DTO stands for every occurrence in its group. Its
                        // Count is overwritten with the group size, so the cached row carries the
                        // frequency.
                        var firstKeywordPopularObj = dupResults.ElementAt(i).KeywordPopularItem.ElementAt(0);
                        firstKeywordPopularObj.Count = dupResults.ElementAt(i).Cnt;
                        keywordPopularList.Add(firstKeywordPopularObj);
                    }
                }
                SaveKeywordPopularItemsToDatabase(keywordPopularList);
            }

        } 
 
        /// <summary>
        /// Replaces the entire cache table with the given items. A null or empty list returns
        /// early, so the previous cache stays in place.
        /// </summary>
        public void SaveKeywordPopularItemsToDatabase(List<KeywordPopularItemDto> results)
        {
            if (results == null || !results.Any())
            {
                return;
            }

            using (var pm = new PersistenceManager())
            using (IPersistenceManager cachePersistenceManager = pm.CachePersistenceManager())
            {
                // Deletes every cached row first. The flush sends these deletes to the database
                // before the inserts below, so the new rows, which reuse the source Ids, land in
                // an emptied table.
                cachePersistenceManager.Session.Delete("from CacheKeywordPopularItem c");                 
                cachePersistenceManager.Session.Flush();                

                foreach (KeywordPopularItemDto item in results)
                {
                    var cachedItem = new CacheKeywordPopularItem
                    {
                        Id = item.Id,
                        Keyword = item.Keyword,
                        EntityId = item.EntityId,
                        EntitySource = item.EntitySource,
                        DisplayName = item.DisplayName,
                        ContentType = item.ContentType,
                        CreatedBy = item.CreatedBy,
                        CreatedDate = item.CreatedDate,
                        Count = item.Count
                    };

                    cachePersistenceManager.SaveOnly(cachedItem);                     
                    _logger.Debug($"Cached Keyword popular records successfully for id = {item.Id} ");
                }
            }
        } 
    }
}
