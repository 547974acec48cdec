// Stand-in for System.Web.Cors (Microsoft.AspNet.Cors), which is not served here: the CORS policy that the Owin and Web API CORS stand-ins apply.
using System.Collections.Generic;

namespace System.Web.Cors
{
    public class CorsPolicy
    {
        public bool AllowAnyHeader { get; set; }

        public bool AllowAnyMethod { get; set; }

        public bool AllowAnyOrigin { get; set; }

        public bool SupportsCredentials { get; set; }

        public IList<string> Origins { get; } = new List<string>();

        /// <summary>Whether a request from this origin may be answered.</summary>
        public bool Allows(string origin)
        {
            return !string.IsNullOrEmpty(origin) && (AllowAnyOrigin || Origins.Contains(origin, StringComparer.OrdinalIgnoreCase));
        }
    }

    internal static class Extensions
    {
        public static bool Contains(this IList<string> list, string value, StringComparer comparer)
        {
            foreach (var item in list)
            {
                if (comparer.Equals(item, value)) return true;
            }
            return false;
        }
    }
}
