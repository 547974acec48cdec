using Novell.Directory.Ldap;

namespace Dorneno.Kcs.SupportClasses.Ldap.Interfaces
{
    /// <summary>
    /// Provides signature for IKcsLdapConnection interface.
    /// <remarks>Version:PIM4SD1.0</remarks>
    /// </summary>
    public interface IKcsLdapConnection
    {
        /// <summary>
        /// Connects to the LDAP server using the host name and port number provided.
        /// </summary>
        /// <param name="novellHost">The name of the LDAP host server</param>
        /// <param name="novellPort">The TCP port number, often 389, for the LDAP server</param>
        /// <remarks>Version:PIM4SD1.0</remarks>
        void Connect(string novellHost, int novellPort);

        /// <summary>
        /// Authenticates to the LDAP server (bind) using the distinguished name and credentials 
        /// specified from the user.
        /// </summary>
        /// <param name="loginDn">The distinguished name of the user.</param>
        /// <param name="password">The password of the user</param>
        /// <remarks>Version:PIM4SD1.0</remarks>
        void Bind(string loginDn, string password);

        /// <summary>
        /// Read and retrives an attribute from LDAP
        /// </summary>
        /// <param name="loginDn">Login account name</param>
        /// <returns>LDAP attribute</returns>
        /// <remarks>Version:PIM4SD1.0</remarks>
        IKcsLdapEntry Read(string loginDn);

        /// <summary>
        /// Retrieves Ldap SearchConstraints parameter
        /// </summary>
        LdapSearchConstraints SearchConstraints { get; }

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
        /// <remarks>Version:PIM4SD1.0</remarks>
        IKcsLdapSearchResults Search(string baseRenamed, int scope, string filter, string[] attributes, bool typesOnly, LdapSearchConstraints cons);

        /// <summary>
        /// Disconnects from the ldap instance
        /// </summary>
        /// <remarks>Version:PIM4SD1.0</remarks>
        void Disconnect();
    }
}
