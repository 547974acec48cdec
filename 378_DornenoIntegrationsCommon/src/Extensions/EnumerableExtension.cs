using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.Common.Extensions
{
    public static class EnumerableExtension
    {
        /// <summary>
        /// Returns distinct elements from the list. This needs to used if Distinct(Comparer) methods are not working.
        /// </summary>
        public static IEnumerable<TSource> Distinct<TSource, TKey>(this IEnumerable<TSource> source, 
                                                                   Func<TSource, TKey> keySelector)
        {
            if (source == null ||
                source.Any() == false ||
                keySelector == null)
            {
                return source;
            }

            // ToList forces evaluation here, so later changes to the source do not affect the
            // result.
            return source.GroupBy(keySelector).Select(y => y.First()).ToList();
        }
    }
}
