using System.Text.RegularExpressions;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Strips markup from a text.
    /// </summary>
    public static class HtmlRemoval
    {
        static readonly Regex Tags = new Regex("<[^>]*>", RegexOptions.Compiled);

        /// <summary>
        /// The text without its tags; null stays null.
        /// </summary>
        public static string RemoveTags(string html)
        {
            return html == null ? null : Tags.Replace(html, string.Empty);
        }
    }
}
