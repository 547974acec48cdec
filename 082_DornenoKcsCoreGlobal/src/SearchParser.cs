using System.Text.RegularExpressions;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Recognises search texts by their shape.
    /// </summary>
    public static partial class SearchParser
    {
        private static readonly Regex MobileNumber = new Regex(@"(?:\+31|0031|0)6\d{8}");

        /// <summary>
        /// True when the text, without spaces, dashes, dots and brackets, holds a Dutch mobile
        /// number (06, +316 or 00316 followed by eight digits); mobileNumber is that number.
        /// </summary>
        public static bool ContainsMobileNumber(string text, out string mobileNumber)
        {
            return Find(MobileNumber, ParseContactNumber(text), out mobileNumber);
        }

        /// <summary>
        /// A contact number as searched for: the number found in the text without its spaces,
        /// dashes, dots and brackets. Null or empty text is returned as it is.
        /// </summary>
        public static string ParseContactNumber(string text)
        {
            return string.IsNullOrEmpty(text) ? text : Regex.Replace(text, @"[\s\-\.\(\)]", string.Empty);
        }
    }
}
