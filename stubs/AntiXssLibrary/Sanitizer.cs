// Stand-in for the Microsoft AntiXSS library, which is not served here: the HTML sanitizer hands on to the served HtmlSanitizer, the encoder to the framework's HTML encoding.
using Ganss.Xss;

namespace Microsoft.Security.Application
{
    public static class Sanitizer
    {
        /// <summary>The fragment with scripts, event handlers and other unsafe markup removed.</summary>
        public static string GetSafeHtmlFragment(string input)
        {
            if (string.IsNullOrEmpty(input))
                return input ?? string.Empty;
            return new HtmlSanitizer().Sanitize(input);
        }
    }

    public static class Encoder
    {
        public static string HtmlEncode(string input)
        {
            return System.Net.WebUtility.HtmlEncode(input);
        }
    }
}
