/*
 * Collects user DTOs from a series of CacheUsersResponse messages into a static list shared by all
 * handler instances. When a message is flagged as the last request, it writes them, together with
 * every UserCache row read from the native database, into the cache database. That final pass
 * turns each DTO into separate user, user-info, user-group and user-to-group relationship
 * entities, then saves them in that order in four separate transactions through the cache
 * persistence manager. Each save logs and skips entities that fail, so one bad row does not stop
 * the rest. The shared list is reset after the final pass whether or not it succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using NHibernate;
using Dorneno.Kcs.Users.Messages;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using System.Collections;
using Dorneno.Kcs.Core.Repository;
using Rebus.Handlers;
namespace Dorneno.Kcs.Users.Coordinator
{
    public class CacheUsersHandler : IHandleMessages<CacheUsersResponse>
    {
        /// <summary>
        /// Static, so one logger serves every handler instance.
        /// </summary>
        private static ILog _log;
        /// <summary>
        /// Never read for data; it serves only as the object that SaveUsers and
        /// SaveUserGroupSettings lock on, so those saves run one at a time across all instances.
        /// </summary>
        private static readonly UserGroupDto cacheUserGroup;
        /// <summary>
        /// Static and reassignable: it outlives single messages and handler instances so partial
        /// batches accumulate until the last request, and it is replaced by a new empty list after
        /// each final pass.
        /// </summary>
        private static List<UserDto> cachedUserDtos;
        static CacheUsersHandler()
        {
            cacheUserGroup = new UserGroupDto();
            cachedUserDtos = new List<UserDto>();
            _log = LogManager.GetLogger(typeof(CacheUsersHandler));
        }

        /// <summary>
        /// Every message appends its users, and only a message with IsLastRequest set triggers the
        /// write. For example, three responses of 100, 100 and 40 users, the third flagged last,
        /// leave 240 DTOs plus the native users to be written on the third call.
        /// </summary>
        public async Task Handle(CacheUsersResponse message)
        {
            // The synchronous work runs on a pool thread and is awaited, so the message completes
            // only after the write has finished.
            await Task.Run(() =>
            {
                _log.Debug("Received Cached Response reached ...");

                // A null or empty batch adds nothing, but a last-request flag on it still triggers
                // the write.
                if (message.UserDtoList != null && message.UserDtoList.Any())
                {
                    cachedUserDtos.AddRange(message.UserDtoList);
                }

                if (message.IsLastRequest)
                {
                    // The try covers the whole final pass, so any failure still reaches the
                    // finally that clears the shared list.
                    try
                    {
                        // GetNativeUsers returns null both when no rows exist and when the query
                        // fails, and the check below covers both cases.
                        var NativeUserDto = GetNativeUsers();
                        if (NativeUserDto != null && NativeUserDto.Any())
                        {
                            // Users are not deduplicated by Id here, so a user present both in a
                            // message and in the native table appears twice in the list and is
                            // saved twice.
                            cachedUserDtos.AddRange(NativeUserDto);
                        }
                        // No persistence manager is opened when neither the messages nor the
                        // native table produced any users.
                        if (cachedUserDtos.Any())
                        {
                            using (PersistenceManager pm = new PersistenceManager())
                            {
                                using (IPersistenceManager cachePersistenceManager = pm.CachePersistenceManager())
                                {
                                    // All four lists are filled in one pass over the DTOs and
                                    // saved afterwards, so nothing is written until every DTO has
                                    // been converted.
                                    List<UserInfo> allUserInfoList = new List<UserInfo>();
                                    List<UserGroup> allUserGroupList = new List<UserGroup>();
                                    List<UserCache> allUserEntity = new List<UserCache>();
                                    List<UserUserGroupRelationship> allUserUserGroupRelationshipList = new List<UserUserGroupRelationship>();

                                    // The native persistence manager stays open only while the
                                    // entities are built and is disposed before any save begins.
                                    using (pm.NativePersistenceManager())
                                    {
                                        _log.DebugFormat("Received user cache response with [{0}] users", cachedUserDtos.Count);

                                        foreach (var userDto in cachedUserDtos)
                                        {
                                            var user = UserCache.FromUserDto(userDto);
                                            // A DTO that FromUserDto turns into null is dropped
                                            // entirely, producing no user, user info or group
                                            // relationship.
                                            if (user != null)
                                            {
                                                // Child collections and the UserInfo reference are
                                                // cleared so that saving the user writes only the
                                                // user row, since the info and group links are saved
                                                // separately below.
                                                user.UserSettingsList = null;
                                                user.UserPrivilegeList = null;
                                                user.UserPrivilegeSetList = null;
                                                user.UserInfo = null;
                                                allUserEntity.Add(user);
                                                if (userDto.UserInfo != null)
                                                {
                                                    var userInfoEntity = UserInfo.FromDto(userDto.UserInfo);
                                                    // Both the key and the UserId of the info entity are
                                                    // set to the user's Id, so each user has at most one
                                                    // info row, keyed the same as the user.
                                                    userInfoEntity.UserId = userDto.Id;
                                                    userInfoEntity.Id = userDto.Id;
                                                    allUserInfoList.Add(userInfoEntity);
                                                }

                                                // The DTO's whole group list is converted in one
                                                // call, and a null or empty result gives the user no
                                                // relationships.
                                                var userCacheUserGroup = UserGroup.FromDto(userDto.UserGroupList);
                                                if (userCacheUserGroup != null && userCacheUserGroup.Count > 0)
                                                {
                                                    foreach (var userGroup in userCacheUserGroup)
                                                    {
                                                        // A group without an Id is logged by name and
                                                        // skipped, producing neither a relationship nor a
                                                        // group row.
                                                        if (!string.IsNullOrEmpty(userGroup.Id))
                                                        {
                                                            //User - UserGroup relationship added 
                                                            var userUserUserGroup = new UserUserGroupRelationship();
                                                            userUserUserGroup.UserId = userDto.Id;
                                                            userUserUserGroup.UserGroupId = userGroup.Id;
                                                            // One relationship is made per user and group pair,
                                                            // so two users in the same group give two
                                                            // relationships.
                                                            allUserUserGroupRelationshipList.Add(userUserUserGroup);

                                                            // Groups are deduplicated by Id, keeping the first
                                                            // instance seen, so in the two-user example only one
                                                            // group row is saved; Exists scans the list
                                                            // linearly.
                                                            if (!allUserGroupList.Exists(t => t.Id == userGroup.Id))
                                                            {
                                                                allUserGroupList.Add(userGroup);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            _log.ErrorFormat("UserGroup = {0} has NULL Id value", userGroup.Name);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Saves run in the order user infos, groups, users,
                                    // relationships, and each call commits its own transaction and
                                    // swallows its own errors, so a failure in one does not stop
                                    // the later ones.
                                    SaveUserInfoSettings(allUserInfoList, cachePersistenceManager);
                                    _log.Debug("Saving allUserGroupList: " + allUserGroupList.Count);
                                    SaveUserGroupSettings(allUserGroupList, cachePersistenceManager);
                                    _log.Debug("Saving allUserEntity: " + allUserEntity.Count);
                                    SaveUsers(allUserEntity, cachePersistenceManager);
                                    _log.Debug("Saving allUserUserGroupRelationshipList: " + allUserUserGroupRelationshipList.Count);
                                    SaveUserUserGroupRelationship(allUserUserGroupRelationshipList, cachePersistenceManager);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from reading native users or opening the persistence managers are
                        // logged and not rethrown, so the message still counts as handled.
                        _log.Error(ex);
                    }
                    finally
                    {
                        // Runs after both success and failure, so the next series of responses
                        // starts from an empty list.
                        cachedUserDtos = new List<UserDto>();
                    }
                }

            });
        }

        /// <summary>
        /// Saves users to the cache DB.
        /// </summary>
        /// <param name="collectionToBeSaved">Set of users to be saved.</param>
        private static void SaveUsers(IEnumerable<UserCache> collectionToBeSaved, IPersistenceManager cachePersistenceManager)
        {
            // Counts saves since the last flush. There is no early return for an empty list, so an
            // empty list still opens and commits an empty transaction.
            int count = 0;
            try
            {
                // One transaction covers all users, and it is committed even if some entities
                // failed, so the successful ones stay written.
                using (ITransaction transaction = cachePersistenceManager.Session.BeginTransaction())
                {
                    foreach (UserCache userEntity in collectionToBeSaved)
                    {
                        try
                        {
                            // The shared static lock is taken for each entity, so each save and
                            // any flush do not interleave with group saves from other handler
                            // calls.
                            lock (cacheUserGroup)
                            {
                                cachePersistenceManager.Session.SaveOrUpdate(userEntity);
                                count++;
                                // Every 50 saves the pending changes are flushed and the session
                                // cleared so tracked entities do not pile up. With 120 users,
                                // flushes happen after the 50th and 100th saves, and the last 20
                                // are written at commit.
                                if (count == 50)
                                {
                                    cachePersistenceManager.Session.Flush();
                                    cachePersistenceManager.Session.Clear();
                                    _log.Debug("Flushed and Cleared of User");
                                    count = 0;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing entity is logged and skipped, and the loop moves on to the
                            // next one.
                            _log.Error(ex);
                        }
                    }

                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                // Failures in beginning or committing the transaction are only logged, and the
                // caller is not told.
                _log.Error(ex);
            }
        }

        /// <summary>
        /// Saves UserInfo Settings to the cache 
        /// </summary>
        /// <param name="userInfoList">Set of user infos to be saved.</param>
        internal static void SaveUserInfoSettings(List<UserInfo> userInfoList, IPersistenceManager persistenceManager)
        {
            // Returns without opening a transaction when there is nothing to save.
            if (userInfoList.Count <= 0)
            {
                return;
            }

            try
            {
                // All infos are saved in one transaction with no periodic flush; a failing entity
                // is logged and skipped before the commit.
                using (ITransaction transaction = persistenceManager.Session.BeginTransaction())
                {
                    foreach (UserInfo userInfos in userInfoList)
                    {
                        try
                        {
                            persistenceManager.Session.SaveOrUpdate(userInfos);
                        }
                        catch (Exception ex)
                        {
                            _log.Error(ex);
                        }
                    }
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        /// <summary>
        /// Saves UserGroup Settings to the cache 
        /// </summary>
        /// <param name="userGroupList">Set of user group settings to be saved.</param>
        internal static void SaveUserGroupSettings(List<UserGroup> userGroupList, IPersistenceManager persistenceManager)
        {
            int count = 0;
            // Returns without opening a transaction when there are no groups.
            if (userGroupList.Count <= 0)
            {
                return;
            }

            try
            {
                using (ITransaction transaction = persistenceManager.Session.BeginTransaction())
                {
                    foreach (UserGroup userGroups in userGroupList)
                    {
                        try
                        {
                            // Takes the same lock as SaveUsers.
                            lock (cacheUserGroup)
                            {
                                persistenceManager.Session.SaveOrUpdate(userGroups);
                                count++;
                                // Uses the same flush-and-clear every 50 entities as SaveUsers,
                                // resetting the counter each time.
                                if (count == 50)
                                {
                                    persistenceManager.Session.Flush();
                                    persistenceManager.Session.Clear();
                                    count = 0;
                                    _log.Debug("Flushed and Cleare of UserGroup");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error(ex);
                        }
                    }

                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        /// <summary>
        /// Saves User UserGroup Relationship to the cache. 
        /// </summary>
        /// <param name="allUserUserGroupRelationshipList">Set of user - user group relationships to be saved.</param>
        private void SaveUserUserGroupRelationship(List<UserUserGroupRelationship> allUserUserGroupRelationshipList, IPersistenceManager persistenceManager)
        {
            // There is no empty-list check, so an empty list opens and commits an empty
            // transaction.
            try
            {
                using (ITransaction transaction = persistenceManager.Session.BeginTransaction())
                {
                    // There is no periodic flush, so all relationships stay in the session until
                    // the commit.
                    foreach (UserUserGroupRelationship userUserGroupRelationship in allUserUserGroupRelationshipList)
                    {
                        try
                        {
                            persistenceManager.Session.SaveOrUpdate(userUserGroupRelationship);
                        }
                        catch (Exception ex)
                        {
                            _log.Error(ex);
                        }
                    }
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        private List<UserDto> GetNativeUsers()
        {
            // Stays null when the query returns no rows or throws, so callers get null rather than
            // an empty list.
            List<UserDto> userDtos = null;
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager persistenceManager = pm.NativePersistenceManager())
                    {
                        // HQL that loads every UserCache row from the native database, not from
                        // the cache database the handler writes to.
                        var queryString = "select u from Dorneno.Kcs.Users.Entities.UserCache u";
                        var query = persistenceManager.Session.CreateQuery(queryString);
                        query.SetTimeout(-1);
                        var userSearchEntities = query.List<UserCache>();
                        if (userSearchEntities != null && userSearchEntities.Count > 0)
                        {
                            // ToList<User> relies on UserCache being a User, so the whole list can
                            // be passed to User.ToDto.
                            userDtos = User.ToDto(userSearchEntities.ToList<User>());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Query failures are logged and give a null result.
                _log.Error(ex);
            }

            return userDtos;
        }
    }
}
