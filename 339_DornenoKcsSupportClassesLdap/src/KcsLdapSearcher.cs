using System.Collections.Generic;
using Dorneno.Kcs.SupportClasses.Ldap.Interfaces;
using Dorneno.Ldap.ObjectSearcher;

namespace Dorneno.Kcs.SupportClasses.Ldap
{
    /// <summary>
    /// Represents a class for KcsLdap searcher to perform search
    /// </summary>
    public class KcsLdapSearcher:IKcsLdapSearcher
    {
        /// <summary>
        /// A private member variable to hold LdapSearcher object
        /// </summary>
        private LdapSearcher _ldapSearcher;

        /// <summary>
        ///  Internal property to get and set LdapSearcher class instance
        /// </summary>
        internal LdapSearcher LdapSearcher
        {
            get { return _ldapSearcher; }
            set { _ldapSearcher = value;}
        }

        /// <summary>
        /// Constructor to initialize KcsLdapSearcher instance
        /// </summary>
        /// <param name="kcsLdapQuery">Kcs ldap query instance</param>
        public KcsLdapSearcher(IKcsLdapQuery kcsLdapQuery)
        {
            // Needs a KcsLdapQuery; another IKcsLdapQuery implementation throws
            // InvalidCastException, and null throws NullReferenceException.
            LdapQuery ldapQuery = ((KcsLdapQuery)kcsLdapQuery).LdapQuery;
            // The searcher holds the same LdapQuery instance, so later changes made through
            // kcsLdapQuery also affect this searcher.
            _ldapSearcher = new LdapSearcher(ldapQuery);
        }

        /// <summary>
        /// Gets and sets the Group Filters.
        /// The GroupFilters define which matching Groups should be returned from the search.
        /// If args is null or empty then all Groups are returned.
        /// E.G. If you specify a list of Company names, only those Companies will be returned.
        /// </summary>
        public string[] GroupFilters
        {
            // The array is shared, not copied; editing its elements changes the filters of later
            // searches.
            get { return _ldapSearcher.GroupFilters; }
            set { _ldapSearcher.GroupFilters =value; }
        }

        /// <summary>
        /// Gets and sets the QueryRoot	Gets and sets the name of the Query Stored Procedure on the
        /// Profile database that should be executed to return the Directory results.
        /// </summary>
        public string QueryRoot
        {
           get { return _ldapSearcher.QueryRoot; }
           set { _ldapSearcher.QueryRoot = value; }
        }

        /// <summary>
        /// Gets and sets the UserFilters.The UserFilters define what matching User entries should be returned from the LDAP
        /// search. If args is null or empty, then all entries in the LDAP fulfilling the search are returned.
        /// For example if the directory contains both Users and Groups, if you specify a list of User first names, only those User's
        /// entries will be returned.
        /// </summary>
        public string[] UserFilters
        {
           // The array is shared, not copied; editing its elements changes the filters of later
           // searches.
           get { return _ldapSearcher.UserFilters; }
           set { _ldapSearcher.UserFilters = value; }
        }

        /// <summary>
        /// This method performs specified search i.e., Query and Filter criteria.
        /// </summary>
        /// <returns>A list of KcsLdaoObjects containing the search results</returns>
        public List<IKcsLdapObject> Search()
        {
            // Each search returns a new list, so earlier results are never changed by later
            // searches.
            List<IKcsLdapObject> ldapObjects=new List<IKcsLdapObject>();
            List<LdapObject> ldapObjectsList =_ldapSearcher.Search();
            // A null list from the wrapped searcher makes the foreach throw
            // NullReferenceException.
            foreach (LdapObject ldapObject in ldapObjectsList)
            {
                // Replaces the default LdapObject with the found one, so the wrapper reflects the
                // search result.
                KcsLdapObject kcsLdapObject = new KcsLdapObject() {LdapObject = ldapObject};
                ldapObjects.Add(kcsLdapObject);
            }
            return ldapObjects;
        }
    }
}
