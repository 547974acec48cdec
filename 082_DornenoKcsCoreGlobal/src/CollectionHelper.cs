/*
 * Copies every entry of one dictionary into another, overwriting values whose keys already exist
 * and adding the rest.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Global
{
    public static class CollectionHelper
    {
        public static void Merge<TKey, TValue>(this IDictionary<TKey, TValue> collection, IDictionary<TKey, TValue> collectionToMerge)
        {
            foreach (var key in collectionToMerge.Keys)
                collection[key] = collectionToMerge[key];
        }
    }
}
