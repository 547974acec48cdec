using Dorneno.Kcs.SupportClasses.Ldap.Interfaces;
using Novell.Directory.Ldap;

namespace Dorneno.Kcs.SupportClasses.Ldap
{
    /// <summary>
    /// Class to create instance for KcsLdapSearchResults
    /// </summary>
    public class KcsLdapSearchResults : IKcsLdapSearchResults
    {
        /// <summary>
        /// Contains LdapSearchResults instance
        /// </summary>
        readonly private LdapSearchResults _ldapSearchResults;

        /// <summary>
        /// Constructor to initialize LdapSearchResults instance
        /// </summary>
        /// <param name="ldapSearchResults">LdapSearchResults instance</param>
        public KcsLdapSearchResults(LdapSearchResults ldapSearchResults)
        {
            // Stored as given; a null value fails only on the first HasMore or NextEntry call.
            _ldapSearchResults = ldapSearchResults;
        }

        /// <summary>
        /// Returns true if the results contain more LdapEntry items, otherwise false
        /// </summary>
        /// <returns>true if the results contain more LdapEntry items, otherwise false</returns>
        public bool HasMore()
        {
           // Check this before each NextEntry call to avoid reading past the end of the results.
           return _ldapSearchResults.hasMore();
        }

        /// <summary>
        /// Returns the next LdapEntry instance in the entire results
        /// </summary>
        /// <returns>The next LdapEntry instance in the entire results.</returns>
        public IKcsLdapEntry NextEntry()
        {
            // Every call creates a new wrapper, even for the same underlying entry.
            return new KcsLdapEntry(_ldapSearchResults.next());
        }
    }
}
