/*
 * Wraps one Novell LdapConnection, exposing only the calls AuthenticationHandler needs. Each
 * method passes its arguments straight through, and library exceptions such as LdapException reach
 * the caller unchanged. The expected order is Connect, then Bind, then Read or Search, and
 * Disconnect last.
 */
using Novell.Directory.Ldap;

namespace Dorneno.Kcs.Users.Authentication.Novell
{
    public class KcsLdapConnection
    {
        /// <summary>
        /// Each wrapper owns its own connection, so every login attempt builds and disconnects its
        /// own instance.
        /// </summary>
        private readonly LdapConnection _ldapConnection;

        public KcsLdapConnection()
        {
            _ldapConnection = new LdapConnection();
        }

        public void Connect(string novellHost, int novellPort)
        {
            _ldapConnection.Connect(novellHost, novellPort);
        }

        public void Bind(string loginDn, string password)
        {
            _ldapConnection.Bind(loginDn, password);
        }

        public LdapEntry Read(string loginDn)
        {
            return _ldapConnection.Read(loginDn);
        }

        public LdapSearchResults Search(string baseRenamed, int scope, string filter, string[] attributes, bool typesOnly, LdapSearchConstraints cons)
        {
            return _ldapConnection.Search(baseRenamed, scope, filter, attributes, typesOnly, cons);
        }

        public void Disconnect()
        {
            _ldapConnection.Disconnect();
        }

        public LdapSearchConstraints SearchConstraints
        {
            get
            {
               return _ldapConnection.SearchConstraints;
            }
        }
    }
}
