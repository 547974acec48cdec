using Novell.Directory.Ldap;

namespace Dorneno.Kcs.SupportClasses.Ldap.Interfaces
{
    /// <summary>
    /// Provides signature for LdapEntry interface.
    /// <remarks>Version:PIM4SD1.0</remarks>
    /// </summary>
    public interface IKcsLdapEntry
    {
        /// <summary>
        /// Gets an attribute from LDAP
        /// </summary>
        /// <param name="attributeName">Name of the attribute</param>
        /// <returns>LDAP attribute</returns>
        LdapAttribute GetAttribute(string attributeName);
    }
}
