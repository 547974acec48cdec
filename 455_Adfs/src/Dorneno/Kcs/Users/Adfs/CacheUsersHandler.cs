/*
 * Runs one pass of a repeating job that refreshes the user cache from ADFS and then schedules the
 * next pass. Handle checks IsAllowedToCache, reads the ADFS users through UserAdfsHelper and, if
 * there are any, first prunes the cache, then sends the users onward in CacheUsersResponse
 * messages. Pruning downloads the cached users and user groups from the OData service, finds those
 * missing from the ADFS list, deletes their cache rows in batches of ten, and bulk-deletes their
 * privileges, privilege sets and privilege data. The bus is shared state: it carries both the
 * response messages and the deferred request that starts the next pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Users.Messages;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Users.Adfs
{
    public class CacheUsersHandler : IHandleMessages<CacheUsersRequest>
    {
        /// <summary>
        /// Carries both the outgoing response messages and the deferred request that keeps the
        /// caching loop going.
        /// </summary>
        private readonly IBus _bus;
        private static ILog _log = LogManager.GetLogger(typeof(CacheUsersHandler));

        public CacheUsersHandler(IBus bus)
        {
            this._bus = bus;
            _log = LogManager.GetLogger(typeof(CacheUsersHandler));
        }

        /// <summary>
        /// All caching work sits inside the try, so a skipped, empty or failed pass still reaches
        /// the DeferLocal below and schedules the next one.
        /// </summary>
        public async Task Handle(CacheUsersRequest message)
        {
            try
            {
                if (IsAllowedToCache(message))
                {
                    _log.Debug("Started caching users");

                    using (var uah = new UserAdfsHelper())
                    {
                        List<UserDto> adfsUserList = uah.GetUsers();

                        // A null or empty ADFS result skips both pruning and sending, so the cache
                        // is left as it is for this pass.
                        if (adfsUserList != null && adfsUserList.Any())
                        {
                            // Pruning runs before the sends, so cache rows for removed users are
                            // already gone when receivers get the fresh user list.
                            DeleteNotPresentUsersInAdfs(adfsUserList);
                            SendEmployeeResponse(adfsUserList);
                        }
                        else
                        {
                            _log.Debug("User(s) not found !");
                        }
                    }
                    _log.Debug("Completed caching users");
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
            // Sends a new CacheUsersRequest to this endpoint's own queue after the configured
            // delay. That request comes back through Handle, which makes the handler run as a
            // loop; the request is built with no arguments.
            await _bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheUsersRequest());
        }

        /// <summary>
        /// Its own try/catch logs and swallows any failure, so the caller still sends the
        /// responses. Because the group cleanup at the end is inside the same try, a failure while
        /// deleting users also skips the group cleanup.
        /// </summary>
        private void DeleteNotPresentUsersInAdfs(List<UserDto> adfsUserList)
        {
            try
            {
                List<string> userList = GetRemovedUserList(adfsUserList);

                if (userList != null && userList.Count > 0)
                {
                    _log.Debug("Delete user records from cache that are not present in ADFS " + userList.Count.ToString());
                    using (PersistenceManager dbClient = new PersistenceManager())
                    {
                        using (IPersistenceManager pm = dbClient.CachePersistenceManager())
                        {
                            int deleteCount = 0;
                            if (userList != null && userList.Count > 0)
                            {
                                // The query is built once and gets a new parameter list for each
                                // batch, so each round trip carries at most ten ids in its IN
                                // clause.
                                IQuery removeCacheQuery = pm.Session.CreateQuery(@"select u from Dorneno.Kcs.Users.Entities.UserCache u where u.Id in (:UserIds)");
                                // Walks the ids in steps of ten. For example, 23 ids give three
                                // passes with deleteCount 0, 10 and 20, taking 10, 10 and 3 ids.
                                while (deleteCount < userList.Count)
                                {
                                    _log.Debug("deleteCount " + deleteCount.ToString());
                                    removeCacheQuery.SetParameterList("UserIds", userList.Skip(deleteCount).Take(10).ToList());
                                    removeCacheQuery.SetTimeout(-1);
                                    IList<UserCache> entityUserList = removeCacheQuery.List<UserCache>();

                                    if (entityUserList != null)
                                    {
                                        _log.Debug("No. of Users found for deletion " + entityUserList.Count.ToString());
                                        // Entities are loaded first and then deleted through the
                                        // persistence manager, not removed by a bulk HQL delete
                                        // like the privilege tables.
                                        pm.Delete<UserCache>(entityUserList);
                                        _log.Debug("Deleted users ");
                                    }
                                    else
                                    {
                                        _log.Debug("No records found for deletion");
                                    }
                                    deleteCount = deleteCount + 10;
                                }

                                // Runs once with the full id list after all batches, and only when
                                // at least one user was removed.
                                RemoveUserPrivilegesAndPrivilegeSets(userList);
                            }
                        }
                    }
                    _log.Debug("Finish with deletion of Users");
                }
                // Runs on every pass that reaches it, even when no users were removed, because
                // groups can disappear from ADFS independently of users.
                RemoveUsergroupPrivilegesAndPrivilegeSets(adfsUserList);
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        /// <summary>
        /// Deletes group privileges, then group privilege sets, as two HQL bulk deletes on the
        /// native persistence manager. The early return keeps an empty IN list out of the queries.
        /// </summary>
        private void RemoveUsergroupPrivilegesAndPrivilegeSets(List<UserDto> adfsUserList)
        {
            List<string> userGroupList = GetRemovedUsergroupList(adfsUserList);
            _log.Debug("Delete UserGroupPrivileges and UserGroupPrivilegesets from cache for the total of " + userGroupList.Count.ToString() + " userGroups");
            if (userGroupList.Count == 0)
            {
                return;
            }
            using (PersistenceManager dbClient = new PersistenceManager())
            {
                using (IPersistenceManager pm = dbClient.NativePersistenceManager())
                {
                    IQuery removeUsergroupPrivileges = pm.Session.CreateQuery(@"delete Dorneno.Kcs.Users.Entities.UserGroupPrivilege up where up.UserGroupId in (:UsergroupIds)");
                    removeUsergroupPrivileges.SetParameterList("UsergroupIds", userGroupList);
                    removeUsergroupPrivileges.SetTimeout(-1);
                    // ExecuteUpdate returns the number of affected rows. It is logged only when
                    // positive.
                    int deleteCount = removeUsergroupPrivileges.ExecuteUpdate();
                    if (deleteCount > 0)
                    {
                        _log.Debug("Delete UserGroupPrivileges from cache " + deleteCount.ToString());
                    }

                    IQuery removeUsergroupPrivilegesets = pm.Session.CreateQuery(@"delete Dorneno.Kcs.Users.Entities.UserGroupPrivilegeSet ups where ups.UserGroupId in (:UsergroupIds)");
                    removeUsergroupPrivilegesets.SetParameterList("UsergroupIds", userGroupList);
                    removeUsergroupPrivilegesets.SetTimeout(-1);
                    int result = removeUsergroupPrivilegesets.ExecuteUpdate();
                    if (result > 0)
                    {
                        _log.Debug("Delete UserGroupPrivilegesets from cache " + result.ToString());
                    }
                }
            }
            _log.Debug("Finish with deletion of RemoveUsergroupPrivilegesAndPrivilegeSets");
        }

        /// <summary>
        /// Runs three bulk deletes with the whole id list at once, without batching. UserPrivilege
        /// and UserPrivilegeSet rows are matched on UserId through the native persistence manager.
        /// A second PersistenceManager then works on the cache store.
        /// </summary>
        private void RemoveUserPrivilegesAndPrivilegeSets(List<string> userlist)
        {
            _log.Debug("Delete UserPrivileges and UserPrivilegesets from cache for the total of " + userlist.Count.ToString() + " users");
            using (PersistenceManager dbClient = new PersistenceManager())
            {
                using (IPersistenceManager pm = dbClient.NativePersistenceManager())
                {

                    IQuery removeUserPrivileges = pm.Session.CreateQuery(@"delete Dorneno.Kcs.Users.Entities.UserPrivilege up where up.UserId in (:UserIds)");
                    removeUserPrivileges.SetParameterList("UserIds", userlist);
                    removeUserPrivileges.SetTimeout(-1);
                    int deleteCount = removeUserPrivileges.ExecuteUpdate();
                    if (deleteCount > 0)
                    {
                        _log.Debug("Delete user privileges from cache " + deleteCount.ToString());
                    }

                    IQuery removeUserPrivilegesets = pm.Session.CreateQuery(@"delete Dorneno.Kcs.Users.Entities.UserPrivilegeSet ups where ups.UserId in (:UserIds)");
                    removeUserPrivilegesets.SetParameterList("UserIds", userlist);
                    removeUserPrivilegesets.SetTimeout(-1);
                    int result = removeUserPrivilegesets.ExecuteUpdate();
                    if (result > 0)
                    {
                        _log.Debug("Delete user privilegesets from cache " + result.ToString());
                    }
                }
            }

            using (PersistenceManager dbClient = new PersistenceManager())
            {
                using (IPersistenceManager pm1 = dbClient.CachePersistenceManager())
                {
                    // UserPrivilegeData rows are matched on their own Id against the user ids.
                    IQuery removeUserPrivilegeSetData = pm1.Session.CreateQuery(@"delete Dorneno.Kcs.Users.Entities.UserPrivilegeData up where up.Id in (:UserIds)");
                    removeUserPrivilegeSetData.SetParameterList("UserIds", userlist);
                    removeUserPrivilegeSetData.SetTimeout(-1);
                    int deleteCount = removeUserPrivilegeSetData.ExecuteUpdate();
                    if (deleteCount > 0)
                    {
                        _log.Debug("Delete user privilegesetdata from cache " + deleteCount.ToString());
                    }
                }
            }
            _log.Debug("Finish with deletion of RemoveUserPrivilegesAndPrivilegeSets");
        }

        /// <summary>
        /// Returns the ids of users that are in the cache but not in the ADFS list. Any download or
        /// parse error is logged, and the ids gathered so far are returned, usually none.
        /// </summary>
        private List<string> GetRemovedUserList(List<UserDto> adfsUserList)
        {
            List<string> removedUserList = new List<string>();
            try
            {
                IList<UserDto> existingUserList = null;
                using (var client = new KcsWebClient())
                {
                    string url = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}Users?&callback=?";
                    var result = client.DownloadString(url);
                    if (!string.IsNullOrEmpty(result))
                    {
                        // The response is wrapped like a JSONP callback. Trimming any leading '?'
                        // and '(' and any trailing ')' and ';' leaves the bare array, so
                        // "?([...]);" becomes "[...]".
                        existingUserList = JsonConvert.DeserializeObject<UserDto[]>(result.TrimStart(new char[] { '?', '(' })
                                                                                           .TrimEnd(new char[] { ')', ';' }));
                    }
                }

                // If either list is empty, nothing is marked as removed, so an empty download
                // never empties the cache.
                if (existingUserList != null && existingUserList.Count > 0 && adfsUserList != null && adfsUserList.Count > 0)
                {
                    _log.Debug("Total found " + adfsUserList.Count.ToString() + " user in ADFS and total found " + existingUserList.Count.ToString() + " in CACHE");
                    foreach (var user in existingUserList)
                    {
                        // Entries with no Id and one fixed Id (compared ignoring case) are never
                        // removed. Every other Id is removed when no ADFS user has exactly the
                        // same Id; the comparison is case-sensitive and scans the whole ADFS list
                        // for each cached user.
                        if (user != null && !string.IsNullOrEmpty(user.Id) && !string.Equals(user.Id, "ac47b52f48d749168362245833f47307", StringComparison.OrdinalIgnoreCase)
                            && adfsUserList.FirstOrDefault(m => m.Id == user.Id) == null)
                        {
                            removedUserList.Add(user.Id);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
            return removedUserList;
        }

        /// <summary>
        /// Returns the ids of cached, non-native user groups that no ADFS user belongs to. Errors
        /// are logged, and the ids gathered so far are returned.
        /// </summary>
        private List<string> GetRemovedUsergroupList(List<UserDto> adfsUserList)
        {
            List<string> removedUsergroupList = new List<string>();
            try
            {
                IList<UserGroupDto> existingUsergroupList = new List<UserGroupDto>();
                List<UserGroupDto> adfsUsergroupList = new List<UserGroupDto>();

                using (var client = new KcsWebClient())
                {
                    string url = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}UsersGroup?&callback=?";
                    var result = client.DownloadString(url);
                    if (!string.IsNullOrEmpty(result))
                    {
                        existingUsergroupList = JsonConvert.DeserializeObject<UserGroupDto[]>(result.TrimStart(new char[] { '?', '(' })
                                                                                                    .TrimEnd(new char[] { ')', ';' }));
                    }

                    // No cached groups means there is nothing to remove, so the download result
                    // alone ends the work.
                    if (!existingUsergroupList.Any())
                    {
                        return removedUsergroupList;
                    }

                    // Builds the set of ADFS groups from the group lists of all users. Users with
                    // a null or empty list add nothing.
                    foreach (var user in adfsUserList)
                    {
                        if (user.UserGroupList != null && user.UserGroupList.Any())
                        {
                            adfsUsergroupList.AddRange(user.UserGroupList);
                        }
                    }

                    // Removes groups that appear under several users, with duplicates decided by
                    // UsergroupEqualityComparer.
                    adfsUsergroupList = adfsUsergroupList.Distinct(new UsergroupEqualityComparer()).ToList();
                    // When no ADFS user carries any group, the result stays empty even if cached
                    // groups exist.
                    if (adfsUsergroupList != null && adfsUsergroupList.Count > 0)
                    {
                        _log.Debug(string.Format("Total found {0} UserGroups in ADFS and total found {1} in CACHE", adfsUsergroupList.Count, existingUsergroupList.Count));
                        foreach (var usergroup in existingUsergroupList)
                        {
                            // Native groups are always kept. Other groups are removed when their
                            // Id has no exact, case-sensitive match among the ADFS groups.
                            if (usergroup != null && !string.IsNullOrEmpty(usergroup.Id) && usergroup.IsNative == false
                                && adfsUsergroupList.FirstOrDefault(m => m.Id == usergroup.Id) == null)
                            {
                                removedUsergroupList.Add(usergroup.Id);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
            return removedUsergroupList;
        }

        /// <summary>
        /// Only a request raised at startup while CacheOnStartup is off is checked. A null message
        /// or any other request is always allowed. This method has no try/catch, so a failed
        /// download throws into Handle's catch: that pass is skipped but still rescheduled.
        /// </summary>
        private bool IsAllowedToCache(CacheUsersRequest message)
        {
            bool allowToCache = true;
            if (message != null)
            {
                if (message.CalledFromStartup && !HandlerSettings.CacheOnStartup)
                {
                    JArray userList = null;

                    using (var client = new KcsWebClient())
                    {
                        var url = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}Users?$select=ID&callback=?";
                        _log.Debug("Url from FetchUserIdsFromCacheDatabase " + url);
                        // Only the ID column is requested, because only the number of rows is
                        // used.
                        var downloadedString = client.DownloadString(url).TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' });
                        userList = JsonConvert.DeserializeObject<JArray>(downloadedString);
                    }

                    // Caching is allowed only when the cache holds at most one user. For example,
                    // a one-element array gives true and a two-element array gives false.
                    allowToCache = !(userList != null && userList.Count > 1);
                }
            }
            return allowToCache;
        }

        /// <summary>
        /// Each element that Split returns is sent as one CacheUsersResponse. Each send is awaited
        /// before the next one starts.
        /// </summary>
        private void SendEmployeeResponse(List<UserDto> userList)
        {
            var userListCollection = userList.Split(HandlerSettings.ResultPerResponse);
            int requestDelayTime = HandlerSettings.RequestDelayTime;
            int cacheCounter = 0;
            foreach (var cacheitemCollection in userListCollection)
            {
                // The counter starts at 1 for the first element, so only the final element matches
                // the collection count and gets IsLastRequest. For example, with three elements
                // only the third is flagged.
                cacheCounter++;
                var userResponse = new CacheUsersResponse
                {
                    UserDtoList = cacheitemCollection,
                    IsLastRequest = cacheCounter == userListCollection.Count
                };
                _log.Debug("Sending " + cacheitemCollection.Count.ToString() + " user(s) chunk with " + requestDelayTime.ToString() + " milisecond(s) delay");
                // The pause comes before every send, including the first one, and it blocks the
                // worker thread. Total delay is the number of elements times RequestDelayTime
                // milliseconds.
                System.Threading.Thread.Sleep(requestDelayTime);
                // The send is waited on, so send failures surface to the caller.
                _bus.Send(userResponse).GetAwaiter().GetResult();
            }
        }
    }
}
