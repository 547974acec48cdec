using Dorneno.Kcs.SupportClasses.Ldap.Interfaces;
using Novell.Directory.Ldap;

namespace Dorneno.Kcs.SupportClasses.Ldap
{
    /// <summary>
    /// Represents a class for connecting to the ldap.
    /// </summary>
    public class KcsLdapConnection : IKcsLdapConnection
    {
        /// <summary>
        /// Private variable to contain LdapConnection instance
        /// </summary>
        readonly private LdapConnection _ldapConnection;

        /// <summary>
        /// Constructor to create a new instance and initialize memebers
        /// </summary>
        public KcsLdapConnection()
        {
            // Owns a fresh connection; nothing is open until Connect is called.
            _ldapConnection = new LdapConnection();
        }

        /// <summary>
        /// Constructor to initialize LdapConnection instance
        /// </summary>
        /// <param name="ldapConnection">LdapConnection instance</param>
        public KcsLdapConnection(LdapConnection ldapConnection)
        {
            // Wraps the caller's connection as given, so Connect, Bind and Disconnect here act on
            // the caller's instance.
            _ldapConnection = ldapConnection;
        }

        /// <summary>
        /// Connects to the LDAP server using the host name and port number provided.
        /// </summary>
        /// <param name="novellHost">The name of the LDAP host server</param>
        /// <param name="novellPort">The TCP port number, often 389, for the LDAP server</param>
        public void Connect(string novellHost, int novellPort)
        {
            // Must run before Bind, Read or Search; all of them use this same connection.
            _ldapConnection.Connect(novellHost, novellPort);
        }

        /// <summary>
        /// Authenticates to the LDAP server (bind) using the distinguished name and credentials 
        /// specified from the user.
        /// </summary>
        /// <param name="loginDn">The distinguished name of the user.</param>
        /// <param name="password">The password of the user</param>
        public void Bind(string loginDn, string password)
        {
            // Binds on the connection opened by Connect; a failed bind surfaces as the library's
            // exception and is not caught here.
            _ldapConnection.Bind(loginDn, password);
        }

        /// <summary>
        /// Read and retrives an attribute from LDAP
        /// </summary>
        /// <param name="loginDn">Login account name</param>
        /// <returns>LDAP attribute</returns>
        public IKcsLdapEntry Read(string loginDn)
        {
            // Stays null when the library returns no entry, so callers must check for null.
            IKcsLdapEntry kcsLdapEntry = null;
            LdapEntry ldapEntry = _ldapConnection.Read(loginDn);
            if(ldapEntry!=null)
                kcsLdapEntry = new KcsLdapEntry(ldapEntry);
            return kcsLdapEntry;
        }

        /// <summary>
        /// Retrieves Ldap SearchConstraints parameter
        /// </summary>
        public LdapSearchConstraints SearchConstraints
        {
            // Returns the connection's constraints object itself, not a copy, so changing it can
            // affect later searches on this connection.
            get { return _ldapConnection.SearchConstraints; }
        }

        /// <summary>
        /// Searches for all entries with an ldap server using one or more filters to limit the number of returned entries.
        /// </summary>
        /// <param name="baseRenamed">Distinguished name of the base object for the search.</param>
        /// <param name="scope">Scope of the search to be performed(subtree)</param>
        /// <param name="filter">Search filter specifying the search criteria</param>
        /// <param name="attributes">Names of attributes to retrieve</param>
        /// <param name="typesOnly">true to return names only, false to return names and values</param>
        /// <param name="cons">Resource limits or other constraints for this search</param>
        /// <returns>IkcsLdapSearchResults instance</returns>
        public IKcsLdapSearchResults Search(string baseRenamed, int scope, string filter, string[] attributes, bool typesOnly, LdapSearchConstraints cons)
        {
            // The result set is wrapped around the library's results and read lazily through
            // HasMore and NextEntry.
            return new KcsLdapSearchResults(_ldapConnection.Search(baseRenamed, scope, filter, attributes, typesOnly, cons));
        }

        /// <summary>
        /// Disconnects from the ldap instance
        /// </summary>
        public void Disconnect()
        {
            // Errors from Disconnect are not caught here and reach the caller.
            _ldapConnection.Disconnect();
        }
    }
}
