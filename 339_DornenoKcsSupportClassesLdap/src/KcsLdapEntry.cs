using Dorneno.Kcs.SupportClasses.Ldap.Interfaces;
using Novell.Directory.Ldap;

namespace Dorneno.Kcs.SupportClasses.Ldap
{
    /// <summary>
    /// Represents  a class for ldap entry
    /// </summary>
    public class KcsLdapEntry : IKcsLdapEntry
    {
        /// <summary>
        /// Contains LdapEntry instance
        /// </summary>
        readonly private LdapEntry _ldapEntry;

        /// <summary>
        /// Constructor to create a new instance and initializes KcsLdapEntry class
        /// </summary>
        public KcsLdapEntry()
        {
            // Wraps an empty entry, so GetAttribute on it finds no attributes.
            _ldapEntry = new LdapEntry();
        }

        /// <summary>
        /// Constructor to create a new instance and initializes LdapEntry instance
        /// </summary>
        /// <param name="ldapEntry">LdapEntry instance</param>
        public KcsLdapEntry(LdapEntry ldapEntry)
        {
            // Stores the entry as given; a null entry fails only when GetAttribute is called.
            _ldapEntry = ldapEntry;
        }

        /// <summary>
        /// Gets an attribute from LDAP
        /// </summary>
        /// <param name="attributeName">Name of the attribute</param>
        /// <returns>LDAP attribute</returns>
        public LdapAttribute GetAttribute(string attributeName)
        {
            // Passes the name straight to the library; what happens when the attribute is missing
            // depends on the library.
            return _ldapEntry.getAttribute(attributeName);
        }
    }
}
