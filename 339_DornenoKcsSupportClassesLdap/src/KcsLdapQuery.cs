using System.Collections.Generic;
using System.DirectoryServices;
using Dorneno.Kcs.SupportClasses.Ldap.Interfaces;
using Dorneno.Ldap.ObjectSearcher;

namespace Dorneno.Kcs.SupportClasses.Ldap
{
    /// <summary>
    /// Represents a class for using ldap query 
    /// </summary>
    public class KcsLdapQuery : IKcsLdapQuery
    {
        /// <summary>
        /// A private member variable to hold LdapQuery object
        /// </summary>
        private LdapQuery _ldapQuery;

        /// <summary>
        /// Internal property to get and set LdapQuery class instance
        /// </summary>
        internal LdapQuery LdapQuery
        {
            // KcsLdapSearcher reads this to build its searcher on the same query instance.
            get { return _ldapQuery; }
            // Replacing the query here does not affect a KcsLdapSearcher built earlier, because it
            // already holds the old instance.
            set { _ldapQuery = value;}
        }

        /// <summary>
        /// Default Construtor to initialize KcsLdapQuery instance
        /// </summary>
        public KcsLdapQuery()
        {
            // Each wrapper owns one query; every property below reads and writes that instance
            // directly.
            _ldapQuery = new LdapQuery();
        }

        /// <summary>
        /// Gets and sets the authentication method to be used to access the LDAP.
        /// </summary>
        public AuthenticationTypes AuthenticationMethod
        {
            get { return _ldapQuery.AuthenticationMethod; }
            set { _ldapQuery.AuthenticationMethod = value; }
        }

        /// <summary>
        /// Gets and sets the encrypted password of the user specified in UserName property.
        /// </summary>
        public string EncryptedPassword
        {
            // Stored and returned as given; this wrapper neither encrypts nor decrypts it.
            get { return _ldapQuery.EncryptedPassword; }
            set { _ldapQuery.EncryptedPassword = value; }
        }

        /// <summary>
        /// Gets and sets the attribute that will be used as Group identifier.
        /// </summary>
        public string GroupIdentifier
        {
            get { return _ldapQuery.GroupIdentifier; }
            set { _ldapQuery.GroupIdentifier = value; }
        }

        ///<summary>
        /// Gets and sets the Ldap Searcher to be used to find the LDAP objects
        ///</summary>
        public DirectoryEntry LdapDirectoryEntry
        {
            // Shares the DirectoryEntry reference with the wrapped query; this wrapper does not
            // dispose it.
            get { return _ldapQuery.LdapDirectoryEntry; }
            set { _ldapQuery.LdapDirectoryEntry = value; }
        }

        /// <summary>
        /// Gets and sets the dictionary for ObjectClasses. The dictionary keys are the names of the LDAP
        /// Object types that will be returned in the search results. The dictionary values are the friendly
        /// names for these LDAP Object types that will be displayed in the search results.
        /// </summary>
        public Dictionary<string, string> ObjectClass
        {
            // The dictionary is shared, not copied, so later edits to it change the query's
            // configuration.
            get { return _ldapQuery.ObjectClass; }
            set { _ldapQuery.ObjectClass = value; }
        }

        /// <summary>
        /// Gets and sets the dictionary for ObjectContainer property. The dictionary keys are the
        /// distinguished name paths of the containers that will be returned by the search. The dictionary
        /// values are the friendly names for these containers.
        /// </summary>
        public Dictionary<string, string> ObjectContainer
        {
            get { return _ldapQuery.ObjectContainer; }
            set { _ldapQuery.ObjectContainer = value; }
        }

        /// <summary>
        /// Gets and sets the LDAP server to be searched. For Active Directory LDAP, this should be in the form
        /// "LDAP://server". For other LDAP providers, this should be in the form "LDAP://server:port", just
        /// like the OLE DB provider URL.
        /// </summary>
        public string Server
        {
            get { return _ldapQuery.Server; }
            set { _ldapQuery.Server = value; }
        }

        /// <summary>
        /// Gets and sets the attribute that will be used as User identifier.
        /// </summary>
        public string UserIdentifier
        {
            get { return _ldapQuery.UserIdentifier; }
            set { _ldapQuery.UserIdentifier = value; }
        }

        /// <summary>
        /// Gets and sets the UserName to be used to access the LDAP.
        /// If this is not set then integrated Windows NT Security will be used to access the LDAP.
        /// </summary>
        public string UserName
        {
            get { return _ldapQuery.UserName; }
            set { _ldapQuery.UserName = value; }
        }

        /// <summary>
        /// This method creates relationship between various LDAP_Objects.
        /// </summary>
        /// <param name="kcsLdapObjectList"> The objects for which relationship
        /// wiil be created</param>
        public void CreateRelationBetweenObjects(ref List<IKcsLdapObject> kcsLdapObjectList)
        {
            // Null or empty input does nothing and never reaches the wrapped query.
            List<LdapObject> ldapObjectList = new List<LdapObject>();
            if(kcsLdapObjectList!=null && kcsLdapObjectList.Count > 0)
            {
                // The cast requires every item to be a KcsLdapObject; any other IKcsLdapObject
                // implementation throws InvalidCastException.
                foreach (KcsLdapObject ldapObject in kcsLdapObjectList)
                {
                    // Adds the wrapped objects themselves, so relations set on them are visible
                    // through the caller's wrappers.
                    ldapObjectList.Add(ldapObject.LdapObject);
                }
                // The list passed by ref is a local copy; if the call swaps or refills it,
                // kcsLdapObjectList does not reflect that.
                _ldapQuery.CreateRelationBetweenObjects(ref ldapObjectList);
            }
        }

        /// <summary>
        /// This method fills the LDAP properties for this LDAPObject.
        /// </summary>
        /// <param name="obj">The LDAP_Object for which each group will be
        /// tested for searching</param>
        /// <param name="groupName">The group against which matching process
        /// will perform</param>
        public void FillObjectProperties(ref IKcsLdapObject obj, string groupName)
        {
            // obj must be a KcsLdapObject; a null obj or another implementation throws here.
            LdapObject ldapObject = ((KcsLdapObject)obj).LdapObject;
            // Properties filled in place appear through obj, but a replacement assigned to the ref
            // local is not written back to obj.
            _ldapQuery.FillObjectProperties(ref ldapObject, groupName);
        }

        /// <summary>
        /// Once you have set the parameters, you use the Search method to perform the search. This will return a list of objects
        /// containing all the matching LDAP entries, along with any first level LDAP objects containing the filter values that are pointed
        /// to by the original result entries. 
        /// 
        /// For example, if the LDAP contains User objects with a "company" property, and you search on the "company" property, after the search
        /// you will have a set of LDAP_Objects each having a "company" property which is the name of the company, and at least one of the LDAP_Objects
        /// will have additional properties detailing the information about the Organisation object which is stored in the LDAP and identified by the
        /// "company" property of the User entry(s). Therefore in this example the 'Group' search parameter would be the "company" property of the
        /// User objects, and the search would return at least two LDAP_Objects - one containing the details of the User object(s) and one
        /// containing the details of the Organisation.
        /// 
        /// Other relationships can be built by deeper searches - for example if your LDAP object is a Directory object, and you want to search for
        /// relationships to the User's first name, last name and email address, you could enter "Name" and "e-mail" as filters in the UserFilters
        /// parameter, which will mean that the search will return at least three LDAP_Objects - the Directory entry that was the original entry and
        /// two of the User. Because the search is deeper for the User entries, there will be more properties in the LDAP_Objects representing User
        /// entries.
        /// 
        /// If you have more than one GroupIdentifier, then the searcher will group the entries for unique values of group identifier. So for example
        /// if you search on "company" but you have more than one company in your filtered results, you will have one LDAP_Object per company
        /// in the results.   
        /// </summary>
        /// <param name="query">Query to search for</param>
        /// <param name="filter">Any filter specified for the query</param>
        /// <returns>A list of LDAP_Objects containing the search results</returns>
        public List<IKcsLdapObject> Search(string query, string filter)
        {
            // Every wrapper gets a new KcsLdapObject, so callers never share wrappers with the
            // query.
            List<IKcsLdapObject> ldapObjectList = new List<IKcsLdapObject>();
            List<LdapObject> ldapObjectsList = _ldapQuery.Search(query, filter);
            // A null list from the wrapped search makes the foreach throw NullReferenceException.
            foreach (LdapObject ldapObject in ldapObjectsList)
            {
                // Assigns the found object in place of the one made by the default constructor.
                KcsLdapObject kcsLdapObject = new KcsLdapObject() {LdapObject = ldapObject};
                ldapObjectList.Add(kcsLdapObject);
            }
            return ldapObjectList;
        }
    }
}
