using System.Text.RegularExpressions;

namespace Dorneno.Kcs.Tasks.Cdr
{
    internal static class StringExtensions
    {
        static readonly Regex TitlePrefix = new Regex(@"^\s*(de heer|mevrouw|dhr\.?|mevr\.?|mw\.?|mr\.?|mrs\.?|ms\.?)\s+", RegexOptions.IgnoreCase);

        /// <summary>
        /// The name without the salutation it starts with ("Dhr. J. Jansen" gives "J. Jansen"), as
        /// a contact moment shows the contact person.
        /// </summary>
        internal static string RemoveTitlePrefix(this string name)
        {
            return name == null ? null : TitlePrefix.Replace(name, string.Empty);
        }
    }
}
