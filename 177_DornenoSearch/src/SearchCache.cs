/*
 * Keeps string arrays for container rights and hierarchy paths in the shared ASP.NET runtime
 * cache, keyed by strings built by Common. Every access goes through the Cache property, which
 * first makes sure an HttpRuntime instance has been created once under a lock. Writes remove any
 * existing entry for the key and then insert with a sliding expiration, which is 30 minutes unless
 * the caller passes a different number of minutes. Reads cast the cached object to string[], so a
 * missing entry or a value of another type both come back as null. Most methods catch exceptions
 * and trace them instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Web;
using System.Web.Caching;

namespace Dorneno.Search
{
    public class SearchCache
    {
        #region --- Fields ---
        //cache items for 30 minutes , as we Touch the item on access - this is actually sliding cache implementation
        internal const double SLIDINGCACHE_TIMESPAN = 30;
        /// <summary>
        /// Only its null check is used, so that the HttpRuntime constructor runs a single time per
        /// process.
        /// </summary>
        private static HttpRuntime m_httpRuntimeObject;
        #endregion

        #region --- Properties ---
        public static Cache Cache
        {
            get
            {
                EnsureHttpRuntime();
                return HttpRuntime.Cache;
            }
        }
        #endregion

        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the runtime exists, and the
        /// inner check stops a second thread that was waiting on the lock from constructing another
        /// instance.
        /// </summary>
        private static void EnsureHttpRuntime()
        {
            if (m_httpRuntimeObject == null)
            {
                try
                {
                    Monitor.Enter(typeof(SearchCache));
                    if (m_httpRuntimeObject == null)
                    {
                        m_httpRuntimeObject = new HttpRuntime();
                    }
                }
                finally
                {
                    Monitor.Exit(typeof(SearchCache));
                }
            }
        }

        /// <summary>
        /// Removes every entry in the runtime cache, not just the ones this class wrote. An
        /// exception ends the loop and is discarded, so entries after the failing one can remain.
        /// </summary>
        public static void InvalidateEntireCache()
        {
            try
            {
                foreach (System.Collections.DictionaryEntry cacheEntry in Cache)
                {
                    Cache.Remove(cacheEntry.Key.ToString());
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each key's old entry is dropped before the new value is inserted. The method stops at
        /// the first failed insert and returns false, and pairs already written stay cached. An
        /// interval of 0 falls back to the 30-minute default.
        /// </summary>
        public static bool InsertOrUpdateCachedRights(Dictionary<string, string[]> dContainerRights, double dCacheInterval = 0)
        {
            bool btnStatus = false;
            try
            {
                foreach (KeyValuePair<string, string[]> kvp in dContainerRights)
                {
                    //check for existing cached value; remove it if present as it is invalid and then insert revised cache
                    if (GetValueFromCache(kvp.Key) != null)
                    {
                        RemoveCacheContents(kvp.Key);
                    }
                    if (!InsertIntoCache(kvp.Key, kvp.Value, dCacheInterval))
                    {
                        return false;
                    }
                }
                btnStatus = true;
            }
            catch (Exception oException)
            {
                btnStatus = false;
                Trace.Write(oException);
            }
            return btnStatus;
        }

        /// <summary>
        /// With dCacheInterval 0 the entry slides for 30 minutes; with 5 it slides for 5 minutes.
        /// There is no absolute expiry either way. Returns false only when Insert throws.
        /// </summary>
        private static bool InsertIntoCache(string sCacheKey, string[] sCacheValue, double dCacheInterval = 0)
        {
            bool btnStatus = false;
            try
            {
                if (dCacheInterval == 0)
                {
                    Cache.Insert(sCacheKey, sCacheValue, null, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(SLIDINGCACHE_TIMESPAN));
                }
                else
                {
                    Cache.Insert(sCacheKey, sCacheValue, null, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(dCacheInterval));
                }
                btnStatus = true;
            }
            catch (Exception oException)
            {
                Trace.Write(oException.ToString());
            }
            return btnStatus;
        }

        /// <summary>
        /// Clears both the view-rights entry and the no-access entry derived from the same
        /// container key. A null or empty key does nothing.
        /// </summary>
        public static void RemoveCachedContainerRights(string sContainerKey)
        {
            try
            {
                if (!String.IsNullOrEmpty(sContainerKey))
                {
                    string sViewRightsKey = Common.GetContainerViewRightsKey(sContainerKey);
                    string sNoAccessKey = Common.GetContainerNoAccesRightsKey(sContainerKey);
                    RemoveCacheContents(sViewRightsKey);
                    RemoveCacheContents(sNoAccessKey);
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
        }

        private static bool RemoveCacheContents(string sCacheKey)
        {
            bool btnStatus = false;
            try
            {
                Cache.Remove(sCacheKey);
                btnStatus = true;
            }
            catch (Exception oException)
            {
                Trace.Write(oException);
            }
            return btnStatus;
        }

        /// <summary>
        /// Returns null both when the key is absent and when the stored object is not a string[].
        /// </summary>
        public static string[] GetValueFromCache(string sCacheKey)
        {
            string[] sCacheValue = null;
            try
            {
                Object cachedValue = Cache[sCacheKey];
                if (cachedValue != null)
                {
                    sCacheValue = cachedValue as string[];
                }
                else
                {
                    return sCacheValue;
                }
            }
            catch (Exception oException)
            {
                Trace.Write(oException.ToString());
            }
            return sCacheValue;
        }

        /// <summary>
        /// Returns a two-entry dictionary when at least one of the two rights arrays is cached,
        /// with the missing side mapped to null. Returns null when neither is cached or when an
        /// exception is caught.
        /// </summary>
        public static Dictionary<string, string[]> GetCachedContainerRights(string sContainerKey)
        {
            try
            {
                string sViewRightsKey = Common.GetContainerViewRightsKey(sContainerKey);
                string sNoAccessKey = Common.GetContainerNoAccesRightsKey(sContainerKey);
                string[] sViewValue = Cache.Get(sViewRightsKey) != null ? Cache.Get(sViewRightsKey) as string[] : null;
                string[] sNoAccessValue = Cache.Get(sNoAccessKey) != null ? Cache.Get(sNoAccessKey) as string[] : null;
                Dictionary<string, string[]> dContainerRights = new Dictionary<string, string[]>();
                if (!(sViewValue == null && sNoAccessValue == null))
                {
                    dContainerRights.Add(sViewRightsKey, sViewValue);
                    // The indexer is used instead of Add so that, if both keys come out equal, the
                    // entry is overwritten rather than throwing a duplicate-key exception.
                    dContainerRights[sNoAccessKey] = sNoAccessValue;
                    return dContainerRights;
                }
            }
            catch (Exception oException)
            {
                Trace.Write(oException);
            }
            return null;
        }

        /// <summary>
        /// Despite the name, this returns the cached hierarchy path array, or null when it is
        /// absent or on error.
        /// </summary>
        internal static string[] ContainerHierarchyPathCacheKeyExists(string sContainerKey)
        {
            try
            {
                string sKey = Common.GetContainerHierarchyPathKey(sContainerKey);
                object oCachedValue = Cache.Get(sKey);
                return oCachedValue != null ? oCachedValue as string[] : null;
            }
            catch (Exception oException)
            {
                Trace.Write(oException);
            }
            return null;
        }

        /// <summary>
        /// Always uses the default 30-minute sliding expiry. True means only that both arguments
        /// were usable and an insert was attempted, because the result of InsertIntoCache is not
        /// checked.
        /// </summary>
        internal static bool InsertOrUpdateCachedHierarchyPath(string sKey, string[] saHierarchyPath)
        {
            bool btnStatus = false;
            try
            {
                if (!String.IsNullOrEmpty(sKey) && saHierarchyPath != null)
                {
                    if (GetValueFromCache(sKey) != null)
                    {
                        RemoveCacheContents(sKey);
                    }
                    InsertIntoCache(sKey, saHierarchyPath);
                    btnStatus = true;
                }
            }
            catch (Exception oException)
            {
                btnStatus = false;
                Trace.Write(oException);
            }
            return btnStatus;
        }

        /// <summary>
        /// Same lookup as the container version, but the key is built by GetFolderHierarchyPathKey.
        /// </summary>
        internal static string[] ContainerFolderHierarchyPathCacheKeyExists(string sFolderContainerKey)
        {
            try
            {
                string sKey = Common.GetFolderHierarchyPathKey(sFolderContainerKey);
                object oCachedValue = Cache.Get(sKey);
                return oCachedValue != null ? oCachedValue as string[] : null;
            }
            catch (Exception oException)
            {
                Trace.Write(oException);
            }
            return null;
        }

    }

}
