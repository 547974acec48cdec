// The identity's display name, which the management site's logged-out page (395) shows while it makes the user.
using System;
using System.Collections.Generic;

namespace Dorneno.ADFS
{
    public partial class UserIdentity
    {
        /// <summary>The given name and surname claims, else the display name claim, else the login name.</summary>
        public string FullName
        {
            get
            {
                string sName = (Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/givenname") + " " +
                    Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/surname")).Trim();
                if (sName.Length == 0)
                    sName = Claim("http://schemas.microsoft.com/identity/claims/displayname");
                return sName.Length > 0 ? sName : LoginName;
            }
        }

        private string Claim(string sType)
        {
            foreach (KeyValuePair<string, string> kv in Claims)
                if (string.Equals(kv.Key, sType, StringComparison.OrdinalIgnoreCase) && kv.Value.Length > 0)
                    return kv.Value;
            return string.Empty;
        }
    }
}
