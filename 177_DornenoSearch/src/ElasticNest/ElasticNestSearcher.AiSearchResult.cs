using Nest;
using Dorneno.Search.Entities;
using Dorneno.GaltaNia;
using Dorneno.Diagnostics;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Diagnostics;

namespace Dorneno.Search.ElasticNest
{
    /// <summary>
    /// ElasticSearch/OpenSearch search engine.
    /// 
    /// Notes for consideration: 
    /// - Referencing source fields is case senstive. 
    /// </summary>
    partial class ElasticNestSearcher : IDisposable
    {
        /// <summary>
        /// Translates the OpenSearch search response to an AI search result object
        /// </summary>
        /// <param name="searchResponse">
        /// The search response object comes from the API it is a standard API with the 
        /// server and shards
        /// </param>
        /// <param name="aiSearchRequest">
        /// The request object is a standard Dorneno object
        /// </param>
        private AiSearchResult TranslateAiSearchResult(ISearchResponse<dynamic> searchResponse, AiSearchRequest aiSearchRequest)
        {
            // The result is filled in place, so a null response or an early exception returns it
            // in its current state.
            var returnResults = AiSearchResult.EmptyResult;
            try
            {
                if (searchResponse != null)
                {
                    // Total is the server's match count narrowed to int.
                    returnResults.Total = (int)searchResponse.Total; // Contains the total hits that matched our search criteria

                    IEnumerable<IHit<dynamic>> hitResults = null;

                    // At most MaxResults hits are taken from the response page. Skipped blobs are
                    // not replaced, so fewer results than MaxResults can come back.
                    hitResults = searchResponse.Hits.Skip(0).Take(aiSearchRequest.MaxResults);

                    var checkBlobRights = SearchEngine.DornenoApp.Config.SearchCheckBlobRights;

                    foreach (var hitResult in hitResults)
                    {

                        var result = new AiResult
                        {
                            ItemKey = hitResult.Source["item_key"].ToUpperInvariant(),
                            ItemParentKey = hitResult.Source["it_parent_key"].ToUpperInvariant(),
                            ItemTypeKey = hitResult.Source["itemtype_key"].ToUpperInvariant(),
                            ScoreRelevance = hitResult.Score.HasValue ? hitResult.Score.Value : 0,
                            Timestamp = DateTime.TryParseExact(hitResult.Source["item_timestamp"]?.ToString(), "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsedDate) ? parsedDate : default(DateTime)
                        };

                        if (result.ItemTypeKey == "WORKFLOWLINKINSTANCE")
                        {
                            var mainItemKey = hitResult.Source["mainitemkey"];
                            // A missing mainitemkey gives an empty parent key rather than keeping
                            // the indexed parent.
                            result.ItemParentKey = mainItemKey?.ToUpperInvariant() ?? string.Empty; // Workflow links are always based on the main item key
                        }
                        // If blob rights should be checked, let's have a look at the rights of the parent record.
                        if (checkBlobRights && result.ItemTypeKey == "BLOB")
                        {
                            // Check whether the parent record of the blob is among the returned hits.
                            bool foundParentMatchInHits = hitResults.Any(h => h.Id != null && string.Equals(h.Id, result.ItemParentKey, StringComparison.OrdinalIgnoreCase));

                            // If the parent record was not returned, check if we have rights to view the blob.
                            if (!foundParentMatchInHits)
                            {
                                // Only reached when the parent record is not among the taken hits.
                                // A parent returned in the same response skips this per-hit item
                                // lookup.
                                IGaltaNia parent = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(result.ItemParentKey, SearchEngine.DornenoApp);
                                if (!parent.Rights.MayView)
                                {
                                    // The user does not have rights to view the parent record, so we skip this result.
                                    // Additionally update the authorization keys of the blob from its parent record.
                                    UpdateAuthorizationKeysForBlobFromParentRecord(hitResult, null);
                                    Trace.WriteLine($"User does not have rights to view blob with parent key {result.ItemParentKey} and item key {result.ItemKey}. Skipping this result.", "WARNING");
                                    // Dropped blobs come off the total as well, so Total counts
                                    // only hits the user may see. It can still include matches
                                    // beyond the MaxResults taken here.
                                    returnResults.Total--;
                                    continue;
                                }
                            }
                        }

                        // Try to get the title.
                        result.Title = GetTitle(result, hitResult);

                        var sb = new StringBuilder();

                        foreach (var highlightLine in hitResult.Highlight)
                        {
                            // Only the first fragment of each highlighted field is kept, one line
                            // per field.
                            sb.AppendLine(highlightLine.Value.FirstOrDefault());
                        }
                        result.Abstract = AbstractCleaner.CleanAbstract(sb.ToString());

                        returnResults.Results.Add(result);

                        // The loop is already bounded by Take(MaxResults), so this break only ends
                        // it early when a result fills the limit.
                        if (returnResults.Results.Count >= aiSearchRequest.MaxResults)
                        {
                            // Maximum number of results reached, stop extracting
                            break;
                        }
                    }

                    returnResults.ElapsedMilliseconds = searchResponse.Took;
                }
                else
                {
                    this.SearchEngine.DornenoLog.Warn("No Search results for the Query");
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a hit lacking item_key, returns whatever was collected so
                // far instead of throwing.
                System.Diagnostics.Trace.Write(ex.ToString());
            }

            return returnResults;
        }
    }
}
