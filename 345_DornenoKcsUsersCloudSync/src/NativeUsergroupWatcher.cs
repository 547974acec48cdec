/*
 * Keeps local user group data in step with cloud messages of entity type 14 for this installation.
 * WatchChangesOnline makes sure a filtered subscription exists and registers a handler that reads
 * the operation from the message properties. Created and Changed pass the JSON body to
 * AddOrUpdateLocalGroup, which saves the group in the cache store and then rebuilds its membership
 * relations through UpdateNativeUserGroupRelationship. Deleted passes the group id to
 * DeleteLocalGroup, which clears privilege rows in the native store and then relations and the
 * group row in the cache store. Any exception that reaches the handler abandons the message so it
 * is delivered again; otherwise it is completed.
 */
using System;
using System.Linq;
using log4net;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Configuration;
using Microsoft.ServiceBus.Messaging;
using Microsoft.ServiceBus;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Repository;
using System.Reflection;
using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.Users.CloudSync
{
    /// <summary>
    /// kcs native usergroup cloudsync 
    /// </summary>
    public class NativeUsergroupWatcher : IWatchOnlineChanges
    {
        /// <summary>
        /// Logger for this watcher, set once in the constructor and used by the message handler and
        /// all helper methods.
        /// </summary>
        ILog _log;

        public NativeUsergroupWatcher()
        {
            _log = log4net.LogManager.GetLogger(typeof(NativeUsergroupWatcher));
        }

        /// <summary>
        /// Does nothing when ALDEVIK_InstanceId is unset, so no subscription is created or listened to
        /// for an installation without an id.
        /// </summary>
        public void WatchChangesOnline()
        {
            // The instance id scopes both the subscription name and its filter, so each
            // installation receives only its own user group messages.
            string kcsInstanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            if (string.IsNullOrEmpty(kcsInstanceId))
                return;
            // The subscription name joins the instance id and the entity type, for example
            // instance "abc" gives "abc_14".
            string subscriptionId = $"{kcsInstanceId}_{14}";

            var connectionString = CloudAdminSettings.ConnectionString;
            NamespaceManager namespaceManager = NamespaceManager.CreateFromConnectionString(connectionString);
            // Single quotes in the id are doubled so the id stays one SQL filter literal, for
            // example o'k becomes 'o''k'.
            var sqlFilter = new SqlFilter($"kcsInstanceId = '{kcsInstanceId.Replace("'", "''")}' and entityType = {14}");
            // An existing subscription is kept, so messages left in it from before the start are
            // still applied.
            if (!namespaceManager.SubscriptionExists("klantcontactbeheercloudupdate", subscriptionId))
            {
                // The filter is given only when the subscription is first created; an existing
                // subscription keeps whatever filter it already has.
                namespaceManager.CreateSubscription("klantcontactbeheercloudupdate", subscriptionId, sqlFilter);
            }

            SubscriptionClient client = SubscriptionClient.CreateFromConnectionString(connectionString, "klantcontactbeheercloudupdate", subscriptionId);
            // With AutoComplete off, the handler itself decides whether each message is completed
            // or abandoned.
            var options = new OnMessageOptions { AutoComplete = false };
            // AutoRenewTimeout is looked up by reflection and set to one minute only when the
            // OnMessageOptions type offers a public writable property of that name; otherwise the
            // default lock handling stays.
            var autoRenewTimeoutOption = options.GetType().GetProperty("AutoRenewTimeout", BindingFlags.Instance | BindingFlags.Public);
            if (null != autoRenewTimeoutOption && autoRenewTimeoutOption.CanWrite)
                autoRenewTimeoutOption.SetValue(options, TimeSpan.FromMinutes(1));
            // OnMessage only registers the callback, so WatchChangesOnline returns right away and
            // messages are handled later on the client's own threads.
            client.OnMessage(message =>
            {
                try
                {
                    // The entityType property is checked again inside the handler, on top of the
                    // subscription filter, before any local data is touched.
                    if (message.Properties.ContainsKey("entityType") && (int)message.Properties["entityType"] == 14)
                    {
                        // A message without UsergroupId gives an empty id, which makes the block
                        // below skip the message.
                        string userGroupId = message.Properties.ContainsKey("UsergroupId") ? message.Properties["UsergroupId"].ToString() : string.Empty;
                        string entityOperationType = message.Properties["EntityOperation"].ToString();
                        if (!string.IsNullOrEmpty(userGroupId) && !string.IsNullOrEmpty(entityOperationType))
                        {
                            EntityOperationType result;
                            // An operation name that does not parse to EntityOperationType is
                            // skipped, and parsed values other than Changed, Created and Deleted
                            // fall through the switch without any change.
                            if (Enum.TryParse<EntityOperationType>(entityOperationType, out result))
                            {
                                // The body is read as a string only after the operation is known;
                                // for Deleted it is read but only the property id is used.
                                string data = message.GetBody<string>();
                                switch (result)
                                {
                                    case EntityOperationType.Changed:
                                    case EntityOperationType.Created:
                                        AddOrUpdateLocalGroup(data, result);
                                        break;
                                    case EntityOperationType.Deleted:
                                        DeleteLocalGroup(userGroupId);
                                        break;
                                }
                            }
                        }
                        _log.DebugFormat("successfully usergroup updated: {0}", userGroupId);
                    }
                    // Messages that were skipped for a wrong type, an empty id or an unknown
                    // operation are still completed here and so leave the subscription without any
                    // local change.
                    message.Complete();
                }
                catch (Exception e)
                {
                    _log.Error("Indicates a problem, unlock message in subscription");
                    _log.Error(e);
                    // Abandon releases the lock so the same message can be delivered again, which
                    // is how failed saves or deletes get retried.
                    message.Abandon();
                }
            }, options);
        }

        /// <summary>
        /// Static, so the lock is shared by every instance in the process; it guards only the
        /// relation rebuild, not the group save.
        /// </summary>
        static object syncObject = new Object();
        /// <summary>
        /// Save errors are logged here and passed on to the message handler, so the message is
        /// abandoned and delivered again when saving failed.
        /// </summary>
        private void AddOrUpdateLocalGroup(string userGroupJson, EntityOperationType operationType)
        {
            // An empty body is ignored without error, and the handler then completes the message.
            if (string.IsNullOrEmpty(userGroupJson))
                return;

            // A body that is not valid JSON throws here, outside the try below, so it reaches the
            // handler and the message is abandoned.
            UserGroup userGroup = Newtonsoft.Json.JsonConvert.DeserializeObject<UserGroup>(userGroupJson);
            // A null result or a group without an Id is ignored quietly.
            if (userGroup != null && !string.IsNullOrEmpty(userGroup.Id))
            {
                try
                {
                    // The save returns true or throws, so in practice the relations are rebuilt
                    // after every save that returns.
                    if (AddOrUpdateLocalGroupEntity(userGroup))
                        UpdateNativeUserGroupRelationship(userGroup);
                }
                catch (Exception e)
                {
                    _log.ErrorFormat("Exception in saving received userGroup Id: {0} and name: {1}", userGroup.Id, userGroup.Name);
                    _log.Error(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// An empty id does nothing; otherwise rows are removed in two separate transactions,
        /// native store first and cache store second.
        /// </summary>
        private void DeleteLocalGroup(string deletedUsergroupId)
        {
            if (!string.IsNullOrEmpty(deletedUsergroupId))
            {
                // Both stores come from the same PersistenceManager, which is disposed after both
                // steps.
                using (PersistenceManager pm = new PersistenceManager())
                {
                    //delete userGroupPrivilegeSet in native
                    using (var nativePersistence = pm.NativePersistenceManager())
                    {
                        using (var transaction = nativePersistence.Session.BeginTransaction())
                        {
                            _log.DebugFormat("Deleting UserGroupPrivilegeSet and UserGroupPrivilege for groupId: {0}", deletedUsergroupId);
                            // Privilege sets and then single privileges of the group are removed
                            // in one native transaction, so both go or neither does.
                            var ugpset = nativePersistence.Session.CreateQuery("delete from Dorneno.Kcs.Users.Entities.UserGroupPrivilegeSet ugpset where ugpset.UserGroupId =:userGroupId");
                            ugpset.SetTimeout(-1);
                            ugpset.SetParameter("userGroupId", deletedUsergroupId);
                            ugpset.ExecuteUpdate();
                            var ugp = nativePersistence.Session.CreateQuery("delete from Dorneno.Kcs.Users.Entities.UserGroupPrivilege ugp where ugp.UserGroupId =:userGroupId");
                            ugp.SetTimeout(-1);
                            ugp.SetParameter("userGroupId", deletedUsergroupId);
                            ugp.ExecuteUpdate();

                            // The transaction begun above is committed through
                            // Session.Transaction; the cache deletes start only after this commit.
                            nativePersistence.Session.Transaction.Commit();
                        }
                    }
                    //delete usergroup and childs in cache
                    using (var pmPersistenceSession = pm.CachePersistenceManager())
                    {
                        using (var transaction = pmPersistenceSession.Session.BeginTransaction())
                        {
                            _log.DebugFormat("Deleting NativeUserGroupRelationship and UserGroup for groupId: {0}", deletedUsergroupId);
                            // Relations are removed before the group row itself, inside one cache
                            // transaction.
                            var nE = pmPersistenceSession.Session.CreateQuery("delete from Dorneno.Kcs.Users.Entities.NativeUserGroupRelationship nugr where nugr.NativeUserGroupId =:nativeUserGroupId");
                            nE.SetTimeout(-1);
                            nE.SetParameter("nativeUserGroupId", deletedUsergroupId);
                            nE.ExecuteUpdate();

                            var nEn = pmPersistenceSession.Session.CreateQuery("delete from Dorneno.Kcs.Users.Entities.UserGroup ug where ug.Id =:userGroupId");
                            nEn.SetTimeout(-1);
                            nEn.SetParameter("userGroupId", deletedUsergroupId);
                            nEn.ExecuteUpdate();

                            // If the cache step fails after the native commit, the native
                            // deletions stay, and a redelivered message runs both steps again;
                            // deleting rows that are already gone affects no rows.
                            pmPersistenceSession.Session.Transaction.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Logs and rethrows when the save fails, so the relation rebuild does not run.
        /// </summary>
        private bool AddOrUpdateLocalGroupEntity(UserGroup userGroup)
        {
            // Only set to true after Save returns; a failed save never reaches the return because
            // the catch rethrows.
            bool userGroupSaved = false;
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (var cachePersistenceSession = pm.CachePersistenceManager())
                    {
                        _log.DebugFormat("Add or update usergroup Id: {0}", userGroup.Id);
                        // A new entity is built with only Id, Name, Description and
                        // LastChangedDate from the message, and IsNative is always set; the member
                        // lists are handled by the relation rebuild instead.
                        UserGroup userGroupToSave = new UserGroup()
                        {
                            Id = userGroup.Id,
                            Name = userGroup.Name,
                            Description = userGroup.Description,
                            LastChangedDate = userGroup.LastChangedDate,
                            IsNative = true
                        };

                        cachePersistenceSession.Save(userGroupToSave);
                        userGroupSaved = true;
                    }
                }
            }
            catch(Exception e)
            {
                _log.ErrorFormat("Failed to save usergroup Id: {0} and name: {1}: ", userGroup.Id, userGroup.Name);
                _log.Error(e);
                throw;
            }
            return userGroupSaved;
        }

        /// <summary>
        /// Replaces every relation row of the group with the users and groups listed in the
        /// message.
        /// </summary>
        private void UpdateNativeUserGroupRelationship(UserGroup userGroup)
        {
            // Holding the lock keeps two messages from interleaving the delete and insert steps of
            // a rebuild within this process.
            lock (syncObject)
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (var pmPersistenceSession = pm.CachePersistenceManager())
                    {
                        try
                        {
                            // Old relations are removed first so the saved set matches the message
                            // exactly. If this delete fails it is logged and rethrown, so the
                            // inserts below do not run.
                            var ugExisted = pmPersistenceSession.Session.CreateQuery("delete from Dorneno.Kcs.Users.Entities.NativeUserGroupRelationship nugr where nugr.NativeUserGroupId =:nativeUserGroupId");
                            ugExisted.SetTimeout(-1);
                            ugExisted.SetParameter("nativeUserGroupId", userGroup.Id);
                            ugExisted.ExecuteUpdate();
                        }
                        catch (Exception e)
                        {
                            _log.ErrorFormat("Failed to delete nativeusergrouprelation for userGroupId: " + userGroup.Id);
                            _log.Error(e);
                            throw;
                        }

                        try
                        {
                            // Ids are pipe separated and empty parts are skipped, for example
                            // "u1||u2" splits into "u1", "" and "u2" and gives two relation rows.
                            if (!string.IsNullOrEmpty(userGroup.UserIds))
                            {
                                var userIds = userGroup.UserIds.Split('|');
                                foreach (var userId in userIds)
                                {
                                    if (!string.IsNullOrEmpty(userId))
                                    {
                                        // A user relation sets only UserId; group relations below
                                        // set only UserGroupId, so each row points to one member
                                        // of one kind.
                                        NativeUserGroupRelationship relation = new NativeUserGroupRelationship
                                        {
                                            NativeUserGroupId = userGroup.Id,
                                            UserId = userId,
                                        };
                                        pmPersistenceSession.Save(relation);
                                    }
                                }
                            }
                            // Nested groups are handled the same way as users, with an empty or
                            // missing list adding no rows.
                            if (!string.IsNullOrEmpty(userGroup.UserGroupIds))
                            {
                                var userGroupIds = userGroup.UserGroupIds.Split('|');
                                foreach (var usergroupId in userGroupIds)
                                {
                                    if (!string.IsNullOrEmpty(usergroupId))
                                    {
                                        NativeUserGroupRelationship relation = new NativeUserGroupRelationship
                                        {
                                            NativeUserGroupId = userGroup.Id,
                                            UserGroupId = usergroupId,
                                        };
                                        pmPersistenceSession.Save(relation);
                                    }
                                }
                            }
                        }
                        catch(Exception e)
                        {
                            // A failure partway is passed on, so the message is delivered again
                            // and the relations are rebuilt from the start.
                            _log.ErrorFormat("Failed to save nativeusergrouprelation for userGroupId: " + userGroup.Id);
                            _log.Error(e);
                            throw;
                        }
                    }
                }
            }
        }
    }
}
