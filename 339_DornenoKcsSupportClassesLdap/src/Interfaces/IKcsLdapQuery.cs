using System.Collections.Generic;
using System.DirectoryServices;

namespace Dorneno.Kcs.SupportClasses.Ldap.Interfaces
{
    /// <summary>
    /// Provides signatures for KcsLdapQuery
    /// </summary>
    /// <remarks>Version:PIM4SD1.0</remarks>
    public interface IKcsLdapQuery
    {
        /// <summary>
        /// Gets and sets the authentication method to be used to access the LDAP.
        /// </summary>
        AuthenticationTypes AuthenticationMethod { get; set; }

        /// <summary>
        /// Gets and sets the encrypted password of the user specified in UserName property.
        /// </summary>
        string EncryptedPassword { get; set; }

        /// <summary>
        /// Gets and sets the attribute that will be used as Group identifier.
        /// </summary>
        string GroupIdentifier { get; set; }

        ///<summary>
        /// Gets and sets the Ldap Searcher to be used to find the LDAP objects
        ///</summary>
        DirectoryEntry LdapDirectoryEntry { get; set; }

        /// <summary>
        /// Gets and sets the dictionary for ObjectClasses. The dictionary keys are the names of the LDAP
        /// Object types that will be returned in the search results. The dictionary values are the friendly
        /// names for these LDAP Object types that will be displayed in the search results.
        /// </summary>
        Dictionary<string, string> ObjectClass { get; set; }

        /// <summary>
        /// Gets and sets the dictionary for ObjectContainer property. The dictionary keys are the
        /// distinguished name paths of the containers that will be returned by the search. The dictionary
        /// values are the friendly names for these containers.
        /// </summary>
        Dictionary<string, string> ObjectContainer { get; set; }

        /// <summary>
        /// Gets and sets the LDAP server to be searched. For Active Directory LDAP, this should be in the form
        /// "LDAP://server". For other LDAP providers, this should be in the form "LDAP://server:port", just
        /// like the OLE DB provider URL.
        /// </summary>
        string Server { get; set; }

        /// <summary>
        /// Gets and sets the attribute that will be used as User identifier.
        /// </summary>
        string UserIdentifier { get; set; }

        /// <summary>
        /// Gets and sets the UserName to be used to access the LDAP.
        /// If this is not set then integrated Windows NT Security will be used to access the LDAP.
        /// </summary>
        string UserName { get; set; }

        /// <summary>
        /// This method creates relationship between various LDAP_Objects.
        /// </summary>
        /// <param name="ldapObject"> The objects for which relationship
        /// wiil be created</param>
        /// <remarks>Version:PIM4SD1.0</remarks>
        void CreateRelationBetweenObjects(ref List<IKcsLdapObject> ldapObject);

        /// <summary>
        /// This method fills the LDAP properties for this LDAPObject.
        /// </summary>
        /// <param name="obj">The LDAP_Object for which each group will be
        /// tested for searching</param>
        /// <param name="groupName">The group against which matching process
        /// will perform</param>
        /// <remarks>Version:PIM4SD1.0</remarks>
        void FillObjectProperties(ref IKcsLdapObject obj, string groupName);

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
        /// <remarks>Version:PIM4SD1.0</remarks>
        List<IKcsLdapObject> Search(string query, string filter);
    }
}
