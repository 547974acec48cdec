/*
 * Wraps a DirectorySearcher to run one LDAP query and turn its first hit into a UserDto. Callers
 * set Filter and PropertiesToLoad, then call FindOne with settings that map logical keys to LDAP
 * attribute names. The LDAPOBJECTUNIQUEID entry picks the attribute used as the user's Id. A
 * binary value becomes a Guid string and a text value is used as is. Dispose releases the
 * underlying searcher.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.DirectoryServices;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Users.Dtos;
using log4net;

namespace Dorneno.Kcs.Users.Authentication.Ldap
{
    public sealed class KcsDirectorySearcher : IDisposable
    {
        /// <summary>
        /// Every property and FindOne delegate to this searcher. Dispose checks it for null because
        /// the DirectoryEntry constructor assigns it only when an entry is given.
        /// </summary>
        private readonly DirectorySearcher _directorySearcher;
        public String Filter
        {
            get { return _directorySearcher.Filter ; }
            set { _directorySearcher.Filter=value ; }
        }
        public StringCollection PropertiesToLoad { 
            get { return _directorySearcher.PropertiesToLoad ; } 
        }

        private readonly ILog _logger = LogManager.GetLogger(typeof(KcsDirectorySearcher));

        public KcsDirectorySearcher()
        {
            _directorySearcher= new DirectorySearcher();
        }
        public KcsDirectorySearcher(DirectoryEntry directoryEntry)
        {
            if (directoryEntry != null)
            {
                _directorySearcher = new DirectorySearcher(directoryEntry);
            }

        } 
     
        /// <summary>
        /// Runs the search with whatever Filter is set at call time. Returns null when nothing
        /// matches; otherwise returns the UserDto built by GetUserFromResult.
        /// </summary>
        public UserDto FindOne( IDictionary<string, string> configurationSettings)
        {
            _logger.Debug("Get userDto from :" + _directorySearcher.Filter);
            UserDto user = null;
            var searchResult= _directorySearcher.FindOne(); 
            if(searchResult != null)
            {
                user =new UserDto(); 
                _logger.Debug("Searching from searchResult ");
                user = GetUserFromResult(searchResult, configurationSettings);
            } 
            return user;
        } 

        /// <summary>
        /// Fills only Id. A missing LDAPOBJECTUNIQUEID setting, an attribute with no values, or any
        /// exception leaves an empty UserDto rather than null.
        /// </summary>
        private UserDto GetUserFromResult(SearchResult result, IDictionary<string, string> configurationSettings)
        {
            var user =new UserDto(); 
            if (result != null && configurationSettings.Keys.Contains("LDAPOBJECTUNIQUEID"))
            {
                _logger.Debug("LDAPOBJECTUNIQUEID key found");
                try
                {
                    if (
                        result.Properties[configurationSettings["LDAPOBJECTUNIQUEID"]] !=
                        null
                        && result.Properties[
                            configurationSettings["LDAPOBJECTUNIQUEID"]].Count > 0)
                    {
                        var id = result.Properties[configurationSettings["LDAPOBJECTUNIQUEID"]][0] as byte[];
                        if (id == null)
                        {
                            var sByteId =
                                result.Properties[
                                    configurationSettings["LDAPOBJECTUNIQUEID"]][0] as sbyte[];
                            if (sByteId != null)
                            {
                                // The runtime lets an sbyte[] be reinterpreted as byte[] through
                                // object, so the same bytes feed the Guid below.
                                id = (byte[]) (object) sByteId;
                            }
                        }
                        if (id != null)
                        {
                            // Guid needs exactly 16 bytes; for example, a 4-byte value throws,
                            // which the catch below logs, and Id stays unset.
                            user.Id = new Guid(id).ToString();
                        }
                        else
                        {
                            // A value that is neither a byte array nor a string yields a null Id
                            // here.
                            user.Id =
                            result.Properties[
                                configurationSettings["LDAPOBJECTUNIQUEID"]][0] as string;    
                        }
 

                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex) ; 
                }
            }
            return user;


        }
      

        /// <summary>
        /// Looks up the LDAP attribute name mapped to the logical key and returns the first value
        /// as text. Returns an empty string when that attribute has no values, and throws
        /// BusinessException when the key has no mapping.
        /// </summary>
        private string GetString(string ldapPropertyName, SearchResult result, IDictionary<string, string> configurationSettings)
        {
            _logger.Debug("Get string for " + ldapPropertyName); 
            var returnString = string.Empty;
            if (configurationSettings.Keys.Contains(ldapPropertyName))
            {
                string propertyName = configurationSettings[ldapPropertyName] ; 
                if (result.Properties[propertyName] != null && result.Properties[propertyName].Count > 0)
                {
                    returnString = result.Properties[propertyName][0].ToString();
                }
            }
            else
            {
                 throw new BusinessException("CE15039") ;    
            }
            _logger.Debug("Value for " + ldapPropertyName+ "is : " + returnString);
          return returnString;
        }
        
        public void Dispose()
        {
            if (_directorySearcher != null)
            {
                _directorySearcher.Dispose() ; 
            }
        }
    }
}
