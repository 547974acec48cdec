namespace Dorneno.Kcs.Core.Global
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// The text of an HTML fragment, for the connectors that show or test an outside system's
    /// HTML as plain text.
    /// </summary>
    public static class HtmlRemoval
    {
        private static readonly Regex Tags = new Regex("<[^>]*>", RegexOptions.Compiled);

        /// <summary>
        /// The fragment with its tags removed; its text and entities stay as they are.
        /// </summary>
        public static string RemoveTags(string html)
        {
            return html == null ? null : Tags.Replace(html, string.Empty);
        }
    }
}
