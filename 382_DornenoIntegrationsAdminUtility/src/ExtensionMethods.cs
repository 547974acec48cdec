/*
 * Provides extension helpers that convert between List, Collection and ReadOnlyCollection and give
 * an empty collection for a null source. It also offers a null-safe "has any items" check and a
 * string split that can trim each piece.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dorneno.Integrations.Admin.Utility
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// The ReadOnlyCollection wraps the list instead of copying it, so later changes to the
        /// list show through.
        /// </summary>
        public static ReadOnlyCollection<T> ToReadOnlyCollection<T>(this List<T> list)
        {
            return (list != null)
                ? new ReadOnlyCollection<T>(list)
                : new ReadOnlyCollection<T>(new List<T>());
        }

        public static Collection<T> ToCollection<T>(this List<T> list)
        {
            return (list != null)
                ? new Collection<T>(list)
                : new Collection<T>(new List<T>());
        }

        /// <summary>
        /// Wraps the collection itself, so changes to it remain visible through the result.
        /// </summary>
        public static ReadOnlyCollection<T> ToReadOnlyCollection<T>(this Collection<T> collection)
        {
            return (collection != null)
                ? new ReadOnlyCollection<T>(collection)
                : new ReadOnlyCollection<T>(new List<T>());
        }

        /// <summary>
        /// Copies the items with ToList, so the new Collection is independent of the source.
        /// </summary>
        public static Collection<T> ToCollection<T>(this ReadOnlyCollection<T> collection)
        {
            return (collection != null)
                ? new Collection<T>(collection.ToList())
                : new Collection<T>(new List<T>());
        }


        /// <summary>
        /// Returns false for both a null sequence and an empty one.
        /// </summary>
        public static bool IsNotNullAndEmpty<T>(this IEnumerable<T> collection)
        {
            return collection != null && collection.Any();
        }

        /// <summary>
        /// Trimming happens after splitting, so with RemoveEmptyEntries a piece of only spaces is
        /// kept and becomes "". For example, "a, b" split on ',' with trimming gives "a" and "b". A
        /// null text throws.
        /// </summary>
        public static string[] Split(
            this string text,
            char[] seperator,
            StringSplitOptions stringSplitOptions,
            bool trimValues)
        {
            var list = new List<string>();

            var words =
                text.Split(seperator, stringSplitOptions);

            if (words != null && words.Length > 0)
                list =
                words.Select(x => trimValues ? x.Trim() : x).ToList();

            return list.ToArray();
        }

    }
}
