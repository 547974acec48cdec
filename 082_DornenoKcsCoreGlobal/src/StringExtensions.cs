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

        /// <summary>
        /// The digits of a text, in their order; null gives null.
        /// </summary>
        public static string ExtractDigits(this string source)
        {
            return source == null ? null : new string(Array.FindAll(source.ToCharArray(), char.IsDigit));
        }
    }
}
