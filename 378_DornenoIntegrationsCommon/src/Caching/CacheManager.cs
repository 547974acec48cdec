using System;
using System.Linq;
using System.Web;
using System.Web.Caching;

namespace Dorneno.Integrations.Common.Caching
{
    public static class CacheManager
    {
        /// <summary>
        /// If data already existed, it will overwritten by new value.
        /// </summary>
        public static void Set<T>(string key, T value)
        {
            // A null value passed through the indexer removes the key instead of storing it.
            HttpRuntime.Cache[key] = value;
        }

        /// <summary>
        /// Create a temporary cache which will got removed is the timespan provide is completed.
        /// </summary>
        public static void SetWithSlidingExpiration<T>(string key, T value, TimeSpan span)
        {
            SetWithSlidingExpiration(key, value, span, null);
        }

        /// <summary>
        /// Create a temporary cache which will got removed if it is not used for the duration specified in the TimeSpan.
        /// </summary>
        public static void SetWithSlidingExpiration<T>(string key, T value, TimeSpan span, CacheItemRemovedCallback onRemoveCallback)
        {
            // Null values are skipped, because the ASP.NET cache rejects null items.
            if (HttpRuntime.Cache != null && value != null)
            {
                HttpRuntime.Cache.Insert(key, value, null, System.Web.Caching.Cache.NoAbsoluteExpiration, span, CacheItemPriority.Normal, onRemoveCallback);
            }
        }

        /// <summary>
        /// Create a cache which will got removed if the maximum specified time span passed.
        /// </summary>
        public static void SetWithAbsoluteExpiration<T>(string key, T value, TimeSpan span)
        {
            if (HttpRuntime.Cache != null)
            {
                // Expiry is measured from the moment the item is inserted, in UTC.
                HttpRuntime.Cache.Insert(key, value, null, DateTime.UtcNow.Add(span), System.Web.Caching.Cache.NoSlidingExpiration);
            }
        }

        /// <summary>
        /// Set data to cache without any expiration setting.
        /// </summary>
        public static void SetWithoutExpiration<T>(string key, T value)
        {
            if (HttpRuntime.Cache != null)
            {
                HttpRuntime.Cache.Insert(key, value, null, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration);
            }
        }

        /// <summary>
        /// Throws an invalid cast if the stored value is not of type T. Missing entries give
        /// default(T).
        /// </summary>
        public static T Get<T>(string key)
        {
            object value = HttpRuntime.Cache == null ? null : HttpRuntime.Cache.Get(key);
            if (value != null)
            {
                return (T)value;
            }
            
            return default(T);
        }
        
        public static void Delete(string key)
        {
            // Does not check HttpRuntime.Cache for null, unlike the setters.
            if (string.IsNullOrEmpty(key) == false &&
                HttpRuntime.Cache.Get(key) != null)
            {
                HttpRuntime.Cache.Remove(key);
            }
        }

        /// <summary>
        /// Create a key to the cache based on the values provided, provided values will be joined with the separator provided and all spaces will be removed.
        /// </summary>
        public static string CreateKey(string separator, params string[] value)
        {
            // Throws when no values are given, and also when every value is blank.
            if (value == null || value.Any() == false)
            {
                throw new Exception("No values provided to create a key.");
            }

            string key = string.Join(separator, value.Where(s => string.IsNullOrWhiteSpace(s) == false)).Replace(" ", string.Empty);
            if (string.IsNullOrEmpty(key))
            {
                throw new Exception("Invalid values provided to create a key. Empty key is generated.");
            }

            return key;
        }
    }
}
