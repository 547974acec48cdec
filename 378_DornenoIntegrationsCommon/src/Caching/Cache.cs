/*
 * Keeps one dictionary of objects for the whole process, keyed by string, and guards every read
 * and write with the same lock so several threads can share it. GetCache returns null when the key
 * is missing or when the stored object is not a T, and SetCache overwrites any existing entry.
 */
using System;
using System.Collections.Generic;

namespace Dorneno.Integrations.Common.Caching
{
    [Obsolete("Use CacheManager class instead")]
    public class Cache
    {
        private static readonly Dictionary<string, object> CacheObjects = new Dictionary<string, object>();

        private static object lockObject = new object();

        public static T GetCache<T>(string key) where T : class
        {
            T ret = null;

            lock (lockObject)
            {
                if (CacheObjects.ContainsKey(key))
                {
                    ret = CacheObjects[key] as T;
                }
            }

            return ret;
        }

        public static void SetCache<T>(string key, T value) where T : class
        {
            lock (lockObject)
            {
                CacheObjects[key] = value;
            }
        }

        public static void RemoveCache<T>(string key) where T : class
        {
            // The lookup and the removal take the lock separately, so an entry stored as some
            // other type than T is left in place.
            T data = GetCache<T>(key);
            if (data != null)
            {
                lock (lockObject)
                {
                    CacheObjects.Remove(key);
                }
            }
        }
    }
}
