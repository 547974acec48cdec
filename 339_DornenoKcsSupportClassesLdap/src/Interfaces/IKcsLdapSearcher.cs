using System.Collections.Generic;

namespace Dorneno.Kcs.SupportClasses.Ldap.Interfaces
{
    /// <summary>
    /// Provides signature for IKcsLdapSearcher interface
    /// </summary>
    /// <remarks>Version:PIM4SD1.0</remarks>
    public interface IKcsLdapSearcher
    {
        /// <summary>
        /// Gets and sets the Group Filters.
        /// The GroupFilters define which matching Groups should be returned from the search.
        /// If args is null or empty then all Groups are returned.
        /// E.G. If you specify a list of Company names, only those Companies will be returned.
        /// </summary>
        string[] GroupFilters { get; set; }

        /// <summary>
        /// Gets and sets the QueryRoot	Gets and sets the name of the Query Stored Procedure on the
        /// Profile database that should be executed to return the Directory results.
        /// </summary>
        string QueryRoot { get; set; }

        /// <summary>
        /// Gets and sets the UserFilters.The UserFilters define what matching User entries should be returned from the LDAP
        /// search. If args is null or empty, then all entries in the LDAP fulfilling the search are returned.
        /// For example if the directory contains both Users and Groups, if you specify a list of User first names, only those User's
        /// entries will be returned.
        /// <remarks>Version:PIM4SD1.0</remarks>
        /// </summary>
        string[] UserFilters { get; set; }

        /// <summary>
        /// This method performs specified search i.e., Query and Filter criteria.
        /// </summary>
        /// <returns>A list of KcsLdaoObjects containing the search results</returns>
        List<IKcsLdapObject> Search();
    }
}
