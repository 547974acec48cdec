/*
 * Builds the item-type tab buckets for a search result from the "itemtypes" terms aggregation, and
 * runs book searches. GetItemtypeBuckets and GetMainItemtypeBuckets both pass their own exclusion
 * lists to AddItemTypesBuckets, then sort the buckets by count and number their Order. The full
 * variant also adds a pending-items bucket built from the "workflowlinkinstance" count and one
 * file bucket that merges the "blob" and "scan" counts. BookSearch stores the request in instance
 * fields, then runs either the exclusive-documents query or the book query and translates a valid
 * response. A separate helper copies authorization keys from a blob's parent document onto the
 * blob in the index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using Nest;
using System.Diagnostics;

using Dorneno.Search.Entities;
using Dorneno.Diagnostics;
using Dorneno.DornenoApp;
using Elastic.Apm.Api;

namespace Dorneno.Search.ElasticNest
{
  internal partial class ElasticNestSearcher : IDisposable
  {
    #region "General

    /// <summary>
    /// Only acts on hits whose itemtype_key is BLOB (any case) and that have an it_parent_key; it
    /// reads the parent from the same index and sends a partial update to the blob. Invalid
    /// responses and exceptions are traced and never thrown.
    /// </summary>
    private void UpdateAuthorizationKeysForBlobFromParentRecord(IHit<dynamic> currentHit, string sLinkedDocumentContainerKey = null)
    {
      try
      {
        if (string.Compare(currentHit.Source["itemtype_key"], "BLOB", true) != 0)
          return;
        string sRecordParentId = currentHit.Source["it_parent_key"];
        if (string.IsNullOrEmpty(sRecordParentId))
          return;
        string sBlobId = currentHit.Id;
        // Each qualifying hit costs one extra Get round trip to the index.
        GetResponse<dynamic> parentDoc = SearchEngine.ElasticClientObject.Get<dynamic>(sRecordParentId, g => g.Index(SearchEngine.IndexName));

        if (!parentDoc.Found || parentDoc.Source == null)
          return;
        //Dynamic fields as source
        IDictionary<string, object> parentFields = parentDoc.Source as IDictionary<string, object>;
        // If the dynamic source is not exposed as a string-keyed dictionary, nothing is updated.
        if (parentFields == null)
          return;

        //Update authorizationkeys and noAuthorizationkeys keys in the blob doc
        Dictionary<string, object> updateDoc = new Dictionary<string, object>();
        // A key missing on the parent is written as null, so the blob does not keep an old value
        // that the parent no longer has.
        if (parentFields.TryGetValue("authorizationkeys", out object authValue))
          updateDoc["authorizationkeys"] = authValue;
        else
          updateDoc["authorizationkeys"] = null;

        if (parentFields.TryGetValue("noauthorizationkeys", out object noAuthValue))
          updateDoc["noauthorizationkeys"] = noAuthValue;
        else
          updateDoc["noauthorizationkeys"] = null;

        // Without a container key, itemprofile_key2 is left out of the partial document and keeps
        // its current value.
        if (!string.IsNullOrEmpty(sLinkedDocumentContainerKey))
          updateDoc["itemprofile_key2"] = sLinkedDocumentContainerKey;

        // DetectNoop lets the server skip the write when the stored values already match.
        var updateResponse = SearchEngine.ElasticClientObject.Update<Object, object>(new UpdateRequest<Object, object>(SearchEngine.IndexName, sBlobId)
        {
          Doc = updateDoc,
          DetectNoop = true
        });

        if (!updateResponse.IsValid)
        {
          Trace.WriteLine(string.Format("Failed to update record {0} with corrected authorization keys: {1}", sBlobId, updateResponse.ServerError));
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(string.Format("Error updating authorization keys from parent: {0}", ex));
      }
    }

    /// <summary>
    /// Insertion order is the pending bucket, then the regular types, then the file bucket, but the
    /// final sort by count replaces that order. If an exception occurs before the sort, the buckets
    /// added so far are returned unsorted.
    /// </summary>
    private List<ItemtypeBucket> GetItemtypeBuckets(AggregateDictionary searchResponseAggs, HashSet<string> hsRemovedSearchResults)
    {
      List<ItemtypeBucket> lstItemtypeBuckets = new List<ItemtypeBucket>();
      App obDornenoApp = this.SearchEngine.DornenoApp;

      try
      {
        if (searchResponseAggs != null)
        {
          //retrieve info for Pending Items
          TermsAggregate<string> itemTypes = searchResponseAggs.Terms("itemtypes");

          var pendTaskAction = GetPendingItemTypeBucket(itemTypes);
          if (pendTaskAction != null)
            obDornenoApp.SearchEngine.AddBucketToResult(lstItemtypeBuckets, pendTaskAction);

          if (itemTypes != null)
          {
            // Blob and scan hits are counted in the file bucket, workflowlinkinstance hits in the
            // pending bucket, and na is never shown.
            List<string> lstExcludeItemType = new List<string> { "blob", "scan", "workflowlinkinstance", "na" };
            AddItemTypesBuckets(lstItemtypeBuckets, itemTypes, lstExcludeItemType);
          }
          var fileTabBucket = obDornenoApp.SearchEngine.GetItemTypeBucket("file", this.SearchEngine.DornenoApp.LoadString("SEARCH_FILETABTEXT"));
          // Example: 40 blob plus 10 scan minus 5 removed results gives 45. A total of zero or
          // less adds no file bucket. A null hsRemovedSearchResults throws here, and the catch
          // below handles it.
          long files = GetBucketCountByItemType(itemTypes, "blob") + GetBucketCountByItemType(itemTypes, "scan") - hsRemovedSearchResults.Count;
          if (files > 0 && fileTabBucket != null)
          {
            fileTabBucket.Count = files;
            obDornenoApp.SearchEngine.AddBucketToResult(lstItemtypeBuckets, fileTabBucket);
          }

          lstItemtypeBuckets = ReorderItemTypeBucketsByCount(lstItemtypeBuckets);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }


      return lstItemtypeBuckets;
    }

    /// <summary>
    /// Builds each display name from the plural ITEMTYPE string for the upper-cased, end-trimmed
    /// key, with '&amp;' removed, the first letter upper-cased and the text HTML-encoded. The
    /// exclusion check compares the raw keys and is case-sensitive.
    /// </summary>
    private void AddItemTypesBuckets(List<ItemtypeBucket> lstItemtypeBuckets, TermsAggregate<string> itemTypes, List<string> lstExcludeItemType)
    {
      App obDornenoApp = this.SearchEngine.DornenoApp;
      string sCaseTypeName = string.Empty;
      string sCacheName = string.Empty;
      string sCtName = string.Empty;
      string cachedCtName = string.Empty;


      foreach (KeyedBucket<string> itemtype_bucket in itemTypes.Buckets.Where(bkt => !lstExcludeItemType.Contains(bkt.Key)))
      {
        var itemTypeKey = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(Dorneno.EvdaBex.DornenoGlobal.FirstUpper((this.SearchEngine.DornenoApp.GetDornenoStringFromTable("ITEMTYPE", itemtype_bucket.Key.ToUpper().TrimEnd(), "PLURAL").Replace("&", string.Empty))));
        // This FOLDER check ignores case but does not trim the key, while the DOCUMENT check below
        // does trim it.
        if (String.Compare(itemtype_bucket.Key, "FOLDER", true) == 0 && !string.IsNullOrEmpty(this.SearchEngine.DornenoApp.Config.ZtcRootBookKey))
          itemTypeKey = this.SearchEngine.DornenoApp.LoadString("SEARCH_CASESTABTEXT") + " / " + itemTypeKey;
        ItemtypeBucket obBucket = obDornenoApp.SearchEngine.GetItemTypeBucket(itemtype_bucket.Key, itemTypeKey);



        if (obBucket != null)
        {
          // DocCount.Value throws if the count is null; both callers catch this.
          obBucket.Count = itemtype_bucket.DocCount.Value;

          TermsAggregate<string> parentKeys = itemtype_bucket.Terms("parentkeys");
          // Parent sub-buckets are only filled when the external search module is enabled and a
          // "parentkeys" sub-aggregation exists.
          if (parentKeys != null && m_bExternalSearchModuleIsEnabled)
          {
            foreach (KeyedBucket<string> parent_bucket in parentKeys.Buckets)
            {
              // For types other than DOCUMENT, the name is the book name with '/' replaced by '\'.
              sCaseTypeName = this.SearchEngine.DornenoApp.Item.BookName(parent_bucket.Key.ToUpper()).Replace('/', '\\');
              if (String.Compare(itemtype_bucket.Key.TrimEnd(), "DOCUMENT", true) == 0)
              {
                // For DOCUMENT, the case-type name is added in parentheses, for example "Claims"
                // and "Motor" give "Claims (Motor)". The combined name is cached under
                // "CasetypeName_<KEY>", so a cache hit replaces the whole name. When no case-type
                // name is found, the plain book name is cached.
                sCacheName = string.Format("CasetypeName_{0}", parent_bucket.Key.ToUpper());
                if (!this.SearchEngine.DornenoApp.Item.DataCache.GetCached(sCacheName, out cachedCtName))
                {
                  sCtName = this.SearchEngine.DornenoApp.Item.GetCaseTypeName(parent_bucket.Key.ToUpper(), "CONTAINER", "FOLDEXCLDOCBOOK");
                  if (!string.IsNullOrEmpty(sCtName))
                    sCaseTypeName = sCaseTypeName + " (" + sCtName + ")";
                  this.SearchEngine.DornenoApp.Item.DataCache.Add(sCacheName, sCaseTypeName);
                }
                else
                  sCaseTypeName = cachedCtName;
              }
              obBucket.ParentKeyBuckets.Add(new ParentKeyBucket() { ParentKey = parent_bucket.Key, Count = parent_bucket.DocCount.Value, Name = sCaseTypeName });
            }
          }
          obDornenoApp.SearchEngine.AddBucketToResult(lstItemtypeBuckets, obBucket);

        }
      }
    }

    /// <summary>
    /// Excludes only na, so blob, scan and workflowlinkinstance appear as ordinary buckets. No
    /// pending or file bucket is added and no removed results are subtracted.
    /// </summary>
    private List<ItemtypeBucket> GetMainItemtypeBuckets(AggregateDictionary searchResponseAggs)
    {
      List<ItemtypeBucket> lstItemtypeBuckets = new List<ItemtypeBucket>();
      App obDornenoApp = this.SearchEngine.DornenoApp;
      try
      {
        if (searchResponseAggs != null)
        {
          TermsAggregate<string> itemTypes = searchResponseAggs.Terms("itemtypes");

          if (itemTypes != null)
          {
            List<string> lstExcludeItemType = new List<string> { "na" };
            AddItemTypesBuckets(lstItemtypeBuckets, itemTypes, lstExcludeItemType);
          }

          lstItemtypeBuckets = ReorderItemTypeBucketsByCount(lstItemtypeBuckets);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return lstItemtypeBuckets;
    }

    /// <summary>
    /// Returns a new list, so callers must use the return value. OrderByDescending is stable:
    /// counts [3, 10, 3] become [10, first 3, second 3] with Order values 0, 1 and 2.
    /// </summary>
    private List<ItemtypeBucket> ReorderItemTypeBucketsByCount(List<ItemtypeBucket> lstItemtypeBuckets)
    {
      if (lstItemtypeBuckets == null || lstItemtypeBuckets.Count == 0)
        return lstItemtypeBuckets;

      //Sort
      lstItemtypeBuckets = lstItemtypeBuckets.OrderByDescending(bkt => bkt.Count).ToList();

      for (int intOrder = 0; intOrder < lstItemtypeBuckets.Count; intOrder++)
      {
        lstItemtypeBuckets[intOrder].Order = intOrder;
      }
      return lstItemtypeBuckets;
    }


    /// <summary>
    /// A zero count returns null, so the pending tab is left out. The sub-buckets carry names but
    /// no counts.
    /// </summary>
    private ItemtypeBucket GetPendingItemTypeBucket(TermsAggregate<string> itemTypesAgg)
    {
      long lPendItemCount = GetBucketCountByItemType(itemTypesAgg, "workflowlinkinstance");

      if (lPendItemCount == 0)
        return null;

      return new ItemtypeBucket()
      {
        ItemtypeKey = "workflowlinkinstance",
        Count = lPendItemCount,
        Name = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(this.SearchEngine.DornenoApp.LoadString("MENU_PENDINGITEMS")),
        ParentKeyBuckets = GetPendingTaskContainerList()
      };
    }

    /// <summary>
    /// The key match is exact and case-sensitive, so callers pass lower-case keys. A null
    /// aggregate, a missing bucket or a missing count gives 0.
    /// </summary>
    private long GetBucketCountByItemType(TermsAggregate<string> itemTypesAgg, string sItemType)
    {
      if (itemTypesAgg == null)
        return 0;
      KeyedBucket<string> bucket = itemTypesAgg.Buckets.Where(b => b.Key == sItemType).FirstOrDefault();
      if (bucket == null || !bucket.DocCount.HasValue)
        return 0;
      return bucket.DocCount.Value;
    }

    /// <summary>
    /// Returns a fixed set of pending-state sub-buckets, or an empty list when the external search
    /// module is disabled. FORWARDED is included only when StoreForwardedActions is set.
    /// </summary>
    private List<ParentKeyBucket> GetPendingTaskContainerList()
    {
      List<ParentKeyBucket> lstParentBuckets = new List<ParentKeyBucket>();
      if (!m_bExternalSearchModuleIsEnabled)
        return lstParentBuckets;
      try
      {
        Dictionary<string, string> dicPendingActionNameMapping = new Dictionary<string, string>();
        dicPendingActionNameMapping.Add("ACTIVE", "PENDINGITEM_MENU_ACTIVE");
        dicPendingActionNameMapping.Add("ASSIGN", "PENDINGITEM_MENU_ASSIGNEDTOUSER");
        dicPendingActionNameMapping.Add("INACTIVE", "PENDINGITEM_MENU_INACTIVE");
        dicPendingActionNameMapping.Add("HANDLED", "PENDINGITEM_MENU_HANDLED");
        if (SearchEngine.DornenoApp.Config.StoreForwardedActions)
          dicPendingActionNameMapping.Add("FORWARDED", "PENDINGITEM_MENU_FORWARDED");
        string sDelegatedUK18Key = this.SearchEngine.DornenoApp.User.UserKey18;
        foreach (string sAction in dicPendingActionNameMapping.Keys)
        {
          // The key becomes "ab_<action>_*" in lower case, for example ASSIGN gives "ab_assign_*".
          if (!string.IsNullOrEmpty(sAction))
            lstParentBuckets.Add(new ParentKeyBucket() {
              ParentKey = ("AB_" + sAction + "_*").ToLower(),
              Name = this.SearchEngine.DornenoApp.LoadString(dicPendingActionNameMapping[sAction]) }
              );
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return lstParentBuckets;
    }

    #endregion

    #region "Suggestion Search"

    internal SuggestionResult SuggestTermsFor(SuggestionRequest suggestionSearchRequest)
    {
      return null;
    }

    #endregion

    #region "Book Search"

    internal BookSearchResult BookSearch(BookSearchRequest bookSearchRequest)
    {
      // These fields are set before any query runs, so later steps in this call see the current
      // request as a non-full-text book search.
      m_bsRequest = bookSearchRequest;
      m_bFullTextSearchRequest = false;
      BookSearchResult bookSearchResult = new BookSearchResult();
      ISearchResponse<Object> elRes = null;

      try
      {
        TraceBookSearchRequest(bookSearchRequest);
        SetQueryingBookField();

        // Without authorization keys after SetQueryingBookField, an error is logged and an empty
        // result is returned.
        if (m_saKeysForAuthorization.Length > 0)
        {
          m_eAllOperator = AllFilterToOperator(bookSearchRequest.FilterOperator);

          int nHiTotal = 0;
          int nALLHiTotal = 0;
          SetDelegateUserKeyForPendingTaskRequest();
          Elastic.Apm.Api.ISpan apmSpan = SearchEngine.CreateApmSpan("BookSearch");
          // The exclusive-documents path does not set the totals, so both stay 0 when the result
          // is translated.
          if (m_bExclusiveDocumentsSearchRequest)
          {
            elRes = ExecuteXDocQuery();
          }
          else
          {
            elRes = ExecuteBookQuery(out nHiTotal, out nALLHiTotal);
          }
          // The APM span is ended with the call details before the response is checked for
          // validity.
          SearchEngine.EndSpan(apmSpan, elRes.ApiCall);
          
          // An invalid response leaves the empty result in place.
          if (elRes.IsValid)
          {
            bookSearchResult = TranslateBookSearchResult(elRes, nHiTotal, nALLHiTotal);
          }
        }
        else
        {
          SearchEngine.DornenoLog.Error("User and/or User Profile Item keys empty for request object");
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
        // Any exception, not only a timeout, is swallowed unless ThrowErrorOnTimeOut is set. In
        // that case the bare throw rethrows it and keeps its stack trace.
        if (SearchEngine.DornenoApp.Config.ThrowErrorOnTimeOut)
        {
          throw;
        }
      }
      return bookSearchResult;
    }

    #endregion

  }
}
