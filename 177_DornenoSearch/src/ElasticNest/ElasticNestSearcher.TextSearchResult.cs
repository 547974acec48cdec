/*
 * Turns a NEST search response into a TextSearchResult by paging the hits and mapping each hit's
 * source fields, score and highlight fragments into a SearchItemResult. When blob rights checking
 * is configured, a blob hit whose parent is not in the same page has its sub item and parent
 * reloaded. The item's profile key may then be rewritten in the database and in the index, and the
 * blob is dropped if the user may not view the parent. Item type buckets are built from the
 * aggregations together with the keys of the dropped items. Any exception is written to trace and
 * the result built so far is returned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Dorneno.Diagnostics;
using Dorneno.Search.Entities;
using Nest;

namespace Dorneno.Search.ElasticNest
{
    internal partial class ElasticNestSearcher : IDisposable
    {
        /// <summary>
        /// Supplies the application config, data connection and log used during translation, so it
        /// must be set before TranslateTextSearchResult runs.
        /// </summary>
        private ElasticNestSearchEngine SearchEngine { get; set; }

        private TextSearchResult TranslateTextSearchResult(ISearchResponse<dynamic> searchResponse, TextSearchRequest textSearchRequest)
        {
            TextSearchResult textSearchResult = new TextSearchResult();         
            var itemsWithoutRights = new HashSet<string>();  
            try
            {
                textSearchResult.SearchResult = new List<SearchItemResult>();  

                if (searchResponse != null)
                {
                    // The response total is a long and is cast to int here; it is lowered later
                    // for each hidden blob.
                    textSearchResult.TotalRecords = (int)searchResponse.Total;

                    IEnumerable<IHit<dynamic>> hits = null;
                    // A Skip or Take of -1 disables paging, so every hit in the response is used.
                    if (textSearchRequest.Skip == -1 || textSearchRequest.Take == -1)
                    {
                        hits = searchResponse.Hits;
                    }
                    else
                    {
                        hits = searchResponse.Hits.Skip(textSearchRequest.Skip).Take(textSearchResult.TotalRecords);
                    }
                    var checkBlobRights = SearchEngine.DornenoApp.Config.SearchCheckBlobRights;

                    foreach (var hit in hits)
                    {
                        SearchItemResult result = new SearchItemResult();
                        result.ItemKey = hit.Source["item_key"].ToUpper();
                        result.ItemParentKey = hit.Source["it_parent_key"].ToUpper();
                        result.ItemTypeKey = hit.Source["itemtype_key"].ToUpper();
                        result.ScoreRelevance = hit.Score.HasValue ? hit.Score.Value : 0;
                        // A hit without an indexed profile gets an empty string, which always
                        // forces the profile update and rights check below.
                        result.ItemProfile = hit.Source.ContainsKey("itemprofile_key2") ? hit.Source["itemprofile_key2"] : string.Empty;

                        // If the subitem is not part of the current resultset, we need to verify if read view rights need to be checked to prevent
                        // lowering the correct amount of search results.
                        var isSubItem = hits.Any(h => h.Id != null && string.Equals(h.Id, result.ItemParentKey, StringComparison.OrdinalIgnoreCase));
                        
                        // The type comparison ignores case, so "blob" also matches.
                        if (checkBlobRights && string.Compare(result.ItemTypeKey, "BLOB", true) == 0 && !isSubItem)
                        {
                            var subItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(result.ItemKey, this.SearchEngine.DornenoApp);

                            var parentItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(result.ItemParentKey, this.SearchEngine.DornenoApp);
                            var itemProfile = EvdaBex.DornenoGlobal.ConvertNullAndTrim(subItem.ItemDataRow["ITEMPROFILE_KEY2"]);
                            var parentItemKey = EvdaBex.DornenoGlobal.ConvertNullAndTrim(parentItem.ItemDataRow["IT_PARENT_KEY"]);
                            // The update runs when the indexed profile is empty, or when the
                            // stored profile differs from the parent's own parent key or from the
                            // indexed profile. View rights are checked only inside this branch, so
                            // a blob whose stored and indexed profiles already equal the parent's
                            // parent key is kept without a rights check.
                            if (string.IsNullOrEmpty(result.ItemProfile) || string.Compare(itemProfile, parentItemKey, true) != 0 || string.Compare(itemProfile, result.ItemProfile, true) != 0)
                            {
                                var updateQuery = "UPDATE ITEM SET ITEMPROFILE_KEY2 = " + SearchEngine.DornenoApp.DataConn.SqlEncode(parentItemKey) + " WHERE ITEM_KEY = " + SearchEngine.DornenoApp.DataConn.SqlEncode(result.ItemKey);
                                SearchEngine.DornenoApp.DataConn.SqlExec(updateQuery);

                                // Also persist this sub record authorization key in the Elasticsearch index so that it doesn't need to be checked again
                                // on the next search.
                                UpdateAuthorizationKeysForBlobFromParentRecord(hit, parentItemKey);

                                // For example, with a total of 120 and one hidden blob, the result
                                // reports 119 and lists that blob's key among the items without
                                // rights.
                                if (!parentItem.Rights.MayView)
                                {
                                    Trace.WriteLine($"User does not have rights to view blob with parent key {result.ItemParentKey} and item key {result.ItemKey}. Skipping this result.", "WARNING");
                                    textSearchResult.TotalRecords -= 1;
                                    // Keep track of the item keys that are not visible to the user to notify the client, which can take these
                                    // combined with the total records to determine if a hint about finding records out of scope for the user should be shown
                                    itemsWithoutRights.Add(result.ItemKey);
                                    continue;
                                }
                            }
                        }

                        StringBuilder abstractStringBuilder = new StringBuilder();
                        // Each highlighted field adds its first fragment as one line; a field with
                        // no fragments adds an empty line.
                        foreach (var highLightItem in hit.Highlight)
                        {
                            abstractStringBuilder.AppendLine(highLightItem.Value.FirstOrDefault());
                        }

                        result.Abstract = abstractStringBuilder.ToString();


                        textSearchResult.SearchResult.Add(result);
                        // Only added results count toward Take, so with a Take of 10 the loop
                        // stops after ten visible results, however many blobs were skipped.
                        if (textSearchRequest.Take > 0 && textSearchResult.SearchResult.Count >= textSearchRequest.Take)
                        {
                            break;
                        }
                    }

                    // The keys of the hidden blobs are passed along so the bucket calculation can
                    // take them into account.
                    textSearchResult.ItemtypeBuckets = GetItemtypeBuckets(searchResponse.Aggregations, itemsWithoutRights);
                    // Took is the time the search engine reports for running the query.
                    textSearchResult.ElapsedMilliseconds = searchResponse.Took;
                }
                else
                    this.SearchEngine.DornenoLog.Warn("No Search results for the Query");
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so callers receive a possibly partial result with
                // no error signal.
                Trace.Write(ex.ToString());
            }
            return textSearchResult;
        }
    }
}
