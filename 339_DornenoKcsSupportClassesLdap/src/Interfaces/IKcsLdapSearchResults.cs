namespace Dorneno.Kcs.SupportClasses.Ldap.Interfaces
{
    /// <summary>
    /// Class to create instance for KcsLdapSearchResults
    /// <remarks>Version:PIM4SD1.0</remarks>
    /// </summary>
    public interface IKcsLdapSearchResults
    {
        /// <summary>
        /// Returns true if the results contain more LdapEntry items, otherwise false
        /// </summary>
        /// <returns>true if the results contain more LdapEntry items, otherwise false</returns>
        /// <remarks>Version:PIM4SD1.0</remarks>
        bool HasMore();

        /// <summary>
        /// Returns the next LdapEntry instance in the entire results
        /// </summary>
        /// <returns>The next LdapEntry instance in the entire results.</returns>
        /// <remarks>Version:PIM4SD1.0</remarks>
        IKcsLdapEntry NextEntry();
    }
}
