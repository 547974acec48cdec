using System;

namespace Dorneno.Kcs.Core.Global
{
    public static class StringExtensions
    {
        /// <summary>
        /// Whether value occurs in source under the given comparison; a null source or value gives
        /// false.
        /// </summary>
        public static bool Contains(this string source, string value, StringComparison comparisonType)
        {
            return source != null && value != null && source.IndexOf(value, comparisonType) >= 0;
        }
    }
}
