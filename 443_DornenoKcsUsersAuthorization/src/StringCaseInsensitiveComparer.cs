using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Users.Authorization
{
    /// <summary>
    /// Compares strings ignoring case, such as the cultures whose privilege template was built.
    /// </summary>
    public class StringCaseInsensitiveComparer : IEqualityComparer<string>
    {
        public bool Equals(string x, string y)
        {
            return string.Equals(x, y, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(string obj)
        {
            return obj == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj);
        }
    }
}
