/*
 * Applies role change notifications from an Azure Service Bus topic to the local store.
 * WatchChangesOnline makes sure a filtered subscription exists for this instance and starts a
 * message pump with manual completion. Create and Update messages deserialize the body into a
 * Role, save it and then rebuild its relationship rows. Delete messages remove the relationship
 * rows and then the role in one transaction. Messages that are handled or skipped are completed,
 * while any exception abandons the message so it is delivered again.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Users.Messages;
using Microsoft.ServiceBus;
using Microsoft.ServiceBus.Messaging;
using NHibernate;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Dorneno.Kcs.Users.CloudSync
{
    /// <summary>
    /// Role watcher class to listen for Role changes
    /// </summary>
    public class RoleWatcher : IWatchOnlineChanges
    {
        private log4net.ILog _log;

        /// <summary>
        /// Constructor
        /// </summary>
        public RoleWatcher()
        {
            _log = log4net.LogManager.GetLogger(typeof(RoleWatcher));
        }

        /// <summary>
        /// Watching changes online on the general topic subscription
        /// </summary>
        public void WatchChangesOnline()
        {
            // Without an instance id no subscription is made, so this process never receives role
            // changes.
            var instanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            if (string.IsNullOrEmpty(instanceId))
            {
                return;
            }

            // For instance "abc" the name is "abc_" followed by the integer value of
            // NotifiableEntities.Role.
            var subscriptionName = String.Format("{0}_{1}", instanceId, (int)NotifiableEntities.Role);
            var connectionString = CloudAdminSettings.ConnectionString;
            var namespaceManager = NamespaceManager.CreateFromConnectionString(connectionString);
            // Single quotes are doubled for the SQL filter, so "o'x" is written as 'o''x'. The
            // filter is used only when the subscription is created, so an existing subscription
            // keeps whatever filter it was created with.
            var notificationSubscriptionFilter = new SqlFilter(String.Format("kcsInstanceId = '{0}' and entityType = {1}", instanceId.Replace("'", "''"), (int)NotifiableEntities.Role));

            // An existing subscription is kept, so messages queued for it while the process was
            // down are still applied.
            if (!namespaceManager.SubscriptionExists("klantcontactbeheercloudupdate", subscriptionName))
            {
                namespaceManager.CreateSubscription("klantcontactbeheercloudupdate", subscriptionName, notificationSubscriptionFilter);
            }

            var client = SubscriptionClient.CreateFromConnectionString(connectionString, "klantcontactbeheercloudupdate", subscriptionName);
            // With AutoComplete off, the handler must call Complete or Abandon itself, which the
            // lambda below does on each path.
            var options = new OnMessageOptions { AutoComplete = false };

            // The property is looked up by reflection and set to one minute only when it exists
            // and is writable. Otherwise the library default stays in effect.
            PropertyInfo autoRenewTimeoutProperty = ((object)options).GetType().GetProperty("AutoRenewTimeout", BindingFlags.Public | BindingFlags.Instance);
            if (null != autoRenewTimeoutProperty && autoRenewTimeoutProperty.CanWrite)
            {
                autoRenewTimeoutProperty.SetValue(options, TimeSpan.FromMinutes(1));
            }

            client.OnMessage(message =>
            {
                try
                {
                    // The (int) cast unboxes the property, so an entityType stored as any other
                    // type throws and the message is abandoned. Messages for other entity types
                    // skip the block and are completed.
                    if (message.Properties.ContainsKey("entityType") && (int)message.Properties["entityType"] == (int)NotifiableEntities.Role)
                    {
                        // A missing RoleId gives an empty string, which makes the check below skip
                        // the message. The message is still completed.
                        var messageRoleId = message.Properties.ContainsKey("RoleId") ? message.Properties["RoleId"].ToString() : string.Empty;
                        // Unlike RoleId, a missing EntityOperation key throws here, so the message
                        // is abandoned and redelivered.
                        var entityOperation = message.Properties["EntityOperation"].ToString();
                        EntityOperationType entityOperationType;

                        // Enum.TryParse accepts both names such as "Update" and numeric text.
                        if (!string.IsNullOrEmpty(messageRoleId) && !string.IsNullOrEmpty(entityOperation) && Enum.TryParse<EntityOperationType>(entityOperation, out entityOperationType))
                        {
                            // The body is read only after the id and operation checks pass.
                            var messageContent = message.GetBody<String>();

                            // Operation values other than Create, Update and Delete fall through,
                            // and the message is completed without any change.
                            switch (entityOperationType)
                            {
                                case EntityOperationType.Create:
                                case EntityOperationType.Update:
                                    AddOrUpdateRole(messageContent, entityOperationType);
                                    break;
                                case EntityOperationType.Delete:
                                    DeleteRole(messageRoleId);
                                    break;
                            }
                        }
                        // This is logged for every Role message that did not throw, including ones
                        // skipped above.
                        _log.DebugFormat("successfully role updated: {0}", messageRoleId);
                    }
                    // Errors in AddOrUpdateRole are logged and rethrown, so those messages are
                    // abandoned and redelivered.
                    message.Complete();
                }
                catch (System.Exception ex)
                {
                    _log.Error("Indicates a problem, unlock message in subscription");
                    _log.Error(ex);
                    // Abandon releases the lock at once, so the message can be delivered again.
                    // Service Bus moves it to the dead-letter queue after the subscription's
                    // maximum delivery count.
                    message.Abandon();
                }
            }, options);
        }

        /// <summary>
        /// Adds or updates Role.
        /// </summary>
        /// <param name="roleJson">Json serialized Role entity</param>
        /// <param name="operationType">Operation Type</param>
        private void AddOrUpdateRole(string roleJson, EntityOperationType operationType)
        {
            // An empty body is ignored, and the caller completes the message.
            if (string.IsNullOrEmpty(roleJson)) return;

            // Invalid JSON throws here, before the try block, so it is not logged in this method.
            // The exception reaches the handler, which abandons the message.
            var role = JsonConvert.DeserializeObject<Role>(roleJson);
            // A role without an Id is dropped without writing anything.
            if (role == null || string.IsNullOrEmpty(role.Id)) return;

            try
            {
                // AddOrUpdateRoleEntity either returns true or throws, so relationships are always
                // rebuilt after a successful save.
                if (AddOrUpdateRoleEntity(role))
                {
                    UpdateRoleRelationship(role);
                }
            }
            catch (Exception ex)
            {
                _log.ErrorFormat("Exception in saving received Role Id: {0} and name: {1}", role.Id, role.Name);
                _log.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes Role.
        /// </summary>
        /// <param name="deletedRoleId">Role Id</param>
        private void DeleteRole(string deletedRoleId)
        {
            if (string.IsNullOrEmpty(deletedRoleId)) return;

            // If either delete throws, the transaction is disposed without Commit, and NHibernate
            // rolls it back, so neither delete is kept.
            using (var persistenceManager = new PersistenceManager())
            using (var cachePersistenceManager = persistenceManager.CachePersistenceManager())
            using (cachePersistenceManager.Session.BeginTransaction())
            {
                _log.DebugFormat("Deleting RoleRelationship and Role for RoleId: {0}", deletedRoleId);
                // Relationship rows go first and the role row second, and both run in the
                // transaction committed below.
                var queryDeleteRoleRelationship = cachePersistenceManager.Session.CreateQuery("delete from Dorneno.Kcs.Users.Entities.RoleRelationship nugr where nugr.RoleId =:roleId");
                queryDeleteRoleRelationship.SetTimeout(Timeout.Infinite);
                queryDeleteRoleRelationship.SetParameter("roleId", deletedRoleId);
                queryDeleteRoleRelationship.ExecuteUpdate();

                var queryDeleteRole = cachePersistenceManager.Session.CreateQuery("delete from Dorneno.Kcs.Users.Entities.Role ug where ug.Id =:roleId");
                queryDeleteRole.SetTimeout(Timeout.Infinite);
                queryDeleteRole.SetParameter("roleId", deletedRoleId);
                queryDeleteRole.ExecuteUpdate();
                cachePersistenceManager.Session.Transaction.Commit();
            }
        }

        /// <summary>
        /// Adds the Role.
        /// </summary>
        /// <param name="role">Role entity.</param>
        private bool AddOrUpdateRoleEntity(Role role)
        {
            bool result = false;
            try
            {
                using (var persistenceManager = new PersistenceManager())
                using (var cachePersistenceManager = persistenceManager.CachePersistenceManager())
                {
                    _log.DebugFormat("Add or update Role Id: {0}", role.Id);
                    // Only these four fields are stored on the role row. UserIds and UserGroupIds
                    // are used later, by UpdateRoleRelationship.
                    var newRole = new Role
                    {
                        Id = role.Id,
                        Name = role.Name,
                        Description = role.Description,
                        LastChangedDate = role.LastChangedDate,
                    };
                    cachePersistenceManager.Save(newRole);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                _log.ErrorFormat("Failed to save Role Id: {0} and name: {1}: ", role.Id, role.Name);
                _log.Error(ex);
                throw;
            }
            // Reached only when Save did not throw, so this is always true here.
            return result;
        }

        /// <summary>
        /// Updates Role relations.
        /// </summary>
        /// <param name="role">Role entity.</param>
        private void UpdateRoleRelationship(Role role)
        {
            // The lock object is static, so rebuilds for any RoleWatcher instance in the process
            // run one at a time. The delete and the inserts of one role do not interleave with
            // another rebuild.
            lock (syncObject)
            {
                using (var persistenceManager = new PersistenceManager())
                using (var cachePersistenceManager = persistenceManager.CachePersistenceManager())
                {
                    try
                    {
                        //delete existing relations for the Role
                        var queryDeleteRoleRelationship = cachePersistenceManager.Session.CreateQuery("delete from Dorneno.Kcs.Users.Entities.RoleRelationship nugr where nugr.RoleId =:roleId");
                        queryDeleteRoleRelationship.SetTimeout(Timeout.Infinite);
                        queryDeleteRoleRelationship.SetParameter("roleId", role.Id);
                        // Every existing relationship of the role is removed before the incoming
                        // lists are inserted, so the stored set is replaced rather than merged.
                        queryDeleteRoleRelationship.ExecuteUpdate();
                    }
                    catch (Exception ex)
                    {
                        // If the delete fails the inserts are skipped and the error is passed
                        // on.
                        _log.ErrorFormat("Failed to delete RoleRelation for RoleId: " + role.Id);
                        _log.Error(ex);
                        throw;
                    }

                    try
                    {
                        if (!string.IsNullOrEmpty(role.UserIds))
                        {
                            // Ids are separated by '|', and empty pieces are skipped. For example
                            // "u1||u2|" splits into "u1", "", "u2" and "", which gives two rows.
                            var userIds = role.UserIds.Split(new char[] { '|' });
                            foreach (var userId in userIds)
                            {
                                if (!string.IsNullOrEmpty(userId))
                                {
                                    var roleRelationship = new RoleRelationship()
                                    {
                                        RoleId = role.Id,
                                        UserId = userId
                                    };
                                    // Each user row sets only RoleId and UserId and leaves
                                    // UserGroupId unset.
                                    cachePersistenceManager.Save(roleRelationship);
                                }
                            }
                        }

                        if (!string.IsNullOrEmpty(role.UserGroupIds))
                        {
                            var userGroupIds = role.UserGroupIds.Split(new char[] { '|' });
                            foreach (var userGroupId in userGroupIds)
                            {
                                if (!string.IsNullOrEmpty(userGroupId))
                                {
                                    var roleRelationship = new RoleRelationship()
                                    {
                                        RoleId = role.Id,
                                        UserGroupId = userGroupId
                                    };
                                    // Group rows set UserGroupId instead of UserId, so a role with
                                    // both lists gets one row per user plus one row per group.
                                    cachePersistenceManager.Save(roleRelationship);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.ErrorFormat("Failed to save RoleRelation for Role Id: " + role.Id);
                        _log.Error(ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Static, so the lock in UpdateRoleRelationship is shared by all instances.
        /// </summary>
        private static object syncObject = new object();
    }
}
