using System;
using Novell.Directory.Ldap;
using log4net;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.Ldap;
using Dorneno.Kcs.SupportClasses.Ldap.Interfaces;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Users.Novell
{
    /// <summary>
    /// Maps directory entries to user and group records, using field names read from
    /// HandlerSettings.AppSettings. Holds one lazily opened connection per instance, so every
    /// search on an instance reuses the same bound session.
    /// </summary>
    internal class UserNovellHelper
    {
        #region Attributes

        /// <summary>
        /// Static, so all instances share one logger for this type.
        /// </summary>
        private static readonly ILog _log;
        private IKcsLdapConnection _novellLdapConnection;

        #endregion

        #region Constructor

        static UserNovellHelper()
        {
            _log = LogManager.GetLogger(typeof(UserNovellHelper));
        }


        #endregion



        #region Full Text User Groupsearch

        /// <summary>
        /// Searches the UserGroup.
        /// </summary>
        /// <param name="fullTextQuery">The full text query.</param>
        /// <param name="stringCompareType">Type of the string compare.</param>
        /// <returns></returns>
        internal List<UserGroupDto> FullTextUserGroupSearch(string fullTextQuery, StringCompareType stringCompareType = StringCompareType.Contains)
        {
            //initialize result List
            var resultsUserGroups = new List<UserGroupDto>();

            //define query template
            var queryTemplate = HandlerSettings.AppSettings["USERGROUPQUERYTEMPLATE"];

            _log.Debug("UserGroup Query Template: " + queryTemplate);
            

            //check query Template and query not null
            if (!string.IsNullOrEmpty(queryTemplate) && !string.IsNullOrEmpty(fullTextQuery))
            {
                //check connection if not opened then initialize
                if (InitLdapConnection())
                {
                    // Only a query that is exactly "%" is treated as "match everything". It
                    // becomes "**" and goes into the template unfiltered. Any other query, even
                    // one containing "%", takes the parsing branch below.
                    if (string.Compare("%", fullTextQuery, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        fullTextQuery = fullTextQuery.Replace("%", "**");

                        //replace Query statement from template 
                        queryTemplate = queryTemplate.Replace("%QUERY%", fullTextQuery);
                    }
                    else
                    {
                        //replace Query statement from template 
                        fullTextQuery = EscapeLdapFilterValue(fullTextQuery, true);

                        if (stringCompareType == StringCompareType.Contains)
                        {
                            // Contains wraps the value in wildcards, so "Sales" becomes "*Sales*".
                            // Any other compare type leaves the value as it is, which searches for
                            // an exact value unless it already holds wildcards.
                            fullTextQuery = "*" + fullTextQuery + "*";
                        }

                        queryTemplate = queryTemplate.Replace("%QUERY%", fullTextQuery);
                    }

                    _log.Debug("Parsed UserGroup Query Template: " + queryTemplate);
                    //define LdapSearchConstraints object
                    var templateSearchConstraints =
                        _novellLdapConnection.SearchConstraints;


                    //get root from app settings
                    var query = HandlerSettings.AppSettings["USERGROUPQUERYROOT"];
                    if (!string.IsNullOrEmpty(query))
                    {
                        // USERGROUPQUERYROOT may list several search bases separated by ';'.
                        // Results from every base are appended, so a group found under two bases
                        // appears twice. Empty segments, such as the one after a trailing ';', are
                        // skipped.
                        string[] queries = query.Split(';');
                        if (queries.Length > 0)
                        {
                            //search boundary appsetting USERGROUPQUERYROOT
                            foreach (var queryString in queries)
                            {
                                if (!string.IsNullOrEmpty(queryString))
                                {
                                    //search objects using query directoryEntry And Get the UserGroup Dto
                                    var results = _novellLdapConnection.Search(queryString,
                                            Convert.ToInt32(HandlerSettings.AppSettings["SEARCHSCOPE"]), queryTemplate,
                                            null, false, templateSearchConstraints);

                                    //convert search results (ldap type formatted) to user group Dtos
                                    var resultList = GetUserGroupDtoList(results);

                                    resultsUserGroups.AddRange(resultList);
                                }
                            }
                        }
                    }
                    else
                    {




                            //search objects using query directoryEntry And Get the User Dto
                            var results = _novellLdapConnection.Search(query,
                            Convert.ToInt32(HandlerSettings.AppSettings["SEARCHSCOPE"]), queryTemplate,
                            null, false, templateSearchConstraints);


                        //convert search results (ldap type formatted) to user group Dtos
                        resultsUserGroups = GetUserGroupDtoList(results);
                    }


                }
            }

            return resultsUserGroups;
        }

        /// <summary>
        /// Returns the first match of a pattern that can match zero characters. There is always at
        /// least one match, so the result is the input cut at the first character outside the
        /// allowed set. "ab$c" stays whole, "ab/c" becomes "ab", and "/abc" becomes "".
        /// </summary>
        private string ParseQuery(string input)
        {
            
            var result = input;
            //Control for special uri chars due to troubles we generate regular expression and always can divide char by char.
            MatchCollection matches = Regex.Matches(input, "[a-zA-Z0-9_^%$#!~@\\- ]*", RegexOptions.IgnoreCase);

            if (matches.Count > 0 && matches[0].Groups.Count > 0)
            {
                result = matches[0].Groups[0].Value;
            }
            
            return result;
        }

        /// <summary>
        /// Gets the UserGroup Dto.
        /// </summary>
        /// <param name="ldapEntry">The LDAP entry.</param>
        /// <returns></returns>
        private UserGroupDto GetUserGroupDto(IKcsLdapEntry ldapEntry)
        {
            // Each field name comes from configuration. A missing setting or a missing attribute
            // yields string.Empty rather than null.
            var userGroupDto = new UserGroupDto
            {
                Id = GetLdapAttributeValue(HandlerSettings.AppSettings["USERGROUPIDENTIFIERFIELD"], ldapEntry),
                Name = GetLdapAttributeValue(HandlerSettings.AppSettings["USERGROUPNAMEFIELD"], ldapEntry),
                Description = GetLdapAttributeValue(HandlerSettings.AppSettings["USERGROUPDESCRIPTIONFIELD"], ldapEntry),
                UsernameList = GetUserGroupMemberList(ldapEntry)
            };


            // Tags the record with this class's namespace so callers can tell which directory
            // source produced it.
            userGroupDto.ObjectSource = this.GetType().Namespace;

            return userGroupDto;
        }

        /// <summary>
        /// Gets the User Groups Dto list.
        /// </summary>
        /// <param name="ldapSearchResults">The LDAP search results.</param>
        /// <returns></returns>
        private List<UserGroupDto> GetUserGroupDtoList(IKcsLdapSearchResults ldapSearchResults)
        {

            var resultList = new List<UserGroupDto>();
            if (ldapSearchResults != null)
            {
                // An entry that fails to read is logged and skipped, so one bad entry does not
                // abort the whole result set. This relies on HasMore turning false after the
                // failing entry has been consumed.
                while (ldapSearchResults.HasMore())
                {
                    IKcsLdapEntry ldapEntry;
                    try
                    {
                        ldapEntry = ldapSearchResults.NextEntry();
                    }
                    catch (LdapException exLdap)
                    {
                        _log.Error(exLdap);
                        continue;
                    }

                    if (ldapEntry != null)
                    {
                        //get user group Dto from SearchResult
                        var userGroupDto = GetUserGroupDto(ldapEntry);

                            resultList.Add(userGroupDto);

                    }
                }
            }
            return resultList;
        }
        /// <summary>
        /// Returns an empty list when USERGROUMEMBERLISTFIELD is unset or the group has no member
        /// attribute.
        /// </summary>
        private List<string> GetUserGroupMemberList(IKcsLdapEntry ldapEntry)
        {
            var userNameList = new List<string>();
            var userGroupMemeberlistField = HandlerSettings.AppSettings["USERGROUMEMBERLISTFIELD"];

            if (ldapEntry != null && !string.IsNullOrEmpty(userGroupMemeberlistField))
            {
                LdapAttribute userGroupMemberlist = ldapEntry.GetAttribute(userGroupMemeberlistField);
                if (userGroupMemberlist != null)
                {
                    IEnumerator allUserOfGroup = userGroupMemberlist.StringValues;
                    // Takes the value of the first cn component that is followed by a comma.
                    // "cn=jdoe,ou=Staff,o=org" yields "jdoe". A value with no comma after its cn
                    // gives no match and is skipped by the empty check below.
                    var cnRg = new Regex(@"cn=(.+?),", RegexOptions.IgnoreCase);
                    while (allUserOfGroup.MoveNext())
                    {
                        // The first capture group holds the value without the "cn=" prefix,
                        // in any case, and without the trailing comma.
                        var member = cnRg.Match(allUserOfGroup.Current.ToString()).Groups[1].Value;

                        if (!string.IsNullOrEmpty(member))
                        {

                            userNameList.Add(member);

                            
                        }
                    }
                }
            }
            return userNameList;
        }
        #endregion



        #region Fulltext search user

        /// <summary>
        /// Fulltexts the user search.
        /// </summary>
        /// <param name="fullTextQuery">The full text query.</param>
        /// <param name="isFullDetailRequired">Is all info required while searching for the user. Default is true but for the search electronic file needs it is false.</param>
        /// <param name="stringCompareType">Type of the string compare.</param>
        /// <returns></returns>
        internal List<UserDto> FullTextUserSearch(string fullTextQuery, bool isFullDetailRequired = true, StringCompareType stringCompareType = StringCompareType.Contains)
        {
            //initialize result List
            var resultsUsers = new List<UserDto>();

            //define query template
            var queryTemplate = HandlerSettings.AppSettings["USERQUERYTEMPLATE"];

            _log.Debug("User Query Template: " + queryTemplate);

            //check query Template and query not null
            if (!string.IsNullOrEmpty(queryTemplate) && !string.IsNullOrEmpty(fullTextQuery))
            {
                //check connection if not opened then initialize
                if (InitLdapConnection())
                {
                    if (string.Compare("%", fullTextQuery, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        fullTextQuery = fullTextQuery.Replace("%", "**");

                        //replace Query statement from template 
                        queryTemplate = queryTemplate.Replace("%QUERY%", fullTextQuery);
                    }
                    else
                    {
                        // As in the group search, the user query is escaped rather than
                        // truncated. Asterisks the caller typed stay as wildcards, while
                        // parentheses, backslashes and NUL are escaped.
                        fullTextQuery = EscapeLdapFilterValue(fullTextQuery, true);

                        if (stringCompareType == StringCompareType.Contains)
                        {
                            fullTextQuery = "*" + fullTextQuery + "*";
                        }
                        //replace Query statement from template 
                        queryTemplate = queryTemplate.Replace("%QUERY%", fullTextQuery);
                    }

                    _log.Debug("Parsed User Query Template: " + queryTemplate);


                    //define LdapSearchConstraints object
                    var templateSearchConstraints =
                        _novellLdapConnection.SearchConstraints;

                    //get root from app settings
                    var query = HandlerSettings.AppSettings["USERQUERYROOT"];
                    if (!string.IsNullOrEmpty(query))
                    {
                        // Same multi-base rule as the group search. Users found under every base
                        // in USERQUERYROOT are appended in order.
                        string[] queries = query.Split(';');
                        if (queries.Length > 0)
                        {
                            //search boundary appsetting USERQUERYROOT
                            foreach (var queryString in queries)
                            {
                                if (!string.IsNullOrEmpty(queryString))
                                {
                                    //search objects using query directoryEntry And Get the User Dto
                                    var results = _novellLdapConnection.Search(queryString,
                                            Convert.ToInt32(HandlerSettings.AppSettings["SEARCHSCOPE"]), queryTemplate,
                                            null, false, templateSearchConstraints);

                                    // Entries whose identifier attribute is empty or blank are
                                    // dropped inside GetUserDtoList.
                                    var resultList = GetUserDtoList(results, isFullDetailRequired);

                                    resultsUsers.AddRange(resultList);
                                }
                            }
                        }

                    }
                    else
                    {
                        

                            //search objects using query directoryEntry And Get the User Dto
                            var results = _novellLdapConnection.Search(query,
                            Convert.ToInt32(HandlerSettings.AppSettings["SEARCHSCOPE"]), queryTemplate,
                            null, false, templateSearchConstraints);


                        //convert search results (ldap type formatted) to user Dtos
                        resultsUsers = GetUserDtoList(results, isFullDetailRequired);

                    }

                }
            }

            return resultsUsers;
        }

        #endregion


        #region Structure User Search

        /// <summary>
        /// Searches the user by Id.
        /// </summary>
        /// <param name="userId">The user Id.</param>
        /// <param name="isFullDetailRequired">if set to <c>true</c> [is full detail required].</param>
        /// <returns>User Dto</returns>
        internal UserDto SearchUserById(string userId, bool isFullDetailRequired = true)
        {
            //initialize result Dto
            var resultUser = new UserDto();

            //define query template
            var queryTemplate = HandlerSettings.AppSettings["USEROBJECTCLASS"];
            // The identifier attribute is required. Without it the method returns an empty UserDto
            // instead of searching.
            var identifierField = HandlerSettings.AppSettings["USERIDENTIFIERFIELD"];

            _log.Debug("User Query Template: " + queryTemplate);

            //check query Template and query not null
            if (!string.IsNullOrEmpty(identifierField) && !string.IsNullOrEmpty(userId) && !string.IsNullOrEmpty(queryTemplate) && _novellLdapConnection != null)
            {
                // Wildcards are escaped here, so an id containing '*' is matched literally and
                // cannot widen the search.
                var escapedUserId = EscapeLdapFilterValue(userId, false);

                // Inserts the identifier clause after every "(&" in the template. With the
                // template "(&(objectClass=person))", the field uid and the id jdoe, the filter
                // becomes "(&(uid=jdoe)(objectClass=person))". A template without "(&" gets no
                // identifier clause at all.
                queryTemplate = queryTemplate.Replace("(&", "(&(" + identifierField + "=" + escapedUserId + ")");

                //replace Query statement from template 
                queryTemplate = queryTemplate.Replace("%QUERY%", escapedUserId);

                _log.Debug("Parsed User Query Template: " + queryTemplate);

                //define LdapSearchConstraints object
                var templateSearchConstraints =
                    _novellLdapConnection.SearchConstraints;

                //search objects using query directoryEntry And Get the User Dto
                var ldapSearchResults = _novellLdapConnection.Search(HandlerSettings.AppSettings["USERQUERYROOT"],
                        Convert.ToInt32(HandlerSettings.AppSettings["SEARCHSCOPE"]), queryTemplate,
                        null, false, templateSearchConstraints);


                // Each entry overwrites the previous one, so when several entries match, the last
                // one returned wins. When none match, the caller receives a new UserDto with no
                // values set.
                while (ldapSearchResults.HasMore())
                {
                    IKcsLdapEntry ldapEntry;

                    try
                    {
                        ldapEntry = ldapSearchResults.NextEntry();
                    }
                    catch (LdapException exLdap)
                    {
                        _log.Error(exLdap);
                        continue;
                    }

                    if (ldapEntry != null)
                    {
                        resultUser = GetUserDto(ldapEntry, isFullDetailRequired);
                    }
                }
            }


            return resultUser;
        }

        /// <summary>
        /// Searches the users per the structure by structureName.
        /// </summary>
        /// <param name="searchDto">The search parameter object</param>
        /// <param name="isFullDetailRequired">if set to <c>true</c> [is full detail required].</param>
        /// <returns>User Dto List</returns>
        internal List<UserDto> StructureUserSearch(SearchDto searchDto, bool isFullDetailRequired = true)
        {

            List<UserDto> resultsUsers = new List<UserDto>();
            
            //define query template
            var queryTemplate = HandlerSettings.AppSettings["USEROBJECTCLASS"];

            _log.Debug("User Query Template: " + queryTemplate);

            //check query Template and query not null
            if (!string.IsNullOrEmpty(queryTemplate) && _novellLdapConnection != null && searchDto != null && searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count>0)
            {
                foreach (var inputCriteria in searchDto.StringCriteriaList)
                {
                    // LastIndexOf(...) == 0 holds only when the single or last occurrence of "Id"
                    // sits at the very start of the name. "Id" and "idnumber" match; "UserId" does
                    // not.
                    if (inputCriteria.Name.LastIndexOf("Id", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // A user that is not found still adds an empty UserDto to the results.
                        var resultDto = SearchUserById(inputCriteria.Value, isFullDetailRequired);
                        resultsUsers.Add(resultDto);
                    }
                    else if (inputCriteria.Name.LastIndexOf("UserGroupName", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // The group search runs with the value of this criterion, as a Contains
                        // search. The filter below then keeps only names equal to that value,
                        // ignoring case.
                        var resultUserGroup = FullTextUserGroupSearch(inputCriteria.Value, StringCompareType.Contains);
                        var comapreType = inputCriteria.CompareType;

                        if (resultUserGroup != null && resultUserGroup.Count > 0)
                        {
                              
                            var exactUserGroup = resultUserGroup.Where(userGroup => string.Compare(userGroup.Name, inputCriteria.Value, StringComparison.OrdinalIgnoreCase) == 0).ToList();

                            // When several groups share that exact name, only the members of the
                            // first are expanded.
                            if (exactUserGroup.Count > 0  && exactUserGroup[0].UsernameList !=null && exactUserGroup[0].UsernameList.Count>0)
                            {
                                
                                foreach (var userName in exactUserGroup[0].UsernameList)
                                {
                                    
                                    // Each member's cn value runs as a full text user search with
                                    // the criterion's compare type. One member name can therefore
                                    // return several users, or none.
                                    var resultList = FullTextUserSearch(userName, true, comapreType);
                                    resultsUsers.AddRange(resultList);
                                }
                            }
                        }
                    }
                }
            }

            return resultsUsers;
        }

        #endregion


        #region Get User Info List

        /// <summary>
        ///   Gets the user info List.
        /// </summary>
        /// <returns></returns>
        internal List<UserInfoDto> GetUserInfoList()
        {
            var resultUserInfoList = new List<UserInfoDto>();
            // The persistence manager and its native session are both disposed when the read ends,
            // so the returned list holds DTOs only and no live entities.
            using (var persistenceManager = new PersistenceManager())
            {
                using (var session = persistenceManager.NativePersistenceManager())
                {
                    var query = session.Session.CreateQuery("select ui from Dorneno.Kcs.Users.Entities.UserInfo ui");
                    query.SetTimeout(-1);
                    var results = query.List<UserInfo>();
                    // When there are no rows, the result is an empty list, never null.
                    if (results != null && results.Count > 0)
                    {
                        resultUserInfoList = UserInfo.ToDto(results);
                    }
                }
            }
            return resultUserInfoList;
        }

        #endregion

        #region private methodss

        /// <summary>
        /// Gets the user Dto.
        /// </summary>
        /// <param name="ldapEntry">The LDAP entry.</param>
        /// <param name="isFullDetailRequired">if set to <c>true</c> [is full detail required].</param>
        /// <returns></returns>
        private UserDto GetUserDto(IKcsLdapEntry ldapEntry, bool isFullDetailRequired)
        {


            var userDto = new UserDto();

            // Builds a user record from configurable field mappings. Fields whose setting or
            // attribute is missing are set to string.Empty.
            _log.Debug("Get user from ldapObject ");

            userDto.Id = GetLdapAttributeValue(HandlerSettings.AppSettings["USERIDENTIFIERFIELD"], ldapEntry);
            userDto.FirstName = GetLdapAttributeValue(HandlerSettings.AppSettings["USERNAMEFIELD"], ldapEntry);
            userDto.Surname = GetLdapAttributeValue(HandlerSettings.AppSettings["USERSURNAMEFIELD"], ldapEntry);
            userDto.LogOnName = GetLdapAttributeValue(HandlerSettings.AppSettings["USERLOGONNAMEFIELD"], ldapEntry);
            userDto.Address = GetLdapAttributeValue(HandlerSettings.AppSettings["USERADDRESSFIELD"], ldapEntry);
            userDto.City = GetLdapAttributeValue(HandlerSettings.AppSettings["USERCITYFIELD"], ldapEntry);
            userDto.ZipCode = GetLdapAttributeValue(HandlerSettings.AppSettings["USERZIPCODEFIELD"], ldapEntry);
            userDto.PhoneNumber = GetLdapAttributeValue(HandlerSettings.AppSettings["USERPHONENUMBERFIELD"], ldapEntry);
            userDto.EmailAddress = GetLdapAttributeValue(HandlerSettings.AppSettings["USEREMAILFIELD"], ldapEntry);
            userDto.ObjectSource = this.GetType().Namespace;

            _log.Debug("Details: ID = " + userDto.Id + ", NAME = " + userDto.FirstName);

            // Group lookup costs one group search for each membership value, so callers that only
            // need the basic fields pass false.
            if (isFullDetailRequired)
            {
                userDto.UserGroupList = GetUserGroupList(HandlerSettings.AppSettings["USERMEMBEROFFIELD"], ldapEntry);
                if (userDto.UserGroupList != null && userDto.UserGroupList.Count > 0)
                {
                    foreach (var userGroupDto in userDto.UserGroupList)
                    {
                        // Privilege data on the groups attached to a user is cleared, so a user
                        // record carries only group identity and members.
                        userGroupDto.UserGroupPrivilegeList = null;
                        userGroupDto.UserGroupPrivilegeSetList = null;
                        userGroupDto.PrivilegeData = null;
                    }
                }
            }

            return userDto;
        }

        /// <summary>
        /// Gets the Searched User Dto list.
        /// </summary>
        /// <param name="ldapSearchResults">The LDAP search results.</param>
        /// <param name="isFullDetailRequired">if set to <c>true</c> [user attributes].</param>
        /// <returns></returns>
        private List<UserDto> GetUserDtoList(IKcsLdapSearchResults ldapSearchResults, bool isFullDetailRequired)
        {


            List<UserDto> resultUserList = new List<UserDto>();
            if (ldapSearchResults != null)
            {
                while (ldapSearchResults.HasMore())
                {
                    IKcsLdapEntry ldapEntry;

                    try
                    {
                        ldapEntry = ldapSearchResults.NextEntry();
                    }
                    catch (LdapException exLdap)
                    {
                        _log.Error(exLdap);
                        continue;
                    }

                    if (ldapEntry != null)
                    {
                        //get user Dto from SearchResult
                        var userDto = GetUserDto(ldapEntry, isFullDetailRequired);


                        //check if user Id empty then don't add to list 
                        if (!string.IsNullOrEmpty(userDto.Id.Trim()))
                        {
                            resultUserList.Add(userDto);
                        }

                    }
                }

            }

            return resultUserList;
        }

        /// <summary>
        /// Gets the user group list.
        /// </summary>
        /// <param name="userGroupMemberOf">The member of attribute of ldap</param>
        /// <param name="userEntry">The user entry</param>
        /// <returns></returns>
        private List<UserGroupDto> GetUserGroupList(string userGroupMemberOf, IKcsLdapEntry userEntry)
        {
            var userGroupList = new List<UserGroupDto>();

            _log.Debug("Find User Group List for " + userGroupMemberOf);

            if (!string.IsNullOrEmpty(userGroupMemberOf))
            {
                // userEntry is dereferenced without a null check, so callers must pass a non-null
                // entry.
                LdapAttribute userGroupsOfUser = userEntry.GetAttribute(userGroupMemberOf);
                if (userGroupsOfUser != null)
                {
                    IEnumerator allUserOfGroup = userGroupsOfUser.StringValues;
                    var cnRg = new Regex(@"cn=(.+?),", RegexOptions.IgnoreCase);
                    while (allUserOfGroup.MoveNext())
                    {
                        // Same extraction as the member list: "cn=Sales,ou=Groups,o=org" yields
                        // "Sales". A value with no cn match gives an empty name.
                        var userGroupName = cnRg.Match(allUserOfGroup.Current.ToString()).Groups[1].Value;
                        userGroupName = userGroupName.Replace("cn=", string.Empty);
                        userGroupName = userGroupName.TrimEnd(',');

                        // An empty name returns an empty list, because FullTextUserGroupSearch
                        // requires a non-empty query. A non-empty name is searched with Contains,
                        // and only groups whose name equals it, ignoring case, are added.
                        var resultUserGroupList = FullTextUserGroupSearch(userGroupName);
                        if (resultUserGroupList != null && resultUserGroupList.Count > 0)
                        {
                            userGroupList.AddRange(resultUserGroupList.Where(userGroup => string.Compare(userGroup.Name, userGroupName, StringComparison.OrdinalIgnoreCase) == 0));
                        }
                    }
                }
            }
            return userGroupList;
        }

        /// <summary>
        /// Gets the LDAP attribute value.
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <param name="ldapEntry">The ldap entry.</param>
        /// <returns></returns>
        internal string GetLdapAttributeValue(string attribute, IKcsLdapEntry ldapEntry)
        {
            string stringValue = string.Empty;
            if (ldapEntry != null && !string.IsNullOrEmpty(attribute))
            {
                LdapAttribute label = ldapEntry.GetAttribute(attribute);
                if (label != null)
                {
                    // StringValue gives a single value, so additional values of a multi-valued
                    // attribute are not returned here.
                    stringValue = label.StringValue;
                }

            }
            return stringValue;
        }

        /// <summary>
        /// Initializes the LDAP connection.
        /// </summary>
        /// <returns></returns>
        internal bool InitLdapConnection()
        {
            // Connects and binds only once per instance. Later calls reuse the connection as it
            // stands. Failures in Connect or Bind propagate as exceptions, so the method returns
            // true whenever it returns at all.
            if (_novellLdapConnection == null)
            {
                _log.Debug("Initializing Novell Ldap connection...");

                //init ldap connection
                IKcsLdapConnection connection = new KcsLdapConnection();

                // A non-numeric PORTNUMBER throws a FormatException here, before any connection
                // attempt. A missing one converts to 0.
                _log.Debug("Trying to connect Server: " + HandlerSettings.AppSettings["SERVERNAME"] + " and Port: " + Convert.ToInt32(HandlerSettings.AppSettings["PORTNUMBER"]));

                //connect Ldap server with Ip and port number 
                connection.Connect(HandlerSettings.AppSettings["SERVERNAME"],
                    Convert.ToInt32(HandlerSettings.AppSettings["PORTNUMBER"]));

                //login ldap with given username and password
                connection.Bind(HandlerSettings.AppSettings["LOGINNAME"],
                    HandlerSettings.AppSettings["PASSWORD"]);

                _novellLdapConnection = connection;

                _log.Debug("Novell Ldap connection is successfully!");
            }
            return true;
        }

        /// <summary>
        /// Escapes the special characters of a value used inside an LDAP filter.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="keepWildcards">if set to <c>true</c> asterisks stay wildcards.</param>
        /// <returns></returns>
        private static string EscapeLdapFilterValue(string value, bool keepWildcards)
        {
            // Escapes each filter metacharacter as a backslash followed by two hex digits. "a(b)*"
            // becomes "a\28b\29\2a" with wildcards off and "a\28b\29*" with wildcards on. Every
            // other character, including non-ASCII, is copied unchanged.
            var builder = new StringBuilder();
            foreach (var character in value)
            {
                switch (character)
                {
                    case '\\': builder.Append("\\5c"); break;
                    case '(': builder.Append("\\28"); break;
                    case ')': builder.Append("\\29"); break;
                    case '\0': builder.Append("\\00"); break;
                    // Callers decide whether '*' acts as a wildcard: the full text user search
                    // keeps it, while the id lookup escapes it.
                    case '*': builder.Append(keepWildcards ? "*" : "\\2a"); break;
                    default: builder.Append(character); break;
                }
            }
            return builder.ToString();
        }

        #endregion
    }
}
