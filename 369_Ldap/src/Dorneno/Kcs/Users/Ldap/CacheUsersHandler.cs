/*
 * Reads all users through UserLdapHelper, removes cached data for users and groups that are no
 * longer in that list, and sends the users onward in batches of CacheUsersResponse messages.
 * Handle first checks IsAllowedToCache, then DeleteNotPresentUsersInLdap. That step compares the
 * LDAP list with the users and groups read back from an OData endpoint and deletes the missing
 * ones from the cache and native persistence stores. Entity deletes run ten ids per query; the
 * other deletes are single bulk HQL statements. Most steps catch and log their own exceptions, and
 * each Handle call ends by deferring a new CacheUsersRequest to itself, so the job repeats on the
 * configured schedule.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Users.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Users.Ldap
{
    /// <summary>
    /// Holds no per-run state beyond the bus and logger; what carries one run into the next is only
    /// the deferred request sent at the end of Handle.
    /// </summary>
    public class CacheUsersHandler : IHandleMessages<CacheUsersRequest>
    {
        private static ILog _log = LogManager.GetLogger(typeof(CacheUsersHandler));
        private readonly IBus _bus;

        public CacheUsersHandler(IBus bus)
        {
            this._bus = bus;
            _log = LogManager.GetLogger(typeof(CacheUsersHandler));
        }

        /// <summary>
        /// All of the work sits in one try, so any failure, including one from IsAllowedToCache or
        /// the LDAP fetch, is logged and the reschedule below still runs.
        /// </summary>
        public async Task Handle(CacheUsersRequest message)
        {
            try
            {
                if (IsAllowedToCache(message))
                {
                    // The helper is disposed when this block ends, which is after every batch has
                    // been sent.
                    using (UserLdapHelper _searcher = new UserLdapHelper())
                    {
                        _log.Debug("Started fetching users");

                        List<UserDto> userList = _searcher.GetAllUsers();

                        // A null or empty result skips both pruning and sending, so an empty LDAP
                        // read never deletes cached users.
                        if (userList != null && userList.Any())
                        {
                            // Pruning runs before any batch is sent and logs its own failures, so
                            // sending goes ahead even if deletion fails.
                            DeleteNotPresentUsersInLdap(userList);

                            int count = 0;

                            List<UserDto> userDtoList = new List<UserDto>();
                            _log.Debug("After remvoing not present users from ldap, count remaining " + userList.Count);
                            foreach (var userDto in userList)
                            {
                                userDtoList.Add(userDto);
                                count++;
                                // A batch goes out when it reaches ResultPerResponse or when the
                                // last user is added. For 250 users and a size of 100, sends
                                // happen at counts 100, 200 and 250 with 100, 100 and 50 users,
                                // and IsLastRequest is true only on the third. A size of zero or
                                // less never matches, so all users go in one final batch.
                                if (userDtoList.Count == HandlerSettings.ResultPerResponse || count == userList.Count)
                                {
                                    CacheUsersResponse response = new CacheUsersResponse
                                    {
                                        UserDtoList = userDtoList,
                                        IsLastRequest = count == userList.Count
                                    };

                                    // Blocks the handling thread for GetRequestDelayTime
                                    // milliseconds before each send; with no setting the delay is
                                    // zero.
                                    Thread.Sleep(GetRequestDelayTime());
                                    await AldevikBus.Send(_bus, response);

                                    _log.Debug("Sending [" + userDtoList.Count + "] users to user coordinator");

                                    userDtoList.Clear();
                                }
                            }

                            _log.Debug("Completed sending [" + userList.Count + "] users to user coordinator");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }

            // This sits outside the try, so the next run is scheduled after success, failure or a
            // skipped run. The new request does not set CalledFromStartup, so the startup check in
            // IsAllowedToCache applies only to a request that carries that flag.
            await _bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheUsersRequest());
        }

        /// <summary>
        /// The order of steps is fixed: relationship rows go first, then cached UserCache entities,
        /// then the users' privilege rows, and finally group privileges. One catch wraps every
        /// step, so an exception in an earlier step also skips the group cleanup. Group cleanup
        /// still runs when no user was removed.
        /// </summary>
        private void DeleteNotPresentUsersInLdap(List<UserDto> ldapUserList)
        {
            try
            {
                //logic here to delete those users if not present in ldap
                List<string> userlist = GetRemovedUserList(ldapUserList);

                if (userlist != null && userlist.Count > 0)
                {
                    RemoveNativeUserRelationship(userlist);

                    _log.Debug("Delete user records from cache that are not present in Ldap " + userlist.Count);

                    using (PersistenceManager persistMgr = new PersistenceManager())
                    {
                        using (IPersistenceManager session = persistMgr.CachePersistenceManager())
                        {
                            if (userlist != null && userlist.Count > 0)
                            {
                                var deleteCount = 0;

                                //perform the delete in chunks to prevent query time out
                                var deleteQuery = session.Session.CreateQuery("select u from Dorneno.Kcs.Users.Entities.UserCache u where u.Id in (:UserIds)");

                                // Walks the ids ten at a time, reusing one query with a new
                                // parameter list on each pass. For 25 ids the passes start at 0,
                                // 10 and 20 and load up to 10, 10 and 5 entities, which are then
                                // deleted through the session.
                                while (deleteCount < userlist.Count)
                                {
                                    _log.Debug("deleteCount " + deleteCount);
                                    deleteQuery.SetParameterList("UserIds", userlist.Skip(deleteCount).Take(10).ToList());
                                    deleteQuery.SetTimeout(-1);
                                    var users = deleteQuery.List<UserCache>();

                                    if (users != null)
                                    {
                                        _log.Debug("No. of Users found for deletion " + users.Count);
                                        session.Delete(users);
                                        _log.Debug("Deleted users ");
                                    }
                                    else
                                    {
                                        _log.Debug("No records found for deletion");
                                    }

                                    deleteCount += 10;
                                }
                                //Remove relation with privileges as well
                                RemoveUserPrivilegesAndPrivilegeSets(userlist);
                            }
                        }
                    }

                    _log.Debug("Finish with deletion of Users");
                }
                // Takes the full LDAP list rather than the removed ids, because group removal
                // depends on which groups the current LDAP users still reference.
                RemoveUserGroupPrivilegesAndPrivilegeSets(ldapUserList);
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }
        /// <summary>
        /// Deletes UserGroupPrivilege rows and then UserGroupPrivilegeSet rows for the groups
        /// GetRemovedUsergroupList returns. Both passes load ten group ids per query and delete the
        /// loaded entities.
        /// </summary>
        private void RemoveUserGroupPrivilegesAndPrivilegeSets(List<UserDto> ldapUserList)
        {
            var userGroups = GetRemovedUsergroupList(ldapUserList);
            _log.Debug("Delete UserGroupPrivileges and UserGroupPrivilegesets from cache for the total of " + userGroups.Count + " userGroups");

            // Returning here means no persistence manager is opened when no group needs cleanup.
            if (userGroups.Count == 0)
            {
                return;
            }
            using (PersistenceManager persistMgr = new PersistenceManager())
            {
                using (IPersistenceManager session = persistMgr.NativePersistenceManager())
                {
                    //perform the delete in chunks to prevent query time out

                    #region UserGroupPrivilege
                    var deleteCCount = 0;

                    var ugPrivilegeQuery = persistMgr.Session.CreateQuery("select up from Dorneno.Kcs.Users.Entities.UserGroupPrivilege up where up.UserGroupId in (:UsergroupIds)");
                    while (deleteCCount < userGroups.Count)
                    {
                        _log.Debug(String.Format("deleteCount {0}", deleteCCount));
                        ugPrivilegeQuery.SetParameterList("UsergroupIds", userGroups.Skip(deleteCCount).Take(10).ToList());
                        ugPrivilegeQuery.SetTimeout(-1);
                        var ugpPrivileges = ugPrivilegeQuery.List<UserGroupPrivilege>();

                        if (ugpPrivileges != null)
                        {
                            _log.Debug(String.Format("No. of UserGroupPrivileges found for deletion {0}", ugpPrivileges.Count));
                            session.Delete(ugpPrivileges);
                            _log.Debug("Deleted UserGroupPrivileges ");                            
                        }
                        else
                        {
                            _log.Debug("No records found for deletion");
                        }
                        deleteCCount += 10;
                    }
                    #endregion

                    #region UserGroupPrivilegeSets
                    // The counter resets so the second pass walks the same group ids again, this
                    // time for privilege sets.
                    deleteCCount = 0;


                    var ugpPrivilegeSetQuery = persistMgr.Session.CreateQuery("select up from Dorneno.Kcs.Users.Entities.UserGroupPrivilegeSet up where up.UserGroupId in (:UsergroupIds)");
                    while (deleteCCount < userGroups.Count)
                    {
                        _log.Debug(String.Format("deleteCount {0}", deleteCCount));
                        ugpPrivilegeSetQuery.SetParameterList("UsergroupIds", userGroups.Skip(deleteCCount).Take(10).ToList());
                        ugpPrivilegeSetQuery.SetTimeout(-1);
                        var ugpPrivilegeSets = ugpPrivilegeSetQuery.List<UserGroupPrivilegeSet>();

                        if (ugpPrivilegeSets != null)
                        {
                            _log.Debug(String.Format("No. of usergroups found for deletion {0}", ugpPrivilegeSets.Count));
                            persistMgr.Delete(ugpPrivilegeSets);
                            _log.Debug("Deleted usergroupPrivilegeSets ");                            
                        }
                        else
                        {
                            _log.Debug("No records found for deletion");
                        }
                        deleteCCount += 10;
                    }
                    #endregion
                }
            }
            _log.Debug("Finish with deletion of RemoveUsergroupPrivilegesAndPrivilegeSets");
        }

        /// <summary>
        /// Unlike the chunked methods, each table is cleared with one bulk HQL delete that covers
        /// every removed id. UserPrivilege and UserPrivilegeSet rows are matched on UserId in the
        /// native store. UserPrivilegeData rows are matched on their own Id in the cache store, so
        /// only data rows whose Id equals a removed user id are deleted.
        /// </summary>
        private void RemoveUserPrivilegesAndPrivilegeSets(List<string> userlist)
        {
            _log.Debug("Delete UserPrivileges and UserPrivilegesets from cache for the total of " + userlist.Count + " users");

            using (PersistenceManager persistMgr = new PersistenceManager())
            {
                using (IPersistenceManager session = persistMgr.NativePersistenceManager())
                {
                    var userpriQuery = session.Session.CreateQuery("delete Dorneno.Kcs.Users.Entities.UserPrivilege up where up.UserId in (:UserIds)");
                    userpriQuery.SetParameterList("UserIds", userlist);
                    userpriQuery.SetTimeout(-1);
                    // ExecuteUpdate returns the number of affected rows, which is logged only when
                    // it is nonzero.
                    var deleteCount = userpriQuery.ExecuteUpdate();
                    if (deleteCount > 0)
                    {
                        _log.Debug("Delete user privileges from cache " + deleteCount);
                    }

                    var userpriSetQuery = session.Session.CreateQuery("delete Dorneno.Kcs.Users.Entities.UserPrivilegeSet ups where ups.UserId in (:UserIds)");
                    userpriSetQuery.SetParameterList("UserIds", userlist);
                    userpriSetQuery.SetTimeout(-1);
                    var deleteUserPriSetCount = userpriSetQuery.ExecuteUpdate();
                    if (deleteUserPriSetCount > 0)
                    {
                        _log.Debug("Delete user privilegesets from cache " + deleteUserPriSetCount);
                    }
                }
            }

            using (PersistenceManager persistMgr = new PersistenceManager())
            {
                using (IPersistenceManager session = persistMgr.CachePersistenceManager())
                {
                    var userpriSetDataQuery = session.Session.CreateQuery("delete Dorneno.Kcs.Users.Entities.UserPrivilegeData up where up.Id in (:UserIds)");
                    userpriSetDataQuery.SetParameterList("UserIds", userlist);
                    userpriSetDataQuery.SetTimeout(-1);
                    var deleteUserPriSetDataCount = userpriSetDataQuery.ExecuteUpdate();
                    if (deleteUserPriSetDataCount > 0)
                    {
                        _log.Debug("Delete user privilegesetdata from cache " + deleteUserPriSetDataCount);
                    }
                }
            }

            _log.Debug("Finish with deletion of RemoveUserPrivilegesAndPrivilegeSets");
        }

        /// <summary>
        /// Returns the ids of cached users that are missing from the LDAP list. If the download or
        /// JSON parsing fails, the error is logged and the ids gathered so far are returned, which
        /// is none at that point, so nothing is deleted.
        /// </summary>
        private List<string> GetRemovedUserList(List<UserDto> ldapUserList)
        {
            List<string> userDeleteList = new List<string>();
            try
            {
                IList<UserDto> cacheUserList = null;

                using (KcsWebClient client = new KcsWebClient())
                {
                    // The response is expected wrapped in a callback form like ?([...]); and the
                    // trims below strip that wrapper down to the bare JSON array [...].
                    string url = String.Format("{0}Users?&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);

                    string jsonStr = client.DownloadString(url);

                    if (!string.IsNullOrEmpty(jsonStr))
                    {
                        cacheUserList = JsonConvert.DeserializeObject<UserDto[]>(jsonStr.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                    }
                 }

                // Both lists must be non-empty; an empty cache list or an empty LDAP list yields
                // no removals.
                if (cacheUserList != null && cacheUserList.Count > 0 && ldapUserList != null && ldapUserList.Count > 0)
                {
                    _log.Debug("Total found " + ldapUserList.Count + " user in LDAP and total found " + cacheUserList.Count + " in CACHE");

                    foreach (var user in cacheUserList)
                    {
                        //As already specified all users, added since ldapUserList comes all user includes admin user as well. 
                        if (user != null && !string.IsNullOrEmpty(user.Id) && string.Compare(user.Id, "ac47b52f48d749168362245833f47307", StringComparison.OrdinalIgnoreCase)!=0)
                        {
                            // Ids are compared with ==, which is an ordinal, case-sensitive match,
                            // unlike the case-insensitive check on the excluded id above. Each
                            // cached user scans the whole LDAP list, so the cost grows with the
                            // product of both sizes.
                            if (ldapUserList.FirstOrDefault(m => m.Id == user.Id) == null)
                            {
                                userDeleteList.Add(user.Id);
                            }
                        }
                    }
                } 
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }

            return userDeleteList;
        }

        /// <summary>
        /// Returns the ids of cached groups that are not native and that no LDAP user belongs to. A
        /// cache with no groups, or LDAP users with no groups at all, gives an empty list. Errors
        /// are logged, and the list gathered so far is returned.
        /// </summary>
        private List<string> GetRemovedUsergroupList(List<UserDto> ldapUserList)
        {
            List<string> usergroupDeleteList = new List<string>();
            try
            {
                IList<UserGroupDto> cacheUsergroupList = new List<UserGroupDto>();
                List<UserGroupDto> ldapusergroupList = new List<UserGroupDto>();

                using (KcsWebClient client = new KcsWebClient())
                {
                    string url = String.Format("{0}UsersGroup?&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);

                    string jsonStr = client.DownloadString(url);

                    if (!string.IsNullOrEmpty(jsonStr))
                    {
                        cacheUsergroupList = JsonConvert.DeserializeObject<UserGroupDto[]>(jsonStr.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                    }

                    // An empty cache list ends the method before the LDAP groups are gathered.
                    if (!cacheUsergroupList.Any())
                        return usergroupDeleteList;
                }
                foreach (UserDto ldapUser in ldapUserList)
                {
                    if (ldapUser.UserGroupList != null && ldapUser.UserGroupList.Any())
                        ldapusergroupList.AddRange(ldapUser.UserGroupList);
                }
                // Groups shared by several users are collapsed with UsergroupEqualityComparer; the
                // match below still compares Id alone.
                ldapusergroupList = ldapusergroupList.Distinct(new UsergroupEqualityComparer()).ToList();

                if (ldapusergroupList != null && ldapusergroupList.Count > 0 )
                {
                    _log.Debug(String.Format("Total found {0} UserGroups in LDAP and total found {1} in CACHE", ldapusergroupList.Count, cacheUsergroupList.Count));

                    foreach (var usergroup in cacheUsergroupList)
                    {
                        // Groups whose IsNative is true are never added, whatever the LDAP list
                        // contains.
                        if (usergroup != null && !string.IsNullOrEmpty(usergroup.Id) && !(usergroup.IsNative == true))
                        {
                            if (ldapusergroupList.FirstOrDefault(m => m.Id == usergroup.Id) == null)
                            {
                                usergroupDeleteList.Add(usergroup.Id);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }

            return usergroupDeleteList;
        }

        /// <summary>
        /// Caching is skipped only when all of these hold: the request came from startup,
        /// CACHEUSERONSTARTUP exists and parses to false, and the cache already holds more than one
        /// user id. With the setting "false" and three cached ids it returns false; with zero or
        /// one id it returns true. A value that bool.Parse rejects throws, and Handle logs the
        /// error and skips the run.
        /// </summary>
        private bool IsAllowedToCache(CacheUsersRequest message)
        {
            bool allowToCache = true;
            if (message != null && message.CalledFromStartup && HandlerSettings.AppSettings.Keys.Contains("CACHEUSERONSTARTUP") && !bool.Parse(HandlerSettings.AppSettings["CACHEUSERONSTARTUP"]))
            {
                //create a count query that only retrieves cached user Id's for count and performance
                JArray count = null;
                using (KcsWebClient client = new KcsWebClient())
                {
                    // $select=ID keeps the response to ids alone, since only the length of the
                    // array is used.
                    string url = String.Format("{0}Users?$select=ID&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                    _log.Debug("Url from FetchUserIdsFromCacheDatabase " + url);
                    string jsonStr = client.DownloadString(url);

                    count = JsonConvert.DeserializeObject<JArray>(jsonStr.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                }

                allowToCache = count != null && count.Count>1 ? false : true;
            }

            return allowToCache;
        }

        /// <summary>
        /// Reads RequestDelayTime as milliseconds for Thread.Sleep; a missing, empty or non-numeric
        /// value gives 0.
        /// </summary>
        private int GetRequestDelayTime()
        {
            int delayTime = 0;
            try
            {
                if (!string.IsNullOrEmpty(HandlerSettings.RequestDelayTime))
                {
                    int.TryParse(HandlerSettings.RequestDelayTime, out delayTime);
                }
            }
            catch (Exception)
            {
            }

            return delayTime;
        }
        /// <summary>
        /// Bulk-deletes NativeUserGroupRelationship rows for the removed user ids in the cache
        /// store with one statement. Null or empty input does nothing, and errors are logged rather
        /// than thrown, so the caller still goes on to delete the users.
        /// </summary>
        private void RemoveNativeUserRelationship(List<string> userlist)
        {
            try
            {
                if (userlist != null && userlist.Any())
                {
                    _log.DebugFormat("Delete native user relationship records from cache that are not present in Ldap: {0}", userlist.Count);

                    using (PersistenceManager persistMgr = new PersistenceManager())
                    {
                        using (IPersistenceManager session = persistMgr.CachePersistenceManager())
                        {
                            var deleteNativeUserRelationQuery = session.Session.CreateQuery("delete Dorneno.Kcs.Users.Entities.NativeUserGroupRelationship nur where nur.UserId in (:UserIds)");
                            deleteNativeUserRelationQuery.SetParameterList("UserIds", userlist);
                            deleteNativeUserRelationQuery.SetTimeout(-1);
                            var deleteCount = deleteNativeUserRelationQuery.ExecuteUpdate();
                            _log.DebugFormat("Delete user native relationship from cache: {0}", deleteCount);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }
    }
}
